/*
 * Holds the command codes, register addresses and localized direction choices used by servo debug
 * tests (torque, speed, position, jog and others). Construction fills the shared static value and
 * text arrays from the language manager. Until Initialize(AxisInfo) is called, every address field
 * holds only its offset, as if the axis base were zero. That call sets each address to the axis's
 * parameter base plus a fixed offset.
 */
namespace ServoLib.UI
{
    public class DebugParams
    {
        public const ushort DebugIdleCode = 0;
        public const ushort ExitDebugCmdCode = 11;
        public const ushort TorqueTestCmdCode = 1;
        /// <summary>
        /// InitialDirectionValuesT and InitialDirectionTextsT are parallel by index: value 0 goes
        /// with the positive-direction text and value 1 with the reverse text. These fields are
        /// static, so each new DebugParams reassigns them for every user.
        /// </summary>
        public static ushort[] InitialDirectionValuesT;
        public static string[] InitialDirectionTextsT;

        public const ushort SpeedTestCmdCode = 2;
        public static ushort[] InitialDirectionValuesS;
        public static string[] InitialDirectionTextsS;
 
        public const ushort PositionTestCmdCode = 3;

        public const ushort JogTestCmdCode = 5;
        /// <summary>
        /// Parallel to JogDirectionValues by index, where jog uses values 1 and 2 rather than 0 and
        /// 1.
        /// </summary>
        public static string[] JogDirectionItems;
        public static ushort[] JogDirectionValues;

        public const ushort AutoBiasTestCmdCode = 6;

        public const ushort InertiaIdTestCmdCode = 7;

        public const ushort PolesAlignTestCmdCode = 8;

        public const ushort DoForceTestCmdCode = 4;

        /// <summary>
        /// Each address is assigned as base plus offset rather than added to its current value, so
        /// repeated calls do not stack offsets. For example, a base of 0x1000 gives
        /// DebugModeAddress 0x15DC and PJogSpeedAddress 0x1007.
        /// </summary>
        public void Initialize(ServoLib.Data.AxisInfo axisInfo)
        {
            uint pnBase = axisInfo.PnAddrBase;
            DoStatusAddress = pnBase + 0x02d6;
            AlarmCodeAddress = pnBase + 0x04b0;
            DebugModeAddress = pnBase + 0x05dc;
            TorqueInsAddressT = pnBase + 0x05dd;
            ReverseTimeAddressT = pnBase + 0x05de;
            InitDirectionAddressT = pnBase + 0x05df;
            SpeedInsAddressS = pnBase + 0x05E0;
            ReverseTimeAddressS = pnBase + 0x05E1;
            AccDecTimeAddressS = pnBase + 0x05E2;
            InitDirectionAddressS = pnBase + 0x05df;
            PositionInsAddressP = pnBase + 0x5e3;
            AccDecTimeAddressP = pnBase + 0x5e5;
            MaxSpeedAddressP = pnBase + 0x5e6;
            PJogSpeedAddress = pnBase + 7;
            NJogSpeedAddress = pnBase + 8;
            JogControlAddress = pnBase + 0x05e7;
        }
        /// <summary>
        /// These defaults equal the bare offsets.
        /// </summary>
        public uint DoStatusAddress = 0x02d6;
        public uint AlarmCodeAddress = 0x04b0;
        public uint DebugModeAddress = 0x05dc;
        public uint TorqueInsAddressT = 0x05dd;
        public uint ReverseTimeAddressT = 0x05de;
        public uint InitDirectionAddressT = 0x05df;
        public uint SpeedInsAddressS = 0x05E0;
        public uint ReverseTimeAddressS = 0x05E1;
        public uint AccDecTimeAddressS = 0x05E2;
        public uint InitDirectionAddressS = 0x05df;
        public uint PositionInsAddressP = 0x5e3;
        public uint AccDecTimeAddressP = 0x5e5;
        public uint MaxSpeedAddressP = 0x5e6;
        public uint PJogSpeedAddress = 7;
        public uint NJogSpeedAddress = 8;
        public uint JogControlAddress = 0x05e7;

        /// <summary>
        /// Only the direction lists are built here, and the addresses keep their base-zero
        /// defaults.
        /// </summary>
        public DebugParams()
        {
            Initialize();
        }
        private void Initialize()
        {
            //For Torque test
            InitialDirectionValuesT = new ushort[2] { 0, 1 };
            // The texts are fetched once, so they stay in whatever language was active when the
            // object was constructed.
            string str = GetCommonString("PositiveDirection");
            string str1 = GetCommonString("ReverseDirection");
            InitialDirectionTextsT = new string[2] { str, str1 };

            //For Speed test
            InitialDirectionValuesS = new ushort[2] { 0, 1 };
             str = GetCommonString("PositiveDirection");
             str1 = GetCommonString("ReverseDirection");
            InitialDirectionTextsS = new string[2] { str, str1 };

            // For JOG test
            JogDirectionValues = new ushort[] { 1, 2 };
            str = GetCommonString("PositiveDirection");
            str1 = GetCommonString("ReverseDirection");
            JogDirectionItems = new string[2] { str, str1 };
        }
        private string GetCommonString(string stringName)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }
    }

}
