/*
 * Holds the state of the drive debug page: which debug mode is active, plus the command settings
 * for the position, speed, torque and jog tests. Each loop class pairs a typed value with the
 * parameter address that value belongs to and a string copy for display or entry. The addresses
 * match entries in the DebugParameters table; for example, 1507 for the position command is the
 * only 4-byte entry there and the only Int32 value here. Each constructor sets the defaults and
 * derives most strings from their values once. After that, the setters change value and string
 * independently, so code that edits one must update the other itself.
 */
using System;

namespace ServoLib.Data
{
    public class DebugData
    {
        /// <summary>
        /// Codes for ActiveDebug. Only the position, speed, torque and jog modes have a data object
        /// in this class.
        /// </summary>
        public const UInt32 PDEBUG = 0;
        public const UInt32 SDEBUG = 1;
        public const UInt32 TDEBUG = 2;
        public const UInt32 JGDEBUG = 3;
        public const UInt32 ABDEBUG = 4;
        public const UInt32 IIDEBUG = 5;
        public const UInt32 PADEBUG = 6;
        public const UInt32 DODEBUG = 7;

        /// <summary>
        /// 当前活动的调试项目
        /// </summary>
        public UInt32 ActiveDebug
        {
            get { return activeDebug;  }
            set { activeDebug = value;  }
        }

       /// <summary>
        /// 位置调试数据
       /// </summary>
        public PLoopDebugData PLoopData { get { return pLoopData; } }
        public SLoopDebugData SLoopData { get { return sLoopData; } }
        public TLoopDebugData TLoopData { get { return tLoopData; } }
        public JogDebugData JogData { get { return jogData; } }

        #region private
        /// <summary>
        /// A new instance starts in torque debug mode.
        /// </summary>
        private UInt32 activeDebug = TDEBUG;
        private PLoopDebugData pLoopData = new PLoopDebugData();
        private SLoopDebugData sLoopData = new SLoopDebugData();
        private TLoopDebugData tLoopData = new TLoopDebugData();
        private JogDebugData jogData = new JogDebugData();

        #endregion
    }

    /// <summary>
    /// 位置调试数据
    /// </summary>
    public class PLoopDebugData
    {
        /// <summary>
        /// All values start at 0, so each derived string starts as "0".
        /// </summary>
        public PLoopDebugData()
        {
            posInsValue = 0;
            // The position command is an Int32 and uses the 4-byte entry 1507 in DebugParameters.
            // The next address used here is 1509.
            posInsAddress = 1507;
            posIns = posInsValue.ToString();
            accDecTimeValue = 0;
            accDecTimeAddress = 1509;
            accDecTime = accDecTimeValue.ToString();
            maxSpeedValue = 0;
            maxSpeedAddress = 1510;
            maxSpeed = maxSpeedValue.ToString();
        }

        /// <summary>
        /// 位置指令
        /// </summary>
        public Int32 PosInsValue { get { return posInsValue; } set { posInsValue = value; } }
        public Int32 PosInsAddress { get { return posInsAddress; } set { posInsAddress = value; } }
        public string PosIns { get { return posIns; } set { posIns = value; } }

        /// <summary>
        /// 加减速时间常数
        /// </summary>
        public UInt16 AccDecTimeValue { get { return accDecTimeValue; } set { accDecTimeValue = value; } }
        public UInt16 AccDecTimeAddress { get { return accDecTimeAddress; } set { accDecTimeAddress = value; } }
        public string AccDecTime { get { return accDecTime; } set { accDecTime = value; } }

        /// <summary>
        /// 最大转速限制
        /// </summary>
        public UInt16 MaxSpeedValue { get { return maxSpeedValue; } set { maxSpeedValue = value; } }
        public UInt16 MaxSpeedAddress { get { return maxSpeedAddress; } set { maxSpeedAddress = value; } }
        public string MaxSpeed { get { return maxSpeed; } set { maxSpeed = value; } }

        #region private
        private Int32 posInsValue;
        private Int32 posInsAddress;
        private string posIns;
        private UInt16 accDecTimeValue;
        private UInt16 accDecTimeAddress;
        private string accDecTime;
        private UInt16 maxSpeedValue;
        private UInt16 maxSpeedAddress;
        private string maxSpeed;

        #endregion
    }

    /// <summary>
    /// 速度调试数据
    /// </summary>
    public class SLoopDebugData
    {
        public SLoopDebugData()
        {
            // These defaults give SpeedIns "200", ReverseTime "0" and AccDecTime "200".
            speedInsValue = 200;
            speedInsAddress = 1504;
            speedIns = speedInsValue.ToString();
            reverseTimeValue = 0;
            reverseTimeAddress = 1505;
            reverseTime = reverseTimeValue.ToString();
            accDecTimeValue = 200;
            accDecTimeAddress = 1506;
            accDecTime = accDecTimeValue.ToString();
            initialDirectonValue = 0;
            // Uses the same initial-direction address, 1503, as TLoopDebugData, so speed and
            // torque modes write the same parameter.
            initialDirectionAddress = 1503;
            // Unlike the other strings, this one is not derived from its value and starts empty.
            initialDirection = "";
        }

