/*
 * Fits a piecewise cubic through the setting points by solving for the slope at every node, then
 * evaluates displacement, velocity and acceleration at the interpolation points. Generate loads
 * the parameter into fields, CaculateMatrixEquationCoefficients builds the slope equations,
 * SolveMaxtrixEquation solves them into m_matrix, and CaculateInterpPoints evaluates each segment
 * with s_y, v_y and a_y; each step reads fields filled by the one before, so the order is fixed.
 * The ends are either periodic, with the first slope equal to the last, or clamped to StartSlope
 * and EndSlope.
 */
using System;

namespace ServoLib.ECam
{
    /// <summary>
    /// 整体插值函数（样条函数）
    /// </summary>        
    public class ECamMonolithicFunc : ECamFunc
    {
        /// <summary>
        /// Taken from the parameter on every Generate; the array fields keep pointing at the
        /// caller's arrays after the call returns.
        /// </summary>
        private double[] x_setting_array;

        private double[] y_setting_array;

        private int[] setting_point_interp_indice;

        private double start_slope;

        private double end_slope;

        /// <summary>
        /// 最大插值区段数
        /// </summary>
        private int max_sec_cnt = 1023;

        /// <summary>
        /// Segment widths; its 1023 slots cap a curve at 1023 segments, that is 1024 setting
        /// points.
        /// </summary>
        private double[] h_array;

        private double[] f_array;

        private double[] lambda_array;

        private double[] micro_array;

        /// <summary>
        /// Dense system matrix and its L and U factors, each 1023 by 1023 doubles (about 8.4 MB
        /// apiece), allocated once by the constructor; each call writes and reads only the top-left
        /// block sized to its unknown count.
        /// </summary>
        private double[,] a_matrix;

        private double[,] l_matrix;

        private double[,] u_matrix;

        private double[] g_matrix;

        /// <summary>
        /// Solved node slopes, one per setting point: entry i is the velocity at setting point i.
        /// </summary>
        private double[] m_matrix;

        /// <summary>
        /// True ties the last slope to the first; false clamps both ends to the given slopes.
        /// </summary>
        private bool head_tail_is_continuous = true;

        private double[] x_interp_array;

        private double[] s_interp_array;

        private double[] v_interp_array;

        private double[] a_interp_array;



        /// <summary>
        /// 构造函数
        /// </summary>
        public ECamMonolithicFunc()
        {
            Initialize();
        }

        /// <summary>
        /// 生成拉弯ECam函数
        /// </summary>
        /// <param name="eCamParam">ECam参数</param>
        /// <returns>生成成功与否</returns>
        public override bool Generate(ECamFuncParam eCamParam)
        {
            ECamMonolithicFuncParam param = eCamParam as ECamMonolithicFuncParam;
            if (param == null)
            {
                return false;
            }

            param.Result = false;


            x_setting_array = param.XSettingValues;//存储设定点真实坐标
            y_setting_array = param.YSettingValues;//存储设定点的设定值
            setting_point_interp_indice = param.SettingPointInterpIndice;
            head_tail_is_continuous = param.HeadTailIsContinuous;
            start_slope = param.StartSlope;  //起始速度
            end_slope = param.EndSlope;      //终止速度

            x_interp_array = param.CamData.X;
            s_interp_array = param.CamData.SY;
            v_interp_array = param.CamData.VY;
            a_interp_array = param.CamData.AY;

            // For example five setting points give four segments: clamped ends leave the three
            // inner slopes unknown, periodic ends leave four.
            int secs_cnt = param.SettingPointsCount - 1; // 插值段数

            if (!CaculateMatrixEquationCoefficients(secs_cnt))
            {
                return false;
            }

            if (!SolveMaxtrixEquation(secs_cnt))
            {
                return false;
            }

            param.Result = CaculateInterpPoints(secs_cnt, param.InterpCount);

            if (param.Result)
            {
                param.CamData.Count = param.InterpCount;
            }

            return param.Result;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            h_array = new double[max_sec_cnt];

            f_array = new double[max_sec_cnt + 1];

            lambda_array = new double[max_sec_cnt + 1];

            micro_array = new double[max_sec_cnt + 1];

            a_matrix = new double[max_sec_cnt, max_sec_cnt];

            l_matrix = new double[max_sec_cnt, max_sec_cnt];

            u_matrix = new double[max_sec_cnt, max_sec_cnt];

            g_matrix = new double[max_sec_cnt];

            m_matrix = new double[max_sec_cnt + 1];
        }

