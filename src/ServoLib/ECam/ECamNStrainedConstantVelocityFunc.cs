using System;

namespace ServoLib.ECam
{
    /// <summary>
    /// 非梯形应变等速生成函数
    /// </summary>
    public class ECamNStrainedConstantVelocityFunc : ECamFunc
    {
        /// <summary>
        /// Modified constant velocity (constant part 50%): modified-sine shaped acceleration over
        /// the first quarter (peak 16π²/(5π+4) ≈ 8.013·a_scale), constant velocity
        /// 8π/(5π+4) ≈ 1.275·v_scale from 1/4 to 3/4, and the mirror deceleration. Velocity and
        /// acceleration are zero at both ends.
        /// </summary>
        public override bool Generate(ECamFuncParam param)
        {
            return ECamSectionMath.Generate(param, Rise, 0.5);
        }

        internal static void Rise(double t, out double s, out double v, out double a)
        {
            double c = 16.0 * Math.PI * Math.PI / (5.0 * Math.PI + 4.0);
            double w = 8.0 * Math.PI;
            double k = 8.0 * Math.PI / 3.0;
            // Position and velocity at the end of the sine ramp (t = 1/16)
            double s1 = c / w * (0.0625 - 1.0 / w);
            double v1 = c / w;
            double u;
            if (t < 0.0625)
            {
                s = c / w * (t - Math.Sin(w * t) / w);
                v = c / w * (1.0 - Math.Cos(w * t));
                a = c * Math.Sin(w * t);
            }
            else if (t < 0.25)
            {
                u = t - 0.0625;
                s = s1 + v1 * u + c / (k * k) * (1.0 - Math.Cos(k * u));
                v = v1 + c / k * Math.Sin(k * u);
                a = c * Math.Cos(k * u);
            }
            else
            {
                // Constant velocity from t = 1/4, where the cosine part has reached zero.
                u = t - 0.25;
                v = v1 + c / k;
                s = s1 + 0.1875 * v1 + c / (k * k) + v * u;
                a = 0.0;
            }
        }
    }
}
