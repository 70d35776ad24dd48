/*
 * Shows the position, speed and torque loop parameters of a drive project in three panes and lets
 * the user edit them through per-parameter dialogs. All reads and writes go to the project's PST
 * loop data by parameter address. U16 and Pad decode stored bytes into numbers for the dialogs,
 * Values turns them into text by each parameter's data type for the panes, and Set writes dialog
 * results back. LoadValues fills every pane whenever the form becomes visible and again after each
 * accepted dialog. A pane click flows from Pane_ActiveParamSetting to EditParameter, which picks
 * the dialog by the box's first address; only an accepted dialog changes data, reloads the panes
 * and raises ParamHasBeenChanged.
 */
using System;
using System.Windows.Forms;

using ServoLib.Data;
using ServoLib.Device;
using ServoLib.Language;
using ServoLib.Project;
using ServoLib.UI.LoopWizard;
using ServoLib.UI.ParamWizard;

namespace ServoLib.UI
{
    /// <summary>
    /// PST three-loop wizard: the position, speed and torque loop panes show the loop parameters
    /// of the project (PSTLoopData). Clicking a parameter box opens its parameter dialog; the values
    /// taken there go back into the loop data and are reported with ParamHasBeenChanged (the
    /// changed addresses as sender), so the main window copies them into the parameter data.
    /// </summary>
    public partial class PSTLoopsWizardForm : Form
    {
        /// <summary>
        /// The wizard texts in the language set by ServoLib.UI.LanguageX.LanguageManager.
        /// </summary>
        public static class PSTLoopText
        {
            /// <summary>
            /// Holds the argument of the last Initialize call. The lookups below do not pass it to
            /// LanguageManager, so the texts follow whatever language LanguageManager currently
            /// uses.
            /// </summary>
            public static string Language { get; private set; }
            public static string Title { get; private set; }
            public static string PositionLoop { get; private set; }
            public static string SpeedLoop { get; private set; }
            public static string TorqueLoop { get; private set; }

            /// <summary>
            /// Runs Initialize once before any text is first used, so the wizard constructor always
            /// finds the tab captions filled even if nobody called Initialize.
            /// </summary>
            static PSTLoopText()
            {
                Initialize(null);
            }

            /// <summary>
            /// Re-reads every text from LanguageManager. Wizards created earlier keep their tab
            /// captions, because the constructor copies the texts only once.
            /// </summary>
            public static void Initialize(string language)
            {
                Language = language;
                Title = LanguageManager.GetCommonString("PSTLoopWizard");
                PositionLoop = LanguageManager.GetCommonString("PositionLoop");
                SpeedLoop = LanguageManager.GetCommonString("SpeedLoop");
                TorqueLoop = LanguageManager.GetCommonString("TorqueLoop");
            }
        }

        /// <summary>
        /// Raised with the changed addresses (uint[]) as sender.
        /// </summary>
        public event EventHandler ParamHasBeenChanged;

        /// <summary>
        /// Raised when every loop parameter may have changed.
        /// </summary>
        public event EventHandler AllParamHasBeenChanged;

        /// <summary>
        /// Null until SrvProject is set. LoadValues and the pane handler return early while it is
        /// null, because LoopData dereferences it.
        /// </summary>
        private DriveProject theDrvPrj = null;

        public PSTLoopsWizardForm()
        {
            InitializeComponent();

            // Captions are copied at construction time, so a later PSTLoopText.Initialize call
            // changes only wizards created after it.
            superTabItemPLoop.Text = PSTLoopText.PositionLoop;
            superTabItemSLoop.Text = PSTLoopText.SpeedLoop;
            superTabItemTLoop.Text = PSTLoopText.TorqueLoop;

            // All three panes share one handler. The clicked parameter box arrives as sender, so
            // the handler does not need to know which pane raised it.
            thePLoopPane.ActiveParamSetting += Pane_ActiveParamSetting;
            theSLoopPane.ActiveParamSetting += Pane_ActiveParamSetting;
            theTLoopPane.ActiveParamSetting += Pane_ActiveParamSetting;

            // The main window fills the loop data after setting the project, before showing.
            VisibleChanged += delegate { if (Visible) LoadValues(); };
        }

        /// <summary>
        /// Setting the project does not refresh the panes. The new data appears the next time the
        /// form becomes visible or after the next accepted dialog.
        /// </summary>
        public DriveProject SrvProject
        {
            get { return theDrvPrj; }
            set { theDrvPrj = value; }
        }

