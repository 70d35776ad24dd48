/*
 * Lets the user set one axis's test motion, validates the fields into a PositionDebugData object
 * that the graph also draws, and sends the run or stop through two drive communication workers.
 * Attach must be called first: it binds the project and axis, fills the fields from the data and
 * gives the data to the graph. Run and Stop each build a new worker parameter that points at the
 * same data object. Neither starts while either worker is busy. Worker events are raised off the
 * UI thread and pass through Post before they touch the buttons or the message label.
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
    /// Position debug of one axis (V3 and V2 trees except the 700 series): the test motion is set
    /// here and shown by PositionDebugGraph, and PositionDebugRunWorker / PositionDebugStopWorker
    /// start and stop it on the drive, at the parameters the drive's PositionTuneConfig names.
    /// </summary>
    public partial class PositionDebugForm : Form
    {
        /// <summary>
        /// Attach must set this before Run or Stop, because CreateWorkerParameter reads its DataMgr
        /// and DrvInfo.
        /// </summary>
        private DriveProject theDrvPrj = null;
        private AxisInfo theAxisInfo = null;

        /// <summary>
        /// One instance for the form's lifetime. The graph and every worker parameter refer to it,
        /// and Parameters_CheckAndUpdate is the only writer shown here.
        /// </summary>
        private readonly PositionDebugData theData = new PositionDebugData();

        private PositionDebugRunWorker theRunWorker = null;
        private PositionDebugStopWorker theStopWorker = null;

        /// <summary>
        /// Matches the single-argument update methods, so Post can pass them to BeginInvoke with an
        /// argument array.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

        public PositionDebugForm()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            LoadUiText();

            // Index bits: 0x01 two-way, 0x02 absolute (PositionDebugData.RunMode).
            comboBox_MotionMode.Items.AddRange(new object[] {
                GetUiText("PDForm_OneWayRelMotion"),
                GetUiText("PDForm_TwoWayRelMotion"),
                GetUiText("PDForm_OneWayAbsMotion"),
                GetUiText("PDForm_TwoWayAbsMotion") });
            // Index 0 means RunMode 0, one-way relative. Index 3 sets both bits: 0x01 two-way and
            // 0x02 absolute.
            comboBox_MotionMode.SelectedIndex = 0;

            button_Run.Click += delegate { Run_Start(); };
            button_Stop.Click += delegate { Stop_Start(); };
            // Each edit re-validates every field, and the graph is redrawn only when all of them
            // pass.
            textBox_RunSpeed.TextChanged += delegate { Graph_Update(); };
            textBox_AccDecTime.TextChanged += delegate { Graph_Update(); };
            textBox_ToggleTime.TextChanged += delegate { Graph_Update(); };

            theRunWorker = new PositionDebugRunWorker();
            Wire(theRunWorker);
            // The worker's message text is shown as it is, without a text lookup.
            theRunWorker.CheckDriveState += (s, e) => Post(e, x => ShowWarningMessage(x.Message));
            theStopWorker = new PositionDebugStopWorker();
            Wire(theStopWorker);
            theStopWorker.CheckDriveState += (s, e) => Post(e, x => ShowWarningMessage(x.Message));

            // Running workers are stopped on close so they do not keep posting updates to a form
            // that is going away.
            FormClosing += delegate
            {
                if (theRunWorker.IsRunning) theRunWorker.Stop();
                if (theStopWorker.IsRunning) theStopWorker.Stop();
            };
        }

        private void LoadUiText()
        {
            groupBox_Param.Text = GetUiText("PositionDebug");
            label_MotionMode.Text = GetUiText("PDForm_MotionMode");
            label_TargetPosition.Text = GetUiText("PDForm_TargetPos");
            label_RunSpeed.Text = GetUiText("PDForm_RunSpeed");
            label_AccDecTime.Text = GetUiText("PDForm_AccDecTime");
            label_ToggleTime.Text = GetUiText("PDForm_ToggleTime");
            button_Run.Text = GetUiText("PDForm_Run");
            button_Stop.Text = GetUiText("PDForm_Stop");
            label_WarnInfo.Text = GetUiText("PDForm_WarnInfo");
            label_Message.Text = GetUiText("PDForm_OperateNote");
        }

        /// <summary>
        /// Binds the form to one axis of the project; the graph draws this form's data.
        /// </summary>
        public void Attach(DriveProject drvPrj, AxisInfo axisInfo)
        {
            theDrvPrj = drvPrj;
            theAxisInfo = axisInfo;
            theData.AxisInfoObject = axisInfo;

            // Assigning the speed, acc/dec and toggle texts raises their TextChanged handlers.
            // Those handlers re-validate and write the values back into theData.
            textBox_TargetPosition.Text = theData.TargetPosition.ToString();
            textBox_RunSpeed.Text = theData.RunSpeed.ToString();
            textBox_AccDecTime.Text = theData.AccDecTime.ToString();
            textBox_ToggleTime.Text = theData.ToggleTime.ToString();
            theGraph.Attach(theData);
            theGraph.RefreshGraph();
        }

        /// <summary>
        /// Copies the fields into the data; a field that fails keeps its last value and is marked.
        /// </summary>
        private bool Parameters_CheckAndUpdate()
        {
            int target;
            ushort speed, accDec, toggle;
            // The &= operator does not short-circuit, so all four boxes are checked and coloured.
            // Example: speed "0" fails the > 0 test and turns orange, while target "-5" still
            // passes.
            bool ok = Check(textBox_TargetPosition, int.TryParse(textBox_TargetPosition.Text, out target));
            ok &= Check(textBox_RunSpeed, UInt16.TryParse(textBox_RunSpeed.Text, out speed) && speed > 0);
            ok &= Check(textBox_AccDecTime, UInt16.TryParse(textBox_AccDecTime.Text, out accDec) && accDec > 0);
            ok &= Check(textBox_ToggleTime, UInt16.TryParse(textBox_ToggleTime.Text, out toggle));
            // If any field fails, nothing is copied, so theData never holds a mix of old and new
            // values.
            if (!ok) return false;

            theData.TargetPosition = target;
            theData.RunSpeed = speed;
            theData.AccDecTime = accDec;
            theData.ToggleTime = toggle;
            // The list index is stored directly as RunMode, using the bit layout noted in
            // Initialize.
            theData.RunMode = (ushort)comboBox_MotionMode.SelectedIndex;
            return true;
        }

        private static bool Check(TextBox textBox, bool ok)
        {
            // Orange marks a rejected field. A later successful check restores the window colour.
            textBox.BackColor = ok ? SystemColors.Window : Color.Orange;
            return ok;
        }

        private void Graph_Update()
        {
            if (Parameters_CheckAndUpdate())
            {
                theGraph.RefreshGraph();
            }
        }

        private void Run_Start()
        {
            // Both buttons return at once while either worker runs, so run and stop commands never
            // overlap.
            if (theRunWorker.IsRunning || theStopWorker.IsRunning) return;
            if (!Parameters_CheckAndUpdate())
            {
                ShowErrorMessage(GetUiText("ParamVerifyError_UnableRun"));
                return;
            }
            theRunWorker.Run(CreateWorkerParameter());
        }

        private void Stop_Start()
        {
            if (theRunWorker.IsRunning || theStopWorker.IsRunning) return;
            // Stop does not validate the fields. It sends the stop with whatever theData currently
            // holds.
            theStopWorker.Run(CreateWorkerParameter());
        }

        private PositionDebugWorkerParameter CreateWorkerParameter()
        {
            // A new parameter is built for each start, so the device serial and active comm server
            // are read at that moment.
            PositionDebugWorkerParameter param = new PositionDebugWorkerParameter();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvPrj.DrvInfo;
            param.AxisInfoObject = theAxisInfo;
            param.Data = theData;
            return param;
        }

        #region Worker updates

        private void Wire(DrvCommWorker worker)
        {
            // Only the Run button is disabled during work. Stop stays usable, and the exception
            // path re-enables Run as well.
            worker.WorkStart += (s, e) => Post(e, x => button_Run.Enabled = false);
            worker.WorkEnd += (s, e) => Post(e, x => button_Run.Enabled = true);
            worker.MatchDriveInfoStart += (s, e) => Post(e, x => ShowWarningMessage(GetUiText("Matching_ModelInfo")));
            worker.MatchDriveInfoEnd += (s, e) => Post(e, MatchDriveInfoEnd_Update);
            worker.TaskStart += (s, e) => Post(e, x => TaskStart_Update(s, x));
            worker.TaskEnd += (s, e) => Post(e, x => TaskEnd_Update(s, x));
            // The text has the form "<text>（index/count） ...", with full-width parentheses.
            worker.CommErrorRetry += (s, e) => Post(e, x => ShowWarningMessage(GetUiText("CommError_Retrying") + "（" + x.TryIndex + "/" + x.TryCount + "） ..."));
            worker.HasException += (s, e) => Post(e, x => { button_Run.Enabled = true; ShowErrorMessage(GetUiText("ExceptionOccurs") + x.ExceptionObject.Message); });
        }

        /// <summary>
        /// Worker events come from the worker thread; the update runs on the UI thread.
        /// </summary>
        private void Post(DrvCommWorkerEventArgs e, AsyncMethod update)
        {
            // BeginInvoke needs a created handle and cannot be used on a disposed form, so events
            // that arrive then are dropped.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(update, new object[] { e });
            }
        }

        private void MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Only status 10000 counts as a successful match. Any other code is mapped to a text
            // key and shown as an error.
            if (e.TheCommStatus != 10000u)
            {
                ShowErrorMessage(GetUiText(CommStatusText.Get(e.TheCommStatus)));
            }
        }

        /// <summary>
        /// Task 1 of both workers reads the drive state; task 2 writes the run or stop command.
        /// </summary>
        private void TaskStart_Update(object worker, DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) return;
            // Any task ID other than 1 is treated as the command write, and the sending worker
            // decides between run and stop wording.
            if (e.Task.ID == 1) ShowWarningMessage(GetUiText("PDForm_ReadDriveState"));
            else ShowWarningMessage(GetUiText(worker == theRunWorker ? "PDForm_WriteRunCommand" : "PDForm_WriteStopCommand"));
        }

        private void TaskEnd_Update(object worker, DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) return;
            // Only DrvCommTaskResult.OK counts as success. Every other result takes the failure
            // message.
            bool ok = e.Task.Result == DrvCommTaskResult.OK;
            if (e.Task.ID == 1)
            {
                if (!ok) ShowErrorMessage(GetUiText("PDForm_ReadDriveStateError"));
            }
            else if (worker == theRunWorker)
            {
                if (ok) ShowOKMessage(GetUiText("PDForm_WriteRunCommandOK"));
                else ShowErrorMessage(GetUiText("PDForm_FailToWriteRunCommand"));
            }
            else
            {
                if (ok) ShowOKMessage(GetUiText("PDForm_WriteStopCmdOK"));
                else ShowErrorMessage(GetUiText("PDForm_FailToWriteStopCmd"));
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

        /// <summary>
        /// Each call replaces the previous message and its colours.
        /// </summary>
        private void ShowMessage(string message, Color back, Color fore)
        {
            label_Message.Text = message;
            label_Message.BackColor = back;
            label_Message.ForeColor = fore;
        }

        private string GetUiText(string name)
        {
            return LanguageManager.GetCommonString(name);
        }

        #endregion
    }
}
