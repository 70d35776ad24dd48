/*
 * Stores one DI trigger entry as plain fields and has no logic of its own. A new item is disabled,
 * with a zero trigger value and a zero target. All four condition addresses start at 65535,
 * meaning none.
 */
namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// DI触发项：DI值为DITrigerValue时执行TargetInsNo指令
    /// </summary>
    public class ScaraDITrigerItem {
        /// <summary>
        /// 是否定义
        /// </summary>
        public bool Enable { get { return enable; } set { enable = value; } }
        /// <summary>
        /// A ushort, so it holds a 16-bit value from 0 to 65535.
        /// </summary>
        public ushort DITrigerValue { get { return diTrigerValue; } set { diTrigerValue = value; } }
        /// <summary>
        /// 目标指令编号
        /// </summary>
        public ushort TargetInsNo { get { return targetInsNo; } set { targetInsNo = value; } }
        /// <summary>
        /// 执行条件的元件地址 (0~3071), 65535: 无
        /// </summary>
        public ushort ExeCondition1 { get { return exeCondition1; } set { exeCondition1 = value; } }
        /// <summary>
        /// Conditions 2 to 4 share condition 1's range of 0 to 3071 and its 65535 marker for none.
        /// </summary>
        public ushort ExeCondition2 { get { return exeCondition2; } set { exeCondition2 = value; } }
        public ushort ExeCondition3 { get { return exeCondition3; } set { exeCondition3 = value; } }
        public ushort ExeCondition4 { get { return exeCondition4; } set { exeCondition4 = value; } }

        private bool enable;
        private ushort diTrigerValue;
        private ushort targetInsNo;
        /// <summary>
        /// 65535 lies outside 0 to 3071, so a fresh item has no execution conditions.
        /// </summary>
        private ushort exeCondition1 = 65535;
        private ushort exeCondition2 = 65535;
        private ushort exeCondition3 = 65535;
        private ushort exeCondition4 = 65535;
    }
}
