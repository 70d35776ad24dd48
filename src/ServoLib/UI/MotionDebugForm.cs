/*
 * Runs a motion-control debug window. Going online starts a 200 ms poll that reads one block of
 * drive parameters into the pane's mode, state, speed, address and port views. Pane buttons write
 * run-command bits, and the other buttons copy the project's motion-control settings to or from
 * the drive or ask it to save. Every read and write goes through Exchange, which talks to the
 * active comm server, waits for the reply and shows an error on failure. The shared commBusy flag
 * lets only one exchange run at a time, and a failed poll takes the form offline.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DeviceComm;
using PortComm.Server;
using ServoLib.Data;
using ServoLib.Device;
using ServoLib.Language;
using ServoLib.Project;
using ServoLib.UI.Utility;

namespace ServoLib.UI
{
    /// <summary>
    /// Motion-control debug (non-Rx drives): MotionDebugPane's run commands set bits of the run
    /// command parameter (Pn827) on the drive, and while online the run state, mode, speed,
    /// address and ports (Pn807 to Pn831) are polled into the pane. The motion-control settings
    /// (MotionControlData) can be read from, written to and saved on the drive. Parameter access
    /// is direct, as in DebugRunForm.
    /// </summary>
    public partial class MotionDebugForm : Form
    {
        /// <summary>
        /// Raised after the motion-control data was read from the drive.
        /// </summary>
        public event EventHandler MCDataUpdated;

        /// <summary>
        /// Raised with the address (as sender) of a single motion-control parameter that changed.
        /// </summary>
        public event EventHandler MCParamUpdated;

        /// <summary>
        /// Its DataMgr supplies the motion-control data, the stored run-command word and the device
        /// serial number sent with every request, so it must be set before any button or poll runs.
        /// </summary>
        private DriveProject theDrvPrj = null;
        private MessageBase theMsgMgr = null;

        private readonly Timer monitorTimer = new Timer();
        private bool online = false;
        /// <summary>
        /// Set for the whole of an Exchange. WaitCommFinish pumps messages, so timer ticks and
        /// clicks can arrive mid-exchange and are turned away by this flag.
        /// </summary>
        private bool commBusy = false;
        /// <summary>
        /// Tracks whether the held stop command is currently written to the drive; each stop press
        /// flips it.
        /// </summary>
        private bool stopIsOn = false;

        // First and last address of the polled block (ErrorCode .. RunState).
        private const uint MonitorFirst = MCAddress.ErrorCode;
        /// <summary>
        /// Counts the 16-bit parameters from ErrorCode through RunState inclusive; each address is
        /// one word, so the poll buffer is twice this many bytes.
        /// </summary>
        private const uint MonitorCount = MCAddress.RunState - MCAddress.ErrorCode + 1;

        public MotionDebugForm()
        {
            InitializeComponent();
            Initialize();
        }

        public DriveProject SrvProject
        {
            get { return theDrvPrj; }
            set { theDrvPrj = value; }
        }

        public MessageBase MsgMgr
        {
            get { return theMsgMgr; }
            set { theMsgMgr = value; }
        }

        private void Initialize()
        {
            button_ReadAll.Text = GetUiText("MC_ReadAllSettings");
            button_WriteAll.Text = GetUiText("MC_WriteAllSettings");
            button_SaveAll.Text = GetUiText("MC_SaveAllSettings");
            Online_Update();

            monitorTimer.Interval = 200;
            monitorTimer.Tick += delegate { Monitor_Read(); };

            theMotionDebugPane.RunCommandStart += delegate { WriteRunCommand(MCAddress.RunCmd_Start_BitMask); };
            theMotionDebugPane.RunCommandStop += delegate
            {
                // Stop is held until pressed again.
                stopIsOn = !stopIsOn;
                // The first press writes the stop bit and keeps it set; the second writes 0, which
                // clears every command bit, including stop.
                WriteRunCommand((ushort)(stopIsOn ? MCAddress.RunCmd_Stop_BitMask : 0));
                theMotionDebugPane.StopButton_SetText(GetUiText("MC_Stop"), stopIsOn);
            };
            theMotionDebugPane.RunCommandStartPJog += delegate { WriteRunCommand(MCAddress.RunCmd_PJ_BitMask); };
            // Releasing a jog writes 0, which clears the jog bit and any other command bit.
            theMotionDebugPane.RunCommandStopPJog += delegate { WriteRunCommand(0); };
            theMotionDebugPane.RunCommandStartNJog += delegate { WriteRunCommand(MCAddress.RunCmd_NJ_BitMask); };
            theMotionDebugPane.RunCommandStopNJog += delegate { WriteRunCommand(0); };
            theMotionDebugPane.RunCommandReturnZero += delegate { WriteRunCommand(MCAddress.RunCmd_RZ_BitMask); };
            theMotionDebugPane.RunCommandResetError += delegate { WriteRunCommand(MCAddress.RunCmd_RE_BitMask); };

            button_Online.Click += delegate
            {
                online = !online;
                Online_Update();
            };
            button_ReadAll.Click += delegate { ReadAllSettings(); };
            button_WriteAll.Click += delegate { WriteAllSettings(); };
            button_SaveAll.Click += delegate
            {
                // Writing 1 to the save parameter triggers the save. On failure Exchange has
                // already shown the error, so only success is reported here.
                if (WriteParameter(MCAddress.SaveSetting, BitConverter.GetBytes((ushort)1)))
                {
                    ShowMessage(GetUiText("MC_SaveSuccess"), Color.LimeGreen);
                }
            };

            // Stops polling so that no tick runs against a closing form.
            FormClosing += delegate { monitorTimer.Stop(); };
        }

        private void Online_Update()
        {
            button_Online.Text = GetUiText(online ? "MC_ExitOnlineDebug" : "MC_EnterOnlineDebug");
            theMotionDebugPane.Enable(online);
            // The timer runs only while online, so Monitor_Read never polls while offline.
            monitorTimer.Enabled = online;
            ShowMessage(GetUiText(online ? "MC_MonitorRunning" : "MC_MonitorStopped"), Color.LightGray);
        }

        #region Commands and settings

        /// <summary>
        /// Writes the run command word: the command bits are replaced by the given bit, the other
        /// bits (address mode) come from the project's motion-control data.
        /// </summary>
        private void WriteRunCommand(ushort commandBit)
        {
            // Union of all six command bits: these bits are replaced, and every other bit of the
            // word is kept.
            const ushort commandBits = MCAddress.RunCmd_RE_BitMask | MCAddress.RunCmd_Stop_BitMask | MCAddress.RunCmd_PJ_BitMask
                | MCAddress.RunCmd_NJ_BitMask | MCAddress.RunCmd_RZ_BitMask | MCAddress.RunCmd_Start_BitMask;
            ushort value = 0;
            // The base word comes from the project's stored RunCmd, not from the drive; if no data
            // is stored, it starts at 0.
            byte[] current = theDrvPrj.DataMgr.McData.GetParamData(MCAddress.RunCmd);
            if (current != null)
            {
                value = BitConverter.ToUInt16(current, 0);
            }
            // Clears the command bits, then ORs in the new one. A stored word with mode bits and a
            // leftover Start bit, written with the PJ bit, keeps the mode bits, loses Start and
            // gains PJ. Passing 0 only clears the command bits.
            value = (ushort)((value & ~commandBits) | commandBit);
            WriteParameter(MCAddress.RunCmd, BitConverter.GetBytes(value));
        }

        private void ReadAllSettings()
        {
            MotionControlData mcData = theDrvPrj.DataMgr.McData;
            ShowMessage(GetUiText("MC_ReadingData"), Color.Gold);
            foreach (uint address in mcData.GetPortsAddress())
            {
                // Each parameter is requested with the byte length it already has in the project,
                // so the request size matches how the project stores it.
                byte[] buffer = new byte[mcData.GetParamData(address).Length];
                // A failed read ends the loop. Parameters already read stay updated in the
                // project, the error text stays shown and MCDataUpdated is not raised.
                if (!ReadParameter(address, buffer)) return;
                mcData.SetParamData(address, buffer);
            }
            ShowMessage(GetUiText("MC_ReadSuccess"), Color.LimeGreen);
            if (MCDataUpdated != null)
            {
                MCDataUpdated(this, EventArgs.Empty);
            }
        }

        private void WriteAllSettings()
        {
            MotionControlData mcData = theDrvPrj.DataMgr.McData;
            ShowMessage(GetUiText("MC_WritingData"), Color.Gold);
            foreach (uint address in mcData.GetPortsAddress())
            {
                // Stops at the first failed write, so later parameters are not written and the
                // error text from Exchange stays shown.
                if (!WriteParameter(address, mcData.GetParamData(address))) return;
            }
            ShowMessage(GetUiText("MC_WriteSuccess"), Color.LimeGreen);
        }

        #endregion

        #region Monitor

        private void Monitor_Read()
        {
            // Without this check, a tick pumped during a button's exchange would reach Exchange,
            // get false back and be treated as a comm failure, which would take the form offline.
            if (commBusy) return;

            byte[] buffer = new byte[MonitorCount * 2];
            if (!ReadParameter(MonitorFirst, buffer))
            {
                // A failed poll ends the online state instead of repeating the error.
                online = false;
                Online_Update();
                ShowMessage(GetUiText("MC_CommError"), Color.Red);
                return;
            }

            ushort errorCode = Word(buffer, MCAddress.ErrorCode);
            ushort ports = Word(buffer, MCAddress.PortsState);
            ushort runMode = Word(buffer, MCAddress.RunMode);
            ushort runState = Word(buffer, MCAddress.RunState);
            byte[] addressData = theDrvPrj.DataMgr.McData.GetParamData(MCAddress.CurrentAddress);
            int offset = (int)(MCAddress.CurrentAddress - MonitorFirst) * 2;
            // Reads the address at CurrentAddress's word offset in the block: a signed 32-bit
            // value when the project stores that parameter in 4 or more bytes, otherwise a signed
            // 16-bit value.
            int address = (addressData != null && addressData.Length >= 4) ? BitConverter.ToInt32(buffer, offset) : BitConverter.ToInt16(buffer, offset);

            theMotionDebugPane.CurrentMode_Set(ModeText(runMode));
            // The state is flagged when there is a nonzero error code or the overflow bit is set.
            theMotionDebugPane.CurrentState_Set(StateText(runState, errorCode), errorCode != 0 || (runState & MCAddress.RunState_SVOverflow_BitMask) != 0);
            theMotionDebugPane.CurrentSpeed_Set(Word(buffer, MCAddress.CurrentSpeed).ToString());
            theMotionDebugPane.CurrentAddress_Set(address.ToString());
            // Port flags go to the pane in the order DG, P0, X0, X1.
            theMotionDebugPane.PortsState_Set(new bool[] {
                (ports & MCAddress.PortsState_DG_BitMask) != 0,
                (ports & MCAddress.PortsState_P0_BitMask) != 0,
                (ports & MCAddress.PortsState_X0_BitMask) != 0,
                (ports & MCAddress.PortsState_X1_BitMask) != 0 });
            theMotionDebugPane.RefreshView();
        }

        private static ushort Word(byte[] buffer, uint address)
        {
            // Turns an address into a byte offset in the poll buffer, one word per address: the
            // parameter two addresses after ErrorCode is read from bytes 4 and 5.
            return BitConverter.ToUInt16(buffer, (int)(address - MonitorFirst) * 2);
        }

        private string ModeText(ushort runMode)
        {
            // Bits are tested in this fixed order and the first set bit names the mode; if none is
            // set, the undefined-mode text is returned.
            if ((runMode & MCAddress.RunMode_FS_BitMask) != 0) return GetUiText("MC_FirstSpeedPostition");
            if ((runMode & MCAddress.RunMode_IFS_BitMask) != 0) return GetUiText("MC_IntFirstSpeedPostition");
            if ((runMode & MCAddress.RunMode_SS_BitMask) != 0) return GetUiText("MC_SecondSpeedPostition");
            if ((runMode & MCAddress.RunMode_ISS_BitMask) != 0) return GetUiText("MC_IntSecondSpeedPostition");
            if ((runMode & MCAddress.RunMode_IS_BitMask) != 0) return GetUiText("MC_IntStopPostition");
            if ((runMode & MCAddress.RunMode_RVSVA_BitMask) != 0) return GetUiText("MC_RVVVAPostition");
            if ((runMode & MCAddress.RunMode_VS_BitMask) != 0) return GetUiText("MC_VarSpeedPostition");
            if ((runMode & MCAddress.RunMode_RFLI_BitMask) != 0) return GetUiText("MC_RFLIPostition");
            if ((runMode & MCAddress.RunMode_MIFS_BitMask) != 0) return GetUiText("MC_MIFSPostition");
            if ((runMode & MCAddress.RunMode_ISYNC_BitMask) != 0) return GetUiText("MC_ISYNCPostition");
            if ((runMode & MCAddress.RunMode_RFLI_SS_BitMask) != 0) return GetUiText("MC_RFLISSPostition");
            return GetUiText("MC_UndefinedMode");
        }

        private string StateText(ushort runState, ushort errorCode)
        {
            // A nonzero error code wins over every run-state bit and is shown with its number.
            // After that, the first set bit in this order decides, and no bit set means ready.
            if (errorCode != 0) return GetUiText("MC_UndefinedError") + " " + errorCode;
            if ((runState & MCAddress.RunState_SVOverflow_BitMask) != 0) return GetUiText("MC_SVOverflow");
            if ((runState & MCAddress.RunState_EREmerging_BitMask) != 0) return GetUiText("MC_ReachLimit");
            if ((runState & MCAddress.RunState_StopProcessing_BisMask) != 0) return GetUiText("MC_StopProcessing");
            if ((runState & MCAddress.RunState_PulseState_BitMask) != 0) return GetUiText("MC_Busy");
            if ((runState & MCAddress.RunState_RZCompleted_BitMask) != 0) return GetUiText("MC_RZCompleted");
            if ((runState & MCAddress.RunState_POSCompleted_BitMask) != 0) return GetUiText("MC_POSCompleted");
            return GetUiText("MC_Ready");
        }

        #endregion

        #region Parameter access

        /// <summary>
        /// Writes one parameter (its whole buffer) and waits for the write acknowledge (10100).
        /// </summary>
        private bool WriteParameter(uint paramAddress, byte[] data)
        {
            return Exchange(paramAddress, data, true);
        }

        /// <summary>
        /// Reads buffer.Length bytes from paramAddress on; success is status 10000.
        /// </summary>
        private bool ReadParameter(uint paramAddress, byte[] buffer)
        {
            return Exchange(paramAddress, buffer, false);
        }

        private bool Exchange(uint paramAddress, byte[] data, bool write)
        {
            // A second request fails at once with no message, because the running exchange still
            // holds the flag.
            if (commBusy) return false;
            commBusy = true;
            uint status;
            try
            {
                CommServer commServer = DriveCommService.GetActiveCommServer();
                if (commServer == null) return false;

                uint commID = commServer.LogIn();
                // The request carries the device serial number, the start address and the byte
                // count, so a multi-word read covers consecutive parameters, as the monitor block
                // does.
                uint[] addressInfo = { theDrvPrj.DataMgr.CommSetInfo.DeviceSn, paramAddress, (uint)data.Length };
                if (write)
                {
                    commServer.WritePn(commID, addressInfo, data);
                }
                else
                {
                    commServer.ReadPn(commID, addressInfo);
                }
                status = WaitCommFinish(commServer, commID);
                // The result buffer is fetched only after completion, and its return status
                // becomes the final status. A write reads one byte into a scratch buffer for the
                // acknowledge, and a read fills data in place. A timeout (10300) skips this step
                // and is reported as it is.
                if (status == 20013u)
                {
                    status = write ? commServer.ReadBuffer(commID, 1, new byte[4]) : commServer.ReadBuffer(commID, (uint)data.Length, data);
                }
                commServer.LogOut(commID);
            }
            finally
            {
                commBusy = false;
            }

            // Success depends on direction: 10100 for a write acknowledge, 10000 for read data.
            // Any other status shows its text in red and returns false.
            uint okStatus = write ? 10100u : 10000u;
            if (status != okStatus)
            {
                ShowMessage(GetUiText(CommStatusText.Get(status)), Color.Red);
            }
            return status == okStatus;
        }

        /// <summary>
        /// Polls the comm server until it reports 20013 (done), giving up after about 1000 ms
        /// with 10300 (timeout).
        /// </summary>
        private uint WaitCommFinish(CommServer commServer, uint commID)
        {
            int startTime = Environment.TickCount;
            while (true)
            {
                // Pumping messages keeps the form responsive during the wait but lets ticks and
                // clicks run, which is what commBusy guards against.
                Application.DoEvents();
                uint result = commServer.ReadStatus(commID);
                if (result == 20013u) return result;
                // Subtracting two TickCount values stays correct when the counter wraps. The loop
                // polls status without sleeping until the drive reports done or 1000 ms pass.
                if (Environment.TickCount - startTime > 1000) return 10300u;
            }
        }

        #endregion

        private void ShowMessage(string message, Color back)
        {
            label_Message.Text = message;
            label_Message.BackColor = back;
            // White text on red keeps error messages readable; every other background gets black
            // text.
            label_Message.ForeColor = back == Color.Red ? Color.White : Color.Black;
        }

        private string GetUiText(string name)
        {
            return LanguageManager.GetCommonString(name);
        }
    }
}
