namespace ServoLib.UI.MotorX
{
    public enum   enumStepState
    {
        /// <summary>
        /// 没有完成
        /// </summary>
        Uncompleted = 0,
        /// <summary>
        /// 完成
        /// </summary>
        Completed = 1,
        Skipped = 2,
    };
}
