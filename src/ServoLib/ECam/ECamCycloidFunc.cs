/*
 * Fills one segment with a cycloidal profile, writing displacement, velocity and acceleration into
 * the CamData arrays for every interpolation index between the segment's two aligned indices,
 * inclusive. Displacement follows x − sin(2πx)/2π of the normalized position, so velocity and
 * acceleration are both zero at each end of the segment.
 */
using System;

namespace ServoLib.ECam
{
    /// <summary>
    /// 摆线生成函数
    /// </summary>
    public class ECamCycloidFunc : ECamFunc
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

            double x = 0.0;
            double w = 0.0;
            double pi = Math.PI;

            double delta_y = y_end - y_start;
            double delta_x = x_end - x_start;
            double v_scale = delta_y / delta_x;
            double a_scale = delta_y / Math.Pow(delta_x, 2);

            for (int i = index_start; i <= index_end; i++)
            {
                x = (x_interp_array[i] - x_start) / (x_end - x_start);

                // One full sine period over the segment; at x = 0.5 displacement is half the rise,
                // velocity peaks at twice rise over span and acceleration crosses zero.
                w = 2.0 * pi * x;
                s_interp_array[i] = y_start + delta_y * (x - 0.5 * (1.0 / pi) * Math.Sin(w));
                v_interp_array[i] = v_scale * (1.0 - Math.Cos(w));
                a_interp_array[i] = a_scale * (2.0 * pi * Math.Sin(w));
            }

            param.Result = true;


            return param.Result;
        }
    }
}
