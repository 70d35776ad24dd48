/*
 * Holds a fixed set of 16 motor-control instruction sheets, each created once in the constructor
 * with room for 24 instructions, together with a teach-pendant station number and an attached
 * SCARA instruction object. The sheet array is only built in Initialize, and Clear resets the
 * sheets in place rather than reallocating them, so a sheet returned by GetSheet stays the same
 * object for the instance's lifetime.
 */
namespace ServoLib.Data
{
    /// <summary>
    ///  电机控制表操作数据管理类
    /// </summary>
    public class MCSheetsData
    {
        /// <summary>
        ///  控制表数量
        /// </summary>
        private const int maxRowCount = 24;
        /// <summary>
        /// Both counts are fixed constants; GetMaxInsCnt and GetSheetsCnt return them so callers
        /// can size loops without reaching into the private array.
        /// </summary>
        private const int sheetsCnt = 16;

        /// <summary>
        ///  TP示教盒通讯站号
        /// </summary> 
        public const uint DBUS_NA = 0x00;
        public const uint DBUS_ISD_MASTER = 0x01;
        public const uint DBUS_ISD_SLAVE = 0x02;
        
        /// <summary>
        ///  电机控制表指令表页缓冲
        /// </summary>
        MCSheetData[] sheets;

        /// <summary>
        ///  TP示教盒通讯站号
        /// </summary>
        private uint dbusStationType = DBUS_ISD_MASTER;
        /// <summary>
        /// Defaults to DBUS_ISD_MASTER; the setter stores whatever value it is given, not only the
        /// three constants above.
        /// </summary>
        public uint DbusStationType
        {
            get { return dbusStationType; }
            set { dbusStationType = value; }
        }
        
        /// <summary>
        ///  SCARA输入示教指令管理
        /// </summary>
        private IXRANEX.RobotData.Scara.ScaraInsData theScaraPathPlanningData = null;

        /// <summary>
        ///  构造函数
        /// </summary>
        public MCSheetsData()
        {
            Initialize();
        }

        /// <summary>
        ///  附加PPT数据类方法
        /// </summary>
        public void Attach(IXRANEX.RobotData.Scara.ScaraInsData data)
        {
            // Stores the reference only, with no copy; GetScaraPathPlanningData hands the same
            // object back, and attaching null detaches it.
            theScaraPathPlanningData = data;
        }

        /// <summary>
        ///  获取PPT数据类方法
        /// </summary>
        public IXRANEX.RobotData.Scara.ScaraInsData GetScaraPathPlanningData()
        {
            return theScaraPathPlanningData;
        }

        /// <summary>
        ///  返回每个电机控制器最大指令数量
        /// </summary>
        public int GetMaxInsCnt()
        {
            return maxRowCount;
        }

        /// <summary>
        ///  返回电机控制指令页面数量
        /// </summary>
        public int GetSheetsCnt()
        {
            return sheetsCnt;
        }

        /// <summary>
        ///  根据索引返回电机控制表指令
        /// </summary>
        public MCSheetData GetSheet(int index)
        {
            // An out-of-range index such as -1 or 16 yields null instead of throwing, so callers
            // must check the result.
            if (index >= 0 && index < sheetsCnt)
            {
                return sheets[index];
            }
            return null;
        }

        /// <summary>
        ///  清空表
        /// </summary>
        public void Clear()
        {
            foreach (MCSheetData mcSheet in sheets)
            {
                // Each sheet is marked invalid before its instructions are cleared; the sheet
                // objects themselves are kept and reused.
                mcSheet.Valid = false;
                mcSheet.ClearIns();
            }
        }

        /// <summary>
        ///  初始化
        /// </summary>
        private void Initialize()
        {
            sheets = new MCSheetData[sheetsCnt];
            for (int i = 0; i < sheetsCnt; i++)
            {
                sheets[i] = new MCSheetData(maxRowCount);
            }
        }
    }
}
