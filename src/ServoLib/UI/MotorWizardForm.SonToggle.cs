/*
 * Switches the drive's servo enable on request from the encoder, gain, run and no-load panes,
 * using theSonToggleWorker. SonToggle_Start builds a parameter with the device serial, the active
 * comm server, the drive info and the form's single theSonToggleData, and ignores the request
 * while a toggle is already running. Worker events are posted to the UI thread with BeginInvoke.
 * The drive-matching start message goes to the SON status area of all four panes, while work start
 * and end use the same CommStart_Update and CommEnd_Update helpers as the motor read.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;


using DeviceComm.Drive;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

using ServoLib.Data;

using ServoLib.UI.Motor;
using ServoLib.Project;
using System.IO.MemoryMappedFiles;
using IXRANEX.MotorFile;
using DeviceComm;

namespace ServoLib.UI
{
    public partial class MotorWizardForm : Form
    {
        #region 伺服开停控制
        /// <summary>
        /// The wizard's Back and Next handlers check this to keep the gain and no-load pages from
        /// being left while a toggle is in progress.
        /// </summary>
        private bool SonToggle_IsRunning()
        {
            return theSonToggleWorker.IsRunning;
        }

        private void SonToggle_Start()
        {
            // Repeated toggle clicks while one is running are dropped rather than queued.
            if (theSonToggleWorker.IsRunning)
            {
            }
            else
            {
                DriveSonToggleWorkerParameter theWorkParameter = new DriveSonToggleWorkerParameter();
                theWorkParameter.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
                theWorkParameter.TheCommServer = DriveCommService.GetActiveCommServer();
                theWorkParameter.DrvInfo = theDrvInfo;
                // theSonToggleData is one instance reused for every run; only its axis is
                // refreshed, from the axis given to Attach.
                theSonToggleData.AxisInfoObject = theAxisInfo;
                theWorkParameter.Data = theSonToggleData;
                theSonToggleWorker.Run(theWorkParameter);
            }
        }

        /// <summary>
        /// Called from FormClosing; it does nothing if no toggle is running.
        /// </summary>
        private void SonToggle_Stop()
        {
            if (theSonToggleWorker.IsRunning)
            {
                theSonToggleWorker.Stop();
            }
        }

        private void InitializeSonToggleWorker()
        {
            // Must run before SonToggle_Start uses the worker; Initialize calls it once from the
            // constructor.
            theSonToggleWorker = new DriveSonToggleWorker();
            theSonToggleWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theSonToggleWorker_WorkStart);
            theSonToggleWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theSonToggleWorker_WorkEnd);

            theSonToggleWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theSonToggleWorker_MatchDriveInfoStart);
            theSonToggleWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theSonToggleWorker_MatchDriveInfoEnd);

            theSonToggleWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theSonToggleWorker_TaskStart);
            theSonToggleWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theSonToggleWorker_TaskEnd);

            theSonToggleWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theSonToggleWorker_CommErrorRetry);
            theSonToggleWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theSonToggleWorker_HasException);
        }

        void theSonToggleWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Skips the UI update when the form has no handle yet or is disposed, because
            // BeginInvoke would throw in that state.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SonToggle_WorkStart_Update), new object[] { e });
            }
        }

        private void SonToggle_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            CommStart_Update();
        }

        void theSonToggleWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SonToggle_WorkEnd_Update), new object[] { e });
            }
        }

        private void SonToggle_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }

        void theSonToggleWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SonToggle_MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        private void SonToggle_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            // The same matching text goes to every SON-capable pane that exists, whichever pane
            // started the toggle.
            string infoString = GetCommonString("Matching_ModelInfo");

            if (theEncoderPane != null)
            {
                theEncoderPane.SON_ShowNormalMessage(infoString);
            }
            if (theGainPane != null)
            {
                theGainPane.SON_ShowNormalMessage(infoString);
            }
            if (theRunPane != null)
            {
                theRunPane.SON_ShowNormalMessage(infoString);
            }
            if (theNoLoadPane != null)
            {
                theNoLoadPane.SON_ShowNormalMessage(infoString);
            }
        }

        void theSonToggleWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SonToggle_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }
        #endregion
    }
}
