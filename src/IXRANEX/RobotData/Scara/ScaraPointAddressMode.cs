namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 点数据自身的地址模式
    /// </summary>
    public static class ScaraPointAddressMode {
        /// <summary>
        /// These values are stored in ScaraPoint.AddressMode. A bare point defaults to Immediate,
        /// while table points are created as DElement.
        /// </summary>
        public const int NA = -1;
        /// <summary>
        /// 0，立即数
        /// </summary>
        public const int Immediate = 0;

        /// <summary>
        /// 1，D元素
        /// </summary>
        public const int DElement = 1;
    }
}
