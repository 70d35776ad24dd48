/*
 * Draws a pair of horizontal Y cursors, their value labels and a Y1-Y2 difference marker over one
 * channel's plot, and hit-tests the cursor handles for selection. Attach, LoadOscData and
 * DrawParameters_Update supply the grid layer, the shared oscilloscope data and the plot rectangle
 * before Draw can do anything. Draw converts Y1Value and Y2Value to pixel rows and sorts each into
 * above, below or inside the plot. It then runs the matching Y1, Y2 and Y1Y2 layout helpers, which
 * write line ends, handle outlines and label boxes into fields, and paints those fields.
 * SelectGraphObject later reads the handle boxes left by the last Draw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

using DriveOscilloscope.DataX;


namespace DriveOscilloscope.UI.PanesX
{
    public class CurveYCursors
    {

        /// <summary>
        /// Supplies the visible tick range and tick count that map values to pixels; Draw returns
        /// early while it is null.
        /// </summary>
        private CoorGridLayer theCoorGridLayer = null;
        /// <summary>
        /// Shared data holding the cursor values, the enable flag, the channel index and the
        /// selection flags, which this class both reads and writes.
        /// </summary>
        private DriveOscilloscope.DataX.DriveOscData theOscData = null;

        private Color yLineColor = Color.Red;
        private Color yTextColor = Color.Black;

        private Rectangle backRect;
        /// <summary>
        /// Plot area that every cursor position is measured from; it stays empty until
        /// DrawParameters_Update runs.
        /// </summary>
        private Rectangle drawRect;

        private Point y1LineStartPt;
        private Point y1LineEndPt;

        /// <summary>
        /// Six-point closed outline of the Y1 handle: index 5 repeats index 0 so DrawLines closes
        /// the shape.
        /// </summary>
        private Point[] y1HandlePoints = new Point[6];

        /// <summary>
        /// Hit area tested by SelectGraphObject; y1SelectRect is the same box moved in 2 px from
        /// the top and left and shrunk by 3, and is filled when Y1 is selected.
        /// </summary>
        private Rectangle y1HandleRect;
        private Rectangle y1SelectRect;

        private Point y2LineStartPt;
        private Point y2LineEndPt;

        private Point[] y2HandlePoints = new Point[6];

        private Rectangle y2HandleRect;
        private Rectangle y2SelectRect;

        /// <summary>
        /// Ends of the vertical dashed marker joining the two cursors; the start is written by the
        /// Y1 layout helpers and the end by the Y2 helpers.
        /// </summary>
        private Point y1y2LineStartPt;
        private Point y1y2LineEndPt;

        /// <summary>
        /// Label boxes; every layout here makes them 16 px tall to fit the 12 px font, and most
        /// make them 164 px wide.
        /// </summary>
        private Rectangle y1TipRect;
        private Rectangle y2TipRect;
        private Rectangle y1y2TipRect;

        private string y1TipText = "";
        private string y2TipText = "";
        private string y1y2TipText = "";

        public CurveYCursors()
        {
            for (int ptIdx = 0; ptIdx < 6; ptIdx++)
            {
                y1HandlePoints[ptIdx] = new Point();
                y2HandlePoints[ptIdx] = new Point();
            }
        }

        public void Attach(CoorGridLayer coorGridLayer)
        {
            this.theCoorGridLayer = coorGridLayer;
        }

        public void LoadOscData(DriveOscilloscope.DataX.DriveOscData oscData)
        {
            this.theOscData = oscData;
        }

        /// <summary>
        /// Requires LoadOscData first, since theOscData is dereferenced without a check. Tests the
        /// handle boxes from the most recent Draw, Y1 first, so where the boxes overlap Y1 wins; a
        /// point on neither box clears both flags.
        /// </summary>
        public void SelectGraphObject(Point mouseLocation)
        {
            if (theOscData.EnableYCursors == false)
            {
                theOscData.Y1CursorSelected = false;
                theOscData.Y2CursorSelected = false;

                return;
            }

            if (y1HandleRect.Contains(mouseLocation) == true)
            {
                theOscData.Y1CursorSelected = true;
                theOscData.Y2CursorSelected = false;
            }
            else if (y2HandleRect.Contains(mouseLocation) == true)
            {
                theOscData.Y1CursorSelected = false;
                theOscData.Y2CursorSelected = true;
            }
            else
            {
                theOscData.Y1CursorSelected = false;
                theOscData.Y2CursorSelected = false;
            }
        }

        /// <summary>
        /// Must be called before Draw, which measures every cursor position from drawRect.
        /// </summary>
        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            this.backRect = _backRect;
            this.drawRect = _drawRect;
        }

        /// <summary>
        /// Y1 lies above the plot: it is parked on the top edge as a short stub from Right to
        /// Right+40, with an upward-pointing handle whose tip is at Right+34. That is 18 px right
        /// of where Y2 parks at the top, so the two 16 px wide handles do not overlap.
        /// </summary>
        private void Y1_InTopInvisibleRange_DrawParameters_Update(int y1DrawY, int y2DrawY)
        {
            y1LineStartPt.X = drawRect.Right + 40;
            y1LineStartPt.Y = drawRect.Top;

            y1LineEndPt.X = drawRect.Right;
            y1LineEndPt.Y = drawRect.Top;

            y1y2LineStartPt.X = drawRect.Right + 16;
            y1y2LineStartPt.Y = drawRect.Top;

            y1HandlePoints[0].X = drawRect.Right + 34;
            y1HandlePoints[0].Y = drawRect.Top;
            y1HandlePoints[1].X = y1HandlePoints[0].X + 8;
            y1HandlePoints[1].Y = y1HandlePoints[0].Y + 8;
            y1HandlePoints[2].X = y1HandlePoints[0].X + 8;
            y1HandlePoints[2].Y = y1HandlePoints[0].Y + 16;
            y1HandlePoints[3].X = y1HandlePoints[0].X - 8;
            y1HandlePoints[3].Y = y1HandlePoints[0].Y + 16;
            y1HandlePoints[4].X = y1HandlePoints[0].X - 8;
            y1HandlePoints[4].Y = y1HandlePoints[0].Y + 8;
            y1HandlePoints[5] = y1HandlePoints[0];

            // Box covers the handle body below the tip: it starts at (tipX-8, Top+8) and is 16
            // wide and 8 tall.
            y1HandleRect.X = y1HandlePoints[4].X;
            y1HandleRect.Y = y1HandlePoints[4].Y;
            y1HandleRect.Width = y1HandlePoints[1].X - y1HandlePoints[4].X;
            y1HandleRect.Height = y1HandlePoints[3].Y - y1HandlePoints[4].Y;
            y1SelectRect.X = y1HandleRect.X + 2;
            y1SelectRect.Y = y1HandleRect.Y + 2;
            y1SelectRect.Width = y1HandleRect.Width - 3;
            y1SelectRect.Height = y1HandleRect.Height - 3;

            // When Y2 is also parked at the top, Y1's label moves up to Top-39, stacking above
            // Y2's label at Top-20 instead of overlapping it.
            if (y2DrawY <= drawRect.Top)
            {
                y1TipRect.X = drawRect.Right + 25;
                y1TipRect.Y = drawRect.Top - 39;
                y1TipRect.Width = 164;
                y1TipRect.Height = 16;
            }
            else
            {
                y1TipRect.X = drawRect.Right + 25;
                y1TipRect.Y = drawRect.Top - 24;
                y1TipRect.Width = 164;
                y1TipRect.Height = 16;
            }
        }

        /// <summary>
        /// Y1 lies below the plot: it is parked on the bottom edge as a stub from Right to
        /// Right+24, with a downward-pointing handle tip at Right+16, while Y2 parks its tip at
        /// Right+34.
        /// </summary>
        private void Y1_InBottomInvisibleRange_DrawParameters_Update(int y1DrawY, int y2DrawY)
        {
            y1LineStartPt.X = drawRect.Right + 24;
            y1LineStartPt.Y = drawRect.Bottom;

            y1LineEndPt.X = drawRect.Right;
            y1LineEndPt.Y = drawRect.Bottom;

            y1y2LineStartPt.X = drawRect.Right + 16;
            y1y2LineStartPt.Y = drawRect.Bottom;

            y1HandlePoints[0].X = drawRect.Right + 16;
            y1HandlePoints[0].Y = drawRect.Bottom;
            y1HandlePoints[1].X = y1HandlePoints[0].X - 8;
            y1HandlePoints[1].Y = y1HandlePoints[0].Y - 8;
            y1HandlePoints[2].X = y1HandlePoints[0].X - 8;
            y1HandlePoints[2].Y = y1HandlePoints[0].Y - 16;
            y1HandlePoints[3].X = y1HandlePoints[0].X + 8;
            y1HandlePoints[3].Y = y1HandlePoints[0].Y - 16;
            y1HandlePoints[4].X = y1HandlePoints[0].X + 8;
            y1HandlePoints[4].Y = y1HandlePoints[0].Y - 8;
            y1HandlePoints[5] = y1HandlePoints[0];

            // Box covers the body above the tip: it starts at (tipX-8, Bottom-16) and is 16 wide
            // and 8 tall.
            y1HandleRect.X = y1HandlePoints[2].X;
            y1HandleRect.Y = y1HandlePoints[2].Y;
            y1HandleRect.Width = y1HandlePoints[3].X - y1HandlePoints[2].X;
            y1HandleRect.Height = y1HandlePoints[1].Y - y1HandlePoints[2].Y;
            y1SelectRect.X = y1HandleRect.X + 2;
            y1SelectRect.Y = y1HandleRect.Y + 2;
            y1SelectRect.Width = y1HandleRect.Width - 3;
            y1SelectRect.Height = y1HandleRect.Height - 3;

            // Y1's label sits just below the plot at Bottom+4; when Y2 is also below, the Y2
            // helper places its own label at Bottom+24.
            if (y2DrawY >= drawRect.Bottom)
            {
                y1TipRect.X = drawRect.Right + 8;
                y1TipRect.Y = drawRect.Bottom + 4;
                y1TipRect.Width = 164;
                y1TipRect.Height = 16;
            }
            else
            {
                y1TipRect.X = drawRect.Right + 8;
                y1TipRect.Y = drawRect.Bottom + 4;
                y1TipRect.Width = 164;
                y1TipRect.Height = 16;
            }
        }

        /// <summary>
        /// Y1 is inside the plot: a full-width dashed line at y1DrawY from Left to Right+16 ends in
        /// a right-pointing arrow handle whose tip touches the line end.
        /// </summary>
        private void Y1_InVisibleRange_DrawParameters_Update(int y1DrawY, int y2DrawY)
        {
            y1LineStartPt.X = drawRect.Right + 16;
            y1LineStartPt.Y = y1DrawY;

            y1LineEndPt.X = drawRect.Left;
            y1LineEndPt.Y = y1DrawY;

            y1y2LineStartPt.X = drawRect.Right + 16;
            y1y2LineStartPt.Y = y1DrawY;

            // For tip (x, y) the outline runs through (x+8,y-8), (x+24,y-8), (x+24,y+8) and
            // (x+8,y+8) and back, so the box is 16x16 starting at (x+8, y-8).
            y1HandlePoints[0].X = drawRect.Right + 16;
            y1HandlePoints[0].Y = y1DrawY;
            y1HandlePoints[1].X = y1HandlePoints[0].X + 8;
            y1HandlePoints[1].Y = y1HandlePoints[0].Y - 8;
            y1HandlePoints[2].X = y1HandlePoints[0].X + 24;
            y1HandlePoints[2].Y = y1HandlePoints[0].Y - 8;
            y1HandlePoints[3].X = y1HandlePoints[0].X + 24;
            y1HandlePoints[3].Y = y1HandlePoints[0].Y + 8;
            y1HandlePoints[4].X = y1HandlePoints[0].X + 8;
            y1HandlePoints[4].Y = y1HandlePoints[0].Y + 8;
            y1HandlePoints[5] = y1HandlePoints[0];

            y1HandleRect.X = y1HandlePoints[1].X;
            y1HandleRect.Y = y1HandlePoints[1].Y;
            y1HandleRect.Width = y1HandlePoints[2].X - y1HandlePoints[1].X;
            y1HandleRect.Height = y1HandlePoints[4].Y - y1HandlePoints[1].Y;
            y1SelectRect.X = y1HandleRect.X + 2;
            y1SelectRect.Y = y1HandleRect.Y + 2;
            y1SelectRect.Width = y1HandleRect.Width - 3;
            y1SelectRect.Height = y1HandleRect.Height - 3;

            // A smaller Y is higher on screen. If Y1 is above Y2 its label goes 27 px above the
            // line, otherwise 11 px below, so the two labels sit on the outer sides of the pair.
            if (y1DrawY < y2DrawY)
            {
                y1TipRect.X = drawRect.Right + 24;
                y1TipRect.Y = y1DrawY - 27;
                y1TipRect.Width = 164;
                y1TipRect.Height = 16;
            }
            else
            {
                y1TipRect.X = drawRect.Right + 24;
                y1TipRect.Y = y1DrawY + 11;
                y1TipRect.Width = 164;
                y1TipRect.Height = 16;
            }
        }

        /// <summary>
        /// Y2 lies above the plot: its dashed line runs the full width along the top edge, and its
        /// handle tip sits at Right+16.
        /// </summary>
        private void Y2_InTopInvisibleRange_DrawParameters_Update(int y1DrawY, int y2DrawY)
        {
            y2LineStartPt.X = drawRect.Right + 24;
            y2LineStartPt.Y = drawRect.Top;

            y2LineEndPt.X = drawRect.Left;
            y2LineEndPt.Y = drawRect.Top;

            y1y2LineEndPt.X = drawRect.Right + 16;
            y1y2LineEndPt.Y = drawRect.Top;

            y2HandlePoints[0].X = drawRect.Right + 16;
            y2HandlePoints[0].Y = drawRect.Top;
            y2HandlePoints[1].X = y2HandlePoints[0].X + 8;
            y2HandlePoints[1].Y = y2HandlePoints[0].Y + 8;
            y2HandlePoints[2].X = y2HandlePoints[0].X + 8;
            y2HandlePoints[2].Y = y2HandlePoints[0].Y + 16;
            y2HandlePoints[3].X = y2HandlePoints[0].X - 8;
            y2HandlePoints[3].Y = y2HandlePoints[0].Y + 16;
            y2HandlePoints[4].X = y2HandlePoints[0].X - 8;
            y2HandlePoints[4].Y = y2HandlePoints[0].Y + 8;
            y2HandlePoints[5] = y2HandlePoints[0];

            y2HandleRect.X = y2HandlePoints[4].X;
            y2HandleRect.Y = y2HandlePoints[4].Y;
            y2HandleRect.Width = y2HandlePoints[1].X - y2HandlePoints[4].X;
            y2HandleRect.Height = y2HandlePoints[3].Y - y2HandlePoints[4].Y;
            y2SelectRect.X = y2HandleRect.X + 2;
            y2SelectRect.Y = y2HandleRect.Y + 2;
            y2SelectRect.Width = y2HandleRect.Width - 3;
            y2SelectRect.Height = y2HandleRect.Height - 3;

            // If Y1 is also parked at the top, Y2's label takes Top-20, under Y1's label at
            // Top-39.
            if (y1DrawY <= drawRect.Top)
            {
                y2TipRect.X = drawRect.Right + 8;
                y2TipRect.Y = drawRect.Top - 20;
                y2TipRect.Width = 164;
                y2TipRect.Height = 16;
            }
            else
            {
                y2TipRect.X = drawRect.Right + 8;
                y2TipRect.Y = drawRect.Top - 24;
                y2TipRect.Width = 164;
                y2TipRect.Height = 16;
            }
        }

        /// <summary>
        /// Y2 lies below the plot: a stub from Right to Right+40 on the bottom edge, with its
        /// handle tip at Right+34, clear of Y1's bottom tip at Right+16.
        /// </summary>
        private void Y2_InBottomInvisibleRange_DrawParameters_Update(int y1DrawY, int y2DrawY)
        {
            y2LineStartPt.X = drawRect.Right + 40;
            y2LineStartPt.Y = drawRect.Bottom;

            y2LineEndPt.X = drawRect.Right;
            y2LineEndPt.Y = drawRect.Bottom;

            y1y2LineEndPt.X = drawRect.Right + 16;
            y1y2LineEndPt.Y = drawRect.Bottom;

            y2HandlePoints[0].X = drawRect.Right + 34;
            y2HandlePoints[0].Y = drawRect.Bottom;
            y2HandlePoints[1].X = y2HandlePoints[0].X - 8;
            y2HandlePoints[1].Y = y2HandlePoints[0].Y - 8;
            y2HandlePoints[2].X = y2HandlePoints[0].X - 8;
            y2HandlePoints[2].Y = y2HandlePoints[0].Y - 16;
            y2HandlePoints[3].X = y2HandlePoints[0].X + 8;
            y2HandlePoints[3].Y = y2HandlePoints[0].Y - 16;
            y2HandlePoints[4].X = y2HandlePoints[0].X + 8;
            y2HandlePoints[4].Y = y2HandlePoints[0].Y - 8;
            y2HandlePoints[5] = y2HandlePoints[0];

            y2HandleRect.X = y2HandlePoints[2].X;
            y2HandleRect.Y = y2HandlePoints[2].Y;
            y2HandleRect.Width = y2HandlePoints[3].X - y2HandlePoints[2].X;
            y2HandleRect.Height = y2HandlePoints[1].Y - y2HandlePoints[2].Y;
            y2SelectRect.X = y2HandleRect.X + 2;
            y2SelectRect.Y = y2HandleRect.Y + 2;
            y2SelectRect.Width = y2HandleRect.Width - 3;
            y2SelectRect.Height = y2HandleRect.Height - 3;

            // With Y1 also below, Y1's label is at Bottom+4, so Y2's label moves down to
            // Bottom+24.
            if (y1DrawY >= drawRect.Bottom)
            {
                y2TipRect.X = drawRect.Right + 34;
                y2TipRect.Y = drawRect.Bottom + 24;
                y2TipRect.Width = 164;

                y2TipRect.Height = 16;
            }
            else
            {
                y2TipRect.X = drawRect.Right + 27;
                y2TipRect.Y = drawRect.Bottom + 4;
                y2TipRect.Width = 164;
                y2TipRect.Height = 16;
            }
        }

        /// <summary>
        /// Same layout as the visible Y1 case, measured from y2DrawY.
        /// </summary>
        private void Y2_InVisibleRange_DrawParameters_Update(int y1DrawY, int y2DrawY)
        {
            y2LineStartPt.X = drawRect.Right + 16;
            y2LineStartPt.Y = y2DrawY;

            y2LineEndPt.X = drawRect.Left;
            y2LineEndPt.Y = y2DrawY;

            y1y2LineEndPt.X = drawRect.Right + 16;
            y1y2LineEndPt.Y = y2DrawY;

            y2HandlePoints[0].X = drawRect.Right + 16;
            y2HandlePoints[0].Y = y2DrawY;
            y2HandlePoints[1].X = y2HandlePoints[0].X + 8;
            y2HandlePoints[1].Y = y2HandlePoints[0].Y - 8;
            y2HandlePoints[2].X = y2HandlePoints[0].X + 24;
            y2HandlePoints[2].Y = y2HandlePoints[0].Y - 8;
            y2HandlePoints[3].X = y2HandlePoints[0].X + 24;
            y2HandlePoints[3].Y = y2HandlePoints[0].Y + 8;
            y2HandlePoints[4].X = y2HandlePoints[0].X + 8;
            y2HandlePoints[4].Y = y2HandlePoints[0].Y + 8;
            y2HandlePoints[5] = y2HandlePoints[0];

            y2HandleRect.X = y2HandlePoints[1].X;
            y2HandleRect.Y = y2HandlePoints[1].Y;
            y2HandleRect.Width = y2HandlePoints[2].X - y2HandlePoints[1].X;
            y2HandleRect.Height = y2HandlePoints[4].Y - y2HandlePoints[1].Y;
            y2SelectRect.X = y2HandleRect.X + 2;
            y2SelectRect.Y = y2HandleRect.Y + 2;
            y2SelectRect.Width = y2HandleRect.Width - 3;
            y2SelectRect.Height = y2HandleRect.Height - 3;

            // Mirror of the Y1 rule: if Y2 is lower on screen its label goes 11 px below the line,
            // otherwise 27 px above.
            if (y1DrawY < y2DrawY)
            {
                y2TipRect.X = drawRect.Right + 24;
                y2TipRect.Y = y2DrawY + 11;
                y2TipRect.Width = 164;
                y2TipRect.Height = 16;
            }
            else
            {
                y2TipRect.X = drawRect.Right + 24;
                y2TipRect.Y = y2DrawY - 27;
                y2TipRect.Width = 164;
                y2TipRect.Height = 16;
            }
        }

        /// <summary>
        /// Both cursors are above the plot, so the difference label goes just inside the top edge
        /// at Top+20.
        /// </summary>
        private void Y1Y2_InTopInvisibleRange_DrawParameters_Update()
        {
            y1y2TipRect.X = drawRect.Right + 24;
            y1y2TipRect.Y = drawRect.Top + 20;
            y1y2TipRect.Width = 164;
            y1y2TipRect.Height = 16;
        }

        /// <summary>
        /// Both cursors are below the plot, so the difference label goes inside the bottom edge at
        /// Bottom-36.
        /// </summary>
        private void Y1Y2_InBottomInvisibleRange_DrawParameters_Update()
        {
            y1y2TipRect.X = drawRect.Right + 24;
            y1y2TipRect.Y = drawRect.Bottom - 36;
            y1y2TipRect.Width = 164;
            y1y2TipRect.Height = 16;
        }

        /// <summary>
        /// Reads the marker ends written by the Y1 and Y2 helpers, so it must run after both. The
        /// label is centred vertically on the marker: for ends at 200 and 260 the gap is 60, so Y =
        /// 200 + 30 - 8 = 222. Gaps of 50 px or more put it 8 px right of the marker. Smaller gaps
        /// move it to 28 px right, past the arrow handles that reach x+24, and narrow it to 154 px.
        /// </summary>
        private void Y1Y2_InVisibleRange_DrawParameters_Update()
        {
            // Both branches compute the same midpoint; they differ only in which end is higher on
            // screen.
            if (y1y2LineStartPt.Y <= y1y2LineEndPt.Y)
            {
                if (y1y2LineEndPt.Y - y1y2LineStartPt.Y >= 50)
                {
                    y1y2TipRect.X = y1y2LineStartPt.X + 8;
                    y1y2TipRect.Y = y1y2LineStartPt.Y + (y1y2LineEndPt.Y - y1y2LineStartPt.Y) / 2 - 8;
                    y1y2TipRect.Width = 164;
                    y1y2TipRect.Height = 16;
                }
                else
                {
                    y1y2TipRect.X = y1y2LineStartPt.X + 28;
                    y1y2TipRect.Y = y1y2LineStartPt.Y + (y1y2LineEndPt.Y - y1y2LineStartPt.Y) / 2 - 8;
                    y1y2TipRect.Width = 154;
                    y1y2TipRect.Height = 16;
                }
            }
            else
            {
                if (y1y2LineStartPt.Y - y1y2LineEndPt.Y >= 50)
                {
                    y1y2TipRect.X = y1y2LineStartPt.X + 8;
                    y1y2TipRect.Y = y1y2LineEndPt.Y + (y1y2LineStartPt.Y - y1y2LineEndPt.Y) / 2 - 8;
                    y1y2TipRect.Width = 164;
                    y1y2TipRect.Height = 16;
                }
                else
                {
                    y1y2TipRect.X = y1y2LineStartPt.X + 28;
                    y1y2TipRect.Y = y1y2LineEndPt.Y + (y1y2LineStartPt.Y - y1y2LineEndPt.Y) / 2 - 8;
                    y1y2TipRect.Width = 154;
                    y1y2TipRect.Height = 16;
                }
            }
        }

        /// <summary>
        /// Returns without drawing when the data or the grid is missing, cursors are disabled, or
        /// the channel is not found. It also returns when YScale is within float.Epsilon of zero,
        /// or when the grid's tick range or tick count would make a zero or negative divisor.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (theOscData == null)
                return;

            if (theCoorGridLayer == null)
                return;

            if (theOscData.EnableYCursors == false)
                return;

            int ch = theOscData.YCursorsChIdx;

            DriveOscChannel channel = theOscData.OscSetup_Data.ChannelsSetup.GetChannel(ch);
            if (channel == null)
                return;

            float yScale = channel.YScale;
            if (yScale <= float.Epsilon && yScale >= -float.Epsilon)
                return;

            int offset = channel.YOffset;
            int yTickMinVisible = theCoorGridLayer.YTickMinVisible;
            int yTickMaxVisible = theCoorGridLayer.YTickMaxVisible;
            if (yTickMaxVisible <= yTickMinVisible)
                return;

            if (theCoorGridLayer.YTickCount <= 0)
                return;

            // Pixels per tick: a 400 px tall plot with 10 ticks gives 40.
            float yHeightPerTick = (float)drawRect.Height / theCoorGridLayer.YTickCount;

            // Row of the channel's zero level: the offset's position within the visible tick
            // range, measured up from the bottom. With Bottom 500, Height 400, offset 0 and range
            // -5..5 this is 500 - 400*5/10 = 300.
            int yAxisY = drawRect.Bottom - (int)(((float)drawRect.Height * (offset - yTickMinVisible)) / (yTickMaxVisible - yTickMinVisible));

            // Values are divided by YScale to get ticks and subtracted because screen Y grows
            // downward: Y1Value 2.5 with YScale 1 gives 300 - 40*2.5 = 200. The int casts truncate
            // toward zero.
            int y1DrawY = yAxisY - (int)((yHeightPerTick * theOscData.Y1Value) / yScale);
            int y2DrawY = yAxisY - (int)((yHeightPerTick * theOscData.Y2Value) / yScale);

            // Each cursor falls into one of three bands, and a row exactly on Top or Bottom counts
            // as outside. The Y1 helper runs before the Y2 helper, and the Y1Y2 helper runs last
            // because it reads marker ends that both write.
            if (y1DrawY <= drawRect.Top)
            {
                Y1_InTopInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);

                if (y2DrawY <= drawRect.Top)
                {
                    Y2_InTopInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    Y1Y2_InTopInvisibleRange_DrawParameters_Update();
                }
                else if (y2DrawY >= drawRect.Bottom)
                {
                    Y2_InBottomInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    Y1Y2_InVisibleRange_DrawParameters_Update();
                }
                else
                {
                    Y2_InVisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    Y1Y2_InVisibleRange_DrawParameters_Update();
                }
            }
            else if (y1DrawY >= drawRect.Bottom)
            {
                Y1_InBottomInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);

                if (y2DrawY <= drawRect.Top)
                {
                    Y2_InTopInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    Y1Y2_InVisibleRange_DrawParameters_Update();
                }
                else if (y2DrawY >= drawRect.Bottom)
                {
                    Y2_InBottomInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    Y1Y2_InBottomInvisibleRange_DrawParameters_Update();
                }
                else
                {
                    Y2_InVisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    Y1Y2_InVisibleRange_DrawParameters_Update();
                }
            }
            else
            {
                Y1_InVisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);

                if (y2DrawY <= drawRect.Top)
                {
                    Y2_InTopInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    Y1Y2_InVisibleRange_DrawParameters_Update();
                }
                else if (y2DrawY >= drawRect.Bottom)
                {
                    Y2_InBottomInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    Y1Y2_InVisibleRange_DrawParameters_Update();
                }
                else
                {
                    Y2_InVisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    Y1Y2_InVisibleRange_DrawParameters_Update();
                }
            }

            // The channel index is zero-based and labels show it one-based, so index 0 reads CH1.
            int chIdxAddOne = ch + 1;
            String chTipStr = "CH" + chIdxAddOne.ToString();

            y1TipText = chTipStr + ":Y1 = " + theOscData.Y1Value.ToString();
            y2TipText = chTipStr + ":Y2 = " + theOscData.Y2Value.ToString();
            // The difference is Y1 minus Y2 in channel units, so it is negative when Y2 is larger.
            float y1y2Value = theOscData.Y1Value - theOscData.Y2Value;
            y1y2TipText = "Y1-Y2 = " + y1y2Value.ToString();

            Color chColor = channel.ChColor;

            // Labels are left-aligned, kept on one line and cut with an ellipsis when wider than
            // their box.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;
            sf.FormatFlags = StringFormatFlags.NoWrap;
            sf.Trimming = StringTrimming.EllipsisCharacter;

            Font font = new System.Drawing.Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            // One brush and one pen are recoloured and restyled between shapes; each section below
            // sets the dash style it needs before drawing.
            SolidBrush solidBrush = new SolidBrush(yLineColor);
            Pen pen = new Pen(yLineColor);
            pen.DashStyle = DashStyle.Dash;
            pen.Width = 1;

            #region Y1

            g.DrawLine(pen, y1LineStartPt, y1LineEndPt);

            // The selection fill is drawn before the handle outline so the outline stays visible
            // over it.
            if (theOscData.Y1CursorSelected == true)
            {
                solidBrush.Color = chColor;
                g.FillRectangle(solidBrush, y1SelectRect);
            }

            pen.DashStyle = DashStyle.Solid;
            pen.Width = 1;
            g.DrawLines(pen, y1HandlePoints);

            // The label background takes the channel colour, and the text is drawn over it in
            // yTextColor.
            solidBrush.Color = chColor;
            g.FillRectangle(solidBrush, y1TipRect);
            solidBrush.Color = yTextColor;
            g.DrawString(y1TipText, font, solidBrush, y1TipRect, sf);

            #endregion

            #region Y2

            pen.DashStyle = DashStyle.Dash;
            pen.Width = 1;
            g.DrawLine(pen, y2LineStartPt, y2LineEndPt);

            if (theOscData.Y2CursorSelected == true)
            {
                solidBrush.Color = chColor;
                g.FillRectangle(solidBrush, y2SelectRect);
            }

            pen.DashStyle = DashStyle.Solid;
            pen.Width = 1;
            g.DrawLines(pen, y2HandlePoints);

            solidBrush.Color = chColor;
            g.FillRectangle(solidBrush, y2TipRect);
            solidBrush.Color = yTextColor;
            g.DrawString(y2TipText, font, solidBrush, y2TipRect, sf);

            #endregion

            #region Y1-Y2

            // Dashed vertical marker at Right+16 joining the two cursor rows, labelled with the
            // difference.
            pen.DashStyle = DashStyle.Dash;
            pen.Width = 1;
            g.DrawLine(pen, y1y2LineStartPt, y1y2LineEndPt);

            solidBrush.Color = chColor;
            g.FillRectangle(solidBrush, y1y2TipRect);
            solidBrush.Color = yTextColor;
            g.DrawString(y1y2TipText, font, solidBrush, y1y2TipRect, sf);

            #endregion

            // GDI+ objects created in this call are released here.
            sf.Dispose();
            font.Dispose();
            solidBrush.Dispose();
            pen.Dispose();
        }
    }
}
