/*
 * Handles the outcome of reading drive information, mainly the control cycle that is shown as the
 * minimum sample cycle in textBox_MinSampleCycleTime. The worker's event handlers marshal onto the
 * UI thread with BeginInvoke, and only while the form has a live handle. The matching *_Update
 * methods then change controls and status text. A successfully read control cycle is also copied
 * into the active sample setup.
 */
using System.Windows.Forms;

using IXRANEX.ProductInfo.Drive;
using DeviceComm.Drive;

using DriveOscilloscope.DataX;
using DriveOscilloscope.CommX;

namespace DriveOscilloscope.UI.FormsX
{
    public partial class TrigerOscForm : Form
    {
        #region Read Drive Info Update

        /// <summary>
        /// Task IDs other than ReadDriveInfo are ignored. A failed task writes the comm-error text
        /// into the box. Missing drive info or a missing control cycle writes "???", each with its
        /// own status message.
        /// </summary>
        private void ReadDriveInfo_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }

            if (e.Task.ID == DriveOscTaskID.ReadDriveInfo)
            {
                string taskStatusText = "";
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    DriveInfoRead readInfo = theOscData_Active.DrvInfoRead;

                    // A null DrvInfo means no drive information came back, which is checked before
                    // the control-cycle flag.
                    if (readInfo.DrvInfo != null)
                    {
                        if (readInfo.ControlCycleReadOK == true)
                        {
                            DriveOscSampleSetup data = theOscData_Active.OscSetup_Data.SampleSetup;

                            // The flag and the value are copied into the active SampleSetup, so
                            // the sample setup carries the drive's control cycle. For example, a
                            // read value of 1 shows as "1 ms".
                            data.ControlCycleReadOK = true;
                            data.ControlCycleRead = readInfo.ControlCycleRead;

                            string valueString = readInfo.ControlCycleRead.ToString() + " ms";
                            textBox_MinSampleCycleTime.Text = valueString;
                            textBox_MinSampleCycleTime.Focus();

                            taskStatusText = GetUiText("OSC_Comm_ReadControlCycleOK");
                            Status_ShowSuccessInfo(taskStatusText);
                        }
                        else
                        {
                            textBox_MinSampleCycleTime.Text = "???";

                            taskStatusText = GetUiText("OSC_Comm_ControlCycleDataNa");

                            Status_ShowErrorInfo(taskStatusText);
                        }
                    }
                    else
                    {
                        textBox_MinSampleCycleTime.Text = "???";

                        taskStatusText = GetUiText("OSC_Comm_ControlCycleInfoNa");

                        Status_ShowErrorInfo(taskStatusText);
                    }
                }
                else
                {
                    textBox_MinSampleCycleTime.Text = GetUiText("OSC_CommError");

                    taskStatusText = GetUiText("OSC_Comm_FailToReadControlCycle");

                    Status_ShowErrorInfo(taskStatusText);
                }
            }
        }

        private void TheReadDriveInfoWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            // BeginInvoke needs a created, undisposed window handle. When the form lacks one, the
            // update is dropped.
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void ReadDriveInfo_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // The attempt counters are appended in parentheses. For example, TryIndex 2 and
            // TryCount 3 add 2/3 after the retry text.
            string showMessage = GetUiText("OSC_Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningInfo(showMessage);
        }

        private void TheReadDriveInfoWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true
                && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_HasException_Update), new object[] { e });
            }
        }

        private void ReadDriveInfo_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string exceptionMessageTitle = GetUiText("OSC_Comm_HasException") + ": ";
            string showMessage = exceptionMessageTitle + e.ExceptionObject.Message;
            Status_ShowErrorInfo(showMessage);

            // The read button is enabled again here, while ReadDriveInfo_TaskEnd_Update does not
            // change it.
            button_ReadMinSampleCycle.Enabled = true;
        }

        #endregion
    }
}
