/*
 * Extends the common cam parameters with six settings for a velocity-fitting profile: start and
 * end phase of the synchronous window, target displacement and velocity, a return flag and the
 * S-curve portion. All are plain stored values, and nothing here checks or derives them.
 */
namespace ServoLib.ECam
{
    /// <summary>
    /// 速度拟合函数参数
    /// </summary>
    public class ECamVelocityFittingFuncParam : ECamFuncParam
    {
        /// <summary>
        /// 同步起始相位
        /// </summary>
        private double syncStartPhase;

        public double SyncStartPhase
        {
            get { return syncStartPhase; }
            set { syncStartPhase = value; }
        }

        // 同步结束相位
        private double syncEndPhase;

        public double SyncEndPhase
        {
            get { return syncEndPhase; }
            set { syncEndPhase = value; }
        }


        // 飞剪位移
        private double targetDisplacement;

        public double TargetDisplacement
        {
            get { return targetDisplacement; }
            set { targetDisplacement = value; }
        }
        // 目标速度
        private double targetVelocity;

        public double TargetVelocity
        {
            get { return targetVelocity; }
            set { targetVelocity = value; }
        }

        // 是否归位
         private bool returnToOrg;

         public bool ReturnToOrg
        {
              get { return returnToOrg; }
               set { returnToOrg = value; }
         }
        // S曲线速度同步比例
        private double sCurvePortion = 0.5;
        /// <summary>
        /// Defaults to 0.5; the other settings here default to zero and false.
        /// </summary>
        public double SCurvePortion
        {
            get { return sCurvePortion; }
            set { sCurvePortion = value; }
        }
    }
}
