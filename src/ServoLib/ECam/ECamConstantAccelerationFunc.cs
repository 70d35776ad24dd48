/*
 * Fills one segment with a constant-acceleration profile, writing displacement, velocity and
 * acceleration for every interpolation index between the segment's two aligned indices, inclusive.
 * The first half of the span is a parabola accelerating at 4 times rise over span squared, and the
 * second half decelerates by the same amount, so the halves meet at half the rise with a peak
 * velocity of twice the mean slope.
 */
using System;

namespace ServoLib.ECam
{
    /// <summary>
    /// ECam等加速插值函数
    /// </summary>
    public class ECamConstantAccelerationFunc : ECamFunc
    {
        public override bool Generate(ECamFuncParam param)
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

            double x_critical = x_start + (x_end - x_start) * 0.5;

            double x = 0.0;

            double delta_y = y_end - y_start;
            double v_scale = (y_end - y_start) / (x_end - x_start);
            double a_scale = (y_end - y_start) / Math.Pow(x_end - x_start, 2);

            for (int i = index_start; i <= index_end; i++)
            {
                double x_points = x_interp_array[i];

                x = (x_points - x_start) / (x_end - x_start);

                // The branch is chosen on the real x against the midpoint; at normalized 0.5 both
                // formulas give half the rise (2·0.25 and 1 − 2·0.25) and velocity 2·v_scale, so
                // the midpoint taking the second branch causes no jump.
                if (x_points < x_critical)
                {
                    s_interp_array[i] = y_start + delta_y * 2.0 * Math.Pow(x, 2);
                    v_interp_array[i] = v_scale * 4.0 * x;
                    a_interp_array[i] = a_scale * 4.0;
                }
                else
                {
                    s_interp_array[i] = y_start + delta_y * (1.0 - 2.0 * (Math.Pow(x - 1.0, 2)));
                    v_interp_array[i] = -v_scale * 4.0 * (x - 1.0);
                    a_interp_array[i] = -a_scale * 4.0;
                }
            }


            param.Result = true;

            return param.Result;
        }
    }
}
