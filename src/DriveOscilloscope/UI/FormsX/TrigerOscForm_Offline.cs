/*
 * Runs the offline path that reads stored sample data straight from the drive, without starting a
 * new capture. OscDirectlyReadData_Start hands the worker the serial number, comm server, drive
 * info, address base and theOscData_Active. The worker then raises events on its own thread. Each
 * handler posts a matching _Update method to the UI thread, which sets buttons, the progress bar
 * and the status line by task ID and result. LoadOscDirectlyReadDataWorker and LoadOscRunWorker
 * must both have run before any start or stop, since the start guard reads both workers.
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
        #region Offline data Methods

        /// <summary>
        /// Same one-worker rule as a run start. This path also passes the drive info already held
        /// by the form.
        /// </summary>
        private void OscDirectlyReadData_Start()
        {
            // Both workers talk to the same drive, so a start is silently ignored while either one
            // is busy rather than queued.
            if (theRunWorker.IsRunning || theDirectlyReadDataWorker.IsRunning)
                return;

            //**** Update device SN ****
            if (getLatestDeviceSn != null)
            {
                // If no serial-number delegate is set, the last stored theDbusSn is reused.
                theDbusSn = this.getLatestDeviceSn.Invoke();
            }

            //**** DirectlyReadData ****
            OscWorkerParameter args = new OscWorkerParameter();
            args.DeviceSn = theDbusSn;
            args.TheCommServer = DriveCommService.GetActiveCommServer();
            args.DrvInfo = theDrvInfo;

            args.PnAddrBase = thePnAddrBase;
            // The worker receives theOscData_Active, and the TaskEnd handler later reads its
            // OscSetup_Data and OscSetup_Run, so the results land in the data the form shows.
            args.Data = theOscData_Active;
            theDirectlyReadDataWorker.Run(args);
        }

        private void OscDirectlyReadData_Stop()
        {
            // Stop is only forwarded while a read is in progress, so pressing it when idle does
            // nothing.
            if (theDirectlyReadDataWorker.IsRunning)
            {
                theDirectlyReadDataWorker.Stop();
            }
        }

        private void LoadOscDirectlyReadDataWorker()
        {
            // Every worker event is wired here to a handler that only marshals to the UI thread;
            // an event with no handler here never reaches the form.
            theDirectlyReadDataWorker = new TrigerOscReadDataWorkerLegacy();
            theDirectlyReadDataWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_WorkStart);
            theDirectlyReadDataWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_WorkEnd);
            theDirectlyReadDataWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_TaskStart);
            theDirectlyReadDataWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_TaskEnd);
            theDirectlyReadDataWorker.OscReadError += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_OscReadError);
            theDirectlyReadDataWorker.CommInsEnd += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_CommInsEnd);
            theDirectlyReadDataWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_CommErrorRetry);
            theDirectlyReadDataWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_HasException);
        }

        private void TheDirectlyReadDataWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Posting needs a live window handle, so events that arrive before the handle exists
            // or after the form is disposed are dropped.
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                // BeginInvoke does not wait, so the worker thread keeps going and the update runs
                // later on the UI thread with the same event args.
                this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_WorkStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Unlike a run start, the manual trigger button is turned off and the progress bar is
        /// reset.
        /// </summary>
        private void OscDirectlyReadData_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            button_Run.Enabled = false;
            button_Stop.Enabled = false;
            button_ManualTriger.Enabled = false;
            button_Abort.Enabled = false;
            button_DirectlyReadSampleData.Enabled = false;

            // The bar is cleared so progress from an earlier read or run does not show at the
            // start of this one.
            theProgressBar_Reset();
        }

        private void TheDirectlyReadDataWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_WorkEnd_Update), new object[] { e });
            }
        }

        private void OscDirectlyReadData_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // The same restore runs from the exception path, so both ways of ending leave the
            // buttons alike.
            DirectlyReadDataEnd_Update();
        }
        
        /// <summary>
        /// Abort is not turned off here, unlike at the end of a run.
        /// </summary>
        private void DirectlyReadDataEnd_Update()
        {
            button_Run.Enabled = true;
            button_Stop.Enabled = false;
            button_ManualTriger.Enabled = false;
            button_DirectlyReadSampleData.Enabled = true;
        }
        
        private void TheDirectlyReadDataWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_TaskStart_Update), new object[] { e });
            }
        }

        private void OscDirectlyReadData_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }

            // An unknown task ID leaves this empty, and the status line is then set to blank text.
            string taskStatusText = "";
            // Task IDs here are plain numbers: 1 reads device info, 2 reads the setup and 3 reads
            // the sample data, as the status texts for each branch show.
            if (e.Task.ID == 1)
            {
                taskStatusText = GetUiText("OSC_ReadDeviceInfo");
                theProgressBar_Wait(taskStatusText);
            }
            else if (e.Task.ID == 2)
            {
                taskStatusText = GetUiText("OSC_ReadOscSetup");
                theProgressBar_Wait(taskStatusText);
            }
            else if (e.Task.ID == 3)
            {
                taskStatusText = GetUiText("OSC_ReadSampleData");

                // Task 3 gets no wait animation, because CommInsEnd drives the bar with real
                // progress during the data read.
                button_Stop.Enabled = false;
                button_Abort.Enabled = true;
            }

            Status_ShowNormalInfo(taskStatusText);
        }

        private void TheDirectlyReadDataWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_TaskEnd_Update), new object[] { e });
            }
        }

        private void OscDirectlyReadData_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    string taskStatusText = GetUiText("OSC_ReadDeviceInfoOK");
                    Status_ShowNormalInfo(taskStatusText);

                    // On a clean info read, the cycle box is filled from the freshly read drive
                    // info.
                    ReadDriveInfoOK_ShowSampleCycleTime();
                }
                else if (e.Task.Result == DrvCommTaskResult.ReadOK_CheckError)
                {
                    string errorMessage = GetUiText("OSC_ReadDeviceInfoToGetSampleCycleFail");
                    Status_ShowErrorInfo(errorMessage);

                    // ReadOK_CheckError means the drive answered but the result failed its check.
                    // "???" marks that case apart from the comm error text used below for a failed
                    // read.
                    textBox_MinSampleCycleTime.Text = "???";
                }
                else
                {
                    string errorMessage = GetUiText("OSC_ReadDeviceInfoFail");
                    Status_ShowErrorInfo(errorMessage);
                    textBox_MinSampleCycleTime.Text = GetUiText("OSC_CommError");
                }
            }
            else if (e.Task.ID == 2)
            {
                // For task 2, a ReadOK_CheckError result leaves the status line as the task start
                // set it.
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    string taskStatusText = GetUiText("OSC_ReadParamsOK");
                    Status_ShowNormalInfo(taskStatusText);
                }
                else if (e.Task.Result == DrvCommTaskResult.ReadOK_CheckError)
                {
                    // Do nothing
                }
                else
                {
                    string errorMessage = GetUiText("OSC_ReadParamsFail");
                    Status_ShowErrorInfo(errorMessage);
                }
            }
            else if (e.Task.ID == 3)
            {
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    string taskStatusText = GetUiText("OSC_ReadDataDirectlyOK");
                    Status_ShowSuccessInfo(taskStatusText);

                    // After a clean read the setup controls are rebuilt from the setup that came
                    // with the data.
                    ReloadOscSetupFromData();

                    // The X range is reset after the setup reload, so the axis is built from the
                    // reloaded setup.
                    graphPane_XResetRange_Show();
                }
                else if (e.Task.Result == DrvCommTaskResult.ReadOK_CheckError)
                {
                    string taskStatusText = GetUiText("OSC_ReadDataDirectlyOK_ParamsCheckError");
                    Status_ShowWarningInfo(taskStatusText);

                    // When the stored setup fails its check, the run setup is copied over the data
                    // setup, so the graph is scaled with the form's own settings.
                    theOscData_Active.OscSetup_Data.Copy(theOscData_Active.OscSetup_Run);

                    graphPane_XResetRange_Show();
                }
                else if (e.Task.Result == DrvCommTaskResult.Cancelled)
                {
                    // A cancelled read is shown as a warning, and the graph range is left as it
                    // was.
                    string errorMessage = GetUiText("OSC_ReadSampleDataCancelled");
                    Status_ShowWarningInfo(errorMessage);
                }
                else
                {
                    // Any other result, including ones not listed, is treated as a failure, and
                    // the graph is not touched.
                    string errorMessage = GetUiText("OSC_ReadSampleDataFail");
                    Status_ShowErrorInfo(errorMessage);
                }
            }
        }

        private void TheDirectlyReadDataWorker_OscReadError(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_ReadError_Update), new object[] { e });
            }
        }

        private void OscDirectlyReadData_ReadError_Update(DrvCommWorkerEventArgs e)
        {
            // A read error with no task attached is dropped.
            if (e.Task == null) { return; }

            // The worker's own message text is shown as is, with no UI text prefix.
            Status_ShowErrorInfo(e.Message);
        }

        private void TheDirectlyReadDataWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_CommInsEnd_Update), new object[] { e });
            }
        }

        private void OscDirectlyReadData_CommInsEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Both the task and the finished instruction are needed, since the result check below
            // reads e.Ins.
            if ((e.Task == null) || (e.Ins == null)) { return; }

            // Only instructions inside the sample data task move the bar. Progress events from
            // tasks 1 and 2 are ignored.
            if (e.Task.ID == 3)
            {
                if (e.Ins.Result == DrvCommInsResult.ReadOK)
                {
                    // The same rounding as in the run read, e.g. 1 of 4 blocks shows 25%.
                    int percent = (int)((float)e.Progress / (float)e.MaxProgress * 100f + 0.5f);
                    string percentString = percent.ToString() + "%";
                    string taskStatusText = GetUiText("OSC_ReadingSampleData") + "【" + percentString + "】...";
                    // The bar gets a one-based position while the text uses the zero-based count.
                    // For example, Progress 3 of MaxProgress 4 gives 3/4*100+0.5 = 75.5, which
                    // truncates to 75%, while the bar is set to 4 of 4 and shows full.
                    theProgressBar_ShowProgress(e.Progress + 1, e.MaxProgress, taskStatusText);
                }
            }
        }

        private void TheDirectlyReadDataWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void OscDirectlyReadData_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // TryIndex and TryCount come from the worker's retry loop. For example, the second try
            // of three reads "（2/3） ...".
            string showMessage = GetUiText("OSC_Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningInfo(showMessage);
        }

        private void TheDirectlyReadDataWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_HasException_Update), new object[] { e });
            }
        }

        private void OscDirectlyReadData_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string exceptionMessageTitle = GetUiText("OSC_Comm_HasException") + ": ";
            // Only the exception message is shown, so the type and stack trace do not reach the
            // status line.
            string showMessage = exceptionMessageTitle + e.ExceptionObject.Message;
            Status_ShowErrorInfo(showMessage);

            // The buttons are restored at once instead of waiting for WorkEnd. Abort keeps
            // whatever state it had, because DirectlyReadDataEnd_Update does not change it.
            DirectlyReadDataEnd_Update();
        }

        #endregion
    }
}
