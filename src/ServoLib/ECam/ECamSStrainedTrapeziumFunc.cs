namespace ServoLib.ECam
{
    /// <summary>
    /// 偏梯形应变生成函数
    /// </summary>
    public class ECamSStrainedTrapeziumFunc : ECamFunc
    {
        /// <summary>
        /// Modified trapezoid with its midpoint moved to 40% of the span, as the asymmetrical
        /// cycloid is to the cycloid: 40% of the rise before it, 60% after, velocity peak and zero
        /// acceleration at the join.
        /// </summary>
        public override bool Generate(ECamFuncParam param)
        {
            return ECamSectionMath.Generate(param, ECamStrainedTrapeziumFunc.Rise, 0.4);
        }
    }
}