        /// <summary>
        /// Writes lambda_i·m(i−1) + 2·m(i) + micro_i·m(i+1) = 3·(lambda_i·f(i−1) + micro_i·f(i))
        /// for each node with an unknown slope, where f are segment slopes, micro_i =
        /// h(i−1)/(h(i−1)+h(i)) and lambda_i = h(i)/(h(i−1)+h(i)); this makes the second derivative
        /// agree on both sides of the node. Row r and column r both stand for node r+1.
        /// </summary>
        private bool CaculateMatrixEquationCoefficients(int sec_cnt)
        {
            //***************HHHH***************
            double[] dx = new double[sec_cnt]; //dx

            for (int i = 0; i < sec_cnt; i++)
            {
                dx[i] = x_setting_array[i + 1] - x_setting_array[i];
            }


            Array.Copy(dx, h_array, sec_cnt);


            //***************FFFF***************
            double[] fi = new double[sec_cnt + 1];//FFFF

            for (int i = 0; i < sec_cnt; i++)
            {
                fi[i] = (y_setting_array[i + 1] - y_setting_array[i]) / dx[i];
            }

            if (head_tail_is_continuous)
            {
                fi[sec_cnt] = fi[0];
            }

            Array.Copy(fi, f_array, sec_cnt + 1);

            //***************microooooooo***************
            double[] micro_i = new double[sec_cnt + 1]; ;//micro

            for (int i = 1; i < sec_cnt; i++)
            {
                micro_i[i] = (dx[i - 1]) / (dx[i - 1] + dx[i]);
            }
            // Entries at index sec_cnt wrap around to the first segment; only the periodic case
            // reads them, for its last row.
            micro_i[sec_cnt] = (dx[sec_cnt - 1]) / (dx[sec_cnt - 1] + dx[0]);

            Array.Copy(micro_i, micro_array, sec_cnt + 1);
            //***************lambdaaaaaaaaaa***************
            double[] lambda_i = new double[sec_cnt + 1];
            for (int i = 1; i < sec_cnt; i++)
            {
                lambda_i[i] = dx[i] / (dx[i - 1] + dx[i]);
            }
            lambda_i[sec_cnt] = dx[0] / (dx[sec_cnt - 1] + dx[0]);

            Array.Copy(lambda_i, lambda_array, sec_cnt + 1);
            //***************ggggggggggg***************
            double[] g_i = new double[sec_cnt + 1];
            for (int i = 1; i < sec_cnt; i++)
            {
                g_i[i] = 3.0f * (lambda_i[i] * fi[i - 1] + micro_i[i] * fi[i]);
            }
            g_i[sec_cnt] = 3.0f * (lambda_i[sec_cnt] * fi[sec_cnt - 1] + micro_i[sec_cnt] * fi[0]);


            // Number of unknown slopes: clamped ends fix node 0 and node sec_cnt, leaving sec_cnt
            // − 1; periodic ends solve node sec_cnt and copy it to node 0, leaving sec_cnt.
            int up_boundary = head_tail_is_continuous ? sec_cnt : sec_cnt - 1;
            int cnt1 = 0;
            int cnt2 = 0;


            for (int i = 0; i < sec_cnt; i++)
            {

                cnt2 = 0;
                for (int j = 0; j < up_boundary; j++)
                {
                    a_matrix[cnt1, cnt2++] = 0.0;
                }
                cnt1++;
            }

            cnt1 = 0;
            cnt2 = 0;


            // Diagonal 2, micro_i above it and lambda_i below it; the lambda_i and corner steps
            // add instead of assigning so that, with two periodic unknowns, a corner term and an
            // ordinary term on the same cell are summed.
            for (int i = 0; i < up_boundary; i++)
            {
                a_matrix[cnt1++, cnt2++] = 2.0;
            }

            cnt1 = 0;
            cnt2 = 1;


            for (int i = 1; i < up_boundary; i++)
            {
                a_matrix[cnt1++, cnt2++] = micro_i[i];
            }

            // Periodic: the last node's right neighbour is node 1, which is column 0, so its
            // micro_i goes there.
            if (head_tail_is_continuous)
            {
                a_matrix[up_boundary - 1, 0] += micro_i[sec_cnt];
            }

            cnt1 = 1;
            cnt2 = 0;

            int cignt = 2;


            for (int i = 1; i < up_boundary; i++)
            {
                a_matrix[cnt1++, cnt2++] += lambda_i[cignt++];
            }
            // Periodic: node 1's left neighbour is node 0, whose slope is the last node's, so
            // lambda_i[1] goes into the last column of row 0.
            if (head_tail_is_continuous)
            {
                a_matrix[0, up_boundary - 1] += lambda_i[1];
            }

            Array.Clear(g_matrix, 0, g_matrix.Length);

            if (head_tail_is_continuous)
            {
                int cbnt = 1;


                for (int i = 0; i < up_boundary; i++)
                {
                    g_matrix[i] = g_i[cbnt];
                    cbnt += 1;
                }
            }
            else
            {
                int cbnt = 1;


                for (int i = 0; i < up_boundary; i++)
                {
                    g_matrix[i] = g_i[cbnt++];
                }

                // Clamped: the known end slopes move to the right-hand side of the first and last
                // rows; with one segment there is no row and the end slopes are used as they are.
                if (up_boundary > 0)
                {
                    g_matrix[0] -= lambda_i[1] * start_slope;
                    g_matrix[up_boundary - 1] -= micro_i[sec_cnt - 1] * end_slope;
                }
            }


            return true;
        }

