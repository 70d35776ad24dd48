namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 指令执行完延时起始点
    /// </summary>
    public static class ScaraInsFinishDelayStartPoint {
        /// <summary>
        /// 動作線上的控制（0, 1, 2, 3, 4）：0：指令内部脉冲输出完成
        /// </summary>
        public const int AfterInnerPulseFinish = 0;
        /// <summary>
        /// 到達目標值之後有延遲完成（0 ~ 99999ms）：1：InPosition
        /// </summary>
        public const int AfterInPosition = 1;
    }
}
