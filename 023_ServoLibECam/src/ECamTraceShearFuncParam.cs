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
            // Carried for the trace-shear curve types. The table above registers them but their
            // code is not part of this file set.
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
