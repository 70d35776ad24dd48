/*
 * Runs an oscilloscope capture through a worker and mirrors its progress on the form. OscRun_Start
 * starts theRunWorker with the latest device serial, the active comm server, the parameter base
 * address and the active data, unless this worker or the direct-read worker is busy.
 * LoadOscRunWorker has to run before any OscRun_* call, because those calls use theRunWorker and
 * that method subscribes its events. Each event handler marshals to the UI thread through
 * BeginInvoke while the handle is live. The *_Update methods then set button states and status
 * text according to the ID of the task that started or ended.
 */
using System;
using System.Windows.Forms;

using IXRANEX.ProductInfo.Drive;
using DeviceComm;
using DeviceComm.Drive;

using DriveOscilloscope.DataX;
using DriveOscilloscope.CommX;

namespace DriveOscilloscope.UI.FormsX
{
    public partial class TrigerOscForm : Form
    {
        #region Run

        private void OscRun_Start()
        {
            // A start request while either worker is busy is ignored silently, so a run is not
            // started on top of another.
            if (theRunWorker.IsRunning || theDirectlyReadDataWorker.IsRunning)
                return;

            //**** Update device SN ****
            if (getLatestDeviceSn != null)
            {
                // When a getLatestDeviceSn delegate is set, its result replaces theDbusSn.
                // Otherwise the stored serial is reused.
                theDbusSn = this.getLatestDeviceSn.Invoke();
            }

            //**** Run ****
            OscWorkerParameter args = new OscWorkerParameter();
            args.DeviceSn = theDbusSn;
            // The comm server is fetched again on every start, not cached.
            args.TheCommServer = DriveCommService.GetActiveCommServer();

            args.PnAddrBase = thePnAddrBase;
            // The worker receives the active data object itself, and OscRun_TaskEnd_Update later
            // reads the drive info from that same object.
            args.Data = theOscData_Active;
            theRunWorker.Run(args);
        }

        private void OscRun_StopSample()
        {
            // StopSample and ManualTriger only forward the call and are not guarded by IsRunning,
            // unlike OscRun_Stop.
            theRunWorker.StopSample();
        }

        private void OscRun_ManualTriger()
        {
            theRunWorker.ManualTriger();
        }

        private void OscRun_Stop()
        {
            if (theRunWorker.IsRunning)
            {
                theRunWorker.Stop();
            }
        }

