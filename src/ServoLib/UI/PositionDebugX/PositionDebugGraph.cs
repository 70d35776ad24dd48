/*
 * Draws a fixed, labelled sketch of a position-debug motion profile on a user control and fills
 * three value labels from a PositionDebugData object. Attach stores the data object and formats
 * its run speed, acceleration/deceleration time and toggle time into display strings. RefreshGraph
 * reformats those strings, recomputes the drawing rectangles and invalidates, while SizeChanged
 * only recomputes the rectangles. The Paint handler lays every element out on a grid of dx by dy
 * cells taken from drawRect, so the figure scales with the control but its shape never depends on
 * the data values. Bits of RunMode choose between a back-and-forth profile with a toggle-time
 * annotation and a single trapezoid without one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ServoLib.Language;

namespace ServoLib.UI.PositionDebugX
{
    public partial class PositionDebugGraph : UserControl
    {
        #region DrawParameters

        /// <summary>
        /// Set by Attach. Paint draws nothing while this is null, and LoadPositionDebugData leaves
        /// the value strings unchanged.
        /// </summary>
        PositionDebugData theData = null;

        /// <summary>
        /// backRect is the client area less one pixel on the right and bottom, used for the white
        /// fill and border; drawRect is backRect inset one more pixel and is the base of the dx/dy
        /// grid. Only DrawParameters_Update sets them.
        /// </summary>
        Rectangle backRect, drawRect;

        Rectangle rectTitle;
        /// <summary>
        /// These default captions are overwritten by LoadUiText in the constructor.
        /// </summary>
        string titleText = "位置调试运动曲线";

        /// <summary>
        /// Recomputed on every paint; every curve point, line and label box is offset from it.
        /// </summary>
        Point orgPt;

        /// <summary>
        /// Two-point arrays passed to DrawLines, reused and overwritten on each paint.
        /// </summary>
        Point[] xAxis = new Point[2];
        Rectangle rectXLabel;
        string xLabelText = "时间";

        Point[] yAxis = new Point[2];
        Rectangle rectYLabel;
        string yLabelText = "速度";

        /// <summary>
        /// curve holds the eight points of the back-and-forth profile, and curveB holds the four
        /// points of the single trapezoid.
        /// </summary>
        Point[] curve = new Point[8];
        Point[] curveB = new Point[4];

        Point[] refLine_Speed = new Point[2];
        Point[] arrowLine_Speed = new Point[2];
        Rectangle rectSpeedText;
        string speedText = "运行速度";
        Rectangle rectSpeedValue;
        string speedValueText = "100 RPM";

        Point[] refLine_Acc = new Point[2];
        Point[] arrowLine_Acc = new Point[2];
        Rectangle rectAccText;
        string accText = "加减速时间";
        Rectangle rectAccValue;
        string accValueText = "1000 ms";

        Point[] refLine_ToggleL = new Point[2];
        Point[] refLine_ToggleR = new Point[2];
        Point[] arrowLine_Toggle = new Point[2];
        Rectangle rectToggleTimeText;
        string toggleTimeText = "往返切换时间";
        Rectangle rectToggleTimeValue;
        string toggleTimeValueText = "100 ms";

        /// <summary>
        /// Created once per control and shared by every paint. The axis cap is 3 wide by 4 long and
        /// the measure cap 3 by 3, both filled.
        /// </summary>
        AdjustableArrowCap axisArrowCap = new AdjustableArrowCap(3f, 4f, true);
        AdjustableArrowCap measureArrowCap = new AdjustableArrowCap(3f, 3f, true);
        #endregion

        #region Methods

        /// <summary>
        /// Only stores the data and formats the value strings; it neither recomputes rectangles nor
        /// invalidates, so call RefreshGraph to show the new values.
        /// </summary>
        public void Attach(PositionDebugData data)
        {
            theData = data;

            LoadPositionDebugData();
        }

        private void LoadPositionDebugData()
        {
            if (theData != null)
            {
                // Each value becomes its ToString text plus a unit, e.g. a run speed of 1500 gives
                // "1500 rpm".
                speedValueText = theData.RunSpeed.ToString() + " rpm";
                accValueText = theData.AccDecTime.ToString() + " ms";
                toggleTimeValueText = theData.ToggleTime.ToString() + " ms";
            }
        }

        /// <summary>
        /// The strings must be reloaded and the rectangles updated before Invalidate, because the
        /// queued Paint reads both.
        /// </summary>
        public void RefreshGraph()
        {
            LoadPositionDebugData();

            DrawParameters_Update();

            Invalidate();
        }
        #endregion

        #region Constructors

        public PositionDebugGraph()
        {
            InitializeComponent();

            Initialize();
        }

        private void Initialize()
        {
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer make the control paint
            // itself off-screen in one pass. ResizeRedraw invalidates the whole control on resize,
            // so the full figure is redrawn rather than only the newly exposed strip.
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);

            // The only call to LoadUiText, so the localized captions are read once per instance.
            LoadUiText();
        }

        #region Get Ui Text

        private void LoadUiText()
        {
            titleText = GetUiText("PDGraph_Title");
            xLabelText = GetUiText("PDGraph_Time");
            yLabelText = GetUiText("PDGraph_Speed");
            speedText = GetUiText("PDGraph_RunSpeed");
            accText = GetUiText("PDGraph_AccDecTime");
            toggleTimeText = GetUiText("PDGraph_ToggleTime");
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Only the rectangles are recomputed here; the repaint itself comes from the ResizeRedraw
        /// style.
        /// </summary>
        private void PositionDebugGraph_SizeChanged(object sender, EventArgs e)
        {
            DrawParameters_Update();
        }

        #endregion

        #region Draw

        private void DrawParameters_Update()
        {
            backRect = ClientRectangle;
            // DrawRectangle outlines a box one pixel wider and taller than its size, so shrinking
            // by one keeps the right and bottom border lines inside the client area. Example:
            // 561x320 becomes 560x319.
            backRect.Width--;                                           // 解决空白
            backRect.Height--;
            drawRect = backRect;
            // Inflate(-1, -1) moves every edge in by one pixel, so drawRect starts at (1,1) and is
            // 558x317 in the example, keeping content off the border.
            drawRect.Inflate(-1, -1);
        }

        private void PositionDebugGraph_Paint(object sender, PaintEventArgs e)
        {
            // Returns before the background fill, so nothing is drawn until data is attached.
            if (theData == null)
            {
                return;
            }

            Graphics G = e.Graphics;

            G.SmoothingMode = SmoothingMode.HighQuality;

            // 背景 
            G.FillRectangle(Brushes.White, backRect);
            G.DrawRectangle(Pens.DarkGray, backRect);

            // The drawing area is split into a 20 by 14 grid truncated to whole pixels. For a
            // 558x317 drawRect, dx = 27 and dy = 22, and a few pixels at the right and bottom stay
            // unused.
            int dx = (int)(drawRect.Width / 20f);                           // delta x
            int dy = (int)(drawRect.Height / 14f);                          // delta y

            // The origin sits 4 columns in and 9 rows down, leaving room above the axis for the
            // positive profile and title and below it for the negative part and labels. Example:
            // (109, 199).
            orgPt.X = drawRect.Left + dx * 4;
            orgPt.Y = drawRect.Top + dy * 9;

            // 画坐标轴
            using (Pen grayPen = new Pen(Color.Black, 1.0f))
            {
                grayPen.CustomEndCap = axisArrowCap;

                // DrawLines runs from the first point to the last, so the end cap puts the arrow
                // at the right end. Example: x from 55 to 487.
                xAxis[0].X = orgPt.X - dx * 2; xAxis[0].Y = orgPt.Y;
                xAxis[1].X = orgPt.X + dx * 14; xAxis[1].Y = orgPt.Y;
                G.DrawLines(grayPen, xAxis);

                // The y axis starts 4 rows below the origin and ends 5 rows above it, so its arrow
                // points up. Example: y from 287 to 89.
                yAxis[0].X = orgPt.X; yAxis[0].Y = orgPt.Y + dy * 4;
                yAxis[1].X = orgPt.X; yAxis[1].Y = orgPt.Y - dy * 5;
                G.DrawLines(grayPen, yAxis); 
            }

            // If bit 0x1 or bit 0x80 of RunMode is set, the two-part profile and its toggle
            // annotations are drawn. Otherwise the else branch draws a single trapezoid with only
            // the speed and acceleration annotations. Both branches share the axes and label
            // layout.
            if (((theData.RunMode & 0x1) == 0x1) || ((theData.RunMode & 0x80) == 0x80))
            {
                // 画曲线
                using (Pen greenPen = new Pen(Color.RoyalBlue, 3.0f))
                {
                    // Screen Y grows downward, so orgPt.Y - dy * 2 lies above the axis. The first
                    // trapezoid rises over 2 columns, holds for 2 and falls back by column 6.
                    // After a flat gap to column 7, the same shape is mirrored below the axis,
                    // ending at column 13.
                    curve[0].X = orgPt.X; curve[0].Y = orgPt.Y;
                    curve[1].X = orgPt.X + dx * 2; curve[1].Y = orgPt.Y - dy * 2;
                    curve[2].X = orgPt.X + dx * 4; curve[2].Y = orgPt.Y - dy * 2;
                    curve[3].X = orgPt.X + dx * 6; curve[3].Y = orgPt.Y;
                    curve[4].X = orgPt.X + dx * 7; curve[4].Y = orgPt.Y;
                    curve[5].X = orgPt.X + dx * 9; curve[5].Y = orgPt.Y + dy * 2;
                    curve[6].X = orgPt.X + dx * 11; curve[6].Y = orgPt.Y + dy * 2;
                    curve[7].X = orgPt.X + dx * 13; curve[7].Y = orgPt.Y;
                    G.DrawLines(greenPen, curve);
                }

                // 画参考标注线
                using (Pen brownPen = new Pen(Color.DarkGray, 1.0f))
                {
                    // The dashed horizontal joins the plateau to one column left of the y axis,
                    // where the speed arrow sits. The dashed vertical at column 2 runs from the
                    // plateau down to 2 rows below the axis, past the acceleration arrow.
                    brownPen.DashStyle = DashStyle.Dash;

                    refLine_Speed[0].X = orgPt.X + dx * 2; refLine_Speed[0].Y = orgPt.Y - dy * 2;
                    refLine_Speed[1].X = orgPt.X - dx; refLine_Speed[1].Y = orgPt.Y - dy * 2;
                    G.DrawLines(brownPen, refLine_Speed);

                    refLine_Acc[0].X = orgPt.X + dx * 2; refLine_Acc[0].Y = orgPt.Y - dy * 2;
                    refLine_Acc[1].X = orgPt.X + dx * 2; refLine_Acc[1].Y = orgPt.Y + dy * 2;
                    G.DrawLines(brownPen, refLine_Acc);

                    // These dashed verticals sit at columns 6 and 7, the x positions of curve[3]
                    // and curve[4], and bracket the flat gap on the axis.
                    refLine_ToggleL[0].X = orgPt.X + dx * 6; refLine_ToggleL[0].Y = orgPt.Y;
                    refLine_ToggleL[1].X = orgPt.X + dx * 6; refLine_ToggleL[1].Y = orgPt.Y - dy * 2;
                    G.DrawLines(brownPen, refLine_ToggleL);

                    refLine_ToggleR[0].X = orgPt.X + dx * 7; refLine_ToggleR[0].Y = orgPt.Y;
                    refLine_ToggleR[1].X = orgPt.X + dx * 7; refLine_ToggleR[1].Y = orgPt.Y - dy * 2;
                    G.DrawLines(brownPen, refLine_ToggleR);
                }

                // 画度量标志
                using (Pen redpen = new Pen(Color.DarkGray, 1.0f))
                {
                    redpen.CustomStartCap = measureArrowCap;
                    redpen.CustomEndCap = measureArrowCap;

                    // Half a column left of the y axis, spanning from the plateau to the axis.
                    // Having both caps set makes it double-headed. Example: X = 109 - 13 = 96.
                    arrowLine_Speed[0].X = orgPt.X - dx / 2; arrowLine_Speed[0].Y = orgPt.Y - dy * 2;
                    arrowLine_Speed[1].X = arrowLine_Speed[0].X; arrowLine_Speed[1].Y = orgPt.Y;
                    G.DrawLines(redpen, arrowLine_Speed);

                    // Drawn 1.5 rows below the axis from the origin to the end of the ramp. With
                    // integer division, dy = 22 gives 22 + 11 = 33, so Y = 232.
                    arrowLine_Acc[0].X = orgPt.X; arrowLine_Acc[0].Y = orgPt.Y + dy + dy / 2;
                    arrowLine_Acc[1].X = orgPt.X + dx * 2; arrowLine_Acc[1].Y = arrowLine_Acc[0].Y;
                    G.DrawLines(redpen, arrowLine_Acc);

                    // Drawn 1.5 rows above the axis between the two toggle lines, within the
                    // height of the 2-row plateau.
                    arrowLine_Toggle[0].X = orgPt.X + dx * 6; arrowLine_Toggle[0].Y = orgPt.Y - dy - dy / 2;
                    arrowLine_Toggle[1].X = orgPt.X + dx * 7; arrowLine_Toggle[1].Y = arrowLine_Toggle[0].Y;
                    G.DrawLines(redpen, arrowLine_Toggle);
                }

                // 画标题
                using (System.Drawing.Font font1 = new System.Drawing.Font(this.Font, FontStyle.Italic))
                {
                    // One StringFormat serves every label and is disposed at the end of the block.
                    // Alignment is Far for the right-aligned title and is then switched to Center.
                    StringFormat stringFormat1 = new StringFormat();

                    stringFormat1.LineAlignment = StringAlignment.Center;
                    stringFormat1.Alignment = StringAlignment.Far;
                    // The title box is 8 columns wide and one row high against the top-right of
                    // drawRect. The offset then moves it 10 px left and 5 px down. Example: X =
                    // 559 - 216 = 343, which becomes 333, and Y becomes 6.
                    rectTitle.X = drawRect.Right - dx * 8;
                    rectTitle.Y = drawRect.Top;
                    rectTitle.Width = dx * 8;
                    rectTitle.Height = dy;
                    rectTitle.Offset(-10, 5);
                    G.DrawString(titleText, font1, Brushes.Blue, rectTitle, stringFormat1);

                    stringFormat1.Alignment = StringAlignment.Center;
                    rectXLabel.X = orgPt.X + dx * 14;
                    rectXLabel.Y = orgPt.Y - dy / 2;
                    rectXLabel.Width = dx * 2;
                    rectXLabel.Height = dy;
                    G.DrawString(xLabelText, font1, Brushes.Blue, rectXLabel, stringFormat1);

                    rectYLabel.X = orgPt.X - dx * 2;
                    rectYLabel.Y = orgPt.Y - dy * 6;
                    rectYLabel.Width = dx * 4;
                    rectYLabel.Height = dy;
                    G.DrawString(yLabelText, font1, Brushes.Blue, rectYLabel, stringFormat1);

                    // The speed name and value sit 3 and 2 rows above the axis, starting 4.5
                    // columns left of the origin, so they are centred left of the y axis with the
                    // value on the plateau level.
                    rectSpeedText.X = orgPt.X - dx * 4 - dx / 2;
                    rectSpeedText.Y = orgPt.Y - dy * 3;
                    rectSpeedText.Width = dx * 5;
                    rectSpeedText.Height = dy;
                    G.DrawString(speedText, font1, Brushes.Blue, rectSpeedText, stringFormat1);

                    rectSpeedValue.X = orgPt.X - dx * 4 - dx / 2;
                    rectSpeedValue.Y = orgPt.Y - dy * 2;
                    rectSpeedValue.Width = dx * 4;
                    rectSpeedValue.Height = dy;
                    G.DrawString(speedValueText, font1, Brushes.Blue, rectSpeedValue, stringFormat1);

                    // The acceleration name and value sit 2 and 3 rows below the axis, starting at
                    // the origin, under the acceleration arrow.
                    rectAccText.X = orgPt.X;
                    rectAccText.Y = orgPt.Y + dy * 2;
                    rectAccText.Width = dx * 6;
                    rectAccText.Height = dy;
                    G.DrawString(accText, font1, Brushes.Blue, rectAccText, stringFormat1);

                    rectAccValue.X = orgPt.X;
                    rectAccValue.Y = orgPt.Y + dy * 3;
                    rectAccValue.Width = dx * 4;
                    rectAccValue.Height = dy;
                    G.DrawString(accValueText, font1, Brushes.Blue, rectAccValue, stringFormat1);

                    // Both toggle boxes start at column 6, at 3.5 and 2.5 rows above the axis, so
                    // they sit above the toggle arrow.
                    rectToggleTimeText.X = orgPt.X + dx * 6;
                    rectToggleTimeText.Y = orgPt.Y - dy * 3 - dy / 2;
                    rectToggleTimeText.Width = dx * 6;
                    rectToggleTimeText.Height = dy;
                    G.DrawString(toggleTimeText, font1, Brushes.Blue, rectToggleTimeText, stringFormat1);

                    rectToggleTimeValue.X = orgPt.X + dx * 6;
                    rectToggleTimeValue.Y = orgPt.Y - dy * 2 - dy / 2;
                    rectToggleTimeValue.Width = dx * 6;
                    rectToggleTimeValue.Height = dy;
                    G.DrawString(toggleTimeValueText, font1, Brushes.Blue, rectToggleTimeValue, stringFormat1);

                    stringFormat1.Dispose();
                }
            }
            else
            {
                // 画曲线
                using (Pen greenPen = new Pen(Color.RoyalBlue, 3.0f))
                {
                    // The profile rises over 2 columns to 2 rows, holds from column 2 to 11 and
                    // falls back to the axis at column 13, the same end as the two-part curve.
                    curveB[0].X = orgPt.X; curveB[0].Y = orgPt.Y;
                    curveB[1].X = orgPt.X + dx * 2; curveB[1].Y = orgPt.Y - dy * 2;
                    curveB[2].X = orgPt.X + dx * 11; curveB[2].Y = orgPt.Y - dy * 2;
                    curveB[3].X = orgPt.X + dx * 13; curveB[3].Y = orgPt.Y;
                    G.DrawLines(greenPen, curveB);
                }

                // 画参考标注线
                using (Pen brownPen = new Pen(Color.DarkGray, 1.0f))
                {
                    brownPen.DashStyle = DashStyle.Dash;

                    // Same dashed speed and acceleration lines as the first branch. There is no
                    // flat gap here, so the toggle lines, arrow and texts are not drawn.
                    refLine_Speed[0].X = orgPt.X + dx * 2; refLine_Speed[0].Y = orgPt.Y - dy * 2;
                    refLine_Speed[1].X = orgPt.X - dx; refLine_Speed[1].Y = orgPt.Y - dy * 2;
                    G.DrawLines(brownPen, refLine_Speed);

                    refLine_Acc[0].X = orgPt.X + dx * 2; refLine_Acc[0].Y = orgPt.Y - dy * 2;
                    refLine_Acc[1].X = orgPt.X + dx * 2; refLine_Acc[1].Y = orgPt.Y + dy * 2;
                    G.DrawLines(brownPen, refLine_Acc);
                }

                // 画度量标志
                using (Pen redpen = new Pen(Color.DarkGray, 1.0f))
                {
                    redpen.CustomStartCap = measureArrowCap;
                    redpen.CustomEndCap = measureArrowCap;

                    arrowLine_Speed[0].X = orgPt.X - dx / 2; arrowLine_Speed[0].Y = orgPt.Y - dy * 2;
                    arrowLine_Speed[1].X = arrowLine_Speed[0].X; arrowLine_Speed[1].Y = orgPt.Y;
                    G.DrawLines(redpen, arrowLine_Speed);

                    arrowLine_Acc[0].X = orgPt.X; arrowLine_Acc[0].Y = orgPt.Y + dy + dy / 2;
                    arrowLine_Acc[1].X = orgPt.X + dx * 2; arrowLine_Acc[1].Y = arrowLine_Acc[0].Y;
                    G.DrawLines(redpen, arrowLine_Acc);
                }

                // 画标题
                using (System.Drawing.Font font1 = new System.Drawing.Font(this.Font, FontStyle.Italic))
                {
                    StringFormat stringFormat1 = new StringFormat();

                    stringFormat1.LineAlignment = StringAlignment.Center;
                    stringFormat1.Alignment = StringAlignment.Far;
                    rectTitle.X = drawRect.Right - dx * 8;
                    rectTitle.Y = drawRect.Top;
                    rectTitle.Width = dx * 8;
                    rectTitle.Height = dy;
                    rectTitle.Offset(-10, 5);
                    G.DrawString(titleText, font1, Brushes.Blue, rectTitle, stringFormat1);

                    stringFormat1.Alignment = StringAlignment.Center;
                    rectXLabel.X = orgPt.X + dx * 14;
                    rectXLabel.Y = orgPt.Y - dy / 2;
                    rectXLabel.Width = dx * 2;
                    rectXLabel.Height = dy;
                    G.DrawString(xLabelText, font1, Brushes.Blue, rectXLabel, stringFormat1);

                    rectYLabel.X = orgPt.X - dx * 2;
                    rectYLabel.Y = orgPt.Y - dy * 6;
                    rectYLabel.Width = dx * 4;
                    rectYLabel.Height = dy;
                    G.DrawString(yLabelText, font1, Brushes.Blue, rectYLabel, stringFormat1);

                    rectSpeedText.X = orgPt.X - dx * 4 - dx / 2;
                    rectSpeedText.Y = orgPt.Y - dy * 3;
                    rectSpeedText.Width = dx * 5;
                    rectSpeedText.Height = dy;
                    G.DrawString(speedText, font1, Brushes.Blue, rectSpeedText, stringFormat1);

                    rectSpeedValue.X = orgPt.X - dx * 4 - dx / 2;
                    rectSpeedValue.Y = orgPt.Y - dy * 2;
                    rectSpeedValue.Width = dx * 4;
                    rectSpeedValue.Height = dy;
                    G.DrawString(speedValueText, font1, Brushes.Blue, rectSpeedValue, stringFormat1);

                    rectAccText.X = orgPt.X;
                    rectAccText.Y = orgPt.Y + dy * 2;
                    rectAccText.Width = dx * 6;
                    rectAccText.Height = dy;
                    G.DrawString(accText, font1, Brushes.Blue, rectAccText, stringFormat1);

                    rectAccValue.X = orgPt.X;
                    rectAccValue.Y = orgPt.Y + dy * 3;
                    rectAccValue.Width = dx * 4;
                    rectAccValue.Height = dy;
                    G.DrawString(accValueText, font1, Brushes.Blue, rectAccValue, stringFormat1);

                    stringFormat1.Dispose();
                }
            }

        }
        #endregion

        #endregion

        #region UI Text Methods

        /// <summary>
        /// Caption lookup by key is passed to LanguageManager.GetCommonString, and its result is
        /// returned unchanged.
        /// </summary>
        private string GetUiText(string name)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(name);
        }
        #endregion
    }
}
