/*
 * Reads the mechanical type and four tuning values from the form, stores them in one AutoTuneData
 * and passes that object with the project's connection details to an AutoTuneWorker. The worker
 * raises events off the UI thread. Post queues each one onto the form, where it enables or
 * disables the buttons, shows a coloured status text in label_Message, or shows the Pn1539 and
 * Pn1540 values the worker has put back into the same AutoTuneData. Attach has to run before Run
 * is clicked, and closing the form stops a running worker.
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
    /// Auto tuning of one axis for drives with firmware (Pn1325) below 700: the tuning settings
    /// (Pn1523 to Pn1526, Pn1528) are written and the tuning is run and watched by AutoTuneWorker.
    /// </summary>
    public partial class AutoTuneForm : Form
    {
        /// <summary>
        /// Raised only by the Exit button; the form leaves closing the tab to whoever subscribes.
        /// </summary>
        public event EventHandler<EventArgs> RequestCloseTab;

        private DriveProject theDrvPrj = null;
        private AxisInfo theAxisInfo = null;

        /// <summary>
        /// The form writes the settings here before each run and the worker fills in Pn1539/Pn1540
        /// for the update methods, so one instance serves every run.
        /// </summary>
        private readonly AutoTuneData theData = new AutoTuneData();
        /// <summary>
        /// Created once in Initialize and reused for every run.
        /// </summary>
        private AutoTuneWorker theWorker = null;

        /// <summary>
        /// Matches the single-element argument array that Post hands to BeginInvoke.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

        public AutoTuneForm()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            LoadUiText();

            // The item index is the Pn1523 value.
            comboBox_MechanicalType.Items.AddRange(new object[] {
                GetCommonString("AutoTuneRun_RigidBody"),
                GetCommonString("AutoTuneRun_Screw"),
                GetCommonString("AutoTuneRun_ConveyorBelt") });
            // Preselecting the first item keeps SelectedIndex from being -1, which the ushort cast
            // in AutoTune_Start would turn into 65535.
            comboBox_MechanicalType.SelectedIndex = 0;

            button_Run.Click += delegate { AutoTune_Start(); };
            // button_Stop is enabled by CommStart_Update and disabled again by CommEnd_Update.
            button_Stop.Click += delegate { theWorker.TestStop(); };
            button_Exit.Click += delegate { if (RequestCloseTab != null) RequestCloseTab(this, EventArgs.Empty); };

            theWorker = new AutoTuneWorker();
            // The common DrvCommWorker events are hooked first; the tuning-specific events follow.
            Wire(theWorker);
            theWorker.CheckErrorBeforeWrite += (s, e) => Post(e, x => ShowErrorMessage(x.Message));
            theWorker.DebugIsBusy += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("Running_TorqueDebugging")));
            // Progress_Update ignores the event args and reads the progress values from theData.
            theWorker.AutoTuneRun += (s, e) => Post(e, x => Progress_Update());
            theWorker.AutoTuneStop += (s, e) => Post(e, x => AutoTuneStop_Update());
            theWorker.AutoTuneCancelled += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("AutoTuning_Stopped")));

            // Post drops updates once the form is disposed, so a worker left running would have
            // nothing to report to.
            FormClosing += delegate
            {
                if (theWorker.IsRunning)
                {
                    theWorker.Stop();
                }
            };
        }

        private void LoadUiText()
        {
            groupBox_Setting.Text = GetCommonString("AutoTune_Step1");
            groupBox_Run.Text = GetCommonString("AutoTune_RunAutoTuning");
            label_MechanicalType.Text = "Pn1523：" + GetCommonString("AutoTuneRun_MechanicalType");
            label_MovingDistance.Text = "Pn1524：" + GetCommonString("AutoTuneRun_MovingDistance");
            label_MovingDistanceUnit.Text = GetCommonString("AutoTuneRun_UnitMotorMove");
            label_GainPercentage.Text = "Pn1525：" + GetCommonString("AutoTuneRun_GainPercentage");
            label_PositionStrength.Text = "Pn1526：" + GetCommonString("AutoTuneRun_PositionStrength");
            label_PositionStrengthUnit.Text = GetCommonString("AutoTuneRun_UnitPositionToSpeed");
            label_NotchThreshold.Text = "Pn1528：" + GetCommonString("AutoTuneRun_NotchThreshold");
            label_OperationTips.Text = GetCommonString("AutoTuneRun_OperationTips");
            label_SafeTips.Text = GetCommonString("AutoTuneRun_SafeTips");
            button_Run.Text = GetCommonString("AutoTuneRun_Run");
            button_Stop.Text = GetCommonString("AutoTuneRun_Stop");
            button_Exit.Text = GetCommonString("AutoTune_ExitWizard");
        }

        /// <summary>
        /// Binds the form to one axis of the project.
        /// </summary>
        public void Attach(DriveProject drvPrj, AxisInfo axisInfo)
        {
            // AutoTune_Start dereferences theDrvPrj, so Run before Attach would throw.
            theDrvPrj = drvPrj;
            theAxisInfo = axisInfo;
            theData.AxisInfoObject = axisInfo;

            // Because theData is kept across runs, a later Attach shows the values the last run
            // used.
            textBox_MovingDistance.Text = theData.Pn1524.ToString();
            textBox_GainPercentage.Text = theData.Pn1525.ToString();
            textBox_PositionStrength.Text = theData.Pn1526.ToString();
            textBox_NotchThreshold.Text = theData.Pn1528.ToString();
        }

        private void AutoTune_Start()
        {
            // A second click during a run is ignored.
            if (theWorker.IsRunning) return;

            ushort distance, gain, strength, threshold;
            // Using &= instead of && parses every box, so each bad box turns orange, not just the
            // first one; e.g. "-1" or "70000" fails the 0 to 65535 range.
            bool ok = CheckUInt16(textBox_MovingDistance, out distance);
            ok &= CheckUInt16(textBox_GainPercentage, out gain);
            ok &= CheckUInt16(textBox_PositionStrength, out strength);
            ok &= CheckUInt16(textBox_NotchThreshold, out threshold);
            if (!ok)
            {
                ShowErrorMessage(GetCommonString("ParamVerifyError_UnableRunAutoTuning"));
                return;
            }
            // theData changes only after all four checks pass, so a failed check leaves the
            // previous settings in place.
            theData.Pn1523 = (ushort)comboBox_MechanicalType.SelectedIndex;
            theData.Pn1524 = distance;
            theData.Pn1525 = gain;
            theData.Pn1526 = strength;
            theData.Pn1528 = threshold;

            AutoTuneWorkerParameter param = new AutoTuneWorkerParameter();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvPrj.DrvInfo;
            param.AxisInfoObject = theAxisInfo;
            param.Data = theData;
            // From here on, results reach the form only through the events wired in Initialize.
            theWorker.Run(param);
        }

        #region Worker updates

        private void Wire(DrvCommWorker worker)
        {
            worker.WorkStart += (s, e) => Post(e, x => CommStart_Update());
            worker.WorkEnd += (s, e) => Post(e, x => CommEnd_Update());
            worker.MatchDriveInfoStart += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("Matching_ModelInfo")));
            worker.MatchDriveInfoEnd += (s, e) => Post(e, MatchDriveInfoEnd_Update);
            worker.TaskStart += (s, e) => Post(e, TaskStart_Update);
            worker.TaskEnd += (s, e) => Post(e, TaskEnd_Update);
            worker.CommErrorRetry += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("CommError_Retrying") + "（" + x.TryIndex + "/" + x.TryCount + "） ..."));
            worker.HasException += (s, e) => Post(e, x => { CommEnd_Update(); ShowErrorMessage(GetCommonString("ExceptionOccurs") + x.ExceptionObject.Message); });
        }

        /// <summary>
        /// Worker events come from the worker thread; the update runs on the UI thread.
        /// </summary>
        private void Post(DrvCommWorkerEventArgs e, AsyncMethod update)
        {
            // BeginInvoke throws when no window handle exists, so updates that arrive before the
            // form is shown or after it is disposed are dropped.
            if (IsHandleCreated && !IsDisposed)
            {
                // BeginInvoke queues the update and returns at once, so the worker thread does not
                // wait for the UI.
                BeginInvoke(update, new object[] { e });
            }
        }

        private void CommStart_Update()
        {
            button_Run.Enabled = false;
            button_Stop.Enabled = true;
            groupBox_Setting.Enabled = false;
        }

        /// <summary>
        /// HasException also calls this, so the buttons and the settings group are usable again
        /// after an exception.
        /// </summary>
        private void CommEnd_Update()
        {
            button_Run.Enabled = true;
            button_Stop.Enabled = false;
            groupBox_Setting.Enabled = true;
        }

        private void MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any status other than this value is turned into a localized message through
            // CommStatusText.
            if (e.TheCommStatus != 10000u)
            {
                ShowErrorMessage(GetCommonString(CommStatusText.Get(e.TheCommStatus)));
            }
        }

        /// <summary>
        /// Task 1 reads the drive state, task 2 writes the settings, task 3 runs the tuning.
        /// </summary>
        private void TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) return;
            switch (e.Task.ID)
            {
                case 1: ShowWarningMessage(GetCommonString("Reading_DrvStatus")); break;
                case 2: ShowWarningMessage(GetCommonString("WritingParam_AutoTuning")); break;
                case 3: ShowWarningMessage(GetCommonString("AutoTuning_Preparing")); break;
            }
        }

        private void TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Only failed tasks show an error, and only for IDs 1 to 3; other IDs show nothing.
            if (e.Task == null || e.Task.Result == DrvCommTaskResult.OK) return;
            switch (e.Task.ID)
            {
                case 1: ShowErrorMessage(GetCommonString("CommError_ReadStatus")); break;
                case 2: ShowErrorMessage(GetCommonString("CommError_WriteAutoTuningParam")); break;
                case 3: ShowErrorMessage(GetCommonString("CommError_MonitorAutoTuning")); break;
            }
        }

        private void Progress_Update()
        {
            // theData is filled by the worker, so this shows the latest values it has stored.
            label_Progress.Text = "Pn1539 = " + theData.Pn1539 + ", Pn1540 = " + theData.Pn1540;
            ShowWarningMessage(GetCommonString("AutoTune_RunAutoTuning") + " ...");
        }

        /// <summary>
        /// The tuning ends with Pn1539 = 3 (done) or 4 (fault).
        /// </summary>
        private void AutoTuneStop_Update()
        {
            label_Progress.Text = "Pn1539 = " + theData.Pn1539 + ", Pn1540 = " + theData.Pn1540;
            // Every value other than 3 is reported as a fault, not only 4.
            if (theData.Pn1539 == 3)
            {
                ShowOKMessage(GetCommonString("AutoTuning_Completed"));
            }
            else
            {
                ShowErrorMessage(GetCommonString("AutoTuning_Fault"));
            }
        }

        #endregion

        #region Helpers

        private static bool CheckUInt16(TextBox textBox, out ushort value)
        {
            bool ok = UInt16.TryParse(textBox.Text, out value);
            // A good parse restores the window colour, clearing an orange mark from an earlier
            // failed attempt.
            textBox.BackColor = ok ? SystemColors.Window : Color.Orange;
            return ok;
        }

        private void ShowErrorMessage(string message)
        {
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
            label_Message.Text = message;
            label_Message.BackColor = back;
            label_Message.ForeColor = fore;
        }

        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }

        #endregion
    }
}
