namespace ServoLib.ECam
{
    /// <summary>
    /// 纠偏飞剪线性段插值函数
    /// </summary>
    public class ECamTraceShearLinearFunc : ECamFunc
    {
        /// <summary>
        /// Eight setting points: ramp to sync speed (0..1), sync (1..2), ramp to rest (2..3), ramp
        /// to return speed (3..4), return (4..5), ramp to rest (5..6), idle zone (6..7). Velocity
        /// runs linearly between the knot speeds, so each section has constant acceleration.
        /// </summary>
        public override bool Generate(ECamFuncParam eCamParam)
        {
            ECamTraceShearFuncParam param = eCamParam as ECamTraceShearFuncParam;
            if (param == null)
            {
                return false;
            }

            double sv = param.SyncVelocity;
            double rv = param.ReturnVelocity;
            double[] vs = { 0.0, sv, sv, 0.0, rv, rv, 0.0, 0.0 };
            if (param.SettingPointsCount != vs.Length)
            {
                return false;
            }

            double[] xs = param.XSettingValues;
            for (int i = 0; i < vs.Length - 1; i++)
            {
                double acc = (vs[i + 1] - vs[i]) / (xs[i + 1] - xs[i]);
                ECamSectionMath.Quintic(param, i, vs[i], acc, vs[i + 1], acc);
            }

            param.Result = true;

            return param.Result;
        }
    }
}
