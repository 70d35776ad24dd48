/*
 * Runs the inertia identification tab. Each button starts one of five comm workers, and all of
 * them share one InertiaIdData, one InertiaIdMotionData and a parameter object built fresh in
 * Start. Worker events arrive on the worker's thread; Post moves each one to the UI thread, where
 * the TaskStart and TaskEnd handlers show progress text and copy values the workers put into
 * theData into the text boxes. Attach must be called before any worker starts, since Start reads
 * the project. Only one worker runs at a time, except that Stop may start beside a running
 * identification.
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

namespace ServoLib.UI.AdvanceV2
{
    /// <summary>
    /// Inertia identification for drives with firmware (Pn1325) 700 or above: the test motion is
    /// turned into run settings (InertiaIdMotionData), the run is made by InertiaIdRunWorker, and
    /// the speed-loop gains (Pn214, Pn215) are read and written afterwards.
    /// </summary>
    public partial class InertiaIdForm : Form
    {
        /// <summary>
        /// Raised by the Exit button; the form does not close itself, so the host must act on it.
        /// </summary>
        public event EventHandler<EventArgs> RequestCloseTab;

        private DriveProject theDrvPrj = null;
        private AxisInfo theAxisInfo = null;

        /// <summary>
        /// Shared with every worker: the form sets the inputs (initial ratio, vertical load, new
        /// gains) before Start, and the workers fill in the results that the TaskEnd handlers read.
        /// </summary>
        private readonly InertiaIdData theData = new InertiaIdData();
        private readonly InertiaIdMotionData theMotionData = new InertiaIdMotionData();

        private InertiaIdReadWorker theReadWorker = null;
        private InertiaIdRunWorker theRunWorker = null;
        private InertiaIdStopWorker theStopWorker = null;
        private InertiaIdWriteWorker theWriteWorker = null;
        private WriteVerticalLoadSwitchWorker theVerticalLoadWorker = null;

        /// <summary>
        /// Cleared only when the automatic read really starts, so if the form is first shown before
        /// Attach, the read happens on a later show instead.
        /// </summary>
        private bool readOnFirstShow = true;
        // The run was ended by Stop: its reads break off then, which is no comm error.
        private bool runStopped = false;

        /// <summary>
        /// Matches the single object passed through BeginInvoke in Post, so each update gets the
        /// event args of its own event.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

        public InertiaIdForm()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            LoadUiText();

            button_Run.Click += delegate { Run_Start(); };
            // Taken before Stop so that only a run still in progress counts as stopped; if the run
            // worker is idle this stays false and errors are reported as usual.
            button_Stop.Click += delegate
            {
                // The run worker only ends its polling (its stop write is cut off with it); the
                // stop worker tells the drive to end the run.
                runStopped = theRunWorker.IsRunning;
                theRunWorker.Stop();
                // Start lets the stop worker through while the run worker is still busy; any other
                // busy worker blocks it.
                Start(theStopWorker);
            };
            button_WriteVerticalLoad.Click += delegate { Start(theVerticalLoadWorker); };
            button_ReadBack.Click += delegate { Start(theReadWorker); };
            button_WriteGain.Click += delegate { WriteGain_Start(); };
            button_Exit.Click += delegate { if (RequestCloseTab != null) RequestCloseTab(this, EventArgs.Empty); };

            theReadWorker = new InertiaIdReadWorker();
            theRunWorker = new InertiaIdRunWorker();
            theStopWorker = new InertiaIdStopWorker();
            theWriteWorker = new InertiaIdWriteWorker();
            theVerticalLoadWorker = new WriteVerticalLoadSwitchWorker();
            // Hooks the common start, end, progress, retry and exception events, so every worker
            // drives the buttons and message label the same way.
            foreach (DrvCommWorker worker in Workers())
            {
                Wire(worker);
            }
            // Events only the run worker raises, for drive states that stop or end the
            // identification.
            theRunWorker.CheckErrorBeforeWrite += (s, e) => Post(e, x => ShowErrorMessage(x.Message));
            theRunWorker.DebugIsBusy += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("Running_TorqueDebugging")));
            // Pn1539 is appended so the user can see the drive's identification step while it
            // runs.
            theRunWorker.InertiaIdentifyRun += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("InertiaIdentify_Running") + " (" + theData.Pn1539 + ")"));
            theRunWorker.InertiaIdentifyStop += (s, e) => Post(e, x => Finished_Update());

            VisibleChanged += delegate
            {
                if (Visible && readOnFirstShow && theDrvPrj != null)
                {
                    readOnFirstShow = false;
                    Start(theReadWorker);
                }
            };
            FormClosing += delegate
            {
                // Stops any running worker when the form closes, so no new posts are queued for a
                // closing form.
                foreach (DrvCommWorker worker in Workers())
                {
                    if (worker.IsRunning) worker.Stop();
                }
            };
        }

        private DrvCommWorker[] Workers()
        {
            // A new array is built on each call; Start, Initialize and FormClosing all go through
            // this list.
            return new DrvCommWorker[] { theReadWorker, theRunWorker, theStopWorker, theWriteWorker, theVerticalLoadWorker };
        }

        private void LoadUiText()
        {
            groupBox_Run.Text = GetCommonString("InertiaId_IdentificationRun");
            label_SafeTips.Text = GetCommonString("InertiaIdentifyRun_SafeTips");
            label_MoveDistance.Text = GetCommonString("InertiaIdentifyRun_MoveDist");
            label_MoveDistanceUnit.Text = GetCommonString("InertiaIdentifyRun_UnitDistance");
            label_MoveSpeed.Text = GetCommonString("InertiaIdentifyRun_MoveSpeed");
            label_MoveSpeedUnit.Text = GetCommonString("InertiaIdentifyRun_UnitSpeed");
            label_MoveAcc.Text = GetCommonString("InertiaIdentifyRun_MoveAcc");
            label_MoveAccUnit.Text = GetCommonString("InertiaIdentifyRun_UnitAcc");
            label_InitInertiaRatio.Text = "Pn1536：" + GetCommonString("TuneFreeInertia_LoadInertiaRatio");
            checkBox_EnableVerticalLoad.Text = GetCommonString("InertiaId_EnableVerticalLoad");
            button_WriteVerticalLoad.Text = GetCommonString("InertiaId_WriteEnableVerticalLoad");
            button_Run.Text = GetCommonString("InertiaId_Run");
            button_Stop.Text = GetCommonString("InertiaIdentifyRun_Stop");
            label_OldInertiaRatio.Text = GetCommonString("InertiaIdentifyRun_InertiaRatioBefore");
            label_NewInertiaRatio.Text = GetCommonString("InertiaIdentifyRun_InertiaRatioAfter");
            label_RunNote.Text = GetCommonString("InertiaId_RunNote");

            groupBox_Gain.Text = GetCommonString("InertiaIdentify_SetSpeedLoop");
            label_SKpActive.Text = GetCommonString("InertiaId_SKpActive");
            label_SKpNew.Text = GetCommonString("InertiaId_SKpNew");
            label_SKpNote.Text = GetCommonString("InertiaId_SKpNote");
            label_SKiActive.Text = GetCommonString("InertiaId_SKiActive");
            label_SKiNew.Text = GetCommonString("InertiaId_SKiNew");
            label_SKiNote.Text = GetCommonString("InertiaId_SKiNote");
            button_ReadBack.Text = GetCommonString("InertiaId_ReadBackParam");
            button_WriteGain.Text = GetCommonString("InertiaIdentifyParam_WriteDrv");
            button_Exit.Text = GetCommonString("InertiaIdentify_Exit");
        }

        /// <summary>
        /// Binds the form to one axis of the project.
        /// </summary>
        public void Attach(DriveProject drvPrj, AxisInfo axisInfo)
        {
            theDrvPrj = drvPrj;
            theAxisInfo = axisInfo;
            theData.AxisInfoObject = axisInfo;
        }

        private void Run_Start()
        {
            float distance, speed, acc;
            ushort initRatio;
            // The non-short-circuit & runs every TryParse, which leaves all four outputs
            // definitely assigned for use below. For example, speed "12a" gives ok false and the
            // "unable to start" message; Calculate is not called then.
            bool ok = float.TryParse(textBox_MoveDistance.Text, out distance)
                & float.TryParse(textBox_MoveSpeed.Text, out speed)
                & float.TryParse(textBox_MoveAcc.Text, out acc)
                & UInt16.TryParse(textBox_InitInertiaRatio.Text, out initRatio);
            // A false from Calculate, after all fields have parsed, shows the calculation error
            // instead.
            if (!ok || !theMotionData.Calculate(distance, speed, acc))
            {
                ShowErrorMessage(GetCommonString(ok ? "Error_InertiaIdentifyCalculate" : "ParamVerifyError_UnableStartInertia"));
                return;
            }
            // theData is changed only after validation, so a rejected start leaves the previous
            // inputs in place.
            theData.InitInertiaRatio = initRatio;
            theData.EnableVerticalLoad = (ushort)(checkBox_EnableVerticalLoad.Checked ? 1 : 0);
            Start(theRunWorker);
        }

        private void WriteGain_Start()
        {
            ushort kp, ki;
            // The | runs both parses so ki is assigned. A parsed zero is rejected too: Kp "0" with
            // Ki "20" shows ParamVerifyError and starts nothing.
            if (!UInt16.TryParse(textBox_SKpNew.Text, out kp) | !UInt16.TryParse(textBox_SKiNew.Text, out ki) || kp == 0 || ki == 0)
            {
                ShowErrorMessage(GetCommonString("ParamVerifyError"));
                return;
            }
            theData.SLoopKpNew = kp;
            theData.SLoopKiNew = ki;
            Start(theWriteWorker);
        }

        /// <summary>
        /// The workers share the data and the comm server, so only one runs at a time; the stop
        /// worker alone starts beside the run worker it ends.
        /// </summary>
        private void Start(DrvCommWorker worker)
        {
            foreach (DrvCommWorker w in Workers())
            {
                // Example: run worker busy and Stop clicked, so the condition is false and the
                // loop goes on. Read clicked instead, so it returns with no message. Any busy
                // worker other than the run worker blocks every start.
                if (w.IsRunning && (w != theRunWorker || worker != theStopWorker)) return;
            }

            InertiaIdWorkerParameter param = new InertiaIdWorkerParameter();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            // The active comm server is looked up at every start, not held by the form.
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvPrj.DrvInfo;
            param.AxisInfoObject = theAxisInfo;
            param.Data = theData;
            param.MotionData = theMotionData;
            // Reset on each run so that a Stop from an earlier run cannot hide this run's errors.
            if (worker == theRunWorker) runStopped = false;
            worker.Run(param);
        }

        #region Worker updates

        private void Wire(DrvCommWorker worker)
        {
            // Stop stays enabled only while the run worker runs (enable false, running true).
            worker.WorkStart += (s, e) => Post(e, x => Buttons_Enable(false, s == theRunWorker));
            worker.WorkEnd += (s, e) => Post(e, x => Buttons_Enable(true, false));
            worker.MatchDriveInfoStart += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("Matching_ModelInfo")));
            worker.MatchDriveInfoEnd += (s, e) => Post(e, MatchDriveInfoEnd_Update);
            worker.TaskStart += (s, e) => Post(e, x => TaskStart_Update(s, x));
            worker.TaskEnd += (s, e) => Post(e, x => TaskEnd_Update(s, x));
            worker.CommErrorRetry += (s, e) => Post(e, x => ShowWarningMessage(GetCommonString("CommError_Retrying") + "（" + x.TryIndex + "/" + x.TryCount + "） ..."));
            // Re-enables the buttons itself, so a failed worker does not leave the form locked.
            worker.HasException += (s, e) => Post(e, x => { Buttons_Enable(true, false); ShowErrorMessage(GetCommonString("ExceptionOccurs") + x.ExceptionObject.Message); });
        }

        /// <summary>
        /// Worker events come from the worker thread; the update runs on the UI thread.
        /// </summary>
        private void Post(DrvCommWorkerEventArgs e, AsyncMethod update)
        {
            // BeginInvoke does not block the worker thread. An event arriving before the handle
            // exists or after disposal is dropped, and its update never shows.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(update, new object[] { e });
            }
        }

        private void Buttons_Enable(bool enable, bool running)
        {
            button_Run.Enabled = enable;
            button_WriteVerticalLoad.Enabled = enable;
            button_ReadBack.Enabled = enable;
            button_WriteGain.Enabled = enable;
            button_Stop.Enabled = enable || running;
        }

        private void MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any status other than 10000u is turned into a message through CommStatusText.
            if (e.TheCommStatus != 10000u)
            {
                ShowErrorMessage(GetCommonString(CommStatusText.Get(e.TheCommStatus)));
            }
        }

        private void TaskStart_Update(object worker, DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) return;
            string key = null;
            if (worker == theReadWorker) key = "InertiaId_ReadBackParam";
            else if (worker == theWriteWorker) key = e.Task.ID == 1 ? "Writing_Param" : "InertiaId_ReadBackParam";
            else if (worker == theStopWorker) key = "Writing_WriteStopComm";
            else if (worker == theVerticalLoadWorker) key = "InertiaId_WriteEnableVerticalLoad";
            else if (worker == theRunWorker)
            {
                // Run worker tasks in order: status, ratio before, write settings, run and
                // monitor, ratio after.
                switch (e.Task.ID)
                {
                    case 1: key = "Reading_DrvStatus"; break;
                    case 2: key = "Reading_InertiaRatio"; break;
                    case 3: key = "Writing_InertiaIdentifyParam"; break;
                    case 4: key = "InertiaIdentify_RunningPrepare"; break;
                    case 5: key = "Reading_InertiaRatio"; break;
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
            // Write worker task 2 is the read-back after writing. It refreshes only the active
            // boxes, so the values the user typed in the new boxes stay.
            if (worker == theReadWorker || (worker == theWriteWorker && e.Task.ID == 2))
            {
                if (ok)
                {
                    textBox_SKpActive.Text = theData.SLoopKp.ToString();
                    textBox_SKiActive.Text = theData.SLoopKi.ToString();
                    if (worker == theReadWorker)
                    {
                        textBox_SKpNew.Text = theData.SLoopKp.ToString();
                        textBox_SKiNew.Text = theData.SLoopKi.ToString();
                    }
                    ShowOKMessage(GetCommonString("InertiaId_ReadBackParamOK"));
                }
                else ShowErrorMessage(GetCommonString("InertiaId_ReadBackParamFail"));
            }
            else if (worker == theVerticalLoadWorker)
            {
                if (ok) ShowOKMessage(GetCommonString("InertiaId_WriteEnableVerticalLoadOK"));
                else ShowErrorMessage(GetCommonString("InertiaId_CommError"));
            }
            else if (worker == theRunWorker)
            {
                // Tasks 2 and 5 both refresh both ratio boxes from theData, so after task 2 the
                // new ratio shows whatever theData holds at that moment.
                if (ok && (e.Task.ID == 2 || e.Task.ID == 5))
                {
                    textBox_OldInertiaRatio.Text = theData.OldInertiaRatio.ToString();
                    textBox_NewInertiaRatio.Text = theData.NewInertiaRatio.ToString();
                    // The ratio read after the run replaced the run's end message: show it again.
                    if (e.Task.ID == 5) Finished_Update();
                }
                else if (!ok && !runStopped)
                {
                    ShowErrorMessage(GetCommonString(e.Task.ID == 1 ? "CommError_ReadStatus"
                        : e.Task.ID == 3 ? "CommError_WriteInertiaParam"
                        : e.Task.ID == 4 ? "CommError_UnableMonitorInertia" : "CommError_ReadInertiaRatio"));
                }
            }
            else if (!ok)
            {
                // Reached by the stop worker and by write worker task 1; a successful gain write
                // shows nothing here, because its read-back reports the result.
                ShowErrorMessage(GetCommonString(worker == theStopWorker ? "CommError_WriteStopComm" : "CommError_WriteParam"));
            }
            else if (worker == theStopWorker)
            {
                ShowOKMessage(GetCommonString("Success_WriteStopComm"));
            }
        }

        /// <summary>
        /// The run ends with step 4 (identified) or 5 (failed, error code in Pn1540).
        /// </summary>
        private void Finished_Update()
        {
            // Any value other than 4 is shown as a failure together with Pn1540, not only 5.
            if (theData.Pn1539 == 4)
            {
                ShowOKMessage(GetCommonString("InertiaIdentify_Completed"));
            }
            else
            {
                ShowErrorMessage(GetCommonString("InertiaIdentify_Fail") + " (" + theData.Pn1540 + ")");
            }
        }

        #endregion

        #region Helpers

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
            // A single label holds every message, so each call replaces the last one; this is why
            // the run result is shown again after the final ratio read.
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
