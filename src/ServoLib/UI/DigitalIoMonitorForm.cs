/*
 * Shows a drive's digital inputs, digital outputs and analog inputs by polling them with
 * PortMonitorWorker and drawing them in theMonitorPane. Setting SrvProject stores the drive info,
 * names the ports and draws once. The first show starts the worker, and the Start and Stop buttons
 * and FormClosing start or stop it later. The worker gets the shared theMonitorData on each run
 * and raises events that Invoke_Update posts to the UI thread. There, a successful read task makes
 * Monitor_Show decode the port words and redraw. The status handlers keep the last error text in
 * theErrorMessage for the stop message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ServoLib.Project;
using ServoLib.Data;
using ServoLib.Device;
using ServoLib.Language;
using ServoLib.UI.Utility;
using DeviceComm;
using DeviceComm.Drive;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace ServoLib.UI
{
    /// <summary>
    /// Engineering-mode DI/DO monitor for drives without the I/O-config feature: PortMonitorWorker
    /// reads the drive mode, the port words at the classic addresses (IoPortsAddress, DI status
    /// Pn724, DO status Pn726) and the AI voltages, and the pane shows them. Monitoring starts on
    /// the first show; the DO force and I/O setting buttons are handed to the owner.
    /// </summary>
    public partial class DigitalIoMonitorForm : Form
    {
        /// <summary>
        /// Stays null until SrvProject is set; Monitor_Run does nothing while it is null.
        /// </summary>
        private DriveProject srvProject = null;
        /// <summary>
        /// Taken from the project; FuncName looks up parameter presence in it, so Monitor_Show
        /// needs SrvProject to have been set.
        /// </summary>
        private DriveInfo theDrvInfo = null;
        private MessageBase msgMgr = null;

        // The pane draws this many ports of each kind.
        private const int DiPortsCount = 12;
        private const int DoPortsCount = 8;
        private const int AinPortsCount = 2;

        /// <summary>
        /// Port status words, read out of the monitored data through PortWord; bit i of each is
        /// port i+1.
        /// </summary>
        private const uint DiStatusPnAddr = 724;
        private const uint DoStatusPnAddr = 726;

        /// <summary>
        /// One instance for the form's life: every run hands it to the worker as param.Data, and
        /// Monitor_Show reads the mode, port words and AI buffer from it on the UI thread.
        /// </summary>
        private PortMonitorData theMonitorData = new PortMonitorData();
        private PortMonitorWorker theMonitorWorker = null;
        /// <summary>
        /// One-shot flag: only the first change to visible starts monitoring automatically.
        /// </summary>
        private bool EnableAutoStartMonitor = true;
        /// <summary>
        /// Last error text: the failed-match, retry and exception handlers set it, a good match or
        /// good read clears it, and WorkEnd puts it in front of the stop message.
        /// </summary>
        private string theErrorMessage = "";

        /// <summary>
        /// Raised by the DO force and I/O setting buttons; with no handler attached a click does
        /// nothing.
        /// </summary>
        public event EventHandler ActivateDoForce;
        public event EventHandler ActivateIoSetting;

        public DigitalIoMonitorForm()
        {
            InitializeComponent();

            LoadUiText();
            LoadMonitorWorker();

            VisibleChanged += DigitalIoMonitorForm_VisibleChanged;
            FormClosing += DigitalIoMonitorForm_FormClosing;
        }

        /// <summary>
        /// Write-only; a null project throws at value.DrvInfo. It also draws the pane at once from
        /// whatever theMonitorData holds at that moment.
        /// </summary>
        public DriveProject SrvProject
        {
            set
            {
                srvProject = value;
                theDrvInfo = value.DrvInfo;

                // Names are numbered from 1, so PortNames("DI", 12) gives DI1 to DI12.
                theMonitorPane.DI_SetPortNames(PortNames("DI", DiPortsCount));
                theMonitorPane.DO_SetPortNames(PortNames("DO", DoPortsCount));
                theMonitorPane.AIN_SetPortNames(PortNames("AI", AinPortsCount));
                Monitor_Show();
            }
        }

        /// <summary>
        /// The owner's message manager; a failed match is reported through it once.
        /// </summary>
        public MessageBase MsgMgr
        {
            set { msgMgr = value; }
        }

        private void LoadUiText()
        {
            button_StartMonitor.Text = GetUiText("StartMonitor");
            button_StopMonitor.Text = GetUiText("StopMonitor");
            button_DoForce.Text = GetUiText("DoForce");
            button_IoSetting.Text = GetUiText("DigitalIoSetting");
        }

        private string[] PortNames(string prefix, int count)
        {
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                names[i] = prefix + (i + 1).ToString();
            }
            return names;
        }

        void DigitalIoMonitorForm_VisibleChanged(object sender, EventArgs e)
        {
            // The flag is cleared even when Monitor_Run returned early because SrvProject was not
            // yet set, so showing the form before setting the project uses up the auto-start and
            // monitoring then waits for the Start button.
            if (Visible && EnableAutoStartMonitor)
            {
                Monitor_Run();
                EnableAutoStartMonitor = false;
            }
        }

        void DigitalIoMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops a running worker when the form closes; events it posts after disposal are
            // dropped by Invoke_Update.
            Monitor_Stop();
        }

        void button_StartMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Run();
        }

        void button_StopMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Stop();
        }

        void button_DoForce_Click(object sender, EventArgs e)
        {
            if (ActivateDoForce != null)
            {
                ActivateDoForce(this, e);
            }
        }

        void button_IoSetting_Click(object sender, EventArgs e)
        {
            if (ActivateIoSetting != null)
            {
                ActivateIoSetting(this, e);
            }
        }

        /// <summary>
        /// Puts the monitored drive mode, port states and port functions of that mode into the
        /// pane; ports whose function parameter the drive does not have stay unnamed.
        /// </summary>
        void Monitor_Show()
        {
            ushort mode = theMonitorData.ActiveControlMode;
            // ActiveControlMode 0, 1 and 2 show as P, S and T; any other value shows as --, and
            // FuncName then also gives -- for each port whose P parameter exists.
            theMonitorPane.SetCurrentServoMode(mode == 0 ? "P" : mode == 1 ? "S" : mode == 2 ? "T" : "--");

            ushort diState = PortWord(DiStatusPnAddr);
            bool[] diValues = new bool[DiPortsCount];
            string[] diFuncs = new string[DiPortsCount];
            for (int i = 0; i < DiPortsCount; i++)
            {
                // Only the low 12 bits are used; for example diState 0x0005 sets DI1 and DI3 on
                // and the other ten off.
                diValues[i] = ((diState >> i) & 1) == 1;
                // The function is decoded from the monitored word of that mode's function
                // parameter, read through PortWord like the status words.
                diFuncs[i] = FuncName(mode, IoPortsAddress.P_DI[i], IoPortsAddress.S_DI[i], IoPortsAddress.T_DI[i],
                    IOConfigHelper.DI_PFuncName, IOConfigHelper.DI_SFuncName, IOConfigHelper.DI_TFuncName);
            }

            ushort doState = PortWord(DoStatusPnAddr);
            bool[] doValues = new bool[DoPortsCount];
            string[] doFuncs = new string[DoPortsCount];
            for (int i = 0; i < DoPortsCount; i++)
            {
                doValues[i] = ((doState >> i) & 1) == 1;
                doFuncs[i] = FuncName(mode, IoPortsAddress.P_DO[i], IoPortsAddress.S_DO[i], IoPortsAddress.T_DO[i],
                    IOConfigHelper.DO_PFuncName, IOConfigHelper.DO_SFuncName, IOConfigHelper.DO_TFuncName);
            }

            string[] aiValues = new string[AinPortsCount];
            string[] aiFuncs = new string[AinPortsCount];
            // Each voltage is a signed 16-bit value at byte i*2 of AiVoltageBuffer; for example
            // 1234 shows as 1.234 and -500 as -0.500.
            for (int i = 0; i < AinPortsCount; i++)
            {
                // An analog input has one function address for all modes, so it is passed as the
                // P, S and T address alike.
                uint funcAddr = IoPortsAddress.AIN_FUNC[i];
                // The input voltage is read in mV; the pane adds the unit.
                aiValues[i] = (BitConverter.ToInt16(theMonitorData.AiVoltageBuffer, i * 2) / 1000.0).ToString("0.000");
                aiFuncs[i] = FuncName(mode, funcAddr, funcAddr, funcAddr,
                    IOConfigHelper.AI_PFuncName, IOConfigHelper.AI_SFuncName, IOConfigHelper.AI_TFuncName);
            }

            // All six arrays are handed over first, so RefreshPorts redraws the pane only once.
            theMonitorPane.DI_SetPortValue(diValues);
            theMonitorPane.DI_SetPortFuncs(diFuncs);
            theMonitorPane.DO_SetPortValue(doValues);
            theMonitorPane.DO_SetPortFuncs(doFuncs);
            theMonitorPane.AIN_SetPortValue(aiValues);
            theMonitorPane.AIN_SetPortFuncs(aiFuncs);
            theMonitorPane.RefreshPorts();
        }

        /// <summary>
        /// The monitored word of a port parameter; PortMonitorWorker stores Pn600 onwards two bytes
        /// each.
        /// </summary>
        private ushort PortWord(uint pnAddr)
        {
            // For example, Pn724 reads bytes 248 and 249 of Data, and Pn726 reads bytes 252 and
            // 253. An address below 600 or past the end of Data makes BitConverter.ToUInt16 throw.
            return BitConverter.ToUInt16(theMonitorData.Data, (int)(pnAddr - 600) * 2);
        }

        private string FuncName(ushort mode, uint pAddr, uint sAddr, uint tAddr,
            Func<ushort, string> pName, Func<ushort, string> sName, Func<ushort, string> tName)
        {
            // Presence is judged by the P-mode address alone, even when the S or T address is the
            // one read; a missing parameter gives an empty name rather than --.
            if (theDrvInfo.PnInfoMgr.GetPnInfo((ushort)pAddr) == null)
            {
                return "";
            }
            switch (mode)
            {
                case 0: return pName(PortWord(pAddr));
                case 1: return sName(PortWord(sAddr));
                case 2: return tName(PortWord(tAddr));
                default: return "--";
            }
        }

        void Monitor_Run()
        {
            // A start while already running is ignored, as is a start before SrvProject is set.
            if (theMonitorWorker.IsRunning == true || srvProject == null)
            {
                return;
            }

            PortMonitorWorkerParameter param = new PortMonitorWorkerParameter();
            param.DrvInfo = theDrvInfo;
            param.DeviceSn = srvProject.DataMgr.CommSetInfo.DeviceSn;
            // The communication server active at the moment of each start is the one used.
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.MonitorCycle = 100;
            theMonitorData.AxisInfoObject = new AxisInfo();
            param.Data = theMonitorData;

            theMonitorWorker.Run(param);
        }

        void Monitor_Stop()
        {
            // Stop is called only on a running worker, so pressing Stop twice or closing after a
            // stop does nothing more.
            if (theMonitorWorker.IsRunning == true)
            {
                theMonitorWorker.Stop();
            }
        }

        void LoadMonitorWorker()
        {
            // Created once in the constructor and reused for every start and stop; the handlers
            // are subscribed only here.
            theMonitorWorker = new PortMonitorWorker();
            theMonitorWorker.WorkStart += TheMonitorWorker_WorkStart;
            theMonitorWorker.WorkEnd += TheMonitorWorker_WorkEnd;
            theMonitorWorker.MatchDriveInfoEnd += TheMonitorWorker_MatchDriveInfoEnd;
            theMonitorWorker.TaskEnd += TheMonitorWorker_TaskEnd;
            theMonitorWorker.CommErrorRetry += TheMonitorWorker_CommErrorRetry;
            theMonitorWorker.HasException += TheMonitorWorker_HasException;
        }

        /// <summary>
        /// Worker events arrive on the worker thread and are handed to the UI thread; events
        /// before the handle exists or after disposal are dropped.
        /// </summary>
        void Invoke_Update(AsyncMethod method, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            // BeginInvoke queues the update without waiting, so the worker thread does not wait on
            // the UI, and updates run in the order they were posted.
            BeginInvoke(method, new object[] { e });
        }

        private void TheMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_WorkStart_Update, e);
        }

        void Monitor_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            button_StartMonitor.Enabled = false;
            button_StopMonitor.Enabled = true;
            Status_ShowNormalMessage(GetUiText("Comm_MonitorIsRunning") + "...");
        }

        private void TheMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_WorkEnd_Update, e);
        }

        void Monitor_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            button_StartMonitor.Enabled = true;
            button_StopMonitor.Enabled = false;
            // After a clean run theErrorMessage is empty, so the shown text then begins with >>.
            Status_ShowWarningMessage(theErrorMessage + " >> " + GetUiText("Comm_MonitorStopped") + "！");
        }

        private void TheMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_MatchDriveInfoEnd_Update, e);
        }

        void Monitor_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any status other than 10000 counts as a failed match. Its text comes from
            // CommStatusText, and the message box is shown only if the owner set MsgMgr.
            if (e.TheCommStatus != 10000)
            {
                theErrorMessage = GetUiText(CommStatusText.Get(e.TheCommStatus));
                Status_ShowWarningMessage(theErrorMessage);
                if (msgMgr != null)
                {
                    msgMgr.ShowSingletonMessage(theErrorMessage, MessageIcon.Warning, MessageBoxButtons.OK);
                }
            }
            else
            {
                theErrorMessage = "";
                Status_ShowOKMessage(GetUiText("Comm_MatchDriveInfoOK"));
            }
        }

        private void TheMonitorWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_TaskEnd_Update, e);
        }

        void Monitor_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Only a task that ended with Result 1 redraws the pane; a missing task or any other
            // result leaves the last values on screen.
            if (e.Task == null || e.Task.Result != 1)
            {
                return;
            }
            Monitor_Show();
            Status_ShowOKMessage(GetUiText("Comm_MonitorIsRunning"));
            theErrorMessage = "";
        }

        private void TheMonitorWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_CommErrorRetry_Update, e);
        }

        void Monitor_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Shows the attempt count, for example (2/3), and keeps a general error text for
            // WorkEnd to show if the worker stops.
            Status_ShowWarningMessage(GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...");
            theErrorMessage = GetUiText("Comm_ErrorOccur") + "！";
        }

        private void TheMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_HasException_Update, e);
        }

        void Monitor_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Overwrites any earlier retry text, so a following stop message carries the
            // exception's message.
            theErrorMessage = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(theErrorMessage);
        }

        // 状态显示线===============================================================

        public void Status_ShowOKMessage(string message)
        {
            // The four Status_ methods differ only in colours: green, red, orange or light grey
            // background, with black text only on the normal one.
            theProgressBar.ShowInfo(message, Color.DarkGreen, Color.White);
        }

        public void Status_ShowErrorMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.Red, Color.White);
        }

        public void Status_ShowWarningMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.DarkOrange, Color.White);
        }

        public void Status_ShowNormalMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.LightGray, Color.Black);
        }

        string GetUiText(string stringName)
        {
            // Every caption and status text is looked up by key in the common language strings.
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
