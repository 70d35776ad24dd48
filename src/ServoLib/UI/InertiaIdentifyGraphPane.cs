/*
 * Draws a fixed, schematic speed-versus-time chart for inertia identification and labels it with
 * run speed, acceleration time and constant-speed time read from an attached motion-data object.
 * Attach stores the object and copies its three values into label strings. RefreshMotionGraph
 * rereads them, recomputes the frame rectangles and requests a repaint. The paint handler rebuilds
 * every point from drawRect on each paint, on a grid of 20 columns by 14 rows, so the values
 * change only the label texts and never the curve's shape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ServoLib.Language;

namespace ServoLib.UI
{
    public partial class InertiaIdentifyGraphPane : UserControl
    {
        /// <summary>
        /// Null until Attach is called; while it is null the value texts keep their initial
        /// placeholders.
        /// </summary>
        private InertiaIdentifyMotionData theMotionData = null;

        /// <summary>
        /// backRect is the bordered background and drawRect the area inside the border;
        /// DrawParameters_Update sets both and the paint handler reads them.
        /// </summary>
        private Rectangle backRect = new Rectangle();
        private Rectangle drawRect = new Rectangle();

        private Rectangle rectTitle = new Rectangle();
        private string titleText = GetCommonString("InertiaMotionCurve");
        /// <summary>
        /// Point where the axes cross; it is recomputed on every paint from the grid cell sizes.
        /// </summary>
        private Point orgPt = new Point();

        private Point[] xAxis = new Point[2];//X轴
        private Rectangle rectXLabel = new Rectangle();
        private string xLabelText = GetCommonString("Time");
        private Point[] yAxis = new Point[2];//Y轴
        private Rectangle rectYLabel = new Rectangle();
        private string yLabelText = GetCommonString("Speed");

        /// <summary>
        /// Seven vertices: the curve rises over two columns to two rows above the axis, holds for
        /// two columns, falls through the axis, mirrors the same shape below it, and ends on the
        /// axis twelve columns right of the origin.
        /// </summary>
        private Point[] curve = new Point[7];

        /// <summary>
        /// Each measured quantity has dashed reference lines marking its span, a double-headed
        /// arrow across that span, and a caption rectangle with a value rectangle one row apart.
        /// </summary>
        private Point[] refLine_Speed = new Point[2];
        private Point[] arrowLine_Speed = new Point[2];
        private Rectangle rectSpeedText = new Rectangle();
        private string speedText = GetCommonString("MC_RunSpeed");
        private Rectangle rectSpeedValue = new Rectangle();
        /// <summary>
        /// Placeholder shown until motion data has been loaded.
        /// </summary>
        private string speedValueText = "1000 RPM";

        private Point[] refLine_Acc = new Point[2];
        private Point[] arrowLine_Acc = new Point[2];
        private Rectangle rectAccText = new Rectangle();
        private string accText = GetCommonString("MC_AccTime");
        private Rectangle rectAccValue = new Rectangle();
        private string accValueText = "1000 ms";

        private Point[] refLine_ConstL = new Point[2];
        private Point[] refLine_ConstR = new Point[2];
        private Point[] arrowLine_Const = new Point[2];
        private Rectangle rectConstText = new Rectangle();
        private string constText = GetCommonString("MC_ConTime");
        private Rectangle rectConstValue = new Rectangle();
        private string constValueText = "1000 ms";

        // 坐标轴箭头
        AdjustableArrowCap axisArrowCap = new AdjustableArrowCap(3, 4, true);
        // 度量线箭头
        AdjustableArrowCap measureArrowCap = new AdjustableArrowCap(3, 3, true);

        /// <summary>
        /// InitializeComponent wires the SizeChanged and Paint handlers, Initialize sets the paint
        /// styles, and DrawParameters_Update makes backRect and drawRect valid before the first
        /// paint.
        /// </summary>
        public InertiaIdentifyGraphPane()
        {
            InitializeComponent();
            Initialize();
            DrawParameters_Update();
        }

        private void Initialize()
        {
            // With UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer, all drawing happens
            // in the Paint handler into a back buffer. ResizeRedraw repaints on every resize,
            // which is needed because every coordinate scales with the control's size.
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                , true);
        }

        /// <summary>
        /// Only the label texts are reloaded here; nothing is invalidated, so the new values show
        /// on the next paint or after RefreshMotionGraph.
        /// </summary>
        public void Attach(InertiaIdentifyMotionData motionData)
        {
            theMotionData = motionData;
            LoadMotionData();
        }

        /// <summary>
        /// If no object is attached, the current texts are left unchanged.
        /// </summary>
        private void LoadMotionData()
        {
            if (theMotionData != null)
            {
                speedValueText = theMotionData.RunSpeed.ToString() + " rpm";
                accValueText = theMotionData.AccTime.ToString() + " ms";
                constValueText = theMotionData.ConstTime.ToString() + " ms";
            }
        }

        /// <summary>
        /// Call this after the attached object's values change. The texts and rectangles are
        /// updated before Invalidate so the paint that follows uses both.
        /// </summary>
        public void RefreshMotionGraph()
        {
            LoadMotionData();
            DrawParameters_Update();
            Invalidate();
        }

        /// <summary>
        /// Keeps the frame rectangles in step with the new client size; the ResizeRedraw style then
        /// triggers the repaint.
        /// </summary>
        private void InertiaIdentifyGraphPane_SizeChanged(object sender, EventArgs e)
        {
            DrawParameters_Update();
        }

        private void DrawParameters_Update()
        {
            backRect = this.ClientRectangle;
            // DrawRectangle covers width+1 by height+1 pixels, so shrinking by one keeps the right
            // and bottom border inside the client area. For example, a 400x300 client gives
            // backRect (0,0,399,299) and drawRect (1,1,397,297).
            backRect.Width -= 1;
            backRect.Height -= 1;
            drawRect = backRect;
            drawRect.Inflate(-1, -1);
        }

        private void InertiaIdentifyGraphPane_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            g.FillRectangle(Brushes.White, backRect);
            g.DrawRectangle(Pens.DarkGray, backRect);

            // Integer cell sizes, so truncation leaves a spare strip at the right and bottom. For
            // drawRect 397x297, xShare is 19 and yShare is 21, which puts orgPt at (96,190).
            int xShare = (int)(drawRect.Width / 20.0f);
            int yShare = (int)(drawRect.Height / 14.0f);

            // Five columns in leaves room for the speed captions left of the y-axis. Nine rows
            // down leaves room for the constant-time dimension above and the acceleration captions
            // below.
            orgPt.X = drawRect.Left + xShare * 5;
            orgPt.Y = drawRect.Top + yShare * 9;

            using (Pen normalPen = new Pen(Color.Black, 1))
            {
                normalPen.CustomEndCap = axisArrowCap;

                // The axis runs from two columns left of the origin to thirteen right of it, past
                // the curve's end at twelve; the arrowhead goes on the right end.
                xAxis[0].X = orgPt.X - xShare * 2;
                xAxis[0].Y = orgPt.Y;
                xAxis[1].X = orgPt.X + xShare * 13;
                xAxis[1].Y = orgPt.Y;
                g.DrawLines(normalPen, xAxis);
                
                // Drawn from bottom to top so that the end cap puts the arrowhead on the upper
                // tip.
                yAxis[0].X = orgPt.X;
                yAxis[0].Y = orgPt.Y + yShare * 4;
                yAxis[1].X = orgPt.X;
                yAxis[1].Y = orgPt.Y - yShare * 5;
                g.DrawLines(normalPen, yAxis);
            }

            using (Pen actionPen = new Pen(Color.RoyalBlue, 3))
            {
                curve[0].X = orgPt.X;
                curve[0].Y = orgPt.Y;
                curve[1].X = orgPt.X + xShare * 2;
                curve[1].Y = orgPt.Y - yShare * 2;
                curve[2].X = orgPt.X + xShare * 4;
                curve[2].Y = orgPt.Y - yShare * 2;
                curve[3].X = orgPt.X + xShare * 6;
                curve[3].Y = orgPt.Y;
                curve[4].X = orgPt.X + xShare * 8;
                curve[4].Y = orgPt.Y + yShare * 2;
                curve[5].X = orgPt.X + xShare * 10;
                curve[5].Y = orgPt.Y + yShare * 2;
                curve[6].X = orgPt.X + xShare * 12;
                curve[6].Y = orgPt.Y;
                g.DrawLines(actionPen, curve);

            }

            using (Pen refPen = new Pen(Color.DarkGray, 1))
            {
                refPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                // Extends the speed level from the top of the acceleration ramp leftward past the
                // y-axis, as the upper limit for the speed arrow.
                refLine_Speed[0].X = orgPt.X + xShare * 2;
                refLine_Speed[0].Y = orgPt.Y - yShare * 2;
                refLine_Speed[1].X = orgPt.X - xShare * 1;
                refLine_Speed[1].Y = orgPt.Y - yShare * 2;
                g.DrawLines(refPen, refLine_Speed);

                // Vertical line at the end of the ramp, reaching two rows below the axis so the
                // acceleration arrow under the axis has an end mark.
                refLine_Acc[0].X = orgPt.X + xShare * 2;
                refLine_Acc[0].Y = orgPt.Y - yShare * 2;
                refLine_Acc[1].X = orgPt.X + xShare * 2;
                refLine_Acc[1].Y = orgPt.Y + yShare * 2;
                g.DrawLines(refPen, refLine_Acc);

                // This line and the next rise from the speed level to four rows up at columns 2
                // and 4, bracketing the constant-speed segment for its arrow at 3.5 rows.
                refLine_ConstL[0].X = orgPt.X + xShare * 2;
                refLine_ConstL[0].Y = orgPt.Y - yShare * 2;
                refLine_ConstL[1].X = orgPt.X + xShare * 2;
                refLine_ConstL[1].Y = orgPt.Y - yShare * 4;
                g.DrawLines(refPen, refLine_ConstL);

                refLine_ConstR[0].X = orgPt.X + xShare * 4;
                refLine_ConstR[0].Y = orgPt.Y - yShare * 2;
                refLine_ConstR[1].X = orgPt.X + xShare * 4;
                refLine_ConstR[1].Y = orgPt.Y - yShare * 4;
                g.DrawLines(refPen, refLine_ConstR);
            }

            using (Pen arrowPen = new Pen(Color.DarkGray, 1))
            {
                arrowPen.CustomStartCap = measureArrowCap;
                arrowPen.CustomEndCap = measureArrowCap;

                // Sits half a column left of the y-axis and spans from the speed level down to the
                // axis.
                arrowLine_Speed[0].X = orgPt.X - xShare / 2;
                arrowLine_Speed[0].Y = orgPt.Y - yShare * 2;
                arrowLine_Speed[1].X = arrowLine_Speed[0].X;
                arrowLine_Speed[1].Y = orgPt.Y;
                g.DrawLines(arrowPen, arrowLine_Speed);

                arrowLine_Acc[0].X = orgPt.X;
                // 1.5 rows below the axis, spanning from the origin to column 2, which is the
                // acceleration time.
                arrowLine_Acc[0].Y = orgPt.Y + yShare + yShare / 2;
                arrowLine_Acc[1].X = orgPt.X + xShare * 2;
                arrowLine_Acc[1].Y = arrowLine_Acc[0].Y;
                g.DrawLines(arrowPen, arrowLine_Acc);

                arrowLine_Const[0].X = orgPt.X + xShare * 2;
                arrowLine_Const[0].Y = orgPt.Y - yShare * 3 - yShare / 2;
                arrowLine_Const[1].X = orgPt.X + xShare * 4;
                arrowLine_Const[1].Y = arrowLine_Const[0].Y;
                g.DrawLines(arrowPen, arrowLine_Const);
            }


            using (Font drawFont = new Font(Font, FontStyle.Italic))
            {
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                // Far right-justifies the title; the alignment is switched to Center for all later
                // labels.
                sf.Alignment = StringAlignment.Far;

                // The title fills the rightmost eight columns of the top row, shifted 10 px left
                // and 5 px down from that corner.
                rectTitle.X = drawRect.Right - xShare * 8;
                rectTitle.Y = drawRect.Top;
                rectTitle.Width = xShare * 8;
                rectTitle.Height = yShare;
                rectTitle.Offset(-10, 5);
                g.DrawString(titleText, drawFont, Brushes.Blue, rectTitle, sf);

                sf.Alignment = StringAlignment.Center;
                // Placed just past the x-axis tip and centred vertically on the axis line; the
                // extra 5 px widens the box.
                rectXLabel.X = orgPt.X + xShare * 13;
                rectXLabel.Y = orgPt.Y - yShare / 2;
                rectXLabel.Width = xShare * 2 + 5;
                rectXLabel.Height = yShare;
                g.DrawString(xLabelText, drawFont, Brushes.Blue, rectXLabel, sf);

                rectYLabel.X = orgPt.X - xShare * 1;
                rectYLabel.Y = orgPt.Y - yShare * 6;
                rectYLabel.Width = xShare * 3;
                rectYLabel.Height = yShare;
                g.DrawString(yLabelText, drawFont, Brushes.Blue, rectYLabel, sf);


                // The caption and value are stacked in the four-column strip left of the y-axis,
                // with the value on the speed-level row.
                rectSpeedText.X = orgPt.X - xShare * 5;
                rectSpeedText.Y = orgPt.Y - yShare * 3;
                rectSpeedText.Width = xShare * 4;
                rectSpeedText.Height = yShare;
                g.DrawString(speedText, drawFont, Brushes.Blue, rectSpeedText, sf);
                rectSpeedValue.X = orgPt.X - xShare * 5;
                rectSpeedValue.Y = orgPt.Y - yShare * 2;
                rectSpeedValue.Width = xShare * 4;
                rectSpeedValue.Height = yShare;
                g.DrawString(speedValueText, drawFont, Brushes.Blue, rectSpeedValue, sf);

                // Placed two and three rows below the axis, under the acceleration arrow.
                rectAccText.X = orgPt.X + xShare * 0;
                rectAccText.Y = orgPt.Y + yShare * 2;
                rectAccText.Width = xShare * 4;
                rectAccText.Height = yShare;
                g.DrawString(accText, drawFont, Brushes.Blue, rectAccText, sf);
                rectAccValue.X = orgPt.X + xShare * 0;
                rectAccValue.Y = orgPt.Y + yShare * 3;
                rectAccValue.Width = xShare * 4;
                rectAccValue.Height = yShare;
                g.DrawString(accValueText, drawFont, Brushes.Blue, rectAccValue, sf);

                // Placed right of the right-hand bracket, with the value on the constant-time
                // arrow's row at 3.5 rows.
                rectConstText.X = orgPt.X + xShare * 4;
                rectConstText.Y = orgPt.Y - yShare * 4 - yShare / 2;
                rectConstText.Width = xShare * 4;
                rectConstText.Height = yShare;
                g.DrawString(constText, drawFont, Brushes.Blue, rectConstText, sf);
                rectConstValue.X = orgPt.X + xShare * 4;
                rectConstValue.Y = orgPt.Y - yShare * 3 - yShare / 2;
                rectConstValue.Width = xShare * 4;
                rectConstValue.Height = yShare;
                g.DrawString(constValueText, drawFont, Brushes.Blue, rectConstValue, sf);

                sf.Dispose();
            }
        }

        /// <summary>
        /// Static because the field initializers above call it, and C# instance field initializers
        /// cannot use instance members. The captions therefore use the language that is active when
        /// the control is constructed.
        /// </summary>
        private static string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
