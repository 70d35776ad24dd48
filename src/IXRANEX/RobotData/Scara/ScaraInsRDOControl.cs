namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 通用控制IO指令的三种指定方式
    /// </summary>
    public static class ScaraInsRDOControl {
        /// <summary>
        /// 0 means leave the output as it is, so a zeroed setting does nothing rather than
        /// switching off. OFF is 2, not 0.
        /// </summary>
        public const int NoAction = 0;
        /// <summary>
        /// 接通
        /// </summary>
        public const int ON = 1;
        /// <summary>
        /// 断开
        /// </summary>
        public const int OFF = 2;
        /// <summary>
        /// 输出一个脉冲宽度的接通信号
        /// </summary>
        public const int ONPulse = 3;
        /// <summary>
        /// 输出一个脉冲宽度的断开信号
        /// </summary>
        public const int OFFPulse = 4;
    }
}
