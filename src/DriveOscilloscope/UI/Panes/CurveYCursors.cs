/*
 * Draws a pair of horizontal measurement cursors, Y1 and Y2, over one channel's curve. Each cursor
 * gets a dashed line, an arrow-shaped handle right of the plot and a label filled in the channel
 * colour, and a vertical connector between them carries a label showing Y1-Y2. Callers attach the
 * grid layer, load the shared oscilloscope data and pass the plot rectangles before painting. Draw
 * turns both cursor values into pixel rows and picks one of three layout routines per cursor:
 * above, below or inside the plot. It then places the difference label, stores every result in
 * fields and paints them. SelectGraphObject hit-tests the handle boxes left by the last Draw and
 * writes the selection flags back into the shared data.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DriveOscilloscope.Data;

namespace DriveOscilloscope.UI.Panes
{
    public class CurveYCursors
    {
        /// <summary>
        /// Supplies the visible tick range and tick count used to map values to pixel rows; Draw
        /// paints nothing while this is null.
        /// </summary>
        private CoorGridLayer theCoorGridLayer = null;

        /// <summary>
        /// Shared data holding the cursor values, the enable flag and the cursor channel index,
        /// plus the selection flags that this class both reads and writes.
        /// </summary>
        private DriveOscData theOscData = null;

        /// <summary>
        /// Dashed lines and handle outlines use yLineColor; label text uses yTextColor over a fill
        /// in the channel's own colour.
        /// </summary>
        private Color yLineColor = Color.Red;
        private Color yTextColor = Color.Black;

        private Rectangle backRect = new Rectangle();
        /// <summary>
        /// Plot area in pixels. Every layout coordinate is an offset from its edges, so
        /// DrawParameters_Update must set it before Draw.
        /// </summary>
        private Rectangle drawRect = new Rectangle();

        private Point y1LineStartPt = new Point();
        private Point y1LineEndPt = new Point();
        /// <summary>
        /// Six-point handle outline written by the Y1 layout routines; the last point is a copy of
        /// the first, so DrawLines closes the shape.
        /// </summary>
        private Point[] y1HandlePoints = new Point[6];
        /// <summary>
        /// Hit area for SelectGraphObject, the bounding box of the handle's body; y1SelectRect is
        /// that box moved in by 2 px and shrunk by 3, and is filled when Y1 is selected.
        /// </summary>
        private Rectangle y1HandleRect = new Rectangle();
        private Rectangle y1SelectRect = new Rectangle();

        private Point y2LineStartPt = new Point();
        private Point y2LineEndPt = new Point();
        private Point[] y2HandlePoints = new Point[6];
        private Rectangle y2HandleRect = new Rectangle();
        private Rectangle y2SelectRect = new Rectangle();

        /// <summary>
        /// Ends of the vertical connector between the two handles. The Y1 routines write the start,
        /// the Y2 routines write the end, and the difference label is placed from both.
        /// </summary>
        private Point y1y2LineStartPt = new Point();
        private Point y1y2LineEndPt = new Point();

        private string y1TipText = "";
        /// <summary>
        /// Label boxes are 164 by 16 px; they and their texts are recomputed on every Draw.
        /// </summary>
        private Rectangle y1TipRect = new Rectangle();

        private string y2TipText = "";
        private Rectangle y2TipRect = new Rectangle();

        private string y1y2TipText = "";
        private Rectangle y1y2TipRect = new Rectangle();

        public CurveYCursors()
        {
            // The layout routines overwrite these coordinates before anything is drawn.
            for (int i = 0; i < 6; i++)
            {
                this.y1HandlePoints[i] = new Point();
                this.y2HandlePoints[i] = new Point();
            }
        }

        public void Attach(
            CoorGridLayer coorGridLayer)
        {
            this.theCoorGridLayer = coorGridLayer;
        }

        public void LoadOscData(
            DriveOscData oscData)
        {
            this.theOscData = oscData;
        }

        /// <summary>
        /// Only stores the rectangles; nothing is recalculated until the next Draw.
        /// </summary>
        public void DrawParameters_Update(
            Rectangle _backRect, 
            Rectangle _drawRect)
        {
            this.backRect = _backRect;

            this.drawRect = _drawRect;
           
        }

        /// <summary>
        /// Lays out Y1 when its row is at or above the plot top. A short stub line runs from
        /// Right+40 back to the right edge. The upward-pointing handle sits at Right+34, beside
        /// rather than on a Y2 handle parked at Right+16.
        /// </summary>
        private void Y1_InTopInvisibleRange_DrawParameters_Update(
            int y1DrawY,
            int y2DrawY)
        {
            this.y1LineStartPt.X = drawRect.Right + 40;
            this.y1LineStartPt.Y = drawRect.Top;

            this.y1LineEndPt.X = drawRect.Right;
            this.y1LineEndPt.Y = drawRect.Top;

            this.y1y2LineStartPt.X = drawRect.Right + 16;
            this.y1y2LineStartPt.Y = drawRect.Top;

            // Point 0 is the arrow tip; points 1 to 4 step 8 and 16 px downward, giving a 16 by 8
            // body below it.
            this.y1HandlePoints[0].X = drawRect.Right + 34;
            this.y1HandlePoints[0].Y = drawRect.Top;

            this.y1HandlePoints[1].X = this.y1HandlePoints[0].X + 8;
            this.y1HandlePoints[1].Y = this.y1HandlePoints[0].Y + 8;

            this.y1HandlePoints[2].X = this.y1HandlePoints[0].X + 8;
            this.y1HandlePoints[2].Y = this.y1HandlePoints[0].Y + 16;

            this.y1HandlePoints[3].X = this.y1HandlePoints[0].X - 8;
            this.y1HandlePoints[3].Y = this.y1HandlePoints[0].Y + 16;

            this.y1HandlePoints[4].X = this.y1HandlePoints[0].X - 8;
            this.y1HandlePoints[4].Y = this.y1HandlePoints[0].Y + 8;

            this.y1HandlePoints[5] = y1HandlePoints[0];

            // Body box starts at point 4 (tip.X-8, tip.Y+8) and is 16 wide and 8 high; the select
            // box inside it is 13 by 5.
            this.y1HandleRect.X = this.y1HandlePoints[4].X;
            this.y1HandleRect.Y = this.y1HandlePoints[4].Y;

            this.y1HandleRect.Width = this.y1HandlePoints[1].X - this.y1HandlePoints[4].X;
            this.y1HandleRect.Height = this.y1HandlePoints[3].Y - this.y1HandlePoints[4].Y;

            this.y1SelectRect.X = this.y1HandleRect.X + 2;
            this.y1SelectRect.Y = this.y1HandleRect.Y + 2;

            this.y1SelectRect.Width = this.y1HandleRect.Width - 3;
            this.y1SelectRect.Height = this.y1HandleRect.Height - 3;

            // If Y2 is also above the top, the Y1 label is lifted to Top-39 so it stacks above the
            // Y2 label at Top-20 instead of overlapping it; otherwise it sits at Top-24.
            if (y2DrawY <= drawRect.Top)
            {
                this.y1TipRect.X = drawRect.Right + 25; 
                this.y1TipRect.Y = drawRect.Top - 38 - 1;
            }
            else
            {
                this.y1TipRect.X = drawRect.Right + 25;
                this.y1TipRect.Y = drawRect.Top - 24 + 0;
            }

            this.y1TipRect.Width = 164;
            this.y1TipRect.Height = 16;

            
        }

        /// <summary>
        /// Lays out Y1 when its row is at or below the plot bottom. A stub line runs from Right+24
        /// to the right edge. The downward-pointing handle sits at Right+16, left of where a bottom
        /// Y2 handle goes (Right+34).
        /// </summary>
        private void Y1_InBottomInvisibleRange_DrawParameters_Update(
            int y1DrawY,
            int y2DrawY)
        {
            this.y1LineStartPt.X = drawRect.Right + 24;
            this.y1LineStartPt.Y = drawRect.Bottom;

            this.y1LineEndPt.X = drawRect.Right;
            this.y1LineEndPt.Y = drawRect.Bottom;

            this.y1y2LineStartPt.X = drawRect.Right + 16;
            this.y1y2LineStartPt.Y = drawRect.Bottom;

            this.y1HandlePoints[0].X = drawRect.Right + 16;
            this.y1HandlePoints[0].Y = drawRect.Bottom;

            // Points climb upward from the tip on the bottom edge, so the body box starts at point
            // 2 (tip.X-8, tip.Y-16) and is 16 by 8.
            this.y1HandlePoints[1].X = this.y1HandlePoints[0].X - 8;
            this.y1HandlePoints[1].Y = this.y1HandlePoints[0].Y - 8;

            this.y1HandlePoints[2].X = this.y1HandlePoints[0].X - 8;
            this.y1HandlePoints[2].Y = this.y1HandlePoints[0].Y - 16;

            this.y1HandlePoints[3].X = this.y1HandlePoints[0].X + 8;
            this.y1HandlePoints[3].Y = this.y1HandlePoints[0].Y - 16;

            this.y1HandlePoints[4].X = this.y1HandlePoints[0].X + 8;
            this.y1HandlePoints[4].Y = this.y1HandlePoints[0].Y - 8;
            this.y1HandlePoints[5] = y1HandlePoints[0];

            this.y1HandleRect.X = this.y1HandlePoints[2].X;
            this.y1HandleRect.Y = this.y1HandlePoints[2].Y;

            this.y1HandleRect.Width = this.y1HandlePoints[3].X - this.y1HandlePoints[2].X;
            this.y1HandleRect.Height = this.y1HandlePoints[1].Y - this.y1HandlePoints[2].Y;

            this.y1SelectRect.X = this.y1HandleRect.X + 2;
            this.y1SelectRect.Y = this.y1HandleRect.Y + 2;

            this.y1SelectRect.Width = this.y1HandleRect.Width - 3;
            this.y1SelectRect.Height = this.y1HandleRect.Height - 3;

            // The label sits 4 px under the bottom edge at Right+8.
            if (y2DrawY >= drawRect.Bottom)
            {
                this.y1TipRect.X = drawRect.Right + 8;
                this.y1TipRect.Y = drawRect.Bottom + 4;
            }
            else
            {
                this.y1TipRect.X = drawRect.Right + 8;
                this.y1TipRect.Y = drawRect.Bottom + 4;
            }

            this.y1TipRect.Width = 164;
            this.y1TipRect.Height = 16;
           
        }

        /// <summary>
        /// Lays out Y1 inside the plot: the dashed line spans the full width at y1DrawY, and the
        /// handle points left from the right edge plus 16.
        /// </summary>
        private void Y1_InVisibleRange_DrawParameters_Update(
            int y1DrawY,
            int y2DrawY)
        {
            this.y1LineStartPt.X = drawRect.Right + 16;
            this.y1LineStartPt.Y = y1DrawY;

            this.y1LineEndPt.X = drawRect.Left;
            this.y1LineEndPt.Y = y1DrawY;

            this.y1y2LineStartPt.X = drawRect.Right + 16;
            this.y1y2LineStartPt.Y = y1DrawY;

            this.y1HandlePoints[0].X = drawRect.Right + 16;
            this.y1HandlePoints[0].Y = y1DrawY;

            // With the tip at point 0, the body runs from point 1 (tip+8, -8) to point 3 (tip+24,
            // +8), a 16 by 16 square; the select box is 13 by 13.
            this.y1HandlePoints[1].X = this.y1HandlePoints[0].X + 8;
            this.y1HandlePoints[1].Y = this.y1HandlePoints[0].Y - 8;

            this.y1HandlePoints[2].X = this.y1HandlePoints[0].X + 24;
            this.y1HandlePoints[2].Y = this.y1HandlePoints[0].Y - 8;

            this.y1HandlePoints[3].X = this.y1HandlePoints[0].X + 24;
            this.y1HandlePoints[3].Y = this.y1HandlePoints[0].Y + 8;

            this.y1HandlePoints[4].X = this.y1HandlePoints[0].X + 8;
            this.y1HandlePoints[4].Y = this.y1HandlePoints[0].Y + 8;

            this.y1HandlePoints[5] = this.y1HandlePoints[0];

            this.y1HandleRect.X = this.y1HandlePoints[1].X;
            this.y1HandleRect.Y = this.y1HandlePoints[1].Y;

            this.y1HandleRect.Width = this.y1HandlePoints[2].X - this.y1HandlePoints[1].X;
            this.y1HandleRect.Height = this.y1HandlePoints[4].Y - this.y1HandlePoints[1].Y;

            this.y1SelectRect.X = this.y1HandleRect.X + 2;
            this.y1SelectRect.Y = this.y1HandleRect.Y + 2;

            this.y1SelectRect.Width = this.y1HandleRect.Width - 3;
            this.y1SelectRect.Height = this.y1HandleRect.Height - 3;

            // The label goes on the side away from Y2. When Y1 is above Y2 (smaller row), the
            // label starts 27 px above the line, which with height 16 leaves an 11 px gap;
            // otherwise it starts 11 px below.
            if (y1DrawY < y2DrawY)
            {
                this.y1TipRect.X = drawRect.Right + 24;
                this.y1TipRect.Y = y1DrawY - 27;
            }
            else
            {
                this.y1TipRect.X = drawRect.Right + 24;
                this.y1TipRect.Y = y1DrawY + 11;
            }

            this.y1TipRect.Width = 164;
            this.y1TipRect.Height = 16;
           
        }

        /// <summary>
        /// Lays out Y2 at or above the plot top: a line from Right+24 across to the left edge along
        /// the top, and an upward handle at Right+16.
        /// </summary>
        private void Y2_InTopInvisibleRange_DrawParameters_Update(
            int y1DrawY,
            int y2DrawY)
        {
            this.y2LineStartPt.X = drawRect.Right + 24;
            this.y2LineStartPt.Y = drawRect.Top;

            this.y2LineEndPt.X = drawRect.Left;
            this.y2LineEndPt.Y = drawRect.Top;

            this.y1y2LineEndPt.X = drawRect.Right + 16;
            this.y1y2LineEndPt.Y = drawRect.Top;

            this.y2HandlePoints[0].X = drawRect.Right + 16;
            this.y2HandlePoints[0].Y = drawRect.Top;

            this.y2HandlePoints[1].X = this.y2HandlePoints[0].X + 8;
            this.y2HandlePoints[1].Y = this.y2HandlePoints[0].Y + 8;

            this.y2HandlePoints[2].X = this.y2HandlePoints[0].X + 8;
            this.y2HandlePoints[2].Y = this.y2HandlePoints[0].Y + 16;

            this.y2HandlePoints[3].X = this.y2HandlePoints[0].X - 8;
            this.y2HandlePoints[3].Y = this.y2HandlePoints[0].Y + 16;

            this.y2HandlePoints[4].X = this.y2HandlePoints[0].X - 8;
            this.y2HandlePoints[4].Y = this.y2HandlePoints[0].Y + 8;

            this.y2HandlePoints[5] = this.y2HandlePoints[0];

            this.y2HandleRect.X = this.y2HandlePoints[4].X;
            this.y2HandleRect.Y = this.y2HandlePoints[4].Y;

            this.y2HandleRect.Width = this.y2HandlePoints[1].X - this.y2HandlePoints[4].X;
            this.y2HandleRect.Height = this.y2HandlePoints[3].Y - this.y2HandlePoints[4].Y;

            this.y2SelectRect.X = this.y2HandleRect.X + 2;
            this.y2SelectRect.Y = this.y2HandleRect.Y + 2;

            this.y2SelectRect.Width = this.y2HandleRect.Width - 3;
            this.y2SelectRect.Height = this.y2HandleRect.Height - 3;

            // With Y1 also above the top, this label at Top-20 sits 19 px under Y1's label at
            // Top-39.
            if (y1DrawY <= drawRect.Top)
            {
                this.y2TipRect.X = drawRect.Right + 8;
                this.y2TipRect.Y = drawRect.Top - 20 ;
            }
            else
            {
                this.y2TipRect.X = drawRect.Right + 8;
                this.y2TipRect.Y = drawRect.Top - 24 + 0;
            }

            this.y2TipRect.Width = 164;
            this.y2TipRect.Height = 16;
           
        }

        /// <summary>
        /// Lays out Y2 at or below the bottom: a stub from Right+40 to the right edge and a
        /// downward handle at Right+34, beside a bottom Y1 handle at Right+16.
        /// </summary>
        private void Y2_InBottomInvisibleRange_DrawParameters_Update(
            int y1DrawY,
            int y2DrawY)
        {
            this.y2LineStartPt.X = drawRect.Right + 40;
            this.y2LineStartPt.Y = drawRect.Bottom;

            this.y2LineEndPt.X = drawRect.Right;
            this.y2LineEndPt.Y = drawRect.Bottom;

            this.y1y2LineEndPt.X = drawRect.Right + 16;
            this.y1y2LineEndPt.Y = drawRect.Bottom;

            this.y2HandlePoints[0].X = drawRect.Right + 34;
            this.y2HandlePoints[0].Y = drawRect.Bottom;

            this.y2HandlePoints[1].X = this.y2HandlePoints[0].X - 8;
            this.y2HandlePoints[1].Y = this.y2HandlePoints[0].Y - 8;

            this.y2HandlePoints[2].X = this.y2HandlePoints[0].X - 8;
            this.y2HandlePoints[2].Y = this.y2HandlePoints[0].Y - 16;

            this.y2HandlePoints[3].X = this.y2HandlePoints[0].X + 8;
            this.y2HandlePoints[3].Y = this.y2HandlePoints[0].Y - 16;

            this.y2HandlePoints[4].X = this.y2HandlePoints[0].X + 8;
            this.y2HandlePoints[4].Y = this.y2HandlePoints[0].Y - 8;

            this.y2HandlePoints[5] = this.y2HandlePoints[0];

            this.y2HandleRect.X = this.y2HandlePoints[2].X;
            this.y2HandleRect.Y = this.y2HandlePoints[2].Y;

            this.y2HandleRect.Width = this.y2HandlePoints[3].X - this.y2HandlePoints[2].X;
            this.y2HandleRect.Height = this.y2HandlePoints[1].Y - this.y2HandlePoints[2].Y;

            this.y2SelectRect.X = this.y2HandleRect.X + 2;
            this.y2SelectRect.Y = this.y2HandleRect.Y + 2;

            this.y2SelectRect.Width = this.y2HandleRect.Width - 3;
            this.y2SelectRect.Height = this.y2HandleRect.Height - 3;

            // If Y1 is also below, this label drops to Bottom+24, 20 px under Y1's label at
            // Bottom+4, and starts at its handle's X. Otherwise it goes to Right+27, Bottom+4.
            if (y1DrawY >= drawRect.Bottom)
            {
                this.y2TipRect.X = drawRect.Right + 34;
                this.y2TipRect.Y = drawRect.Bottom + 24;
            }
            else
            {
                this.y2TipRect.X = drawRect.Right + 27;
                this.y2TipRect.Y = drawRect.Bottom + 4;
            }

            this.y2TipRect.Width = 164;
            this.y2TipRect.Height = 16;
            
        }

        /// <summary>
        /// Same layout as the inside-plot Y1 routine, but writes the connector's end point instead
        /// of its start.
        /// </summary>
        private void Y2_InVisibleRange_DrawParameters_Update(
            int y1DrawY,
            int y2DrawY)
        {
            this.y2LineStartPt.X = drawRect.Right + 16;
            this.y2LineStartPt.Y = y2DrawY;

            this.y2LineEndPt.X = drawRect.Left;
            this.y2LineEndPt.Y = y2DrawY;

            this.y1y2LineEndPt.X = drawRect.Right + 16;
            this.y1y2LineEndPt.Y = y2DrawY;

            this.y2HandlePoints[0].X = drawRect.Right + 16;
            this.y2HandlePoints[0].Y = y2DrawY;

            this.y2HandlePoints[1].X = this.y2HandlePoints[0].X + 8;
            this.y2HandlePoints[1].Y = this.y2HandlePoints[0].Y - 8;

            this.y2HandlePoints[2].X = this.y2HandlePoints[0].X + 24;
            this.y2HandlePoints[2].Y = this.y2HandlePoints[0].Y - 8;

            this.y2HandlePoints[3].X = this.y2HandlePoints[0].X + 24;
            this.y2HandlePoints[3].Y = this.y2HandlePoints[0].Y + 8;

            this.y2HandlePoints[4].X = this.y2HandlePoints[0].X + 8;
            this.y2HandlePoints[4].Y = this.y2HandlePoints[0].Y + 8;

            this.y2HandlePoints[5] = this.y2HandlePoints[0];

            this.y2HandleRect.X = this.y2HandlePoints[1].X;
            this.y2HandleRect.Y = this.y2HandlePoints[1].Y;

            this.y2HandleRect.Width = this.y2HandlePoints[2].X - this.y2HandlePoints[1].X;
            this.y2HandleRect.Height = this.y2HandlePoints[4].Y - this.y2HandlePoints[1].Y;

            this.y2SelectRect.X = this.y2HandleRect.X + 2;
            this.y2SelectRect.Y = this.y2HandleRect.Y + 2;

            this.y2SelectRect.Width = this.y2HandleRect.Width - 3;
            this.y2SelectRect.Height = this.y2HandleRect.Height - 3;

            // Mirror of the Y1 rule: when Y2 lies below Y1 its label goes under the line,
            // otherwise above it.
            if (y1DrawY < y2DrawY)
            {
                this.y2TipRect.X = drawRect.Right + 24;
                this.y2TipRect.Y = y2DrawY + 11;
            }
            else
            {
                this.y2TipRect.X = drawRect.Right + 24;
                this.y2TipRect.Y = y2DrawY - 27;
            }

            this.y2TipRect.Width = 164;
            this.y2TipRect.Height = 16;
           
        }

        /// <summary>
        /// Both cursors above the top leave the connector at zero length, so the difference label
        /// goes to a fixed spot 20 px inside the top edge.
        /// </summary>
        private void Y1Y2_InTopInvisibleRange_DrawParameters_Update()
        {
            this.y1y2TipRect.X = drawRect.Right + 24;
            this.y1y2TipRect.Y = drawRect.Top + 20;

            this.y1y2TipRect.Width = 164;
            this.y1y2TipRect.Height = 16;

           
        }

        /// <summary>
        /// Both cursors below the bottom: the label is fixed 36 px above the bottom edge.
        /// </summary>
        private void Y1Y2_InBottomInvisibleRange_DrawParameters_Update()
        {
            this.y1y2TipRect.X = drawRect.Right + 24;
            this.y1y2TipRect.Y = drawRect.Bottom - 36;

            this.y1y2TipRect.Width = 164;
            this.y1y2TipRect.Height = 16;

           
        }

        /// <summary>
        /// Centres the difference label vertically on the connector, whose two points the Y1 and Y2
        /// routines of this Draw must already have set. A span of 50 px or more leaves room at X+8.
        /// A shorter span would put the label over the handles, which reach 24 px right of the
        /// connector, so it moves to X+28 and narrows to 154 px. Example: start 100, end 130 gives
        /// span 30, so Y = 100 + 15 - 8 = 107.
        /// </summary>
        private void Y1Y2_InVisibleRange_DrawParameters_Update()
        {
            // Both branches compute the same midpoint minus half the label height; they differ
            // only in which point is the upper one.
            if (this.y1y2LineStartPt.Y <= this.y1y2LineEndPt.Y)
            {
                if (this.y1y2LineEndPt.Y - this.y1y2LineStartPt.Y >= 50)
                {
                    this.y1y2TipRect.X = this.y1y2LineStartPt.X + 8;
                    this.y1y2TipRect.Y = this.y1y2LineStartPt.Y + (this.y1y2LineEndPt.Y - this.y1y2LineStartPt.Y) / 2 - 8; 
                    this.y1y2TipRect.Width = 164;
                    this.y1y2TipRect.Height = 16;
                }
                else
                {
                    this.y1y2TipRect.X = this.y1y2LineStartPt.X + 24 + 2 + 2; 
                    this.y1y2TipRect.Y = this.y1y2LineStartPt.Y + (this.y1y2LineEndPt.Y - this.y1y2LineStartPt.Y) / 2 - 8; 
                    this.y1y2TipRect.Width = 154;
                    this.y1y2TipRect.Height = 16;
                }
            }
            else
            {
                if (this.y1y2LineStartPt.Y - this.y1y2LineEndPt.Y >= 50)
                {
                    this.y1y2TipRect.X = this.y1y2LineStartPt.X + 8;
                    this.y1y2TipRect.Y = this.y1y2LineEndPt.Y + (this.y1y2LineStartPt.Y - this.y1y2LineEndPt.Y) / 2 - 8; 
                    this.y1y2TipRect.Width = 164;
                    this.y1y2TipRect.Height = 16;
                }
                else
                {
                    this.y1y2TipRect.X = this.y1y2LineStartPt.X + 24 + 2 + 2; 
                    this.y1y2TipRect.Y = this.y1y2LineEndPt.Y + (this.y1y2LineStartPt.Y - this.y1y2LineEndPt.Y) / 2 - 8; 
                    this.y1y2TipRect.Width = 154;
                    this.y1y2TipRect.Height = 16;
                }
            }

           
        }

        /// <summary>
        /// Hit-tests the handle boxes from the last Draw, so positions reflect the last paint. Y1
        /// is checked first and wins where the boxes overlap. A miss, or disabled cursors, clears
        /// both flags. LoadOscData must come first, since theOscData is not null-checked here.
        /// </summary>
        public void SelectGraphObject(
            Point mouseLocation)
        {
            if (this.theOscData.EnableYCursors == true)
            {
                if (this.y1HandleRect.Contains(mouseLocation) == true)
                {
                    this.theOscData.Y1CursorSelected = true;
                    this.theOscData.Y2CursorSelected = false;
                    return;
                }
                if (this.y2HandleRect.Contains(mouseLocation) == true)
                {
                    this.theOscData.Y1CursorSelected = false;
                    this.theOscData.Y2CursorSelected = true;
                    return;
                }
                this.theOscData.Y1CursorSelected = false;
                this.theOscData.Y2CursorSelected = false;
            }
            else
            {
                this.theOscData.Y1CursorSelected = false;
                this.theOscData.Y2CursorSelected = false;
            }

        }

        /// <summary>
        /// Recomputes the whole layout and paints it. It draws nothing if data or grid is missing,
        /// the cursors are off, or the channel is absent, or if the scale or tick settings would
        /// leave the mapping undefined.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (this.theOscData == null)
            {
                return;
            }

            if (this.theCoorGridLayer == null)
            {
                return;
            }

            if (this.theOscData.EnableYCursors == false)
            {
                return;
            }

            int chIdx = theOscData.YCursorsChIdx;
            DriveOscChannel ch = this.theOscData.OscSetup_Data.ChannelsSetup.GetChannel(chIdx); if (ch != null) {
            // A scale within float.Epsilon of zero is rejected because the values are divided by
            // it below.
            float yScale = ch.YScale; if (yScale >= -float.Epsilon && yScale <= float.Epsilon) { return; } int yOffset = ch.YOffset;

            int yTickMin = this.theCoorGridLayer.YTickMinVisible;
            int yTickMax = this.theCoorGridLayer.YTickMaxVisible;
            if (yTickMax <= yTickMin)
            {
                return;
            }

            if (this.theCoorGridLayer.YTickCount <= 0)
            {
                return;
            }
            
            // Pixels per tick.
            float yTickDis = (float)this.drawRect.Height / this.theCoorGridLayer.YTickCount;
            // Pixel row of the channel's zero level: where the channel offset falls within the
            // visible tick range, measured up from the bottom.
            int yOff = this.drawRect.Bottom - (int)((float)this.drawRect.Height * (yOffset - yTickMin) / (yTickMax - yTickMin));
            // Example: Height 400, Bottom 400, 8 ticks, range -4..4, offset 0, scale 2, Y1Value 3.
            // Then yTickDis is 50, yOff is 400 - 200 = 200, and y1DrawY is 200 - 75 = 125. Larger
            // values give smaller rows because screen Y grows downward; the cast truncates toward
            // zero.
            int y1DrawY = yOff - (int)(yTickDis * this.theOscData.Y1Value / yScale);
            int y2DrawY = yOff - (int)(yTickDis * this.theOscData.Y2Value / yScale);

            // Each cursor is classed as at or above the top, at or below the bottom, or inside; a
            // row exactly on an edge counts as outside. Y1 is laid out before Y2, and the
            // difference label last, because that final routine reads connector points written by
            // both.
            if (y1DrawY <= this.drawRect.Top)
            {
                this.Y1_InTopInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);

                if (y2DrawY <= this.drawRect.Top)
                {
                    this.Y2_InTopInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    // Only when both cursors are off the same side is the difference label fixed.
                    // Every other combination centres it on the connector, which may then span the
                    // full plot height.
                    this.Y1Y2_InTopInvisibleRange_DrawParameters_Update();
                }
                else if (y2DrawY >= this.drawRect.Bottom)
                {
                    this.Y2_InBottomInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    this.Y1Y2_InVisibleRange_DrawParameters_Update();
                }
                else
                {
                    this.Y2_InVisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    this.Y1Y2_InVisibleRange_DrawParameters_Update();
                }
            }
            else if (y1DrawY >= this.drawRect.Bottom)
            {
                this.Y1_InBottomInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);

                if (y2DrawY <= this.drawRect.Top)
                {
                    this.Y2_InTopInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    this.Y1Y2_InVisibleRange_DrawParameters_Update();
                }
                else if (y2DrawY >= this.drawRect.Bottom)
                {
                    this.Y2_InBottomInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    this.Y1Y2_InBottomInvisibleRange_DrawParameters_Update();
                }
                else
                {
                    this.Y2_InVisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    this.Y1Y2_InVisibleRange_DrawParameters_Update();
                }
            }
            else
            {
                this.Y1_InVisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                if (y2DrawY <= this.drawRect.Top)
                {
                    this.Y2_InTopInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    this.Y1Y2_InVisibleRange_DrawParameters_Update();
                }
                else if (y2DrawY >= this.drawRect.Bottom)
                {
                    this.Y2_InBottomInvisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    this.Y1Y2_InVisibleRange_DrawParameters_Update();
                }
                else
                {
                    this.Y2_InVisibleRange_DrawParameters_Update(y1DrawY, y2DrawY);
                    this.Y1Y2_InVisibleRange_DrawParameters_Update();
                }
            }

            // The channel label is 1-based: index 0 shows as CH1.
            string chStr = "CH" + (chIdx + 1).ToString();
            this.y1TipText = chStr + ":Y1 = " + this.theOscData.Y1Value.ToString();
            this.y2TipText = chStr + ":Y2 = " + this.theOscData.Y2Value.ToString();
            // The difference is Y1 minus Y2, so it is negative when Y2 is larger.
            float value = this.theOscData.Y1Value - this.theOscData.Y2Value;
            this.y1y2TipText = "Y1-Y2 = " + value.ToString();

            Color chColor = ch.ChColor;

            // Drawing objects are created per call and disposed at the end; every early return
            // above happens before they exist.
            StringFormat textDrawFormat = new StringFormat();
            textDrawFormat.Alignment = StringAlignment.Near;
            textDrawFormat.LineAlignment = StringAlignment.Near;
            textDrawFormat.FormatFlags = StringFormatFlags.NoWrap;
            textDrawFormat.Trimming = StringTrimming.EllipsisCharacter;
            // 12 px bold text in a 16 px-high box; NoWrap with ellipsis trimming keeps long values
            // on one line within the label width.
            Font textDrawFont = new Font("Arial", 12.0f, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
            SolidBrush sb = new SolidBrush(this.yLineColor);
            Pen drawPen = new Pen(this.yLineColor);

            drawPen.DashStyle = DashStyle.Dash;
            drawPen.Width = 1.0f;
            g.DrawLine(drawPen, this.y1LineStartPt, this.y1LineEndPt);
            // The selection fill is painted before the solid outline so the outline stays visible
            // on top of it.
            if (this.theOscData.Y1CursorSelected == true)
            {
                sb.Color = chColor;
                g.FillRectangle(sb, this.y1SelectRect);
            }

            drawPen.DashStyle = DashStyle.Solid;
            drawPen.Width = 1.0f;
            g.DrawLines(drawPen, this.y1HandlePoints);
            
            sb.Color = chColor;
            g.FillRectangle(sb, this.y1TipRect);
            sb.Color = this.yTextColor;
            g.DrawString(this.y1TipText, textDrawFont, sb, this.y1TipRect, textDrawFormat);

            drawPen.DashStyle = DashStyle.Dash;
            drawPen.Width = 1.0f;
            g.DrawLine(drawPen, this.y2LineStartPt, this.y2LineEndPt);
            if (this.theOscData.Y2CursorSelected == true)
            {
                sb.Color = chColor;
                g.FillRectangle(sb, this.y2SelectRect);
            }

            drawPen.DashStyle = DashStyle.Solid;
            drawPen.Width = 1.0f;
            g.DrawLines(drawPen, this.y2HandlePoints);
            
            sb.Color = chColor;
            g.FillRectangle(sb, this.y2TipRect);
            sb.Color = this.yTextColor;
            g.DrawString(this.y2TipText, textDrawFont, sb, this.y2TipRect, textDrawFormat);

            drawPen.DashStyle = DashStyle.Dash;
            drawPen.Width = 1.0f;
            // Vertical connector at Right+16 between the two handle tips.
            g.DrawLine(drawPen, this.y1y2LineStartPt, this.y1y2LineEndPt);

            sb.Color = chColor;
            g.FillRectangle(sb, this.y1y2TipRect);
            sb.Color = this.yTextColor;
            g.DrawString(this.y1y2TipText, textDrawFont, sb, this.y1y2TipRect, textDrawFormat);

            textDrawFormat.Dispose();
            textDrawFont.Dispose();
            sb.Dispose();
            drawPen.Dispose();

            }
            else
            {
                return;
            }
        }
    }
}
