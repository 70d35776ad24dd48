/*
 * Builds a flying-shear cam from clamped spline ramps that share one ECamMonolithicFunc: setting
 * points 0 to 3 ramp from StartVelocity up to SynchronousVelocity, and a second ramp returns from
 * SynchronousVelocity to StartVelocity. With exactly eight setting points a straight stretch at
 * synchronous speed fills points 3 to 4 and the return ramp uses points 4 to 7; with any other
 * count the return ramp uses points 3 to 6. All parts write into the same CamData arrays, so at an
 * index shared by two parts the later write is kept.
 */
using System;

namespace ServoLib.ECam
{
    /// <summary>
    /// 飞剪插值函数
    /// </summary>
    public class ECamFlyingShearFunc : ECamFunc
    {
        /// <summary>
        /// 多段线插值函数
        /// </summary>
        private ECamMonolithicFunc func;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ECamFlyingShearFunc()
        {
            Initialize();
        }

        /// <summary>
        /// 生成
        /// </summary>
        /// <param name="eCamParam">ECam参数</param>
        /// <returns>生成结果</returns>
        public override bool Generate(ECamFuncParam eCamParam)
        {
            ECamFlyingShearFuncParam param = eCamParam as ECamFlyingShearFuncParam;
            if (param == null)
            {
                return false;
            }

            // Result stays false if either ramp fails, because those paths return before it is
            // set.
            param.Result = false;

            double[] xSettingValues = param.XSettingValues;
            double[] ySettingValues = param.YSettingValues;
            int[] settingPointInterpIndice = param.SettingPointInterpIndice;
            int interpCount = param.InterpCount;

            double[] x_interp = param.CamData.X;
            double[] s_interp = param.CamData.SY;
            double[] v_interp = param.CamData.VY;
            double[] a_interp = param.CamData.AY;

            double v_start = param.StartVelocity;

            double v_sync = param.SynchronousVelocity;

            const int flyingShearSegmentCount = 4;
            double[] xs = new double[flyingShearSegmentCount];  //某插值段点列插值设定点
            double[] ys = new double[flyingShearSegmentCount];  //某插值段点列插值设定点
            int[] sp_interp_indices = new int[flyingShearSegmentCount]; //设定点对齐插值点

            // The first ramp's four points go into scratch arrays because the spline reads its
            // setting arrays from index 0.
            Array.Copy(xSettingValues, 0, xs, 0, flyingShearSegmentCount);
            Array.Copy(ySettingValues, 0, ys, 0, flyingShearSegmentCount);
            Array.Copy(settingPointInterpIndice, 0, sp_interp_indices, 0, flyingShearSegmentCount);

            int interp_cnt_start = sp_interp_indices[0];
            // For example indices 0, 50, 100, 150 give 151 points; the value is passed on as the
            // spline parameter's InterpCount.
            int interp_cnt = sp_interp_indices[3] - interp_cnt_start + 1; // 参与插值的点的个数

            //作差点列将而设定点列根据位置分解成不同插值段
            if (!VV_CaculateInterpPoints(x_interp, s_interp, v_interp, a_interp, interp_cnt, xs, ys, sp_interp_indices, flyingShearSegmentCount, v_start, v_sync))
            {
                return false;
            }
            if (param.SettingPointsCount == 8)
            {
                const int SpCntOfSegment = 2;
                // Only the first two slots are replaced; the straight stretch reads no further.
                Array.Copy(xSettingValues, 3, xs, 0, SpCntOfSegment);
                Array.Copy(ySettingValues, 3, ys, 0, SpCntOfSegment);
                Array.Copy(settingPointInterpIndice, 3, sp_interp_indices, 0, SpCntOfSegment);

                interp_cnt_start = sp_interp_indices[0];
                interp_cnt = sp_interp_indices[1] - interp_cnt_start + 1;

                // Displacement follows the chord between points 3 and 4, but velocity is written
                // as v_sync and acceleration as 0, replacing the up ramp's values at point 3's
                // index.
                CV_CaculateInterpPoints(x_interp, s_interp, v_interp, a_interp, interp_cnt, xs, ys, sp_interp_indices, SpCntOfSegment, v_sync);
            }



            // End
            int start = param.SettingPointsCount == 8 ? 4 : 3;
            // The return ramp begins at point 4 after the straight stretch, otherwise at point 3
            // where the up ramp ended; the setting arrays need start + 4 entries for this copy.
            Array.Copy(xSettingValues, start, xs, 0, flyingShearSegmentCount);
            Array.Copy(ySettingValues, start, ys, 0, flyingShearSegmentCount);
            Array.Copy(settingPointInterpIndice, start, sp_interp_indices, 0, flyingShearSegmentCount);

            interp_cnt_start = sp_interp_indices[0];
            interp_cnt = sp_interp_indices[3] - interp_cnt_start + 1;

            // Start and end slopes are swapped relative to the up ramp, so this spline leaves at
            // v_sync and arrives at v_start.
            if (!VV_CaculateInterpPoints(x_interp, s_interp, v_interp, a_interp, interp_cnt, xs, ys, sp_interp_indices, flyingShearSegmentCount, v_sync, v_start))
            {
                return false;
            }

            // Count is the parameter's full InterpCount, not a sum over the parts.
            param.CamData.Count = interpCount;
            param.Result = true;

            return param.Result;
        }

        
        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            func = new ECamMonolithicFunc();
        }

        /// <summary>
        /// 加减速段插值，返回插值是否成功
        /// </summary>
        private bool VV_CaculateInterpPoints(double[] xi, double[] si, double[] vi, double[] ai, int interp_cnt, double[] xs, double[] ys, int[] sp_interp_indices, int sp_cnt, double start_velocity, double sync_velocity)
        {
            // Runs a four-point spline with clamped ends, so the slope is start_velocity at the
            // first point and sync_velocity at the last, and velocity and acceleration stay
            // continuous at the two inner points.
            ECamMonolithicFuncParam param = new ECamMonolithicFuncParam();
            param.CurveType = ECamType.Monolithic;
            param.SettingPointsCount = sp_cnt;
            param.XSettingValues = xs;
            param.YSettingValues = ys;
            param.SettingPointInterpIndice = sp_interp_indices;

            param.HeadTailIsContinuous = false;
            param.StartSlope = start_velocity;
            param.EndSlope = sync_velocity;

            param.InterpCount = interp_cnt;

            // The spline parameter points at the caller's output arrays, so its results land
            // directly in the flying-shear CamData.
            param.CamData.X = xi;
            param.CamData.SY = si;
            param.CamData.VY = vi;
            param.CamData.AY = ai;

            return func.Generate(param);
        }

        /// <summary>
        /// 匀速段插值
        /// </summary>
        private void CV_CaculateInterpPoints(double[] xi, double[] si, double[] vi, double[] ai, int interp_cnt, double[] xs, double[] ys, int[] sp_interp_indices, int sp_cnt, double sync_velocity)
        {
            double x_start = xs[0];
            double y_start = ys[0];
            // Chord slope between the two setting points, used only for displacement.
            double v_scale = (ys[1] - y_start) / (xs[1] - x_start);
            int interp_cnt_start = sp_interp_indices[0];
            int interp_cnt_end = sp_interp_indices[1];
            for (int i = interp_cnt_start; i <= interp_cnt_end; i++)
            {
                si[i] = y_start + v_scale * (xi[i] - x_start);
                vi[i] = sync_velocity;
                ai[i] = 0.0;
            }
        }


    }

}
