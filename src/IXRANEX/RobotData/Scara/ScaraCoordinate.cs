using System;

namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 用户/工具坐标系：相对基准坐标系的偏差
    /// </summary>
    public class ScaraCoordinate {
        /// <summary>
        /// 是否定义
        /// </summary>
        public bool Enable { get { return enable; } set { enable = value; } }

        /// <summary>
        /// 名称/备注
        /// </summary>
        public String Note { get { return note; } set { note = value; } }

        /// <summary>
        /// 坐标系类型, ScaraCoordinateType
        /// </summary>
        public int CoordinateType { get { return coordinateType; } set { coordinateType = value; } }

        /// <summary>
        /// 点数据表达类型：true 笛卡尔(x,y,z,r)
        /// </summary>
        public bool IsDescartes { get { return isDescartes; } set { isDescartes = value; } }

        /// <summary>
        /// 点偏差数据类型：true 关节坐标
        /// </summary>
        public bool IsJCS { get { return isJCS; } set { isJCS = value; } }

        /// <summary>
        /// 偏差, 单位mm
        /// </summary>
        public float DeltaX { get { return deltaX; } set { deltaX = value; } }
        public float DeltaY { get { return deltaY; } set { deltaY = value; } }
        public float DeltaZ { get { return deltaZ; } set { deltaZ = value; } }

        /// <summary>
        /// 偏差, 单位度
        /// </summary>
        public float DeltaR { get { return deltaR; } set { deltaR = value; } }

        private bool enable;
        private String note = "";
        private int coordinateType = ScaraCoordinateType.UCS;
        private bool isDescartes;
        private bool isJCS;
        private float deltaX;
        private float deltaY;
        private float deltaZ;
        private float deltaR;

        /// <summary>
        /// The coordinate type stays, so a cleared UCS is still a UCS.
        /// </summary>
        public void Clear() {
            enable = false;
            note = "";
            isDescartes = false;
            isJCS = false;
            deltaX = deltaY = deltaZ = deltaR = 0;
        }
    }
}
