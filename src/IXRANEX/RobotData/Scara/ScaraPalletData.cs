/*
 * Holds 16 pallets built by the constructor; GetPallet returns the stored objects for in-place
 * editing, and the list never changes size.
 */
using System.Collections.Generic;

namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 托盘数据存储类
    /// </summary>
    public class ScaraPalletData {
        /// <summary>
        /// 最大托盘数
        /// </summary>
        public int MaxCount { get { return maxCount; } }

        /// <summary>
        /// 按索引获取托盘, 0~MaxCount-1；越界返回null
        /// </summary>
        public ScaraPallet GetPallet(int index) {
            // The bound is the list's Count, which is 16 after construction; for example, index 16
            // returns null.
            return (index < 0 || index >= thePalletItems.Count) ? null : thePalletItems[index];
        }

        private int maxCount = 16;
        private List<ScaraPallet> thePalletItems = new List<ScaraPallet>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScaraPalletData() {
            for (int i = 0; i < maxCount; i++) {
                thePalletItems.Add(new ScaraPallet());
            }
        }
    }
}
