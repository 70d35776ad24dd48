/*
 * Holds 16 user and 16 tool coordinate systems, all created up front by the constructor, so any
 * index from 0 to 15 always finds an entry. Callers edit the returned ScaraCoordinate objects in
 * place, because the lists are private and are only filled once.
 */
using System.Collections.Generic;

namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 用户坐标系(UCS)和工具坐标系(TCS)存储类
    /// </summary>
    public class ScaraCoordinateData {
        /// <summary>
        /// 最大UCS数
        /// </summary>
        public int MaxUCSCount { get { return maxUCSCount; } }

        /// <summary>
        /// 最大TCS数
        /// </summary>
        public int MaxTCSCount { get { return maxTCSCount; } }

        /// <summary>
        /// 按索引获取UCS, 0~MaxUCSCount-1；越界返回null
        /// </summary>
        public ScaraCoordinate GetUCS(int index) {
            // The bound is the list's Count, which equals maxUCSCount after construction; for
            // example, index 16 or -1 returns null.
            return (index < 0 || index >= theUCSItems.Count) ? null : theUCSItems[index];
        }

        /// <summary>
        /// 按索引获取TCS, 0~MaxTCSCount-1；越界返回null
        /// </summary>
        public ScaraCoordinate GetTCS(int index) {
            return (index < 0 || index >= theTCSItems.Count) ? null : theTCSItems[index];
        }

        /// <summary>
        /// Only the constructor's loops read these counts, so changing them later would not resize
        /// the lists.
        /// </summary>
        private int maxUCSCount = 16;
        private int maxTCSCount = 16;
        private List<ScaraCoordinate> theUCSItems = new List<ScaraCoordinate>();
        private List<ScaraCoordinate> theTCSItems = new List<ScaraCoordinate>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScaraCoordinateData() {
            for (int i = 0; i < maxUCSCount; i++) {
                ScaraCoordinate ucs = new ScaraCoordinate();
                ucs.CoordinateType = ScaraCoordinateType.UCS;
                theUCSItems.Add(ucs);
            }
            for (int i = 0; i < maxTCSCount; i++) {
                ScaraCoordinate tcs = new ScaraCoordinate();
                // The type must be set here because a new ScaraCoordinate starts as UCS, and
                // because its Clear keeps the type, this assignment survives later clearing.
                tcs.CoordinateType = ScaraCoordinateType.TCS;
                theTCSItems.Add(tcs);
            }
        }
    }
}
