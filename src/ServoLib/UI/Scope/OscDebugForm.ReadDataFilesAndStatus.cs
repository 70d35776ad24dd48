/*
 * Shows the progress and results of two background drive workers in this oscilloscope form: the
 * run worker and the direct-read worker. Each worker event arrives on the worker's thread, and a
 * small handler forwards it with BeginInvoke to a matching _Update method on the UI thread. That
 * method turns task and instruction results into status-bar text, progress and button states. A
 * direct read will not start while either worker is busy, and its end path puts the buttons back.
 * The form also exports and imports CSV files through file dialogs, and shares the default folder
 * with its host through the GetFilePath and SetFilePath events.
 */
namespace ServoLib.UI.Scope
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using ScopeX = DriveOscilloscope;
    using ScopeAcq = DriveOscilloscope.DataX;
    using ScopeTiger = DriveOscilloscope.CommX;
    using ScopeFile = DriveOscilloscope.FileX;
    using ScopeLanguage = DriveOscilloscope.Language;
    using ScopePane = DriveOscilloscope.UI.Panes;
    using DeviceComm.Drive;

    public partial class OscDebugForm : Form
    {
        #region - 运行 -


        /// <summary>
        /// Turns the result of a finished run-worker task into status text. Tasks are told apart by
        /// their TrigerOscRunWorkerLegacyX.TaskIndex value. Only a failed device-info read, a
        /// failed parameter write, a successful sample read and a cancelled sample read change the
        /// UI.
        /// </summary>
        private void OscRun_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Events that carry no task have nothing to report, so they are ignored.
            if (e.Task == null)
            {
                return;
            }
            // Task IDs here are compared against TrigerOscRunWorkerLegacyX.TaskIndex. The
            // direct-read handlers compare against the read worker's plain IDs instead: 1 reads
            // device info, 2 the setup and 3 the sample data.
            if (e.Task.ID == (uint)TrigerOscRunWorkerLegacyX.TaskIndex.ReadDeviceInfo)
            {
                if (e.Task.Result != DrvCommTaskResult.OK)
                {
                    string warningString = this.GetUiText("OSC_ReadDeviceInfoFail");
                    this.Status_ShowErrorInfo(warningString);

                    // Replaces the sample-cycle box text with a comm-error notice, so it does not
                    // keep showing a value from an earlier read.
                    this.textBox_MinSampleCycleTime.Text = this.GetUiText("OSC_CommError");
                }
            }
            else if (e.Task.ID == (uint)TrigerOscRunWorkerLegacyX.TaskIndex.ConfigOscParams)
            {
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                }
                else
                {
                    string warningString = this.GetUiText("OSC_WriteParamsFail");
                    this.Status_ShowErrorInfo(warningString);

                }
            }
            else if (e.Task.ID == (uint)TrigerOscRunWorkerLegacyX.TaskIndex.StartTriger)
            {
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                }
                else
                {
                }
            }
            else if (e.Task.ID == (uint)TrigerOscRunWorkerLegacyX.TaskIndex.ReadDataPrepare)
            {
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                }
                else
                {
                }
            }
            else if (e.Task.ID == (uint)TrigerOscRunWorkerLegacyX.TaskIndex.ReadSampleData)
            {
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    string infoString = this.GetUiText("OSC_ReadSampleDataOK");
                    this.Status_ShowSuccessInfo(infoString);

                    // Updates the minimum sample-cycle box only when drive info exists and its
                    // control cycle was read. Otherwise the box keeps its current text.
                    ScopeAcq.DriveInfoRead drvInfoRead = this.theOscData_Active.DrvInfoRead;
                    if (drvInfoRead.DrvInfo != null)
                    {
                        if (drvInfoRead.ControlCycleReadOK)
                        {
                            this.textBox_MinSampleCycleTime.Text = drvInfoRead.ControlCycleRead.ToString() + " ms";
                        }
                    }

                    // Resets the graph's X range so the newly read samples are shown in full.
                    this.graphPane_XResetRange_Show();
                }
                else
                {
                    // A manual cancel shows a warning. Other failures of this task show nothing
                    // in this handler.
                    if (e.Task.Result == DrvCommTaskResult.Cancelled)
                    {
                        string warningString = this.GetUiText("OSC_ReadSampleDataCancelled");
                        this.Status_ShowWarningInfo(warningString);
                    }
                    else
                    {
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs on the worker's thread. BeginInvoke needs a window handle, so the event is dropped
        /// once the form has no handle or is disposed. BeginInvoke queues the update and returns,
        /// so the worker is not blocked by the UI. Every other worker event in this file uses the
        /// same pattern.
        /// </summary>
        private void TheRunWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscRun_CommInsEnd_Update), new object[] { e });
            }
        }
        
        /// <summary>
        /// Advances the progress bar after each sample-data instruction that reads correctly. Other
        /// tasks, and instructions that fail, leave the bar unchanged.
        /// </summary>
        private void OscRun_CommInsEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null || e.Ins == null)
            {
                return;
            }
            if (e.Task.ID == (uint)TrigerOscRunWorkerLegacyX.TaskIndex.ReadSampleData)
            {
                if (e.Ins.Result == DrvCommInsResult.ReadOK)
                {
                    // Rounds to the nearest percent by adding 0.5 before truncation. For example,
                    // Progress 49 of MaxProgress 200 gives 24.5 + 0.5 = 25, shown as "25%".
                    int percent = (int)((float)e.Progress / (float)e.MaxProgress * 100 + 0.5f);
                    string percentString = percent.ToString() + "%";
                    percentString = this.GetUiText("OSC_ReadingSampleData") + "【" + percentString + "】...";
                    // The bar gets Progress + 1 while the text uses Progress itself. With Progress
                    // 199 of 200 the bar is full at 200/200, and the text shows 99.5 + 0.5 → 100%.
                    this.theProgressBar_ShowProgress(e.Progress + 1, e.MaxProgress, percentString);
                }
            }
        }

        private void TheRunWorker_OscRunProgressUpdate(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscRun_RunProgressUpdate_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Adds a cycling run of dots to each progress message so that repeated messages visibly
        /// change. The counter goes 1, 2, 3, then wraps to 0, giving one, two, three, then no
        /// groups of " ...".
        /// </summary>
        private void OscRun_RunProgressUpdate_Update(DrvCommWorkerEventArgs e)
        {
            string infoString = e.Message;

            this.RunProgress_UpdateCoutner++;
            if (this.RunProgress_UpdateCoutner > 3)
            {
                this.RunProgress_UpdateCoutner = 0;
            }
            if (this.RunProgress_UpdateCoutner == 1)
            {
                infoString += " ...";
            }
            else if (this.RunProgress_UpdateCoutner == 2)
            {
                infoString += " ... ...";
            }
            else if (this.RunProgress_UpdateCoutner == 3)
            {
                infoString += " ... ... ...";
            }

            // Progress messages use the warning colours, not the normal ones.
            this.Status_ShowWarningInfo(infoString);
        }

        private void TheRunWorker_OscRunError(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscRun_RunError_Update), new object[] { e });
            }
        }

        private void OscRun_RunError_Update(DrvCommWorkerEventArgs e)
        {
            this.Status_ShowErrorInfo(e.Message);
        }

        private void TheRunWorker_OscStopSampleFinish(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscRun_StopSampleFinish_Update), new object[] { e });
            }
        }

        private void OscRun_StopSampleFinish_Update(DrvCommWorkerEventArgs e)
        {
            this.Status_ShowWarningInfo(e.Message);
        }

        private void TheRunWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscRun_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void OscRun_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Shows which retry is under way. For example, TryIndex 2 and TryCount 3 give "(2/3)
            // ..." after the localized prefix.
            string infoString = this.GetUiText("OSC_Comm_ErrorOccurRetry") +
                "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            this.Status_ShowWarningInfo(infoString);
        }

        private void TheRunWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscRun_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Reports the exception text, then runs the form's run-end update so the run UI leaves its
        /// busy state.
        /// </summary>
        private void OscRun_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string infoString = this.GetUiText("OSC_Comm_HasException") + ": " +
                e.ExceptionObject.Message;
            this.Status_ShowErrorInfo(infoString);

            this.OscRunEnd_Update();
        }

        #endregion
        #region - DirectlyReadData -
        
        /// <summary>
        /// Starts a direct read of the data already in the drive. It returns quietly if either
        /// worker is running, so the two never run at once. LoadOscDirectlyReadDataWorker must
        /// already have created theDirectlyReadDataWorker.
        /// </summary>
        private void OscDirectlyReadData_Start()
        {
            if (this.theRunWorker.IsRunning
                || this.theDirectlyReadDataWorker.IsRunning)
            {
                return;
            }

            // Fills the worker parameter with the device serial from the project's comm settings,
            // the active comm server, the cached drive info, the PN address base, and the active
            // data object that the worker reads into.
            ScopeTiger.OscWorkerParameter workerParam = new ScopeTiger.OscWorkerParameter();
            workerParam.DeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            workerParam.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            workerParam.DrvInfo = this.theDrvInfo;

            workerParam.PnAddrBase = this.thePnAddrBase;
            workerParam.Data = this.theOscData_Active;

            this.theDirectlyReadDataWorker.Run(workerParam);
        }

        /// <summary>
        /// Stop is requested only for a running worker; calling this when idle does nothing.
        /// </summary>
        private void OscDirectlyReadData_Stop()
        {
            if (this.theDirectlyReadDataWorker.IsRunning)
            {
                this.theDirectlyReadDataWorker.Stop();
            }
        }

        /// <summary>
        /// Creates the direct-read worker and subscribes its eight events. Every handler forwards
        /// to a UI-thread _Update method, so this must run once before OscDirectlyReadData_Start is
        /// used.
        /// </summary>
        private void LoadOscDirectlyReadDataWorker()
        {
            this.theDirectlyReadDataWorker = new ScopeTiger.TrigerOscReadDataWorkerLegacy();
            this.theDirectlyReadDataWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_WorkStart);
            this.theDirectlyReadDataWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_WorkEnd);
            this.theDirectlyReadDataWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_TaskStart);
            this.theDirectlyReadDataWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_TaskEnd);
            this.theDirectlyReadDataWorker.OscReadError += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_OscReadError);
            this.theDirectlyReadDataWorker.CommInsEnd += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_CommInsEnd);
            this.theDirectlyReadDataWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_CommErrorRetry);
            this.theDirectlyReadDataWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_HasException);
        }

        private void TheDirectlyReadDataWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscDirectlyReadData_WorkStart_Update), new object[] { e });
            }
        }
        /// <summary>
        /// Disables every action button, Abort included, while the direct read runs. Abort is
        /// turned back on only when the sample-data task starts.
        /// </summary>
        private void OscDirectlyReadData_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            this.button_Run.Enabled = false;
            this.button_Stop.Enabled = false;
            this.button_ManualTriger.Enabled = false;
            this.button_Abort.Enabled = false;
            this.button_DirectlyReadSampleData.Enabled = false;
            this.button_UseParamGroup.Enabled = false;

            // Clears the status bar to empty normal text.
            this.theProgressBar_Reset();
        }

        private void TheDirectlyReadDataWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscDirectlyReadData_WorkEnd_Update), new object[] { e });
            }
        }

        private void OscDirectlyReadData_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            this.DirectlyReadDataEnd_Update();
        }

        /// <summary>
        /// Returns the buttons to the idle state: Run, DirectlyReadSampleData and UseParamGroup on,
        /// Stop and ManualTriger off. Abort is left as it was. This is called both at work end and
        /// after an exception.
        /// </summary>
        private void DirectlyReadDataEnd_Update()
        {
            this.button_Run.Enabled = true;
            this.button_Stop.Enabled = false;
            this.button_ManualTriger.Enabled = false;
            this.button_DirectlyReadSampleData.Enabled = true;
            this.button_UseParamGroup.Enabled = true;
        }

        private void TheDirectlyReadDataWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscDirectlyReadData_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Task IDs 1 and 2 put the bar into its wait state with a message. ID 3 shows only the
        /// status text, because its progress comes from per-instruction updates. An unknown ID
        /// shows empty normal text.
        /// </summary>
        private void OscDirectlyReadData_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            string infoString = "";
            if (e.Task.ID == 1)
            {
                infoString = this.GetUiText("OSC_ReadDeviceInfo");
                this.theProgressBar_Wait(infoString);
            }
            else if (e.Task.ID == 2)
            {
                infoString = this.GetUiText("OSC_ReadOscSetup");
                this.theProgressBar_Wait(infoString);
            }
            else if (e.Task.ID == 3)
            {
                infoString = this.GetUiText("OSC_ReadSampleData");
                // During the sample-data read, Abort is the only action button enabled.
                this.button_Stop.Enabled = false;
                this.button_Abort.Enabled = true;
            }

            this.Status_ShowNormalInfo(infoString);
        }

        private void TheDirectlyReadDataWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscDirectlyReadData_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Each direct-read task has up to three outcomes: OK, ReadOK_CheckError (the read
        /// succeeded but the check failed), and every other result, which counts as a failure.
        /// </summary>
        private void OscDirectlyReadData_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    string infoString = this.GetUiText("OSC_ReadDeviceInfoOK");
                    this.Status_ShowNormalInfo(infoString);

                    // Shows the sample-cycle time taken from the drive info that was just read.
                    this.ReadDriveInfoOK_ShowSampleCycleTime();
                }
                else if (e.Task.Result == DrvCommTaskResult.ReadOK_CheckError)
                {
                    string infoString = this.GetUiText("OSC_ReadDeviceInfoToGetSampleCycleFail");
                    this.Status_ShowErrorInfo(infoString);

                    // The read worked but no sample cycle could be derived, so the box shows a
                    // placeholder instead of a number.
                    this.textBox_MinSampleCycleTime.Text = "???";
                }
                else
                {
                    string errorInfo = this.GetUiText("OSC_ReadDeviceInfoFail");
                    this.Status_ShowErrorInfo(errorInfo);

                    this.textBox_MinSampleCycleTime.Text = this.GetUiText("OSC_CommError");
                }
            }
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    string infoString = this.GetUiText("OSC_ReadParamsOK");
                    this.Status_ShowNormalInfo(infoString);
                }
                else if (e.Task.Result == DrvCommTaskResult.ReadOK_CheckError)
                {
                }
                else
                {
                    string errorString = this.GetUiText("OSC_ReadParamsFail");
                    this.Status_ShowErrorInfo(errorString);
                }
            }
            else if (e.Task.ID == 3)
            {
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    string infoString = this.GetUiText("OSC_ReadDataDirectlyOK");
                    this.Status_ShowSuccessInfo(infoString);

                    // The setup controls are reloaded from the data read, so the screen matches
                    // the data, and then the X range is reset.
                    this.ReloadOscSetupFromData();
                    this.graphPane_XResetRange_Show();
                }
                else if (e.Task.Result == DrvCommTaskResult.ReadOK_CheckError)
                {
                    string infoString = this.GetUiText("OSC_ReadDataDirectlyOK_ParamsCheckError");
                    this.Status_ShowWarningInfo(infoString);

                    // The samples are kept, but the setup read with them failed its check. The run
                    // setup is copied over the data's setup instead, so the samples are described
                    // by OscSetup_Run. The setup controls are not reloaded here.
                    this.theOscData_Active.OscSetup_Data.Copy(this.theOscData_Active.OscSetup_Run);
                    this.graphPane_XResetRange_Show();
                }
                else if (e.Task.Result == DrvCommTaskResult.Cancelled)
                {
                    // A cancel shows a warning. Any other failure of task 3 is shown as an error.
                    string warningString = this.GetUiText("OSC_ReadSampleDataCancelled");
                    this.Status_ShowWarningInfo(warningString);
                }
                else
                {
                    string warningString = this.GetUiText("OSC_ReadSampleDataFail");

                    this.Status_ShowErrorInfo(warningString);
                }
            }
        }

        private void TheDirectlyReadDataWorker_OscReadError(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscDirectlyReadData_ReadError_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Apart from the null-task guard, the task ID does not change what happens. The worker's
        /// message is shown as an error for any task.
        /// </summary>
        private void OscDirectlyReadData_ReadError_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            if (e.Task.ID == 1)
            { }
            else if (e.Task.ID == 2)
            { }
            else if (e.Task.ID == 3)
            { }
            this.Status_ShowErrorInfo(e.Message);
        }

        private void TheDirectlyReadDataWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscDirectlyReadData_CommInsEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Works the same way as the run worker's progress update, but keys on task ID 3 of the
        /// direct-read worker.
        /// </summary>
        private void OscDirectlyReadData_CommInsEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null || e.Ins == null)
            {
                return;
            }
            if (e.Task.ID == 3)
            {
                if (e.Ins.Result == DrvCommInsResult.ReadOK)
                {
                    int percent = (int)((float)e.Progress / (float)e.MaxProgress * 100 + 0.5f);
                    string percentString = percent.ToString() + "%";
                    percentString = this.GetUiText("OSC_ReadingSampleData") + "【" + percentString + "】...";
                    this.theProgressBar_ShowProgress(e.Progress + 1, e.MaxProgress, percentString);
                }
            }
        }

        private void TheDirectlyReadDataWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscDirectlyReadData_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void OscDirectlyReadData_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Builds the same retry text as the run worker, using the try index and count from the
            // event.
            string infoString = this.GetUiText("OSC_Comm_ErrorOccurRetry") +
                "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            this.Status_ShowWarningInfo(infoString);
        }

        private void TheDirectlyReadDataWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.OscDirectlyReadData_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// After showing the exception text, restores the idle buttons at once so the form can be
        /// used again.
        /// </summary>
        private void OscDirectlyReadData_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string infoString = this.GetUiText("OSC_Comm_HasException") + ": " +
                e.ExceptionObject.Message;
            this.Status_ShowErrorInfo(infoString);

            this.DirectlyReadDataEnd_Update();
        }

        #endregion
        #region - 辅助 -

        /// <summary>
        /// Exports the active data to a CSV file the user picks. It does nothing if there is no
        /// active data, or if the dialog is not confirmed with OK. Failures are reported in the
        /// status bar, not thrown.
        /// </summary>
        private void ExportAll()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            // The dialog filter is built from this extension, so only .csv files are listed.
            string fileExtension = GetDefaultFileExtension();

            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Title = this.Text + " - " + this.GetUiText("OSC_Export");
            saveDlg.FileName = this.GetDefaultFileName();
            saveDlg.Filter = "Lorvebex " + this.GetUiText("OSC_OscilloscopeFile") + " ( *" + fileExtension + " ) | *" + fileExtension;
            saveDlg.CheckPathExists = true;
            saveDlg.CheckFileExists = false;
            saveDlg.InitialDirectory = this.GetDefaultFilePath();

            DialogResult dlgRet = saveDlg.ShowDialog(this);
            if (dlgRet != DialogResult.OK)
            {
                return;
            }

            string filePathName = saveDlg.FileName;

            // The chosen folder is stored and passed to the host before writing. It is therefore
            // remembered even if the export then throws.
            this.theDefaultFilePath = System.IO.Path.GetDirectoryName(filePathName);
            this.SetDefaultFilePath();
            try
            {
                ScopeFile.DriveTrigerOscFile.ExportCsv_Save(filePathName, this.theOscData_Active);
                string infoString = this.GetUiText("OSC_ExportOK") + "：" + filePathName;
                this.Status_ShowSuccessInfo(infoString);
            }
            catch (Exception ex)
            {
                string infoString = this.GetUiText("OSC_ExportFail") + "：" + ex.Message;
                this.Status_ShowErrorInfo(infoString);
            }
        }

        /// <summary>
        /// Loads a CSV file into the active data object in place. ImportCsv_Load returning false
        /// means the file failed its check. True means the setup controls are reloaded and the
        /// graph range is reset to match the loaded data.
        /// </summary>
        private void ImportAll()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            string fileExtension = GetDefaultFileExtension();

            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Title = this.Text + " - " + this.GetUiText("OSC_Import");
            // An empty name opens the dialog with no file preselected.
            openDlg.FileName = "";
            openDlg.Filter = "Lorvebex " + this.GetUiText("OSC_OscilloscopeFile") + " ( *" + fileExtension + " ) | *" + fileExtension;
            openDlg.ValidateNames = true;
            openDlg.InitialDirectory = this.GetDefaultFilePath();

            DialogResult dlgRet = openDlg.ShowDialog(this);
            if (dlgRet != DialogResult.OK)
            {
                return;
            }

            string filePathName = openDlg.FileName;

            // As with export, the folder is remembered before loading, whatever the outcome.
            this.theDefaultFilePath = System.IO.Path.GetDirectoryName(filePathName);
            this.SetDefaultFilePath();
            try
            {
                if (ScopeFile.DriveTrigerOscFile.ImportCsv_Load(filePathName, this.theOscData_Active))
                {
                    this.ReloadOscSetupFromData();
                    this.graphPane_XResetRange_Show();

                    string infoString = this.GetUiText("OSC_ImportOK") + "：" + filePathName;
                    this.Status_ShowSuccessInfo(infoString);
                }
                else
                {
                    string infoString = this.GetUiText("OSC_ImportFail") + "：" + this.GetUiText("OSC_OscFileCheckError");
                    this.Status_ShowErrorInfo(infoString);
                }
            }
            catch (Exception ex)
            {
                string infoString = this.GetUiText("OSC_ImportFail") + "：" + ex.Message;
                this.Status_ShowErrorInfo(infoString);
            }
        }

        private string GetDefaultFileExtension()
        {
            return ".csv";
        }

        /// <summary>
        /// Builds a timestamped name from local time: a fixed prefix, then _yyyyMMdd_HHmmss. Every
        /// part after the year is padded to two digits, so month 3 becomes "03" and hour 9 becomes
        /// "09". The name carries no extension.
        /// </summary>
        private string GetDefaultFileName()
        {
            string fnStr = "Lorvebex_" + "OSC";
            DateTime dt = DateTime.Now;
            fnStr += "_" + dt.Year.ToString();
            fnStr += dt.Month.ToString().PadLeft(2, '0');
            fnStr += dt.Day.ToString().PadLeft(2, '0');
            fnStr += "_" + dt.Hour.ToString().PadLeft(2, '0');
            fnStr += dt.Minute.ToString().PadLeft(2, '0');
            fnStr += dt.Second.ToString().PadLeft(2, '0');
            return fnStr;
        }

        /// <summary>
        /// Raises GetFilePath first, so a subscriber can update theDefaultFilePath before it is
        /// read. If the path is null, empty or whitespace, the process's current directory is
        /// returned instead.
        /// </summary>
        private string GetDefaultFilePath()
        {
            if (this.GetFilePath != null)
            {
                this.GetFilePath(this, new EventArgs());
            }

            if (string.IsNullOrWhiteSpace(this.theDefaultFilePath))
            {
                return Environment.CurrentDirectory;
            }
            else
            {
                return this.theDefaultFilePath;
            }
        }

        /// <summary>
        /// Tells the host, through SetFilePath, that theDefaultFilePath has changed. Nothing
        /// happens when there are no subscribers.
        /// </summary>
        private void SetDefaultFilePath()
        {
            if (this.SetFilePath != null)
            {
                this.SetFilePath(this, new EventArgs());
            }
        }

        #endregion
        #region - 显示 -

        /// <summary>
        /// Sets the status bar's starting text, in normal colours.
        /// </summary>
        private void bar_Status_Load()
        {
            string infoString = this.GetUiText("OSC_OfflineStatus");
            this.Status_ShowNormalInfo(infoString);
        }

        /// <summary>
        /// The four Status_Show helpers differ only in the background and foreground colour pair
        /// passed to the progress-bar control.
        /// </summary>
        private void Status_ShowNormalInfo(string infoText)
        {
            this.theProgressBar.ShowInfo(infoText, this.normalBackColor, this.normalForeColor);
        }

        private void Status_ShowWarningInfo(string infoText)
        {
            this.theProgressBar.ShowInfo(infoText, this.warningBackColor, this.warningForeColor);
        }

        private void Status_ShowErrorInfo(string infoText)
        {
            this.theProgressBar.ShowInfo(infoText, this.errorBackColor, this.errorForeColor);
        }

        private void Status_ShowSuccessInfo(string infoText)
        {
            this.theProgressBar.ShowInfo(infoText, this.successBackColor, this.successForeColor);
        }

        /// <summary>
        /// Reset means empty text in normal colours, which also clears any earlier progress or wait
        /// display.
        /// </summary>
        private void theProgressBar_Reset()
        {
            this.Status_ShowNormalInfo("");
        }

        /// <summary>
        /// Puts the bar into its wait display with the given text, used while the length of a step
        /// is unknown.
        /// </summary>
        private void theProgressBar_Wait(string infoText)
        {
            this.theProgressBar.Wait(infoText);
        }

        /// <summary>
        /// This wrapper takes the value before the maximum, but the control takes the maximum
        /// first. The two arguments are therefore passed in swapped order.
        /// </summary>
        private void theProgressBar_ShowProgress(int progressValue, int maxProgressValue, string message)
        {
            this.theProgressBar.ShowProgress(maxProgressValue, progressValue, message);
        }

        /// <summary>
        /// Looks up a UI string by key from the oscilloscope language manager. Every message in
        /// this form goes through it.
        /// </summary>
        private string GetUiText(string name)
        {
            string text = ScopeLanguage.LanguageManager.GetString(name);
            return text;
        }

        private string GetCommonString(string stringName)
        {
            return ServoLib.UI.LanguageX.LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// Maps a numeric comm status to a text key, then resolves that key through the comm
        /// language manager.
        /// </summary>
        private string GetCommStatusString(uint commStatus)
        {
            string eventName = ServoLib.UI.Utility.CommStatusText.Get(commStatus);
            return CommLanguage.LanguageManager.GetString(eventName);
        }

        #endregion

        #region - 通用 -

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only during explicit disposal, then lets
            // the base Form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
