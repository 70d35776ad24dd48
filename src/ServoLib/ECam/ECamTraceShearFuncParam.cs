namespace ServoLib.ECam
{
    /// <summary>
    /// 带纠偏能力飞剪函数参数
    /// </summary>
    public class ECamTraceShearFuncParam : ECamFuncParam
    {
        private double syncVelocity;
        private double returnVelocity;

        /// <summary>
        /// 同步速度
        /// </summary>
        public double SyncVelocity
        {
            // Speed held between the ramps of the cutting stroke.
            get { return syncVelocity; }
            set { syncVelocity = value; }
        }

        /// <summary>
        /// 回归速度
        /// </summary>
        public double ReturnVelocity
        {
            // Velocity for the return part of the trace-shear cycle.
            get { return returnVelocity; }
            set { returnVelocity = value; }
        }
    }
}
