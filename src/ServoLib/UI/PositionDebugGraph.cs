/*
 * A WinForms user control that draws a schematic speed-over-time diagram for position debugging,
 * scaled to its client area. Attach stores a PositionDebugData reference and formats its speed,
 * acceleration/deceleration time and toggle time into value strings. RefreshGraph reloads those
 * strings, recomputes the background and drawing rectangles, and queues a repaint. The Paint
 * handler draws nothing until data is attached. Otherwise it splits the drawing rectangle into a
 * 20×14 grid, places the origin and axes, and draws either a positive and a negative trapezoid
 * separated by a gap, or a single trapezoid, chosen by bit 0 of RunMode. All point arrays and
 * label rectangles are fields that are overwritten on every paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using DevComponents.DotNetBar.Controls;

using ServoLib.Language;
using ServoLib.Device;

namespace ServoLib.UI
{
    /// <summary>
    /// 位置调试运动曲线绘图器。
    /// 提供运动曲线绘图功能。
    /// </summary>
    public class PositionDebugGraph : UserControl
    {
        #region 字段

        /// <summary>
        /// 位置调试数据
        /// </summary>
        private PositionDebugData theData = null;

        /// <summary>
        /// 控件绘图的背景大矩形区域
        /// </summary>
        private Rectangle backRect;

        /// <summary>
        /// 控件绘图的背景矩形面积对应的绘图区域面积
        /// </summary>
        private Rectangle drawRect;

        /// <summary>
        /// 绘图标题矩形区域
        /// </summary>
        private Rectangle rectTitle;

        /// <summary>
        /// 绘图标题文字
        /// </summary>
        private string titleText = "位置调试运动曲线";

        /// <summary>
        /// 坐标原点
        /// </summary>
        private Point orgPt;

        /// <summary>
        /// X轴线条
        /// </summary>
        private Point[] xAxis = new Point[2];

        /// <summary>
        /// X轴标题矩形区域
        /// </summary>
        private Rectangle rectXLabel;

        /// <summary>
        /// X轴标题文字
        /// </summary>
        private string xLabelText = "时间";

        /// <summary>
        /// Y轴线条
        /// </summary>
        private Point[] yAxis = new Point[2];

        /// <summary>
        /// Y轴标题矩形区域
        /// </summary>
        private Rectangle rectYLabel;

        /// <summary>
        /// Y轴标题文字
        /// </summary>
        private string yLabelText = "速度";

        /// <summary>
        /// 运动曲线
        /// </summary>
        private Point[] curve = new Point[8];

        /// <summary>
        /// 运动曲线（双向/Bounce的情况下）
        /// </summary>
        private Point[] curveB = new Point[4];

        /// <summary>
        /// 速度参考线
        /// </summary>
        private Point[] refLine_Speed = new Point[2];

        /// <summary>
        /// 加减速参考线
        /// </summary>
        private Point[] refLine_Acc = new Point[2];

        /// <summary>
        /// 往返切换时间参考线(左侧)
        /// </summary>
        private Point[] refLine_ToggleL = new Point[2];

        /// <summary>
        /// 往返切换时间参考线(右侧)
        /// </summary>
        private Point[] refLine_ToggleR = new Point[2];

        /// <summary>
        /// 速度测量标注线（含箭头）
        /// </summary>
        private Point[] arrowLine_Speed = new Point[2];

        /// <summary>
        /// 加减速测量标注线（含箭头）
        /// </summary>
        private Point[] arrowLine_Acc = new Point[2];

        /// <summary>
        /// 往返切换时间测量标注线（含箭头）
        /// </summary>
        private Point[] arrowLine_Toggle = new Point[2];

        /// <summary>
        /// 速度文字矩形区域
        /// </summary>
        private Rectangle rectSpeedText;

        /// <summary>
        /// 速度文字
        /// </summary>
        private string speedText = "运行速度";

        /// <summary>
        /// 速度值文字矩形区域
        /// </summary>
        private Rectangle rectSpeedValue;

        /// <summary>
        /// 速度值文字
        /// </summary>
        private string speedValueText = "100 RPM";

        /// <summary>
        /// 加减速文字矩形区域
        /// </summary>
        private Rectangle rectAccText;

        /// <summary>
        /// 加减速文字
        /// </summary>
        private string accText = "加减速时间";

        /// <summary>
        /// 加减速值文字矩形区域
        /// </summary>
        private Rectangle rectAccValue;

        /// <summary>
        /// 加减速值文字
        /// </summary>
        private string accValueText = "1000 ms";

        /// <summary>
        /// 往返切换时间文字矩形区域
        /// </summary>
        private Rectangle rectToggleTimeText;

        /// <summary>
        /// 往返切换时间文字
        /// </summary>
        private string toggleTimeText = "往返切换时间";

        /// <summary>
        /// 往返切换时间值文字矩形区域
        /// </summary>
        private Rectangle rectToggleTimeValue;

        /// <summary>
        /// 往返切换时间值文字
        /// </summary>
        private string toggleTimeValueText = "100 ms";

        /// <summary>
        /// Both caps are created once and shared by every paint: the axis cap goes on the axis end
        /// points, the measurement cap on both ends of each dimension line.
        /// </summary>
        private AdjustableArrowCap axisArrowCap = new AdjustableArrowCap(3, 4, true);
        private AdjustableArrowCap measureArrowCap = new AdjustableArrowCap(3, 3, true);

        #endregion

        #region 构造函数

        public PositionDebugGraph()
        {
            // Runs first so that Font and the SizeChanged and Paint handlers are set before
            // Initialize runs.
            InitializeComponent();
            Initialize();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 控件初始化
        /// </summary>
        private void Initialize()
        {
            // With UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer, all drawing happens
            // in the Paint handler into a buffer; ResizeRedraw makes any resize repaint the whole
            // control.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);
            // Replaces the built-in Chinese defaults with text from the language manager; this
            // happens only at construction, so captions do not follow a later language change.
            LoadUiText();
        }

        /// <summary>
        /// 加载界面文字
        /// </summary>
        private void LoadUiText()
        {
            titleText = GetUiText("PDGraph_Title");
            xLabelText = GetUiText("PDGraph_Time");
            yLabelText = GetUiText("PDGraph_Speed");
            speedText = GetUiText("PDGraph_RunSpeed");
            accText = GetUiText("PDGraph_AccDecTime");
            toggleTimeText = GetUiText("PDGraph_ToggleTime");
        }

        #region 事件处理函数

        /// <summary>
        /// 处理控件大小变化事件
        /// </summary>
        private void PositionDebugGraph_SizeChanged(object sender, EventArgs e)
        {
            // InitializeComponent sets Size before this handler is attached, so the rectangles
            // stay empty until a later resize or a call to RefreshGraph.
            DrawParameters_Update();
        }

        /// <summary>
        /// 更新绘图参数，每次控件大小发生变化的时候，重新计算绘图的背景区域与绘图区域
        /// </summary>
        private void DrawParameters_Update()
        {
            backRect = ClientRectangle;
            // DrawRectangle paints the right and bottom edges at X+Width and Y+Height, so
            // shrinking by one keeps the border inside the client area; for example, 561×320 gives
            // 560×319.
            backRect.Width--;
            backRect.Height--;

            drawRect = backRect;
            // Moves one pixel inside the border; continuing the example, drawRect is at (1,1) with
            // size 558×317.
            drawRect.Inflate(-1, -1);
        }

        private void PositionDebugGraph_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn, not even the background, until Attach has been given non-null
            // data.
            if (theData == null) return;

            Graphics g = e.Graphics;

            //画出背景边框
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.FillRectangle(Brushes.White, backRect);
            g.DrawRectangle(Pens.DarkGray, backRect);

            //计算绘图布局
            int unitX = (int)(drawRect.Width / 20.0f);
            // Grid unit sizes are truncated to whole pixels; for example, 558/20 = 27.9 → 27 and
            // 317/14 ≈ 22.6 → 22. Every coordinate below is a multiple of these units.
            int unitY = (int)(drawRect.Height / 14.0f);

            // The origin sits 4 columns right and 9 rows down; in the example that is (1+108,
            // 1+198) = (109, 199). Screen Y grows downward, so subtracting unitY moves a point
            // above the axis.
            orgPt.X = drawRect.Left + unitX * 4;
            orgPt.Y = drawRect.Top + unitY * 9;

            //画X轴、Y轴
            using (Pen pen = new Pen(Color.Black, 1))
            {
                // The end cap goes on the second point of each array, so the arrows point right on
                // the X axis and up on the Y axis.
                pen.CustomEndCap = axisArrowCap;

                xAxis[0].X = orgPt.X - unitX * 2;
                xAxis[0].Y = orgPt.Y;
                // The X axis runs from 2 units left of the origin to 14 units right of it.
                xAxis[1].X = orgPt.X + unitX * 14;
                xAxis[1].Y = orgPt.Y;
                g.DrawLines(pen, xAxis);

                yAxis[0].X = orgPt.X;
                // The Y axis runs from 4 units below the origin to 5 units above it, which leaves
                // room for the negative half of the bidirectional curve.
                yAxis[0].Y = orgPt.Y + unitY * 4;
                yAxis[1].X = orgPt.X;
                yAxis[1].Y = orgPt.Y - unitY * 5;
                g.DrawLines(pen, yAxis);
            }


            // When bit 0 of RunMode is set, the two-direction diagram with toggle-time annotations
            // is drawn; in every other case the single-trapezoid branch is drawn.
            if ((theData.RunMode & 0x01) == 1)
            {
                //画运动曲线
                using (Pen pen = new Pen(Color.RoyalBlue, 3))
                {
                    // The eight points describe a ramp up over 2 units to a plateau 2 units high,
                    // a plateau from 2 to 4, and a ramp down to zero at 6. The curve then stays at
                    // zero from 6 to 7 and repeats the shape mirrored below the axis from 7 to 13.
                    curve[0].X = orgPt.X;
                    curve[0].Y = orgPt.Y;

                    curve[1].X = orgPt.X + unitX * 2;
                    curve[1].Y = orgPt.Y - unitY * 2;

                    curve[2].X = orgPt.X + unitX * 4;
                    curve[2].Y = orgPt.Y - unitY * 2;

                    curve[3].X = orgPt.X + unitX * 6;
                    curve[3].Y = orgPt.Y;

                    curve[4].X = orgPt.X + unitX * 7;
                    curve[4].Y = orgPt.Y;

                    curve[5].X = orgPt.X + unitX * 9;
                    curve[5].Y = orgPt.Y + unitY * 2;

                    curve[6].X = orgPt.X + unitX * 11;
                    curve[6].Y = orgPt.Y + unitY * 2;

                    curve[7].X = orgPt.X + unitX * 13;
                    curve[7].Y = orgPt.Y;

                    g.DrawLines(pen, curve);
                }

                //画参考线
                using (Pen pen = new Pen(Color.DarkGray, 1))
                {
                    pen.DashStyle = DashStyle.Dash;

                    refLine_Speed[0].X = orgPt.X + unitX * 2;
                    refLine_Speed[0].Y = orgPt.Y - unitY * 2;

                    // This line extends the plateau level leftward past the Y axis to −1 unit, so
                    // the speed dimension line at −0.5 unit has a top reference.
                    refLine_Speed[1].X = orgPt.X - unitX;
                    refLine_Speed[1].Y = orgPt.Y - unitY * 2;

                    g.DrawLines(pen, refLine_Speed);

                    refLine_Acc[0].X = orgPt.X + unitX * 2;
                    refLine_Acc[0].Y = orgPt.Y - unitY * 2;

                    refLine_Acc[1].X = orgPt.X + unitX * 2;
                    // This vertical line at the end of the first ramp (x = 2 units) reaches 2
                    // units below the axis, bounding the acceleration dimension line drawn at 1.5
                    // units below.
                    refLine_Acc[1].Y = orgPt.Y + unitY * 2;

                    g.DrawLines(pen, refLine_Acc);

                    // The two toggle lines at x = 6 and x = 7 units rise from the axis to plateau
                    // height and mark the zero-speed gap between the two directions.
                    refLine_ToggleL[0].X = orgPt.X + unitX * 6;
                    refLine_ToggleL[0].Y = orgPt.Y;

                    refLine_ToggleL[1].X = orgPt.X + unitX * 6;
                    refLine_ToggleL[1].Y = orgPt.Y - unitY * 2;

                    g.DrawLines(pen, refLine_ToggleL);

                    refLine_ToggleR[0].X = orgPt.X + unitX * 7;
                    refLine_ToggleR[0].Y = orgPt.Y;

                    refLine_ToggleR[1].X = orgPt.X + unitX * 7;
                    refLine_ToggleR[1].Y = orgPt.Y - unitY * 2;

                    g.DrawLines(pen, refLine_ToggleR);
                }

                //画测量标注线
                using (Pen pen = new Pen(Color.DarkGray, 1))
                {
                    pen.CustomStartCap = measureArrowCap;
                    pen.CustomEndCap = measureArrowCap;

                    // This vertical dimension line, half a unit left of the Y axis, spans from the
                    // plateau to the axis.
                    arrowLine_Speed[0].X = orgPt.X - unitX / 2;
                    arrowLine_Speed[0].Y = orgPt.Y - unitY * 2;

                    arrowLine_Speed[1].X = arrowLine_Speed[0].X;
                    arrowLine_Speed[1].Y = orgPt.Y;

                    g.DrawLines(pen, arrowLine_Speed);

                    arrowLine_Acc[0].X = orgPt.X;
                    // unitY + unitY / 2 uses integer halving; with unitY = 22 this gives 33 px
                    // below the axis. The line spans from the origin to the end of the ramp.
                    arrowLine_Acc[0].Y = orgPt.Y + unitY + unitY / 2;

                    arrowLine_Acc[1].X = orgPt.X + unitX * 2;
                    arrowLine_Acc[1].Y = arrowLine_Acc[0].Y;

                    g.DrawLines(pen, arrowLine_Acc);

                    arrowLine_Toggle[0].X = orgPt.X + unitX * 6;
                    // This line spans the toggle gap from 6 to 7 units, 1.5 units above the axis
                    // and above the first plateau.
                    arrowLine_Toggle[0].Y = orgPt.Y - unitY - unitY / 2;

                    arrowLine_Toggle[1].X = orgPt.X + unitX * 7;
                    arrowLine_Toggle[1].Y = arrowLine_Toggle[0].Y;

                    g.DrawLines(pen, arrowLine_Toggle);
                }

                //画文字
                using (Font itF = new Font(Font, FontStyle.Italic))
                {
                    StringFormat textFormat;
                    textFormat = new StringFormat();
                    textFormat.LineAlignment = StringAlignment.Center;

                    //画图标题
                    textFormat.Alignment = StringAlignment.Far;

                    // The title is right-aligned in an 8-unit box at the top right, then nudged 10
                    // px left and 5 px down from the border.
                    rectTitle.X = drawRect.Right - unitX * 8;
                    rectTitle.Y = drawRect.Top;
                    rectTitle.Width = unitX * 8;
                    rectTitle.Height = unitY;
                    rectTitle.Offset(-10, 5);

                    g.DrawString(titleText, itF, Brushes.Blue, rectTitle, textFormat);

                    //画X轴标题
                    textFormat.Alignment = StringAlignment.Center;

                    // Centered on the X axis row just past the arrow tip at 14 units, 2 units
                    // wide.
                    rectXLabel.X = orgPt.X + unitX * 14;
                    rectXLabel.Y = orgPt.Y - unitY / 2;
                    rectXLabel.Width = unitX * 2;
                    rectXLabel.Height = unitY;

                    g.DrawString(xLabelText, itF, Brushes.Blue, rectXLabel, textFormat);

                    //画Y轴标题
                    rectYLabel.X = orgPt.X - unitX * 2;
                    // The box sits one row above the Y axis arrow tip (−5 units) and is centered
                    // on the axis.
                    rectYLabel.Y = orgPt.Y - unitY * 6;
                    rectYLabel.Width = unitX * 4;
                    rectYLabel.Height = unitY;

                    g.DrawString(yLabelText, itF, Brushes.Blue, rectYLabel, textFormat);

                    //创建速度标题
                    rectSpeedText.X = orgPt.X - unitX * 4 - unitX / 2;
                    rectSpeedText.Y = orgPt.Y - unitY * 3;
                    rectSpeedText.Width = unitX * 5;
                    rectSpeedText.Height = unitY;

                    g.DrawString(speedText, itF, Brushes.Blue, rectSpeedText, textFormat);

                    //创建速度值标题
                    rectSpeedValue.X = orgPt.X - unitX * 4 - unitX / 2;
                    rectSpeedValue.Y = orgPt.Y - unitY * 2;
                    rectSpeedValue.Width = unitX * 4;
                    rectSpeedValue.Height = unitY;

                    g.DrawString(speedValueText, itF, Brushes.Blue, rectSpeedValue, textFormat);

                    //创建加减速标题
                    rectAccText.X = orgPt.X;
                    // The acceleration caption and value stack in rows 2 and 3 below the axis,
                    // under the acceleration dimension line.
                    rectAccText.Y = orgPt.Y + unitY * 2;
                    rectAccText.Width = unitX * 6;
                    rectAccText.Height = unitY;

                    g.DrawString(accText, itF, Brushes.Blue, rectAccText, textFormat);

                    //创建加减速值标题
                    rectAccValue.X = orgPt.X;
                    rectAccValue.Y = orgPt.Y + unitY * 3;
                    rectAccValue.Width = unitX * 4;
                    rectAccValue.Height = unitY;

                    g.DrawString(accValueText, itF, Brushes.Blue, rectAccValue, textFormat);

                    //创建往返切换时间标题
                    rectToggleTimeText.X = orgPt.X + unitX * 6;
                    // The caption and value sit half a row apart above the toggle gap, at −3.5 and
                    // −2.5 rows, in a 6-unit box that starts at the gap.
                    rectToggleTimeText.Y = orgPt.Y - unitY * 3 - unitY / 2;
                    rectToggleTimeText.Width = unitX * 6;
                    rectToggleTimeText.Height = unitY;

                    g.DrawString(toggleTimeText, itF, Brushes.Blue, rectToggleTimeText, textFormat);

                    //创建往返切换时间值标题
                    rectToggleTimeValue.X = orgPt.X + unitX * 6;
                    rectToggleTimeValue.Y = orgPt.Y - unitY * 2 - unitY / 2;
                    rectToggleTimeValue.Width = unitX * 6;
                    rectToggleTimeValue.Height = unitY;

                    g.DrawString(toggleTimeValueText, itF, Brushes.Blue, rectToggleTimeValue, textFormat);

                    //释放资源
                    textFormat.Dispose();
                }
            }
            else
            {
                //画运动曲线（双向）
                using (Pen pen = new Pen(Color.RoyalBlue, 3))
                {
                    // A single trapezoid: ramp up over 0–2, plateau over 2–11, ramp down over
                    // 11–13, all above the axis. No toggle gap and no negative half are drawn.
                    curveB[0].X = orgPt.X;
                    curveB[0].Y = orgPt.Y;

                    curveB[1].X = orgPt.X + unitX * 2;
                    curveB[1].Y = orgPt.Y - unitY * 2;

                    curveB[2].X = orgPt.X + unitX * 11;
                    curveB[2].Y = orgPt.Y - unitY * 2;

                    curveB[3].X = orgPt.X + unitX * 13;
                    curveB[3].Y = orgPt.Y;

                    g.DrawLines(pen, curveB);
                }

                //画参考线
                using (Pen pen = new Pen(Color.DarkGray, 1))
                {
                    // Only the speed and acceleration reference lines are drawn, with the same
                    // geometry as in the two-direction branch.
                    pen.DashStyle = DashStyle.Dash;

                    refLine_Speed[0].X = orgPt.X + unitX * 2;
                    refLine_Speed[0].Y = orgPt.Y - unitY * 2;

                    refLine_Speed[1].X = orgPt.X - unitX;
                    refLine_Speed[1].Y = orgPt.Y - unitY * 2;

                    g.DrawLines(pen, refLine_Speed);

                    refLine_Acc[0].X = orgPt.X + unitX * 2;
                    refLine_Acc[0].Y = orgPt.Y - unitY * 2;

                    refLine_Acc[1].X = orgPt.X + unitX * 2;
                    refLine_Acc[1].Y = orgPt.Y + unitY * 2;

                    g.DrawLines(pen, refLine_Acc);
                }

                //画测量标注线
                using (Pen pen = new Pen(Color.DarkGray, 1))
                {
                    pen.CustomStartCap = measureArrowCap;
                    pen.CustomEndCap = measureArrowCap;

                    arrowLine_Speed[0].X = orgPt.X - unitX / 2;
                    arrowLine_Speed[0].Y = orgPt.Y - unitY * 2;

                    arrowLine_Speed[1].X = arrowLine_Speed[0].X;
                    arrowLine_Speed[1].Y = orgPt.Y;

                    g.DrawLines(pen, arrowLine_Speed);

                    arrowLine_Acc[0].X = orgPt.X;
                    arrowLine_Acc[0].Y = orgPt.Y + unitY + unitY / 2;

                    arrowLine_Acc[1].X = orgPt.X + unitX * 2;
                    arrowLine_Acc[1].Y = arrowLine_Acc[0].Y;

                    g.DrawLines(pen, arrowLine_Acc);
                }

                //画文字
                using (Font itF = new Font(Font, FontStyle.Italic))
                {
                    // The text layout matches the two-direction branch, except that the
                    // toggle-time caption and value are left out.
                    StringFormat textFormat;
                    textFormat = new StringFormat();
                    textFormat.LineAlignment = StringAlignment.Center;

                    //画图标题
                    textFormat.Alignment = StringAlignment.Far;

                    rectTitle.X = drawRect.Right - unitX * 8;
                    rectTitle.Y = drawRect.Top;
                    rectTitle.Width = unitX * 8;
                    rectTitle.Height = unitY;
                    rectTitle.Offset(-10, 5);

                    g.DrawString(titleText, itF, Brushes.Blue, rectTitle, textFormat);

                    //画X轴标题
                    textFormat.Alignment = StringAlignment.Center;

                    rectXLabel.X = orgPt.X + unitX * 14;
                    rectXLabel.Y = orgPt.Y - unitY / 2;
                    rectXLabel.Width = unitX * 2;
                    rectXLabel.Height = unitY;

                    g.DrawString(xLabelText, itF, Brushes.Blue, rectXLabel, textFormat);

                    //画Y轴标题
                    rectYLabel.X = orgPt.X - unitX * 2;
                    rectYLabel.Y = orgPt.Y - unitY * 6;
                    rectYLabel.Width = unitX * 4;
                    rectYLabel.Height = unitY;

                    g.DrawString(yLabelText, itF, Brushes.Blue, rectYLabel, textFormat);

                    //创建速度标题
                    rectSpeedText.X = orgPt.X - unitX * 4 - unitX / 2;
                    rectSpeedText.Y = orgPt.Y - unitY * 3;
                    rectSpeedText.Width = unitX * 5;
                    rectSpeedText.Height = unitY;

                    g.DrawString(speedText, itF, Brushes.Blue, rectSpeedText, textFormat);

                    //创建速度值标题
                    rectSpeedValue.X = orgPt.X - unitX * 4 - unitX / 2;
                    rectSpeedValue.Y = orgPt.Y - unitY * 2;
                    rectSpeedValue.Width = unitX * 4;
                    rectSpeedValue.Height = unitY;

                    g.DrawString(speedValueText, itF, Brushes.Blue, rectSpeedValue, textFormat);

                    //创建加减速标题
                    rectAccText.X = orgPt.X;
                    rectAccText.Y = orgPt.Y + unitY * 2;
                    rectAccText.Width = unitX * 6;
                    rectAccText.Height = unitY;

                    g.DrawString(accText, itF, Brushes.Blue, rectAccText, textFormat);

                    //创建加减速值标题
                    rectAccValue.X = orgPt.X;
                    rectAccValue.Y = orgPt.Y + unitY * 3;
                    rectAccValue.Width = unitX * 4;
                    rectAccValue.Height = unitY;

                    g.DrawString(accValueText, itF, Brushes.Blue, rectAccValue, textFormat);

                    //释放资源
                    textFormat.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// 附加位置调试数据
        /// </summary>
        public void Attach(PositionDebugData data)
        {
            // Stores the reference and formats the value strings, but does not repaint;
            // RefreshGraph also computes the rectangles, which stay empty until a resize.
            theData = data;
            LoadPositionDebugData();
        }

        /// <summary>
        /// 加载位置调试数据
        /// </summary>
        private void LoadPositionDebugData()
        {
            // With null data the previous value strings, or the initial defaults, stay in place.
            if (theData != null)
            {
                //加载速度
                speedValueText = theData.RunSpeed.ToString() + " rpm";

                //加载加减速时间
                accValueText = theData.AccDecTime.ToString() + " ms";

                //加载往返切换时间
                toggleTimeValueText = theData.ToggleTime.ToString() + " ms";
            }
        }

        /// <summary>
        /// Re-reads the attached object, so changes made to its properties after Attach show up.
        /// The rectangles are recomputed before Invalidate queues the next Paint.
        /// </summary>
        public void RefreshGraph()
        {
            LoadPositionDebugData();
            DrawParameters_Update();

            Invalidate();
        }

        /// <summary>
        /// All captions come from the language manager's common string table, looked up by key.
        /// </summary>
        private string GetUiText(string name)
        {
            return LanguageManager.GetCommonString(name);
        }

        #endregion

        #region 释放资源

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(), then lets the base
            // control release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// InitializeComponent adds no components, so this stays null unless something else assigns
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PositionDebugGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "PositionDebugGraph";
            this.Size = new System.Drawing.Size(561, 320);
            this.SizeChanged += new System.EventHandler(this.PositionDebugGraph_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PositionDebugGraph_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
