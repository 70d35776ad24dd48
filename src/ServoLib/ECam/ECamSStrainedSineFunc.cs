namespace ServoLib.ECam
{
    /// <summary>
    /// 偏正弦应变生成函数
    /// </summary>
    public class ECamSStrainedSineFunc : ECamFunc
    {
        /// <summary>
        /// Modified sine with its midpoint moved to 40% of the span, as the asymmetrical cycloid
        /// is to the cycloid: 40% of the rise before it, 60% after, velocity peak and zero
        /// acceleration at the join.
        /// </summary>
        public override bool Generate(ECamFuncParam param)
        {
            return ECamSectionMath.Generate(param, ECamStrainedSineFunc.Rise, 0.4);
        }
    }
}
