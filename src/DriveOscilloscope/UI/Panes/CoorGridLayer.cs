/*
 * Lays out and draws the plot grid: a central grid rectangle, four axis strips around it, and 16
 * dashed divisions in each direction. The horizontal range is a window of sample indices:
 * LoadOscData sets the full range 0..SamplePtCount, XMoveVisibleRange pans the window, and
 * XZoomVisibleRange halves or doubles its per-division step around the cursor.
 * DrawParameters_Update must run with the pane rectangle before Draw so that gridRect and the axis
 * rectangles are set, and zoom hit-tests against gridRect. Both DrawParameters_Update and Draw
 * refresh the full range and push the current window to the bottom axis.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using DriveOscilloscope.UI.PanesX;
using DriveOscilloscope.Data;

namespace DriveOscilloscope.UI.Panes
{
    public class CoorGridLayer : Layer
    {
        #region Data Member
        /// <summary>
        /// Set by LoadOscData. While it is null the x-range methods do nothing and the margins keep
        /// their previous values.
        /// </summary>
        private DriveOscData theOscData;

        /// <summary>
        /// Number of divisions along x and y. Every step computation divides the visible span by
        /// this, and the axes receive it as their tick count.
        /// </summary>
        private const int theXTickCount = 16;
        private const int theYTickCount = 16;
        /// <summary>
        /// Full x range in sample indices, from 0 to SamplePtCount. Pan and zoom clamp the visible
        /// window inside it.
        /// </summary>
        private int xTickMin;
        private int xTickMax;
        /// <summary>
        /// Sample window currently shown. Pan and zoom change it, and it reaches the bottom axis
        /// only on the next XRange_Update.
        /// </summary>
        private int xTickMinVisible;
        private int xTickMaxVisible;

        /// <summary>
        /// The y range is fixed. Initialize copies the visible span -8..8 to the left and right
        /// axes, and Draw uses it only to space the horizontal lines evenly.
        /// </summary>
        private int yTickMin = Int32.MinValue;
        private int yTickMax = Int32.MaxValue;
        private int yTickMinVisible = -8;
        private int yTickMaxVisible = 8;

        /// <summary>
        /// Translucent gray (alpha 64) for the border and the division lines.
        /// </summary>
        private Color gridLineColor = Color.FromArgb(64, Color.DarkGray);
        /// <summary>
        /// Defaults used until DrawParameters_Update picks margins from the cursor flags; they stay
        /// in force while no data is loaded.
        /// </summary>
        private int gridLeftMargin = 160;
        private int gridRightMargin = 200;
        private int gridTopMargin = 100;
        private int gridBottomMargin = 80;
        /// <summary>
        /// Layout rectangles recomputed by DrawParameters_Update. The axis rectangles are the
        /// margin strips bordering gridRect.
        /// </summary>
        private Rectangle backRect = new Rectangle();
        private Rectangle gridRect = new Rectangle();
        private Rectangle leftAxisRect = new Rectangle();
        private Rectangle rightAxisRect = new Rectangle();
        private Rectangle topAxisRect = new Rectangle();
        private Rectangle bottomAxisRect = new Rectangle();

        private CoorAxisLeft theLeftAxis = new CoorAxisLeft();
        private CoorAxisRight theRightAxis = new CoorAxisRight();
        private CoorAxisTop theTopAxis = new CoorAxisTop();
        private CoorAxisBottom theBottomAxis = new CoorAxisBottom();
        #endregion

        #region Property
        public int XTickCount { get { return theXTickCount; } }
        public int YTickCount { get { return theYTickCount; } }
        public int XTickMin { get { return xTickMin; } }
        public int XTickMax { get { return xTickMax; } }

        public int XTickMinVisible { get { return xTickMinVisible; } }
        public int XTickMaxVisible { get { return xTickMaxVisible; } }
        public int YTickMin { get { return yTickMin; } }
        public int YTickMax { get { return yTickMax; } }
        public int YTickMinVisible { get { return yTickMinVisible; } }
        public int YTickMaxVisible { get { return yTickMaxVisible; } }

        public Rectangle GridRect { get { return gridRect; } }
        public bool PointIsInGridRect(Point pt)
        {
            return gridRect.Contains(pt);
        }
        public bool PointIsInLeftAxisRect(Point pt)
        {
            return leftAxisRect.Contains(pt);
        }
        #endregion

        /// <summary>
        /// Pixel width of one x division, truncated; for example, a 960-pixel grid gives 60.
        /// </summary>
        public int GetXTickDraw()
        {
            return (int)((float)gridRect.Width / theXTickCount);
        }

        #region Construction
        public CoorGridLayer()
        {
            Initialize();
        }

        /// <summary>
        /// Gives all four axes the tick count and gives the vertical axes the fixed y window. The
        /// horizontal axes get their window later through SetVisibleRange.
        /// </summary>
        private void Initialize()
        {
            theLeftAxis.TickCount = theYTickCount;
            theRightAxis.TickCount = theYTickCount;
            theTopAxis.TickCount = theXTickCount;
            theBottomAxis.TickCount = theXTickCount;

            theLeftAxis.TickMinVisible = yTickMinVisible;
            theLeftAxis.TickMaxVisible = yTickMaxVisible;
            theRightAxis.TickMinVisible = yTickMinVisible;
            theRightAxis.TickMaxVisible = yTickMaxVisible;
        }
        #endregion

        /// <summary>
        /// Hands the data to the top and bottom axes, then resets the window to the whole sample
        /// range.
        /// </summary>
        public void LoadOscData(DriveOscData _oscData)
        {
            theOscData = _oscData;
            theTopAxis.LoadOscData(_oscData);
            theBottomAxis.LoadOscData(_oscData);

            XResetRange();
        }
        public void XResetRange()
        {
            if (theOscData == null)
                return;

            int sampleItemCount = theOscData.OscSetup_Data.SampleSetup.SamplePtCount;

            // Shows every sample: with 3200 points the window becomes 0..3200.
            xTickMin = 0;
            xTickMax = sampleItemCount;
            xTickMinVisible = xTickMin;
            xTickMaxVisible = xTickMax;

            theBottomAxis.SetVisibleRange(xTickMinVisible, xTickMaxVisible);
        }
        /// <summary>
        /// Pans by whole divisions. A positive offset moves toward lower sample indices and a
        /// negative one toward higher. step0 is the visible span divided by 16 and truncated, so a
        /// span under 16 samples gives a step of 0 and no movement.
        /// </summary>
        public void XMoveVisibleRange(int offset)
        {
            if (offset == 0)
                return;

            int step0 = (int)((xTickMaxVisible - xTickMinVisible) / theXTickCount);
            int newMin = xTickMinVisible;
            int newMax = xTickMaxVisible;
            if (offset > 0)
            {
                int temIncrease = offset;
                newMin = xTickMinVisible - step0 * temIncrease;
                newMax = xTickMaxVisible - step0 * temIncrease;

                // Hitting the start pins the window there and resizes it to exactly 16 steps. For
                // example, window 0..1600 (step 100) with offset 2 would become -200..1400, and is
                // pinned back to 0..1600.
                if (newMin < XTickMin)
                {
                    newMin = xTickMin;
                    newMax = xTickMin + step0 * theXTickCount;
                }

                xTickMinVisible = newMin;
                xTickMaxVisible = newMax;

                return;
            }


            if (offset < 0)
            {
                int temIncrease = -offset;
                newMin = (int)(xTickMinVisible + step0 * temIncrease);
                newMax = (int)(xTickMaxVisible + step0 * temIncrease);
                // The mirror pin at the end. From 0..1600 in a 2000-sample range, offset -5 gives
                // 500..2100, which becomes 400..2000.
                if (newMax > XTickMax)
                {
                    newMin = xTickMax - step0 * theXTickCount;
                    newMax = xTickMax;
                }

                xTickMinVisible = newMin;
                xTickMaxVisible = newMax;

                return;
            }
        }

        /// <summary>
        /// Zooms one level about the grid line nearest the cursor, keeping that line's sample index
        /// on the same line. Points outside gridRect are ignored, only the sign of zoomFactor
        /// matters, and the bottom axis is not updated here.
        /// </summary>
        public void XZoomVisibleRange(Point baseLocation, int zoomFactor)
        {
            if (!gridRect.Contains(baseLocation))
                return;

            int temStep = (int)((float)gridRect.Width / theXTickCount);
            int temBaseOffsetPixel = (baseLocation.X - gridRect.Left);
            int temBaseIndex = (int)(temBaseOffsetPixel / temStep);
            int temBaseOffsetPixelStart = temStep * temBaseIndex;
            int temBaseIndex2 = temBaseIndex + 1;
            int temBaseOffsetPixelEnd = temStep * (temBaseIndex2);
            int temBaseCombineIndex = temBaseIndex;
            if (temBaseOffsetPixel - temBaseOffsetPixelStart > temBaseOffsetPixelEnd - temBaseOffsetPixel)
                temBaseCombineIndex = temBaseIndex2;
            int minStep = 1;
            int maxStep = (XTickMax - XTickMin) / theXTickCount;
            int step0 = (int)((xTickMaxVisible - xTickMinVisible) / theXTickCount);
            int temBaseO = xTickMinVisible + step0 * temBaseCombineIndex;
            int newMin = xTickMinVisible;
            int newMax = xTickMaxVisible;
            int newStep = step0;
            // Zooming in halves the step and zooming out doubles it. A zero factor keeps the step,
            // but the window is still rebuilt and clamped below.
            if (zoomFactor > 0)
            {
                newStep = step0 / 2;
                if (newStep < minStep)
                    newStep = minStep;
            }
            else if (zoomFactor < 0)
            {
                newStep = (int)(step0 * 2);
                if (newStep > maxStep)
                    newStep = maxStep;
            }

            // Rebuilds 16 steps around temBaseO, then shifts the window inside the full range if
            // an end overflows. Continuing the example, zooming in to step 50 gives 250..1050.
            // Once the step reaches maxStep the whole range is shown instead: zooming out from
            // step 100 in a 3200-sample range gives step 200, which equals maxStep, so the window
            // becomes 0..3200.
            if (newStep < maxStep)
            {
                newMin = temBaseO - newStep * temBaseCombineIndex;
                newMax = temBaseO + newStep * (theXTickCount - temBaseCombineIndex);

                if (newMin < xTickMin)
                {
                    newMin = xTickMin;
                    newMax = xTickMin + newStep * theXTickCount;
                }
                if (newMax > xTickMax)
                {
                    newMin = xTickMax - newStep * theXTickCount;
                    newMax = xTickMax;
                }

            }
            else
            {
                newMin = xTickMin;
                newMax = xTickMax;
            }

            xTickMinVisible = (int)newMin;
            xTickMaxVisible = (int)newMax;
        }

        /// <summary>
        /// Refreshes the full range from the current sample count without touching the visible
        /// window, then pushes that window to the bottom axis.
        /// </summary>
        private void XRange_Update()
        {
            if (theOscData == null)
                return;

            int sampleItemCount = theOscData.OscSetup_Data.SampleSetup.SamplePtCount;

            xTickMin = 0;
            xTickMax = sampleItemCount;

            theBottomAxis.SetVisibleRange(xTickMinVisible, xTickMaxVisible);
        }
        /// <summary>
        /// Chooses margins from the X and Y cursor flags: X cursors widen the top, bottom and left
        /// margins, and Y cursors widen the right one. It then insets the grid from _backRect by
        /// those margins and gives each axis the strip it borders.
        /// </summary>
        public void DrawParameters_Update(Rectangle _backRect)
        {
            XRange_Update();
            if (theOscData != null)
            {
                if (theOscData.EnableXCursors)
                {
                    if (theOscData.EnableYCursors)
                    {
                        gridTopMargin = 120;
                        gridBottomMargin = 100;
                        gridLeftMargin = 180;
                        gridRightMargin = 200;
                    }
                    else
                    {
                        gridTopMargin = 120;
                        gridBottomMargin = 100;
                        gridLeftMargin = 180;
                        gridRightMargin = 180;
                    }
                }
                else
                {
                    if (theOscData.EnableYCursors)
                    {
                        gridTopMargin = 100;
                        gridBottomMargin = 100;
                        gridLeftMargin = 120;
                        gridRightMargin = 200;
                    }
                    else
                    {
                        gridTopMargin = 100;
                        gridBottomMargin = 100;
                        gridLeftMargin = 120;
                        gridRightMargin = 120;
                    }
                }
            }

            // For example, a 1200x800 back rectangle at the origin with no cursors gives margins
            // 120/120/100/100 and gridRect (120, 100, 960, 600).
            backRect = _backRect;
            gridRect = backRect;
            gridRect.Offset(gridLeftMargin, gridTopMargin);
            gridRect.Width -= (gridLeftMargin + gridRightMargin);
            gridRect.Height -= (gridTopMargin + gridBottomMargin);

            // The left and right strips match the grid's height, and the top and bottom strips its
            // width, so the corners belong to none of them.
            leftAxisRect.X = gridRect.Left - gridLeftMargin;
            leftAxisRect.Y = gridRect.Top;
            leftAxisRect.Width = gridLeftMargin;
            leftAxisRect.Height = gridRect.Height;
            theLeftAxis.DrawParameters_Update(backRect, leftAxisRect);

            rightAxisRect.X = gridRect.Right;
            rightAxisRect.Y = gridRect.Top;
            rightAxisRect.Width = gridRightMargin;
            rightAxisRect.Height = gridRect.Height;
            theRightAxis.DrawParameters_Update(backRect, rightAxisRect);

            topAxisRect.X = gridRect.Left;
            topAxisRect.Y = gridRect.Top - gridTopMargin;
            topAxisRect.Width = gridRect.Width;
            topAxisRect.Height = gridTopMargin;

            theTopAxis.DrawParameters_Update(backRect, topAxisRect);

            bottomAxisRect.X = gridRect.Left;
            bottomAxisRect.Y = gridRect.Bottom;
            bottomAxisRect.Width = gridRect.Width;
            bottomAxisRect.Height = gridBottomMargin;

            theBottomAxis.DrawParameters_Update(backRect, bottomAxisRect);
        }

        /// <summary>
        /// Draws the border and 15 inner lines each way, then the left, bottom and top axes.
        /// Nothing is drawn if either visible span is empty or inverted.
        /// </summary>
        public void Draw(Graphics g)
        {
            XRange_Update();
            if (xTickMaxVisible <= xTickMinVisible || yTickMaxVisible <= yTickMinVisible)
                return;


            Pen gridLinePen;

            int x = gridRect.Left;
            int y = gridRect.Bottom;

            int xTickCount = theXTickCount;
            // Step times multiplier equals pixels per division, so lines fall at even pixel
            // intervals; a 960-pixel grid puts a vertical line every 60 pixels.
            float xStep = (float)(xTickMaxVisible - xTickMinVisible) / xTickCount;
            float xTickMul = (float)(gridRect.Width) / (float)(xTickMaxVisible - xTickMinVisible);

            int yTickCount = theYTickCount;
            float yStep = (float)(yTickMaxVisible - yTickMinVisible) / yTickCount;
            float yTickMul = (float)(gridRect.Height) / (float)(yTickMaxVisible - yTickMinVisible);

            gridLinePen = new Pen(gridLineColor);
            gridLinePen.Width = 2;
            gridLinePen.DashStyle = DashStyle.Solid;

            // The border is drawn solid at 2 pixels. The pen is then reused dashed at 1 pixel for
            // the inner lines, which skip indices 0 and 16 because the border already covers them.
            g.DrawRectangle(gridLinePen, gridRect);

            gridLinePen.Width = 1;
            gridLinePen.DashStyle = DashStyle.Dash;

            Point pt0 = new Point(x, y);
            Point pt1 = new Point(x + gridRect.Width, y);
            // Horizontal lines are measured up from the bottom edge, because screen y grows
            // downward.
            for (int i = 1; i < yTickCount; ++i)
            {
                pt0.Y = y - (int)(yStep * i * yTickMul);
                pt1.Y = pt0.Y;
                g.DrawLine(gridLinePen, pt0, pt1);
            }

            Point pt2 = new Point(x, y);
            Point pt3 = new Point(x, y - gridRect.Height);
            for (int i = 1; i < xTickCount; ++i)
            {
                pt3.X = x + (int)(xStep * i * xTickMul);
                pt2.X = pt3.X;
                g.DrawLine(gridLinePen, pt3, pt2);
            }

            gridLinePen.Dispose();

            theLeftAxis.Draw(g);
            theBottomAxis.Draw(g);
            theTopAxis.Draw(g);
        }
    }
}
