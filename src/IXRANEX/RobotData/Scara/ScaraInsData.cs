using System.Collections.Generic;

namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 指令数据存储类
    /// </summary>
    public class ScaraInsData {
        /// <summary>
        /// 最大指令数
        /// </summary>
        public int GetMaxInsCount() {
            return maxInsCount;
        }

        /// <summary>
        /// 按索引获取指令, 0~GetMaxInsCount()-1；越界返回null
        /// </summary>
        public ScaraIns GetIns(int insIndex) {
            if (insIndex < 0 || insIndex >= this.theInsItems.Count) {
                return null;
            } else {
                return this.theInsItems[insIndex];
            }
        }

        /// <summary>
        /// As many instructions as the point table has points (ScaraPointData, 200).
        /// </summary>
        private int maxInsCount = 200;
        private List<ScaraIns> theInsItems = new List<ScaraIns>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScaraInsData() {
            for (int insIndex = 0; insIndex < maxInsCount; insIndex++) {
                this.theInsItems.Add(new ScaraIns());
            }
        }
    }
}
