/*
 * Fills one segment of a cam profile with an asymmetric cycloid, writing displacement, velocity
 * and acceleration into the CamData arrays for every interpolation index from the segment's first
 * aligned index to its second, inclusive. The normalized span is split at 0.4: the first 40% runs
 * the rising half of a cycloid and reaches 40% of the rise, and the remaining 60% runs the falling
 * half. Velocity and acceleration are derivatives with respect to the real x, so they are scaled
 * by rise over span and rise over span squared.
 */
using System;

namespace ServoLib.ECam
{
    /// <summary>
    /// 不对称摆线生成函数
    /// </summary>
    public class ECamAsymmetricalCycloidFunc : ECamFunc
    {
        public override bool Generate(ECamFuncParam param)
        {
            // Only the subsection parameter type is accepted; anything else, null included,
            // returns false without touching the arrays or Result.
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

            double x = 0.0f;
            // Split point of the normalized span: both branches give t = 0.5, 40% of the rise and
            // a peak velocity of twice the mean slope here, so displacement and velocity meet
            // without a jump; at x = 0.2, t = 0.25 and velocity equals v_scale.
            double s_norm_x = 0.4;
            double pi = Math.PI;

            double t = 0.0f;
            double w = 0.0f;
            double delta_y = y_end - y_start;
            double delta_x = x_end - x_start;

            double v_scale = delta_y / delta_x;
            double a_scale = delta_y / Math.Pow(delta_x, 2);

            for (int i = index_start; i <= index_end; i++)
            {
                x = (x_interp_array[i] - x_start) / delta_x;

                if (x < s_norm_x)
                {
                    t = 0.5f * (x / s_norm_x);
                    w = 2.0 * pi * t;
                    s_interp_array[i] = y_start + delta_y * (2.0 * s_norm_x * (t - 0.5 * (1.0 / pi) * Math.Sin(w)));
                    v_interp_array[i] = v_scale * (1.0 - Math.Cos(w));
                    a_interp_array[i] = a_scale * ((1.0 / s_norm_x) * pi * Math.Sin(w));
                }
                else
                {
                    t = 0.5 + (x - s_norm_x) / (2.0 * (1.0 - s_norm_x));
                    w = 2.0 * pi * t;
                    s_interp_array[i] = y_start + delta_y * (s_norm_x + 2.0 * (1.0 - s_norm_x) * (t - 0.5 * (1.0 / pi) * Math.Sin(w) - 0.5));
                    v_interp_array[i] = v_scale * (1.0 - Math.Cos((2.0 * pi) * t));
                    a_interp_array[i] = a_scale * ((1.0 / (1.0 - s_norm_x)) * pi * Math.Sin(w));
                }
            }

            param.Result = true;


            return param.Result;
        }
    }
}
