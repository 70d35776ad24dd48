/*
 * Connects the parameter form to three background communication workers (write-all,
 * write-active-group and restore-defaults) and to an in-memory offline write. Each Load*Worker
 * method creates a worker and subscribes handlers to its events. Each handler drops the event if
 * the form has no handle or is already disposed. Otherwise it posts a matching *_Update method
 * through BeginInvoke, so status text, value displays and buttons change on the form's own thread.
 * WorkStart disables the editing controls and WorkEnd re-enables them, while TaskEnd, CommInsEnd,
 * retry and exception events report progress and outcome in between. Every path shares
 * theErrorMessage, which holds the last failure text or is cleared to an empty string on success.
 */
using System;
using System.Windows.Forms;

using DeviceComm;
using DeviceComm.Drive;
using ServoLib.Data;
using ServoLib.DataX;
using ServoLib.Project;
using ServoLib.UI;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;



namespace ServoLib.UI
{
    public partial class ParametersForm : Form
    {
        #region 写所有参数线程

        // 线程相关
        private void LoadWriteAllWorker()
        {
            // Must run before any write-all is started, because the handlers are attached only
            // here. The write-all and group workers subscribe the same ten events.
            this.theWriteAllWorker = new ParamsWriteAllWorker();
            this.theWriteAllWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(WriteAllWorker_WorkStart);
            this.theWriteAllWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(WriteAllWorker_WorkEnd);
            this.theWriteAllWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(WriteAllWorker_MatchDriveInfoStart);
            this.theWriteAllWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(WriteAllWorker_MatchDriveInfoEnd);
            this.theWriteAllWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(WriteAllWorker_TaskStart);
            this.theWriteAllWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(WriteAllWorker_TaskEnd);
            this.theWriteAllWorker.CommInsStart += new EventHandler<DrvCommWorkerEventArgs>(WriteAllWorker_CommInsStart);
            this.theWriteAllWorker.CommInsEnd += new EventHandler<DrvCommWorkerEventArgs>(WriteAllWorker_CommInsEnd);
            this.theWriteAllWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(WriteAllWorker_CommErrorRetry);
            this.theWriteAllWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(WriteAllWorker_HasException);
        }

        /// <summary>
        /// May be called on whichever thread raises the event. BeginInvoke throws when the form has
        /// no window handle, which is the case before the form is shown and after it is closed, so
        /// both guards return early instead.
        /// </summary>
        private void WriteAllWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            // BeginInvoke queues the update and returns at once, so the raising thread does not
            // wait for the UI. The event args are passed on as the single argument of the
            // AsyncMethod delegate.
            this.BeginInvoke(new AsyncMethod(this.Write_WorkStart_Update), e);
        }

