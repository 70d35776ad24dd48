/*
 * Runs a vibration analysis on one axis and lets the user write the measured frequency into one of
 * two notch filters, using four background workers. Wire hooks every worker to the same start,
 * end, task and error events. Post moves each event onto the UI thread, where the *_Update methods
 * switch buttons and show status in label_Message. The Start methods copy user input into the
 * shared theData (or theSonToggleData) before calling Run, and the workers fill the same objects
 * with values that ShowFilterValues and RunStop_Update display. Attach must be called before any
 * button is used, because the worker parameters are built from the attached project.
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
    /// Easy FFT: runs the mechanical vibration analysis of one axis (EasyFFTRunWorker), shows the
    /// measured resonance frequency and sets it into one of the two notch filters
    /// (EasyFFTReadWorker, EasyFFTWriteWorker). The drive enable is switched with
    /// DriveSonToggleWorker, as the analysis needs the drive enabled.
    /// </summary>
    public partial class EasyFFTForm : Form
    {
        /// <summary>
        /// Raised only by the Exit button; the form does not close itself but leaves that to
        /// whoever handles the event.
        /// </summary>
        public event EventHandler<EventArgs> RequestCloseTab;

        /// <summary>
        /// Both stay null until Attach; EasyFFTForm_VisibleChanged tests theDrvPrj so the automatic
        /// read waits for Attach.
        /// </summary>
        private DriveProject theDrvPrj = null;
        private AxisInfo theAxisInfo = null;

        /// <summary>
        /// One instance shared by the UI, every EasyFFT worker and theAnalyzePane, so values
        /// written by a worker are the ones the form and graph read back.
        /// </summary>
        private readonly EasyFFTData theData = new EasyFFTData();
        /// <summary>
        /// Kept apart from theData; SonIsOn is read from it after son-toggle tasks 1 and 3 succeed.
        /// </summary>
        private readonly DriveSonToggleData theSonToggleData = new DriveSonToggleData();

        /// <summary>
        /// Created once in Initialize and reused for every run, so AnyWorkerRunning and the update
        /// methods can compare against these references.
        /// </summary>
        private EasyFFTReadWorker theReadWorker = null;
        private EasyFFTRunWorker theRunWorker = null;
        private EasyFFTWriteWorker theWriteWorker = null;
        private DriveSonToggleWorker theSonToggleWorker = null;

        /// <summary>
        /// The filter values are read from the drive the first time the form is shown.
        /// </summary>
        private bool readOnFirstShow = true;

        /// <summary>
        /// Matches the single argument Post hands to BeginInvoke.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

        public EasyFFTForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it fills and wires the designer's controls.
            Initialize();
        }

        private void Initialize()
        {
            LoadUiText();

            // The selected index is stored straight into Pn1538 by Run_Start, so item order (0
            // positive, 1 reverse) is the value sent.
            comboBox_Direction.Items.AddRange(new object[] { GetCommonString("PositiveDirection"), GetCommonString("ReverseDirection") });
            comboBox_Direction.SelectedIndex = 0;
            // Item 0 is notch filter 1 (TargetFilter 3), item 1 notch filter 2 (TargetFilter 4).
            comboBox_TargetFilter.Items.AddRange(new object[] { GetCommonString("NotchFilter") + " 1", GetCommonString("NotchFilter") + " 2" });
            comboBox_TargetFilter.SelectedIndex = 0;
            // Switching the target only redisplays values already held in theData; it does not
            // read the drive.
            comboBox_TargetFilter.SelectedIndexChanged += delegate { ShowFilterValues(); };

            button_ToggleSon.Click += delegate { SonToggle_Start(); };
            button_Run.Click += delegate { Run_Start(); };
            button_Stop.Click += delegate { Run_Stop(); };
            button_ReadFilter.Click += delegate { Read_Start(); };
            button_WriteFilter.Click += delegate { Write_Start(); };
            button_Exit.Click += delegate { if (RequestCloseTab != null) RequestCloseTab(this, EventArgs.Empty); };

            theReadWorker = new EasyFFTReadWorker();
            // The common events are attached before any Run, so the first start and end are
            // already shown.
            Wire(theReadWorker);
            theWriteWorker = new EasyFFTWriteWorker();
            Wire(theWriteWorker);
            theSonToggleWorker = new DriveSonToggleWorker();
            Wire(theSonToggleWorker);
            theRunWorker = new EasyFFTRunWorker();
            Wire(theRunWorker);
            // The run worker also raises its own events, added on top of the common ones from
            // Wire.
            theRunWorker.CheckErrorBeforeWrite += (s, e) => Post(e, x => ShowErrorMessage(x.Message));
            theRunWorker.DebugIsBusy += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("Running_TorqueDebugging")));
            theRunWorker.DriveIsDisabled += (s, e) => Post(e, x => ShowErrorMessage(GetCommonString("Error_DrvDiscUnableRun")));
            theRunWorker.EasyFFTRun += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("MecVibAna_RunningRunning")));
            theRunWorker.EasyFFTStop += (s, e) => Post(e, x => RunStop_Update());
            // Progress is shown one higher than raised; Progress 0 with MaxProgress 5 shows
            // "【1/5】...".
            theRunWorker.EasyFFTReadData += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("Reading_MecVibAnaData") + "【" + (x.Progress + 1) + "/" + x.MaxProgress + "】..."));
            // The graph is redrawn only once all analysis data has been read.
            theRunWorker.EasyFFTReadDataFinish += (s, e) => Post(e, x => { theAnalyzePane.RefreshGraph(); ShowOKMessage(GetCommonString("Reading_MecVibAnaComplete")); });

            VisibleChanged += EasyFFTForm_VisibleChanged;
            FormClosing += EasyFFTForm_FormClosing;
        }

        private void LoadUiText()
        {
            groupBox_Run.Text = GetCommonString("EasyFFT_RunMechanical");
            label_SafeTips.Text = GetCommonString("EasyFFTRun_SafeTips");
            label_Amplitude.Text = GetCommonString("EasyFFTRun_TorqueCommAmplitude");
            label_AmplitudeUnit.Text = GetCommonString("EasyFFTRun_UnitAmplitude");
            label_Direction.Text = GetCommonString("EasyFFTRun_MotorRotationDirc");
            label_Son.Text = GetCommonString("EasyFFTRun_SwitchDrvEnable");
            button_ToggleSon.Text = GetCommonString("EasyFFTRun_EnableOnOff");
            label_RunAnalysis.Text = GetCommonString("EasyFFTRun_RunMecVibAna");
            button_Run.Text = GetCommonString("EasyFFT_RunMechanical");
            button_Stop.Text = GetCommonString("EasyFFT_Cancel");
            label_Frequency.Text = GetCommonString("EasyFFTRun_MecResonanceFrequency");
            label_FrequencyUnit.Text = GetCommonString("EasyFFTRun_UnitHz");

            groupBox_Filter.Text = GetCommonString("EasyFFT_SetNotchFilter");
            label_TargetFilter.Text = GetCommonString("EasyFFtFinish_TargetNotchFilter");
            label_NowValue.Text = GetCommonString("EasyFFtFinish_NotchHzNowValue");
            label_SetValue.Text = GetCommonString("EasyFFtFinish_NotchHzSetValue");
            label_NotchHz.Text = GetCommonString("EasyFFtFinish_UnitFrequency");
            label_NotchWidth.Text = GetCommonString("EasyFFtFinish_UnitWidth");
            label_NotchDepth.Text = GetCommonString("EasyFFtFinish_UnitDepth");
            label_FilterEnable.Text = GetCommonString("EasyFFtFinish_SetNotchFilter");
            button_ReadFilter.Text = GetCommonString("Read");
            button_WriteFilter.Text = GetCommonString("EasyFFtFinish_SetUp");
            label_FilterTips.Text = GetCommonString("EasyFFtFinish_OperationTips");

            button_Exit.Text = GetCommonString("EasyFFT_ExitWizard");
            label_Message.Text = GetCommonString("EasyFFTRun_OperationTips");
        }

        /// <summary>
        /// Binds the form to one axis of the project; the analysis pane shows this form's data.
        /// </summary>
        public void Attach(DriveProject drvPrj, AxisInfo axisInfo)
        {
            theDrvPrj = drvPrj;
            theAxisInfo = axisInfo;
            theData.AxisInfoObject = axisInfo;
            theSonToggleData.AxisInfoObject = axisInfo;
            // The pane draws from the same theData the run worker fills.
            theAnalyzePane.Attach(theData);
        }

        private void EasyFFTForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && readOnFirstShow && theDrvPrj != null)
            {
                // Cleared before reading so hiding and showing the form again does not reread; if
                // the form is shown before Attach, the flag stays set and the read happens on a
                // later show.
                readOnFirstShow = false;
                Read_Start();
            }
        }

        private void EasyFFTForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every running worker is stopped on close; Post also drops events once the form is
            // disposed.
            StopWorker(theRunWorker);
            StopWorker(theReadWorker);
            StopWorker(theWriteWorker);
            StopWorker(theSonToggleWorker);
        }

        #region Workers

        private bool AnyWorkerRunning()
        {
            // All four workers exist from the constructor on, so no null check is needed here.
            return theReadWorker.IsRunning || theRunWorker.IsRunning || theWriteWorker.IsRunning || theSonToggleWorker.IsRunning;
        }

        private EasyFFTWorkerParameter CreateWorkerParameter()
        {
            EasyFFTWorkerParameter param = new EasyFFTWorkerParameter();
            // Built fresh on each start, so the comm server active at click time is used.
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvPrj.DrvInfo;
            param.AxisInfoObject = theAxisInfo;
            param.Data = theData;
            return param;
        }

        private void Read_Start()
        {
            // A click while any worker runs is ignored without a message.
            if (AnyWorkerRunning()) return;
            theReadWorker.Run(CreateWorkerParameter());
        }

        private void Run_Start()
        {
            if (AnyWorkerRunning()) return;

            ushort amplitude;
            // TryParse rejects empty, negative, non-numeric and values above 65535; "70000" fails,
            // turns the box orange and stops here.
            if (!UInt16.TryParse(textBox_Amplitude.Text, out amplitude))
            {
                textBox_Amplitude.BackColor = Color.Orange;
                ShowErrorMessage(GetCommonString("ParamVerifyError_UnableRunMecVibAna"));
                return;
            }
            textBox_Amplitude.BackColor = SystemColors.Window;
            // Written into theData before Run so the worker sends the values just entered.
            theData.Pn1537 = amplitude;
            theData.Pn1538 = (ushort)comboBox_Direction.SelectedIndex;

            // The old result is cleared so a failed run leaves no stale frequency; RunStop_Update
            // fills it again on success.
            textBox_Frequency.Text = "";
            theRunWorker.Run(CreateWorkerParameter());
        }

        private void Run_Stop()
        {
            // The Stop button is enabled only while the run worker is active, as set in
            // CommStart_Update.
            StopWorker(theRunWorker);
        }

        private void Write_Start()
        {
            if (AnyWorkerRunning()) return;

            ushort frequency, width, depth;
            // &= rather than && so all three boxes are parsed and coloured even after the first
            // fails.
            bool ok = CheckUInt16(textBox_NotchHzSet, out frequency);
            ok &= CheckUInt16(textBox_NotchWidthSet, out width);
            ok &= CheckUInt16(textBox_NotchDepthSet, out depth);
            if (!ok)
            {
                ShowErrorMessage(GetCommonString("ParamVerifyError_UnableSetNotchFilter"));
                return;
            }

            // Index 1 maps to filter 4, any other index to 3.
            theData.TargetFilter = (ushort)(comboBox_TargetFilter.SelectedIndex == 1 ? 4 : 3);
            theData.ResultFrequency = frequency;
            theData.ResultWidth = width;
            // The depth is stored in ResultHeight.
            theData.ResultHeight = depth;
            theData.EnableFilter = (ushort)(checkBox_FilterEnableSet.Checked ? 1 : 0);
            theWriteWorker.Run(CreateWorkerParameter());
        }

        private void SonToggle_Start()
        {
            if (AnyWorkerRunning()) return;

            // The parameter carries no axis; the axis reaches the worker through
            // theSonToggleData.AxisInfoObject set in Attach.
            DriveSonToggleWorkerParameter param = new DriveSonToggleWorkerParameter();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvPrj.DrvInfo;
            param.Data = theSonToggleData;
            theSonToggleWorker.Run(param);
        }

        private static void StopWorker(DrvCommWorker worker)
        {
            // Null and idle workers are skipped, so this can be called on every worker regardless
            // of state.
            if (worker != null && worker.IsRunning)
            {
                worker.Stop();
            }
        }

        private void Wire(DrvCommWorker worker)
        {
            // The sender is passed on so CommStart_Update can tell whether the run worker started.
            worker.WorkStart += (s, e) => Post(e, x => CommStart_Update(s));
            worker.WorkEnd += (s, e) => Post(e, x => CommEnd_Update());
            worker.MatchDriveInfoStart += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("Matching_ModelInfo")));
            worker.MatchDriveInfoEnd += (s, e) => Post(e, MatchDriveInfoEnd_Update);
            worker.TaskStart += (s, e) => Post(e, x => TaskStart_Update(s, x));
            worker.TaskEnd += (s, e) => Post(e, x => TaskEnd_Update(s, x));
            // With TryIndex 2 and TryCount 3 the message ends with "（2/3） ...".
            worker.CommErrorRetry += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("CommError_Retrying") + "（" + x.TryIndex + "/" + x.TryCount + "） ..."));
            // Buttons are enabled again before the exception text is shown.
            worker.HasException += (s, e) => Post(e, x => { CommEnd_Update(); ShowErrorMessage(GetCommonString("ExceptionOccurs") + x.ExceptionObject.Message); });
        }

        /// <summary>
        /// Worker events come from the worker thread; the update runs on the UI thread.
        /// </summary>
        private void Post(DrvCommWorkerEventArgs e, AsyncMethod update)
        {
            // Events that arrive before the window handle exists or after disposal are dropped, as
            // BeginInvoke needs a handle; BeginInvoke does not wait, so the worker thread is not
            // held up by the UI.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(update, new object[] { e });
            }
        }

        #endregion

        #region Worker updates

        private void CommStart_Update(object worker)
        {
            // Every start button is disabled while any worker runs; Stop is enabled only for the
            // run worker.
            button_Run.Enabled = false;
            button_ToggleSon.Enabled = false;
            button_ReadFilter.Enabled = false;
            button_WriteFilter.Enabled = false;
            button_Stop.Enabled = worker == theRunWorker;
        }

        private void CommEnd_Update()
        {
            button_Run.Enabled = true;
            button_ToggleSon.Enabled = true;
            button_ReadFilter.Enabled = true;
            button_WriteFilter.Enabled = true;
            button_Stop.Enabled = false;
        }

        private void MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // 10000u is the only status that shows nothing; any other is turned into a string key
            // by CommStatusText.
            if (e.TheCommStatus != 10000u)
            {
                ShowErrorMessage(GetCommonString(CommStatusText.Get(e.TheCommStatus)));
            }
        }

        private void TaskStart_Update(object worker, DrvCommWorkerEventArgs e)
        {
            // Events without a task are ignored.
            if (e.Task == null) return;
            string key = null;
            if (worker == theReadWorker)
            {
                key = "ReadingNotchFilterData";
            }
            else if (worker == theWriteWorker)
            {
                // Write worker: task 1 gets the writing key, any other ID the read-back key.
                key = e.Task.ID == 1 ? "Writing_NotchFilterData" : "ReadingBack_NotchFilterData";
            }
            else if (worker == theSonToggleWorker)
            {
                // Son-toggle worker: task 2 gets the control-command key, any other ID the status
                // key.
                key = e.Task.ID == 2 ? "Writing_ControlCommand" : "Reading_DrvStatus";
            }
            else if (worker == theRunWorker)
            {
                // Run-worker IDs outside 1 to 4 leave key null and show nothing.
                switch (e.Task.ID)
                {
                    case 1: key = "Reading_DrvStatus"; break;
                    case 2: key = "Writing_ControlParam"; break;
                    case 3: key = "MecVibAna_Starting"; break;
                    case 4: key = "Reading_AnaData"; break;
                }
            }
            if (key != null)
            {
                ShowWarningMessage(GetCommonString(key));
            }
        }

        private void TaskEnd_Update(object worker, DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) return;
            bool ok = e.Task.Result == DrvCommTaskResult.OK;
            if (worker == theReadWorker || worker == theWriteWorker)
            {
                // Any successful read-worker task refreshes the display; for the write worker only
                // task 2 does, and a successful task 1 shows nothing.
                if (ok && (worker == theReadWorker || e.Task.ID == 2))
                {
                    ShowFilterValues();
                    ShowOKMessage(GetCommonString(worker == theReadWorker ? "ReadingNotchFilterData" : "ReadingBack_NotchFilterData"));
                }
                else if (!ok)
                {
                    string key = worker == theReadWorker ? "CommError_ReadNotchFilterData"
                        : e.Task.ID == 1 ? "CommError_WriteNotchFilterParam" : "CommError_ReadBackNotchFilterParam";
                    ShowErrorMessage(GetCommonString(key));
                }
            }
            else if (worker == theSonToggleWorker)
            {
                if (!ok)
                {
                    ShowErrorMessage(GetCommonString(e.Task.ID == 2 ? "CommError_SwitchEnableStatus" : "CommError_ReadStatus"));
                }
                else if (e.Task.ID == 3 || e.Task.ID == 1)
                {
                    label_SonState.Text = GetCommonString(theSonToggleData.SonIsOn ? "DrvEnable_On" : "DrvEnable_Disc");
                    label_SonState.BackColor = theSonToggleData.SonIsOn ? Color.LimeGreen : Color.LightGray;
                }
            }
            else if (worker == theRunWorker && !ok && e.Task.Result != DrvCommTaskResult.Cancelled)
            {
                switch (e.Task.ID)
                {
                    case 1: ShowErrorMessage(GetCommonString("CommError_ReadStatus")); break;
                    case 2: ShowErrorMessage(GetCommonString("CommError_WriteControlParam")); break;
                    case 3: ShowErrorMessage(GetCommonString("CommError_UnableMonitorMecVibAna")); break;
                    case 4: ShowErrorMessage(GetCommonString("CommError_ReadAnaData")); break;
                }
            }
        }

        /// <summary>
        /// Pn1539 = 2 ends the analysis with the resonance frequency in Pn1540; 3 ends it with an
        /// error. The measured frequency becomes the value to set into the filter.
        /// </summary>
        private void RunStop_Update()
        {
            // Any Pn1539 other than 2 takes the error branch.
            if (theData.Pn1539 == 2)
            {
                textBox_Frequency.Text = theData.Pn1540.ToString();
                // Copied into the set box so a following Write_Start sends the measured frequency
                // unless the user edits it.
                textBox_NotchHzSet.Text = theData.Pn1540.ToString();
                ShowOKMessage(GetCommonString("MecVibAna_Finish"));
            }
            else
            {
                ShowErrorMessage(GetCommonString("MecVibAna_Error"));
            }
        }

        /// <summary>
        /// Shows the values on the drive of the selected filter (Pn263 to Pn266 or Pn267 to Pn270).
        /// </summary>
        private void ShowFilterValues()
        {
            // Index 1 reads Pn267 to Pn270; any other index reads Pn263 to Pn266.
            bool second = comboBox_TargetFilter.SelectedIndex == 1;
            ushort enable = second ? theData.Pn267 : theData.Pn263;
            textBox_NotchHzNow.Text = (second ? theData.Pn268 : theData.Pn264).ToString();
            textBox_NotchWidthNow.Text = (second ? theData.Pn269 : theData.Pn265).ToString();
            textBox_NotchDepthNow.Text = (second ? theData.Pn270 : theData.Pn266).ToString();
            // Any nonzero enable value shows as checked.
            checkBox_FilterEnableNow.Checked = enable != 0;

            // The frequency set box is filled only when empty, so a measured frequency survives a
            // reread or a filter switch; width and depth are always overwritten with the current
            // values.
            if (textBox_NotchHzSet.Text.Length == 0) textBox_NotchHzSet.Text = textBox_NotchHzNow.Text;
            textBox_NotchWidthSet.Text = textBox_NotchWidthNow.Text;
            textBox_NotchDepthSet.Text = textBox_NotchDepthNow.Text;
        }

        #endregion

        #region Helpers

        private static bool CheckUInt16(TextBox textBox, out ushort value)
        {
            bool ok = UInt16.TryParse(textBox.Text, out value);
            // A failing box turns orange and a passing one goes back to the window colour, so
            // earlier marks are cleared.
            textBox.BackColor = ok ? SystemColors.Window : Color.Orange;
            return ok;
        }

        private void ShowErrorMessage(string message)
        {
            // Errors are white on red, warnings black on gold and success black on lime green, all
            // in label_Message.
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
            // Each message replaces the previous one; only the latest status is visible.
            label_Message.Text = message;
            label_Message.BackColor = back;
            label_Message.ForeColor = fore;
        }

        private string GetCommonString(string stringName)
        {
            // All UI text goes through LanguageManager by key.
            return LanguageManager.GetCommonString(stringName);
        }

        #endregion
    }
}