        /// <summary>
        /// 速度指令
        /// </summary>
        public UInt16 SpeedInsValue { get { return speedInsValue; } set { speedInsValue = value; } }
        public UInt16 SpeedInsAddress { get { return speedInsAddress; } set { speedInsAddress = value; } }
        public string SpeedIns { get { return speedIns; } set { speedIns = value; } }

        /// <summary>
        /// 反转时间
        /// </summary>
        public UInt16 ReverseTimeValue { get { return reverseTimeValue; } set { reverseTimeValue = value; } }
        public UInt16 ReverseTimeAddress { get { return reverseTimeAddress; } set { reverseTimeAddress = value; } }
        public string ReverseTime { get { return reverseTime; } set { reverseTime = value; } }

        /// <summary>
        /// 加减速时间常数
        /// </summary>
        public UInt16 AccDecTimeValue { get { return accDecTimeValue; } set { accDecTimeValue = value; } }
        public UInt16 AccDecTimeAddress { get { return accDecTimeAddress; } set { accDecTimeAddress = value; } }
        public string AccDecTime { get { return accDecTime; } set { accDecTime = value; } }

        /// <summary>
        /// 初始转向
        /// </summary>
        public UInt16 InitialDirectonValue { get { return initialDirectonValue; } set { initialDirectonValue = value; } }
        public UInt16 InitialDirectionAddress { get { return initialDirectionAddress; } set { initialDirectionAddress = value; } }
        public string InitialDirection { get { return initialDirection; } set { initialDirection = value; } }

        #region private
        private UInt16 speedInsValue;
        private UInt16 speedInsAddress;
        private string speedIns;
        private UInt16 reverseTimeValue;
        private UInt16 reverseTimeAddress;
        private string reverseTime;
        private UInt16 accDecTimeValue;
        private UInt16 accDecTimeAddress;
        private string accDecTime;
        private UInt16 initialDirectonValue;
        private UInt16 initialDirectionAddress;
        private string initialDirection;
        #endregion
    }

    /// <summary>
    /// 转矩调试数据
    /// </summary>
    public class TLoopDebugData
    {
        public TLoopDebugData()
        {
            // These defaults give TorqueIns "3" and ReverseTime "8000".
            torqueInsValue = 3;
            torqueInsAddress = 1501;
            torqueIns = torqueInsValue.ToString();
            reverseTimeValue = 8000;
            // Reverse time uses address 1502 in torque mode but 1505 in speed mode.
            reverseTimeAddress = 1502;
            reverseTime = reverseTimeValue.ToString();
            initialDirectonValue = 0;
            initialDirectionAddress = 1503;
            // Starts empty instead of being derived from the value 0, as in speed mode.
            initialDirection = "";
        }

        /// <summary>
        /// 转矩指令
        /// </summary>
        public UInt16 TorqueInsValue { get { return torqueInsValue; } set { torqueInsValue = value; } }
        public UInt16 TorqueInsAddress { get { return torqueInsAddress; } set { torqueInsAddress = value; } }
        public string TorqueIns { get { return torqueIns; } set { torqueIns = value; } }

        /// <summary>
        /// 反转时间
        /// </summary>
        public UInt16 ReverseTimeValue { get { return reverseTimeValue; } set { reverseTimeValue = value; } }
        public UInt16 ReverseTimeAddress { get { return reverseTimeAddress; } set { reverseTimeAddress = value; } }
        public string ReverseTime { get { return reverseTime; } set { reverseTime = value; } }

        /// <summary>
        /// 初始转向
        /// </summary>
        public UInt16 InitialDirectionValue { get { return initialDirectonValue; } set { initialDirectonValue = value; } }
        public UInt16 InitialDirectionAddress { get { return initialDirectionAddress; } set { initialDirectionAddress = value; } }
        public string InitialDirection { get { return initialDirection; } set { initialDirection = value; } }

        #region private
        private UInt16 torqueInsValue;
        private UInt16 torqueInsAddress;
        private string torqueIns;
        private UInt16 reverseTimeValue;
        private UInt16 reverseTimeAddress;
        private string reverseTime;
        private UInt16 initialDirectonValue;
        private UInt16 initialDirectionAddress;
        private string initialDirection;
        #endregion
    }

    /// <summary>
    /// 点动调试数据
    /// </summary>
    public class JogDebugData
    {
        /// <summary>
        /// Jog data has no parameter addresses. It holds only a speed of 200 (string "200") and a
        /// direction value of 1, whose string starts empty.
        /// </summary>
        public JogDebugData()
        {
            jogSpeedValue = 200;
            jogSpeed = jogSpeedValue.ToString();
            jogDirectionValue = 1;
            jogDirection = "";
		}

        /// <summary>
        /// 点动速度
        /// </summary>
        public UInt16 JogSpeedValue { get { return jogSpeedValue; } set { jogSpeedValue = value; } }
        public string JogSpeed { get { return jogSpeed; } set { jogSpeed = value; } }

        /// <summary>
        /// 转向
        /// </summary>
        public UInt16 JogDirectionValue { get { return jogDirectionValue; } set { jogDirectionValue = value; } }
        public string JogDirection { get { return jogDirection; } set { jogDirection = value; } }

        #region private
        private UInt16 jogSpeedValue;
        private string jogSpeed;
        private UInt16 jogDirectionValue;
        private string jogDirection;

        #endregion
    }
}
