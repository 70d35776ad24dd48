namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 曲线类型
    /// </summary>
    public static class ScaraCurveType {
        /// <summary>
        /// 未定义
        /// </summary>
        public const int NA = -1;
        /// <summary>
        /// 0：5次曲线
        /// </summary>
        public const int P5thCurve = 0;
        /// <summary>
        /// 1：S形曲线
        /// </summary>
        public const int SCurve = 1;
    }
}
