using System;

namespace ServoLib.ECam
{
    /// <summary>
    /// Evaluation shared by the section curves: a symmetric rise law given on its first half, and
    /// the quintic that joins two setting points with given velocity and acceleration.
    /// </summary>
    internal static class ECamSectionMath
    {
        /// <summary>
        /// First half of a normalised rise, t in [0, 0.5]: s(0) = 0, s(0.5) = 0.5, v = ds/dt,
        /// a = dv/dt. The second half is the point mirror s(1 - t) = 1 - s(t).
        /// </summary>
        internal delegate void RiseLaw(double t, out double s, out double v, out double a);

        /// <summary>
        /// Writes one two-point section with the law, its velocity peak moved to 'split' of the
        /// span (0.5 keeps the law symmetric). The part before the peak covers split·Δy and the
        /// part after it the rest, so position and velocity join at the peak, as in the
        /// asymmetrical cycloid.
        /// </summary>
        internal static bool Generate(ECamFuncParam param, RiseLaw law, double split)
        {
            ECamSubsectionFuncParam classParam = param as ECamSubsectionFuncParam;
            if (classParam == null)
            {
                return false;
            }

            double x_start = classParam.XSettingValues[0];
            double x_end = classParam.XSettingValues[1];
            double y_start = classParam.YSettingValues[0];
            double y_end = classParam.YSettingValues[1];

            int index_start = classParam.SettingPointInterpIndice[0];
            int index_end = classParam.SettingPointInterpIndice[1];

            double[] x_interp_array = param.CamData.X;
            double[] s_interp_array = param.CamData.SY;
            double[] v_interp_array = param.CamData.VY;
            double[] a_interp_array = param.CamData.AY;

            double delta_y = y_end - y_start;
            double delta_x = x_end - x_start;
            double v_scale = delta_y / delta_x;
            double a_scale = delta_y / Math.Pow(delta_x, 2);

            double x, s, v, a;
            for (int i = index_start; i <= index_end; i++)
            {
                x = (x_interp_array[i] - x_start) / delta_x;
                if (x < split)
                {
                    law(0.5 * x / split, out s, out v, out a);
                    s_interp_array[i] = y_start + delta_y * 2.0 * split * s;
                    v_interp_array[i] = v_scale * v;
                    a_interp_array[i] = a_scale * a / (2.0 * split);
                }
                else
                {
                    // Measured back from the end, so x = 1 gives y_end exactly.
                    law(0.5 * (1.0 - x) / (1.0 - split), out s, out v, out a);
                    s_interp_array[i] = y_end - delta_y * 2.0 * (1.0 - split) * s;
                    v_interp_array[i] = v_scale * v;
                    a_interp_array[i] = -a_scale * a / (2.0 * (1.0 - split));
                }
            }

            param.Result = true;

            return param.Result;
        }

        /// <summary>
        /// Fills table indices [SettingPointInterpIndice[i], SettingPointInterpIndice[i + 1]] with
        /// the quintic that meets both setting positions with velocity v0, v1 and acceleration
        /// a0, a1. Where the ends already follow a quadratic or cubic law it is that law exactly.
        /// A section of zero width writes nothing; its neighbours write the shared point.
        /// </summary>
        internal static void Quintic(ECamFuncParam param, int i, double v0, double a0, double v1, double a1)
        {
            double x0 = param.XSettingValues[i];
            double h = param.XSettingValues[i + 1] - x0;
            if (h <= 0.0)
            {
                return;
            }
            double y0 = param.YSettingValues[i];

            // s = y0 + c1·t + c2·t² + c3·t³ + c4·t⁴ + c5·t⁵ with t = (x - x0) / h
            double c1 = v0 * h;
            double c2 = 0.5 * a0 * h * h;
            double dy = param.YSettingValues[i + 1] - y0 - c1 - c2;
            double dv = v1 * h - c1 - 2.0 * c2;
            double da = a1 * h * h - 2.0 * c2;
            double c3 = 10.0 * dy - 4.0 * dv + 0.5 * da;
            double c4 = -15.0 * dy + 7.0 * dv - da;
            double c5 = 6.0 * dy - 3.0 * dv + 0.5 * da;

            double[] x_interp_array = param.CamData.X;
            double[] s_interp_array = param.CamData.SY;
            double[] v_interp_array = param.CamData.VY;
            double[] a_interp_array = param.CamData.AY;

            double t;
            for (int k = param.SettingPointInterpIndice[i]; k <= param.SettingPointInterpIndice[i + 1]; k++)
            {
                t = (x_interp_array[k] - x0) / h;
                s_interp_array[k] = y0 + t * (c1 + t * (c2 + t * (c3 + t * (c4 + t * c5))));
                v_interp_array[k] = (c1 + t * (2.0 * c2 + t * (3.0 * c3 + t * (4.0 * c4 + t * 5.0 * c5)))) / h;
                a_interp_array[k] = (2.0 * c2 + t * (6.0 * c3 + t * (12.0 * c4 + t * 20.0 * c5))) / (h * h);
            }
        }
    }
}
