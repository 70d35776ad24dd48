using System;

namespace ServoLib.ECam
{
    /// <summary>
    /// 正弦应变生成函数
    /// </summary>
    public class ECamStrainedSineFunc : ECamFunc
    {
        /// <summary>
        /// Modified sine: acceleration rises as a quarter sine of period 1/2 over the first
        /// eighth to its peak 4π²/(π+4) ≈ 5.528·a_scale, then follows a cosine of period 3/2
        /// through zero at mid-span; the second half is the mirror. Velocity and acceleration are
        /// zero at both ends.
        /// </summary>
        public override bool Generate(ECamFuncParam param)
        {
            return ECamSectionMath.Generate(param, Rise, 0.5);
        }

        internal static void Rise(double t, out double s, out double v, out double a)
        {
            double c = 4.0 * Math.PI * Math.PI / (Math.PI + 4.0);
            double w = 4.0 * Math.PI;
            double k = 4.0 * Math.PI / 3.0;
            if (t < 0.125)
            {
                s = c / w * (t - Math.Sin(w * t) / w);
                v = c / w * (1.0 - Math.Cos(w * t));
                a = c * Math.Sin(w * t);
            }
            else
            {
                double u = t - 0.125;
                s = c / w * (0.125 - 1.0 / w) + c / w * u + c / (k * k) * (1.0 - Math.Cos(k * u));
                v = c / w + c / k * Math.Sin(k * u);
                a = c * Math.Cos(k * u);
            }
        }
    }
}