        /// <summary>
        /// Looked up on every access, so replacing the project switches the data with no further
        /// step. It throws when no project is set, so callers check theDrvPrj first.
        /// </summary>
        private PSTLoopData LoopData
        {
            get { return theDrvPrj.DataMgr.PstLoopData; }
        }

        #region Values

        /// <summary>
        /// Reads the first two stored bytes at the address as an unsigned 16-bit number; on a
        /// little-endian machine, bytes 0x34 0x12 give 0x1234 = 4660. From a four-byte value only
        /// the low half is read there, and a stored value shorter than two bytes makes BitConverter
        /// throw ArgumentException.
        /// </summary>
        private ushort U16(uint address)
        {
            return BitConverter.ToUInt16(LoopData.Get(address), 0);
        }

        /// <summary>
        /// Stores a value; the loop data keeps as many little-endian bytes as the parameter has.
        /// </summary>
        private void Set(uint address, long value)
        {
            // BitConverter.GetBytes(long) always produces eight bytes, so any ushort, short or
            // uint from a dialog fits. Negative numbers are sign-extended: -5 becomes FB FF FF FF
            // FF FF FF FF. If the parameter keeps two bytes (FB FF), U16 reads them back as 65531,
            // which a cast to short turns into -5 again.
            LoopData.Set(address, BitConverter.GetBytes(value));
        }

        /// <summary>
        /// The values of the addresses as text, by their parameter data type.
        /// </summary>
        private string[] Values(params uint[] addresses)
        {
            // One text per address, in the order given, so each pane receives its box values in
            // the same order as the addresses listed in LoadValues.
            string[] values = new string[addresses.Length];
            for (int i = 0; i < addresses.Length; i++)
            {
                byte[] value = LoopData.Get(addresses[i]);
                // Looked up for each address. An address the parameter info manager does not know
                // falls back to the UInt16 formatting below.
                ParameterInfo info = theDrvPrj.ParamInfoMgr.Get(addresses[i]);
                // Only the data type chooses the converter. An address whose info says Int16 goes
                // to ToInt16String, while one with no info, or with UInt16 or any type not listed,
                // goes to ToUInt16String.
                switch (info == null ? ParameterDataType.UInt16 : info.DataType)
                {
                    case ParameterDataType.UInt32: values[i] = BytesConverter.ToUInt32String(value); break;
                    case ParameterDataType.Int16: values[i] = BytesConverter.ToInt16String(value); break;
                    case ParameterDataType.Int32: values[i] = BytesConverter.ToInt32String(value); break;
                    case ParameterDataType.Single: values[i] = BytesConverter.ToSingleString(value); break;
                    default: values[i] = BytesConverter.ToUInt16String(value); break;
                }
            }
            return values;
        }

