namespace ServoLib.ECam
{
    /// <summary>
    /// 纠偏飞剪S曲线段插值函数
    /// </summary>
    public class ECamTraceShearSCurveFunc : ECamFunc
    {
        /// <summary>
        /// Sixteen setting points: the trace-shear cycle of the linear type, with each of its
        /// four speed changes (0..3, 4..7, 7..10, 11..14) an S ramp: jerk up to the ramp's first
        /// inner point, constant acceleration to the second, jerk down to its end. Velocity and
        /// acceleration are continuous.
        /// </summary>
        public override bool Generate(ECamFuncParam eCamParam)
        {
            ECamTraceShearFuncParam param = eCamParam as ECamTraceShearFuncParam;
            const int count = 16;
            if (param == null || param.SettingPointsCount != count)
            {
                return false;
            }

            double[] xs = param.XSettingValues;
            double[] vs = new double[count];
            double[] acc = new double[count];
            vs[3] = param.SyncVelocity;
            vs[4] = param.SyncVelocity;
            vs[10] = param.ReturnVelocity;
            vs[11] = param.ReturnVelocity;

            int[] ramps = { 0, 4, 7, 11 };
            foreach (int p in ramps)
            {
                double d0 = xs[p + 1] - xs[p];
                double d1 = xs[p + 2] - xs[p + 1];
                double d2 = xs[p + 3] - xs[p + 2];
                // Peak of the trapezoidal acceleration whose area is the ramp's speed change.
                double am = 2.0 * (vs[p + 3] - vs[p]) / (d0 + 2.0 * d1 + d2);
                acc[p + 1] = am;
                acc[p + 2] = am;
                vs[p + 1] = vs[p] + 0.5 * am * d0;
                vs[p + 2] = vs[p + 3] - 0.5 * am * d2;
            }

            for (int i = 0; i < count - 1; i++)
            {
                ECamSectionMath.Quintic(param, i, vs[i], acc[i], vs[i + 1], acc[i + 1]);
            }

            param.Result = true;

            return param.Result;
        }
    }
}