        /// <summary>
        /// Solves a_matrix·m = g_matrix by Crout factorization, L lower with its own diagonal and U
        /// unit upper, then forward and back substitution. No pivoting is done; with positive
        /// widths each row has 2 on the diagonal and off-diagonal weights summing to at most 1, so
        /// the matrix is strictly diagonally dominant and no pivot is zero.
        /// </summary>
        private bool SolveMaxtrixEquation(int usr_sec_cnt)
        {
            int sec_cnt = head_tail_is_continuous ? usr_sec_cnt : usr_sec_cnt - 1;

            int cof_cnt1 = 0, cof_cnt2 = 0;

            for (int i = 0; i < sec_cnt; i++)
            {
                cof_cnt2 = 0;
                for (int j = 0; j < sec_cnt; j++)
                {
                    l_matrix[i, cof_cnt2] = 0.0;
                    u_matrix[i, cof_cnt2] = 0.0;
                    cof_cnt2 += 1;
                }
            }

            cof_cnt1 = 0;
            cof_cnt2 = 0;

            // Column 0 of L is column 0 of A, and row 0 of U is row 0 of A divided by l[0,0],
            // which gives u[0,0] = 1.
            for (int i = 0; i < sec_cnt; i++)
            {
                l_matrix[cof_cnt1, cof_cnt2] = a_matrix[cof_cnt1, cof_cnt2];
                u_matrix[cof_cnt2, cof_cnt1] = a_matrix[cof_cnt2, cof_cnt1] / l_matrix[0, 0];
                cof_cnt1 += 1;
            }

            cof_cnt2 = 0;

            int cof_cnt3 = 1;
            cof_cnt1 = 1;
            cof_cnt2 = 1;

            for (int i = 1; i < sec_cnt; i++)
            {
                cof_cnt2 = cof_cnt3;
                cof_cnt2 = cof_cnt3;
                for (int j = cof_cnt3; j < sec_cnt; j++)
                {
                    // Within pass k each L entry is computed before the U entry of the same j; at
                    // j = k the U line divides by the l[k,k] just set, giving u[k,k] = 1.
                    l_matrix[cof_cnt2, cof_cnt1] = a_matrix[cof_cnt2, cof_cnt1] - lji_inner_product(cof_cnt2, cof_cnt1);
                    u_matrix[cof_cnt1, cof_cnt2] = (a_matrix[cof_cnt1, cof_cnt2] - uij_inner_product(cof_cnt1, cof_cnt2)) / l_matrix[cof_cnt1, cof_cnt1];
                    cof_cnt2 += 1;

                    
                }
                cof_cnt1 += 1;
                cof_cnt3 += 1;
            }

            double[] temporary = new double[sec_cnt];

            cof_cnt1 = 0;
            cof_cnt2 = 0;
            for (int i = 0; i < sec_cnt; i++)
            {
                // Forward substitution L·t = g in increasing order, so every earlier t is ready.
                temporary[cof_cnt1] = (g_matrix[cof_cnt1] - lt_product(cof_cnt1, temporary)) / l_matrix[cof_cnt1, cof_cnt1];
                cof_cnt1 += 1;
            }

            Array.Clear(m_matrix, 0, m_matrix.Length);

            cof_cnt1 = sec_cnt - 1;
            cof_cnt2 = sec_cnt;
            for (int i = sec_cnt; i > 0; i--)
            {
                // Back substitution U·m = t from the last unknown down; unknown r is the slope of
                // node r+1, hence the shift into m_matrix.
                m_matrix[cof_cnt1 + 1] = temporary[cof_cnt1] - um_product(cof_cnt1, sec_cnt);
                cof_cnt1 -= 1;
            }


            
            // Periodic: node 0 takes the last node's slope. Clamped: the end slopes come from the
            // parameter, so one segment gives m_matrix = [start_slope, end_slope] with nothing
            // solved.
            if (head_tail_is_continuous)
            {
                m_matrix[0] = m_matrix[usr_sec_cnt]; //周期曲线矩阵
            }
            else
            {
                m_matrix[0] = start_slope;
                m_matrix[usr_sec_cnt] = end_slope;
            }
            


            return true;
        }

