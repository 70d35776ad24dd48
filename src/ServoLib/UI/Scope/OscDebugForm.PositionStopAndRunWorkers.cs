/*
 * Runs the form's drive workers for position-gain tuning, motor stop, reading the drive's control
 * cycle and oscilloscope sampling, and shows their progress in the form's controls and status bar.
 * Each Start method refuses to start while its worker is running, builds a parameter object from
 * the project's device serial number, the comm server active at that moment and the form's shared
 * data objects, then calls Run. Every worker event arrives through a handler that queues a
 * matching *_Update method onto the form's UI thread with BeginInvoke. The *_Update methods turn
 * task IDs and result codes into localized status text and enable or disable buttons. The Load*
 * methods must run before the matching Start and Stop methods, which dereference the worker fields
 * they assign.
 */
using System;
using System.Windows.Forms;

using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

using ServoLib.Data;
using ServoLib.Project;
using ServoLib.DataX;

using DriveOscilloscope;
using DriveOscilloscope.DataX;
using DriveOscilloscope.CommX;
using DriveOscilloscope.UI;
using DeviceComm.Drive;

namespace ServoLib.UI.Scope
{
    public partial class OscDebugForm : Form
    {
        #region // ----- 1.1 位置增益写入

        /// <summary>
        /// Reports the end of the gain write: only task ID 1 is handled, and a Result of exactly 1
        /// counts as success. It does no thread marshalling itself, unlike the event handlers
        /// below.
        /// </summary>
        private void PositionGainWrite_TaskEnd(DrvCommWorkerEventArgs e)
        {
            if (e.Task.ID == 1)
            {
                // Any Result other than 1 (0, 2, negative) falls to the failure message.
                if (e.Task.Result == 1)
                {
                    string str = GetCommonString("Osci_WritePositionGainSuccess");
                    Status_ShowSuccessInfo(str);
                }
                else
                {
                    string str = GetCommonString("Osci_WriteGainFailed");
                    Status_ShowErrorInfo(str);
                }
            }
        }

