/*
 * Draws a circular cam simulation view in a user-painted, double-buffered control and hands
 * sections, the reference drawing and the curves to an ECamSimulateController it owns. On each
 * resize the client area minus a 40 px margin is cut to a centred square. The circle and two axis
 * lines through its centre are placed from that square, and its top-left corner and size go to the
 * controller. Each Paint fills the background, draws the white circle with its sections, reference
 * and axes, labels the axes in degrees and then draws the curves. Until SizeChanged is raised, the
 * rectangles and axis points keep their zero defaults.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;



using ServoLib.Language;




namespace ServoLib.UI.ECam
{
    /// <summary>
    /// 電子凸輪Simulate面板。
    /// </summary>
    public class ECamSimulatePane : UserControl
    {
        //------------------------------------------------------------
        //
        #region 公开方法
        //
        //------------------------------------------------------------

        /// <summary>
        /// 初始化實例。
        /// </summary>
        public ECamSimulatePane()
        {
            // 初始化组件。
            InitializeComponent();

            // 初始化数据。
            InitializeData();

            // 初始化风格。
            InitializeStyle();

            // 初始化事件处理器。
            InitializeEventHandlers();
        }

        /// <summary>
        /// Returns the controller created in the constructor; after changing its data, call
        /// RefreshView.
        /// </summary>
        public ECamSimulateController GetController()
        {
            return plotController;
        }

        /// <summary>
        /// 刷新視圖，包含重新計算繪製參數，且必須在數據文件更新後方可使用。
        /// </summary>
        public void RefreshView()
        {
            // The controller gets the square's top-left corner and size. Ref_DrawParams_Update is
            // not repeated, so reference geometry changes only on resize.
            this.plotController.DrawParams_Update(coorRect.Left, coorRect.Top, coorRect.Width, coorRect.Height);
            this.plotController.SettingInterpIndice_DrawParams_Update(coorRect.Left, coorRect.Top, coorRect.Width, coorRect.Height);
            this.Invalidate();
        }
        #endregion 公开方法

        //------------------------------------------------------------
        //
        #region 私有成员
        //
        //------------------------------------------------------------

        private ECamSimulateController plotController;
        /// <summary>
        /// Client area shrunk by one pixel each way so its DrawRectangle border stays inside the
        /// control.
        /// </summary>
        private Rectangle backRect = new Rectangle();
        /// <summary>
        /// Square bounding the circle, centred in the space the margin leaves.
        /// </summary>
        private Rectangle coorRect = new Rectangle();

        private Image backImage = Resource.CustomPaneBackA;

        /// <summary>
        /// 水平坐标轴，共两个坐标点(0度与180度)。
        /// </summary>
        private Point[] horizontalAxis = new Point[2];
        /// <summary>
        /// 垂直坐标轴，共两个坐标点(90度与270度)。
        /// </summary>
        private Point[] verticalAxis = new Point[2];

        /// <summary>
        /// 与坐标系上下左右四方向紧邻的间隔长度。
        /// </summary>
        private Padding margin = new Padding(40, 40, 40, 40);

        private IContainer components = null;

        #endregion 私有成员

        //------------------------------------------------------------
        //
        #region 事件处理器的具体实现
        //
        //------------------------------------------------------------

        /// <summary>
        /// 初始化数据。
        /// </summary>
        private void InitializeData()
        {
            // Must exist before any resize, since the SizeChanged handler calls the controller.
            plotController = new ECamSimulateController();

            for (int i = 0; i < 2; i++)
            {
                horizontalAxis[i] = new Point();
                verticalAxis[i] = new Point();
            }
        }

        /// <summary>
        /// 初始化风格。
        /// </summary>
        private void InitializeStyle()
        {
            // All drawing goes through Paint, double-buffered, with a full repaint on every
            // resize.
            this.SetStyle
            (
                ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true
            );
        }

        /// <summary>
        /// 初始化事件处理器。
        /// </summary>
        private void InitializeEventHandlers()
        {
            // 注册尺寸变更事件处理器。
            SizeChanged += new EventHandler(ECamDataSimulatePane_SizeChanged);
            // 注册重绘通知事件处理器。
            Paint += new PaintEventHandler(ECamDataSimulatePane_Paint);
        }

        /// <summary>
        /// 尺寸变更事件处理器。
        /// </summary>
        /// <param name="sender">事件引发者。</param>
        /// <param name="e">事件参数。</param>
        private void ECamDataSimulatePane_SizeChanged(object sender, EventArgs e)
        {
            // Worked example at 300x180: backRect is 299x179 and coorRect starts as 219x99 at
            // 40,40. Being wider than high, gapHor is (219-99)/2 = 60, the width becomes 99 and
            // the square moves to 100,40. At the default 180x180 it stays a 99x99 square at 40,40.
            backRect = this.ClientRectangle;
            backRect.Width--;
            backRect.Height--;

            coorRect = backRect;
            coorRect.Width -= (margin.Left + margin.Right);
            coorRect.Height -= (margin.Top + margin.Bottom);
            coorRect.Offset(margin.Left, margin.Top);

            int gapHor = 0;
            int gapVer = 0;
            // The longer side is cut to the shorter one and half the difference becomes an offset,
            // keeping the circle round and centred; integer division drops the odd pixel of an odd
            // difference.
            if (coorRect.Width > coorRect.Height)
            {
                gapHor = (coorRect.Width - coorRect.Height) / 2;
                coorRect.Width = coorRect.Height;
            }
            else if (coorRect.Height > coorRect.Width)
            {
                gapVer = (coorRect.Height - coorRect.Width) / 2;
                coorRect.Height = coorRect.Width;
            }
            coorRect.Offset(gapHor, gapVer);

            Rectangle axisRect = coorRect;
            // The axes reach 15 px beyond the circle on every side, which leaves 25 of the 40
            // margin pixels for the degree labels.
            axisRect.Inflate(15, 15);

            horizontalAxis[0].X = axisRect.Left;
            // The horizontal axis runs through the square's vertical centre and the vertical axis
            // through its horizontal centre. Index 0 is the left or top end, index 1 the right or
            // bottom end.
            horizontalAxis[0].Y = coorRect.Top + coorRect.Height / 2;
            horizontalAxis[1].X = axisRect.Right;
            horizontalAxis[1].Y = horizontalAxis[0].Y;
            verticalAxis[0].X = coorRect.Left + coorRect.Width / 2;
            verticalAxis[0].Y = axisRect.Top;
            verticalAxis[1].X = verticalAxis[0].X;
            verticalAxis[1].Y = axisRect.Bottom;

            // All three controller updates receive the square's left, top, width and height;
            // RefreshView repeats the last two.
            plotController.Ref_DrawParams_Update(coorRect.Left, coorRect.Top, coorRect.Width, coorRect.Height);
            plotController.DrawParams_Update(coorRect.Left, coorRect.Top, coorRect.Width, coorRect.Height);
            plotController.SettingInterpIndice_DrawParams_Update(coorRect.Left, coorRect.Top, coorRect.Width, coorRect.Height);
            
        }

        /// <summary>
        /// 重绘通知事件处理器。
        /// </summary>
        /// <param name="sender">事件引发者。</param>
        /// <param name="e">事件参数。</param>
        private void ECamDataSimulatePane_Paint(object sender, PaintEventArgs e)
        {
            // Order matters: the circle and sections go before the axes, and the curves come last
            // so they lie on top.
            Graphics g = e.Graphics;

            DrawBackground(g);

            DrawCoordinate(g);

            DrawCoordinateLabels(g);

            DrawCurves(g);
        }

        /// <summary>
        /// 绘制背景。
        /// </summary>
        /// <param name="g">绘图句柄。</param>
        private void DrawBackground(Graphics g)
        {
            // Pens.Gray is a shared stock pen, so it is used without being disposed.
            g.FillRectangle(Brushes.WhiteSmoke, backRect);
            Pen backRectPen= Pens.Gray;
            g.DrawRectangle(backRectPen, backRect);
        }

        /// <summary>
        /// 绘制坐标区段。
        /// </summary>
        /// <param name="g">绘图句柄。</param>
        private void DrawSections(Graphics g)
        {
            // 坐标区的背景画刷。
            SolidBrush backBrush = new SolidBrush(Color.White);
            // 坐标区段色彩表格。
            Color[] sectionColorTable = new Color[]
            {
                Color.FromArgb(48, Color.Wheat),
                Color.FromArgb(64, Color.LightSalmon),
                Color.FromArgb(64, Color.Blue)
            };

            // Alpha 48 or 64 lets the white circle show through the section bands.
            plotController.DrawSections(g, backBrush, sectionColorTable);
            backBrush.Dispose();
        }

        /// <summary>
        /// 绘制坐标系。
        /// </summary>
        /// <param name="g">绘图句柄。</param>
        private void DrawCoordinate(Graphics g)
        {
            Pen coordPen = new Pen(Color.Gray);
            coordPen.DashStyle = DashStyle.Solid;

            // Because coorRect is square, this ellipse is a true circle.
            g.FillEllipse(Brushes.White, coorRect);
            g.DrawEllipse(coordPen, coorRect);

            // Sections go over the white fill; then the reference drawing and the axis lines go on
            // top with the same gray pen.
            DrawSections(g);

            plotController.Ref_Draw(g, coordPen);

            g.DrawLines(coordPen, horizontalAxis);
            g.DrawLines(coordPen, verticalAxis);
            coordPen.Dispose();
        }

        /// <summary>
        /// 绘制坐标标签。
        /// </summary>
        /// <param name="g">绘图句柄。</param>
        private void DrawCoordinateLabels(Graphics g)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            SolidBrush fontBrush = new SolidBrush(Color.Black);

            float fontSize = 10;
            using (Font font = new Font("Arial", fontSize, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                    // Horizontal Right
                    string text = "0°";
                    // Each label box is sized from the measured text and placed just beyond an
                    // axis end. The 0° label starts at the right end and is centred vertically on
                    // it.
                    SizeF size = g.MeasureString(text, font);
                    Rectangle rect = new Rectangle
                    (
                        horizontalAxis[1].X,
                        horizontalAxis[1].Y - (int)(size.Height / 2),
                        (int)size.Width + 2, (int)size.Height
                    );
                    g.DrawString(text, font, fontBrush, rect, format);

                    // Vertical Above
                    text = "90°";
                    size = g.MeasureString(text, font);
                    // The 90° label sits above the top end, centred horizontally, in a box 4 px
                    // wider than its text.
                    rect = new Rectangle
                    (
                        verticalAxis[0].X - (int)(size.Width / 2) - 2,
                        verticalAxis[0].Y - (int)size.Height, (int)size.Width + 4, (int)size.Height
                    );
                    g.DrawString(text, font, fontBrush, rect, format);

                    // Horizontal Left
                    text = "180°";
                    size = g.MeasureString(text, font);
                    // The 180° box ends exactly at the left axis end, so the text lies outside the
                    // axis.
                    rect = new Rectangle
                    (
                        horizontalAxis[0].X - (int)(size.Width + 4),
                        horizontalAxis[0].Y - (int)(size.Height / 2),
                        (int)size.Width + 4, (int)size.Height
                    );
                    g.DrawString(text, font, fontBrush, rect, format);

                    // Vertical Below
                    text = "270°";
                    size = g.MeasureString(text, font);
                    // The 270° label hangs below the bottom end, centred the same way as 90°.
                    rect = new Rectangle
                    (
                        verticalAxis[1].X - (int)(size.Width / 2) - 2,
                        verticalAxis[1].Y,
                        (int)size.Width + 4, (int)size.Height
                    );
                    g.DrawString(text, font, fontBrush, rect, format);

                    }
            fontBrush.Dispose();
        }

        /// <summary>
        /// 绘制电子凸轮曲线。
        /// </summary>
        /// <param name="g">绘图句柄。</param>
        private void DrawCurves(Graphics g)
        {
            // 曲线笔。
            Pen curvePen = new Pen(Color.Firebrick);
            curvePen.Width = 1f;
            // Curves use a one-pixel Firebrick pen and a translucent blue brush (alpha 64); both
            // are disposed after the controller call.
            SolidBrush curveBrush = new SolidBrush(Color.FromArgb(64, Color.Blue));

            plotController.DrawCurves(g, curvePen, curveBrush);
            curvePen.Dispose();
            curveBrush.Dispose();

        }
        #endregion 事件处理器的具体实现


        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal before the base class
            // releases the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ECamDataSimulatePane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "ECamDataSimulatePane";
            this.Size = new System.Drawing.Size(180, 180);
            this.ResumeLayout(false);

        }
    }
}
