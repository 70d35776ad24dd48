using System;

namespace ServoLib.ECam
{
    /// <summary>
    /// 简谐生成函数
    /// </summary>
    public class ECamSimpleHarmonicFunc : ECamFunc
    {
        /// <summary>
        /// Simple harmonic rise: half a cosine period over the span. Velocity is zero at both ends
        /// and peaks at π/2·v_scale; acceleration steps to ±π²/2·a_scale at the ends.
        /// </summary>
        public override bool Generate(ECamFuncParam param)
        {
            return ECamSectionMath.Generate(param, Rise, 0.5);
        }

        /// <summary>
        /// s = (1 - cos πt) / 2 on the first half.
        /// </summary>
        internal static void Rise(double t, out double s, out double v, out double a)
        {
            double w = Math.PI * t;
            s = 0.5 * (1.0 - Math.Cos(w));
            v = 0.5 * Math.PI * Math.Sin(w);
            a = 0.5 * Math.PI * Math.PI * Math.Cos(w);
        }
    }
}
