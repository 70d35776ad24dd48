namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// ushort codes stored into int fields such as ScaraPoint.UcsType. NA is 0xFFFF (65535), not
    /// -1, so comparing against -1 never matches it.
    /// </summary>
    public static class ScaraCoordinateType {
        public const ushort NA = 0xFFFF;
        /// <summary>
        /// 0：預定義-全局坐標系（Global Coordinate System）
        /// </summary>
        public const ushort WCS = 0;

        /// <summary>
        /// 1：預定義-底座坐標系（Body Coordinate System）
        /// </summary>
        public const ushort BCS = 1;

        /// <summary>
        /// 2：預定義-笛卡爾坐標系（Cartesian Coordinate System）
        /// </summary>
        public const ushort JPCS = 2;

        /// <summary>
        /// 3：預定義-角關節坐標系（Angle Coordinate System）
        /// </summary>
        public const ushort JACS = 3;

        /// <summary>
        /// 4：預定義-用戶坐標系（User Coordinate System）
        /// </summary>
        public const ushort UCS = 4;

        /// <summary>
        /// 5：預定義-工具坐標系（Tool Coordinate System）
        /// </summary>
        public const ushort TCS = 5;
    }
}
