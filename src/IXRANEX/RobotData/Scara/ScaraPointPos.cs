namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// Scara point posture
    /// </summary>
    /// <remarks>
    /// Scara point posture depends on ScaraPoint.UcsType
    /// 0：預定義-全局坐標系（Global Coordinate System） x,y,z,r
    /// 1：預定義-底座坐標系（Body Coordinate System） j1r,j2r,d3,j4r
    /// 2：預定義-笛卡爾坐標系（Cartesian Coordinate System） x,y,z,r
    /// 3：預定義-角關節坐標系（Angle Coordinate System） j1r,j2r,j3,j4r
    /// 4：預定義-用戶坐標系（User Coordinate System） x,y,z,r
    /// 5：預定義-工具坐標系（Tool Coordinate System） x,y,z,r
    /// </remarks>
    public class ScaraPointPos {
        /// <summary>
        /// Integer storage only; how the four values map to x,y,z,r or joint values depends on the
        /// owning point's UcsType. All start at 0.
        /// </summary>
        private int v1, v2, v3, v4;

        /// <summary>
        /// Value1
        /// </summary>
        public int V1 { get { return v1; } set { v1 = value; } }

        /// <summary>
        /// Value2
        /// </summary>
        public int V2 { get { return v2; } set { v2 = value; } }

        /// <summary>
        /// Value3
        /// </summary>
        public int V3 { get { return v3; } set { v3 = value; } }

        /// <summary>
        /// Value4
        /// </summary>
        public int V4 { get { return v4; } set { v4 = value; } }
    }
}
