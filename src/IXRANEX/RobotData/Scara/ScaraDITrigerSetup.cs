/*
 * Holds the DI trigger configuration: three raw ushort settings, written through the Set methods
 * and read through properties, plus a list of 16 trigger items. The constructor creates the items,
 * and nothing else adds to the list, so its size stays fixed and callers edit items in place
 * through GetItem.
 */
using System.Collections.Generic;

namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// DI触发器设置
    /// </summary>
    public class ScaraDITrigerSetup {
        /// <summary>
        /// 最大触发项数: one bit of BitMask for each item
        /// </summary>
        public int MaxItemCount { get { return maxItemCount; } }

        /// <summary>
        /// Kept as a raw ushort rather than a bool.
        /// </summary>
        public ushort Enable { get { return enable; } }
        /// <summary>
        /// D元件起始地址
        /// </summary>
        public ushort DStartAddress { get { return dStartAddress; } }
        /// <summary>
        /// The 16 bits of a ushort match the 16 items, one bit for each.
        /// </summary>
        public ushort BitMask { get { return bitMask; } }

        /// <summary>
        /// Like the other two setters, this one stores the value with no range check.
        /// </summary>
        public void SetEnable(ushort value) {
            enable = value;
        }

        public void SetDStartAddress(ushort value) {
            dStartAddress = value;
        }

        public void SetBitMask(ushort value) {
            bitMask = value;
        }

        /// <summary>
        /// 按索引获取触发项, 0~MaxItemCount-1；越界返回null
        /// </summary>
        public ScaraDITrigerItem GetItem(int index) {
            // Count equals maxItemCount after construction, so index 16 or -1 returns null.
            return (index < 0 || index >= theItems.Count) ? null : theItems[index];
        }

        private int maxItemCount = 16;
        private ushort enable;
        private ushort dStartAddress;
        private ushort bitMask;
        private List<ScaraDITrigerItem> theItems = new List<ScaraDITrigerItem>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScaraDITrigerSetup() {
            for (int i = 0; i < maxItemCount; i++) {
                theItems.Add(new ScaraDITrigerItem());
            }
        }
    }
}