        /// <summary>
        /// Shared by the write-all and write-group workers, which both post their WorkStart here.
        /// </summary>
        private void Write_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Locks the transfer and editing controls for the duration of the run.
            this.CommStart_UiUpdate();
        }

        /// <summary>
        /// Same guard-and-post pattern as WriteAllWorker_WorkStart.
        /// </summary>
        private void WriteAllWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_WorkEnd_Update), e);
        }

        /// <summary>
        /// Shared by both write workers. It re-enables the controls that CommStart_UiUpdate
        /// disabled.
        /// </summary>
        private void Write_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            this.CommEnd_UiUpdate();
        }

        /// <summary>
        /// Same guard-and-post pattern, for the start of drive-info matching.
        /// </summary>
        private void WriteAllWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_MatchDriveInfoStart_Update), e);
        }

        /// <summary>
        /// Uses the warning style, which this form also uses for in-progress notices such as
        /// retries.
        /// </summary>
        private void Write_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string info = this.GetUiText("Comm_MatchDriveInfoStart");
            this.Status_ShowWarningMessage(info);
        }

        /// <summary>
        /// Same guard-and-post pattern; the update reads TheCommStatus from the args.
        /// </summary>
        private void WriteAllWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_MatchDriveInfoEnd_Update), e);
        }

        /// <summary>
        /// Any TheCommStatus other than 10000u counts as a failed match. Its text from
        /// GetCommStatusText is shown as a warning and stored in theErrorMessage.
        /// </summary>
        private void Write_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != 10000u)
            {
                string errorInfo = this.GetCommStatusText(e.TheCommStatus);
                this.Status_ShowWarningMessage(errorInfo);
                this.theErrorMessage = errorInfo;

            }
            else
            {
                // On a 10000u status the OK text is shown and theErrorMessage is cleared, so a
                // failure text from an earlier run does not linger.
                string info = this.GetUiText("Comm_MatchDriveInfoOK");
                this.Status_ShowOKMessage(info);
                this.theErrorMessage = "";
            }
        }

        /// <summary>
        /// Posts to Write_TaskStart_Update, which changes nothing on screen when a task starts.
        /// </summary>
        private void WriteAllWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_TaskStart_Update), e);
        }

        private void Write_TaskStart_Update(DrvCommWorkerEventArgs e)
        {

        }

        /// <summary>
        /// Posts the write-all task outcome to Write_TaskEnd_Update.
        /// </summary>
        private void WriteAllWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_TaskEnd_Update), e);
        }

        /// <summary>
        /// Reports one finished write-all task, chosen by Task.ID, where Result == 1 means success.
        /// IDs 1 and 2 act on the standard parameter displays and IDs 3 and 4 on the custom list.
        /// IDs 1 and 3 report a write and IDs 2 and 4 a read-back. A null Task or any other ID
        /// leaves the UI unchanged.
        /// </summary>
        private void Write_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            // 写
            if (e.Task.ID == 1)
            {
                // A successful plain write shows only the OK text; the value displays are redrawn
                // on failure or after a read-back.
                if (e.Task.Result == 1)
                {
                    string info = this.GetUiText("ParamsForm_WriteAllParametersOK");
                    this.Status_ShowOKMessage(info);
                    this.theErrorMessage = "";
                }

                else
                {
                    // After a failed write, the now-value and set-value displays are refreshed
                    // before the error text is shown and stored.
                    this.Parameters_ShowNowValue(false);
                    this.Parameters_ShowSetValue(true);

                    string info = this.GetUiText("ParamsForm_WriteAllParametersError");
                    this.Status_ShowErrorMessage(info);
                    this.theErrorMessage = info;
                }
            }

            // 读回
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result == 1)
                {
                    // A read-back refreshes the displays on success as well as on failure, so the
                    // user sees whatever values came back.
                    this.Parameters_ShowNowValue(false);
                    this.Parameters_ShowSetValue(true);

                    // CommInsWriteErrorCount counts writes that failed earlier in the same task.
                    // For example, 3 failed writes followed by a clean read-back give the warning
                    // text, which is also stored in theErrorMessage, rather than the OK text.
                    if (e.Task.CommInsWriteErrorCount > 0)
                    {
                        string info = this.GetUiText("ParamsForm_FailToWriteSomeAndReadBackAllOK");
                        this.Status_ShowWarningMessage(info);
                        this.theErrorMessage = info;

                    }
                    else
                    {
                        string info = this.GetUiText("ParamsForm_WriteAndReadBackAllParametersOK");
                        this.Status_ShowOKMessage(info);
                        this.theErrorMessage = "";
                    }
                }
                else
                {
                    this.Parameters_ShowNowValue(false);
                    this.Parameters_ShowSetValue(true);

                    // A failed read-back uses its own error text, distinct from the write-error
                    // text of ID 1.
                    string info = this.GetUiText("ParamsForm_ReadBackAllParametersError");
                    this.Status_ShowErrorMessage(info);
                    this.theErrorMessage = info;
                }
            }

            // 自定义参数
            else if (e.Task.ID == 3)
            {
                // The custom-list write reuses the write-all OK and error texts, so the status bar
                // does not distinguish it from a standard write.
                if (e.Task.Result == 1)
                {
                    string info = this.GetUiText("ParamsForm_WriteAllParametersOK");
                    this.Status_ShowOKMessage(info);
                    this.theErrorMessage = "";
                }

                else
                {
                    // The custom list is refreshed in a fixed order: now values, then set values,
                    // then CompareToShow, which runs after both have been shown.
                    this.CustomParameters_ShowNowValue();
                    this.CustomParameters_ShowSetValue();
                    this.CustomParameters_CompareToShow();

                    string info = this.GetUiText("ParamsForm_WriteAllParametersError");
                    this.Status_ShowErrorMessage(info);
                    this.theErrorMessage = info;
                }
            }

            else if (e.Task.ID == 4)
            {
                // Mirrors ID 2 for the custom list. It refreshes the list on both outcomes and
                // gives a warning if any write in the task failed.
                if (e.Task.Result == 1)
                {
                    this.CustomParameters_ShowNowValue();
                    this.CustomParameters_ShowSetValue();
                    this.CustomParameters_CompareToShow();

                    if (e.Task.CommInsWriteErrorCount > 0)
                    {
                        string info = this.GetUiText("ParamsForm_FailToWriteSomeAndReadBackAllOK");
                        this.Status_ShowWarningMessage(info);
                        this.theErrorMessage = info;

                    }
                    else
                    {
                        string info = this.GetUiText("ParamsForm_WriteAndReadBackAllParametersOK");
                        this.Status_ShowOKMessage(info);
                        this.theErrorMessage = "";
                    }
                }
                else
                {
                    this.CustomParameters_ShowNowValue();
                    this.CustomParameters_ShowSetValue();
                    this.CustomParameters_CompareToShow();

                    string info = this.GetUiText("ParamsForm_ReadBackAllParametersError");
                    this.Status_ShowErrorMessage(info);
                    this.theErrorMessage = info;
                }
            }
        }

        #region 写所有参数执行命令（执行过程进度条显示）

        /// <summary>
        /// Posts to Write_CommInsStart_Update, which shows nothing when an instruction starts; only
        /// instruction ends produce progress text.
        /// </summary>
        private void WriteAllWorker_CommInsStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_CommInsStart_Update), e);
        }

        private void Write_CommInsStart_Update(DrvCommWorkerEventArgs e)
        {

        }

        /// <summary>
        /// Posts each finished instruction to Write_CommInsEnd_Update, which the group worker also
        /// uses.
        /// </summary>
        private void WriteAllWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_CommInsEnd_Update), e);
        }

        /// <summary>
        /// Builds one progress line per instruction. The parameter number comes from CmdList[1],
        /// cast to UInt16 and zero-padded to four digits, so 12 becomes Pn0012. PadLeft never
        /// shortens, so 12345 would print as Pn12345.
        /// </summary>
        private void Write_CommInsEnd_Update(DrvCommWorkerEventArgs e)
        {
            // A null instruction leaves the status bar unchanged.
            if (e.Ins == null)
                return;

            UInt16 paramID = (UInt16)e.Ins.CmdList[1];

            // Result 1 is reported as a write success and Result 2 as a read-back success. Any
            // other Result shows no progress text, so the bar keeps the previous message.
            if (e.Ins.Result == 1)
            {
                // 写成功
                string info = this.GetUiText("Comm_Write") + " Pn" + paramID.ToString().PadLeft(4, '0') + " " + this.GetUiText("Comm_Success");
                // Progress is shown one-based: with Progress 0 and MaxProgress 40 the text ends in
                // （1 / 40）. The bar itself receives the raw Progress value.
                info += "（" + (e.Progress + 1).ToString() + " / " + e.MaxProgress.ToString() + "）";
                this.Status_ShowProgress(e.MaxProgress, e.Progress, info);
            }
            else if (e.Ins.Result == 2)
            {
                // 读回成功
                string info = this.GetUiText("Comm_ReadBack") + " Pn" + paramID.ToString().PadLeft(4, '0') + " " + this.GetUiText("Comm_Success");
                info += "（" + (e.Progress + 1).ToString() + " / " + e.MaxProgress.ToString() + "）";
                this.Status_ShowProgress(e.MaxProgress, e.Progress, info);
            }
        }

        #endregion

        /// <summary>
        /// Same guard-and-post pattern; the update reads TryIndex and TryCount.
        /// </summary>
        private void WriteAllWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_CommErrorRetry_Update), e);
        }

        /// <summary>
        /// With TryIndex 2 and TryCount 3 the status reads （2/3） .... theErrorMessage receives the
        /// generic error text instead of the retry text, and it stays there until a later success
        /// message clears it.
        /// </summary>
        private void Write_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string info = this.GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            this.Status_ShowWarningMessage(info);
            this.theErrorMessage = this.GetUiText("Comm_ErrorOccur");
        }

        /// <summary>
        /// Same guard-and-post pattern; the update reads ExceptionObject.
        /// </summary>
        private void WriteAllWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_HasException_Update), e);
        }

        /// <summary>
        /// ExceptionObject is dereferenced without a check, so this event must always carry an
        /// exception. The text is shown in error style and kept in theErrorMessage.
        /// </summary>
        private void Write_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string info = this.GetUiText("Comm_HasException") + ": " + e.ExceptionObject.Message;
            this.Status_ShowErrorMessage(info);
            this.theErrorMessage = info;
        }

        #endregion


        #region 写当前参数组参数

        // 写当前参数组参数
        private void WriteActiveGroup_Start()
        {
            // Writes only the group shown on the selected tab. Nothing happens if no tab is
            // selected or the tab has no Tag.
            if (this.superTabControl_Parameters.SelectedTab == null)
                return;

            if (this.superTabControl_Parameters.SelectedTab.Tag == null)
                return;

            // The Tag must hold a boxed int. The unboxing cast throws for any other type.
            int groupIndex = (int)this.superTabControl_Parameters.SelectedTab.Tag;

            // A call while a group write is still running is ignored, so Run is never called twice
            // on the same worker at once.
            if (this.theWriteGroupWorker.IsRunning)
                return;

            // The worker parameter carries the project's drive info, the device serial from the
            // communication settings, the active comm server and the form's parameter data.
            ParamsWorkerParameter param = new ParamsWorkerParameter();

            param.DrvInfo = this.theDrvInfo_Proj;
            param.DeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            // The current axis is stored on the shared parameter data itself before it is handed
            // over, and the restore start does the same.
            this.theParamsData.AxisInfoObject = this.theAxisInfo_Proj;
            param.Data = this.theParamsData;
            param.GroupIndex = groupIndex;

            // CustomGroup is set only when the current axis's drive feature enables custom groups
            // and the selected tab's index is 7. A null feature leaves the flag untouched and
            // still starts the run.
            DriveFeature feature = this.theDrvInfo_Proj.GetDriveFeature(this.theAxisInfo_Proj.AxisIndex);

            if (feature != null)
            {
                if (feature.ParamEditorCfg.EnableCustomGroup == true && groupIndex == 7)
                {
                    param.CustomGroup = true;
                }
            }

            this.theWriteGroupWorker.Run(param);
        }

        /// <summary>
        /// Stop is requested only while the worker reports that it is running; otherwise the call
        /// does nothing.
        /// </summary>
        private void WriteActiveGroup_Stop()
        {
            if (this.theWriteGroupWorker.IsRunning)
            {
                this.theWriteGroupWorker.Stop();
            }
        }

        #endregion


        #region 按组写参数线程

        /// <summary>
        /// Must run before WriteActiveGroup_Start, which reads IsRunning on this field. Apart from
        /// TaskEnd, the handlers post to the same Write_* update methods as the write-all worker.
        /// </summary>
        private void LoadWriteActiveGroupWorker()
        {
            this.theWriteGroupWorker = new ParamsWriteGroupWorker();
            this.theWriteGroupWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheWriteGroupWorker_WorkStart);
            this.theWriteGroupWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheWriteGroupWorker_WorkEnd);
            this.theWriteGroupWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(TheWriteGroupWorker_MatchDriveInfoStart);
            this.theWriteGroupWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(TheWriteGroupWorker_MatchDriveInfoEnd);
            this.theWriteGroupWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheWriteGroupWorker_TaskStart);
            this.theWriteGroupWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheWriteGroupWorker_TaskEnd);
            this.theWriteGroupWorker.CommInsStart += new EventHandler<DrvCommWorkerEventArgs>(TheWriteGroupWorker_CommInsStart);
            this.theWriteGroupWorker.CommInsEnd += new EventHandler<DrvCommWorkerEventArgs>(TheWriteGroupWorker_CommInsEnd);
            this.theWriteGroupWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheWriteGroupWorker_CommErrorRetry);
            this.theWriteGroupWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheWriteGroupWorker_HasException);
        }

        /// <summary>
        /// Shares Write_WorkStart_Update, so a group write locks the same controls as a write-all.
        /// </summary>
        private void TheWriteGroupWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_WorkStart_Update), e);
        }

        /// <summary>
        /// Shares Write_WorkEnd_Update, which unlocks the controls again.
        /// </summary>
        private void TheWriteGroupWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_WorkEnd_Update), e);
        }

        /// <summary>
        /// Shares the write-all match-start text.
        /// </summary>
        private void TheWriteGroupWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_MatchDriveInfoStart_Update), e);
        }

        /// <summary>
        /// Shares the write-all match-end handling, including the 10000u check.
        /// </summary>
        private void TheWriteGroupWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_MatchDriveInfoEnd_Update), e);
        }

        /// <summary>
        /// Shares the write-all task-start update, which shows nothing.
        /// </summary>
        private void TheWriteGroupWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_TaskStart_Update), e);
        }

        /// <summary>
        /// The only group handler with its own update method, because the group texts differ from
        /// the write-all texts.
        /// </summary>
        private void TheWriteGroupWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.WriteGroup_TaskEnd_Update), e);
        }

        /// <summary>
        /// Handles only task IDs 1 (write) and 2 (read-back); any other ID, or a null Task, changes
        /// nothing. The texts are group-specific, except the partial-write warning, which is shared
        /// with write-all.
        /// </summary>
        private void WriteGroup_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            // 仅仅是写
            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                    string info = this.GetUiText("ParamsForm_WriteGroupParametersOK");
                    this.Status_ShowOKMessage(info);
                    this.theErrorMessage = "";
                }
                else
                {
                    // As in write-all, a failed write refreshes both value displays before showing
                    // the error.
                    this.Parameters_ShowNowValue(false);
                    this.Parameters_ShowSetValue(true);

                    string info = this.GetUiText("ParamsForm_WriteGroupParametersError");
                    this.Status_ShowErrorMessage(info);
                    this.theErrorMessage = info;
                }
            }

            // 读回
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result == 1)
                {
                    this.Parameters_ShowNowValue(false);
                    this.Parameters_ShowSetValue(true);

                    // A clean read-back still ends in a warning when any write in the same task
                    // failed.
                    if (e.Task.CommInsWriteErrorCount > 0)
                    {
                        string info = this.GetUiText("ParamsForm_FailToWriteSomeAndReadBackAllOK");
                        this.Status_ShowWarningMessage(info);
                        this.theErrorMessage = info;

                    }
                    else
                    {
                        string info = this.GetUiText("ParamsForm_WriteAndReadBackGroupParametersOK");
                        this.Status_ShowOKMessage(info);
                        this.theErrorMessage = "";
                    }
                }
                else
                {
                    this.Parameters_ShowNowValue(false);
                    this.Parameters_ShowSetValue(true);

                    string info = this.GetUiText("ParamsForm_ReadBackGroupParametersError");
                    this.Status_ShowErrorMessage(info);
                    this.theErrorMessage = info;
                }
            }
        }

        #region 写当前参数组参数执行命令（执行过程进度条显示）

        /// <summary>
        /// Reuses the write-all instruction-start update.
        /// </summary>
        private void TheWriteGroupWorker_CommInsStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_CommInsStart_Update), e);
        }

        /// <summary>
        /// Reuses the write-all progress updater, so group writes show the same Pn progress line.
        /// </summary>
        private void TheWriteGroupWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_CommInsEnd_Update), e);
        }

        #endregion

        /// <summary>
        /// Reuses the write-all retry text and theErrorMessage handling.
        /// </summary>
        private void TheWriteGroupWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_CommErrorRetry_Update), e);
        }

        /// <summary>
        /// Reuses the write-all exception report.
        /// </summary>
        private void TheWriteGroupWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Write_HasException_Update), e);
        }

        #endregion


        #region 恢复默认参数线程

        /// <summary>
        /// Starts restoring defaults unless a restore is already running. Unlike the group write,
        /// no group index or custom flag is set.
        /// </summary>
        private void Restore_Start()
        {
            if (this.theRestoreWorker.IsRunning)
                return;

            ParamsWorkerParameter param = new ParamsWorkerParameter();
            param.DrvInfo = this.theDrvInfo_Proj;
            param.DeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            this.theParamsData.AxisInfoObject = this.theAxisInfo_Proj;
            param.Data = this.theParamsData;

            this.theRestoreWorker.Run(param);
        }

        /// <summary>
        /// Stop is requested only while the restore worker reports that it is running.
        /// </summary>
        private void RestoreAll_Stop()
        {
            if (this.theRestoreWorker.IsRunning)
            {
                this.theRestoreWorker.Stop();
            }
        }

        #endregion


        #region 恢复默认参数线程

        /// <summary>
        /// Subscribes eight events. CommInsStart and CommInsEnd are not attached, so a restore
        /// shows no per-parameter progress line.
        /// </summary>
        private void LoadRestoreAllWorker()
        {
            this.theRestoreWorker = new ParamsRestoreAllWorker();
            this.theRestoreWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheRestoreWorker_WorkStart);
            this.theRestoreWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheRestoreWorker_WorkEnd);
            this.theRestoreWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(TheRestoreWorker_MatchDriveInfoStart);
            this.theRestoreWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(TheRestoreWorker_MatchDriveInfoEnd);
            this.theRestoreWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheRestoreWorker_TaskStart);
            this.theRestoreWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheRestoreWorker_TaskEnd);
            this.theRestoreWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheRestoreWorker_CommErrorRetry);
            this.theRestoreWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheRestoreWorker_HasException);
        }

        /// <summary>
        /// Same guard-and-post pattern, posting to the restore's own start update.
        /// </summary>
        private void TheRestoreWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Restore_WorkStart_Update), e);
        }

        /// <summary>
        /// Locks the same controls as a write run, through the shared CommStart_UiUpdate.
        /// </summary>
        private void Restore_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            this.CommStart_UiUpdate();
        }

        private void TheRestoreWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Restore_WorkEnd_Update), e);
        }

        /// <summary>
        /// Unlocks the controls through the shared CommEnd_UiUpdate.
        /// </summary>
        private void Restore_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            this.CommEnd_UiUpdate();
        }

        private void TheRestoreWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Restore_MatchDriveInfoStart_Update), e);
        }

        /// <summary>
        /// Same text and style as the write workers' match-start message.
        /// </summary>
        private void Restore_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string info = this.GetUiText("Comm_MatchDriveInfoStart");
            this.Status_ShowWarningMessage(info);
        }

        private void TheRestoreWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Restore_MatchDriveInfoEnd_Update), e);
        }

        /// <summary>
        /// Any TheCommStatus other than 10000u shows and stores the status text; 10000u shows the
        /// OK text and clears theErrorMessage.
        /// </summary>
        private void Restore_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != 10000u)
            {
                string errorInfo = this.GetCommStatusText(e.TheCommStatus);
                this.Status_ShowWarningMessage(errorInfo);
                this.theErrorMessage = errorInfo;
            }
            else
            {
                string info = this.GetUiText("Comm_MatchDriveInfoOK");
                this.Status_ShowOKMessage(info);
                this.theErrorMessage = "";
            }
        }

        private void TheRestoreWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Restore_TaskStart_Update), e);
        }

        /// <summary>
        /// Nothing is shown when a restore task starts.
        /// </summary>
        private void Restore_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheRestoreWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Restore_TaskEnd_Update), e);
        }

        /// <summary>
        /// Only task ID 1 is reported. Success is shown in warning style and failure in error
        /// style.
        /// </summary>
        private void Restore_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            if (e.Task.ID == 1)
            {
                // Neither branch writes theErrorMessage, so it keeps whatever the match or retry
                // steps stored earlier.
                if (e.Task.Result == 1)
                {
                    string info = this.GetUiText("ParamsForm_RestoreDefaultOK");
                    this.Status_ShowWarningMessage(info);
                }
                else
                {
                    string info = this.GetUiText("ParamsForm_RestoreDefaultError");
                    this.Status_ShowErrorMessage(info);
                }
            }
        }

        private void TheRestoreWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Restore_CommErrorRetry_Update), e);
        }

        /// <summary>
        /// Gives the same retry text as the write workers; for example, TryIndex 1 and TryCount 3
        /// shows （1/3） ....
        /// </summary>
        private void Restore_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string info = this.GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            this.Status_ShowWarningMessage(info);
            this.theErrorMessage = this.GetUiText("Comm_ErrorOccur");
        }

        private void TheRestoreWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated)
                return;

            if (this.IsDisposed)
                return;

            this.BeginInvoke(new AsyncMethod(this.Restore_HasException_Update), e);
        }

        /// <summary>
        /// Like the write version, this relies on ExceptionObject being set.
        /// </summary>
        private void Restore_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string info = this.GetUiText("Comm_HasException") + ": " + e.ExceptionObject.Message;
            this.Status_ShowErrorMessage(info);
            this.theErrorMessage = info;
        }

        #endregion


        #region 通信相关

        // 刷新控件状态
        // 通信启动前刷新控件
        private void CommStart_UiUpdate()
        {
            // Disables the buttons that start another transfer or change values, plus the
            // value-format group, while a worker runs.
            this.button_ReadNowValue.Enabled = false;
            this.button_WriteSetValue.Enabled = false;
            this.button_WriteActiveGroup.Enabled = false;
            this.button_WriteOffline.Enabled = false;
            this.button_ImportSetValue.Enabled = false;
            this.button_ExportNowValue.Enabled = false;
            this.button_ClearSetValue.Enabled = false;
            this.button_AddCustomParameter.Enabled = false;
            this.button_RestoreDefault.Enabled = false;
            this.groupBox_ValueFormat.Enabled = false;

            // The custom-parameter buttons are handled only when the axis's drive feature enables
            // custom groups. With a null feature the method returns after the common controls.
            DriveFeature feature = this.theDrvInfo_Proj.GetDriveFeature(this.theAxisInfo_Proj.AxisIndex);

            if (feature == null)
                return;

            if (feature.ParamEditorCfg.EnableCustomGroup == true)
            {
                this.button_AddCustomParameter.Enabled = false;
                this.button_ModifyCustomParameter.Enabled = false;
                this.button_DeleteCustomParameter.Enabled = false;
                this.button_DeleteAllCustomParameters.Enabled = false;
            }
        }

        // 通信完成后刷新控件
        private void CommEnd_UiUpdate()
        {
            // Re-enables the same common controls that CommStart_UiUpdate disabled, regardless of
            // how the run ended.
            this.button_ReadNowValue.Enabled = true;
            this.button_WriteSetValue.Enabled = true;
            this.button_WriteActiveGroup.Enabled = true;
            this.button_WriteOffline.Enabled = true;
            this.button_ImportSetValue.Enabled = true;
            this.button_ExportNowValue.Enabled = true;
            this.button_ClearSetValue.Enabled = true;
            this.button_AddCustomParameter.Enabled = true;
            this.button_RestoreDefault.Enabled = true;
            this.groupBox_ValueFormat.Enabled = true;

            // A null feature returns here, leaving the Modify, Delete and Delete All custom
            // buttons in whatever state they were in.
            DriveFeature feature = this.theDrvInfo_Proj.GetDriveFeature(this.theAxisInfo_Proj.AxisIndex);

            if (feature == null)
                return;

            if (feature.ParamEditorCfg.EnableCustomGroup == true)
            {
                this.button_AddCustomParameter.Enabled = true;
                // Modify and Delete need a selected custom parameter, and Delete All needs at
                // least one. With theActiveCustomParamInfo null and CustomParamCount 0, only Add
                // ends up enabled.
                this.button_ModifyCustomParameter.Enabled = this.theActiveCustomParamInfo == null ? (false) : (true);
                this.button_DeleteCustomParameter.Enabled = this.theActiveCustomParamInfo == null ? (false) : (true);
                this.button_DeleteAllCustomParameters.Enabled = this.theParamsData.CustomParamCount > 0 ? (true) : (false);
            }
        }

        #endregion


        #region 离线模式写所有参数

        /// <summary>
        /// Copies set values into active values in memory, without talking to the drive.
        /// </summary>
        private void WriteAllParameters_Offline()
        {
            // Returns silently, with no status message, when the data, drive info or axis info is
            // missing, or when the axis has no drive feature.
            if (this.theParamsData == null || this.theDrvInfo_Proj == null || this.theAxisInfo_Proj == null)
                return;

            DriveFeature feature = this.theDrvInfo_Proj.GetDriveFeature(this.theAxisInfo_Proj.AxisIndex);

            if (feature == null) 
                return;

            string info = "";

            // The no-set-value warning appears only when neither source has a set value. That
            // means standard parameters lack one and either custom groups are disabled or the
            // custom list lacks one too. If only custom values are set and custom groups are
            // enabled, the method goes on.
            if (!this.theParamsData.CheckIfHasValidSetValue())
            {
                if (feature.ParamEditorCfg.EnableCustomGroup == true)
                {
                    if (!this.theParamsData.CustomParameters_CheckIfHasValidSetValue())
                    {
                        info = this.GetUiText("ParamsForm_WriteAllOfflineButNoSetValue");
                        this.Status_ShowWarningMessage(info);
                        return;
                    }
                }
                else
                {
                    info = this.GetUiText("ParamsForm_WriteAllOfflineButNoSetValue");
                    this.Status_ShowWarningMessage(info);
                    return;
                }
            }

            // 标准参数
            this.theParamsData.WriteAllToActiveValue_Offline();

            // 自定义参数
            this.theParamsData.CustomParameters_WriteAllToActiveValue_Offline();

            // Both the standard and the custom set values have been applied by this point,
            // whichever one passed the check. Only the standard displays are redrawn here; the
            // custom list is not refreshed.
            this.Parameters_ShowNowValue(false);
            this.Parameters_ShowSetValue(true);

            info = this.GetUiText("ParamsForm_WriteAllOfflineOK");
            this.Status_ShowOKMessage(info);
        }

        #endregion


        #region 添加自定义参数

        /// <summary>
        /// Opens the add dialog in add mode. Attach hands it the drive info, parameter data and
        /// axis before it is shown.
        /// </summary>
        private void AddCustomParameter_ShowDialog()
        {
            AddCustomParamForm form = new AddCustomParamForm();

            form.SetAddMode();
            form.Attach(this.theDrvInfo_Proj, this.theParamsData, this.theAxisInfo_Proj);
            // The dialog's AddCustomParameter event is routed to
            // TheAddCustomParamForm_AddCustomParameter. It is subscribed before ShowDialog, which
            // blocks until the dialog closes.
            form.AddCustomParameter += new EventHandler(this.TheAddCustomParamForm_AddCustomParameter);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog(this);    // 居中到父窗口
        }

        #endregion
    }
}
