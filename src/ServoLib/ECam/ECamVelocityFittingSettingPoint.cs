/*
 * Computes ten setting points of a velocity-fitting profile: a jerk-limited ramp up to
 * target_velocity ending at sync_start_phase, constant velocity until sync_end_phase, a mirrored
 * ramp down, then rest until 360. A_Generate places the setting x values, snaps each to the
 * interpolation grid with AlignSettingXToInterpX, then integrates piecewise-constant jerk into
 * acceleration, velocity and displacement over the snapped widths. It writes into the caller's
 * arrays and returns without writing anything when the synchronous stretch already covers
 * target_displacement or the ramp does not fit before sync_start_phase.
 */
using System;

namespace ServoLib.ECam
{
    /// <summary>
    /// ECam带速度拟合插值函数
    /// </summary>
    public static class ECamVelocityFittingSettingPoint
    {
        /// <summary>
        /// 计算点列插值
        /// </summary>
        public static void A_Generate(double[] xs, double[] ys, int[] sp_interp_indice, double[] j, double[] a, double[] v, int sp_cnt, int interp_cnt, double s_curve_portion, double sync_start_phase, double sync_end_phase, double target_velocity, double target_displacement)
        {
            double TwoA = 0.5;
            double SixicK = 1.0 / 6.0;
            double K = 3.0 / 16.0;

            const int delta_v1 = 0;
            double delta_s0 = 0;
            double delta_s = target_displacement;
            // The int cast truncates, so 2.5 × 101 = 252.5 becomes 252; the profile is only built
            // when target_displacement exceeds this.
            double v_sync_delta_s = (int)(target_velocity * (sync_end_phase - sync_start_phase));
            if (v_sync_delta_s >= delta_s)
            {
                return;
            }

            double extra_s = (int)((delta_s - v_sync_delta_s) / 2); // 总飞剪补齐位移
            double k = s_curve_portion;
            // Ramp length in phase; if it reaches sync_start_phase the ramp would start at or
            // before phase 0, so the run stops.
            double ramp_single = extra_s / target_velocity * ((0.25 * Math.Pow(k, 2) + TwoA * k * (1 - k)) / (K * Math.Pow(k, 3) + 0.25 * k * Math.Pow(1 - k, 2) + 0.25 * Math.Pow(k, 2) * (1 - k)));
            if (ramp_single >= sync_start_phase)
            {
                return; // 结束
            }

            xs[0] = delta_s0;
            // The ramp ends exactly at sync start and is split as the jerk formula below assumes:
            // jerk-up k/2, constant 1-k, jerk-down k/2. Example with k=0.5: 56.4, 67.3, 89.1, 100.
            xs[1] = sync_start_phase - ramp_single;
            xs[2] = xs[1] + ramp_single * k / 2;
            xs[3] = xs[2] + ramp_single * (1 - k);
            xs[4] = sync_start_phase;
            xs[5] = sync_end_phase;
            // The ramp down mirrors the ramp up after sync end; the cam then rests until 360.
            xs[6] = xs[5] + ramp_single * k / 2;
            xs[7] = xs[6] + ramp_single * (1 - k);
            xs[8] = sync_end_phase + ramp_single;
            xs[9] = 360;

            for (int i = 0; i < sp_cnt; i++)
            {
                // Each setting x is snapped in place, so every width below uses grid-aligned
                // phases.
                sp_interp_indice[i] = AlignSettingXToInterpX(ref xs[i], interp_cnt);
            }
            double deta_s1 = xs[2] - xs[1];
            double deta_s2 = xs[3] - xs[2];
            double deta_s3 = xs[4] - xs[3];
            double deta_s4 = xs[5] - xs[4];
            double deta_s5 = xs[6] - xs[5];
            double deta_s6 = xs[7] - xs[6];
            double deta_s7 = xs[8] - xs[7];

            // 加加速度设定点
            j[0] = delta_v1;    // 目前为0
            // Chosen so velocity at sync start equals target_velocity for the unsnapped split:
            // v[4] works out to j[1]·r²·(k²/4 + k(1−k)/2), with r the ramp length.
            j[1] = target_velocity / (Math.Pow(ramp_single, 2) * (0.25 * Math.Pow(k, 2) + TwoA * k * (1 - k))); // 加速度段
            j[2] = delta_v1;
            // Scaling by deta_s1/deta_s3 makes a[4] = j[1]·deta_s1 − j[1]·deta_s1 = 0, so
            // acceleration ends at exactly zero even if snapping makes the two jerk stretches
            // unequal; j[7] does the same on the way down.
            j[3] = -j[1] * (deta_s1 / deta_s3);
            j[4] = delta_v1;
            j[5] = -j[1];
            j[6] = delta_v1;
            j[7] = -j[5] * (deta_s5 / deta_s7);
            j[8] = delta_v1;

            // 加速度点
            a[0] = delta_v1;               // 目前为0

            a[1] = a[0];
            a[2] = a[1] + j[1] * deta_s1;

            a[3] = a[2];
            a[4] = a[3] + j[3] * deta_s3;

            a[5] = a[4];
            a[6] = a[5] + j[5] * deta_s5;

            a[7] = a[6];
            a[8] = a[7] + j[7] * deta_s7;

            a[9] = a[8];

            // 速度设定点
            v[0] = 0;

            v[1] = v[0];
            // Each stretch advances from its start values with the constant-jerk formulas v += a·d
            // + j·d²/2 and, below, s += v·d + a·d²/2 + j·d³/6.
            v[2] = v[1] + a[1] * deta_s1 + TwoA * j[1] * Math.Pow(deta_s1, 2); // 加速度段

            v[3] = v[2] + a[2] * deta_s2;

            v[4] = v[3] + a[3] * deta_s3 + TwoA * j[3] * Math.Pow(deta_s3, 2);

            v[5] = v[4];

            v[6] = v[5] + a[5] * deta_s5 + TwoA * j[5] * Math.Pow(deta_s5, 2);

            v[7] = v[6] + a[6] * deta_s6;

            v[8] = v[7] + a[7] * deta_s7 + TwoA * j[7] * Math.Pow(deta_s7, 2);

            v[9] = v[8];

            // 位移设定点
            ys[0] = delta_s0;

            ys[1] = ys[0];
            ys[2] = ys[1] + v[1] * deta_s1 + TwoA * a[1] * Math.Pow(deta_s1, 2) + SixicK * j[1] * Math.Pow(deta_s1, 3); // 加速度段
            ys[3] = ys[2] + v[2] * deta_s2 + TwoA * a[2] * Math.Pow(deta_s2, 2);
            ys[4] = ys[3] + v[3] * deta_s3 + TwoA * a[3] * Math.Pow(deta_s3, 2) + SixicK * j[3] * Math.Pow(deta_s3, 3);
            ys[5] = ys[4] + v[4] * deta_s4;
            ys[6] = ys[5] + v[5] * deta_s5 + TwoA * a[5] * Math.Pow(deta_s5, 2) + SixicK * j[5] * Math.Pow(deta_s5, 3);
            ys[7] = ys[6] + v[6] * deta_s6 + TwoA * a[6] * Math.Pow(deta_s6, 2);

            ys[8] = ys[7] + v[7] * deta_s7 + TwoA * a[7] * Math.Pow(deta_s7, 2) + SixicK * j[7] * Math.Pow(deta_s7, 3);
            ys[9] = ys[8];
        }

        /// <summary>
        /// 对齐
        /// </summary>
        public static int AlignSettingXToInterpX(ref double xValue, int interpCnt)
        {
            // Grid step for interpCnt points spanning 0 to 360, for example 0.5 for 721 points;
            // interpCnt must be at least 2.
            double xUnitAngle = 360.0 / (interpCnt - 1);
            // Math.Round rounds halves to even here; 67.3 with step 0.5 gives 134.6, index 135 and
            // x 67.5.
            int outValue = (int)Math.Round(xValue / xUnitAngle);
            xValue = round(xUnitAngle * outValue);
            return outValue;
        }

        public static double round(double src)
        {
            // Rounds to 15 decimals, the most Math.Round allows, turning binary noise such as
            // 0.30000000000000004 into 0.3.
            return Math.Round(src, 15, MidpointRounding.AwayFromZero);
        }
    }

}