        /// <summary>
        /// 内积全称：NormalInnerProduct
        /// </summary>
        private double lt_product(int i, double[] t)
        {
            double NormalInnerProductValue = 0.0f;

            for (int j = 0; j < i; j++)
            {
                NormalInnerProductValue += l_matrix[i, j] * t[j];
            }
            return NormalInnerProductValue;
        }

        private double um_product(int i, int n)
        {
            double NormalInnerProductValue = 0.0f;

            for (int j = i + 1; j < n; j++)
            {
                NormalInnerProductValue += u_matrix[i, j] * m_matrix[j + 1];
            }
            return NormalInnerProductValue;
        }


        /// <summary>
        /// 内积全称：InnerProduct
        /// </summary>
        private double lji_inner_product(int j, int i)
        {
            double InnerProductValue = 0.0f;

            for (int k = 0; k < i; k++)
            {
                InnerProductValue += l_matrix[j, k] * u_matrix[k, i];
            }
            return InnerProductValue;
        }

        /// <summary>
        /// Sum over k &lt; i of l[i,k]·u[k,j], the part of a[i,j] that earlier rows and columns
        /// already account for; lji_inner_product is the same sum for an L entry.
        /// </summary>
        private double uij_inner_product(int i, int j)
        {
            double InnerProductValue = 0.0f;

            for (int k = 0; k < i; k++)
            {
                InnerProductValue += l_matrix[i, k] * u_matrix[k, j];
            }

            return InnerProductValue;
        }

        /// <summary>
        /// Each segment fills indices from SettingPointInterpIndice[i] to [i+1] inclusive, so a
        /// shared setting point's index is written by both neighbours and the later segment's value
        /// remains; when the x there equals the setting x, both sides agree up to rounding.
        /// </summary>
        private bool CaculateInterpPoints(int secs_cnt, int interp_cnt)
        {
           
           
            int interp_cnt_start = 0;
            int interp_cnt_end = 0;

            for (int i = 0; i < secs_cnt; i++)
            {
                interp_cnt_start = setting_point_interp_indice[i];
                interp_cnt_end = setting_point_interp_indice[i + 1];
                for (int j = interp_cnt_start; j <= interp_cnt_end; j++)
                {
                    s_interp_array[j] = this.s_y(i, x_interp_array[j]);
                }
            }

            for (int i = 0; i < secs_cnt; i++)
            {
                interp_cnt_start = setting_point_interp_indice[i];
                interp_cnt_end = setting_point_interp_indice[i + 1];


                // A segment's end velocities come straight from m_matrix instead of v_y, so each
                // setting point's index carries exactly its node slope, for example start_slope at
                // the first point with clamped ends.
                v_interp_array[interp_cnt_start] = m_matrix[i];
                for (int j = interp_cnt_start + 1; j < interp_cnt_end; j++)
                {
                    v_interp_array[j] = this.v_y(i, x_interp_array[j]);
                }
                v_interp_array[interp_cnt_end] = m_matrix[i + 1];
            }

           
            for (int i = 0; i < secs_cnt; i++)
            {
                
                interp_cnt_start = setting_point_interp_indice[i];
                interp_cnt_end = setting_point_interp_indice[i + 1];

                for (int j = interp_cnt_start; j <= interp_cnt_end; j++)
                {
                    a_interp_array[j] = this.a_y(i, x_interp_array[j]);
                }
            }

            return true;
        }

