/*
 * Runs and monitors servo debug modes on one drive axis: torque loop, speed loop, jog, pole
 * alignment and forced digital outputs. A Start click checks the page's inputs against the
 * parameter metadata, converts them to bytes and saves them to the project's debug data. It then
 * reads the drive's debug-mode parameter to make sure no other mode is running, writes the mode's
 * parameters and finally writes the mode code, which starts the mode. Stop clicks write the Stop
 * code the same way. After each command a background monitor worker is started; its events are
 * passed to the UI thread through BeginInvoke, and on every cycle the shared DebugRunData (Pn1500
 * running mode, Pn1200 alarm, Pn726 DO bits) drives the status pane, the DO pane and which buttons
 * are enabled. All drive reads and writes are synchronous request-then-poll exchanges that pump UI
 * messages while they wait, and most handlers use fields that only Attach sets.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ServoLib.Language;
using ServoLib.Data;
using ServoLib.UI.Utility;
using DeviceComm;
using DeviceComm.Drive;
using PortComm.Server;
using DevComponents.DotNetBar.Controls;
using ServoLib.Device;

namespace ServoLib.UI
{
    public partial class DebugRunForm : Form
    {
        /// <summary>
        /// Order matters here: controls must exist before their texts are set, debugModeNames must
        /// be filled before any message or button update looks up a mode, and the worker must exist
        /// before the form becomes visible, because DebugMonitor_Run uses it. The tooltip notes are
        /// read from a DebugParams that Attach has not yet initialized, so they use the addresses
        /// of a freshly constructed DebugParams.
        /// </summary>
        public DebugRunForm()
        {
            InitializeComponent();
            // Start buttons keep their designer state, which is enabled. Stop buttons stay
            // disabled until a monitor cycle reports a running mode through Buttons_Update.
            StopButtons_Enable(false);

            Initialize();
            InitializeTorqueLoop();
            InitializeSpeedLoop();
            InitializeJog();
            InitializePolesAlign();
            InitializeDoForce();

            // Subscribes the form to the worker's events once, here. Run and Stop then reuse this
            // single worker for the whole life of the form.
            LoadDebugRunMonitorWorker();
        }

        #region 数据

        /// <summary>
        /// Axis being debugged, set by Attach. It is passed to the worker and to the activation
        /// events, and its PnAddrBase offsets the DO force addresses.
        /// </summary>
        private ServoLib.Data.AxisInfo theAxisInfo = null;
        /// <summary>
        /// Set in Attach. WriteParameter and ReadParameter read the serial from theDrvProj again
        /// instead of using this field.
        /// </summary>
        private uint deviceSn = 0;

        /// <summary>
        /// Created with the form but only placed on the DO force page by InitializeDoForce620, for
        /// 620-series drives.
        /// </summary>
        private DoForcePane620 doForcePane620 = new DoForcePane620();
        /// <summary>
        /// Per-axis debug settings stored in the project. The text and combo handlers write into it
        /// without null checks, so it has to be set by Attach before the user edits anything.
        /// </summary>
        private ServoLib.Data.DebugData theDebugData = null;

        /// <summary>
        /// Holds the parameter addresses of each debug page. They are valid for the attached axis
        /// only after Attach calls Initialize.
        /// </summary>
        private DebugParams theDebugParams = new DebugParams();
        /// <summary>
        /// Shared with the monitor worker through DebugRunWorkerParam.Data. The worker fills the Pn
        /// fields, and DebugMonitor_TaskEnd reads them on the UI thread.
        /// </summary>
        private DebugRunData theDebugRunData = new DebugRunData();
        /// <summary>
        /// Maps drive debug-mode codes to display names. Its keys also serve as the set of known
        /// modes in Buttons_Update and Stop_CheckDebugMode.
        /// </summary>
        private Dictionary<ushort, string> debugModeNames = new Dictionary<ushort, string>();

        /// <summary>
        /// Bit mask per DO port, where entry i equals 1 shifted left by i; port 3 maps to 8. Attach
        /// replaces it with a nine-entry table for 620-series drives.
        /// </summary>
        private ushort[] U16_BitMask = new ushort[] { 1, 2, 4, 8, 16, 32, 64, 128 };
        /// <summary>
        /// One decoded state per DO port, refilled on every monitor cycle. Its length must not
        /// exceed U16_BitMask, because the decode loop indexes both arrays with the same counter.
        /// </summary>
        private bool[] DoStateItems = new bool[8];

        /// <summary>
        /// Created in LoadDebugRunMonitorWorker, called from the constructor.
        /// </summary>
        private DebugRunMonitorWorker theDebugRunMonitorWorker = null;

        /// <summary>
        /// Raised by either Gain Config button with the current axis, so the host can open its gain
        /// page.
        /// </summary>
        public event EventHandler<ActivateFormEventArgs> ActivateGainSetting;
        /// <summary>
        /// Raised by the DI/DO monitor button with the current axis info.
        /// </summary>
        public event EventHandler<ActivateFormEventArgs> ActiveDigitalIoMonitor;
        public event EventHandler ActiveAlarmInfo;

        #endregion

        #region 公开的方法, 属性

        /// <summary>
        /// Binds the form to a project and an axis. It must run before the form is shown, since
        /// RestoreUIState, the text handlers and DebugMonitor_Run all dereference what it sets.
        /// </summary>
        public void Attach(ServoLib.Project.DriveProject proj, ServoLib.Data.AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;

            // Resolves this axis's parameter addresses before any Start or Stop handler reads
            // them.
            theDebugParams.Initialize(axisInfo);

            theDrvProj = proj;

            this.deviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;

            // When no axis data exists, theDebugData keeps its previous value, which is null on
            // the first Attach.
            ServoLib.Data.AxisData axisData = proj.DataMgr.GetAxisData(axisInfo.AxisIndex);
            if (axisData != null)
            {
                theDebugData = axisData.DebugData;
            }

            // The worker reaches the addresses and the saved settings only through these two
            // references on theDebugRunData.
            theDebugRunData.DebugParamsObject = theDebugParams;
            theDebugRunData.DebugDataObject = theDebugData;

            // 根据产品型号显示时间单位
            if (theDrvProj.DrvInfo.IsRxPlatformSeries())
            {
                // Only the unit label changes with the platform. The entered number is written to
                // the drive exactly as typed, so a count of 8 means 1 ms here and 2 ms on other
                // platforms.
                labelAccDecTimeUnitS.Text = "x 125μS";
            }
            else
            {
                labelAccDecTimeUnitS.Text = "x 250μS";
            }

            // 根据产品型号显示不同的界面和操作
            if (proj.DrvInfo.Is620Series())
            {
                // 620-series drives have a ninth DO port. The mask gains 0x0100 and the state
                // array grows to nine, so the decode loop in DebugMonitor_TaskEnd covers port 8.
                U16_BitMask = new ushort[] { 0x0001, 0x0002, 0x0004, 0x0008, 0x0010, 0x0020, 0x0040, 0x0080, 0x0100 };
                DoStateItems = new bool[9];

                // Replaces the eight-port designer pane with the nine-port pane and rebinds its
                // force event.
                InitializeDoForce620();
            }
        }

        public MessageBase MsgMgr
        {
            get { return msgMgr; }
            set { msgMgr = value; }
        }

        /// <summary> Tab indices of the pages the main form opens (ActivePage). </summary>
        public enum TabPageNameIndex
        {
            /// <summary>
            /// Index 4 is the fifth tab in the order the designer adds tabs (torque, speed, jog,
            /// pole alignment, DO force), so it opens the DO force page.
            /// </summary>
            DIO = 4
        }

        /// <summary>
        /// Out-of-range indices are ignored without a message. With five tabs, 4 selects DO force
        /// and 5 does nothing.
        /// </summary>
        public void ActivePage(int pageIndex)
        {
            // Guards against a negative or too-large index before it reaches SelectedTabIndex.
            if (pageIndex >= 0 && pageIndex < superTabControl.Tabs.Count)
            {
                superTabControl.SelectedTabIndex = pageIndex;
            }
        }
        #endregion

        #region 公共控件事件

        /// <summary>
        /// Runs each time the form becomes visible: the saved inputs are reloaded and monitoring
        /// starts. Hiding the form does not stop the worker; only FormClosing does.
        /// </summary>
        private void DebugRunForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                RestoreUIState();
                DebugMonitor_Run();
            }
        }

        /// <summary>
        /// Stops the monitor when the form closes. The close itself is never cancelled here.
        /// </summary>
        private void DebugRunForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DebugMonitor_Stop();
        }

        /// <summary>
        /// 恢复界面状态
        /// <remarks>初始化界面显示</remarks>
        /// </summary>
        private void RestoreUIState()
        {
            // Skips the restore before the window handle exists or after disposal.
            if (!this.IsHandleCreated || this.IsDisposed) return;

            // Selecting a tab here raises SelectedTabChanged, which writes the same ActiveDebug
            // value back.
            UpdateActiveDebug(theDebugData.ActiveDebug);

            // 速度环
            textBoxSpeedInsS.Text = theDebugData.SLoopData.SpeedIns;
            textBoxReverseTimeS.Text = theDebugData.SLoopData.ReverseTime;
            textBoxAccDecTimeS.Text = theDebugData.SLoopData.AccDecTime;
            // Only stored values 0 and 1 are applied as combo indices. Any other value leaves the
            // current selection as it is.
            if (theDebugData.SLoopData.InitialDirectonValue >= 0 && theDebugData.SLoopData.InitialDirectonValue <= 1)
            {
                comboBoxInitialDirectionS.SelectedIndex = theDebugData.SLoopData.InitialDirectonValue;
            }

            // 转矩环
            textBoxTorqueInsT.Text = theDebugData.TLoopData.TorqueIns;
            textBoxReverseTimeT.Text = theDebugData.TLoopData.ReverseTime;
            // Same 0..1 guard as the speed page, using the torque page's stored direction.
            if (theDebugData.TLoopData.InitialDirectionValue >= 0 && theDebugData.TLoopData.InitialDirectionValue <= 1)
            {
                comboBoxInitialDirectionT.SelectedIndex = theDebugData.TLoopData.InitialDirectionValue;
            }

            // 点动
            textBoxJogSpeed.Text = theDebugData.JogData.JogSpeed;
            // Converts the stored direction code back to a combo index: Forward selects 0, Reverse
            // selects 1, and any other value leaves the combo unchanged.
            if (theDebugData.JogData.JogDirectionValue == (int)JogDirecion.Forward)
            {
                comboBoxJogDirection.SelectedIndex = 0;
            }
            else if (theDebugData.JogData.JogDirectionValue == (int)JogDirecion.Reverse)
            {
                comboBoxJogDirection.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// 选择当前运行调试项目
        /// </summary>
        private void UpdateActiveDebug(uint debugType)
        {
            // Unknown codes leave the selected tab unchanged. The torque tab is selected only
            // while it is visible, so a hidden torque page never becomes current.
            switch (debugType)
            {
                case DebugData.SDEBUG:
                    superTabControl.SelectedTab = superTabItemSpeedLoop;
                    break;
                case DebugData.TDEBUG:
                    if (superTabItemTorqueLoop.Visible)
                    {
                        superTabControl.SelectedTab = superTabItemTorqueLoop;
                    }
                    break;
                case DebugData.JGDEBUG:
                    superTabControl.SelectedTab = superTabItemJog;
                    break;
                case DebugData.PADEBUG:
                    superTabControl.SelectedTab = superTabItemPolesAlign;
                    break;
                case DebugData.DODEBUG:
                    superTabControl.SelectedTab = superTabItemDoForce;
                    break;
            }
        }
        #endregion

        #region 界面更新和切换

        /// <summary>
        /// Records the chosen page in theDebugData.ActiveDebug so RestoreUIState reopens it later.
        /// The speed page is recorded only while the torque tab is visible; otherwise choosing it
        /// leaves ActiveDebug as it was.
        /// </summary>
        private void superTabControl_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Read from the control rather than from the event args. This handler also runs when
            // code sets SelectedTab in UpdateActiveDebug.
            SuperTabItem activeItem = superTabControl.SelectedTab;
            if (superTabItemTorqueLoop.Visible && activeItem.Equals(superTabItemSpeedLoop))
            {
                theDebugData.ActiveDebug = DebugData.SDEBUG;
            }
            else if (activeItem.Equals(superTabItemTorqueLoop))
            {
                theDebugData.ActiveDebug = DebugData.TDEBUG;
            }
            else if (activeItem.Equals(superTabItemJog))
            {
                theDebugData.ActiveDebug = DebugData.JGDEBUG;
            }
            else if (activeItem.Equals(superTabItemPolesAlign))
            {
                theDebugData.ActiveDebug = DebugData.PADEBUG;
            }
            else if (activeItem.Equals(superTabItemDoForce))
            {
                theDebugData.ActiveDebug = DebugData.DODEBUG;
            }
        }

        #endregion

        #region 调试,控件初始化

        /// <summary>
        /// Localizes four tab titles and builds the code-to-name table. Dictionary.Add throws on a
        /// repeated key, so this must run once, which only the constructor ensures.
        /// </summary>
        private void Initialize()
        {
            superTabItemTorqueLoop.Text = GetUiText("TorqueLoop");
            superTabItemSpeedLoop.Text = GetUiText("SpeedLoop");
            superTabItemJog.Text = GetUiText("Jog");
            superTabItemPolesAlign.Text = GetUiText("PolesAlign");

            // 调试对应的代码
            debugModeNames.Add((ushort)DebugMode.TorqueLoop, superTabItemTorqueLoop.Text);
            debugModeNames.Add((ushort)DebugMode.SpeedLoop, superTabItemSpeedLoop.Text);
            debugModeNames.Add((ushort)DebugMode.Jog, superTabItemJog.Text);
            debugModeNames.Add((ushort)DebugMode.PolesAlign, superTabItemPolesAlign.Text);
            debugModeNames.Add((ushort)DebugMode.DoForce, GetUiText("DoForce"));
            // Backup and update of slaves have no page here but get names, so a warning or status
            // line can still name them when the drive reports those codes.
            debugModeNames.Add((ushort)DebugMode.BackupSlaves, GetUiText("BackupSlaves"));
            debugModeNames.Add((ushort)DebugMode.UpdateSlaves, GetUiText("UpdateSlaves"));
        }

        #endregion

        #region 转矩环

        /// <summary>
        /// 初始化转矩环页控件
        /// </summary>
        private void InitializeTorqueLoop()
        {
            // The first entry of InitialDirectionValuesT is used directly as the combo index, so
            // that value must be a valid index into InitialDirectionTextsT.
            comboBoxInitialDirectionT.Items.AddRange(DebugParams.InitialDirectionTextsT);
            comboBoxInitialDirectionT.SelectedIndex = DebugParams.InitialDirectionValuesT[0];
            buttonGainSettingT.Text = GetUiText("GainConfig");
            buttonStopT.Text = GetUiText("DoForceStop");
            buttonStartT.Text = GetUiText("DoForceStart");
            
            // 控件标签
            labelInitialDirectionT.Text = GetUiText("InitialDir");
            labelReverseTimeT.Text = GetUiText("TurnTime");
            labelTorqueInsT.Text = GetUiText("Ain_TorqueIns");

            // 用TextBox兼作简易BaloonTip
            string tipString = GetParamNoteString(theDebugParams.TorqueInsAddressT);
            // Each tooltip shows the note text of the parameter that the control is written to.
            SetTooltipText(textBoxTorqueInsT, tipString);

            tipString = GetParamNoteString(theDebugParams.ReverseTimeAddressT);
            SetTooltipText(textBoxReverseTimeT, tipString);

            tipString = GetParamNoteString(theDebugParams.InitDirectionAddressT);
            SetTooltipText(comboBoxInitialDirectionT, tipString);
        }

        /// <summary>
        /// The raw text is saved to the project on every keystroke. The numeric value is stored
        /// only when Start passes validation.
        /// </summary>
        private void textBoxTorqueInsT_TextChanged(object sender, EventArgs e)
        {
            theDebugData.TLoopData.TorqueIns = textBoxTorqueInsT.Text;
        }

        private void textBoxReverseTimeT_TextChanged(object sender, EventArgs e)
        {
            theDebugData.TLoopData.ReverseTime = textBoxReverseTimeT.Text;
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice, so the selected index here is a
        /// real item index.
        /// </summary>
        private void comboBoxInitialDirectionT_SelectionChangeCommitted(object sender, EventArgs e)
        {
            theDebugData.TLoopData.InitialDirectionValue = (ushort)comboBoxInitialDirectionT.SelectedIndex;
            if (comboBoxInitialDirectionT.SelectedItem != null)
            {
                // Saves the display text next to the index.
                theDebugData.TLoopData.InitialDirection = comboBoxInitialDirectionT.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// 转矩环调试启动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonStartT_Click(object sender, EventArgs e)
        {
            // Checks run in order: torque instruction, then reverse time, then direction. The
            // first failure shows its own message and returns before any conversion or drive
            // write.
            uint paramAddress = theDebugParams.TorqueInsAddressT;
            string valueString = textBoxTorqueInsT.Text;
            if (!CheckTorqueInsValueStringT(paramAddress, valueString)) return;

            paramAddress = theDebugParams.ReverseTimeAddressT;
            valueString = textBoxReverseTimeT.Text;
            if (!CheckReverseTimeValueStringT(paramAddress, valueString)) return;

            paramAddress = theDebugParams.InitDirectionAddressT;
            int directionIndex = comboBoxInitialDirectionT.SelectedIndex;
            if (!CheckInitialDirectionValueStringT(paramAddress, directionIndex)) return;

            // 获得数值
            byte[] torqueInsValue = ParamValueStringToBytes(textBoxTorqueInsT.Text, theDebugParams.TorqueInsAddressT);
            // Converted according to each parameter's data type from the metadata, not a fixed
            // width.
            byte[] reverseTimeValue = ParamValueStringToBytes(textBoxReverseTimeT.Text, theDebugParams.ReverseTimeAddressT);
            // Maps the combo index through InitialDirectionValuesT, so the drive receives the
            // table value and not the index.
            byte[] initDirectionValue = InitialDirectionValueT(comboBoxInitialDirectionT.SelectedIndex);

            // 记忆到工程文件
            TLoopDebugData tLoopData = theDebugData.TLoopData;
            // Values are stored in the project before the drive write, so they persist even if the
            // write below fails.
            tLoopData.TorqueInsValue = BytesConverter.ToUInt16(torqueInsValue);
            tLoopData.ReverseTimeValue = BytesConverter.ToUInt16(reverseTimeValue);
            tLoopData.InitialDirectionValue = BytesConverter.ToUInt16(initDirectionValue);

            // 写入驱动器
            WriteStartTorqueLoopCommand(torqueInsValue, reverseTimeValue, initDirectionValue);
        }

        /// <summary>
        /// Writes all three torque parameters in one block starting at TorqueInsAddressT, which
        /// relies on them sitting at consecutive addresses in this order. Example: three 2-byte
        /// values give totalLen 6 at offsets 0, 2 and 4.
        /// </summary>
        private void WriteStartTorqueLoopCommand(byte[] torqueInsValue, byte[] reverseTimeValue, byte[] initDirectionValue)
        {
            // The mode is read from the drive first, so nothing is written while another mode
            // runs.
            if (!StartTorque_CheckDebugMode()) return;

            // 调试参数按地址连续
            uint totalLen = (uint)(torqueInsValue.Length + reverseTimeValue.Length + initDirectionValue.Length);
            byte[] totalBytes = new byte[totalLen];
            Array.Copy(torqueInsValue, 0, totalBytes, 0, torqueInsValue.Length);
            Array.Copy(reverseTimeValue, 0, totalBytes, torqueInsValue.Length, reverseTimeValue.Length);
            Array.Copy(initDirectionValue, 0, totalBytes, torqueInsValue.Length + reverseTimeValue.Length, initDirectionValue.Length);

            // If the parameter block fails, the start code is never sent and the drive is not
            // switched into torque mode.
            if (!WriteParameter(theDebugParams.TorqueInsAddressT, totalLen, totalBytes)) return;

            // 启动
            if (!WriteStartCommand((ushort)DebugMode.TorqueLoop)) return;
            // Starts the monitor so the new state shows up; it does nothing if the worker is
            // already running.
            DebugMonitor_Run();
        }

        private bool StartTorque_CheckDebugMode()
        {
            return Start_CheckDebugMode((ushort)DebugMode.TorqueLoop);
        }

        /// <summary>
        /// Three checks share one message: empty text, format for the parameter's data type, and
        /// range against the parameter's min/max.
        /// </summary>
        private bool CheckTorqueInsValueStringT(uint paramAddress, string valueString)
        {
            if (string.IsNullOrEmpty(valueString))
            {
                ShowErrorMessage("Dbg_TorqueInsError");
                return false;
            }

            if (!CheckParamValueStringFormat(valueString, paramAddress))
            {
                ShowErrorMessage("Dbg_TorqueInsError");
                return false;
            }

            if (!CheckParamValueStringRange(valueString, paramAddress))
            {
                ShowErrorMessage("Dbg_TorqueInsError");
                return false;
            }
            return true;
        }

        private bool CheckReverseTimeValueStringT(uint paramAddress, string valueString)
        {
            if (string.IsNullOrEmpty(valueString))
            {
                ShowErrorMessage("Dbg_ReverseTimeError");
                return false;
            }

            if (!CheckParamValueStringFormat(valueString, paramAddress))
            {
                ShowErrorMessage("Dbg_ReverseTimeError");
                return false;
            }

            if (!CheckParamValueStringRange(valueString, paramAddress))
            {
                ShowErrorMessage("Dbg_ReverseTimeError");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only -1, meaning no selection, is rejected. Any other index is later looked up in
        /// InitialDirectionValuesT.
        /// </summary>
        private bool CheckInitialDirectionValueStringT(uint paramAddress, int initDirectionValueIndex)
        {
            if (initDirectionValueIndex == -1)
            {
                ShowErrorMessage("Dbg_InitialDirectionError");
                return false;
            }
            return true;
        }

        private void buttonStopT_Click(object sender, EventArgs e)
        {
            WriteStopTorqueLoopCommand();
        }

        /// <summary>
        /// Stop sequence: confirm through Stop_CheckDebugMode that another known mode is not
        /// running, write the Stop code, then make sure monitoring runs to show the result.
        /// </summary>
        private void WriteStopTorqueLoopCommand()
        {
            if (!Stop_CheckDebugMode((ushort)DebugMode.TorqueLoop)) return;

            if (!WriteStopCommand()) return;
            DebugMonitor_Run();
        }

        /// <summary>
        /// Nothing happens when no host has subscribed. Otherwise the host receives this axis so it
        /// can open gain settings for it.
        /// </summary>
        private void buttonGainSettingT_Click(object sender, EventArgs e)
        {
            if (ActivateGainSetting != null)
            {
                ActivateFormEventArgs actEventArgs = new ActivateFormEventArgs();
                actEventArgs.AxisInfoObject = theAxisInfo;
                ActivateGainSetting(sender, actEventArgs);
            }
        }

        #endregion

        #region 速度环

        /// <summary>
        /// 初始化速度环页控件
        /// </summary>
        private void InitializeSpeedLoop()
        {
            comboBoxInitialDirectionS.Items.AddRange(DebugParams.InitialDirectionTextsS);
            // As on the torque page, the first value of InitialDirectionValuesS doubles as the
            // combo index.
            comboBoxInitialDirectionS.SelectedIndex = DebugParams.InitialDirectionValuesS[0];

            labelSpeedInsS.Text = GetUiText("Ain_SpeedIns");
            labelReverseTimeS.Text = GetUiText("TurnTime");
            labelInitialDirectionS.Text = GetUiText("InitialDir");

            buttonStartS.Text = GetUiText("DoForceStart");
            buttonStopS.Text = GetUiText("DoForceStop");
            buttonGainSettingS.Text = GetUiText("GainConfig");
            labelAccDecTimeS.Text = GetUiText("AcDcTime");

            // 用TextBox兼作简易BaloonTip
            string tipString = GetParamNoteString(theDebugParams.SpeedInsAddressS);
            tipString = GetParamNoteString(theDebugParams.ReverseTimeAddressS);
            // Sets the tooltips of the reverse time box, the acc/dec time box and the direction
            // combo from their parameters' notes.
            SetTooltipText(textBoxReverseTimeS, tipString);

            tipString = GetParamNoteString(theDebugParams.AccDecTimeAddressS);
            SetTooltipText(textBoxAccDecTimeS, tipString);

            tipString = GetParamNoteString(theDebugParams.InitDirectionAddressS);
            SetTooltipText(comboBoxInitialDirectionS, tipString);
        }

        private void textBoxSpeedInsS_TextChanged(object sender, EventArgs e)
        {
            // Raw text is saved as typed; numbers are stored only on a validated Start.
            theDebugData.SLoopData.SpeedIns = textBoxSpeedInsS.Text;
        }

        private void textBoxReverseTimeS_TextChanged(object sender, EventArgs e)
        {
            theDebugData.SLoopData.ReverseTime = textBoxReverseTimeS.Text;
        }

        private void textBoxAccDecTimeS_TextChanged(object sender, EventArgs e)
        {
            theDebugData.SLoopData.AccDecTime = textBoxAccDecTimeS.Text;
        }

        private void comboBoxInitialDirectionS_SelectionChangeCommitted(object sender, EventArgs e)
        {
            theDebugData.SLoopData.InitialDirectonValue = (ushort)comboBoxInitialDirectionS.SelectedIndex;
            if (comboBoxInitialDirectionS.SelectedItem != null)
            {
                theDebugData.SLoopData.InitialDirection = comboBoxInitialDirectionS.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Validation order is speed instruction, reverse time, acc/dec time, then direction. Any
        /// failure shows a message and aborts before conversion.
        /// </summary>
        private void buttonStartS_Click(object sender, EventArgs e)
        {
            uint paramAddress = theDebugParams.SpeedInsAddressS;
            string valueString = textBoxSpeedInsS.Text;
            if (!CheckSpeedInsValueStringS(paramAddress, valueString)) return;

            paramAddress = theDebugParams.ReverseTimeAddressS;
            valueString = textBoxReverseTimeS.Text;
            if (!CheckReverseTimeValueStringS(paramAddress, valueString)) return;

            paramAddress = theDebugParams.AccDecTimeAddressS;
            valueString = textBoxAccDecTimeS.Text;
            if (!CheckAccDecTimeValueStringS(paramAddress, valueString)) return;

            paramAddress = theDebugParams.InitDirectionAddressS;
            int directionIndex = comboBoxInitialDirectionS.SelectedIndex;
            if (!CheckInitialDirectionValueStringS(paramAddress, directionIndex)) return;


            // Each value is converted by its parameter's data type before it is stored and
            // written.
            byte[] speedInsValue = ParamValueStringToBytes(textBoxSpeedInsS.Text, theDebugParams.SpeedInsAddressS);
            byte[] reverseTimeValue = ParamValueStringToBytes(textBoxReverseTimeS.Text, theDebugParams.ReverseTimeAddressS);
            byte[] accDecTimeValue = ParamValueStringToBytes(textBoxAccDecTimeS.Text, theDebugParams.AccDecTimeAddressS);
            byte[] initDirectionValue = InitialDirectionValueS(comboBoxInitialDirectionS.SelectedIndex);

            // 记忆到工程文件
            SLoopDebugData sLoopData = theDebugData.SLoopData;
            // Stored in the project before the write, as on the torque page.
            sLoopData.SpeedInsValue = BytesConverter.ToUInt16(speedInsValue);
            sLoopData.ReverseTimeValue = BytesConverter.ToUInt16(reverseTimeValue);
            sLoopData.AccDecTimeValue = BytesConverter.ToUInt16(accDecTimeValue);
            sLoopData.InitialDirectonValue = BytesConverter.ToUInt16(initDirectionValue);

            // The callee's parameter list puts acc/dec time before reverse time. The arguments
            // here follow that order, and the callee assembles the block in its own order.
            WriteStartSpeedLoopCommand(speedInsValue, accDecTimeValue, reverseTimeValue, initDirectionValue);
        }

        /// <summary>
        /// The block starts at InitDirectionAddressS and is laid out as direction, speed
        /// instruction, reverse time, acc/dec time. With four 2-byte values that gives offsets 0,
        /// 2, 4, 6 and totalLen 8.
        /// </summary>
        private void WriteStartSpeedLoopCommand(byte[] speedInsValue, byte[] accDecTimeValue, byte[] reverseTimeValue, byte[] initDirectionValue)
        {
            if (!StartSpeed_CheckDebugMode()) return;

            uint totalLen = (uint)(initDirectionValue.Length + speedInsValue.Length + reverseTimeValue.Length + accDecTimeValue.Length);
            byte[] totalVallue = new byte[totalLen];
            Array.Copy(initDirectionValue, 0, totalVallue, 0, initDirectionValue.Length);
            Array.Copy(speedInsValue, 0, totalVallue, initDirectionValue.Length, speedInsValue.Length);
            Array.Copy(reverseTimeValue, 0, totalVallue, initDirectionValue.Length + speedInsValue.Length, reverseTimeValue.Length);
            Array.Copy(accDecTimeValue, 0, totalVallue, initDirectionValue.Length + speedInsValue.Length + reverseTimeValue.Length, accDecTimeValue.Length);

            if (!WriteParameter(theDebugParams.InitDirectionAddressS, totalLen, totalVallue)) return;

            // 启动
            if (!WriteStartCommand((ushort)DebugMode.SpeedLoop)) return;
            DebugMonitor_Run();
        }

        private bool StartSpeed_CheckDebugMode()
        {
            return Start_CheckDebugMode((ushort)DebugMode.SpeedLoop);
        }

        /// <summary>
        /// After the format check, the speed must parse as UInt16 rather than pass the metadata
        /// range. "1500" passes, while "-1" and "70000" fail with the speed error.
        /// </summary>
        private bool CheckSpeedInsValueStringS(uint paramAddress, string valueString)
        {
            if (string.IsNullOrEmpty(valueString))
            {
                ShowErrorMessage("Dbg_SpeedInsError");
                return false;
            }

            if (!CheckParamValueStringFormat(valueString, paramAddress))
            {
                ShowErrorMessage("Dbg_SpeedInsError");
                return false;
            }

            ushort result = 0;
            if (!UInt16.TryParse(valueString, out result))
            {
                ShowErrorMessage("Dbg_SpeedInsError");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same three checks as the torque page's reverse time, against the speed page's
        /// reverse-time address.
        /// </summary>
        private bool CheckReverseTimeValueStringS(uint paramAddress, string valueString)
        {
            if (string.IsNullOrEmpty(valueString))
            {
                ShowErrorMessage("Dbg_ReverseTimeError");
                return false;
            }

            if (!CheckParamValueStringFormat(valueString, paramAddress))
            {
                ShowErrorMessage("Dbg_ReverseTimeError");
                return false;
            }

            if (!CheckParamValueStringRange(valueString, paramAddress))
            {
                ShowErrorMessage("Dbg_ReverseTimeError");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Empty, format and range checks, all reported with the acc/dec time error.
        /// </summary>
        private bool CheckAccDecTimeValueStringS(uint paramAddress, string valueString)
        {
            if (string.IsNullOrEmpty(valueString))
            {
                ShowErrorMessage("Dbg_AccDecTimeError");
                return false;
            }

            if (!CheckParamValueStringFormat(valueString, paramAddress))
            {
                ShowErrorMessage("Dbg_AccDecTimeError");
                return false;
            }

            if (!CheckParamValueStringRange(valueString, paramAddress))
            {
                ShowErrorMessage("Dbg_AccDecTimeError");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects only a missing selection (-1).
        /// </summary>
        private bool CheckInitialDirectionValueStringS(uint paramAddress, int initDirectionValueIndex)
        {
            if (initDirectionValueIndex == -1)
            {
                ShowErrorMessage("Dbg_InitialDirectionError");
                return false;
            }
            return true;
        }

        private void buttonStopS_Click(object sender, EventArgs e)
        {
            WriteStopSpeedLoopCommand();
        }

        /// <summary>
        /// Same stop sequence as the torque page, checked against SpeedLoop.
        /// </summary>
        private void WriteStopSpeedLoopCommand()
        {
            if (!Stop_CheckDebugMode((ushort)DebugMode.SpeedLoop)) return;

            if (!WriteStopCommand()) return;
            DebugMonitor_Run();
        }

        private void buttonGainSettingS_Click(object sender, EventArgs e)
        {
            if (ActivateGainSetting != null)
            {
                ActivateFormEventArgs actEventArgs = new ActivateFormEventArgs();
                actEventArgs.AxisInfoObject = theAxisInfo;
                ActivateGainSetting(sender, actEventArgs);
            }
        }

        #endregion

        #region 点动

        /// <summary>
        /// Fills the jog direction items without selecting one; RestoreUIState selects one later
        /// from the saved direction.
        /// </summary>
        private void InitializeJog()
        {
            comboBoxJogDirection.Items.AddRange(DebugParams.JogDirectionItems);

            labelJogSpeed.Text = GetUiText("JogSpeed");
            labelJogDirection.Text = GetUiText("JogDirection");
            buttonStartJog.Text = GetUiText("DoForceStart");
            buttonStopJog.Text = GetUiText("DoForceStop");

            // 用TextBox兼作简易BaloonTip
            string tipString = GetParamNoteString(theDebugParams.PJogSpeedAddress) + "\n" + GetParamNoteString(theDebugParams.NJogSpeedAddress);
            // The direction combo's tooltip shows the jog control parameter's note.
            tipString = GetParamNoteString(theDebugParams.JogControlAddress);
            SetTooltipText(comboBoxJogDirection, tipString);
        }

        private void textBoxJogSpeed_TextChanged(object sender, EventArgs e)
        {
            theDebugData.JogData.JogSpeed = textBoxJogSpeed.Text;
        }

        /// <summary>
        /// Index 0 stores Forward and 1 stores Reverse; any other index leaves the saved direction
        /// value alone. The item text is saved separately.
        /// </summary>
        private void comboBoxJogDirection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int index = comboBoxJogDirection.SelectedIndex;
            if (index == 0)
            {
                theDebugData.JogData.JogDirectionValue = (ushort)JogDirecion.Forward;
            }
            else if (index == 1)
            {
                theDebugData.JogData.JogDirectionValue = (ushort)JogDirecion.Reverse;
            }

            if (comboBoxJogDirection.SelectedItem != null)
            {
                theDebugData.JogData.JogDirection = comboBoxJogDirection.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// The direction index picks both the speed parameter (positive or negative jog speed) and
        /// the direction code from JogDirectionValues. With no selection, speedAddress and
        /// direction stay 0, and the direction check rejects 0 unless 0 is one of
        /// JogDirectionValues.
        /// </summary>
        private void buttonStartJog_Click(object sender, EventArgs e)
        {
            int index = comboBoxJogDirection.SelectedIndex;
            uint speedAddress = 0;
            ushort direction = 0;
            if (index == 0)
            {
                speedAddress = theDebugParams.PJogSpeedAddress;
                direction = DebugParams.JogDirectionValues[index];
            }
            else if (index == 1)
            {
                speedAddress = theDebugParams.NJogSpeedAddress;
                direction = DebugParams.JogDirectionValues[index];
            }

            uint paramAddress = theDebugParams.JogControlAddress;
            // Direction is checked before speed, so with no selection the user sees the direction
            // error first.
            if (!CheckJogDirectionValue(paramAddress, direction)) return;

            string valueString = textBoxJogSpeed.Text;
            if (!CheckJogSpeedValueString(speedAddress, valueString)) return;

            // Converted by the data type of the chosen speed parameter.
            byte[] speed = ParamValueStringToBytes(valueString, speedAddress);
            byte[] directionBytes = JogDirectionValueToBytes(direction);

            // Reads the first two bytes of the converted speed, whatever that parameter's width.
            theDebugData.JogData.JogSpeedValue = BitConverter.ToUInt16(speed, 0);
            theDebugData.JogData.JogDirectionValue = direction;

            WriteStartJogCommand(speedAddress, speed, directionBytes);
        }

        /// <summary>
        /// After the format check the speed must parse as UInt16, so "0" through "65535" pass and
        /// negative input fails.
        /// </summary>
        private bool CheckJogSpeedValueString(uint address, string valueString)
        {
            if (string.IsNullOrEmpty(valueString))
            {
                ShowErrorMessage("Dbg_JogSpeedError");
                return false;
            }

            if (!CheckParamValueStringFormat(valueString, address))
            {
                ShowErrorMessage("Dbg_JogSpeedError");
                return false;
            }

            ushort result = 0;
            if (!UInt16.TryParse(valueString, out result))
            {
                ShowErrorMessage("Dbg_JogSpeedError");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts only codes listed in JogDirectionValues; the address is not consulted.
        /// </summary>
        private bool CheckJogDirectionValue(uint address, ushort direction)
        {
            List<ushort> directionCodes = new List<ushort>();
            directionCodes.AddRange(DebugParams.JogDirectionValues);

            if (!directionCodes.Contains(direction))
            {
                ShowErrorMessage("Dbg_JogDirectionError");
                return false;
            }
            return true;
        }

        /// <summary>
        /// BitConverter uses the machine's byte order, which the other 2-byte writes in this form
        /// also rely on.
        /// </summary>
        private byte[] JogDirectionValueToBytes(ushort directionValue)
        {
            return BitConverter.GetBytes(directionValue);
        }

        /// <summary>
        /// Writes the speed, then the Jog start code, then the direction to the jog control
        /// parameter. A failed step skips everything after it, so a failed start never writes a
        /// direction.
        /// </summary>
        private void WriteStartJogCommand(uint speedAddress, byte[] speed, byte[] direction)
        {
            // 检查在运行"保存"等状态时, 点击Start不能运行, 也不能写参数, 报错后返回界面
            if (!StartJog_CheckDebugMode()) return;

            // 速度调试
            if (!WriteParameter(speedAddress, 2, speed)) return;

            // 点动
            if (!WriteStartCommand((ushort)DebugMode.Jog)) return;
            if (!WriteParameter(theDebugParams.JogControlAddress, 2, direction)) return;

            DebugMonitor_Run();
        }

        /// <summary>
        /// Unlike Start_CheckDebugMode, this accepts Jog already running. A second Start during a
        /// jog rewrites the speed and direction instead of being refused, and the monitor is not
        /// restarted here.
        /// </summary>
        private bool StartJog_CheckDebugMode()
        {
            byte[] readBytes = new byte[2];
            if (!ReadParameter(theDebugParams.DebugModeAddress, 2, readBytes)) return false;
            ushort runningCode = BitConverter.ToUInt16(readBytes, 0);
            // Any code other than None or Jog produces a warning naming the running mode, followed
            // by the stop-first hint.
            if (runningCode != (ushort)DebugMode.None && runningCode != (ushort)DebugMode.Jog)
            {
                string message = GetUiText("Executing") + "\"" + DebugModeName(runningCode) + "\"" + GetUiText("DebugRun") +
                    "\n" + GetUiText("Dbg_StopBeforeStart");
                ShowMessage(message, MessageIcon.Warning, MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        private void buttonStopJog_Click(object sender, EventArgs e)
        {
            WriteStopJogCommand();
        }

        /// <summary>
        /// Writes zero to the jog control parameter before the Stop code. If the mode check fails,
        /// nothing is written.
        /// </summary>
        private void WriteStopJogCommand()
        {
            if (!Stop_CheckDebugMode((ushort)DebugMode.Jog)) return;

            // A new two-byte array is all zeros.
            byte[] speedZero = new byte[2];
            if (!WriteParameter(theDebugParams.JogControlAddress, 2, speedZero)) return;

            if (!WriteStopCommand()) return;
            DebugMonitor_Run();
        }

        #endregion

        #region 极对准

        /// <summary>
        /// Pole alignment has no inputs, so only the button texts are localized.
        /// </summary>
        private void InitializePolesAlign()
        {
            buttonStartPolesAlign.Text = GetUiText("DoForceStart");
            buttonStopPolesAlign.Text = GetUiText("DoForceStop");
        }

        private void buttonStartPolesAlign_Click(object sender, EventArgs e)
        {
            WriteStartPolesAlignCommand();
        }

        /// <summary>
        /// Pole alignment writes no parameters: after the mode check it only sends the PolesAlign
        /// start code.
        /// </summary>
        private void WriteStartPolesAlignCommand()
        {
            if (!StartPolseAlign_CheckDebugMode()) return;

            if (!WriteStartCommand((ushort)DebugMode.PolesAlign)) return;
            DebugMonitor_Run();
        }

        private bool StartPolseAlign_CheckDebugMode()
        {
            return Start_CheckDebugMode((ushort)DebugMode.PolesAlign);
        }

        private void buttonStopPolesAlign_Click(object sender, EventArgs e)
        {
            WriteStopPolesAlignCommand();
        }

        private void WriteStopPolesAlignCommand()
        {
            if (!Stop_CheckDebugMode((ushort)DebugMode.PolesAlign)) return;

            if (!WriteStopCommand()) return;
            DebugMonitor_Run();
        }

        #endregion

        #region 数字IO强制页

        /// <summary>
        /// Eight DO port names go to the designer pane. Removing the handler before adding it keeps
        /// one subscription even if this runs twice.
        /// </summary>
        private void InitializeDoForce()
        {
            superTabItemDoForce.Text = GetUiText("DoForce");
            buttonStartDoForce.Text = GetUiText("DoForceStart");
            buttonStopDoForce.Text = GetUiText("DoForceStop");
            buttonDigitalIoMonitor.Text = GetUiText("DigitalIoMonitor");

            DOPortNames = new string[]
            {
                GetParamString("PortName_DO0"),
                GetParamString("PortName_DO1"),
                GetParamString("PortName_DO2"),
                GetParamString("PortName_DO3"),
                GetParamString("PortName_DO4"),
                GetParamString("PortName_DO5"),
                GetParamString("PortName_DO6"),
                GetParamString("PortName_DO7")
            };

            doForcePane.DO_SetNames(DOPortNames);
            doForcePane.ForcePort -= new EventHandler(doForcePane_ForcePort);
            doForcePane.ForcePort += new EventHandler(doForcePane_ForcePort);
        }

        /// <summary>
        /// Replaces the designer pane with the nine-port pane in the same slot, with the same name,
        /// bounds and tab index, and binds it to the same force handler.
        /// </summary>
        private void InitializeDoForce620()
        {
            superTabItemDoForce.Text = GetUiText("DoForce");
            buttonStartDoForce.Text = GetUiText("DoForceStart");
            buttonStopDoForce.Text = GetUiText("DoForceStop");
            buttonDigitalIoMonitor.Text = GetUiText("DigitalIoMonitor");

            superTabControlPanel5.Controls.Remove(doForcePane);
            // The old pane is hidden, so the Visible test in DebugMonitor_TaskEnd sends DO states
            // to doForcePane620.
            doForcePane.Hide();

            superTabControlPanel5.Controls.Add(doForcePane620);
            doForcePane620.Location = new System.Drawing.Point(19, 19);
            doForcePane620.Name = "doForcePane";
            doForcePane620.Size = new System.Drawing.Size(540, 216);
            doForcePane620.TabIndex = 5;

            DOPortNames = new string[]
            {
                GetParamString("PortName_DO0"),
                GetParamString("PortName_DO1"),
                GetParamString("PortName_DO2"),
                GetParamString("PortName_DO3"),
                GetParamString("PortName_DO4"),
                GetParamString("PortName_DO5"),
                GetParamString("PortName_DO6"),
                GetParamString("PortName_DO7"),
                GetParamString("PortName_DO8")
            };

            doForcePane620.DO_SetNames(DOPortNames);
            // Removing before adding keeps one subscription if this runs more than once.
            doForcePane620.ForcePort -= new EventHandler(doForcePane_ForcePort);
            doForcePane620.ForcePort += new EventHandler(doForcePane_ForcePort);
        }

        private void buttonStartDoForce_Click(object sender, EventArgs e)
        {
            WriteStartDoForceCommand();
        }

        /// <summary>
        /// DO force needs no parameters; after the mode check only the start code is written.
        /// </summary>
        private void WriteStartDoForceCommand()
        {
            if (!Start_CheckDebugMode((ushort)DebugMode.DoForce)) return;

            // 启动
            if (!WriteStartCommand((ushort)DebugMode.DoForce)) return;
            DebugMonitor_Run();
        }

        private void buttonStopDoForce_Click(object sender, EventArgs e)
        {
            WriteStopDoForceCommand();
        }

        private void WriteStopDoForceCommand()
        {
            // Checked against DoForce before the Stop code is written.
            if (!Stop_CheckDebugMode((ushort)DebugMode.DoForce)) return;

            if (!WriteStopCommand()) return;
            DebugMonitor_Run();
        }

        /// <summary>
        /// 输入输出端子监视
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDigitalIoMonitor_Click(object sender, EventArgs e)
        {
            // Does nothing without a subscriber; otherwise the host receives this axis.
            if (ActiveDigitalIoMonitor != null)
            {
                ActivateFormEventArgs args = new ActivateFormEventArgs();
                args.AxisInfoObject = theAxisInfo;
                ActiveDigitalIoMonitor(this, args);
            }
        }

        /// <summary>
        /// 强制输出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void doForcePane_ForcePort(object sender, EventArgs e)
        {
            // The pane raises the event with the clicked ButtonX as sender and the port's
            // DoForceParams in its Tag. The button is disabled during the write because
            // WaitCommFinish pumps messages, which would otherwise let a second click start
            // another write.
            ButtonX button = sender as ButtonX;
            if (button != null)
            {
                DoForceParams forceParams = button.Tag as DoForceParams;
                if (forceParams == null) return;
                button.Enabled = false;
                ForceOPort(forceParams.PortType, forceParams.Index, forceParams.On);
                button.Enabled = true;
            }
        }

        /// <summary>
        /// Only "DO" ports are forced; any other port type is ignored. The port's bit goes to
        /// offset 728 when switching on and 729 when switching off, plus the axis base. Example:
        /// turning port 2 on writes mask 4 to 728 + PnAddrBase. portIndex must be below
        /// U16_BitMask.Length (8, or 9 on 620 series).
        /// </summary>
        private void ForceOPort(string portType, int portIndex, bool forceValue)
        {
            ushort forcePortValue = U16_BitMask[portIndex];

            if (portType == "DO")
            {
                uint address = (uint)((forceValue ? 728 : 729) + theAxisInfo.PnAddrBase);
                byte[] writeBytes = BitConverter.GetBytes(forcePortValue);
                WriteParameter(address, 2, writeBytes);
            }
        }

        #endregion

        #region 获取字符信息

        /// <summary>
        /// 检查参数值字符串格式
        /// </summary>
        private bool CheckParamValueStringFormat(string valueString, uint paramAddress)
        {
            // The data type comes from the project's metadata for this address.
            ParameterInfo paramInfo = GetParameterInfo(paramAddress);
            return IsValidParamValueString(valueString, paramInfo.DataType);
        }

        /// <summary>
        /// All four integer types are checked as decimal integers and Single as a float. Any other
        /// data type fails the format check.
        /// </summary>
        private bool IsValidParamValueString(string valueString, uint dataType)
        {
            uint type = dataType;
            switch (type)
            {
                case ParameterDataType.UInt16:
                case ParameterDataType.UInt32:
                case ParameterDataType.Int16:
                case ParameterDataType.Int32:
                    return StringValidator.IsDecInt(valueString);
                case ParameterDataType.Single:
                    return StringValidator.IsSingle(valueString);
            }

            return false;
        }

        private bool CheckParamValueStringRange(string valueString, uint paramAddress)
        {
            ParameterInfo paramInfo = GetParameterInfo(paramAddress);
            return CheckParamValueRange(valueString, paramInfo);
        }

        /// <summary>
        /// Picks the range check by data type, using the metadata min/max. An unknown type fails
        /// the check.
        /// </summary>
        private bool CheckParamValueRange(string valueString, ParameterInfo paramInfo)
        {
            switch (paramInfo.DataType)
            {
                case ParameterDataType.UInt16:
                    return StringValidator.CheckValueRangeUInt16(valueString, paramInfo.MinValue, paramInfo.MaxValue);
                case ParameterDataType.UInt32:
                    return StringValidator.CheckValueRangeUInt32(valueString, paramInfo.MinValue, paramInfo.MaxValue);
                case ParameterDataType.Int16:
                    return StringValidator.CheckValueRangeInt16(valueString, paramInfo.MinValue, paramInfo.MaxValue);
                case ParameterDataType.Int32:
                    return StringValidator.CheckValueRangeInt32(valueString, paramInfo.MinValue, paramInfo.MaxValue);
                case ParameterDataType.Single:
                    return StringValidator.CheckValueRangeFloat(valueString, paramInfo.MinValue, paramInfo.MaxValue);
                default:
                    return false;
            }
        }

        private byte[] ParamValueStringToBytes(string valueString, uint paramAddress)
        {
            ParameterInfo paramInfo = GetParameterInfo(paramAddress);
            return ValueStringToBytes(valueString, paramInfo.DataType);
        }

        /// <summary>
        /// Integers are always parsed in base 10. An unknown data type yields null.
        /// </summary>
        private byte[] ValueStringToBytes(string valueString, uint dataType)
        {
            int fromBase = 10;
            switch (dataType)
            {
                case ParameterDataType.UInt16:
                    return StringConverter.ToUInt16A(valueString, fromBase);
                case ParameterDataType.UInt32:
                    return StringConverter.ToUInt32A(valueString, fromBase);
                case ParameterDataType.Int16:
                    return StringConverter.ToInt16A(valueString, fromBase);
                case ParameterDataType.Int32:
                    return StringConverter.ToInt32A(valueString, fromBase);
                case ParameterDataType.Single:
                    return StringConverter.ToSingleA(valueString);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The index must be valid for InitialDirectionValuesT; the start handler ensures it is not
        /// -1.
        /// </summary>
        private byte[] InitialDirectionValueT(int initDirectionValueIndex)
        {
            ushort directionValue = DebugParams.InitialDirectionValuesT[initDirectionValueIndex];
            return BitConverter.GetBytes(directionValue);
        }

        /// <summary>
        /// Same index-to-value mapping for the speed page, returning two bytes.
        /// </summary>
        private byte[] InitialDirectionValueS(int initDirectionValueIndex)
        {
            ushort directionValue = DebugParams.InitialDirectionValuesS[initDirectionValueIndex];
            return BitConverter.GetBytes(directionValue);
        }

        /// <summary>
        /// Returns null for unknown addresses; otherwise formats a copy of the default bytes
        /// according to the parameter's type.
        /// </summary>
        private string ParamDefaultValue(uint paramAddress)
        {
            ParameterInfo paramInfo = GetParameterInfo(paramAddress);
            if (paramInfo == null) return null;

            byte[] defaultValue = new byte[paramInfo.DefValue.Length];
            Array.Copy(paramInfo.DefValue, defaultValue, defaultValue.Length);

            return ParamValueToString(paramInfo.DataType, defaultValue);
        }

        /// <summary>
        /// Unknown types format as an empty string instead of throwing.
        /// </summary>
        private string ParamValueToString(uint dataType, byte[] paramValue)
        {
            switch (dataType)
            {
                case ParameterDataType.UInt16:
                    return BytesConverter.ToUInt16String(paramValue);
                case ParameterDataType.UInt32:
                    return BytesConverter.ToUInt32String(paramValue);
                case ParameterDataType.Int16:
                    return BytesConverter.ToInt16String(paramValue);
                case ParameterDataType.Int32:
                    return BytesConverter.ToInt32String(paramValue);
                case ParameterDataType.Single:
                    return BytesConverter.ToSingleString(paramValue);
                default:
                    return "";
            }
        }

        /// <summary>
        /// 根据调试编码取调试名称
        /// </summary>
        /// <param name="debugCode"></param>
        /// <returns></returns>
        private string DebugModeName(ushort debugCode)
        {
            // Codes without a name, such as alarm states, map to the undefined-debug text instead
            // of throwing KeyNotFoundException.
            if (!debugModeNames.ContainsKey(debugCode))
            {
                return GetUiText("Dbg_UndefinedDebug");
            }
            return debugModeNames[debugCode];
        }
        #endregion

        #region 调试按钮状态

        /// <summary>
        /// None enables every Start and disables every Stop. A known code disables everything and
        /// then enables that mode's Stop, plus Jog's Start for a jog. An unknown nonzero code
        /// enables every Stop. Example: SpeedLoop running leaves only buttonStopS enabled.
        /// </summary>
        private void Buttons_Update(ushort debugCode)
        {
            if (debugCode == (ushort)DebugMode.None)
            {
                StartButtons_Enable(true);
                StopButtons_Enable(false);
            }
            else
            {
                // 重置为都不能使用
                StartButtons_Enable(false);
                StopButtons_Enable(false);

                if (!debugModeNames.ContainsKey(debugCode))
                {
                    // 如报警则开启所有停止按钮?
                    StopButtons_Enable(true);
                }
                else
                {
                    // Start buttons are already off at this point, so only the Jog case changes
                    // anything here; the other cases set false again.
                    StartButtons_Update(debugCode);
                    StopButtons_Update(debugCode);
                }
            }
        }

        private void StartButtons_Enable(bool enable)
        {
            Button_Enable(buttonStartT, enable);
            Button_Enable(buttonStartS, enable);
            Button_Enable(buttonStartJog, enable);
            Button_Enable(buttonStartPolesAlign, enable);
            Button_Enable(buttonStartDoForce, enable);
        }

        private void StopButtons_Enable(bool enable)
        {
            Button_Enable(buttonStopT, enable);
            Button_Enable(buttonStopS, enable);
            Button_Enable(buttonStopJog, enable);
            Button_Enable(buttonStopPolesAlign, enable);
            Button_Enable(buttonStopDoForce, enable);
        }

        /// <summary>
        /// The Jog case keeps Start usable while jogging, matching StartJog_CheckDebugMode, which
        /// lets a running jog be restarted.
        /// </summary>
        private void StartButtons_Update(ushort debugCode)
        {
            switch (debugCode)
            {
                case (ushort)DebugMode.TorqueLoop:
                    Button_Enable(buttonStartT, false);
                    break;
                case (ushort)DebugMode.SpeedLoop:
                    Button_Enable(buttonStartS, false);
                    break;
                case (ushort)DebugMode.Jog:
                    Button_Enable(buttonStartJog, true);
                    break;
                case (ushort)DebugMode.PolesAlign:
                    Button_Enable(buttonStartPolesAlign, false);
                    break;
                case (ushort)DebugMode.DoForce:
                    Button_Enable(buttonStartDoForce, false);
                    break;
            }
        }

        private void StopButtons_Update(ushort debugCode)
        {
            switch (debugCode)
            {
                case (ushort)DebugMode.TorqueLoop:
                    Button_Enable(buttonStopT, true);
                    break;
                case (ushort)DebugMode.SpeedLoop:
                    Button_Enable(buttonStopS, true);
                    break;
                case (ushort)DebugMode.Jog:
                    Button_Enable(buttonStopJog, true);
                    break;
                case (ushort)DebugMode.PolesAlign:
                    Button_Enable(buttonStopPolesAlign, true);
                    break;
                case (ushort)DebugMode.DoForce:
                    Button_Enable(buttonStopDoForce, true);
                    break;
            }
        }

        /// <summary>
        /// Assigns only when the state differs, so each monitor cycle leaves unchanged buttons
        /// alone.
        /// </summary>
        private void Button_Enable(ButtonX button, bool enable)
        {
            if (button.Enabled != enable)
            {
                button.Enabled = enable;
            }
        }
        #endregion

        #region 调试监视线程

        /// <summary>
        /// 开始调试监视
        /// </summary>
        private void DebugMonitor_Run()
        {
            // One worker serves the whole form. Calling this while it runs does nothing, so every
            // command handler can call it freely.
            if (theDebugRunMonitorWorker.IsRunning) return;

            DebugRunWorkerParam workerParam = new DebugRunWorkerParam();
            workerParam.DrvInfo = theDrvProj.DrvInfo;
            workerParam.AxisInfoObject = theAxisInfo;
            workerParam.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            // The comm server that is active when monitoring starts is the one the worker uses for
            // this run.
            workerParam.TheCommServer = DriveCommService.GetActiveCommServer();
            workerParam.Data = theDebugRunData;

            workerParam.MonitorCycle = 50;
            // The worker keeps polling with these settings until DebugMonitor_Stop.
            theDebugRunMonitorWorker.Run(workerParam);
        }

        /// <summary>
        /// 停止调试监视
        /// </summary>
        private void DebugMonitor_Stop()
        {
            // Stop is called only while the worker is running.
            if (theDebugRunMonitorWorker.IsRunning)
            {
                theDebugRunMonitorWorker.Stop();
            }
        }

        private void LoadDebugRunMonitorWorker()
        {
            // Each handler below forwards its event to a UI-thread method through BeginInvoke.
            theDebugRunMonitorWorker = new DebugRunMonitorWorker();
            theDebugRunMonitorWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheDebugRunMonitorWorker_WorkStart);
            theDebugRunMonitorWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheDebugRunMonitorWorker_WorkEnd);
            theDebugRunMonitorWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(TheDebugRunMonitorWorker_MatchDriveInfoStart);
            theDebugRunMonitorWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(TheDebugRunMonitorWorker_MatchDriveInfoEnd);
            theDebugRunMonitorWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheDebugRunMonitorWorker_TaskEnd);
            theDebugRunMonitorWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheDebugRunMonitorWorker_HasException);
        }

        private void TheDebugRunMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // BeginInvoke needs a window handle. Events that arrive before the handle exists or
            // after disposal are dropped.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(DebugMonitor_WorkStart), e);
            }
        }

        /// <summary>
        /// Signature shared by all the UI-thread callbacks posted through BeginInvoke.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);
        private void DebugMonitor_WorkStart(DrvCommWorkerEventArgs e)
        {
        }

        private void TheDebugRunMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(DebugMonitor_WorkEnd), e);
            }
        }

        /// <summary>
        /// Shows the wait state on the status pane when the worker finishes.
        /// </summary>
        private void DebugMonitor_WorkEnd(DrvCommWorkerEventArgs e)
        {
            debugStatePane.Description = GetCommText("Comm_MatchDriveInfoStart");
            debugStatePane.StateValue = (int)CommState.Wait;
        }

        /// <summary>
        /// 比较开始时，启动"比较中"的监视
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TheDebugRunMonitorWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(DebugMonitor_MatchDriveInfoStart), e);
            }
        }

        /// <summary>
        /// Status text while the drive information is being compared.
        /// </summary>
        private void DebugMonitor_MatchDriveInfoStart(DrvCommWorkerEventArgs e)
        {
            // <remarks>等待"比较中"的显示界面完成</remarks>
            debugStatePane.Description = GetUiText("Comm_MatchDriveInfoStart");
            debugStatePane.StateValue = (int)CommState.Wait;
        }

        /// <summary>
        /// 比较结束时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TheDebugRunMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(DebugMonitor_MatchDriveInfoEnd), e);
            }
        }

        private void DebugMonitor_MatchDriveInfoEnd(DrvCommWorkerEventArgs e)
        {
            // 比较结束
            if (e.TheCommStatus != 10000u)
            {
                // Any status other than 10000, which ReadParameter also treats as success, resets
                // the buttons to the idle layout. Status 13000 gets the device mismatch text;
                // every other status gets the generic comm error.
                Buttons_Update((ushort)DebugMode.None);
                if (e.TheCommStatus == 13000u)
                {
                    debugStatePane.Description = GetCommText("Comm_MatchDeviceInfoError");
                    debugStatePane.StateValue = (int)CommState.Bad;
                }
                else
                {
                    debugStatePane.Description = GetCommText("Comm_CommError");
                    debugStatePane.StateValue = (int)CommState.Bad;
                }
            }
            else
            {
                // <remarks>等待"比较结束"的显示界面完成</remarks>
                debugStatePane.Description = GetCommText("Comm_MatchDeviceInfoAck");
                debugStatePane.StateValue = (int)CommState.Bad;
            }
        }

        private void TheDebugRunMonitorWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(DebugMonitor_TaskEnd), e);
            }
        }

        /// <summary>
        /// Main per-cycle update. On an OK result it sets the status text, steps the state
        /// indicator, decodes the DO bits and refreshes the buttons; any other result resets the
        /// buttons and shows a comm error.
        /// </summary>
        private void DebugMonitor_TaskEnd(DrvCommWorkerEventArgs e)
        {
            // 通信正常时
            if (e.Task.Result == DrvCommTaskResult.OK)
            {
                // Pn1500 holds the mode code the drive reports as running.
                if (theDebugRunData == null) return;
                ushort debugCode = theDebugRunData.Pn1500;

                // 报警时, 设置等待消除报警信息
                if (theDebugRunData.Pn1200 != 0 && theDebugRunData.Pn1200 != (int)WarningCode.jL003 && theDebugRunData.Pn1200 != (int)WarningCode.jL009)
                {
                    // A nonzero Pn1200 other than jL003 and jL009 replaces the mode text with the
                    // clear-alarm-to-exit message.
                    debugStatePane.Description = GetUiText("Dbg_AlarmToExitDebug");
                }
                else
                {
                    // 未调试时
                    if (debugCode == (ushort)DebugMode.None)
                    {
                        debugStatePane.Description = GetUiText("Dbg_DebugStopped");
                    }
                    else
                    {
                        // Names the running mode through DebugModeName, so unnamed codes show the
                        // undefined-debug text.
                        debugStatePane.Description = GetUiText("Dbg_Executing") + "【" + DebugModeName(debugCode) + "】" + GetUiText("DebugRun");
                    }
                }

                // 显示动换状态
                debugStatePane.StateValue += 1;

                // Example: Pn726 = 0x0005 sets ports 0 and 2 on and the rest off.
                for (int i = 0; i < DoStateItems.Length; i++)
                {
                    DoStateItems[i] = (theDebugRunData.Pn726 & U16_BitMask[i]) != 0 ? true : false;
                }

                // Whichever pane is visible receives the states. After InitializeDoForce620 hides
                // the designer pane, the states go to doForcePane620.
                if (doForcePane.Visible)
                {
                    doForcePane.DO_SetPortsState(DoStateItems);
                    doForcePane.RefreshPorts();
                }
                else
                {
                    doForcePane620.DO_SetPortsState(DoStateItems);
                    doForcePane620.RefreshPorts();
                }
                    
                // Buttons follow the drive's running code on every successful cycle, so they also
                // track modes started or stopped elsewhere.
                Buttons_Update(debugCode);
            }
            // 通信异常时
            else
            {
                // A failed cycle falls back to the idle button layout.
                Buttons_Update((ushort)DebugMode.None);
                debugStatePane.Description = GetCommText("Comm_CommError");
                debugStatePane.StateValue = (int)CommState.Wait;
            }
        }

        private void TheDebugRunMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(DebugMonitor_HasException), e);
            }
        }

        private void DebugMonitor_HasException(DrvCommWorkerEventArgs e)
        {
            // On a worker exception the buttons return to the idle layout and a comm error is
            // shown.
            Buttons_Update((ushort)DebugMode.None);
            debugStatePane.Description = GetCommText("Comm_CommError");
            debugStatePane.StateValue = (int)CommState.Wait;
        }

        #endregion

        #region 调试命令

        /// <summary>
        /// Writing the mode code to DebugModeAddress is what starts that mode on the drive.
        /// </summary>
        private bool WriteStartCommand(ushort cmdCode)
        {
            byte[] bytes = BitConverter.GetBytes(cmdCode);
            return WriteParameter(theDebugParams.DebugModeAddress, 2, bytes);
        }

        private bool WriteStopCommand()
        {
            // Stopping writes the Stop code to the same mode address.
            byte[] bytes = BitConverter.GetBytes((ushort)DebugMode.Stop);
            return WriteParameter(theDebugParams.DebugModeAddress, 2, bytes);
        }

        /// <summary>
        /// 启动或保存, 确认:0 调试中:停止重启/停止退出
        /// </summary>
        /// <param name="modeCode"></param>
        /// <returns>一致且未调试时允许启动, 一致且调试中禁止启动监视, 其余调试模式反回停止操作</returns>
        private bool Start_CheckDebugMode(ushort modeCode)
        {
            // Trace: a failed read returns false, with the error already shown by ReadParameter.
            // None returns true. The same mode warns without the stop hint, starts the monitor and
            // returns false. Any other mode warns with the stop-first hint and returns false.
            byte[] readBytes = new byte[2];
            if (!ReadParameter(theDebugParams.DebugModeAddress, 2, readBytes)) return false;
            ushort runningCode = BitConverter.ToUInt16(readBytes, 0);
            if (runningCode != (ushort)DebugMode.None)
            {
                string message = GetUiText("Dbg_Executing") + "\"" + DebugModeName(runningCode) + "\"" + GetUiText("DebugRun") + (runningCode == modeCode ? "" : "\n" + GetUiText("Dbg_StopBeforeStart"));
                ShowMessage(message, MessageIcon.Warning, MessageBoxButtons.OK);
            }

            if (runningCode == modeCode)
            {
                DebugMonitor_Run();
                return false;
            }
            if (runningCode != (ushort)DebugMode.None)
            {
                return false;
            }

            return true;
        }

        private bool Stop_CheckDebugMode(ushort modeCode)
        {
            // Returns false only when another mode that debugModeNames knows is running. The same
            // mode, or any code missing from the seven names added in Initialize, lets the Stop go
            // ahead.
            byte[] readBytes = new byte[2];
            if (!ReadParameter(theDebugParams.DebugModeAddress, 2, readBytes)) return false;
            ushort runningCode = BitConverter.ToUInt16(readBytes, 0);

            if (modeCode != runningCode)
            {
                if (debugModeNames.ContainsKey(runningCode))
                {
                    // The warning names the mode the user tried to stop, not the one actually
                    // running.
                    string message = GetUiText("Dbg_NotExecuting") + "\"" + DebugModeName(modeCode) + "\"" + GetUiText("DebugRun");
                    ShowWarningMessage(message);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sends the write request as [device serial, address, length] and polls for completion.
        /// Completion 20013 is followed by reading a 4-byte buffer, whose return becomes the
        /// status. Only 10100 counts as success; any other status shows an error.
        /// </summary>
        private bool WriteParameter(uint paramAddress, uint length, byte[] data)
        {
            CommServer theCommServer = DriveCommService.GetActiveCommServer();

            // Each exchange logs in for its own comm ID and logs out after the buffer read.
            uint commID = theCommServer.LogIn();
            uint[] addressInfo = { theDrvProj.DataMgr.CommSetInfo.DeviceSn, paramAddress, length };
            theCommServer.WritePn(commID, addressInfo, data);
            uint status = WaitCommFinish(theCommServer, commID);
            if (status == 20013u)
            {
                byte[] readBytes = new byte[4];
                status = theCommServer.ReadBuffer(commID, 1, readBytes);
            }
            theCommServer.LogOut(commID);

            if (status != 10100u)
            {
                ShowCommErrorMessage(status);
            }

            return status == 10100u;
        }

        /// <summary>
        /// Same request-and-poll pattern as WriteParameter, but the completion buffer fills data
        /// with length bytes, and success is 10000.
        /// </summary>
        private bool ReadParameter(uint paramAddress, uint length, byte[] data)
        {
            CommServer theCommServer = DriveCommService.GetActiveCommServer();

            uint commID = theCommServer.LogIn();
            uint[] addressInfo = { theDrvProj.DataMgr.CommSetInfo.DeviceSn, paramAddress, length };
            theCommServer.ReadPn(commID, addressInfo);
            uint status = WaitCommFinish(theCommServer, commID);
            if (status == 20013u)
            {
                status = theCommServer.ReadBuffer(commID, length, data);
            }
            theCommServer.LogOut(commID);

            if (status != 10000u)
            {
                ShowCommErrorMessage(status);
            }

            return status == 10000u;
        }

        /// <summary>
        /// Polls ReadStatus until it reports 20013. More than 1000 ms on Environment.TickCount, or
        /// a null server, ends the wait with 10300. The int subtraction still gives the right
        /// elapsed time when TickCount wraps.
        /// </summary>
        private uint WaitCommFinish(CommServer commServer, uint commID)
        {
            uint result = 0;
            int startTime = Environment.TickCount;
            int endTime;
            while (true)
            {
                // Pumps the message loop while waiting, so clicks and posted monitor callbacks can
                // run in the middle of a drive exchange.
                Application.DoEvents();

                if (commServer == null)
                {
                    result = 10300u;
                    break;
                }

                result = commServer.ReadStatus(commID);
                if (result == 20013u) break;

                endTime = Environment.TickCount;
                if ((endTime - startTime) > 1000)
                {
                    result = 10300u;
                    break;
                }
            }
            return result;
        }

        #endregion

        #region 获取字符信息

        private ParameterInfo GetParameterInfo(uint paramAddress)
        {
            // Metadata comes from the project's parameter manager, keyed by address.
            return theDrvProj.ParamInfoMgr.Get(paramAddress);
        }

        private string GetUiText(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }

        private string GetParamString(string stringName)
        {
            return LanguageManager.GetParamString(stringName);
        }

        private string GetParamNoteString(uint paramAddress)
        {
            // Looks up the address in ParametersText.Notes to get a resource name, then localizes
            // that name.
            return LanguageManager.GetParamString(ParametersText.Notes[paramAddress]);
        }

        private string GetCommStatusString(uint commStatus)
        {
            // Maps the status code to a resource name, then to localized text.
            string name = CommStatusText.Get(commStatus);
            return LanguageManager.GetCommonString(name);
        }

        private string GetCommText(string name)
        {
            // Communication texts come from a separate language manager from the UI texts.
            return CommLanguage.LanguageManager.GetString(name);
        }

        private void ShowCommErrorMessage(uint commStatus)
        {
            string message = GetCommStatusString(commStatus);
            ShowMessage(message, MessageIcon.Error, MessageBoxButtons.OK);
        }

        private void ShowErrorMessage(string msgName)
        {
            string message = GetUiText(msgName);
            ShowMessage(message, MessageIcon.Error, MessageBoxButtons.OK);
        }

        private void ShowWarningMessage(string message)
        {
            ShowMessage(message, MessageIcon.Warning, MessageBoxButtons.OK);
        }

        private void ShowMessage(string message, MessageIcon icon, MessageBoxButtons button)
        {
            // Every message box goes through MessageService with this form as owner.
            MessageService.ShowMessageBox(this, message, icon, button);
        }

        /// <summary>
        /// Tooltip设定
        /// </summary>
        /// <param name="control"></param>
        /// <param name="tooltipText"></param>
        private void SetTooltipText(Control control, string tooltipText)
        {
            // A new SuperTooltipInfo per call replaces any tooltip already set on the control.
            SuperTooltipInfo info = new SuperTooltipInfo();
            info.BodyText = tooltipText;
            superTooltip.SetSuperTooltip(control, info);
        }

        #endregion
    }
}
