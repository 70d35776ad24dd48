namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// J1,J3附加座的结构
    /// </summary>
    public static class ScaraRobotJ3J4CoupleStructure {
        /// <summary>
        /// 无耦合
        /// </summary>
        public const ushort None = 0;
        /// <summary>
        /// 正向耦合
        /// </summary>
        public const ushort Forward = 1;
        /// <summary>
        /// 反向耦合
        /// </summary>
        public const ushort Reverse = 2;
    }
}
