/*
 * Runs inertia identification for one axis: the run pane and buttons start background
 * communication workers that read or write the speed-loop gain, run or stop the identification,
 * write the initial ratio and toggle the drive enable. All identify workers share theData and
 * theMotionData, and Start lets only one worker run at a time, apart from a stop beside the
 * running identification. Worker events arrive off the UI thread and are posted through Post to
 * update handlers that choose status texts by worker and task ID. Attach must bind a project and
 * axis before any worker is started.
 */
using System;
using System.Windows.Forms;

using DeviceComm;
using DeviceComm.Drive;
using ServoLib.Data;
using ServoLib.Language;
using ServoLib.Project;
using ServoLib.UI.Advance;
using ServoLib.UI.Utility;

namespace ServoLib.UI
{
    /// <summary>
    /// Inertia identification for drives with firmware (Pn1325) below 700. The run pane takes the
    /// test motion and starts the run (InertiaIdentifyRunWorker) or switches the drive enable
    /// (DriveSonToggleWorker); the speed-loop gain (Pn214) and the initial inertia ratio (Pn1536)
    /// are read and written by the other InertiaIdentify workers.
    /// </summary>
    public partial class InertiaIdentifyForm : Form
    {
        /// <summary>
        /// Raised by the exit button; the form does not close itself, the handler decides.
        /// </summary>
        public event EventHandler<EventArgs> RequestCloseTab;

        private DriveProject theDrvPrj = null;
        private AxisInfo theAxisInfo = null;

        /// <summary>
        /// Passed to the run pane and to every identify worker, so values the workers store here
        /// are what the update handlers and the pane read after each event.
        /// </summary>
        private readonly InertiaIdentifyData theData = new InertiaIdentifyData();
        private readonly InertiaIdentifyMotionData theMotionData = new InertiaIdentifyMotionData();
        /// <summary>
        /// Only the enable toggle worker receives this; the identify workers get theData and
        /// theMotionData instead.
        /// </summary>
        private readonly DriveSonToggleData theSonToggleData = new DriveSonToggleData();

        private InertiaIdentifyReadWorker theReadWorker = null;
        private InertiaIdentifyRunWorker theRunWorker = null;
        private InertiaIdentifyStopWorker theStopWorker = null;
        private InertiaIdentifyWriteInitWorker theWriteInitWorker = null;
        private InertiaIdentifyWriteSKpWorker theWriteSKpWorker = null;
        private DriveSonToggleWorker theSonToggleWorker = null;

        /// <summary>
        /// The first read happens the first time the form becomes visible after Attach, not on
        /// later shows.
        /// </summary>
        private bool readOnFirstShow = true;
        // The run was ended by Stop: its reads break off then, which is no comm error.
        private bool runStopped = false;

        /// <summary>
        /// Signature used with BeginInvoke so each update receives the event args of the worker
        /// event that triggered it.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

        public InertiaIdentifyForm()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            LoadUiText();

            // The lambdas read the worker fields when invoked, so wiring them before the workers
            // are created below works.
            theRunPane.ToggleSon += delegate { Start(theSonToggleWorker); };
            theRunPane.Run += delegate { Start(theRunWorker); };
            // Run and RunCycle start the same worker with the same parameters.
            theRunPane.RunCycle += delegate { Start(theRunWorker); };
            // Both the pane's stop and button_Stop go through Identify_Stop, so runStopped is set
            // either way.
            theRunPane.Stop += delegate { Identify_Stop(); };
            button_Stop.Click += delegate { Identify_Stop(); };
            button_ReadParam.Click += delegate { Start(theReadWorker); };
            button_WriteParam.Click += delegate { WriteSKp_Start(); };
            button_WriteInit.Click += delegate
            {
                // The identified ratio becomes the initial ratio of the next run.
                theData.RunCycleCount = theData.NewInertiaRatio;
                Start(theWriteInitWorker);
            };
            button_Exit.Click += delegate { if (RequestCloseTab != null) RequestCloseTab(this, EventArgs.Empty); };

