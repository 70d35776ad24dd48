/*
 * Draws an electronic cam chart with three curves (displacement, speed and acceleration), a
 * clickable legend, a grid with axis labels, and shaded interpolation bands with a marker for the
 * current interpolation point. Callers push curve data and visible ranges in through the *_Update
 * methods. The *_DrawParams_Update methods then turn that data into pixel geometry, which is
 * cached in fields, in the three plot layers and in the sections controller. The Draw* methods
 * only paint that cached geometry onto the Graphics they are given. So the order is: data and
 * ranges first, draw parameters next, painting last. Legend hit testing only works after
 * Legend_DrawParams_Update has laid out the legend rectangles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using ServoLib.Data.ECamModel;
using ServoLib.Language;

namespace ServoLib.UI.ECam
{
    public class ECamPlotController
    {
        /// <summary>
        /// Number of grid intervals on each axis; every tick array holds one more entry than this,
        /// so there is a point at both ends.
        /// </summary>
        const int xTickCount = 10;
        const int yTickCount = 10;

        public ECamPlotController()
        {
            Initialize();
        }

        /// <summary>
        /// Resets the legend and tick geometry, creates the sections controller and the three curve
        /// layers, and replaces the default legend captions with strings from LanguageManager.
        /// </summary>
        private void Initialize()
        {
            int cnt = legendRect.Length;
            for (int i = 0; i < cnt; i++)
                legendRect[i] = new Rectangle();

            cnt = legendPoints.Length;
            for (int i = 0; i < cnt; i++)
                legendPoints[i] = new Point();

            for (int i = 0; i <= xTickCount; i++)
            {
                xTickPointsT[i] = new Point();
                xTickPointsB[i] = new Point();
            }

            for (int i = 0; i <= yTickCount; i++)
            {
                yTickPointsL[i] = new Point();
                yTickPointsR[i] = new Point();
            }

            sections = new ECamSectionsPlotController();
            // The three layers are added in this order so that list positions 0, 1 and 2 match the
            // S, V and A constants used to index them.
            layers.Add(new ECamPlotLayer());
            layers.Add(new ECamPlotLayer());
            layers.Add(new ECamPlotLayer());

            textDisplace = LanguageManager.GetCommonString("Displacement");
            textSpeed = LanguageManager.GetCommonString("MC_Speed");
            textAcceleration = LanguageManager.GetCommonString("Acceleration");
        }

        #region DataProperty
        private bool hasError = false;
        public bool HasError
        {
            get { return hasError; }
            set { hasError = value; }
        }

        private string errorMessage = "";
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        private string masterCycle = "0";
        public string MasterCycle
        {
            get { return masterCycle; }
            set { masterCycle = value; }
        }

        private string controlPointsCount = "0";
        public string ControlPointsCount
        {
            get { return controlPointsCount; }
            set { controlPointsCount = value; }
        }

        // 是否显示撤销斜率复选框
        private bool slopeIsVisible = false;
        public bool SlopeIsVisible
        {
            get { return slopeIsVisible; }
            set { slopeIsVisible = value; }
        }

        // 是否撤销曲线凸起
        private bool slopeIsValid = false;
        public bool SlopeIsValid
        {
            get { return slopeIsValid; }
            set { slopeIsValid = value; }
        }

        /// <summary>
        /// Index of each curve in the layers list, and also in every colour table passed to the
        /// drawing methods; so those tables need at least three entries.
        /// </summary>
        private const int S = 0;
        private const int V = 1;
        private const int A = 2;

        private string startSlope = "0";
        public string StartSlope
        {
            get { return startSlope; }
            set { startSlope = value; }
        }
        private string endSlope = "0";
        public string EndSlope
        {
            get { return endSlope; }
            set { endSlope = value; }
        }
        #endregion

        #region 图例复选框动态数据

        /// <summary>
        /// Top half of the area passed to Legend_DrawParams_Update; both legend mouse handlers
        /// ignore any point outside it.
        /// </summary>
        private Rectangle legendCheckRect = new Rectangle();

        private bool sIsFocused = false;
        private bool vIsFocused = false;
        private bool aIsFocused = false;
        private bool sIsVisible = true;
        private bool vIsVisible = true;
        private bool aIsVisible = true;

        /// <summary>
        /// Three rectangles per legend item, in order: the whole item for hit testing and the focus
        /// image, the check box, and the caption. Items sit at offsets 0, 3 and 6.
        /// </summary>
        private Rectangle[] legendRect = new Rectangle[9];
        /// <summary>
        /// Start and end of each item's short sample line: points 0-1 for displacement, 2-3 for
        /// speed and 4-5 for acceleration.
        /// </summary>
        private Point[] legendPoints = new Point[6];

        /// <summary>
        /// Hover tracking: returns true only when the focus flags actually change, and at most one
        /// item is focused at a time. Pointing at the already focused item returns false. Pointing
        /// inside the legend strip but at no item clears the focus, and returns true only if
        /// something had been focused. A point outside the strip leaves the focus as it is.
        /// </summary>
        public bool Legend_FocusState_Update(Point mouseLocation)
        {
            if (!this.legendCheckRect.Contains(mouseLocation))
            {
                return false;
            }
            if (this.legendRect[0].Contains(mouseLocation))
            {
                if (this.sIsFocused)
                {
                    return false;
                }
                this.sIsFocused = true;
                this.vIsFocused = false;
                this.aIsFocused = false;
                return true;
            }
            else if (this.legendRect[3].Contains(mouseLocation))
            {
                if (this.vIsFocused)
                {
                    return false;
                }
                this.sIsFocused = false;
                this.vIsFocused = true;
                this.aIsFocused = false;
                return true;
            }
            else if (this.legendRect[6].Contains(mouseLocation))
            {
                if (this.aIsFocused)
                {
                    return false;
                }
                this.sIsFocused = false;
                this.vIsFocused = false;
                this.aIsFocused = true;
                return true;
            }
            if (this.sIsFocused
                || this.vIsFocused
                || this.aIsFocused)
            {
                this.sIsFocused = false;
                this.vIsFocused = false;
                this.aIsFocused = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Toggles the visibility of the item that is currently focused, so it depends on
        /// Legend_FocusState_Update having run for the same mouse position first. It returns false
        /// when nothing is focused or the point lies outside the legend strip.
        /// </summary>
        public bool Legend_VisibleState_Update(Point mouseLocation)
        {
            if (!legendCheckRect.Contains(mouseLocation))
                return false;
            if (this.sIsFocused)
            {
                this.sIsVisible = !this.sIsVisible;
                return true;
            }
            else if (this.vIsFocused)
            {
                this.vIsVisible = !this.vIsVisible;
                return true;
            }
            else if (this.aIsFocused)
            {
                this.aIsVisible = !this.aIsVisible;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies the six focus and visibility flags out to the view; SetCurveState copies them
        /// back in, so legend state can be saved and restored across views.
        /// </summary>
        public void GetCurveState(ECamCurveView eCamCurveView)
        {
            eCamCurveView.SIsFocused = this.sIsFocused;
            eCamCurveView.VIsFocused = this.vIsFocused;
            eCamCurveView.AIsFocused = this.aIsFocused;
            eCamCurveView.SIsVisible = this.sIsVisible;
            eCamCurveView.VIsVisible = this.vIsVisible;
            eCamCurveView.AIsVisible = this.aIsVisible;
        }

        public void SetCurveState(ECamCurveView eCamCurveView)
        {
            this.sIsFocused = eCamCurveView.SIsFocused;
            this.vIsFocused = eCamCurveView.VIsFocused;
            this.aIsFocused = eCamCurveView.AIsFocused;
            this.sIsVisible = eCamCurveView.SIsVisible;
            this.vIsVisible = eCamCurveView.VIsVisible;
            this.aIsVisible = eCamCurveView.AIsVisible;
        }
        #endregion

        #region 插补段动态数据

        /// <summary>
        /// The index is only stored here. It is turned into the marker line the next time
        /// Sections_DrawParams_Update runs, and it decides which band DrawSections highlights.
        /// </summary>
        public void CurrentInterpIndex_Update(int index)
        {
            this.sections.CurrentInterpIndex = index;
        }

        public void SettingPointsInterpIndice_Update(int[] indice)
        {
            sections.SettingPointsInterpIndice_Update(indice);
        }
        #endregion

        #region 数据栏动态数据
        public void S_Update(double[] x, double[] y, int length)
        {
            layers[S].Data_Update(x, y, length);
        }

        public void V_Update(double[] x, double[] y, int length)
        {
            layers[V].Data_Update(x, y, length);
        }

        public void A_Update(double[] x, double[] y, int length)
        {
            layers[A].Data_Update(x, y, length);
        }

        /// <summary>
        /// The X setters hold the index and value bounds of the visible slice. DrawParams_Update
        /// maps only the samples from XMinIndex to XMaxIndex, inclusive.
        /// </summary>
        public void SXVisibleRange_Update(int xMinIndex, double xMin,
            int xMaxIndex, double xMax)
        {
            XVisibleRange_Update(layers[S].VisibleRange,
                xMinIndex, xMin, xMaxIndex, xMax);
        }

        /// <summary>
        /// Besides setting the vertical scale, this rebuilds the left-axis labels as whole numbers
        /// ("F0"). The speed and acceleration setters below use four decimals ("F4").
        /// </summary>
        public void SYVisibleRange_Update(int yMinIndex, double yMin,
            int yMaxIndex, double yMax)
        {
            YVisibleRange_Update(layers[S].VisibleRange,
                yMinIndex, yMin, yMaxIndex, yMax);

            YAxisLabels_Update(sTickLabels, "F0", yMin, yMax, yTickCount);
        }

        public void VXVisibleRange_Update(int xMinIndex, double xMin,
            int xMaxIndex, double xMax)
        {
            XVisibleRange_Update(layers[V].VisibleRange,
                xMinIndex, xMin, xMaxIndex, xMax);
        }

        public void VYVisibleRange_Update(int yMinIndex, double yMin,
            int yMaxIndex, double yMax)
        {
            YVisibleRange_Update(layers[V].VisibleRange,
                yMinIndex, yMin, yMaxIndex, yMax);

            YAxisLabels_Update(vTickLabels, "F4", yMin, yMax, yTickCount);
        }

        public void AXVisibleRange_Update(int xMinIndex, double xMin,
            int xMaxIndex, double xMax)
        {
            XVisibleRange_Update(layers[A].VisibleRange,
                xMinIndex, xMin, xMaxIndex, xMax);
        }

        public void AYVisibleRange_Update(int yMinIndex, double yMin,
            int yMaxIndex, double yMax)
        {
            YVisibleRange_Update(layers[A].VisibleRange,
                yMinIndex, yMin, yMaxIndex, yMax);

            YAxisLabels_Update(aTickLabels, "F4", yMin, yMax, yTickCount);
        }

        private void XVisibleRange_Update(ECamDataRange range,
             int xMinIndex, double xMin, int xMaxIndex, double xMax)
        {
            range.XMinIndex = xMinIndex;
            range.XMin = xMin;
            range.XMaxIndex = xMaxIndex;
            range.XMax = xMax;
        }

        private void YVisibleRange_Update(ECamDataRange range,
            int yMinIndex, double yMin, int yMaxIndex, double yMax)
        {
            range.YMinIndex = yMinIndex;
            range.YMin = yMin;
            range.YMaxIndex = yMaxIndex;
            range.YMax = yMax;
        }
        #endregion

        #region 绘图栏动态数据

        // 操作工具

        public void Legend_DrawParams_Update(
            Graphics g, Font font, Rectangle drawRect)
        {
            // Only the upper half of drawRect is used. y is that half's vertical centre, and every
            // check box, caption and sample line is centred on it.
            Rectangle rect = drawRect;
            rect.Height /= 2;
            this.legendCheckRect = rect;
            int x = rect.Left;
            int y = rect.Top + rect.Height / 2;

            // Layout constants in pixels: check box side, gap between parts, and sample line
            // length.
            int checkLen = 10;
            int a = 3;
            int yLineLen = 30;

            string str = this.textDisplace;
            SizeF size = g.MeasureString(str, font);
            // Example: a caption measuring 40.6 px wide gives rectWidth 43. The item's hit
            // rectangle is then 10 + 43 + 30 + 3*2 + 6 = 95 px wide, starting 3 px left of the
            // check box.
            int rectWidth = (int)(size.Width + 3);
            int rectHeight = (int)size.Height;

            Rectangle r = new Rectangle(x, y - checkLen / 2, checkLen, checkLen);
            Rectangle r2 = new Rectangle(r.Right + a, y - rectHeight / 2,
                rectWidth, rectHeight);
            this.legendPoints[0] = new Point(r2.Right + a, y);
            this.legendPoints[1] = new Point(
                this.legendPoints[0].X + yLineLen, y);

            rect = new Rectangle(r.Left - 3, r2.Top,
                checkLen + rectWidth + yLineLen + a * 2 + 6, rectHeight);
            this.legendRect[0] = rect;
            this.legendRect[1] = r;
            this.legendRect[2] = r2;

            str = this.textSpeed;
            size = g.MeasureString(str, font);
            rectWidth = (int)(size.Width + 3);
            rectHeight = (int)size.Height;

            // Each later item starts 15 px (a*5) right of the previous item's hit rectangle. It
            // reuses the first item's check box and caption tops so all three line up, even if the
            // captions measure to different heights.
            r = new Rectangle(this.legendRect[0].Right + a * 5,
                this.legendRect[1].Top, checkLen, checkLen);
            r2 = new Rectangle(
                r.Right + a, this.legendRect[2].Top, rectWidth, rectHeight);
            this.legendPoints[2] = new Point(r2.Right + a, y);
            this.legendPoints[3] = new Point(
                this.legendPoints[2].X + yLineLen, y);

            rect = new Rectangle(r.Left - 3, r2.Top,
                checkLen + rectWidth + yLineLen + a * 2 + 6, rectHeight);
            this.legendRect[3] = rect;
            this.legendRect[4] = r;
            this.legendRect[5] = r2;

            str = this.textAcceleration;
            size = g.MeasureString(str, font);
            rectWidth = (int)(size.Width + 3);
            rectHeight = (int)size.Height;

            r = new Rectangle(this.legendRect[3].Right + a * 5,
                this.legendRect[1].Top, checkLen, checkLen);
            r2 = new Rectangle(
                r.Right + a, this.legendRect[2].Top, rectWidth, rectHeight);
            this.legendPoints[4] = new Point(r2.Right + a, y);
            this.legendPoints[5] = new Point(
                this.legendPoints[4].X + yLineLen, y);

            rect = new Rectangle(r.Left - 3, r2.Top,
                checkLen + rectWidth + yLineLen + a * 2 + 6, rectHeight);
            this.legendRect[6] = rect;
            this.legendRect[7] = r;
            this.legendRect[8] = r2;
        }

        /// <summary>
        /// Paints the legend laid out by Legend_DrawParams_Update. For each item it draws the focus
        /// image behind the item when focused, the check box outline, a filled mark when the curve
        /// is visible, the caption and the sample line, all in that curve's colour. The caller's
        /// pen and brush colours are left set to the acceleration colour.
        /// </summary>
        public void DrawLegend(Graphics g, Font font, Pen pen, SolidBrush brush,
            Color[] colorTable)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            if (this.sIsFocused)
                g.DrawImage(this.focusImage, this.legendRect[0]);
            pen.Color = colorTable[S];
            brush.Color = pen.Color;
            g.DrawRectangle(pen, this.legendRect[1]);
            if (this.sIsVisible)
            {
                this.DrawCheckSign(g, brush, this.legendRect[1]);
            }
            g.DrawString(
                this.textDisplace,
                font,
                brush,
                this.legendRect[2],
                sf);
            g.DrawLine(
                pen, this.legendPoints[0], this.legendPoints[1]);

            if (this.vIsFocused)
                g.DrawImage(this.focusImage, this.legendRect[3]);
            pen.Color = colorTable[V];
            brush.Color = pen.Color;
            g.DrawRectangle(pen, this.legendRect[4]);
            if (this.vIsVisible)
            {
                this.DrawCheckSign(
                    g, brush, this.legendRect[4]);
            }
            g.DrawString(
                this.textSpeed,
                font,
                brush,
                this.legendRect[5],
                sf);
            g.DrawLine(
                pen, this.legendPoints[2], this.legendPoints[3]);

            if (this.aIsFocused)
                g.DrawImage(this.focusImage, this.legendRect[6]);
            pen.Color = colorTable[A];
            brush.Color = pen.Color;
            g.DrawRectangle(pen, this.legendRect[7]);
            if (this.aIsVisible)
            {
                this.DrawCheckSign(
                    g, brush, this.legendRect[7]);
            }
            g.DrawString(
                this.textAcceleration,
                font,
                brush,
                this.legendRect[8],
                sf);
            g.DrawLine(
                pen, this.legendPoints[4], this.legendPoints[5]);
            sf.Dispose();
        }

        /// <summary>
        /// Fills the inside of the check box: for a 10x10 box at (x, y) it fills a 7x7 square at
        /// (x+2, y+2), so the outline drawn by DrawLegend stays visible.
        /// </summary>
        private void DrawCheckSign(Graphics g,
            SolidBrush brush, Rectangle checkRect)
        {
            Rectangle rect = checkRect;
            rect.Offset(2, 2);
            rect.Width -= 3;
            rect.Height -= 3;
            g.FillRectangle(brush, rect);
        }

        // 坐标系统
        private string textDisplace = "位移";
        private string textSpeed = "速度";
        private string textAcceleration = "加速度";

        /// <summary>
        /// Tick endpoints: T/B are the top and bottom ends of each vertical tick, L/R the left and
        /// right ends of each horizontal tick. Index 0 is the left edge for x and the bottom edge
        /// for y.
        /// </summary>
        private Point[] xTickPointsT = new Point[xTickCount + 1];
        private Point[] xTickPointsB = new Point[xTickCount + 1];
        private Point[] yTickPointsL = new Point[yTickCount + 1];
        private Point[] yTickPointsR = new Point[yTickCount + 1];

        /// <summary>
        /// Splits drawRect into equal intervals. Example: width 500 gives 50 px steps, so x ticks
        /// fall at Left+0, 50, ..., 500. The float step is truncated per tick, so rounding does not
        /// add up across ticks. Y ticks count upward from Bottom, so index 10 is the top edge.
        /// </summary>
        public void Coordinates_DrawParams_Update(
            Rectangle drawRect)
        {
            // x坐标轴参数
            int dx = drawRect.Left;
            int yt = drawRect.Top;
            int yb = drawRect.Bottom;
            float xWidth = (float)drawRect.Width / xTickCount;

            for (int i = 0; i <= xTickCount; i++)
            {
                this.xTickPointsT[i].X = (int)(dx + xWidth * i);
                this.xTickPointsT[i].Y = yt;
                this.xTickPointsB[i].X = this.xTickPointsT[i].X;
                this.xTickPointsB[i].Y = yb;
            }

            // y坐标轴参数
            int dy = drawRect.Bottom;
            int xl = drawRect.Left;
            int xr = drawRect.Right;
            float yHeight = (float)drawRect.Height / yTickCount;

            for (int i = 0; i <= yTickCount; i++)
            {
                this.yTickPointsL[i].Y = (int)(dy - yHeight * i);
                this.yTickPointsL[i].X = xl;
                this.yTickPointsR[i].Y = this.yTickPointsL[i].Y;
                this.yTickPointsR[i].X = xr;
            }
        }

        /// <summary>
        /// Draws the nine inner horizontal grid lines (indices 1 to 9) dotted; the border lines at
        /// 0 and 10 are skipped. It then draws the middle line, index 5 of 0..10, solid. The
        /// caller's pen is left with a solid dash style.
        /// </summary>
        public void DrawCoordinates(Graphics g, Pen pen)
        {
            // 绘制y轴网格
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            int i = 0;
            for (i = 1; i < yTickCount; i++)
            {
                g.DrawLine(pen, this.yTickPointsL[i], this.yTickPointsR[i]);
            }

            // 绘制y轴零刻度线
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            i = 5;
            g.DrawLine(pen, this.yTickPointsL[i], this.yTickPointsR[i]);
        }

        private string[] sTickLabels = new string[yTickCount + 1];
        private string[] vTickLabels = new string[yTickCount + 1];
        private string[] aTickLabels = new string[yTickCount + 1];

        public void DrawCoordinateLabels(Graphics g, Font font,
            SolidBrush brush, Color[] curveColorTable)
        {
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;

            // The x axis is labelled only at its two ends, centred under the first and last tick
            // and 15 px below the plot's bottom edge.
            brush.Color = Color.Black;
            sf.Alignment = StringAlignment.Center;
            // 绘制x0标注
            string str = "0°";
            SizeF size = g.MeasureString(str, font);
            int strWidth = (int)size.Width + 3;
            int strHeight = (int)size.Height;

            Rectangle rect = new Rectangle(
                xTickPointsB[0].X - strWidth / 2,
                xTickPointsB[0].Y + 15,
                strWidth, strHeight);

            g.DrawString(str, font, brush, rect, sf);

            // 绘制x360标注
            str = "360°";
            size = g.MeasureString(str, font);
            strWidth = (int)size.Width + 3;
            strHeight = (int)size.Height;

            rect = new Rectangle(
                xTickPointsB[10].X - strWidth / 2,
                xTickPointsB[0].Y + 15,
                strWidth, strHeight);

            g.DrawString(str, font, brush, rect, sf);

            // 绘制y左轴标注
            sf.Alignment = StringAlignment.Far;
            // A fixed twelve-character sample string sets one label box width for every y label,
            // so right-aligned labels of different lengths end at the same place next to the axis.
            str = "000000000000";
            size = g.MeasureString(str, font);
            strWidth = (int)size.Width + 5;
            strHeight = (int)size.Height;
            brush.Color = curveColorTable[S];

            rect = new Rectangle(
                yTickPointsL[0].X - strWidth - 5,
                yTickPointsL[0].Y - strHeight / 2, strWidth, strHeight);

            // One displacement label per tick, vertically centred on it; the texts come from
            // sTickLabels, which SYVisibleRange_Update fills.
            for (int i = 0; i <= yTickCount; i++)
            {
                rect.Y = yTickPointsL[i].Y - strHeight / 2;
                g.DrawString(sTickLabels[i], font, brush, rect, sf);
            }
            // The unit caption sits two text heights above the top tick, clear of the top label.
            rect.Y = yTickPointsL[yTickCount].Y - strHeight * 2;
            g.DrawString("PLS", font, brush, rect, sf);

            // 绘制速度标注
            sf.Alignment = StringAlignment.Near;
            brush.Color = curveColorTable[V];
            rect = new Rectangle(
                yTickPointsR[0].X + 5,
                yTickPointsR[0].Y - strHeight + 2, strWidth, strHeight);

            // Speed and acceleration share the right axis, so each is labelled only at even ticks
            // (0, 2, ..., 10, six labels). Speed labels sit just above each tick line and
            // acceleration labels just below it, so the two never overlap.
            for (int i = 0; i <= yTickCount; i++)
            {
                if (i % 2 != 0)
                    continue;
                rect.Y = yTickPointsR[i].Y - strHeight;
                g.DrawString(vTickLabels[i], font, brush, rect, sf);
            }

            // 绘制加速度标注
            brush.Color = curveColorTable[A];
            rect = new Rectangle(
                yTickPointsR[0].X + 5,
                yTickPointsR[0].Y - 2, strWidth, strHeight);

            for (int i = 0; i <= yTickCount; i++)
            {
                if (i % 2 != 0)
                    continue;
                rect.Y = yTickPointsR[i].Y;
                g.DrawString(aTickLabels[i], font, brush, rect, sf);
            }

            // 绘制y右轴单位
            brush.Color = curveColorTable[V];
            // Both unit captions are stacked above the top tick, speed first, then acceleration
            // one text height lower. The rectangle width left over from the acceleration labels is
            // reused.
            rect.Y = yTickPointsR[yTickCount].Y - strHeight * 3 - 5;
            g.DrawString("PLS/Degree", font, brush, rect, sf);

            brush.Color = curveColorTable[A];
            rect.Y += rect.Height;
            g.DrawString("PLS/Degree^2", font, brush, rect, sf);
            sf.Dispose();
        }

        /// <summary>
        /// Draws the current interpolation marker. This is the vertical line that
        /// Sections_DrawParams_Update builds from the band top (points[0]) to the plot bottom
        /// (points[1]). Under it goes a filled triangle with its apex on the bottom point and its
        /// base 8 px lower, 16 px wide. Nothing is drawn when the current index was outside the
        /// visible range.
        /// </summary>
        public void DrawCurrentInterpIndicator(
            Graphics g, Pen pen)
        {
            Point[] points = sections.CurrentInterpPoints;
            if (points == null)
                return;
            g.DrawLine(pen, points[0], points[1]);
            Point[] triangles = new Point[] 
            { points[1], points[1], points[1] };
            triangles[1].Offset(8, 8);
            triangles[2].Offset(-8, 8);
            g.FillPolygon(Brushes.Black, triangles);
        }

        /// <summary>
        /// Section bands are placed with the displacement layer's visible range, so that range must
        /// be set before this call.
        /// </summary>
        public void Sections_DrawParams_Update(int xOrg, int yOrg,
            int xWidth, int yHeight)
        {
            Sections_DrawParams_Update(layers[S],
                xOrg, yOrg, xWidth, yHeight);
        }

        /// <summary>
        /// Fills one vertical band between each pair of neighbouring boundary lines. It needs at
        /// least two boundaries and three colours.
        /// </summary>
        public void DrawSections(Graphics g, SolidBrush brush, Color[] colors)
        {
            Point[] topPoints = this.sections.SectionsTopPoints;
            Point[] btmPoints = this.sections.SectionsBtmPoints;
            if (topPoints == null || colors == null)
                return;
            if (topPoints.Length < 2 || colors.Length < 3)
                return;
            int[] indice = this.sections.GetVisibleSettingPointsIndice();
            int[] interpIndice = this.sections.GetVisibleSettingPointsInterpIndice();
            int interpIndex = 0;
            Point[] points = new Point[4];
            int currIndex = sections.CurrentInterpIndex;
            int cnt = topPoints.Length - 1;
            // With a single band there is no alternation and no current-point highlight; it is
            // always painted colors[1].
            if (cnt == 1)
            {
                brush.Color = colors[1];
                points[0] = topPoints[0];
                points[1] = topPoints[1];
                points[2] = btmPoints[1];
                points[3] = btmPoints[0];
                g.FillPolygon(brush, points);
                return;
            }
            for (int i = 0; i < cnt; i++)
            {
                points[0] = topPoints[i];
                points[1] = topPoints[i + 1];
                points[2] = btmPoints[i + 1];
                points[3] = btmPoints[i];

                interpIndex = i;
                // A band is highlighted with colors[2] when the current index lies after its left
                // boundary and up to and including its right one. Example: boundaries {0, 100,
                // 250} and current index 150 highlight band 1. Other bands alternate colors[0] and
                // colors[1] by the parity of their setting-point index.
                if (interpIndice[interpIndex] < currIndex &&
                    currIndex <= interpIndice[interpIndex + 1])
                {
                    brush.Color = colors[2];
                }
                else
                {
                    brush.Color = indice[i] % 2 == 0 ?
                        colors[0] : colors[1];
                }

                g.FillPolygon(brush, points);
            }
        }

        private List<ECamPlotLayer> layers = new List<ECamPlotLayer>();

        /// <summary>
        /// Recomputes the pixel polyline of every layer for the same plot area; each layer is
        /// scaled by its own visible range.
        /// </summary>
        public void DrawParams_Update(
            int xOrg, int yOrg, int xWidth, int yHeight)
        {
            ECamPlotLayer layer;
            int cnt = this.layers.Count;
            for (int i = 0; i < cnt; i++)
            {
                layer = this.layers[i];
                DrawParams_Update(layer, xOrg, yOrg, xWidth, yHeight);
            }
        }

        /// <summary>
        /// Curves are drawn acceleration first and displacement last, so displacement ends up on
        /// top where they cross. Hidden curves are skipped; the caller's pen is left in the last
        /// drawn colour.
        /// </summary>
        public void DrawCurves(Graphics g, Pen pen, Color[] colors)
        {
            if (this.aIsVisible)
            {
                pen.Color = colors[A];
                DrawCurve(g, pen, this.layers[A].DrawPoints);
            }
            if (this.vIsVisible)
            {
                pen.Color = colors[V];
                DrawCurve(g, pen, this.layers[V].DrawPoints);
            }
            if (this.sIsVisible)
            {
                pen.Color = colors[S];
                DrawCurve(g, pen, this.layers[S].DrawPoints);
            }
        }

        private void DrawCurve(Graphics g, Pen pen, Point[] points)
        {
            // Graphics.DrawLines needs at least two points, so shorter or missing polylines are
            // skipped.
            if (points == null || points.Length < 2)
                return;
            g.DrawLines(pen, points);
        }
        #endregion

        #region 齿轮显示栏静态绘图资源
        private Image focusImage = Resource.ECamFocusA;
        #endregion

        #region 坐标计算静态方法
        /// <summary>
        /// Maps the visible samples of one layer to pixels. x runs right from xOrg and y runs up
        /// from yOrg (screen y is subtracted). Example: XMin 0, XMax 360 and xWidth 720 give kx =
        /// 2, so a sample at x = 90 lands at xOrg + 180. On any early return, the layer keeps
        /// whatever DrawPoints it had before.
        /// </summary>
        private void DrawParams_Update(ECamPlotLayer layer,
            int xOrg, int yOrg, int xWidth, int yHeight)
        {
            ECamDataRange range = layer.VisibleRange;
            if (double.IsNaN(range.XMax) ||
                double.IsNaN(range.XMin) ||
                double.IsNaN(range.YMax) ||
                double.IsNaN(range.YMin))
            {
                return;
            }

            // double.Epsilon is the smallest positive double, so this rejects only empty or
            // inverted spans; dividing by them would give infinite or negative scales.
            if (range.XMax - range.XMin <= double.Epsilon
                || range.YMax - range.YMin <= double.Epsilon)
            {
                return;
            }
            double minX = range.XMin;
            double kx = xWidth / (range.XMax - range.XMin);
            double minY = layer.VisibleRange.YMin;
            double ky = yHeight / (range.YMax - range.YMin);

            // The index bounds are inclusive: XMinIndex 10 and XMaxIndex 19 give 10 points.
            int cnt = range.XMaxIndex - range.XMinIndex + 1;

            if (cnt < 2)
                return;

            Point[] points = new Point[cnt];
            double x = 0, y = 0;
            int index = range.XMinIndex;
            for (int i = 0; i < cnt; i++)
            {
                x = layer.GetIX(index);
                y = layer.GetIY(index);
                points[i].X = xOrg + (int)((x - minX) * kx);
                points[i].Y = yOrg - (int)((y - minY) * ky);
                ++index;
            }

            layer.DrawPoints = points;
        }
        #endregion

        #region 插补段静态方法
        private ECamSectionsPlotController sections;

        /// <summary>
        /// Places the section boundaries horizontally with the same x scale as the curves. Each
        /// band spans the full plot height, from yOrg - yHeight down to yOrg. It also rebuilds the
        /// current-index marker, or clears it when that index is outside the visible slice.
        /// </summary>
        private void Sections_DrawParams_Update(
            ECamPlotLayer layer,
            int xOrg, int yOrg, int xWidth, int yHeight)
        {
            ECamDataRange range = layer.VisibleRange;

            if (double.IsNaN(range.XMax) ||
                double.IsNaN(range.XMin) ||
                double.IsNaN(range.YMax) ||
                double.IsNaN(range.YMin))
            {
                return;
            }

            if (range.XMax - range.XMin <= double.Epsilon
                || range.YMax - range.YMin <= double.Epsilon)
            {
                return;
            }

            double minX = range.XMin;
            double kx = xWidth / (range.XMax - range.XMin);

            int minIndex = range.XMinIndex;
            int maxIndex = range.XMaxIndex;

            // The sections controller must learn the visible index window before the next call,
            // which returns only the boundaries inside it.
            this.sections.VisibleSectionPoints_Update(
                minIndex, maxIndex);

            int[] interpIndice =
                this.sections.GetVisibleSettingPointsInterpIndice();
            int cnt = interpIndice.Length;
            Point[] topPoints = new Point[cnt];
            Point[] btmPoints = new Point[cnt];
            double a = 0;
            for (int i = 0; i < cnt; i++)
            {
                a = layer.GetIX(interpIndice[i]);
                topPoints[i].X = xOrg + (int)((a - minX) * kx);
                topPoints[i].Y = yOrg - yHeight;
                btmPoints[i].X = topPoints[i].X;
                btmPoints[i].Y = yOrg;
            }
            this.sections.SectionsTopPoints = topPoints;
            this.sections.SectionsBtmPoints = btmPoints;

            if (sections.CurrentInterpIndex < minIndex ||
                sections.CurrentInterpIndex > maxIndex)
            {
                sections.CurrentInterpPoints = null;
                return;
            }

            a = layer.GetIX(sections.CurrentInterpIndex);
            Point[] points = new Point[2];
            points[0].X = xOrg + (int)((a - minX) * kx);
            points[0].Y = yOrg - yHeight;
            points[1].X = points[0].X;
            points[1].Y = yOrg;
            sections.CurrentInterpPoints = points;
        }
        #endregion

        #region 坐标轴标注静态方法
        /// <summary>
        /// Splits [min, max] into cnt equal steps and formats cnt + 1 labels, where index 0 is the
        /// bottom tick. Example: min -100, max 100, cnt 10 and "F0" give "-100", "-80", ..., "100".
        /// The target array needs at least cnt + 1 entries.
        /// </summary>
        private void YAxisLabels_Update(string[] tickLabels,
            string digits, double min, double max, int cnt)
        {
            double y = 0;
            double unit = (max - min) / cnt;
            for (int i = 0; i <= cnt; i++)
            {
                y = min + i * unit;
                tickLabels[i] = y.ToString(digits);
            }
        }
        #endregion
    }
}
