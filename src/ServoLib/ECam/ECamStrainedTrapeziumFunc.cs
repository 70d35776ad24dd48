using System;

namespace ServoLib.ECam
{
    /// <summary>
    /// 梯形应变生成函数
    /// </summary>
    public class ECamStrainedTrapeziumFunc : ECamFunc
    {
        /// <summary>
        /// Modified trapezoid: acceleration rises as a quarter sine over the first eighth, stays
        /// at its peak 8π/(2+π) ≈ 4.888·a_scale to 3/8, and falls through zero at mid-span as a
        /// half cosine; the second half is the mirror. Velocity and acceleration are zero at both
        /// ends.
        /// </summary>
        public override bool Generate(ECamFuncParam param)
        {
            return ECamSectionMath.Generate(param, Rise, 0.5);
        }

        internal static void Rise(double t, out double s, out double v, out double a)
        {
            double c = 8.0 * Math.PI / (2.0 + Math.PI);
            double w = 4.0 * Math.PI;
            // Position and velocity at the end of the sine ramp (t = 1/8)
            double s1 = c / w * (0.125 - 1.0 / w);
            double v1 = c / w;
            double u;
            if (t < 0.125)
            {
                s = c / w * (t - Math.Sin(w * t) / w);
                v = c / w * (1.0 - Math.Cos(w * t));
                a = c * Math.Sin(w * t);
            }
            else if (t < 0.375)
            {
                u = t - 0.125;
                s = s1 + v1 * u + 0.5 * c * u * u;
                v = v1 + c * u;
                a = c;
            }
            else
            {
                // Continues from t = 3/8, where s and v are those of the constant part.
                u = t - 0.375;
                double s2 = s1 + 0.25 * v1 + c / 32.0;
                double v2 = v1 + 0.25 * c;
                s = s2 + v2 * u + c / (w * w) * (1.0 - Math.Cos(w * u));
                v = v2 + c / w * Math.Sin(w * u);
                a = c * Math.Cos(w * u);
            }
        }
    }
}
