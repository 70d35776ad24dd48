namespace ServoLib.ECam
{
    /// <summary>
    /// 速度拟合插值函数
    /// </summary>
    public class ECamVelocityFittingFunc : ECamFunc
    {
        /// <summary>
        /// Builds the ten setting points with ECamVelocityFittingSettingPoint.A_Generate from the
        /// sync phases, target speed and displacement (rest to 1, S ramp up 1..4, target speed
        /// 4..5, S ramp down 5..8, rest to 360) and fills each section through the position,
        /// velocity and acceleration it gives at both ends. The points used are left in the
        /// parameter's setting arrays.
        /// </summary>
        public override bool Generate(ECamFuncParam eCamParam)
        {
            ECamVelocityFittingFuncParam param = eCamParam as ECamVelocityFittingFuncParam;
            if (param == null)
            {
                return false;
            }

            param.Result = false;

            const int count = 10;
            double[] xs = new double[count];
            double[] ys = new double[count];
            int[] indice = new int[count];
            double[] j = new double[count];
            double[] a = new double[count];
            double[] v = new double[count];
            ECamVelocityFittingSettingPoint.A_Generate(xs, ys, indice, j, a, v, count, param.InterpCount,
                param.SCurvePortion, param.SyncStartPhase, param.SyncEndPhase, param.TargetVelocity, param.TargetDisplacement);

            // A_Generate writes nothing when the sync part alone covers the displacement or the
            // ramp does not fit before the sync start; the ramp down must also end by 360.
            if (indice[count - 1] != param.InterpCount - 1)
            {
                return false;
            }
            for (int i = 1; i < count; i++)
            {
                if (indice[i] < indice[i - 1])
                {
                    return false;
                }
            }

            param.SettingPointsCount = count;
            param.XSettingValues = xs;
            param.YSettingValues = ys;
            param.SettingPointInterpIndice = indice;
            for (int i = 0; i < count - 1; i++)
            {
                ECamSectionMath.Quintic(param, i, v[i], a[i], v[i + 1], a[i + 1]);
            }

            param.Result = true;

            return param.Result;
        }
    }
}