        /// <summary>
        /// Puts the loop data into the panes (the addresses of each parameter box as the panes
        /// declare them) and redraws them.
        /// </summary>
        private void LoadValues()
        {
            // Without a project there is no loop data to read, so the panes keep whatever they
            // showed before.
            if (theDrvPrj == null) return;

            // The U16 overloads pass raw 16-bit numbers, while the Values overloads below pass the
            // texts shown in the boxes. Each pane gets its numbers before its texts.
            thePLoopPane.InsPulseIPort_Set(U16(410));
            thePLoopPane.MotorPulseType_Set(U16(413));
            thePLoopPane.CtrlMode_Set(U16(0));
            thePLoopPane.PLCCtrlMode_Set(U16(800));
            thePLoopPane.InsPulseIPort_Set(Values(410));
            thePLoopPane.InsPulseIType_Set(Values(411));
            thePLoopPane.RotateDirecton_Set(Values(412));
            thePLoopPane.ECam_Set(Values(407, 408, 409, 415, 416));
            thePLoopPane.MotorPulseCntPerRotate_Set(Values(414));
            thePLoopPane.MotorPulseType_Set(Values(413));
            thePLoopPane.PosInsFilter_Set(Values(206, 207));
            thePLoopPane.PLCModeCtrl_Set(Values(800));
            thePLoopPane.CtrlMode_Set(Values(0));
            thePLoopPane.PLoopGain_Set(Values(202, 203));
            thePLoopPane.PosInsFFGain_Set(Values(204));
            thePLoopPane.PosInsFFFilter_Set(Values(205));
            // Redraws only after every box of this pane is set, so the pane is painted once with a
            // complete set of values.
            thePLoopPane.RefreshView();

            theSLoopPane.SInsSource_Set(U16(437));
            theSLoopPane.CtrlMode_Set(U16(0));
            theSLoopPane.PLCCtrlMode_Set(U16(800));
            // The same analog input addresses feed the speed pane here and the torque pane below,
            // so an accepted AnalogInputForm updates both panes on the reload that follows it.
            theSLoopPane.AnalogInput_Set(Values(718, 719, 720, 721, 722, 723));
            theSLoopPane.AnalogSpeedInsMax_Set(Values(433));
            theSLoopPane.InnerSpeedSet_Set(Values(426, 427, 428, 429, 430, 431, 432));
            theSLoopPane.PLCSpeedSet_Set(Values(833, 834));
            theSLoopPane.PLCModeCtrl_Set(Values(800));
            theSLoopPane.SpeedInsSource_Set(Values(437));
            theSLoopPane.AccDecSpeed_Set(Values(419, 420, 421, 422, 423, 424, 425));
            theSLoopPane.CtrlMode_Set(Values(0));
            theSLoopPane.EncoderFBFilter_Set(Values(225));
            theSLoopPane.SpeedInsFFGain_Set(Values(238));
            theSLoopPane.SpeedInsFFFliter_Set(Values(239));
            theSLoopPane.SLoopGain_Set(Values(214, 217));
            theSLoopPane.SLoopIntegConst_Set(Values(215, 218));
            theSLoopPane.SLoopDifferConst_Set(Values(216));
            theSLoopPane.RefreshView();

            theTLoopPane.SLimitEn_Set(U16(435));
            theTLoopPane.TInsSource_Set(U16(436));
            theTLoopPane.CtrlMode_Set(U16(0));
            theTLoopPane.PLCCtrlMode_Set(U16(800));
            theTLoopPane.PLCTorqueSet_Set(Values(835, 836));
            theTLoopPane.PLCModeCtrl_Set(Values(800));
            theTLoopPane.AnalogInput_Set(Values(718, 719, 720, 721, 722, 723));
            theTLoopPane.AnalogTInsMax_Set(Values(434));
            theTLoopPane.TInsSource_Set(Values(436));
            theTLoopPane.SpeedLimitEn_Set(Values(435));
            theTLoopPane.InnerSpeedLimit_Set(Values(426, 427, 428, 429, 430, 431, 432));
            theTLoopPane.AnalogSLimitMax_Set(Values(433));
            theTLoopPane.TInsLowpass_Set(Values(219, 220));
            theTLoopPane.MRSFilter1_Set(Values(228, 229, 230, 231));
            theTLoopPane.MRSFilter2_Set(Values(232, 233, 234, 235));
            theTLoopPane.TorqueLimit_Set(Values(401, 402, 403));
            theTLoopPane.CtrlMode_Set(Values(0));
            theTLoopPane.TInsFFGain_Set(Values(236));
            theTLoopPane.TInsFFFliterConst_Set(Values(237));
            theTLoopPane.TLoopGain_Set(Values(242));
            theTLoopPane.TLoopIGain_Set(Values(243));
            theTLoopPane.RefreshView();
        }

        #endregion

        #region Parameter dialogs