            // Workers must exist before the loop below, since Workers() returns these fields and
            // Wire would otherwise receive null.
            theReadWorker = new InertiaIdentifyReadWorker();
            theRunWorker = new InertiaIdentifyRunWorker();
            theStopWorker = new InertiaIdentifyStopWorker();
            theWriteInitWorker = new InertiaIdentifyWriteInitWorker();
            theWriteSKpWorker = new InertiaIdentifyWriteSKpWorker();
            theSonToggleWorker = new DriveSonToggleWorker();
            foreach (DrvCommWorker worker in Workers())
            {
                Wire(worker);
            }
            // Run-only events, in addition to the generic ones Wire adds.
            theRunWorker.CheckErrorBeforeWrite += (s, e) => Post(e, x => theRunPane.Status_ShowErrorMessage(x.Message));
            theRunWorker.DebugIsBusy += (s, e) => Post(e, x => theRunPane.Status_ShowWarningMessage(GetCommonString("Running_TorqueDebugging")));
            theRunWorker.InertiaIdentifyRun += (s, e) => Post(e, x => Running_Update());
            theRunWorker.InertiaIdentifyStop += (s, e) => Post(e, x => Finished_Update());

            VisibleChanged += delegate
            {
                // Waits for theDrvPrj so a form shown before Attach starts no read;
                // readOnFirstShow then stays true until a show after Attach.
                if (Visible && readOnFirstShow && theDrvPrj != null)
                {
                    readOnFirstShow = false;
                    Start(theReadWorker);
                }
            };
            FormClosing += delegate
            {
                // Stops every running worker on close; Post also drops updates once the form is
                // disposed.
                foreach (DrvCommWorker worker in Workers())
                {
                    if (worker.IsRunning) worker.Stop();
                }
            };
        }

        private DrvCommWorker[] Workers()
        {
            return new DrvCommWorker[] { theReadWorker, theRunWorker, theStopWorker, theWriteInitWorker, theWriteSKpWorker, theSonToggleWorker };
        }

        private void LoadUiText()
        {
            groupBox_SpeedLoop.Text = GetCommonString("InertiaIdentifyParam_SetSpeedLoop");
            label_SLoopGain.Text = "Pn214：" + GetCommonString("InertiaIdentifyParam_SLoopGain");
            label_SLoopGainUnit.Text = GetCommonString("InertiaIdentifyParam_UnitHz");
            button_ReadParam.Text = GetCommonString("Read");
            button_WriteParam.Text = GetCommonString("InertiaIdentifyParam_WriteDrv");
            button_Stop.Text = GetCommonString("InertiaIdentifyRun_Stop");
            button_WriteInit.Text = GetCommonString("TuneFreeInertia_WriteDrv");
            button_Exit.Text = GetCommonString("InertiaIdentify_Exit");
        }

        /// <summary>
        /// Binds the form to one axis of the project.
        /// </summary>
        public void Attach(DriveProject drvPrj, AxisInfo axisInfo)
        {
            // Binds both data objects to the axis and fills the pane and gain box from theData as
            // it stands, before anything is read from the drive.
            theDrvPrj = drvPrj;
            theAxisInfo = axisInfo;
            theData.AxisInfoObject = axisInfo;
            theSonToggleData.AxisInfoObject = axisInfo;
            theRunPane.Attach(theData, theMotionData);
            theRunPane.LoadParameters();
            textBox_SLoopGain.Text = theData.SLoopKp.ToString();
        }

        private void WriteSKp_Start()
        {
            ushort kp;
            // Rejects text that is not a whole number from 1 to 65535; "0", "-5", "70000" or
            // "12.5" show the verify error and nothing is written.
            if (!UInt16.TryParse(textBox_SLoopGain.Text, out kp) || kp == 0)
            {
                theRunPane.Status_ShowErrorMessage(GetCommonString("ParamVerifyError"));
                return;
            }
            // The write worker receives theData, so the value is stored there before it starts.
            theData.SLoopKp = kp;
            Start(theWriteSKpWorker);
        }

        /// <summary>
        /// The run worker only ends its polling (its stop write is cut off with it); the stop
        /// worker tells the drive to end the run.
        /// </summary>
        private void Identify_Stop()
        {
            // Records whether a run was actually active, so TaskEnd_Update can hide the failures
            // the stop causes; a stop with no run in progress leaves errors shown.
            runStopped = theRunWorker.IsRunning;
            theRunWorker.Stop();
            // Passes Start's busy check only while the run worker is the one still running; if
            // another worker is busy, the stop write is not sent.
            Start(theStopWorker);
        }