        /// <summary>
        /// Cubic Hermite form on segment j, matching y and slope at both ends: at x = x_1 only the
        /// first term is nonzero, and h²·h·y_1/h³ gives y_1.
        /// </summary>
        private double s_y(int j, double x)
        {
            double x_1 = x_setting_array[j];
            double x_2 = x_setting_array[j + 1];
            double y_1 = y_setting_array[j];
            double y_2 = y_setting_array[j + 1];
            double h = h_array[j];

            double m_1 = m_matrix[j];
            double m_2 = m_matrix[j + 1];
            double s = (Math.Pow(x - x_2, 2) * (h + 2.0 * (x - x_1)) * y_1) / (Math.Pow(h, 3)) +
                (Math.Pow(x - x_1, 2) * (h + 2.0 * (x_2 - x)) * y_2) / (Math.Pow(h, 3)) +
                (Math.Pow(x - x_2, 2) * (x - x_1) * m_1) / (Math.Pow(h, 2)) +
                (Math.Pow(x - x_1, 2) * (x - x_2) * m_2) / (Math.Pow(h, 2));
            return s;
        }

        /// <summary>
        /// First derivative of s_y, taken term by term with the product rule.
        /// </summary>
        private double v_y(int j, double x)
        {
            double x_1 = x_setting_array[j];
            double x_2 = x_setting_array[j + 1];
            double y_1 = y_setting_array[j];
            double y_2 = y_setting_array[j + 1];
            double h = h_array[j];
            double h2 = Math.Pow(h, 2.0);
            double h3 = Math.Pow(h, 3.0);

            double m_1 = m_matrix[j];
            double m_2 = m_matrix[j + 1];

            double v = 2.0 * (x - x_2) * (h + 2.0 * (x - x_1)) * y_1 / h3 +
                2.0 * Math.Pow(x - x_2, 2) * y_1 / h3 +
                2.0 * (x - x_1) * (h + 2.0 * (x_2 - x)) * y_2 / h3 -
                2.0 * Math.Pow(x - x_1, 2) * y_2 / h3 +
                2.0 * (x - x_2) * (x - x_1) * m_1 / h2 +
                Math.Pow(x - x_2, 2) * m_1 / h2 +
                2.0 * (x - x_1) * (x - x_2) * m_2 / h2 +
                Math.Pow(x - x_1, 2) * m_2 / h2;
            return v;
        }

        /// <summary>
        /// Second derivative of s_y, linear in x across the segment.
        /// </summary>
        private double a_y(int j, double x)
        {
            double x_1 = x_setting_array[j];
            double x_2 = x_setting_array[j + 1];
            double y_1 = y_setting_array[j];
            double y_2 = y_setting_array[j + 1];
            double h = h_array[j];
            double m_1 = m_matrix[j];
            double m_2 = m_matrix[j + 1];

            double a = (6.0 * x - 2.0 * x_1 - 4.0 * x_2) * m_1 / Math.Pow(h, 2) + (6.0 * x - 4.0 * x_1 - 2.0 * x_2) * m_2 / Math.Pow(h, 2) + 6.0 * (x_1 + x_2 - 2.0 * x) * (y_2 - y_1) / Math.Pow(h, 3);
            return a;
        }
    }
}
