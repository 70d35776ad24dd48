using System;
using System.Drawing;
using System.Windows.Forms;
using ServoLib.Project;
using ServoLib.Language;
using ServoLib.UI.Utility;
using DeviceComm;
using DeviceComm.Drive;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace ServoLib.UI
{
    /// <summary>
    /// Engineering-mode DI/DO monitor: IOMonitorWorker reads the drive mode and the DI, DO and AI
    /// states and functions, and the pane shows them. Monitoring starts on the first show; the DO
    /// force and I/O setting buttons are handed to the owner.
    /// </summary>
    public partial class DigitalIoMonitorForm : Form
    {
        private DriveProject srvProject = null;
        private DriveInfo theDrvInfo = null;
        private MessageBase msgMgr = null;

        // The pane draws this many ports of each kind.
        private const int DiPortsCount = 12;
        private const int DoPortsCount = 8;
        private const int AinPortsCount = 2;

        private IOMonitorData theMonitorData = new IOMonitorData();
        private IOMonitorWorker theMonitorWorker = null;
        private bool EnableAutoStartMonitor = true;
        private string theErrorMessage = "";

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

        public DriveProject SrvProject
        {
            set
            {
                srvProject = value;
                theDrvInfo = value.DrvInfo;
                theMonitorData.Initialize(theDrvInfo);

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
            if (Visible && EnableAutoStartMonitor)
            {
                Monitor_Run();
                EnableAutoStartMonitor = false;
            }
        }

        void DigitalIoMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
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
        /// pane; ports the drive does not have stay off and unnamed.
        /// </summary>
        void Monitor_Show()
        {
            ushort mode = theMonitorData.DriveMode;
            theMonitorPane.SetCurrentServoMode(mode == IOMonitorData.DriveMode_P ? "P" : mode == IOMonitorData.DriveMode_S ? "S" : mode == IOMonitorData.DriveMode_T ? "T" : "--");

            bool[] diValues = new bool[DiPortsCount];
            string[] diFuncs = new string[DiPortsCount];
            for (int i = 0; i < DiPortsCount; i++)
            {
                IOMonitorDataDIPort port = (i < theMonitorData.DiCount) ? theMonitorData.DIPort_GetData(i) : null;
                diValues[i] = (port != null) && port.IsOn;
                diFuncs[i] = (port == null) ? "" : port.PlcXIsEnabled ? "PLC_X" + Convert.ToString(port.PlcXIndex, 8)
                    : FuncName(mode, port.PFuncCode, port.SFuncCode, port.TFuncCode, IOConfigHelper.DI_PFuncName, IOConfigHelper.DI_SFuncName, IOConfigHelper.DI_TFuncName);
            }

            bool[] doValues = new bool[DoPortsCount];
            string[] doFuncs = new string[DoPortsCount];
            for (int i = 0; i < DoPortsCount; i++)
            {
                IOMonitorDataDOPort port = (i < theMonitorData.DoCount) ? theMonitorData.DOPort_GetData(i) : null;
                doValues[i] = (port != null) && port.IsOn;
                doFuncs[i] = (port == null) ? "" : port.PlcYIsEnabled ? "PLC_Y" + Convert.ToString(port.PlcYIndex, 8)
                    : FuncName(mode, port.PFuncCode, port.SFuncCode, port.TFuncCode, IOConfigHelper.DO_PFuncName, IOConfigHelper.DO_SFuncName, IOConfigHelper.DO_TFuncName);
            }

            string[] aiValues = new string[AinPortsCount];
            string[] aiFuncs = new string[AinPortsCount];
            for (int i = 0; i < AinPortsCount; i++)
            {
                IOMonitorDataAIPort port = (i < theMonitorData.AiCount) ? theMonitorData.AIPort_GetData(i) : null;
                // The input voltage is read in mV.
                aiValues[i] = (port == null) ? "" : (port.InputVoltage / 1000.0).ToString("0.000") + "V";
                aiFuncs[i] = (port == null) ? ""
                    : FuncName(mode, port.PFuncCode, port.SFuncCode, port.TFuncCode, IOConfigHelper.AI_PFuncName, IOConfigHelper.AI_SFuncName, IOConfigHelper.AI_TFuncName);
            }

            theMonitorPane.DI_SetPortValue(diValues);
            theMonitorPane.DI_SetPortFuncs(diFuncs);
            theMonitorPane.DO_SetPortValue(doValues);
            theMonitorPane.DO_SetPortFuncs(doFuncs);
            theMonitorPane.AIN_SetPortValue(aiValues);
            theMonitorPane.AIN_SetPortFuncs(aiFuncs);
            theMonitorPane.RefreshPorts();
        }

        private string FuncName(ushort mode, ushort pCode, ushort sCode, ushort tCode,
            Func<ushort, string> pName, Func<ushort, string> sName, Func<ushort, string> tName)
        {
            switch (mode)
            {
                case IOMonitorData.DriveMode_P: return pName(pCode);
                case IOMonitorData.DriveMode_S: return sName(sCode);
                case IOMonitorData.DriveMode_T: return tName(tCode);
                default: return "--";
            }
        }

        void Monitor_Run()
        {
            if (theMonitorWorker.IsRunning == true || srvProject == null)
            {
                return;
            }

            IOMonitorWorkerParameter param = new IOMonitorWorkerParameter();
            param.DrvInfo = theDrvInfo;
            param.DeviceSn = srvProject.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.TheIOMonitorData = theMonitorData;

            theMonitorWorker.Run(param);
        }

        void Monitor_Stop()
        {
            if (theMonitorWorker.IsRunning == true)
            {
                theMonitorWorker.Stop();
            }
        }

        void LoadMonitorWorker()
        {
            theMonitorWorker = new IOMonitorWorker();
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
            Status_ShowWarningMessage(theErrorMessage + " >> " + GetUiText("Comm_MonitorStopped") + "！");
        }

        private void TheMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_MatchDriveInfoEnd_Update, e);
        }

        void Monitor_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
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
            Status_ShowWarningMessage(GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...");
            theErrorMessage = GetUiText("Comm_ErrorOccur") + "！";
        }

        private void TheMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_HasException_Update, e);
        }

        void Monitor_HasException_Update(DrvCommWorkerEventArgs e)
        {
            theErrorMessage = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(theErrorMessage);
        }

        // 状态显示线===============================================================

        public void Status_ShowOKMessage(string message)
        {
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
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
