/*
 * Keeps the debug panes and status bar in step with the drive's readings, and runs three
 * background workers: absolute-position read, jog and jog stop. It also starts and stops a
 * torque-gain write worker. Each Start method guards against a second run and builds a fresh
 * OscDebugWorkerParam. That parameter object carries connection details and the shared
 * theDebugData, and the TaskEnd handlers later read results back from that same object. Every
 * worker event is posted to the form's thread with BeginInvoke, where a matching _Update method
 * shows a status message. The Load methods create the workers, so they must run before any Start
 * or Stop call.
 */
using DeviceComm;
using DeviceComm.Drive;
using DevComponents.DotNetBar;
using ServoLib.Data;
using ServoLib.DataX;
using ServoLib.Project;
using System.Windows.Forms;
using IXRANEX.MotorFile;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI.Scope
{
    public partial class OscDebugForm : Form
    {

        //监视函数：在线监视整机运行状态
        private void Monitor_UpdateUI() {
            // Refreshes the panes only when at least one cached value (pn1200, pn1500 or pn1046)
            // is null or differs from the current reading in theDebugData. Otherwise it returns
            // without touching the UI, so a status message set by a worker event stays until the
            // drive state changes. Example: the first call finds all three caches null and applies
            // the state; a later call with identical readings does nothing.
            string msgStr = "";
            if (pn1200 == null || pn1200 != theDebugData.Pn1200
                 || pn1500 == null || pn1500 != theDebugData.Pn1500
                 || pn1046 == null || pn1046 != theDebugData.Pn1046)
            {
                // The values are cached before the checks, so the next call compares against them
                // and each distinct drive state is applied to the UI once.
                pn1200 = theDebugData.Pn1200;
                pn1500 = theDebugData.Pn1500;
                pn1046 = theDebugData.Pn1046;

                // This check comes first, so an alarm overrides both the enable bit and the run
                // state. Any pn1200 other than 0, 51 or 57 locks all four panes and shows an
                // error.
                if (pn1200 != 0 && pn1200 != 51 && pn1200 != 57)
                {
                    ucTorqueDebugPane.UI_RejectResponse();
                    ucSpeedDebugPane.UI_RejectResponse();
                    ucPositionDebugPane.UI_RejectResponse();
                    ucJogDebugPane.UI_RejectResponse();

                    msgStr = GetCommonString("Osci_MonitorDrvAlarm");
                    Status_ShowErrorInfo(msgStr);
                }
                //PN1046的bit1位为SI7信号，表示伺服使能
                else if ((pn1046 & 0x2) != 0x2)  //SI7信号无效（伺服已失能）
                {
                    // Example: pn1046 = 0x5 gives 0x5 & 0x2 = 0, so this branch runs and shows a
                    // warning. A value of 0x6 gives 2 and falls through to the run-state switch.
                    ucTorqueDebugPane.UI_RejectResponse();
                    ucSpeedDebugPane.UI_RejectResponse();
                    ucPositionDebugPane.UI_RejectResponse();
                    ucJogDebugPane.UI_RejectResponse();

                    msgStr = GetCommonString("Osci_MonitorDrvDisconn");
                    Status_ShowWarningInfo(msgStr);
                }
                else
                {
                    // Reached only with no alarm and the enable bit set. In each case the pane of
                    // the running mode can only stop and the other panes are locked. The jog pane
                    // is the exception: it stays usable while idle (0 or 11) and during position
                    // debugging (3). A pn1500 outside these five values changes no pane and shows
                    // no status.
                    switch (pn1500)
                    {
                        case 0:  //可调试
                        case 11:  //可调试
                            ucTorqueDebugPane.UI_RejectStop();
                            ucSpeedDebugPane.UI_RejectStop();
                            ucPositionDebugPane.UI_RejectStop();
                            ucJogDebugPane.UI_AcceptResponse();

                            msgStr = GetCommonString("Osci_DebugStopWaitRun");
                            Status_ShowNormalInfo(msgStr);
                            break;
                        case 1:  //转矩调试中
                            ucTorqueDebugPane.UI_RejectStart();
                            ucSpeedDebugPane.UI_RejectResponse();
                            ucPositionDebugPane.UI_RejectResponse();
                            ucJogDebugPane.UI_RejectResponse();

                            msgStr = GetCommonString("Osci_TorqueDebugging");
                            Status_ShowNormalInfo(msgStr);
                            break;
                        case 2:  //速度调试中
                            ucTorqueDebugPane.UI_RejectResponse();
                            ucSpeedDebugPane.UI_RejectStart();
                            ucPositionDebugPane.UI_RejectResponse();
                            ucJogDebugPane.UI_RejectResponse();

                            msgStr = GetCommonString("Osci_SpeedDebugging");
                            Status_ShowNormalInfo(msgStr);
                            break;
                        case 3:  //位置调试中
                            ucTorqueDebugPane.UI_RejectResponse();
                            ucSpeedDebugPane.UI_RejectResponse();
                            ucPositionDebugPane.UI_RejectStart();
                            ucJogDebugPane.UI_AcceptResponse();

                            msgStr = GetCommonString("Osci_PositionDebugging");
                            Status_ShowNormalInfo(msgStr);
                            break;
                    }
                }
            }
        }

        #region 读取绝对式编码器位置

        /// <summary>
        /// The IsRunning guard keeps a repeated request from starting an overlapping run.
        /// LoadAbsPositionWorker must have been called first, because this method dereferences the
        /// worker field.
        /// </summary>
        private void AbsPosition_Start()
        {
            if (thePositionDebugAbsPositionWorker.IsRunning)
            {
                return;
            }

            // A new parameter object is built for each run. It carries the device serial from the
            // project's comm settings, the drive info and the comm server that is active at this
            // moment, so a connection change made later does not reach a run already started.
            OscDebugWorkerParam aData = new OscDebugWorkerParam();
            aData.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            aData.DrvInfo = theDrvInfo;
            aData.TheCommServer = DriveCommService.GetActiveCommServer();

            // The axis info is stored on the shared theDebugData before the object is handed to
            // the worker. The same object is read again by AbsPosition_TaskEnd_Update
            // (PositionAbsIndex), so the form and the worker exchange data through it.
            theDebugData.AxisInfoObject = theAxisInfo;
            aData.Data = theDebugData;
            thePositionDebugAbsPositionWorker.Run(aData);
        }

        /// <summary>
        /// Stop is requested only while the worker reports running; calling this when idle does
        /// nothing.
        /// </summary>
        private void AbsPosition_Stop()
        {
            if (thePositionDebugAbsPositionWorker.IsRunning)
            {
                thePositionDebugAbsPositionWorker.Stop();
            }
        }

        /// <summary>
        /// Creates the worker and subscribes all nine of its events. Each handler only forwards the
        /// event arguments to the matching _Update method on the form's thread.
        /// </summary>
        private void LoadAbsPositionWorker()
        {
            thePositionDebugAbsPositionWorker = new PositionDebugAbsPositionWorker();
            thePositionDebugAbsPositionWorker.WorkStart += theAbsPositionWorker_WorkStart;
            thePositionDebugAbsPositionWorker.WorkEnd += theAbsPositionWorker_WorkEnd;
            thePositionDebugAbsPositionWorker.MatchDriveInfoStart += theAbsPositionWorker_MatchDriveInfoStart;
            thePositionDebugAbsPositionWorker.MatchDriveInfoEnd += theAbsPositionWorker_MatchDriveInfoEnd;
            thePositionDebugAbsPositionWorker.CheckDriveState += theAbsPositionWorker_CheckDriveState;
            thePositionDebugAbsPositionWorker.TaskStart += theAbsPositionWorker_TaskStart;
            thePositionDebugAbsPositionWorker.TaskEnd += theAbsPositionWorker_TaskEnd;
            thePositionDebugAbsPositionWorker.CommErrorRetry += theAbsPositionWorker_CommErrorRetry;
            thePositionDebugAbsPositionWorker.HasException += theAbsPositionWorker_HasException;
        }

        /// <summary>
        /// Every worker event handler follows this pattern. BeginInvoke posts the _Update method to
        /// the form's thread and returns without waiting, so the worker does not wait on UI work.
        /// BeginInvoke needs a window handle, so the check skips the post when the form has no
        /// handle or is disposed; such events are dropped, not queued.
        /// </summary>
        private void theAbsPositionWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(AbsPosition_WorkStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Left empty, so the start of the work changes nothing on screen.
        /// </summary>
        private void AbsPosition_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theAbsPositionWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(AbsPosition_WorkEnd_Update), new object[] { e });
            }
        }

        private void AbsPosition_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theAbsPositionWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(AbsPosition_MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        private void AbsPosition_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            // Announces drive-info matching as normal info; the result of the match is reported
            // separately by the MatchDriveInfoEnd update.
            string msg = GetCommonString("Comm_MatchDriveInfoStart");
            Status_ShowNormalInfo(msg);
        }

        private void theAbsPositionWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(AbsPosition_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        private void AbsPosition_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any status other than 10000u is turned into text by GetCommStatusString and shown as
            // an error. A status equal to 10000u shows nothing and leaves the previous message in
            // place.
            if (e.TheCommStatus != 10000u)
            {
                string errStr = GetCommStatusString(e.TheCommStatus);
                Status_ShowErrorInfo(errStr);
            }
        }

        private void theAbsPositionWorker_CheckDriveState(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(AbsPosition_CheckDriveState_Update), new object[] { e });
            }
        }

        private void AbsPosition_CheckDriveState_Update(DrvCommWorkerEventArgs e)
        {
            // e.Message is passed as a lookup key to GetCommonString and is not shown as raw text.
            // The looked-up string is always shown as a warning.
            string msg = GetCommonString(e.Message);
            Status_ShowWarningInfo(msg);
        }

        private void theAbsPositionWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(AbsPosition_TaskStart_Update), new object[] { e });
            }
        }

        private void AbsPosition_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            // Events without a task are ignored. The task ID tells which step of the worker has
            // begun.
            if (e.Task == null)
            {
                return;
            }
            // Task 1 shows nothing when it starts. Only task 2, the position read, posts a status
            // line.
            if (e.Task.ID == 1)
            {
            }
            else if (e.Task.ID == 2)
            {
                string msg = GetCommonString("Osci_ReadAbsPosition");
                Status_ShowNormalInfo(msg);
            }
        }

        private void theAbsPositionWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(AbsPosition_TaskEnd_Update), new object[] { e });
            }
        }

        private void AbsPosition_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            if (e.Task.ID == 1)
            {
            }
            else if (e.Task.ID == 2)
            {
                // Result 1 counts as a successful read. PositionAbsIndex on the shared debug data
                // then chooses which of the two positions the position pane refreshes, and which
                // success text is shown. Any other result shows the failure text as normal info,
                // not as an error.
                if (e.Task.Result == 1)
                {
                    string msg = "";
                    if (theDebugData.PositionAbsIndex == 1)
                    {
                        // The null check means the success message is still shown even when the
                        // position pane does not exist.
                        if (ucPositionDebugPane != null)
                        {
                            ucPositionDebugPane.ShowAbsolutePostion1();
                        }
                        msg = GetCommonString("Osci_ReadAbsPosition1OK");
                    }
                    else if (theDebugData.PositionAbsIndex == 2)
                    {
                        if (ucPositionDebugPane != null)
                        {
                            ucPositionDebugPane.ShowAbsolutePostion2();
                        }
                        msg = GetCommonString("Osci_ReadAbsPosition2OK");
                    }

                    Status_ShowSuccessInfo(msg);
                }
                else
                {
                    string msg = GetCommonString("Osci_FailToReadAbsPosition");
                    Status_ShowNormalInfo(msg);
                }
            }
        }

        private void theAbsPositionWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(AbsPosition_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void AbsPosition_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Example: TryIndex 2 and TryCount 3 give the looked-up text followed by "（2/3） ...",
            // using full-width parentheses. It is shown as a warning because the worker is still
            // retrying.
            string msg = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex
                + "/" + e.TryCount + "） ...";
            Status_ShowWarningInfo(msg);
        }

        private void theAbsPositionWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(AbsPosition_HasException_Update), new object[] { e });
            }
        }

        private void AbsPosition_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // e.ExceptionObject.Message is read directly, so this event is expected to arrive only
            // with an exception attached.
            string msg = GetCommonString("Comm_HasException") + "："
                + e.ExceptionObject.Message;
            Status_ShowErrorInfo(msg);
        }
        #endregion

        #region 点动操作

        /// <summary>
        /// Uses the same guard and parameter sequence as the absolute-position read.
        /// JogDebug_TaskEnd_Update later reads JogDirection from the same shared theDebugData to
        /// choose its message.
        /// </summary>
        private void JogDebug_Start()
        {
            if (theJogDebugWorker.IsRunning)
            {
                return;
            }

            OscDebugWorkerParam aData = new OscDebugWorkerParam();
            aData.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            aData.DrvInfo = theDrvInfo;
            aData.TheCommServer = DriveCommService.GetActiveCommServer();

            theDebugData.AxisInfoObject = theAxisInfo;
            aData.Data = theDebugData;
            theJogDebugWorker.Run(aData);
        }

        private void JogDebug_Stop()
        {
            if (theJogDebugWorker.IsRunning)
            {
                theJogDebugWorker.Stop();
            }
        }

        /// <summary>
        /// Wires the jog worker's nine events exactly as LoadAbsPositionWorker does for its worker;
        /// it must run before JogDebug_Start or JogDebug_Stop.
        /// </summary>
        private void LoadJogDebugWorker()
        {
            theJogDebugWorker = new JogDebugWorker();
            theJogDebugWorker.WorkStart += theJogDebugWorker_WorkStart;
            theJogDebugWorker.WorkEnd += theJogDebugWorker_WorkEnd;
            theJogDebugWorker.MatchDriveInfoStart += theJogDebugWorker_MatchDriveInfoStart;
            theJogDebugWorker.MatchDriveInfoEnd += theJogDebugWorker_MatchDriveInfoEnd;
            theJogDebugWorker.CheckDriveState += theJogDebugWorker_CheckDriveState;
            theJogDebugWorker.TaskStart += theJogDebugWorker_TaskStart;
            theJogDebugWorker.TaskEnd += theJogDebugWorker_TaskEnd;
            theJogDebugWorker.CommErrorRetry += theJogDebugWorker_CommErrorRetry;
            theJogDebugWorker.HasException += theJogDebugWorker_HasException;
        }

        private void theJogDebugWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // This is the same marshal-and-skip pattern as the other handlers: the event is
            // forwarded only while the form has a live handle.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebug_WorkStart_Update), new object[] { e });
            }
        }

        private void JogDebug_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theJogDebugWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebug_WorkEnd_Update), new object[] { e });
            }
        }

        private void JogDebug_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theJogDebugWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebug_MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        private void JogDebug_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string msg = GetCommonString("Comm_MatchDriveInfoStart");
            Status_ShowNormalInfo(msg);
        }

        private void theJogDebugWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebug_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        private void JogDebug_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Only a match status other than 10000u produces output, as an error.
            if (e.TheCommStatus != 10000u)
            {
                string errStr = GetCommStatusString(e.TheCommStatus);
                Status_ShowErrorInfo(errStr);
            }
        }

        private void theJogDebugWorker_CheckDriveState(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebug_CheckDriveState_Update), new object[] { e });
            }
        }

        private void JogDebug_CheckDriveState_Update(DrvCommWorkerEventArgs e)
        {
            string msg = GetCommonString(e.Message);
            Status_ShowWarningInfo(msg);
        }

        private void theJogDebugWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebug_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Both task IDs are recognised, but neither shows anything when it starts; jog progress is
        /// reported only when a task ends.
        /// </summary>
        private void JogDebug_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            if (e.Task.ID == 1)
            {
            }
            else if (e.Task.ID == 2)
            {
            }
        }

        private void theJogDebugWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebug_TaskEnd_Update), new object[] { e });
            }
        }

        private void JogDebug_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            if (e.Task.ID == 1)
            {
                // Task 1 reports only failures. Any result other than 1 shows a drive-state read
                // error, and success stays silent.
                if (e.Task.Result != 1)
                {
                    string msg = GetCommonString("Osci_ReadDriveStateError");
                    Status_ShowErrorInfo(msg);
                }
            }
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result == 1)
                {
                    // A JogDirection of 0 selects the forward message, and any other value is
                    // reported as reverse.
                    if (theDebugData.JogDirection == 0)
                    {
                        string msg = GetCommonString("Osci_FrowardJogRun");
                        Status_ShowSuccessInfo(msg);
                    }
                    else
                    {
                        string msg = GetCommonString("Osci_ReverseJogRun");
                        Status_ShowSuccessInfo(msg);
                    }
                }
                else if (e.Task.Result == 2)
                {
                    // Result 2 means writing the run command failed. Results other than 1 and 2
                    // show nothing.
                    string msg = GetCommonString("Osci_FailToWriteRunCommand");
                    Status_ShowErrorInfo(msg);
                }
            }
        }

        private void theJogDebugWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebug_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void JogDebug_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Builds the same retry text as the other workers, for example the looked-up text plus
            // "（1/3） ..." on the first of three tries.
            string msg = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex
                + "/" + e.TryCount + "） ...";
            Status_ShowWarningInfo(msg);
        }

        private void theJogDebugWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebug_HasException_Update), new object[] { e });
            }
        }

        private void JogDebug_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string msg = GetCommonString("Comm_HasException") + "："
                + e.ExceptionObject.Message;
            Status_ShowErrorInfo(msg);
        }
        #endregion

        #region 停转操作

        /// <summary>
        /// The stop command runs through its own worker, and the guard checks only that worker. A
        /// stop can therefore start while the jog worker is still running. Both workers receive the
        /// same theDebugData object.
        /// </summary>
        private void JogDebugStop_Start()
        {
            if (theJogDebugStopWorker.IsRunning)
            {
                return;
            }

            OscDebugWorkerParam aData = new OscDebugWorkerParam();
            aData.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            aData.DrvInfo = theDrvInfo;
            aData.TheCommServer = DriveCommService.GetActiveCommServer();

            theDebugData.AxisInfoObject = theAxisInfo;
            aData.Data = theDebugData;
            theJogDebugStopWorker.Run(aData);
        }

        private void JogDebugStop_Stop()
        {
            if (theJogDebugStopWorker.IsRunning)
            {
                theJogDebugStopWorker.Stop();
            }
        }

        private void LoadJogDebugStopWorker()
        {
            // Creates and wires the stop worker; it must run before JogDebugStop_Start or
            // JogDebugStop_Stop dereference the field.
            theJogDebugStopWorker = new JogDebugStopWorker();
            theJogDebugStopWorker.WorkStart += theJogDebugStopWorker_WorkStart;
            theJogDebugStopWorker.WorkEnd += theJogDebugStopWorker_WorkEnd;
            theJogDebugStopWorker.MatchDriveInfoStart += theJogDebugStopWorker_MatchDriveInfoStart;
            theJogDebugStopWorker.MatchDriveInfoEnd += theJogDebugStopWorker_MatchDriveInfoEnd;
            theJogDebugStopWorker.CheckDriveState += theJogDebugStopWorker_CheckDriveState;
            theJogDebugStopWorker.TaskStart += theJogDebugStopWorker_TaskStart;
            theJogDebugStopWorker.TaskEnd += theJogDebugStopWorker_TaskEnd;
            theJogDebugStopWorker.CommErrorRetry += theJogDebugStopWorker_CommErrorRetry;
            theJogDebugStopWorker.HasException += theJogDebugStopWorker_HasException;
        }

        private void theJogDebugStopWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebugStop_WorkStart_Update), new object[] { e });
            }
        }

        private void JogDebugStop_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theJogDebugStopWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebugStop_WorkEnd_Update), new object[] { e });
            }
        }

        private void JogDebugStop_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theJogDebugStopWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebugStop_MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Unlike the other two workers, the stop worker shows no message when drive-info matching
        /// begins.
        /// </summary>
        private void JogDebugStop_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theJogDebugStopWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebugStop_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        private void JogDebugStop_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // A non-10000u match status is shown as an error, the same as for the other workers.
            if (e.TheCommStatus != 10000u)
            {
                string errStr = GetCommStatusString(e.TheCommStatus);
                Status_ShowErrorInfo(errStr);
            }
        }

        private void theJogDebugStopWorker_CheckDriveState(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebugStop_CheckDriveState_Update), new object[] { e });
            }
        }

        private void JogDebugStop_CheckDriveState_Update(DrvCommWorkerEventArgs e)
        {
            // As with the other workers, the event text is used as a lookup key and shown as a
            // warning.
            string msg = GetCommonString(e.Message);
            Status_ShowWarningInfo(msg);
        }

        private void theJogDebugStopWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebugStop_TaskStart_Update), new object[] { e });
            }
        }

        private void JogDebugStop_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            if (e.Task.ID == 1)
            {
            }
            else if (e.Task.ID == 2)
            {
            }
        }

        private void theJogDebugStopWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebugStop_TaskEnd_Update), new object[] { e });
            }
        }

        private void JogDebugStop_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            if (e.Task.ID == 1)
            {
                // Task 1 again reports only a failed drive-state read; a successful read shows
                // nothing.
                if (e.Task.Result != 1)
                {
                    string msg = GetCommonString("Osci_ReadDriveStateError");
                    Status_ShowErrorInfo(msg);
                }
            }
            else if (e.Task.ID == 2)
            {
                // Task 2 result 1 confirms the stop command was written, and result 2 reports a
                // failed write. Other results show nothing.
                if (e.Task.Result == 1)
                {
                    string msg = GetCommonString("Osci_WriteStopCmdOK");
                    Status_ShowSuccessInfo(msg);
                }
                else if (e.Task.Result == 2)
                {
                    string msg = GetCommonString("Osci_FailToWriteStopCmd");
                    Status_ShowErrorInfo(msg);
                }
            }
        }

        private void theJogDebugStopWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebugStop_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void JogDebugStop_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Example: TryIndex 3 and TryCount 3 show the looked-up text with "（3/3） ...", the
            // last attempt.
            string msg = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex
                + "/" + e.TryCount + "） ...";
            Status_ShowWarningInfo(msg);
        }

        private void theJogDebugStopWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(JogDebugStop_HasException_Update), new object[] { e });
            }
        }

        private void JogDebugStop_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // The message appends the exception text after a full-width colon and is shown as an
            // error.
            string msg = GetCommonString("Comm_HasException") + "："
                + e.ExceptionObject.Message;
            Status_ShowErrorInfo(msg);
        }
        #endregion

        #region 转矩增益修改

        /// <summary>
        /// Uses the same guard and parameter pattern as the other Start methods. The only data
        /// passed are the connection details and the shared theDebugData, with its axis info set
        /// just before Run. The parameter fields are assigned in a different order, which has no
        /// effect because all of them are set before Run.
        /// </summary>
        private void TorqueGainWrite_Run()
        {
            if (theTorqueGainWriteWorker.IsRunning)
            {
                return;
            }

            OscDebugWorkerParam aData = new OscDebugWorkerParam();
            aData.DrvInfo = theDrvInfo;
            aData.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            aData.TheCommServer = DriveCommService.GetActiveCommServer();

            theDebugData.AxisInfoObject = theAxisInfo;
            aData.Data = theDebugData;
            theTorqueGainWriteWorker.Run(aData);
        }

        /// <summary>
        /// Requests a stop only while the torque-gain write is running; otherwise it does nothing.
        /// </summary>
        private void TorqueGainWrite_Stop()
        {
            if (theTorqueGainWriteWorker.IsRunning)
            {
                theTorqueGainWriteWorker.Stop();
            }
        }
        #endregion
    }
}
