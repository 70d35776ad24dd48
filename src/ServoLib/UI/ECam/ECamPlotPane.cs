/*
 * Renders an electronic cam plot in a user-painted, double-buffered control and hands all data
 * handling and drawing math to an ECamPlotController it owns. On each resize the client area is
 * split into a legend strip on top, a coordinate area in the middle and a parameter bar at the
 * bottom. The coordinate rectangle is then pushed into the controller. RefreshView repeats the
 * section and curve part of that push after the data has changed. Each Paint draws back to front:
 * background, grid and sections, clipped curves, the interpolation indicator, the legend, the
 * bottom text and, when the error flag is set, a centred error banner.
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
    /// 電子凸輪普通控件的面板。
    /// </summary>
    public class ECamPlotPane : UserControl
    {
        //------------------------------------------------------------
        //
        #region 公开方法
        //
        //------------------------------------------------------------

        /// <summary>
        /// 初始化實例。
        /// </summary>
        public ECamPlotPane()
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
        /// Returns the one controller created in the constructor; callers load data into it and
        /// then call RefreshView so the new data is laid out and repainted.
        /// </summary>
        public ECamPlotController GetController()
        {
            return plotController;
        }

        /// <summary>
        /// Only stores the flag on the controller; nothing here invalidates the pane, so the banner
        /// appears or disappears at the next paint, for example after RefreshView.
        /// </summary>
        public void SetErrorFlag(bool hasError)
        {
            plotController.HasError = hasError;
        }

        /// <summary>
        /// Stores the banner text; DrawErrorMessage reads and measures it only while HasError is
        /// true.
        /// </summary>
        public void SetErrorMessage(string errorMessage)
        {
            plotController.ErrorMessage = errorMessage;
        }

        /// <summary>
        /// 刷新視圖，包含重新計算繪製參數，且必須在數據文件更新後方可使用。
        /// </summary>
        public void RefreshView()
        {
            // The controller gets the bottom-left corner plus the size of the plot area.
            // Coordinates_DrawParams_Update is not repeated here, so grid parameters change only
            // on resize.
            plotController.Sections_DrawParams_Update(coorRect.Left, coorRect.Bottom, coorRect.Width, coorRect.Height);
            plotController.DrawParams_Update(coorRect.Left, coorRect.Bottom, coorRect.Width, coorRect.Height);
            // Invalidate only queues a repaint; the drawing happens in DataPlotPane_Paint.
            this.Invalidate();
        }
        #endregion 公开方法

        //------------------------------------------------------------
        //
        #region 私有成员
        //
        //------------------------------------------------------------

        private ECamPlotController plotController;

        #region 尺寸变量

        /// <summary>
        /// Client area shrunk by one pixel each way; the other rectangles are all derived from it
        /// on resize.
        /// </summary>
        private Rectangle backRect = new Rectangle();
        /// <summary>
        /// Plot area, which is backRect minus margin; curves are clipped to it.
        /// </summary>
        private Rectangle coorRect = new Rectangle();
        /// <summary>
        /// Top strip where the legend is laid out, margin.Top high.
        /// </summary>
        private Rectangle legendRect = new Rectangle();
        /// <summary>
        /// Strip under the plot area holding the master period, point count and slopes.
        /// </summary>
        private Rectangle bottomRect = new Rectangle();
        /// <summary>
        /// Left, top, right and bottom gaps around coorRect in pixels: 100, 70, 120, 60.
        /// </summary>
        private Padding margin = new Padding(100, 70, 120, 60);

        #endregion 尺寸变量

        #region 配色表格

        /// <summary>
        /// Curve colours handed to the controller for curves, labels and legend; entry 0 is also
        /// the legend's text and line colour.
        /// </summary>
        private Color[] curveColorTable = new Color[]
        {
            Color.Firebrick,
            Color.DodgerBlue,
            Color.Green
        };

        /// <summary>
        /// Translucent fills (alpha 48 or 64), so section bands tint the plot area without fully
        /// hiding the grid drawn before them.
        /// </summary>
        private Color[] sectionColorTable = new Color[]
        {
            Color.FromArgb(48, Color.Wheat),
            Color.FromArgb(64, Color.LightSalmon),
            Color.FromArgb(64, Color.Blue)
        };

        #endregion 配色表格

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
            // Must run before InitializeEventHandlers, which calls the resize handler and through
            // it this controller.
            plotController = new ECamPlotController();
        }

        /// <summary>
        /// 初始化风格。
        /// </summary>
        private void InitializeStyle()
        {
            // UserPaint with AllPaintingInWmPaint sends all drawing through Paint with no separate
            // background erase. OptimizedDoubleBuffer draws off-screen to avoid flicker, and
            // ResizeRedraw repaints the whole control on every resize.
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
            SizeChanged += new EventHandler(DataPlotPane_SizeChanged);
            // 注册重绘通知事件处理器。
            Paint += new PaintEventHandler(DataPlotPane_Paint);
            // 按当前尺寸计算初始布局。
            DataPlotPane_SizeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 尺寸变更事件处理器。
        /// </summary>
        /// <param name="sender">事件引发者。</param>
        /// <param name="e">事件参数。</param>
        private void DataPlotPane_SizeChanged(object sender, EventArgs e)
        {
            // Worked example at the default 400x240: backRect becomes 0,0,399,239, legendRect
            // 100,0,299,70, coorRect 100,70,179,109 and bottomRect 0,179,399,60.
            backRect = this.ClientRectangle;

            // Back:此矩形的宽度和高度会略大于视觉的范围。
            backRect.Width--;
            // A one-pixel pen in DrawRectangle covers Width+1 by Height+1 pixels; without these
            // decrements the right and bottom border lines would fall outside the client area.
            backRect.Height--;

            // Back:图例层的范围大小。
            legendRect = backRect;
            legendRect.Height = margin.Top;
            legendRect.Width -= margin.Left;
            // The legend starts at margin.Left and runs to the right edge, so it also spans the
            // space above the right margin.
            legendRect.Offset(margin.Left, 0);

            // Back:坐标区的范围大小。
            coorRect = backRect;
            // Both margins are subtracted before the offset, so the gaps stay fixed and the plot
            // area takes up all size change.
            coorRect.Width -= (margin.Left + margin.Right);
            coorRect.Height -= (margin.Top + margin.Bottom);
            coorRect.Offset(margin.Left, margin.Top);

            // Back:坐标系参数及数据绘制参数
            plotController.Coordinates_DrawParams_Update(coorRect);
            // Sections and curves get left, bottom, width and height, the same values RefreshView
            // passes later.
            plotController.Sections_DrawParams_Update(coorRect.Left, coorRect.Bottom, coorRect.Width, coorRect.Height);
            plotController.DrawParams_Update(coorRect.Left, coorRect.Bottom, coorRect.Width, coorRect.Height);

           
            bottomRect = backRect;
            bottomRect.Height = margin.Bottom;
            // Placed directly under coorRect; since backRect's height is margin.Top +
            // coorRect.Height + margin.Bottom, the strip ends at backRect's bottom edge.
            bottomRect.Offset(0, margin.Top + coorRect.Height);

        }

        /// <summary>
        /// 重绘通知事件处理器。
        /// </summary>
        /// <param name="sender">事件引发者。</param>
        /// <param name="e">事件参数。</param>
        private void DataPlotPane_Paint(object sender, PaintEventArgs e)
        {
            // Later calls paint over earlier ones, so the error banner comes last to stay visible
            // over the plot.
            Graphics g = e.Graphics;

            DrawBackgroud(g);

            DrawCoordinates(g);

            DrawECamCurves(g);

            DrawCurrentInterpIndicator(g);

            DrawCurveLegend(g);

            DrawBottomParams(g);

            DrawErrorMessage(g);
        }

        /// <summary>
        /// 绘制背景。
        /// </summary>
        /// <param name="g">绘图句柄。</param>
        private void DrawBackgroud(Graphics g)
        {
            SolidBrush background = new SolidBrush(Color.WhiteSmoke);
            g.FillRectangle(background, backRect);
            background.Dispose();
            // The border is drawn after the fill so the fill does not cover it.
            g.DrawRectangle(Pens.Gray, backRect);
        }

        /// <summary>
        /// 绘制坐标系。
        /// </summary>
        /// <param name="g">绘图句柄。</param>
        private void DrawCoordinates(Graphics g)
        {
            // FIX:绘制脉冲坐标区矩形。
            g.FillRectangle(Brushes.White, coorRect);
            g.DrawRectangle(Pens.Gray, coorRect);

            // FIX:绘制坐标区矩形向四周扩大的外边框。
            Rectangle rectGap = coorRect;
            // Inflating by one pixel gives a second gray outline just outside coorRect, forming a
            // double frame.
            rectGap.Inflate(1, 1);
            g.DrawRectangle(Pens.Gray, rectGap);

            // Plus:绘制坐标分割线。
            Pen pen = new Pen(Brushes.Gray);
            pen.Width = 1f;
            // Grid lines go down after the white fill and before the sections, so the translucent
            // section colours lie over them.
            plotController.DrawCoordinates(g, pen);
            pen.Dispose();

            // Plus:绘制坐标区段。
            SolidBrush fore = new SolidBrush(Color.White);
            // The white brush is reused for the labels below and disposed only after both calls.
            plotController.DrawSections(g, fore, sectionColorTable);

            // FIX:绘制坐标数字标签。
            float fontSize = 11;
            // The font size is given in pixels, not points.
            using (Font font = new Font("Arial", fontSize, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                plotController.DrawCoordinateLabels(g, font, fore, curveColorTable);
            }
            fore.Dispose();
        }

        /// <summary>
        /// 绘制电子凸轮曲线。
        /// </summary>
        /// <param name="g">绘图句柄。</param>
        private void DrawECamCurves(Graphics g)
        {
            Pen curvePen = new Pen(Brushes.Black);
            curvePen.Width = 1f;
            // Clipping to coorRect cuts off any curve segment the controller maps outside the plot
            // area.
            g.SetClip(coorRect);
            plotController.DrawCurves(g, curvePen, curveColorTable);
            // The clip must be reset because the legend, bottom text and error banner drawn
            // afterwards reach outside coorRect.
            g.SetClip(this.ClientRectangle);// 重对客户区矩形做裁剪区。
            curvePen.Dispose();
        }

        /// <summary>
        /// 绘制当前插值点的位置。
        /// </summary>
        /// <param name="g">绘图句柄。</param>
        private void DrawCurrentInterpIndicator(Graphics g)
        {
            // 曲线笔。
            Pen curvePen = new Pen(Brushes.Black);
            curvePen.Width = 1f;
            // Drawn after the curves with a black one-pixel pen, with the clip already reset.
            plotController.DrawCurrentInterpIndicator(g, curvePen);
            curvePen.Dispose();
        }

        /// <summary>
        /// 绘制图例。
        /// </summary>
        /// <param name="g">绘图句柄。</param>
        private void DrawCurveLegend(Graphics g)
        {
            // 字体画刷。
            SolidBrush fontBrush = new SolidBrush(curveColorTable[0]);
            //FIX:图例曲线的线色，用固定颜色。
            Pen curvePen = new Pen(fontBrush, 1f);

            float fontSize = 12;
            using (Font font = new Font("Arial", fontSize, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                // Legend parameters are recomputed on every paint from the current Graphics, font
                // and legendRect before DrawLegend uses them.
                plotController.Legend_DrawParams_Update(g, font, legendRect);
                plotController.DrawLegend(g, font, curvePen, fontBrush, curveColorTable);
            }
            curvePen.Dispose();
            fontBrush.Dispose();

        }

        /// <summary>
        /// 绘制底部栏参数。
        /// </summary>
        /// <param name="g">绘图句柄。</param>
        private void DrawBottomParams(Graphics g)
        {
            // Near alignment starts each text at its box's left edge, centred vertically in the
            // box.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            SolidBrush fontBrush = new SolidBrush(Color.Black);

            float fontSize = 12;
            using (Font font = new Font("Arial", fontSize, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                // Pixels left between one prompt/value pair and the next.
                int gapWidth = 10;
                //FIX:底部矩形空心矩形条的高度的一半。
                Rectangle emptyRect = bottomRect;
                emptyRect.Height /= 2;
                // emptyRect is the lower half of bottomRect, moved 15 px right; at the default
                // height of 60 it is 30 high and starts 30 px below the strip's top.
                emptyRect.Offset(15, emptyRect.Height);

                //FIX:主軸周期。
                string mainAxisCyclePrompt = LanguageManager.GetCommonString("MainAxisPeriod") + ":";
                string mainAxisCycleText = plotController.MasterCycle + " PLS";

                // Each piece is measured, given 3 px spare width and drawn, then the box moves
                // right by that width so the next piece starts where this one ends.
                emptyRect.Width = (int)g.MeasureString(mainAxisCyclePrompt, font).Width + 3;
                g.DrawString(mainAxisCyclePrompt, font, fontBrush, emptyRect, format);
                // The value is drawn 1 px above its prompt; the +1 in the next Offset brings it
                // back to the prompt line.
                emptyRect.Offset(emptyRect.Width, -1);

                emptyRect.Width = (int)g.MeasureString(mainAxisCycleText, font).Width + 3;
                g.DrawString(mainAxisCycleText, font, fontBrush, emptyRect, format);
                // Worked example: a prompt measuring 80.4 px gets an 83-wide box, and a value of
                // 50.7 px gets a 53-wide box; the next prompt then starts 53 + 10 = 63 px after
                // the value's left edge.
                emptyRect.Offset(emptyRect.Width + gapWidth, 1);

	            //FIX:控制点个数。
                string controlPointsCountPrompt = LanguageManager.GetCommonString("ControlPointCnt") + ":";
                // No Offset follows the count value; the slope block starts with its own Offset,
                // so when slopes are hidden nothing more is placed.
                string controlPointsCountText = plotController.ControlPointsCount;
                emptyRect.Width = (int)g.MeasureString(controlPointsCountPrompt, font).Width + 3;
                g.DrawString(controlPointsCountPrompt, font, fontBrush, emptyRect, format);
                emptyRect.Offset(emptyRect.Width, -1);

                emptyRect.Width = (int)g.MeasureString(controlPointsCountText, font).Width + 3;
                g.DrawString(controlPointsCountText, font, fontBrush, emptyRect, format);

                // Slopes are drawn only when SlopeIsVisible. Both pairs share the brush, which is
                // gray instead of black when SlopeIsValid is false.
                if (plotController.SlopeIsVisible)
                {
                    fontBrush.Color = plotController.SlopeIsValid ? Color.Black : Color.Gray;
                    //FIX:起点斜率。
                    string startSlopePrompt = LanguageManager.GetCommonString("StartSlope") + ":";
                    string startSlopeText = plotController.StartSlope + " PLS/Degree";
                    // Same advance as between the earlier pairs: past the previous value, plus the
                    // gap, plus the 1 px that undoes the value's raise.
                    emptyRect.Offset(emptyRect.Width + gapWidth, 1);
                    emptyRect.Width = (int)g.MeasureString(startSlopePrompt, font).Width + 3;
                    g.DrawString(startSlopePrompt, font, fontBrush, emptyRect, format);
                    emptyRect.Offset(emptyRect.Width, -1);

                    emptyRect.Width = (int)g.MeasureString(startSlopeText, font).Width + 3;
                    g.DrawString(startSlopeText, font, fontBrush, emptyRect, format);

                    //FIX:终点斜率。	
                    string endSlopePrompt = LanguageManager.GetCommonString("EndSlope") + ":";
                    string endSlopeText = plotController.EndSlope + " PLS/Degree";
                    emptyRect.Offset(emptyRect.Width + gapWidth, 1);
                    emptyRect.Width = (int)g.MeasureString(endSlopePrompt, font).Width + 3;
                    g.DrawString(endSlopePrompt, font, fontBrush, emptyRect, format);
                    emptyRect.Offset(emptyRect.Width, -1);

                    emptyRect.Width = (int)g.MeasureString(endSlopeText, font).Width + 3;
                    g.DrawString(endSlopeText, font, fontBrush, emptyRect, format);
                }
            }
            fontBrush.Dispose();
            format.Dispose();
        }

        /// <summary>
        /// 绘制错误消息。
        /// </summary>
        /// <param name="g">绘图句柄。</param>
        private void DrawErrorMessage(Graphics g)
        {
            // With no error the message is neither read nor measured.
            if (plotController.HasError == false)
                return;

            // 背景矩形颜色(黄色)。
            Color backRectColor = Color.Yellow;
            // 背景基准线颜色。
            Color baseLineColor = Color.Red;

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            SolidBrush fontBrush = new SolidBrush(Color.Black);

            float fontSize = 13;
            using (Font font = new Font("Arial", fontSize, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                string message = plotController.ErrorMessage;
                SizeF textSize = g.MeasureString(message, font);
                // Box centred on backRect, with a fixed height of 20 px. For a 399x239 backRect
                // and a 120 px message it is 139,109,125,20.
                Rectangle rect = new Rectangle
                (
                    backRect.Left + backRect.Width / 2 - (int)textSize.Width / 2,
                    backRect.Top + backRect.Height / 2 - 10,
                    (int)textSize.Width + 5,
                    20
                );
                // One brush serves both colours: yellow for the box, then red for the text over
                // it.
                fontBrush.Color = backRectColor;
                g.FillRectangle(fontBrush, rect);

                fontBrush.Color = baseLineColor;
                // Centred on both axes, the text sits in the middle of a box 5 px wider than its
                // measured width.
                g.DrawString
                (
                    message,
                    font,
                    fontBrush,
                    rect,
                    format
                );
            }
            fontBrush.Dispose();
            format.Dispose();
        }
        #endregion 事件处理器的具体实现


        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal; the base class then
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
            // ECamDataPlotPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(200, 100);
            this.Name = "ECamDataPlotPane";
            this.Size = new System.Drawing.Size(400, 240);
            this.ResumeLayout(false);

        }
    }
}
