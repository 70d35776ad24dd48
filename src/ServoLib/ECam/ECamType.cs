namespace ServoLib.ECam
{
    /// <summary>
    /// ECam类型
    /// </summary>
    public class ECamType
    {
        /// <summary>
        /// 无效
        /// </summary>
        public const int Invalid = -1;
        /// <summary>
        /// 整体插值
        /// </summary>
        public const int Monolithic = 0;
        /// <summary>
        /// 等速
        /// </summary>
        public const int ConstantVelocity = 1;
        /// <summary>
        /// 等加速
        /// </summary>
        public const int ConstantAcceleration = 2;
        /// <summary>
        /// 简谐
        /// </summary>
        public const int SimpleHarmonic = 4;
        /// <summary>
        /// 摆线
        /// </summary>
        public const int Cycloid = 8;
        /// <summary>
        /// 不对称摆线
        /// </summary>
        public const int AsymmetricalCycloid = 16;
        /// <summary>
        /// 梯形应变
        /// </summary>
        public const int StrainedTrapezium = 32;
        /// <summary>
        /// 正弦应变
        /// </summary>
        public const int StrainedSine = 64;
        /// <summary>
        /// 非梯形应变等速
        /// </summary>
        public const int NStrainedConstantVelocity = 128;
        /// <summary>
        /// 偏梯形应变
        /// </summary>
        public const int SStrainedTrapezium = 256;
        /// <summary>
        /// 偏正弦应变
        /// </summary>
        public const int SStrainedSine = 512;
        /// <summary>
        /// 飞剪
        /// </summary>
        public const int FlyingShear = 1024;
        /// <summary>
        ///  力棒拟合
        /// </summary>
        public const int VelocityFitting = 1025;
        /// <summary>
        /// 纠偏飞剪线性段
        /// </summary>
        public const int TraceShearLinear = 1026;
        /// <summary>
        /// 纠偏飞剪S曲线段
        /// </summary>
        public const int TraceShearSCurve = 1027;
    }
}
