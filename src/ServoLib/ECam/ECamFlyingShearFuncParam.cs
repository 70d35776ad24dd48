/*
 * Adds the two speeds a flying-shear profile needs to the common cam parameters: the speed at both
 * ends of the profile and the speed held while synchronized, which become the end slopes of its
 * ramps.
 */
namespace ServoLib.ECam
{
    /// <summary>
    /// 飞剪函数参数
    /// </summary>
    public class ECamFlyingShearFuncParam : ECamFuncParam
    {
        private double startVelocity;
        private double synchronousVelocity;

        /// <summary>
        /// 起始速度
        /// </summary>
        public double StartVelocity
        {
            get { return startVelocity; }
            set { startVelocity = value; }
        }

        /// <summary>
        /// 同步速度
        /// </summary>
        public double SynchronousVelocity
        {
            get { return synchronousVelocity; }
            set { synchronousVelocity = value; }
        }
    }
}
