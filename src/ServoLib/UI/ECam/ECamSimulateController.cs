/*
 * Renders a polar cam simulation view with GDI+: a reference circle, coloured pie sectors between
 * chosen data indices, and the data curve as a polyline. Data and the visible Y range go into one
 * ECamSimulateLayer. Its point count sets the degrees per index for the sectors, and
 * DrawParams_Update maps its values to screen points stored back on the layer. Each *_Update
 * method must run before its matching draw call, and SettingInterpIndice_DrawParams_Update needs
 * Data_Update and SettingInterpIndice_Update first.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace ServoLib.UI.ECam {
    public class ECamSimulateController {
		//以下为参考线
		private Point[] refPoints = new Point[2048];
		public void Ref_DrawParams_Update(int x, int y, int width, int height) {
            // Only width sets the radius, so the box is treated as square; the circle gets half of
            // r, e.g. width 200 gives r 100 and a radius-50 circle centred at (x+100, y+100).
            int r = width / 2;
            int px = x + r;
            int py = y + r;

            int count = 2048;
            double currentAngle = 0.0;
            double deltaAngle = 360.0 / count;

            double theta = 0;
            double lineLen = r / 2.0 * 1.0;
            double DEG2RAD = Math.PI / 180.0;
            for (int i = 0; i < count; i++) {
                theta = currentAngle * DEG2RAD;
                refPoints[i].X = px + (int)(lineLen * Math.Cos(theta));
                // Y is subtracted because screen Y grows downward, so angles run counterclockwise
                // from 3 o'clock, as on the data curve.
                refPoints[i].Y = py - (int)(lineLen * Math.Sin(theta));
                currentAngle += deltaAngle;
            }
        }
        public void Ref_Draw(Graphics g, Pen pen) {
            if (refPoints == null) {
                return;
            }
            if (refPoints.Length < 2) {
                return;
            }
            g.DrawLines(pen, refPoints);
        }

		//以下为扇区划分
		int currentInterpIndex = -1;
		/// <summary>
		/// Data indices bounding the sectors; the last one is not converted, and 360 closes the
		/// circle in its place.
		/// </summary>
		List<int> settingInterpIndice = new List<int>();
		Rectangle coorRect = new Rectangle();
		List<double> sectionsAngle = new List<double>();
		public void CurrentInterpIndex_Update(int interpIndex) {
            currentInterpIndex = interpIndex;
        }
        public void SettingInterpIndice_Update(int[] indice) {
            settingInterpIndice.Clear();
            settingInterpIndice.AddRange(indice);
        }
        public void SettingInterpIndice_DrawParams_Update(int x, int y, int width, int height) {
            coorRect = new Rectangle(x, y, width, height);

            int totalCount = drawLayer.DataCount;
            double sectionAngle = 0.0;
            // Degrees per data index: with 360 points and indices {0, 90, 180, 359} the angles are
            // 0, 90, 180, then 360 is appended, giving three sectors.
            double dAngle = (360.0 / totalCount);
            int count = settingInterpIndice.Count - 1;

            sectionsAngle.Clear();
            for (int i = 0; i < count; i++) {
                sectionAngle = dAngle * settingInterpIndice[i];
                sectionsAngle.Add(sectionAngle);
            }
            // With one or no index the loop adds nothing, so a full 0 to 360 circle is used.
            if (sectionsAngle.Count == 0) {
                sectionsAngle.Add(0.0);
            }
            sectionsAngle.Add(360.0);
        }
        public void DrawSections(Graphics g, SolidBrush brush, Color[] colors) {
            if (sectionsAngle.Count < 2) {
                //At least contains two angles
                return;
            }

            float startAngle = 0;
            float sweepAngle = 0;

            int dangleNum = sectionsAngle.Count - 1;
            // A lone sector is filled with colors[1], with no highlight check.
            if (dangleNum == 1) {
                brush.Color = colors[1];
                startAngle = (float)sectionsAngle[0];
                sweepAngle = (float)(sectionsAngle[1] - sectionsAngle[0]);
                // FillPie measures clockwise, so the start is mirrored and the sweep negated; a 0
                // to 90 sector becomes start 360, sweep -90, filling the upper-right quarter.
                startAngle = 360.0f - startAngle;
                sweepAngle = -sweepAngle;
                //记住一点要点：尽量将画笔设定到循环之外；如果在循环之内，每次循环会创建一个新的画笔造成资源的浪费，循环多了可能造成资源溢出
                g.FillPie(brush, coorRect, startAngle, sweepAngle);
            }
            else {
                // colors needs at least three entries: sector i uses colors[2] when the current
                // index lies in (indice[i], indice[i+1]], otherwise colors[0] and colors[1]
                // alternate.
                for (int i = 0; i < dangleNum; i++) {
                    //Define color
                    if ((settingInterpIndice[i] < currentInterpIndex) && (currentInterpIndex <= settingInterpIndice[i + 1])) {
                        brush.Color = colors[2];
                    }
                    else {
                        brush.Color = i % 2 == 0 ? colors[0] : colors[1];
                    }
                    startAngle = (float)sectionsAngle[i];
                    sweepAngle = (float)(sectionsAngle[i + 1] - sectionsAngle[i]);
                    startAngle = 360.0f - startAngle;
                    sweepAngle = -sweepAngle;
                    //记住一点要点：尽量将画笔设定到循环之外；如果在循环之内，每次循环会创建一个新的画笔造成资源的浪费，循环多了可能造成资源溢出
                    g.FillPie(brush, coorRect, startAngle, sweepAngle);
                }
            }
        }

        /// <summary>
        /// Holds the data, visible range and computed screen points used by the curve and sector
        /// methods.
        /// </summary>
        ECamSimulateLayer drawLayer = new ECamSimulateLayer();
		public void Data_Update(double[] x, double[] y, int length) {
            drawLayer.Data_Update(x, y, length);
        }
        public void R_VisibleRange_Update(int yMinIndex, double yMin, int yMaxIndex, double yMax) {
            YVisibleRange_Update(drawLayer.VisibleRange, yMinIndex, yMin, yMaxIndex, yMax);
        }
        public void DrawParams_Update(int x, int y, int width, int height) {
            Layer_DrawParams_Update(drawLayer, x, y, width, height);
        }
        public void DrawCurves(Graphics g, Pen pen, Brush brush) {
            Layer_DrawCurves(g, pen, brush, drawLayer.DrawPoints);
        }



        void YVisibleRange_Update(Data.ECamModel.ECamDataRange range, int yMinIndex, double yMin, int yMaxIndex, double yMax) {
            range.YMinIndex = yMinIndex;
            range.YMin = yMin;
            range.YMaxIndex = yMaxIndex;
            range.YMax = yMax;
        }
        void Layer_DrawParams_Update(ECamSimulateLayer layer, int x, int y, int width, int height) {
            Data.ECamModel.ECamDataRange range = layer.VisibleRange;
            double deltaYValues = range.YMax - range.YMin;
            // A flat or inverted range returns without replacing DrawPoints, so earlier points
            // remain.
            if (deltaYValues <= double.Epsilon) {
                return;
            }

            int r = width / 2;
            int px = x + r;
            int py = y + r;

            double valueMin = range.YMin;
            double valueMax = range.YMax;
            // Maps YMin to the centre and YMax to radius r: with YMin 0, YMax 10 and width 200, a
            // value of 5 at 90 degrees lands 50 pixels above the centre.
            double scale = r / (valueMax - valueMin);


            int dataCount = layer.DataCount;
            Point[] points = new System.Drawing.Point[dataCount];

            double ix = 0;
            double iy = 0;
            int i = 0;
            double DEG2RAD = Math.PI / 180.0;
            for (int index = 0; index < dataCount; index++) {
                // X values act as angles in degrees, Y values as radial distance.
                ix = layer.GetIX(i) * DEG2RAD;
                iy = (layer.GetIY(i) - valueMin) * scale;
                points[index].X = px + (int)(iy * Math.Cos(ix));
                points[index].Y = py - (int)(iy * Math.Sin(ix));
                i++;
            }
            layer.DrawPoints = points;
        }
        void Layer_DrawCurves(Graphics g,Pen pen,Brush brush, Point[] points) {
            if (points == null) {
                return ;
            }
            if (points.Length < 2) {
                return;
            }
            // Nothing is drawn until DrawParams_Update has produced at least two points.
            g.DrawLines(pen, points);
        }
    }

    /// <summary>
    /// Adds no members; data, range and point handling come from ECamPlotLayer.
    /// </summary>
    public class ECamSimulateLayer : ECamPlotLayer{
    }
}
