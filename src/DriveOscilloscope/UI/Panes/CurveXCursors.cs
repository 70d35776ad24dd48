/*
 * Draws two vertical X cursors over an oscilloscope plot with GDI+, with a time label for each
 * cursor, a Y value label for each cursor and a label for the gap between them, and decides which
 * cursor a mouse click selects. A caller wires it up with Attach and LoadOscData, passes the plot
 * rectangles through DrawParameters_Update, then calls Draw on each repaint. SelectGraphObject
 * hit-tests the handle rectangles that the last Draw computed. Draw turns each cursor's sample
 * index into a pixel column using the grid layer's visible index range. It picks a left-edge,
 * right-edge or in-range layout for each cursor, then places the gap label from the endpoints
 * those layouts produce. Cursor indices and the enable and selection flags are read from and
 * written to the shared oscilloscope data object.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DriveOscilloscope.Data;

namespace DriveOscilloscope.UI.Panes
{
    /// <summary>
    /// Keeps only layout geometry and label text between calls; the points, rectangles and label
    /// strings below are rewritten by Draw before they are painted, so one instance serves every
    /// repaint.
    /// </summary>
    public class CurveXCursors
    {
        #region 关联的对象

        //坐标系网格图层
        private CoorGridLayer theCoorGridLayer = null;

        /// <summary>
        /// The grid layer supplies the visible sample-index range that positions are mapped from;
        /// until one is attached, Draw returns without painting.
        /// </summary>
        public void Attach(CoorGridLayer coorGridLayer)
        {
            this.theCoorGridLayer = coorGridLayer;
        }

        //示波器数据
        private DriveOscData theOscData = null;

        /// <summary>
        /// SelectGraphObject reads this object without a null check, so it must be loaded before
        /// clicks are routed here; Draw simply returns while it is null.
        /// </summary>
        public void LoadOscData(DriveOscData oscData)
        {
            this.theOscData = oscData;
        }

        #endregion

        /// <summary>
        /// 根据鼠标位置选择游标
        /// </summary>
        /// <param name="mouseLocation">鼠标位置</param>
        public void SelectGraphObject(Point mouseLocation)
        {
            // X1's handle is tested first, so a click where the two handle rectangles overlap
            // selects X1; any other click, or any click while cursors are disabled, clears both
            // flags, so at most one cursor is selected at a time. Before the first Draw the handle
            // rectangles are empty, so Contains fails and both flags are cleared.
            if (this.theOscData.EnableXCursors)
            {
                if (this.x1HandleRect.Contains(mouseLocation))
                {
                    this.theOscData.X1CursorSelected = true;
                    this.theOscData.X2CursorSelected = false;
                    return;
                }
                if (this.x2HandleRect.Contains(mouseLocation))
                {
                    this.theOscData.X1CursorSelected = false;
                    this.theOscData.X2CursorSelected = true;
                    return;
                }
                this.theOscData.X1CursorSelected = false;
                this.theOscData.X2CursorSelected = false;
                return;
            }
            this.theOscData.X1CursorSelected = false;
            this.theOscData.X2CursorSelected = false;
        }

        Rectangle backRect;
        /// <summary>
        /// Plot area in pixels: cursor lines span its height, and handles and labels sit in the
        /// band above its Top or beside its edges.
        /// </summary>
        Rectangle drawRect;

        Color xLineColor = Color.Red;
        Color xTextColor = Color.White;
        /// <summary>
        /// Starts red, but Draw replaces it with the selected channel's colour when the channel,
        /// its data group and the parameter manager are all present; otherwise the last colour set
        /// is kept.
        /// </summary>
        Color yValueBackColor = Color.Red;
        Color yValueTextColor = Color.Black;

        /// <summary>
        /// Six vertices outline a five-sided grab handle; the last repeats the first so that
        /// DrawLines closes the outline.
        /// </summary>
        Point[] x1HandlePoints = new Point[6];
        Point x1LineStartPt;
        Point x1LineEndPt;

        /// <summary>
        /// x1HandleRect is the click hit box; x1SelectRect is inset by 2 pixels at the left and top
        /// and 1 at the right and bottom, and is filled only while the cursor is selected.
        /// </summary>
        Rectangle x1HandleRect;
        Rectangle x1SelectRect;

        Point[] x2HandlePoints = new Point[6];
        Point x2LineStartPt;
        Point x2LineEndPt;

        Rectangle x2HandleRect;
        Rectangle x2SelectRect;

        /// <summary>
        /// Ends of the dashed line joining the two cursors: the X1 layout writes the start and the
        /// X2 layout writes the end, and the gap label is placed from these two points.
        /// </summary>
        Point x1x2LineStartPt;
        Point x1x2LineEndPt;

        string x1TipText = "";
        string x1TipText_Y = "";

        string x2TipText = "";
        string x2TipText_Y = "";

        string x1x2TipText = "";

        Rectangle x1TipRect;
        Rectangle x1TipRect_Y;

        Rectangle x2TipRect;
        Rectangle x2TipRect_Y;

        Rectangle x1x2TipRect;

        /// <summary>
        /// Fixed label widths in pixels; every label rectangle is 16 pixels high.
        /// </summary>
        int x1TipRectWidth = 160;
        int x2TipRectWidth = 160;
        int x1x2TipRectWidth = 160;

        /// <summary>
        /// Fills both handle arrays with zero points; a layout method overwrites every element
        /// before anything is drawn.
        /// </summary>
        public CurveXCursors()
        {
            for (int i = 0; i < 6; i++)
            {
                this.x1HandlePoints[i] = new Point();
                this.x2HandlePoints[i] = new Point();
            }
        }

        /// <summary>
        /// Must be called whenever the plot area changes and before Draw. Draw derives pixels per
        /// index from drawRect.Width, so a zero-width rectangle places every visible cursor at
        /// drawRect.Left.
        /// </summary>
        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            this.backRect = _backRect;
            this.drawRect = _drawRect;
        }

        /// <summary>
        /// 当X1在数据区左边不可视区域时，坐标系更新
        /// </summary>
        private void X1_InLeftInvisibleRange_DrawParameters_Update()
        {
            //光标线部分
            this.x1LineStartPt.X = this.drawRect.Left;
            // X1 is off the left of the visible range: its line becomes a 40-pixel stub at
            // drawRect.Left that lies wholly above the plot, and the joining line starts 16 pixels
            // above Top.
            this.x1LineStartPt.Y = this.drawRect.Top - 40;
            this.x1LineEndPt.X = this.drawRect.Left;
            this.x1LineEndPt.Y = this.drawRect.Top;
            this.x1x2LineStartPt.X = this.drawRect.Left;
            this.x1x2LineStartPt.Y = this.drawRect.Top - 16;

            //光标选中区的多边形
            this.x1HandlePoints[0].X = this.drawRect.Left;
            // The handle becomes a left-pointing arrow whose tip is at Left, 32 pixels above Top;
            // e.g. with Top = 100 the tip is at y 68 and the square part spans y 60 to 76. X2 on
            // the left edge uses a tip 15 pixels above Top, so the two arrows fall on different
            // rows.
            this.x1HandlePoints[0].Y = this.drawRect.Top - 32;
            this.x1HandlePoints[1].X = this.x1HandlePoints[0].X + 8;
            this.x1HandlePoints[1].Y = this.x1HandlePoints[0].Y - 8;
            this.x1HandlePoints[2].X = this.x1HandlePoints[0].X + 16;
            this.x1HandlePoints[2].Y = this.x1HandlePoints[0].Y - 8;
            this.x1HandlePoints[3].X = this.x1HandlePoints[0].X + 16;
            this.x1HandlePoints[3].Y = this.x1HandlePoints[0].Y + 8;
            this.x1HandlePoints[4].X = this.x1HandlePoints[0].X + 8;
            this.x1HandlePoints[4].Y = this.x1HandlePoints[0].Y + 8;
            this.x1HandlePoints[5] = this.x1HandlePoints[0];

            //光标选择区的矩形
            this.x1HandleRect.X = this.x1HandlePoints[1].X;
            // The hit box covers only the 8-by-16 square behind the tip, from Left+8 to Left+16,
            // not the pointed part.
            this.x1HandleRect.Y = this.x1HandlePoints[1].Y;
            this.x1HandleRect.Width = this.x1HandlePoints[2].X - this.x1HandlePoints[1].X;
            this.x1HandleRect.Height = this.x1HandlePoints[4].Y - this.x1HandlePoints[1].Y;

            //内部填充区矩形
            this.x1SelectRect.X = this.x1HandleRect.X + 2;
            this.x1SelectRect.Y = this.x1HandleRect.Y + 2;
            this.x1SelectRect.Width = this.x1HandleRect.Width - 3;
            this.x1SelectRect.Height = this.x1HandleRect.Height - 3;

            //提示文本区
            this.x1TipRect.X = this.x1LineStartPt.X - this.x1TipRectWidth - 2;
            // The time label is placed left of the edge, outside the plot, level with the stub top
            // (Top-40), and the Y label is stacked 17 pixels above it, at Top-57.
            this.x1TipRect.Y = this.x1LineStartPt.Y;
            this.x1TipRect.Width = this.x1TipRectWidth;
            this.x1TipRect.Height = 16;
            this.x1TipRect_Y = this.x1TipRect;
            this.x1TipRect_Y.Offset(0, -this.x1TipRect_Y.Height - 1);
        }
        /// <summary>
        /// 当X1在数据区右边不可视区域时，坐标系更新
        /// </summary>
        private void X1_InRightInvisibleRange_DrawParameters_Update()
        {
            // Mirror of the left-edge case at drawRect.Right. Here the arrow points right and its
            // tip is 15 pixels above Top, whereas X2 on the right edge uses 32, so two cursors
            // parked on the right do not share a row.
            this.x1LineStartPt.X = this.drawRect.Right;
            this.x1LineStartPt.Y = this.drawRect.Top - 40;
            this.x1LineEndPt.X = this.drawRect.Right;
            this.x1LineEndPt.Y = this.drawRect.Top;
            this.x1x2LineStartPt.X = this.drawRect.Right;
            this.x1x2LineStartPt.Y = this.drawRect.Top - 16;

            //光标选中区的多边形
            this.x1HandlePoints[0].X = this.drawRect.Right;
            // With Top = 100 the tip is at (Right, 85), and the square part spans x Right-16 to
            // Right-8 and y 77 to 93.
            this.x1HandlePoints[0].Y = this.drawRect.Top - 16 + 1;
            this.x1HandlePoints[1].X = this.x1HandlePoints[0].X - 8;
            this.x1HandlePoints[1].Y = this.x1HandlePoints[0].Y + 8;
            this.x1HandlePoints[2].X = this.x1HandlePoints[0].X - 16;
            this.x1HandlePoints[2].Y = this.x1HandlePoints[0].Y + 8;
            this.x1HandlePoints[3].X = this.x1HandlePoints[0].X - 16;
            this.x1HandlePoints[3].Y = this.x1HandlePoints[0].Y - 8;
            this.x1HandlePoints[4].X = this.x1HandlePoints[0].X - 8;
            this.x1HandlePoints[4].Y = this.x1HandlePoints[0].Y - 8;
            this.x1HandlePoints[5] = this.x1HandlePoints[0];

            //光标选择区的矩形
            this.x1HandleRect.X = this.x1HandlePoints[3].X;
            // The hit box is built from vertex 3 (top-left of the square) out to vertices 4 and 2,
            // so it again excludes the arrow tip.
            this.x1HandleRect.Y = this.x1HandlePoints[3].Y;
            this.x1HandleRect.Width = this.x1HandlePoints[4].X - this.x1HandlePoints[3].X;
            this.x1HandleRect.Height = this.x1HandlePoints[2].Y - this.x1HandlePoints[3].Y;

            //内部填充区矩形
            this.x1SelectRect.X = this.x1HandleRect.X + 2;
            this.x1SelectRect.Y = this.x1HandleRect.Y + 2;
            this.x1SelectRect.Width = this.x1HandleRect.Width - 3;
            this.x1SelectRect.Height = this.x1HandleRect.Height - 3;

            //提示文本区
            this.x1TipRect.X = this.x1LineStartPt.X + 2;
            // Labels go right of the edge: the time label at Top-23 and the Y label 17 pixels
            // below it at Top-6.
            this.x1TipRect.Y = this.x1LineStartPt.Y + 16 + 1;
            this.x1TipRect.Width = this.x1TipRectWidth;
            this.x1TipRect.Height = 16;
            this.x1TipRect_Y = this.x1TipRect;
            this.x1TipRect_Y.Offset(0, this.x1TipRect.Height + 1);
        }
        /// <summary>
        /// 当X1在数据区可视区域时，坐标系更新
        /// </summary>
        /// <param name="_xMinVisible">X区间最小序号</param>
        /// <param name="_xFactor">X比例系数</param>
        private void X1_InVisibleRange_DrawParameters_Update(int _xMinVisible, float _xFactor)
        {
            //光标线部分
            this.x1LineStartPt.X = this.drawRect.Left + (int)((this.theOscData.X1CursorPtIdx + 1 - _xMinVisible) * _xFactor);
            // The X above is Left + (int)((X1CursorPtIdx + 1 - xMinVisible) * xFactor), truncated
            // toward zero; e.g. Left 50, xFactor 5, xMinVisible 0 and index 19 give 50 + 20*5 =
            // 150. The line then runs from 16 pixels above the plot to its bottom, and its top
            // point is also the handle tip and the start of the joining line.
            this.x1LineStartPt.Y = this.drawRect.Top - 16;
            this.x1LineEndPt.X = this.x1LineStartPt.X;
            this.x1LineEndPt.Y = this.drawRect.Bottom;

            this.x1x2LineStartPt = this.x1LineStartPt;

            //光标选中区的多边形
            this.x1HandlePoints[0] = this.x1LineStartPt;
            // A downward-pointing handle: the tip is on the line top, and the 16-by-16 square
            // spans x ±8 and y Top-40 to Top-24.
            this.x1HandlePoints[1].X = this.x1HandlePoints[0].X - 8;
            this.x1HandlePoints[1].Y = this.x1HandlePoints[0].Y - 8;
            this.x1HandlePoints[2].X = this.x1HandlePoints[0].X - 8;
            this.x1HandlePoints[2].Y = this.x1HandlePoints[0].Y - 24;
            this.x1HandlePoints[3].X = this.x1HandlePoints[0].X + 8;
            this.x1HandlePoints[3].Y = this.x1HandlePoints[0].Y - 24;
            this.x1HandlePoints[4].X = this.x1HandlePoints[0].X + 8;
            this.x1HandlePoints[4].Y = this.x1HandlePoints[0].Y - 8;
            this.x1HandlePoints[5] = this.x1HandlePoints[0];

            //光标选择区的矩形
            this.x1HandleRect.X = this.x1HandlePoints[2].X;
            this.x1HandleRect.Y = this.x1HandlePoints[2].Y;
            this.x1HandleRect.Width = this.x1HandlePoints[3].X - this.x1HandlePoints[2].X;
            this.x1HandleRect.Height = this.x1HandlePoints[4].Y - this.x1HandlePoints[2].Y;

            //内部填充区矩形
            this.x1SelectRect.X = this.x1HandleRect.X + 2;
            this.x1SelectRect.Y = this.x1HandleRect.Y + 2;
            this.x1SelectRect.Width = this.x1HandleRect.Width - 3;
            this.x1SelectRect.Height = this.x1HandleRect.Height - 3;

            //提示文本区
            if (this.theOscData.X1CursorPtIdx <= this.theOscData.X2CursorPtIdx)
            {
                // When X1's index is at or below X2's, X1's labels go 10 pixels left of the handle
                // and X2's go right of its own handle, so each label pair sits on the outer side;
                // once X1 passes X2 both sides swap. Equal indices still put X1 left and X2 right.
                this.x1TipRect.X = this.x1LineStartPt.X - this.x1TipRectWidth - 10;
                this.x1TipRect.Y = this.x1LineStartPt.Y - 24;
                this.x1TipRect.Width = this.x1TipRectWidth;
                this.x1TipRect.Height = 16;
            }
            else
            {
                this.x1TipRect.X = this.x1LineStartPt.X + 10;
                this.x1TipRect.Y = this.x1LineStartPt.Y - 24;
                this.x1TipRect.Width = this.x1TipRectWidth;
                this.x1TipRect.Height = 16;
            }
            // The Y label copies the time label's rectangle and moves 17 pixels down, covering
            // Top-23 to Top-7.
            this.x1TipRect_Y = this.x1TipRect;
            this.x1TipRect_Y.Offset(0, this.x1TipRect.Height + 1);
        }

        /// <summary>
        /// 当X2在数据区左边不可视区域时，坐标系更新
        /// </summary>
        private void X2_InLeftInvisibleRange_DrawParameters_Update()
        {
            //光标线部分
            this.x2LineStartPt.X = this.drawRect.Left;
            // X2 off the left: the same 40-pixel stub as X1's left case, but this layout fixes the
            // end of the joining line, 16 pixels above Top.
            this.x2LineStartPt.Y = this.drawRect.Top - 40;
            this.x2LineEndPt.X = this.drawRect.Left;
            this.x2LineEndPt.Y = this.drawRect.Top;
            this.x1x2LineEndPt.X = this.drawRect.Left;
            this.x1x2LineEndPt.Y = this.drawRect.Top - 16;

            //光标选中区的多边形
            this.x2HandlePoints[0].X = this.drawRect.Left;
            // The arrow tip is 15 pixels above Top, one row below X1's left-edge arrow at 32
            // pixels above.
            this.x2HandlePoints[0].Y = this.drawRect.Top - 16 + 1;
            this.x2HandlePoints[1].X = this.x2HandlePoints[0].X + 8;
            this.x2HandlePoints[1].Y = this.x2HandlePoints[0].Y - 8;
            this.x2HandlePoints[2].X = this.x2HandlePoints[0].X + 16;
            this.x2HandlePoints[2].Y = this.x2HandlePoints[0].Y - 8;
            this.x2HandlePoints[3].X = this.x2HandlePoints[0].X + 16;
            this.x2HandlePoints[3].Y = this.x2HandlePoints[0].Y + 8;
            this.x2HandlePoints[4].X = this.x2HandlePoints[0].X + 8;
            this.x2HandlePoints[4].Y = this.x2HandlePoints[0].Y + 8;
            this.x2HandlePoints[5] = this.x2HandlePoints[0];

            //光标选择区的矩形
            this.x2HandleRect.X = this.x2HandlePoints[1].X;
            this.x2HandleRect.Y = this.x2HandlePoints[1].Y;
            this.x2HandleRect.Width = this.x2HandlePoints[2].X - this.x2HandlePoints[1].X;
            this.x2HandleRect.Height = this.x2HandlePoints[4].Y - this.x2HandlePoints[1].Y;

            //内部填充区矩形
            this.x2SelectRect.X = this.x2HandleRect.X + 2;
            this.x2SelectRect.Y = this.x2HandleRect.Y + 2;
            this.x2SelectRect.Width = this.x2HandleRect.Width - 3;
            this.x2SelectRect.Height = this.x2HandleRect.Height - 3;

            //提示文本区
            this.x2TipRect.X = this.x2LineStartPt.X - this.x2TipRectWidth - 2;
            // The time label sits left of the edge at Top-23, with the Y label 17 pixels lower,
            // the reverse stacking of X1's left-edge labels.
            this.x2TipRect.Y = this.x2LineStartPt.Y + 16 + 1;
            this.x2TipRect.Width = this.x2TipRectWidth;
            this.x2TipRect.Height = 16;
            this.x2TipRect_Y = this.x2TipRect;
            this.x2TipRect_Y.Offset(0, this.x2TipRect.Height + 1);
        }
        /// <summary>
        /// 当X2在数据区右边不可视区域时，坐标系更新
        /// </summary>
        private void X2_InRightInvisibleRange_DrawParameters_Update()
        {
            //光标线部分
            this.x2LineStartPt.X = this.drawRect.Right;
            // X2 off the right: a stub at drawRect.Right that ends the joining line.
            this.x2LineStartPt.Y = this.drawRect.Top - 40;
            this.x2LineEndPt.X = this.drawRect.Right;
            this.x2LineEndPt.Y = this.drawRect.Top;
            this.x1x2LineEndPt.X = this.drawRect.Right;
            this.x1x2LineEndPt.Y = this.drawRect.Top - 16;

            //光标选中区的多边形
            this.x2HandlePoints[0].X = this.drawRect.Right;
            // The arrow tip is 32 pixels above Top, one row above X1's right-edge arrow, and the
            // hit box again covers only the square part.
            this.x2HandlePoints[0].Y = this.drawRect.Top - 32;
            this.x2HandlePoints[1].X = this.x2HandlePoints[0].X - 8;
            this.x2HandlePoints[1].Y = this.x2HandlePoints[0].Y + 8;
            this.x2HandlePoints[2].X = this.x2HandlePoints[0].X - 16;
            this.x2HandlePoints[2].Y = this.x2HandlePoints[0].Y + 8;
            this.x2HandlePoints[3].X = this.x2HandlePoints[0].X - 16;
            this.x2HandlePoints[3].Y = this.x2HandlePoints[0].Y - 8;
            this.x2HandlePoints[4].X = this.x2HandlePoints[0].X - 8;
            this.x2HandlePoints[4].Y = this.x2HandlePoints[0].Y - 8;
            this.x2HandlePoints[5] = this.x2HandlePoints[0];

            //光标选择区的矩形
            this.x2HandleRect.X = this.x2HandlePoints[3].X;
            this.x2HandleRect.Y = this.x2HandlePoints[3].Y;
            this.x2HandleRect.Width = this.x2HandlePoints[4].X - this.x2HandlePoints[3].X;
            this.x2HandleRect.Height = this.x2HandlePoints[2].Y - this.x2HandlePoints[3].Y;

            //内部填充区矩形
            this.x2SelectRect.X = this.x2HandleRect.X + 2;
            this.x2SelectRect.Y = this.x2HandleRect.Y + 2;
            this.x2SelectRect.Width = this.x2HandleRect.Width - 3;
            this.x2SelectRect.Height = this.x2HandleRect.Height - 3;

            //提示文本区
            this.x2TipRect.X = this.x2LineStartPt.X + 2;
            // The time label is right of the edge at Top-40, with the Y label stacked 17 pixels
            // above it, mirroring X1's left-edge layout.
            this.x2TipRect.Y = this.x2LineStartPt.Y;
            this.x2TipRect.Width = this.x2TipRectWidth;
            this.x2TipRect.Height = 16;
            this.x2TipRect_Y = this.x2TipRect;
            this.x2TipRect_Y.Offset(0, -this.x2TipRect_Y.Height - 1);
        }
        /// <summary>
        /// 当X2在数据区可视区域时，坐标系更新
        /// </summary>
        /// <param name="_xMinVisible">X区间最小序号</param>
        /// <param name="_xFactor">X比例系数</param>
        private void X2_InVisibleRange_DrawParameters_Update(int _xMinVisible, float _xFactor)
        {
            //光标线部分
            this.x2LineStartPt.X = this.drawRect.Left + (int)((this.theOscData.X2CursorPtIdx + 1 - _xMinVisible) * _xFactor);
            // X uses the same index-to-pixel mapping as X1 with X2CursorPtIdx, and the line top
            // becomes the end of the joining line.
            this.x2LineStartPt.Y = this.drawRect.Top - 16;
            this.x2LineEndPt.X = this.x2LineStartPt.X;
            this.x2LineEndPt.Y = this.drawRect.Bottom;

            this.x1x2LineEndPt = this.x2LineStartPt;

            //光标选中区的多边形
            this.x2HandlePoints[0] = this.x2LineStartPt;
            this.x2HandlePoints[1].X = this.x2HandlePoints[0].X - 8;
            this.x2HandlePoints[1].Y = this.x2HandlePoints[0].Y - 8;
            this.x2HandlePoints[2].X = this.x2HandlePoints[0].X - 8;
            this.x2HandlePoints[2].Y = this.x2HandlePoints[0].Y - 24;
            this.x2HandlePoints[3].X = this.x2HandlePoints[0].X + 8;
            this.x2HandlePoints[3].Y = this.x2HandlePoints[0].Y - 24;
            this.x2HandlePoints[4].X = this.x2HandlePoints[0].X + 8;
            this.x2HandlePoints[4].Y = this.x2HandlePoints[0].Y - 8;
            this.x2HandlePoints[5] = this.x2HandlePoints[0];

            //光标选择区的矩形
            this.x2HandleRect.X = this.x2HandlePoints[2].X;
            this.x2HandleRect.Y = this.x2HandlePoints[2].Y;
            this.x2HandleRect.Width = this.x2HandlePoints[3].X - this.x2HandlePoints[2].X;
            this.x2HandleRect.Height = this.x2HandlePoints[4].Y - this.x2HandlePoints[2].Y;

            //内部填充区矩形
            this.x2SelectRect.X = this.x2HandleRect.X + 2;
            this.x2SelectRect.Y = this.x2HandleRect.Y + 2;
            this.x2SelectRect.Width = this.x2HandleRect.Width - 3;
            this.x2SelectRect.Height = this.x2HandleRect.Height - 3;

            //提示文本区
            if (this.theOscData.X1CursorPtIdx <= this.theOscData.X2CursorPtIdx)
            {
                // The X2 side of the labelling rule: its labels go right of its handle while X1 is
                // at or before it, and left of it otherwise.
                this.x2TipRect.X = this.x2LineStartPt.X + 10;
                this.x2TipRect.Y = this.x2LineStartPt.Y - 24;
                this.x2TipRect.Width = this.x2TipRectWidth;
                this.x2TipRect.Height = 16;
            }
            else
            {
                this.x2TipRect.X = this.x2LineStartPt.X - this.x2TipRectWidth - 10;
                this.x2TipRect.Y = this.x2LineStartPt.Y - 24;
                this.x2TipRect.Width = this.x2TipRectWidth;
                this.x2TipRect.Height = 16;
            }
            // The Y label sits 17 pixels below the time label, as for X1.
            this.x2TipRect_Y = this.x2TipRect;
            this.x2TipRect_Y.Offset(0, this.x2TipRect.Height + 1);
        }

        /// <summary>
        /// 当X1、X2在数据区可视区域外时，坐标系更新
        /// </summary>
        private void X1X2_InLeftInvisibleRange_DrawParametersUpdate()
        {
            //文本提示区
            this.x1x2TipRect.X = this.x1x2LineStartPt.X + 18;
            // Both cursors off the left: the gap label starts 18 pixels right of the shared edge,
            // clearing the 16-pixel arrows, and sits at Top-32.
            this.x1x2TipRect.Y = this.x1x2LineStartPt.Y - 16;
            this.x1x2TipRect.Width = this.x1x2TipRectWidth;
            this.x1x2TipRect.Height = 16;
        }
        /// <summary>
        /// 当X1、X2在数据区可视区域外时，坐标系更新
        /// </summary>
        private void X1X2_InRightInvisibleRange_DrawParametersUpdate()
        {
            //文本提示区
            this.x1x2TipRect.X = this.x1x2LineEndPt.X - (this.x1x2TipRectWidth + 18);
            // Both cursors off the right: the gap label ends 18 pixels left of the edge, at
            // Top-32.
            this.x1x2TipRect.Y = this.x1x2LineEndPt.Y - 16;
            this.x1x2TipRect.Width = this.x1x2TipRectWidth;
            this.x1x2TipRect.Height = 16;
        }
        /// <summary>
        /// 当X1、X2有一个在数据区可视区域外时，坐标系更新
        /// </summary>
        private void X1X2_InVisibleRange_DrawParametersUpdate()
        {
            //文本提示区
            if (this.x1x2LineStartPt.X <= this.x1x2LineEndPt.X)
            {
                // The label is centred between the two endpoints, whichever is leftmost. If the
                // gap is at least the width plus 20 (180 pixels by default) it sits 24 pixels
                // above the line top (Top-40); if not, it is raised to Top-58, above the cursor
                // labels. E.g. endpoints at x 100 and 400 give a gap of 300, so X = 100 + 150 - 80
                // = 170.
                if (this.x1x2LineEndPt.X - this.x1x2LineStartPt.X >= this.x1x2TipRectWidth + 20)
                {
                    this.x1x2TipRect.X = this.x1x2LineStartPt.X + (this.x1x2LineEndPt.X - this.x1x2LineStartPt.X) / 2 - this.x1x2TipRectWidth / 2;
                    this.x1x2TipRect.Y = this.x1x2LineStartPt.Y - 24;
                    this.x1x2TipRect.Width = this.x1x2TipRectWidth;
                    this.x1x2TipRect.Height = 16;
                }
                else
                {
                    this.x1x2TipRect.X = this.x1x2LineStartPt.X + (this.x1x2LineEndPt.X - this.x1x2LineStartPt.X) / 2 - this.x1x2TipRectWidth / 2;
                    this.x1x2TipRect.Y = this.x1x2LineStartPt.Y - 42;
                    this.x1x2TipRect.Width = this.x1x2TipRectWidth;
                    this.x1x2TipRect.Height = 16;
                }
            }
            else
            {
                if (this.x1x2LineStartPt.X - this.x1x2LineEndPt.X >= this.x1x2TipRectWidth + 20)
                {
                    this.x1x2TipRect.X = this.x1x2LineEndPt.X + (this.x1x2LineStartPt.X - this.x1x2LineEndPt.X) / 2 - this.x1x2TipRectWidth / 2;
                    this.x1x2TipRect.Y = this.x1x2LineEndPt.Y - 24;
                    this.x1x2TipRect.Width = this.x1x2TipRectWidth;
                    this.x1x2TipRect.Height = 16;
                }
                else
                {
                    this.x1x2TipRect.X = this.x1x2LineEndPt.X + (this.x1x2LineStartPt.X - this.x1x2LineEndPt.X) / 2 - this.x1x2TipRectWidth / 2;
                    this.x1x2TipRect.Y = this.x1x2LineEndPt.Y - 42;
                    this.x1x2TipRect.Width = this.x1x2TipRectWidth;
                    this.x1x2TipRect.Height = 16;
                }
            }
        }

        /// <summary>
        /// 绘制X游标
        /// </summary>
        /// <param name="g">GDI+绘图对象</param>
        public void Draw(Graphics g)
        {
            // Nothing is painted until both collaborators are attached and X cursors are enabled.
            if (this.theOscData == null)
            {
                return;
            }
            if (this.theCoorGridLayer == null)
            {
                return;
            }
            if (!this.theOscData.EnableXCursors)
            {
                return;
            }

            //==============================================
            //获取坐标系可显示的x序号范围，计算x方向的比例系数

            int xMinVisible = this.theCoorGridLayer.XTickMinVisible;
            // The guard below keeps xMaxVisible - xMinVisible positive for the division that
            // follows.
            int xMaxVisible = this.theCoorGridLayer.XTickMaxVisible;
            if (xMaxVisible <= xMinVisible)
            {
                return;
            }

            // Pixels per sample index across the visible range; e.g. 600 pixels over indices 200
            // to 500 gives 2.0.
            float xFactor = (float)(this.drawRect.Width) / (xMaxVisible - xMinVisible);

            //==============================================
            //判断X1光标位置，更新坐标系

            if (this.theOscData.X1CursorPtIdx < xMinVisible)
            {
                // An index below xMinVisible counts as off the left, and one at or above
                // xMaxVisible counts as off the right, so xMaxVisible itself is drawn at the edge.
                // X1 is always laid out first.
                this.X1_InLeftInvisibleRange_DrawParameters_Update();
                if (this.theOscData.X2CursorPtIdx < xMinVisible)
                {
                    this.X2_InLeftInvisibleRange_DrawParameters_Update();
                    // The gap-label methods run after both cursor layouts because they read
                    // x1x2LineStartPt and x1x2LineEndPt, which those layouts write.
                    this.X1X2_InLeftInvisibleRange_DrawParametersUpdate();
                }
                else if (this.theOscData.X2CursorPtIdx >= xMaxVisible)
                {
                    this.X2_InRightInvisibleRange_DrawParameters_Update();
                    // Cursors on opposite sides, or with at least one visible, all use the centred
                    // gap-label placement.
                    this.X1X2_InVisibleRange_DrawParametersUpdate();
                }
                else
                {
                    this.X2_InVisibleRange_DrawParameters_Update(xMinVisible, xFactor);
                    this.X1X2_InVisibleRange_DrawParametersUpdate();
                }
            }
            else if (this.theOscData.X1CursorPtIdx >= xMaxVisible)
            {
                this.X1_InRightInvisibleRange_DrawParameters_Update();
                if (this.theOscData.X2CursorPtIdx < xMinVisible)
                {
                    this.X2_InLeftInvisibleRange_DrawParameters_Update();
                    this.X1X2_InVisibleRange_DrawParametersUpdate();
                }
                else if (this.theOscData.X2CursorPtIdx >= xMaxVisible)
                {
                    this.X2_InRightInvisibleRange_DrawParameters_Update();
                    // Only when both are off the same edge does the label hug that edge.
                    this.X1X2_InRightInvisibleRange_DrawParametersUpdate();
                }
                else
                {
                    this.X2_InVisibleRange_DrawParameters_Update(xMinVisible, xFactor);
                    this.X1X2_InVisibleRange_DrawParametersUpdate();
                }
            }
            else
            {
                this.X1_InVisibleRange_DrawParameters_Update(xMinVisible, xFactor);
                if (this.theOscData.X2CursorPtIdx < xMinVisible)
                {
                    this.X2_InLeftInvisibleRange_DrawParameters_Update();
                    this.X1X2_InVisibleRange_DrawParametersUpdate();
                }
                else if (this.theOscData.X2CursorPtIdx >= xMaxVisible)
                {
                    this.X2_InRightInvisibleRange_DrawParameters_Update();
                    this.X1X2_InVisibleRange_DrawParametersUpdate();
                }
                else
                {
                    this.X2_InVisibleRange_DrawParameters_Update(xMinVisible, xFactor);
                    this.X1X2_InVisibleRange_DrawParametersUpdate();
                }
            }

            //==============================================
            //文本信息填充

            //==============================================
            //时间系数，单位，时间值文本

            float timeFactor = 1;
            // A SampleTimeSetMode of 0 starts from SampleCycle with no unit and, when the view
            // mode is 1 and the control cycle was read, multiplies by ControlCycleRead and shows
            // ms. A mode of 1 starts from SampleCycleTime in ms and, when the view mode is 0,
            // divides by a positive read control cycle and drops the unit. Any other mode leaves a
            // factor of 1 with no unit.
            string timeUnitText = "";

            DriveOscSampleSetup sampleSetup = this.theOscData.OscSetup_Data.SampleSetup;
            if (sampleSetup.SampleTimeSetMode == 0)
            {
                timeFactor = sampleSetup.SampleCycle;
                if (sampleSetup.SampleTimeViewMode == 1)
                {
                    if (sampleSetup.ControlCycleReadOK)
                    {
                        timeFactor *= sampleSetup.ControlCycleRead;
                        timeUnitText = " ms";
                    }
                }
            }
            else if (sampleSetup.SampleTimeSetMode == 1)
            {
                timeFactor = sampleSetup.SampleCycleTime;
                timeUnitText = " ms";
                if (sampleSetup.SampleTimeViewMode == 0)
                {
                    if (sampleSetup.ControlCycleReadOK)
                    {
                        // The positive check keeps the division from producing an infinite or
                        // negative factor.
                        if (sampleSetup.ControlCycleRead > 0)
                        {
                            timeFactor /= sampleSetup.ControlCycleRead;
                            timeUnitText = "";
                        }
                    }
                }
            }

            // Cursor times count from index + 1, so index 0 shows one factor step; e.g. with
            // factor 0.5 and X1 = 9, X1 shows 5.
            float x1TipValue = (this.theOscData.X1CursorPtIdx + 1) * timeFactor;
            this.x1TipText = "X1 = " + x1TipValue.ToString() + timeUnitText;

            float x2TipValue = (this.theOscData.X2CursorPtIdx + 1) * timeFactor;
            this.x2TipText = "X2 = " + x2TipValue.ToString() + timeUnitText;

            // The gap uses the raw index difference, so it is negative when X1 is right of X2;
            // e.g. X1 = 9, X2 = 29 and factor 0.5 give 10.
            float x1x2TipValue = (this.theOscData.X2CursorPtIdx - this.theOscData.X1CursorPtIdx) * timeFactor;
            this.x1x2TipText = "X2-X1 = " + x1x2TipValue.ToString() + timeUnitText;

            //==============================================
            //Y值绘制

            int chIdx = this.theOscData.YCursorsChIdx;

            // The channel label is 1-based, so YCursorsChIdx 0 gives "CH1:Y1 = ". If any lookup
            // below fails, the label ends after "= " with no value.
            this.x1TipText_Y = "CH" + (chIdx + 1).ToString() + ":Y1 = ";
            this.x2TipText_Y = "CH" + (chIdx + 1).ToString() + ":Y2 = ";
            DriveOscChParamManager chParamManager = this.theOscData.ChParamManager;
            DriveOscChannel ch = this.theOscData.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);

            DriveOscChDataGroup chDataGroup = this.theOscData.OscSampleData.GetActiveGroup();

            if (ch != null)
            {
                if (chDataGroup != null)
                {
                    if (chParamManager != null)
                    {
                        this.yValueBackColor = ch.ChColor;

                        // The parameter is found through the channel's data source id and only
                        // decides how the value is printed; the samples themselves are taken by
                        // the same channel index.
                        DriveOscChParam chParam = chParamManager.GetChParamByU32Id(ch.DataSourceId);
                        DriveOscChData chData = chDataGroup.GetChData(chIdx);

                        if ((chParam != null) && (chData != null))
                        {
                            //计算X1光标点
                            int x1Idx = this.theOscData.X1CursorPtIdx;
                            // Checking against SamplePtCount means a cursor beyond the captured
                            // data shows no Y value instead of indexing past the array.
                            if (x1Idx >= 0 && x1Idx < chData.SamplePtCount)
                            {
                                DriveOscSamplePoint x1Point = chData.SamplePoints[x1Idx];
                                if (x1Point != null)
                                {
                                    // DataType 0 prints the float field, types 1, 2 and 3 print
                                    // the integer field, and any other type appends nothing.
                                    if (chParam.DataType == 0)
                                    {
                                        this.x1TipText_Y += x1Point.F32Value.ToString();
                                    }
                                    else if (chParam.DataType == 1)
                                    {
                                        this.x1TipText_Y += x1Point.I32Value.ToString();
                                    }
                                    else if (chParam.DataType == 2)
                                    {
                                        this.x1TipText_Y += x1Point.I32Value.ToString();
                                    }
                                    else if (chParam.DataType == 3)
                                    {
                                        this.x1TipText_Y += x1Point.I32Value.ToString();
                                    }
                                }
                            }

                            //计算X2光标点
                            int x2Idx = this.theOscData.X2CursorPtIdx;
                            // Same bounds check and type handling for X2's sample.
                            if (x2Idx >= 0 && x2Idx < chData.SamplePtCount)
                            {
                                DriveOscSamplePoint x2Point = chData.SamplePoints[x2Idx];
                                if (x2Point != null)
                                {
                                    if (chParam.DataType == 0)
                                    {
                                        this.x2TipText_Y += x2Point.F32Value.ToString();
                                    }
                                    else if (chParam.DataType == 1)
                                    {
                                        this.x2TipText_Y += x2Point.I32Value.ToString();
                                    }
                                    else if (chParam.DataType == 2)
                                    {
                                        this.x2TipText_Y += x2Point.I32Value.ToString();
                                    }
                                    else if (chParam.DataType == 3)
                                    {
                                        this.x2TipText_Y += x2Point.I32Value.ToString();
                                    }
                                }
                            }

                        }
                    }
                }
            }

            //==============================================
            //绘制内容

            StringFormat sFormat = new StringFormat();
            // The drawing objects are created on each call and disposed at the end; a single brush
            // is reused by changing its Color before each fill or string.
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;
            // A 12-pixel bold font fits the 16-pixel label rectangles, and both alignments are
            // centred within them.
            Font font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            SolidBrush sBrush = new SolidBrush(this.xLineColor);
            Pen pen = new Pen(this.xLineColor);
            pen.DashStyle = DashStyle.Dash;
            pen.Width = 1;

            //==============================================
            //第1条游标绘制

            g.DrawLine(pen, this.x1LineStartPt, this.x1LineEndPt);
            // Order matters: the dashed line first, then the selection fill, then the solid handle
            // outline, so the outline stays visible on top of the fill.
            if (this.theOscData.X1CursorSelected)
            {
                sBrush.Color = this.xLineColor;
                g.FillRectangle(sBrush, this.x1SelectRect);
            }

            // The pen is shared, so its style has to be switched to solid for the handle and back
            // to dash before the next cursor line.
            pen.DashStyle = DashStyle.Solid;
            pen.Width = 1;
            g.DrawLines(pen, this.x1HandlePoints);

            sBrush.Color = this.xLineColor;
            g.FillRectangle(sBrush, this.x1TipRect);
            sBrush.Color = this.xTextColor;
            g.DrawString(this.x1TipText, font, sBrush, this.x1TipRect, sFormat);

            // The Y label uses the channel colour as background with black text, unlike the
            // red-and-white time label.
            sBrush.Color = this.yValueBackColor;
            g.FillRectangle(sBrush, this.x1TipRect_Y);
            sBrush.Color = this.yValueTextColor;
            g.DrawString(this.x1TipText_Y, font, sBrush, this.x1TipRect_Y, sFormat);

            //==============================================
            //第2条游标绘制

            pen.DashStyle = DashStyle.Dash;
            // X2 repeats the X1 drawing sequence with its own geometry and selection flag.
            pen.Width = 1;

            g.DrawLine(pen, this.x2LineStartPt, this.x2LineEndPt);
            if (this.theOscData.X2CursorSelected)
            {
                sBrush.Color = this.xLineColor;
                g.FillRectangle(sBrush, this.x2SelectRect);
            }

            pen.DashStyle = DashStyle.Solid;
            pen.Width = 1;
            g.DrawLines(pen, this.x2HandlePoints);

            sBrush.Color = this.xLineColor;
            g.FillRectangle(sBrush, this.x2TipRect);
            sBrush.Color = this.xTextColor;
            g.DrawString(this.x2TipText, font, sBrush, this.x2TipRect, sFormat);

            sBrush.Color = this.yValueBackColor;
            g.FillRectangle(sBrush, this.x2TipRect_Y);
            sBrush.Color = this.yValueTextColor;
            g.DrawString(this.x2TipText_Y, font, sBrush, this.x2TipRect_Y, sFormat);

            //==============================================
            //差值游标绘制

            pen.DashStyle = DashStyle.Dash;
            // The joining line runs at handle level between the two cursors and is drawn after
            // both, so its label paints over any cursor label it overlaps.
            pen.Width = 1;

            g.DrawLine(pen, this.x1x2LineStartPt, this.x1x2LineEndPt);
            sBrush.Color = this.xLineColor;
            g.FillRectangle(sBrush, this.x1x2TipRect);
            sBrush.Color = this.xTextColor;
            g.DrawString(this.x1x2TipText, font, sBrush, this.x1x2TipRect, sFormat);

            // Releases the font, format, brush and pen created for this call.
            sFormat.Dispose();
            font.Dispose();
            sBrush.Dispose();
            pen.Dispose();
        }
    }
}
