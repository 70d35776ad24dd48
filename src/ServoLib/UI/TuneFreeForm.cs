/*
 * Lets the user read and write one axis's load inertia ratio and rigidity level and switch
 * vibration suppression off, each through its own communication worker. A button click stores any
 * value to write in the shared TuneFreeData, then Start runs the worker unless another is already
 * running. Worker events arrive on a worker thread and Post queues them onto the UI thread, where
 * TaskEnd_Update copies read results from the shared data into the controls and shows a coloured
 * status message. Attach must be called before any worker starts, since Start reads the project
 * and axis it stores.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DeviceComm;
using DeviceComm.Drive;
using ServoLib.Data;
using ServoLib.Language;
using ServoLib.Project;
using ServoLib.UI.Utility;

namespace ServoLib.UI
{
    /// <summary>
    /// Tune free for drives with firmware (Pn1325) below 800: the load inertia ratio (Pn226) and
    /// the rigidity level (Pn271) are read and written, and vibration suppression can be switched
    /// off. The inertia identification wizard is opened by the main window.
    /// </summary>
    public partial class TuneFreeForm : Form
    {
        /// <summary>
        /// Raised by the Exit button; the form never closes itself.
        /// </summary>
        public event EventHandler<EventArgs> RequestCloseTab;

        /// <summary>
        /// Asks the main window to open the inertia identification wizard for this axis.
        /// </summary>
        public event EventHandler<ActivateFormEventArgs> OpenInertiaIdentifyWizard;

        /// <summary>
        /// Set only by Attach; Start reads the serial number and drive info from it.
        /// </summary>
        private DriveProject theDrvPrj = null;
        private AxisInfo theAxisInfo = null;

        /// <summary>
        /// Passed to every worker as param.Data; values to write are stored here before a run and
        /// read results are taken from it when the task ends.
        /// </summary>
        private readonly TuneFreeData theData = new TuneFreeData();

        private TuneFreeReadWorker theReadWorker = null;
        private TuneFreeWriteWorker theWriteWorker = null;
        private TuneFreeReadRLevelWorker theReadRLevelWorker = null;
        /// <summary>
        /// Started by the rigidity Set button after RigidityLevel has been stored.
        /// </summary>
        private TuneFreeWorker theRLevelWorker = null;
        private TuneFreeDisableWorker theDisableWorker = null;

        /// <summary>
        /// Cleared when the first read starts, so later hide/show cycles do not read again.
        /// </summary>
        private bool readOnFirstShow = true;

        /// <summary>
        /// Signature that Post hands to BeginInvoke.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

        public TuneFreeForm()
        {
            // Controls must exist before Initialize sets their texts, ranges and handlers.
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            LoadUiText();

            // Replaces the designer's range; this has to come before Attach sets Value, or a value
            // outside the old range would throw.
            trackBar_RigidityLevel.Minimum = theData.RigidityLevelMin;
            trackBar_RigidityLevel.Maximum = theData.RigidityLevelMax;
            // Fires for code changes of Value as well as drags, so the label and pane follow reads
            // and Attach too.
            trackBar_RigidityLevel.ValueChanged += delegate { RigidityLevel_Show(); };

            // The handlers read the worker fields at click time, so it does not matter that the
            // workers are created below.
            button_ReadInertia.Click += delegate { Start(theReadWorker); };
            button_WriteInertia.Click += delegate { WriteInertia_Start(); };
            button_OpenInertiaWizard.Click += delegate
            {
                // With no subscriber the button does nothing.
                if (OpenInertiaIdentifyWizard != null)
                {
                    ActivateFormEventArgs args = new ActivateFormEventArgs();
                    args.AxisInfoObject = theAxisInfo;
                    OpenInertiaIdentifyWizard(this, args);
                }
            };
            button_ReadRigidity.Click += delegate { Start(theReadRLevelWorker); };
            button_WriteRigidity.Click += delegate
            {
                theData.RigidityLevel = (ushort)trackBar_RigidityLevel.Value;
                Start(theRLevelWorker);
            };
            button_DisableVibSuppress.Click += delegate { Start(theDisableWorker); };
            button_Exit.Click += delegate { if (RequestCloseTab != null) RequestCloseTab(this, EventArgs.Empty); };

            theReadWorker = new TuneFreeReadWorker();
            theWriteWorker = new TuneFreeWriteWorker();
            theReadRLevelWorker = new TuneFreeReadRLevelWorker();
            theRLevelWorker = new TuneFreeWorker();
            theDisableWorker = new TuneFreeDisableWorker();
            // Comes after all five workers are created, so no null entry is wired.
            foreach (DrvCommWorker worker in Workers())
            {
                Wire(worker);
            }

            // A form shown before Attach keeps readOnFirstShow true and reads on its next show
            // after Attach.
            VisibleChanged += delegate
            {
                // The ratio on the drive is read the first time the form shows.
                if (Visible && readOnFirstShow && theDrvPrj != null)
                {
                    readOnFirstShow = false;
                    Start(theReadWorker);
                }
            };
            // Stops running workers so none keeps talking to the drive after the form goes; Post
            // also drops late events once the form is disposed.
            FormClosing += delegate
            {
                foreach (DrvCommWorker worker in Workers())
                {
                    if (worker.IsRunning) worker.Stop();
                }
            };
        }

        /// <summary>
        /// A new array each call; Start and FormClosing depend on it listing every worker.
        /// </summary>
        private DrvCommWorker[] Workers()
        {
            return new DrvCommWorker[] { theReadWorker, theWriteWorker, theReadRLevelWorker, theRLevelWorker, theDisableWorker };
        }

        private void LoadUiText()
        {
            // Localized strings replace the designer's placeholder texts.
            groupBox_Inertia.Text = GetCommonString("TuneFreeInertia_SetInertiaIdentify");
            label_SafetyWarning.Text = GetCommonString("TuneFree_SafetyWarning");
            label_LoadInertiaRatio.Text = GetCommonString("TuneFreeInertia_LoadInertiaRatio");
            label_LoadInertiaRatioUnit.Text = GetCommonString("TuneFreeInertia_UnitLoadInertiaRatio");
            button_ReadInertia.Text = GetCommonString("Read");
            button_WriteInertia.Text = GetCommonString("TuneFreeInertia_WriteDrv");
            button_OpenInertiaWizard.Text = GetCommonString("TuneFreeInertia_OpenInertiaIdentifyWizard");
            label_InertiaTips.Text = GetCommonString("TuneFreeInertia_OperationTips1");

            groupBox_Rigidity.Text = GetCommonString("TuneFree_RigiditySet");
            button_ReadRigidity.Text = GetCommonString("Read");
            button_WriteRigidity.Text = GetCommonString("TuneFree_Set");

            groupBox_Vibration.Text = GetCommonString("TuneFreeFinish_VibSuppress");
            label_VibSuppressNote.Text = GetCommonString("TuneFreeFinish_Note");
            button_DisableVibSuppress.Text = GetCommonString("TuneFreeFinish_DisableVibSuppress");

            button_Exit.Text = GetCommonString("TuneFree_ExitWizard");
        }

        /// <summary>
        /// Binds the form to one axis of the project.
        /// </summary>
        public void Attach(DriveProject drvPrj, AxisInfo axisInfo)
        {
            theDrvPrj = drvPrj;
            theAxisInfo = axisInfo;
            // Bound before the two lines below read values from the data.
            theData.AxisInfoObject = axisInfo;
            // Shows what the data currently holds; the drive value comes in only with the first
            // read.
            textBox_LoadInertiaRatio.Text = theData.LoadInertiaRatio.ToString();
            // Must lie within the range set in Initialize.
            trackBar_RigidityLevel.Value = theData.RigidityLevel;
            // Called directly because ValueChanged does not fire when the value is unchanged.
            RigidityLevel_Show();
        }

        private void RigidityLevel_Show()
        {
            // For level 5 this shows the localized label followed by " 5".
            label_RigiditySet.Text = GetCommonString("TuneFreeFinish_RigidityLevel") + " " + trackBar_RigidityLevel.Value;
            theRigidityLevelPane.ShowRegidityLevel((ushort)trackBar_RigidityLevel.Value, theData.RigidityLevelMin, theData.RigidityLevelMax);
        }

        private void WriteInertia_Start()
        {
            ushort ratio;
            // Accepts only whole numbers 0 to 65535, so "-1", "70000" or "1.5" mark the box orange
            // and nothing is written.
            if (!UInt16.TryParse(textBox_LoadInertiaRatio.Text, out ratio))
            {
                textBox_LoadInertiaRatio.BackColor = Color.Orange;
                ShowErrorMessage(GetCommonString("ParamVerifyError"));
                return;
            }
            // Clears the orange of an earlier failed entry.
            textBox_LoadInertiaRatio.BackColor = SystemColors.Window;
            theData.LoadInertiaRatio = ratio;
            Start(theWriteWorker);
        }

        /// <summary>
        /// The workers share the data and the comm server, so only one runs at a time.
        /// </summary>
        private void Start(DrvCommWorker worker)
        {
            // A click while any worker runs is ignored without a message.
            foreach (DrvCommWorker w in Workers())
            {
                if (w.IsRunning) return;
            }

            // A new parameter per run, taking whichever comm server is active at that moment.
            TuneFreeWorkerParameter param = new TuneFreeWorkerParameter();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvPrj.DrvInfo;
            param.AxisInfoObject = theAxisInfo;
            param.Data = theData;
            worker.Run(param);
        }

        #region Worker updates

        private void Wire(DrvCommWorker worker)
        {
            // Every worker event goes through Post, so handlers only ever touch controls on the UI
            // thread.
            worker.WorkStart += (s, e) => Post(e, x => Buttons_Enable(false));
            worker.WorkEnd += (s, e) => Post(e, x => Buttons_Enable(true));
            worker.MatchDriveInfoStart += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("Matching_ModelInfo")));
            worker.MatchDriveInfoEnd += (s, e) => Post(e, MatchDriveInfoEnd_Update);
            // The sender is passed on so the update can tell which worker it came from.
            worker.TaskStart += (s, e) => Post(e, x => TaskStart_Update(s, x));
            worker.TaskEnd += (s, e) => Post(e, x => TaskEnd_Update(s, x));
            worker.CommErrorRetry += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("CommError_Retrying") + "（" + x.TryIndex + "/" + x.TryCount + "） ..."));
            // Re-enables the buttons itself as well as showing the exception text.
            worker.HasException += (s, e) => Post(e, x => { Buttons_Enable(true); ShowErrorMessage(GetCommonString("ExceptionOccurs") + x.ExceptionObject.Message); });
        }

        /// <summary>
        /// Worker events come from the worker thread; the update runs on the UI thread.
        /// </summary>
        private void Post(DrvCommWorkerEventArgs e, AsyncMethod update)
        {
            // Without a window handle BeginInvoke would throw, so such events are dropped.
            if (IsHandleCreated && !IsDisposed)
            {
                // Queues the update and returns, so the worker thread does not wait for the UI.
                BeginInvoke(update, new object[] { e });
            }
        }

        private void Buttons_Enable(bool enable)
        {
            // Exit and the wizard button stay enabled while a worker runs.
            button_ReadInertia.Enabled = enable;
            button_WriteInertia.Enabled = enable;
            button_ReadRigidity.Enabled = enable;
            button_WriteRigidity.Enabled = enable;
            button_DisableVibSuppress.Enabled = enable;
        }

        private void MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any status other than 10000u is shown as the text CommStatusText maps it to.
            if (e.TheCommStatus != 10000u)
            {
                ShowErrorMessage(GetCommonString(CommStatusText.Get(e.TheCommStatus)));
            }
        }

        private void TaskStart_Update(object worker, DrvCommWorkerEventArgs e)
        {
            // The sender is compared by reference with each worker field.
            if (worker == theReadWorker) ShowWarningMessage(GetCommonString("Reading_LoadInertiaRatio"));
            else if (worker == theWriteWorker) ShowWarningMessage(GetCommonString("Writing_LoadInertiaRatio"));
            else if (worker == theReadRLevelWorker) ShowWarningMessage(GetCommonString("Reading_RigidityLevel"));
            else if (worker == theRLevelWorker) ShowWarningMessage(GetCommonString("Writing_RigidityLevel"));
            else if (worker == theDisableWorker) ShowWarningMessage(GetCommonString("TuneFree_WriteStopVibrationDection"));
        }

        private void TaskEnd_Update(object worker, DrvCommWorkerEventArgs e)
        {
            // Events without a task are ignored.
            if (e.Task == null) return;
            // Any result other than OK counts as a failure.
            bool ok = e.Task.Result == DrvCommTaskResult.OK;
            if (worker == theReadWorker)
            {
                if (ok)
                {
                    // The box is overwritten with the read value, discarding any unsaved edit.
                    textBox_LoadInertiaRatio.Text = theData.LoadInertiaRatio.ToString();
                    ShowOKMessage(GetCommonString("TuneFreeInertia_LoadInertiaRatio") + " " + theData.LoadInertiaRatio);
                }
                else ShowErrorMessage(GetCommonString("CommError_ReadLoadInertiaRatio"));
            }
            else if (worker == theWriteWorker)
            {
                // The success message reuses the "Writing" string.
                if (ok) ShowOKMessage(GetCommonString("Writing_LoadInertiaRatio"));
                else ShowErrorMessage(GetCommonString("CommError_WriteLoadInertiaRatio"));
            }
            else if (worker == theReadRLevelWorker)
            {
                if (ok)
                {
                    // The raw value is kept even when it is out of range, but the slider moves
                    // only when it fits, since an out-of-range Value would throw; moving it
                    // updates the label and pane.
                    theData.RigidityLevel = theData.Pn271;
                    if (theData.Pn271 >= trackBar_RigidityLevel.Minimum && theData.Pn271 <= trackBar_RigidityLevel.Maximum)
                    {
                        trackBar_RigidityLevel.Value = theData.Pn271;
                    }
                    // The message shows the value read, even when the slider stayed put.
                    ShowOKMessage(GetCommonString("TuneFreeFinish_RigidityLevel") + " " + theData.Pn271);
                }
                else ShowErrorMessage(GetCommonString("CommError_ReadRigidityLevel"));
            }
            else if (worker == theRLevelWorker)
            {
                if (ok) ShowOKMessage(GetCommonString("Writing_RigidityLevel"));
                else ShowErrorMessage(GetCommonString("CommError_WriteRigidityLevel"));
            }
            else if (worker == theDisableWorker)
            {
                // Reached only for the disable worker's task end.
                if (ok) ShowOKMessage(GetCommonString("TuneFree_WriteStopVibrationDectectSuccess"));
                else ShowErrorMessage(GetCommonString("CommError_WriteVibSuppressOffComm"));
            }
        }

        #endregion

        #region Helpers

        private void ShowErrorMessage(string message)
        {
            // Errors are red on white, warnings gold on black, successes green on black.
            ShowMessage(message, Color.Red, Color.White);
        }

        private void ShowWarningMessage(string message)
        {
            ShowMessage(message, Color.Gold, Color.Black);
        }

        private void ShowOKMessage(string message)
        {
            ShowMessage(message, Color.LimeGreen, Color.Black);
        }

        private void ShowMessage(string message, Color back, Color fore)
        {
            // One shared label, so each message replaces the one before it.
            label_Message.Text = message;
            label_Message.BackColor = back;
            label_Message.ForeColor = fore;
        }

        private string GetCommonString(string stringName)
        {
            // Looks up the text for the current language by key.
            return LanguageManager.GetCommonString(stringName);
        }

        #endregion
    }
}