        /// <summary>
        /// The workers share the data and the comm server, so only one runs at a time; the stop
        /// worker alone starts beside the run worker it ends.
        /// </summary>
        private void Start(DrvCommWorker worker)
        {
            // Returns silently if any worker is busy: Read clicked during a gain write does
            // nothing. The single exception is theRunWorker running while theStopWorker is
            // requested.
            foreach (DrvCommWorker w in Workers())
            {
                if (w.IsRunning && (w != theRunWorker || worker != theStopWorker)) return;
            }

            DrvCommWorkerParam param;
            // The enable toggle takes its own parameter type and data; every other worker gets the
            // identify data and motion data.
            if (worker == theSonToggleWorker)
            {
                DriveSonToggleWorkerParameter sonParam = new DriveSonToggleWorkerParameter();
                sonParam.Data = theSonToggleData;
                param = sonParam;
            }
            else
            {
                InertiaIdentifyWorkerParameter identifyParam = new InertiaIdentifyWorkerParameter();
                identifyParam.Data = theData;
                identifyParam.MotionData = theMotionData;
                param = identifyParam;
            }
            // Needs theDrvPrj from Attach; the active comm server is fetched anew at each start.
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvPrj.DrvInfo;
            param.AxisInfoObject = theAxisInfo;
            // A new run clears the stop flag so its own failures are reported again.
            if (worker == theRunWorker) runStopped = false;
            worker.Run(param);
        }

        #region Worker updates

        private void Wire(DrvCommWorker worker)
        {
            // Every worker gets the same generic handlers; the sender s tells the handlers which
            // worker is reporting.
            worker.WorkStart += (s, e) => Post(e, x => CommStart_Update(s));
            worker.WorkEnd += (s, e) => Post(e, x => CommEnd_Update());
            worker.MatchDriveInfoStart += (s, e) => Post(e, x => theRunPane.Status_ShowNormalMessage(GetCommonString("Matching_ModelInfo")));
            worker.MatchDriveInfoEnd += (s, e) => Post(e, MatchDriveInfoEnd_Update);
            worker.TaskStart += (s, e) => Post(e, x => TaskStart_Update(s, x));
            worker.TaskEnd += (s, e) => Post(e, x => TaskEnd_Update(s, x));
            worker.CommErrorRetry += (s, e) => Post(e, x => theRunPane.Status_ShowWarningMessage(GetCommonString("CommError_Retrying") + "（" + x.TryIndex + "/" + x.TryCount + "） ..."));
            worker.HasException += (s, e) => Post(e, x => { CommEnd_Update(); theRunPane.Status_ShowErrorMessage(GetCommonString("ExceptionOccurs") + x.ExceptionObject.Message); });
        }