        /// <summary>
        /// Worker events may be raised off the UI thread, so the update is queued with BeginInvoke
        /// rather than run here. BeginInvoke needs a window handle, so the event is silently
        /// dropped when the handle does not exist yet or the form is disposed. Every handler of
        /// this shape in the partial class follows the same rule.
        /// </summary>
        private void ThePositionGainWriteWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(PositionGainWrite_HasException), new object[] { e });
            }
        }

        private void PositionGainWrite_HasException(DrvCommWorkerEventArgs e)
        {
            // The exception text is appended after the localized prefix, e.g. a timeout message
            // becomes "<prefix>: <message>".
            string str = GetCommonString("Comm_HasException") + ": " + e.ExceptionObject.Message;
            Status_ShowErrorInfo(str);
        }
        #endregion

        #region // ----- 1.2 位置控制增益整定

        /// <summary>
        /// Starting a second run while one is active is ignored, not queued. The comm server is
        /// fetched at each start, so a run uses whichever server is active at that moment.
        /// </summary>
        private void PositionDebug_Start()
        {
            if (thePositionDebugWorker.IsRunning)
            {
                return;
            }
            OscDebugWorkerParam p = new OscDebugWorkerParam();
            p.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            p.DrvInfo = theDrvInfo;
            p.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();

            // theDebugData is shared with the stop worker in DebugStop_Start; the current axis
            // info is stored into it before every run, so both workers see the axis selected when
            // they start.
            theDebugData.AxisInfoObject = theAxisInfo;
            p.Data = theDebugData;

            thePositionDebugWorker.Run(p);
        }

        /// <summary>
        /// Stop is only called on a running worker, so calling this when idle does nothing.
        /// </summary>
        private void PositionDebug_Stop()
        {
            if (thePositionDebugWorker.IsRunning)
            {
                thePositionDebugWorker.Stop();
            }
        }

        /// <summary>
        /// Replaces the worker field with a new instance and subscribes every handler; the Start
        /// and Stop methods above depend on this having run first.
        /// </summary>
        private void LoadPositionDebugWorker()
        {
            this.thePositionDebugWorker = new PositionDebugWorker();
            this.thePositionDebugWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(thePositionDebugWorker_WorkStart);
            this.thePositionDebugWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(thePositionDebugWorker_WorkEnd);

            this.thePositionDebugWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(thePositionDebugWorker_MatchDriveInfoStart);
            this.thePositionDebugWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(thePositionDebugWorker_MatchDriveInfoEnd);
            this.thePositionDebugWorker.CheckDriveState += new EventHandler<DrvCommWorkerEventArgs>(thePositionDebugWorker_CheckDriveState);

            this.thePositionDebugWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(thePositionDebugWorker_TaskStart);
            this.thePositionDebugWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(thePositionDebugWorker_TaskEnd);

            this.thePositionDebugWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(thePositionDebugWorker_CommErrorRetry);
            this.thePositionDebugWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(thePositionDebugWorker_HasException);
        }

        private void thePositionDebugWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(PositionDebug_WorkStart_Update), new object[] { e });
            }
        }

        private void PositionDebug_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }
        private void thePositionDebugWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(PositionDebug_WorkEnd_Update), new object[] { e });
            }
        }

        private void PositionDebug_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void thePositionDebugWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(PositionDebug_MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Shown as normal info when the worker begins matching the connected drive against the
        /// project's drive info.
        /// </summary>
        private void PositionDebug_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string str = GetCommonString("Comm_MatchDriveInfoStart");
            Status_ShowNormalInfo(str);
        }
        private void thePositionDebugWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(PositionDebug_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Only a failed match is reported; DATA_OK produces no status message, so earlier text
        /// stays visible.
        /// </summary>
        private void PositionDebug_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != PortComm.Server.CommStatus.DATA_OK)
            {
                string str = GetCommStatusString(e.TheCommStatus);
                Status_ShowErrorInfo(str);
            }
        }
        private void thePositionDebugWorker_CheckDriveState(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(PositionDebug_CheckDriveState_Update), new object[] { e });
            }
        }

        /// <summary>
        /// e.Message is passed as a resource key, like the literal keys used elsewhere, and shown
        /// as a warning rather than an error.
        /// </summary>
        private void PositionDebug_CheckDriveState_Update(DrvCommWorkerEventArgs e)
        {
            string str = GetCommonString(e.Message);
            Status_ShowWarningInfo(str);
        }

        private void thePositionDebugWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(PositionDebug_TaskStart_Update), new object[] { e });
            }
        }

        private void PositionDebug_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                return;
            }
            else if (e.Task.ID == 2)
            {
            }
        }

        private void thePositionDebugWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(PositionDebug_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Task 1 only reports Result 2 (drive state could not be read); task 2 reports run-command
        /// success for Result 1 and failure for Result 2. Any other ID or Result changes nothing,
        /// and a null Task is ignored.
        /// </summary>
        private void PositionDebug_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 2)
                {
                    string str = GetCommonString("Osci_ReadDriveStateError");
                    Status_ShowErrorInfo(str);
                }
            }
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result == 1)
                {
                    string str = GetCommonString("Osci_WriteRunCommandOK");
                    Status_ShowSuccessInfo(str);
                }
                else if (e.Task.Result == 2)
                {
                    string str = GetCommonString("Osci_FailToWriteRunCommand");
                    Status_ShowErrorInfo(str);
                }
            }
        }
        private void thePositionDebugWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(PositionDebug_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void PositionDebug_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Builds e.g. "<retry text>（2/3） ..." for TryIndex 2 and TryCount 3, using full-width
            // parentheses to match the localized text.
            string str = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningInfo(str);
        }

        private void thePositionDebugWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(PositionDebug_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Uses a full-width colon between the localized prefix and the exception message.
        /// </summary>
        private void PositionDebug_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string str = GetCommonString("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorInfo(str);
        }
        #endregion

        #region // ----- 2. 电机停车（停机平滑度与过冲调整）

        /// <summary>
        /// Same steps as PositionDebug_Start, including writing theAxisInfo into the shared
        /// theDebugData, but runs the stop worker; the two workers guard only themselves, not each
        /// other.
        /// </summary>
        private void DebugStop_Start()
        {
            if (theDebugStopWorker.IsRunning)
            {
                return;
            }
            OscDebugWorkerParam p = new OscDebugWorkerParam();
            p.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            p.DrvInfo = theDrvInfo;
            p.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();

            theDebugData.AxisInfoObject = theAxisInfo;
            p.Data = theDebugData;

            theDebugStopWorker.Run(p);
        }

        private void DebugStop_Stop()
        {
            if (theDebugStopWorker.IsRunning)
            {
                theDebugStopWorker.Stop();
            }
        }

        /// <summary>
        /// Subscribes the same set of events as the position debug worker, so the handlers below
        /// mirror those above.
        /// </summary>
        private void LoadDebugStopWorker()
        {
            this.theDebugStopWorker = new DebugStopWorker();
            this.theDebugStopWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theDebugStopWorker_WorkStart);
            this.theDebugStopWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theDebugStopWorker_WorkEnd);

            this.theDebugStopWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theDebugStopWorker_MatchDriveInfoStart);
            this.theDebugStopWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theDebugStopWorker_MatchDriveInfoEnd);
            this.theDebugStopWorker.CheckDriveState += new EventHandler<DrvCommWorkerEventArgs>(theDebugStopWorker_CheckDriveState);

            this.theDebugStopWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theDebugStopWorker_TaskStart);
            this.theDebugStopWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theDebugStopWorker_TaskEnd);

            this.theDebugStopWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theDebugStopWorker_CommErrorRetry);
            this.theDebugStopWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theDebugStopWorker_HasException);
        }

        private void theDebugStopWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(DebugStop_WorkStart_Update), new object[] { e });
            }
        }

        private void DebugStop_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }
        private void theDebugStopWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(DebugStop_WorkEnd_Update), new object[] { e });
            }
        }

        private void DebugStop_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theDebugStopWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(DebugStop_MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        private void DebugStop_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string str = GetCommonString("Comm_MatchDriveInfoStart");
            Status_ShowNormalInfo(str);
        }
        private void theDebugStopWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(DebugStop_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// As with position debug, a successful drive match is silent and only other comm statuses
        /// are shown as errors.
        /// </summary>
        private void DebugStop_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != PortComm.Server.CommStatus.DATA_OK)
            {
                string str = GetCommStatusString(e.TheCommStatus);
                Status_ShowErrorInfo(str);
            }
        }
        private void theDebugStopWorker_CheckDriveState(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(DebugStop_CheckDriveState_Update), new object[] { e });
            }
        }

        private void DebugStop_CheckDriveState_Update(DrvCommWorkerEventArgs e)
        {
            string str = GetCommonString(e.Message);
            Status_ShowWarningInfo(str);
        }

        private void theDebugStopWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(DebugStop_TaskStart_Update), new object[] { e });
            }
        }

        private void DebugStop_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                return;
            }
            else if (e.Task.ID == 2)
            {
            }
        }

        private void theDebugStopWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(DebugStop_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Same task and result mapping as PositionDebug_TaskEnd_Update, but task 2 reports the
        /// stop command instead of the run command.
        /// </summary>
        private void DebugStop_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 2)
                {
                    string str = GetCommonString("Osci_ReadDriveStateError");
                    Status_ShowErrorInfo(str);
                }
            }
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result == 1)
                {
                    string str = GetCommonString("Osci_WriteStopCmdOK");
                    Status_ShowSuccessInfo(str);
                }
                else if (e.Task.Result == 2)
                {
                    string str = GetCommonString("Osci_FailToWriteStopCmd");
                    Status_ShowErrorInfo(str);
                }
            }
        }
        private void theDebugStopWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(DebugStop_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void DebugStop_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string str = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningInfo(str);
        }

        private void theDebugStopWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(DebugStop_HasException_Update), new object[] { e });
            }
        }

        private void DebugStop_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string str = GetCommonString("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorInfo(str);
        }
        #endregion

        #region // ----- 3. 读取驱动器信息

        /// <summary>
        /// Uses the plain OscWorkerParameter, which carries the parameter address base and
        /// theOscData_Active instead of drive info and debug data; the worker's result is read back
        /// from theOscData_Active.DrvInfoRead when task 1 ends.
        /// </summary>
        private void ReadDriveInfo_Start()
        {
            if (this.theReadDriveInfoWorker.IsRunning)
            {
                return;
            }
            OscWorkerParameter p = new OscWorkerParameter();
            p.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            p.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();

            p.PnAddrBase = thePnAddrBase;
            p.Data = theOscData_Active;
            this.theReadDriveInfoWorker.Run(p);
        }

        private void ReadDriveInfo_Stop()
        {
            if (this.theReadDriveInfoWorker.IsRunning)
            {
                this.theReadDriveInfoWorker.Stop();
            }
        }


        /// <summary>
        /// This worker has no drive-match or drive-state events, so only start/end, task, retry and
        /// exception handlers are attached.
        /// </summary>
        private void LoadReadDriveInfoWorker()
        {
            this.theReadDriveInfoWorker = new OscReadDriveInfoWorkerLegacy();
            this.theReadDriveInfoWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_WorkStart);
            this.theReadDriveInfoWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_WorkEnd);

            this.theReadDriveInfoWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_TaskStart);
            this.theReadDriveInfoWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_TaskEnd);

            this.theReadDriveInfoWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_CommErrorRetry);
            this.theReadDriveInfoWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_HasException);
        }

        private void TheReadDriveInfoWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_WorkStart_Update), new object[] { e });
            }
        }

        private void ReadDriveInfo_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Disabled for the whole read so a second read cannot be requested; WorkEnd and the
            // exception update turn it back on.
            button_ReadMinSampleCycle.Enabled = false;
        }
        private void TheReadDriveInfoWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_WorkEnd_Update), new object[] { e });
            }
        }

        private void ReadDriveInfo_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            button_ReadMinSampleCycle.Enabled = true;
            textBox_MinSampleCycleTime.Focus();
        }

        private void TheReadDriveInfoWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_TaskStart_Update), new object[] { e });
            }
        }

        private void ReadDriveInfo_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            // The text box shows a reading placeholder until ReadDriveInfo_TaskEnd_Update replaces
            // it with a value, "???" or an error text.
            textBox_MinSampleCycleTime.Text = GetUiText("OSC_Comm_IsReading");
            textBox_MinSampleCycleTime.Focus();

            string str = GetUiText("OSC_Comm_ReadingControlCycle");
            Status_ShowNormalInfo(str);
        }

        private void TheReadDriveInfoWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Only task 1 is handled. Result 1 with drive info present and the control cycle read
        /// successfully is the one path that stores a value; every other combination puts a
        /// placeholder or error text in the box.
        /// </summary>
        private void ReadDriveInfo_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                string showInfo = "";

                if (e.Task.Result == 1)
                {
                    // The read results live in the shared theOscData_Active object filled by the
                    // worker, not in the event arguments.
                    DriveInfoRead read = theOscData_Active.DrvInfoRead;

                    if (read.DrvInfo != null)
                    {
                        if (read.ControlCycleReadOK)
                        {
                            // Copies the read control cycle and its OK flag into the sample setup,
                            // so later sampling setup can use the drive's actual cycle.
                            DriveOscSampleSetup setup = theOscData_Active.OscSetup_Data.SampleSetup;
                            setup.ControlCycleReadOK = true;
                            setup.ControlCycleRead = read.ControlCycleRead;

                            // The box shows the read value followed by " ms".
                            string str = read.ControlCycleRead.ToString() + " ms";

                            textBox_MinSampleCycleTime.Text = str;
                            textBox_MinSampleCycleTime.Focus();

                            showInfo = GetUiText("OSC_Comm_ReadControlCycleOK");
                            Status_ShowSuccessInfo(showInfo);
                        }
                        else
                        {
                            // Drive info was returned but carried no control cycle.
                            textBox_MinSampleCycleTime.Text = "???";
                            showInfo = GetUiText("OSC_Comm_ControlCycleDataNa");
                            Status_ShowErrorInfo(showInfo);
                        }
                    }
                    else
                    {
                        // No drive info was returned at all, although the task reported Result 1.
                        textBox_MinSampleCycleTime.Text = "???";
                        showInfo = GetUiText("OSC_Comm_ControlCycleInfoNa");
                        Status_ShowErrorInfo(showInfo);
                    }
                }
                else
                {
                    // Any Result other than 1 is treated as a comm failure.
                    textBox_MinSampleCycleTime.Text = GetUiText("OSC_CommError");
                    showInfo = GetUiText("OSC_Comm_FailToReadControlCycle");
                    Status_ShowErrorInfo(showInfo);
                }
            }
        }


        private void TheReadDriveInfoWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void ReadDriveInfo_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Uses the OSC_ UI text set rather than the common strings used by the debug workers;
            // the count format is the same.
            string str = GetUiText("OSC_Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningInfo(str);
        }

        private void TheReadDriveInfoWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_HasException_Update), new object[] { e });
            }
        }

        private void ReadDriveInfo_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string str = GetUiText("OSC_Comm_HasException") + ": " + e.ExceptionObject.Message;
            Status_ShowErrorInfo(str);

            // Restores the read button here as well as in ReadDriveInfo_WorkEnd_Update, so an
            // exception reported here does not leave it disabled.
            button_ReadMinSampleCycle.Enabled = true;
        }
        #endregion


        #region // ----- 2.2 开始 运行

        /// <summary>
        /// Refuses to start while either the run worker or the direct-read worker is running, since
        /// both would use the same device and theOscData_Active.
        /// </summary>
        private void OscRun_Start()
        {
            if (this.theRunWorker.IsRunning || theDirectlyReadDataWorker.IsRunning)
            {
                return;
            }

            // The X parameter adds theDebugData to the oscilloscope parameters, so this run sees
            // the same debug data the tuning and stop workers use.
            OscWorkerParameterX p = new OscWorkerParameterX();
            p.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            p.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            p.PnAddrBase = thePnAddrBase;
            p.Data = theOscData_Active;
            p.DebugData = theDebugData;
            this.theRunWorker.Run(p);
        }

        /// <summary>
        /// Unlike OscRun_Stop these calls do not check IsRunning; what they do when the worker is
        /// idle depends on the worker.
        /// </summary>
        private void OscRun_StopSample()
        {
            this.theRunWorker.StopSample();
        }

        private void OscRun_ManualTriger()
        {
            this.theRunWorker.ManualTriger();
        }

        /// <summary>
        /// Stop is only requested while the worker runs.
        /// </summary>
        private void OscRun_Stop()
        {
            if (this.theRunWorker.IsRunning)
            {
                this.theRunWorker.Stop();
            }
        }

        /// <summary>
        /// Besides the common events, the run worker reports instruction completion, sampling
        /// progress, run errors and completion of a requested sample stop.
        /// </summary>
        private void LoadOscRunWorker()
        {
            this.theRunWorker = new TrigerOscRunWorkerLegacyX();
            this.theRunWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_WorkStart);
            this.theRunWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_WorkEnd);

            this.theRunWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_TaskStart);
            this.theRunWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_TaskEnd);

            this.theRunWorker.CommInsEnd += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_CommInsEnd);

            this.theRunWorker.OscRunProgressUpdate += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_OscRunProgressUpdate);
            this.theRunWorker.OscRunError += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_OscRunError);
            this.theRunWorker.OscStopSampleFinish += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_OscStopSampleFinish);

            this.theRunWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_CommErrorRetry);
            this.theRunWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_HasException);
        }



        private void TheRunWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(OscRun_WorkStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Locks out run, stop, abort, direct read and parameter-group use for the whole run;
        /// OscRun_TaskStart_Update re-enables stop and abort at the stages where they apply.
        /// </summary>
        private void OscRun_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            button_Run.Enabled = false;
            button_Stop.Enabled = false;
            button_Abort.Enabled = false;

            button_DirectlyReadSampleData.Enabled = false;
            button_UseParamGroup.Enabled = false;
        }
        private void TheRunWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(OscRun_WorkEnd_Update), new object[] { e });
            }
        }

        private void OscRun_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            OscRunEnd_Update();
        }



        /// <summary>
        /// Restores the idle button state after a run: Run, direct read and parameter group on,
        /// Stop, Abort and manual trigger off. The manual trigger button is only turned off here,
        /// not at run start.
        /// </summary>
        private void OscRunEnd_Update()
        {
            button_Run.Enabled = true;
            button_Stop.Enabled = false;
            button_Abort.Enabled = false;
            button_ManualTriger.Enabled = false;

            button_DirectlyReadSampleData.Enabled = true;
            button_UseParamGroup.Enabled = true;
        }

        private void TheRunWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(OscRun_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Maps the run worker's task ID to a status text and button state: 1 check parameters, 2
        /// write parameters, 3 monitor run status, 4 wait for the trigger, 5 read sampled data.
        /// </summary>
        private void OscRun_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            // An ID outside 1 to 5 leaves this empty, so an empty status text is still shown at
            // the end.
            string str = "";

            if (e.Task.ID == 1)
            {
                str = GetUiText("OSC_ReadDeviceInfo_CheckParams");
            }
            else if (e.Task.ID == 2)
            {
                str = GetUiText("OSC_WriteParamsToRun");
            }
            else if (e.Task.ID == 3)
            {
                // Stop becomes available once status monitoring begins.
                button_Stop.Enabled = true;

                DriveOscTrigerSetup trigerS = theOscData_Active.OscSetup_Run.TrigerSetup;

                // Manual triggering is only offered when the run's trigger type is
                // Any_ValueTriger; for every other type the button stays off.
                if (trigerS.TrigerType == DriveOscTrigerType.Any_ValueTriger)
                {
                    button_ManualTriger.Enabled = true;
                }
                else
                {
                    button_ManualTriger.Enabled = false;
                }

                str = GetUiText("OSC_MonitorRunStatus");
                // Both waiting stages (tasks 3 and 4) show the waiting progress bar with the stage
                // text.
                theProgressBar_Wait(str);
            }
            else if (e.Task.ID == 4)
            {
                str = GetUiText("OSC_RunSampleWaitTriger");
                theProgressBar_Wait(str);

                button_Stop.Enabled = true;
            }
            else if (e.Task.ID == 5)
            {
                // Once the sample is complete Stop is turned off and Abort turned on, so only
                // reading the data can be cancelled.
                str = GetUiText("OSC_SampleFinishReadData");
                button_Stop.Enabled = false;
                button_Abort.Enabled = true;
            }

            // Every non-null task start reaches this line, including the task 3 and 4 texts
            // already passed to the progress bar.
            Status_ShowNormalInfo(str);
        }

        /// <summary>
        /// Queues OscRun_TaskEnd_Update onto the UI thread with the same handle and disposal guard
        /// as the other handlers.
        /// </summary>
        private void TheRunWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(OscRun_TaskEnd_Update), new object[] { e });
            }
        }
        #endregion
    }
}
