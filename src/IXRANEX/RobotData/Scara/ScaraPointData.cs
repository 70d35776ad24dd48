/*
 * Keeps a fixed table of 200 SCARA points that the constructor builds once and that callers look
 * up by index or by name. Initialize fills a list and two dictionaries in step, so each name maps
 * to its list index. Both lookups return null for an unknown index or name.
 */
using System;
using System.Collections.Generic;

namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 点数据存储类
    /// </summary>
    public class ScaraPointData {
        /// <summary>
        /// 最大点数
        /// </summary>
        public int MaxPointCount { get { return maxPointCount; } }

        /// <summary>
        /// 按点索引获取点
        /// 0~MaxPointCount
        /// </summary>
        /// <param name="pointIndex"></param>
        /// <returns></returns>
        public ScaraPoint GetPoint(int pointIndex) {
            // The bound is the list Count, which Initialize makes equal to maxPointCount, so
            // indices 0–199 return a point and anything else returns null.
            if (pointIndex < 0 || pointIndex >= this.thePointItems.Count) {
                return null;
            } else {
                return this.thePointItems[pointIndex];
            }
        }

        /// <summary>
        /// 按点名称获取点
        /// 0~MaxPointCount
        /// </summary>
        /// <param name="pointName"></param>
        /// <returns></returns>
        public ScaraPoint GetPoint(String pointName) {
            if (!this.thePointIndexItems.ContainsKey(pointName)) {
                return null;
            } else {
                // The name resolves to a list index first, e.g. "P12" → 12 → the thirteenth point.
                return this.thePointItems[this.thePointIndexItems[pointName]];
            }
        }

        /// <summary>
        /// check if point number is legal
        /// 0~MaxPointCount
        /// </summary>
        /// <param name="ptNo">point number</param>
        /// <returns>if legal,return true</returns>
        public bool IsLegalPtNo(ushort ptNo) {
            // Tests against maxPointCount rather than the list; with 200 this accepts 0–199, the
            // same range GetPoint(int) serves.
            return ptNo >= 0 && ptNo < maxPointCount;
        }

        private int maxPointCount = 200;
        /// <summary>
        /// 点列表
        /// </summary>
        private List<ScaraPoint> thePointItems = new List<ScaraPoint>();
        /// <summary>
        /// 点名称和下标索引
        /// </summary>
        private Dictionary<String, int> thePointIndexItems = new Dictionary<String, int>();
        /// <summary>
        /// 点下标索引和名称
        /// </summary>
        private Dictionary<int, String> thePointNameItems = new Dictionary<int, String>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScaraPointData() {
            this.Initialize();
        }
        
        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize() {
            ScaraPoint newPoint = null;
            for (int pointIndex = 0; pointIndex < maxPointCount; pointIndex++) {
                newPoint = new ScaraPoint();
                // Names run from P0 to P199 and are unique, so the dictionary Add calls below
                // never meet a duplicate key.
                newPoint.Name = "P" + pointIndex;
                newPoint.Note = "";
                // Stored points are set to DElement addressing, while a freshly built ScaraPoint
                // starts at 0 (Immediate).
                newPoint.AddressMode = (int)ScaraPointAddressMode.DElement;
                this.thePointItems.Add(newPoint);
                this.thePointIndexItems.Add(newPoint.Name, pointIndex);
                this.thePointNameItems.Add(pointIndex, newPoint.Name);
            }
        }
    }
}