        /// <summary>
        /// The sender is the clicked parameter box; its first address picks the dialog. Boxes
        /// without a dialog are edited in the parameter editor.
        /// </summary>
        private void Pane_ActiveParamSetting(object sender, EventArgs e)
        {
            // Goes on only when the sender is a BaseGParam with at least one address. Anything
            // else, or a click before a project is set, is ignored.
            BaseGParam param = sender as BaseGParam;
            if (param == null || param.Addresses == null || param.Addresses.Length == 0 || theDrvPrj == null) return;

            // Only the first address selects the dialog. For example, a box covering 215 and 218
            // is handled by case 215, which itself reads and writes both addresses.
            uint[] changed = EditParameter(param.Addresses[0]);
            // Null means no dialog exists for that address or the user cancelled. In both cases no
            // data changed, so nothing is reloaded or reported.
            if (changed == null) return;

            // The panes are refreshed before subscribers run, so ParamHasBeenChanged handlers
            // already see the wizard showing the new values.
            LoadValues();
            if (ParamHasBeenChanged != null)
            {
                // The changed addresses travel as sender rather than in EventArgs. Subscribers
                // cast sender to uint[] and receive exactly the addresses the dialog wrote.
                ParamHasBeenChanged(changed, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Opens the dialog of the parameter box at this address with the loop data; returns the
        /// addresses it changed, or null when there is no dialog or it was cancelled.
        /// </summary>
        private uint[] EditParameter(uint address)
        {
            // Passed to the dialogs that take it in their constructor; the other dialogs are built
            // without it.
            ParameterInfoManager piManager = theDrvPrj.ParamInfoMgr;
            // Every case fills its dialog with the current values and returns null on any result
            // other than OK before writing anything, so a cancelled dialog leaves the loop data
            // untouched. Only after OK are its addresses written and listed in the returned array.
            switch (address)
            {
                case 410:
                    {
                        InsPulsePortForm dialog = new InsPulsePortForm();
                        dialog.InsPulsePort = U16(410);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(410, dialog.InsPulsePort);
                        return new uint[] { 410 };
                    }
                case 411:
                    {
                        InsPulseTypeForm dialog = new InsPulseTypeForm();
                        dialog.InsPulseType = U16(411);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(411, dialog.InsPulseType);
                        return new uint[] { 411 };
                    }
                // The ECam box covers 407, 408, 409, 415 and 416, which is not a contiguous range.
                // Its case is keyed on the first of them and lists all five in the result.
                case 407:
                    {
                        ECamForm dialog = new ECamForm(piManager);
                        dialog.MPNumerator2 = U16(407);
                        dialog.MPNumerator3 = U16(408);
                        dialog.MPNumerator4 = U16(409);
                        dialog.ECamNumerator = U16(415);
                        dialog.ECamDenominator = U16(416);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(407, dialog.MPNumerator2);
                        Set(408, dialog.MPNumerator3);
                        Set(409, dialog.MPNumerator4);
                        Set(415, dialog.ECamNumerator);
                        Set(416, dialog.ECamDenominator);
                        return new uint[] { 407, 408, 409, 415, 416 };
                    }
                case 206:
                    {
                        PInsFilterForm dialog = new PInsFilterForm(piManager);
                        dialog.FilterType = U16(206);
                        dialog.FilterConst = U16(207);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(206, dialog.FilterType);
                        Set(207, dialog.FilterConst);
                        return new uint[] { 206, 207 };
                    }
                case 800:
                    {
                        PLCCtrlModeForm dialog = new PLCCtrlModeForm();
                        dialog.CtrlMode = U16(800);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(800, dialog.CtrlMode);
                        return new uint[] { 800 };
                    }
                case 0:
                    {
                        CtrlModeForm dialog = new CtrlModeForm();
                        dialog.CtrlMode = U16(0);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(0, dialog.CtrlMode);
                        return new uint[] { 0 };
                    }
                case 202:
                    {
                        PLoopGainForm dialog = new PLoopGainForm(piManager);
                        dialog.Gain1 = U16(202);
                        dialog.Gain2 = U16(203);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(202, dialog.Gain1);
                        Set(203, dialog.Gain2);
                        return new uint[] { 202, 203 };
                    }
                case 205:
                    {
                        PosInsFFFilterForm dialog = new PosInsFFFilterForm(piManager);
                        // The only value read as 32 bits. Pad widens the stored bytes to four, so
                        // a two-byte value 0x10 0x00 becomes 0x10 0x00 0x00 0x00 and reads as 16,
                        // where ToUInt32 on two bytes alone would throw.
                        dialog.PosInsFFFilter = BitConverter.ToUInt32(Pad(LoopData.Get(205)), 0);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(205, dialog.PosInsFFFilter);
                        return new uint[] { 205 };
                    }
                case 718:
                    {
                        AnalogInputForm dialog = new AnalogInputForm(piManager);
                        dialog.Ain0Func = U16(718);
                        dialog.Ain1Func = U16(719);
                        dialog.Ain0Filter = U16(720);
                        dialog.Ain1Filter = U16(721);
                        // The bias voltages are signed. The cast reinterprets the 16 bits, so a
                        // stored 65531 shows as -5 in the dialog, and Set sign-extends it again on
                        // write.
                        dialog.Ain0BiasVoltage = (short)U16(722);
                        dialog.Ain1BiasVoltage = (short)U16(723);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(718, dialog.Ain0Func);
                        Set(719, dialog.Ain1Func);
                        Set(720, dialog.Ain0Filter);
                        Set(721, dialog.Ain1Filter);
                        Set(722, dialog.Ain0BiasVoltage);
                        Set(723, dialog.Ain1BiasVoltage);
                        return new uint[] { 718, 719, 720, 721, 722, 723 };
                    }
                case 833:
                    {
                        PLCSSetForm dialog = new PLCSSetForm(piManager);
                        // Target is read as signed in the same way, while RunIns stays unsigned.
                        dialog.Target = (short)U16(833);
                        dialog.RunIns = U16(834);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(833, dialog.Target);
                        Set(834, dialog.RunIns);
                        return new uint[] { 833, 834 };
                    }
                case 835:
                    {
                        PLCTSetForm dialog = new PLCTSetForm(piManager);
                        dialog.Target = (short)U16(835);
                        dialog.RunIns = U16(836);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(835, dialog.Target);
                        Set(836, dialog.RunIns);
                        return new uint[] { 835, 836 };
                    }
                case 419:
                    {
                        AccDecSForm dialog = new AccDecSForm(piManager);
                        dialog.AccDecType = U16(419);
                        dialog.AccTimeConst1 = U16(420);
                        dialog.DecTimeConst1 = U16(421);
                        dialog.AccTimeConst2 = U16(422);
                        dialog.DecTimeConst2 = U16(423);
                        dialog.Ss1 = U16(424);
                        dialog.Ss2 = U16(425);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(419, dialog.AccDecType);
                        Set(420, dialog.AccTimeConst1);
                        Set(421, dialog.DecTimeConst1);
                        Set(422, dialog.AccTimeConst2);
                        Set(423, dialog.DecTimeConst2);
                        Set(424, dialog.Ss1);
                        Set(425, dialog.Ss2);
                        return new uint[] { 419, 420, 421, 422, 423, 424, 425 };
                    }
                // Keyed on 215, though the second constant lives at 218. Addresses 216 and 217 in
                // between belong to other boxes (SLoopDifferConst and SLoopGain) and are not
                // touched here.
                case 215:
                    {
                        SLoopIConstForm dialog = new SLoopIConstForm(piManager);
                        dialog.IConst1 = U16(215);
                        dialog.IConst2 = U16(218);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(215, dialog.IConst1);
                        Set(218, dialog.IConst2);
                        return new uint[] { 215, 218 };
                    }
                case 434:
                    {
                        AnalogTInsMaxForm dialog = new AnalogTInsMaxForm(piManager);
                        dialog.ATInsMax = U16(434);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(434, dialog.ATInsMax);
                        return new uint[] { 434 };
                    }
                case 401:
                    {
                        TLimitForm dialog = new TLimitForm(piManager);
                        dialog.PLimit = U16(401);
                        dialog.RLimit = U16(402);
                        dialog.ILimit2 = U16(403);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(401, dialog.PLimit);
                        Set(402, dialog.RLimit);
                        Set(403, dialog.ILimit2);
                        return new uint[] { 401, 402, 403 };
                    }
                case 242:
                    {
                        TLoopGainForm dialog = new TLoopGainForm(piManager);
                        dialog.Gain = U16(242);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(242, dialog.Gain);
                        return new uint[] { 242 };
                    }
                case 243:
                    {
                        TLoopIGainForm dialog = new TLoopIGainForm(piManager);
                        dialog.IGain = U16(243);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(243, dialog.IGain);
                        return new uint[] { 243 };
                    }
                case 237:
                    {
                        TInsFFFilterConstForm dialog = new TInsFFFilterConstForm(piManager);
                        dialog.TInsFFFilter = U16(237);
                        if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                        Set(237, dialog.TInsFFFilter);
                        return new uint[] { 237 };
                    }
            }
            // Addresses without a case end here, such as those of the RotateDirecton or
            // PosInsFFGain boxes. Clicking those boxes changes nothing.
            return null;
        }

        /// <summary>
        /// Returns a new four-byte buffer holding up to the first four bytes of value, with zeros
        /// after them; longer inputs are cut to four bytes. value must not be null, since its
        /// Length is read.
        /// </summary>
        private static byte[] Pad(byte[] value)
        {
            byte[] buffer = new byte[4];
            Array.Copy(value, buffer, Math.Min(value.Length, buffer.Length));
            return buffer;
        }

        #endregion
    }
}
