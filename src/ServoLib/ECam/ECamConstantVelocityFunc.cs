/*
 * Fills one segment with a straight line: for every interpolation index between the segment's two
 * aligned indices, inclusive, displacement rises linearly from the first setting y to the second,
 * velocity is the constant rise over span, and acceleration is zero.
 */
namespace ServoLib.ECam
{
    /// <summary>
    /// ECam等速插值函数
    /// </summary>
    public class ECamConstantVelocityFunc : ECamFunc
    {
        public override bool Generate(ECamFuncParam param)
        {
            // Any parameter that is not the subsection type, null included, returns false and
            // leaves Result and the arrays untouched.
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

            double x = 0;
            for (int i = index_start; i <= index_end; i++)
            {
                // Normalized position, 0 at the first setting x and 1 at the second; a point
                // halfway along gets half the rise.
                x = (x_interp_array[i] - x_start) / (x_end - x_start);

                s_interp_array[i] = y_start + delta_y * x;
                v_interp_array[i] = v_scale;
                a_interp_array[i] = 0.0;
            }


            param.Result = true;

            return param.Result;
        }
    }
}