        /// <summary>
        /// Worker events come from the worker thread; the update runs on the UI thread.
        /// </summary>
        private void Post(DrvCommWorkerEventArgs e, AsyncMethod update)
        {
            // Updates before the window handle exists or after disposal are dropped; BeginInvoke
            // queues the update without blocking the worker thread.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(update, new object[] { e });
            }
        }

        private void CommStart_Update(object worker)
        {
            theRunPane.CommStart_Update();
            groupBox_SpeedLoop.Enabled = false;
            button_WriteInit.Enabled = false;
            // Stop is offered only while the identification run is communicating.
            button_Stop.Enabled = worker == theRunWorker;
        }

        private void CommEnd_Update()
        {
            theRunPane.CommEnd_Update();
            groupBox_SpeedLoop.Enabled = true;
            button_WriteInit.Enabled = true;
            button_Stop.Enabled = false;
        }

        private void MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any comm status other than 10000u shows the text CommStatusText gives for it; 10000u
            // itself shows nothing here.
            if (e.TheCommStatus != 10000u)
            {
                theRunPane.Status_ShowErrorMessage(GetCommonString(CommStatusText.Get(e.TheCommStatus)));
            }
        }

        private void TaskStart_Update(object worker, DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) return;
            string key = null;
            if (worker == theReadWorker) key = "Reading_Param";
            else if (worker == theWriteSKpWorker || worker == theWriteInitWorker) key = "Writing_Param";
            else if (worker == theStopWorker) key = "Writing_WriteStopComm";
            else if (worker == theSonToggleWorker) key = e.Task.ID == 2 ? "Writing_ControlCommand" : "Reading_DrvStatus";
            else if (worker == theRunWorker)
            {
                // Run tasks by ID: 1 status read, 2 and 5 ratio reads, 3 parameter write, 4
                // preparation; any other ID leaves key null and the status line unchanged.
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
                theRunPane.Status_ShowNormalMessage(GetCommonString(key));
            }
        }

        private void TaskEnd_Update(object worker, DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) return;
            bool ok = e.Task.Result == DrvCommTaskResult.OK;
            // Enable toggle results go to the enable indicator, not the status line, and never
            // reach the checks below; task 2 is the switch, any other ID a status read.
            if (worker == theSonToggleWorker)
            {
                if (!ok)
                {
                    theRunPane.SON_ShowErrorMessage(GetCommonString(e.Task.ID == 2 ? "CommError_SwitchEnableStatus" : "CommError_ReadStatus"));
                }
                else if (theSonToggleData.SonIsOn)
                {
                    theRunPane.SON_ShowActiveMessage(GetCommonString("DrvEnable_On"));
                }
                else
                {
                    theRunPane.SON_ShowNormalMessage(GetCommonString("DrvEnable_Disc"));
                }
                return;
            }
            if (!ok)
            {
                // Only the run worker's failures are hidden after Stop; failures of the other
                // workers still show.
                if (worker == theRunWorker && runStopped) return;
                string key = "CommError_WriteParam";
                if (worker == theReadWorker) key = "CommError_ReadParam";
                else if (worker == theStopWorker) key = "CommError_WriteStopComm";
                else if (worker == theRunWorker)
                {
                    // Run failure keys by task ID: 1 status read, 3 parameter write, 4 monitoring;
                    // 2, 5 and any other ID give the ratio read error. Gain and initial-ratio
                    // write failures keep the default write key.
                    key = e.Task.ID == 1 ? "CommError_ReadStatus"
                        : e.Task.ID == 3 ? "CommError_WriteInertiaParam"
                        : e.Task.ID == 4 ? "CommError_UnableMonitorInertia" : "CommError_ReadInertiaRatio";
                }
                theRunPane.Status_ShowErrorMessage(GetCommonString(key));
                return;
            }
            if (worker == theStopWorker)
            {
                theRunPane.Status_ShowOKMessage(GetCommonString("Success_WriteStopComm"));
            }
            if (worker == theReadWorker || worker == theWriteSKpWorker)
            {
                // The box is refilled from theData.SLoopKp after a successful read or gain write.
                textBox_SLoopGain.Text = theData.SLoopKp.ToString();
                theRunPane.Status_ShowOKMessage(GetCommonString(worker == theReadWorker ? "Reading_Param" : "Writing_Param"));
            }
            else if (worker == theRunWorker && (e.Task.ID == 2 || e.Task.ID == 5))
            {
                // Ratio reads (tasks 2 and 5) reload the pane's fields from theData.
                theRunPane.LoadParameters();
                // The ratio read after the run replaced the run's end message: show it again.
                if (e.Task.ID == 5) Finished_Update();
            }
        }

        /// <summary>
        /// Pn1539 is the step of the run: 1 to 3 are the preparing rounds.
        /// </summary>
        private void Running_Update()
        {
            string key;
            // Pn1539 = 2 shows the second preparing-round text; 4, 5 or any higher value shows the
            // running text.
            switch (theData.Pn1539)
            {
                case 0: key = "InertiaIdentify_RunningPrepare"; break;
                case 1: key = "InertiaIdentify_RunningPrepare1Round"; break;
                case 2: key = "InertiaIdentify_RunningPrepare2Round"; break;
                case 3: key = "InertiaIdentify_RunningPrepare3Round"; break;
                default: key = "InertiaIdentify_Running"; break;
            }
            theRunPane.Status_ShowWarningMessage(GetCommonString(key));
        }

        /// <summary>
        /// The run ends with step 4 (identified) or 5 (failed, error code in Pn1540).
        /// </summary>
        private void Finished_Update()
        {
            // Any step other than 4 is reported as failure with Pn1540 appended, so Pn1540 = 3
            // ends the text with " (3)".
            if (theData.Pn1539 == 4)
            {
                theRunPane.Status_ShowOKMessage(GetCommonString("InertiaIdentify_Completed"));
            }
            else
            {
                theRunPane.Status_ShowErrorMessage(GetCommonString("InertiaIdentify_Fail") + " (" + theData.Pn1540 + ")");
            }
        }

        #endregion

        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