        private void LoadOscRunWorker()
        {
            // A new worker is created on each call, and each of its ten events is wired to a
            // handler on this form.
            theRunWorker = new TrigerOscRunWorkerLegacy();
            theRunWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_WorkStart);
            theRunWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_WorkEnd);
            theRunWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_TaskStart);
            theRunWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_TaskEnd);
            theRunWorker.CommInsEnd += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_CommInsEnd);
            theRunWorker.OscRunProgressUpdate += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_OscRunProgressUpdate);
            theRunWorker.OscRunError += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_OscRunError);
            theRunWorker.OscStopSampleFinish += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_OscStopSampleFinish);
            theRunWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_CommErrorRetry);
            theRunWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_HasException);
        }

        private void TheRunWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscRun_WorkStart_Update), new object[] { e });
            }
        }

        private void OscRun_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // While the worker is starting, all run buttons are off. OscRun_TaskStart_Update
            // re-enables Stop and ManualTriger once monitoring or trigger waiting begins.
            button_Run.Enabled = false;
            button_Stop.Enabled = false;
            button_Abort.Enabled = false;
            button_DirectlyReadSampleData.Enabled = false;
        }

        private void TheRunWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscRun_WorkEnd_Update), new object[] { e });
            }
        }

        private void OscRun_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            OscRunEnd_Update();
        }

        private void OscRunEnd_Update()
        {
            // This is the idle state, shared by WorkEnd and HasException: only Run and direct read
            // are enabled.
            button_Run.Enabled = true;
            button_Stop.Enabled = false;
            button_Abort.Enabled = false;
            button_ManualTriger.Enabled = false;
            button_DirectlyReadSampleData.Enabled = true;
        }

        private void TheRunWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscRun_TaskStart_Update), new object[] { e });
            }
        }

        private void OscRun_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }

            string taskStatusText = "";
            if (e.Task.ID == DriveOscTaskID.ReadDeviceInfoParam)
            {
                taskStatusText = GetUiText("OSC_ReadDeviceInfo_CheckParams");
            }
            else if (e.Task.ID == DriveOscTaskID.WriteParamsToRun)
            {
                taskStatusText = GetUiText("OSC_WriteParamsToRun");
            }
            else if (e.Task.ID == DriveOscTaskID.MonitorRunStatus)
            {
                // Enter monitoring loop, enable [ End ] button
                button_Stop.Enabled = true;

                // ManualTriger is enabled only when the run setup's trigger type is
                // Any_ValueTriger. The check uses OscSetup_Run, not OscSetup_Data.
                if (theOscData_Active.OscSetup_Run.TrigerSetup.TrigerType == DriveOscTrigerType.Any_ValueTriger)
                {
                    button_ManualTriger.Enabled = true;
                }
                else
                {
                    button_ManualTriger.Enabled = false;
                }

                taskStatusText = GetUiText("OSC_MonitorRunStatus");

                // For the monitor and wait-trigger tasks, the waiting display is shown before the
                // common status text at the end.
                theProgressBar_Wait(taskStatusText);
            }
            else if (e.Task.ID == DriveOscTaskID.WaitTriger)
            {
                taskStatusText = GetUiText("OSC_RunSampleWaitTriger");

                theProgressBar_Wait(taskStatusText);

                button_Stop.Enabled = true;
            }
            else if (e.Task.ID == DriveOscTaskID.ReadData)
            {
                taskStatusText = GetUiText("OSC_SampleFinishReadData");

                // While sample data is being read, Stop is off and Abort is on.
                button_Stop.Enabled = false;
                button_Abort.Enabled = true;
            }

            // A task ID not matched above reaches here with empty text, which blanks the status
            // bar.
            Status_ShowNormalInfo(taskStatusText);
        }

        private void TheRunWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscRun_TaskEnd_Update), new object[] { e });
            }
        }

        private void OscRun_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }

            if (e.Task.ID == DriveOscTaskID.ReadDeviceInfoParam)
            {
                // A successful device-info or parameter-write task shows nothing, and the next
                // TaskStart replaces the status text.
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    // Do nothing
                }
                else
                {
                    string errorMessage = GetUiText("OSC_ReadDeviceInfoFail");
                    Status_ShowErrorInfo(errorMessage);

                    textBox_MinSampleCycleTime.Text = GetUiText("OSC_CommError");
                }
            }
            else if (e.Task.ID == DriveOscTaskID.WriteParamsToRun)
            {
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    // Do nothing
                }
                else
                {
                    string errorMessage = GetUiText("OSC_WriteParamsFail");
                    Status_ShowErrorInfo(errorMessage);
                }
            }
            else if (e.Task.ID == DriveOscTaskID.ReadData)
            {
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    string taskStatusText = GetUiText("OSC_ReadSampleDataOK");
                    Status_ShowSuccessInfo(taskStatusText);

                    DriveInfoRead readInfo = theOscData_Active.DrvInfoRead;
                    // The control cycle is refreshed only when both the drive info and its read
                    // flag are present. Otherwise the box keeps its earlier text.
                    if (readInfo.DrvInfo != null)
                    {
                        if (readInfo.ControlCycleReadOK == true)
                        {
                            string valueString = readInfo.ControlCycleRead.ToString() + " ms";
                            textBox_MinSampleCycleTime.Text = valueString;
                        }
                    }

                    graphPane_XResetRange_Show();
                }
                else if (e.Task.Result == DrvCommTaskResult.Cancelled)
                {
                    string errorMessage = GetUiText("OSC_ReadSampleDataCancelled");
                    Status_ShowWarningInfo(errorMessage);
                }
            }
        }

        private void TheRunWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscRun_CommInsEnd_Update), new object[] { e });
            }
        }

        private void OscRun_CommInsEnd_Update(DrvCommWorkerEventArgs e)
        {
            if ((e.Task == null) || (e.Ins == null)) { return; }

            if (e.Task.ID == DriveOscTaskID.ReadData)
            {
                // Progress is shown only for instructions that read successfully during the
                // ReadData task.
                if (e.Ins.Result == DrvCommInsResult.ReadOK)
                {
                    // Adding 0.5 before truncation rounds to the nearest percent. For example,
                    // Progress 2 of MaxProgress 3 gives 66.67 + 0.5 = 67.17, which becomes 67%.
                    int percent = (int)((float)e.Progress / (float)e.MaxProgress * 100f + 0.5f);
                    string percentString = percent.ToString() + "%";
                    string taskStatusText = GetUiText("OSC_ReadingSampleData") + "【" + percentString + "】...";
                    // The bar receives Progress + 1 while the text uses Progress. With Progress 2
                    // of 3, the bar stands at 3 of 3 while the text reads 67%.
                    theProgressBar_ShowProgress(e.Progress + 1, e.MaxProgress, taskStatusText);
                }
            }
        }

        private void TheRunWorker_OscRunProgressUpdate(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscRun_RunProgressUpdate_Update), new object[] { e });
            }
        }

        private void OscRun_RunProgressUpdate_Update(DrvCommWorkerEventArgs e)
        {
            string taskStatusText = e.Message;

            // The counter cycles 1, 2, 3, 0. Values 1 to 3 append one to three " ..." groups and 0
            // appends none, so repeated updates make the trailing dots grow and reset.
            RunProgress_UpdateCoutner++;
            if (RunProgress_UpdateCoutner > 3)
            { RunProgress_UpdateCoutner = 0; }

            if (RunProgress_UpdateCoutner == 1)
            {
                taskStatusText += " ...";
            }
            else if (RunProgress_UpdateCoutner == 2)
            {
                taskStatusText += " ... ...";
            }
            else if (RunProgress_UpdateCoutner == 3)
            {
                taskStatusText += " ... ... ...";
            }

            Status_ShowWarningInfo(taskStatusText);
        }

        private void TheRunWorker_OscRunError(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscRun_RunError_Update), new object[] { e });
            }
        }

        private void OscRun_RunError_Update(DrvCommWorkerEventArgs e)
        {
            // Run errors show the worker's message in error colours and leave the buttons
            // unchanged.
            Status_ShowErrorInfo(e.Message);
        }

        private void TheRunWorker_OscStopSampleFinish(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscRun_StopSampleFinish_Update), new object[] { e });
            }
        }

        private void OscRun_StopSampleFinish_Update(DrvCommWorkerEventArgs e)
        {
            // Stop-sample completion shows the worker's message in warning colours.
            Status_ShowWarningInfo(e.Message);
        }

        private void TheRunWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscRun_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void OscRun_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Uses the same retry format as the drive-info worker, for example 2/3 for TryIndex 2
            // of TryCount 3.
            string showMessage = GetUiText("OSC_Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningInfo(showMessage);
        }

        private void TheRunWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscRun_HasException_Update), new object[] { e });
            }
        }

        private void OscRun_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string exceptionMessageTitle = GetUiText("OSC_Comm_HasException") + ": ";
            string showMessage = exceptionMessageTitle + e.ExceptionObject.Message;
            Status_ShowErrorInfo(showMessage);

            // After an exception the buttons are set to the idle state here as well as by WorkEnd.
            OscRunEnd_Update();
        }
        
        #endregion
    }
}
