/*
 * Draws two vertical X cursors over a plot area. Each cursor has a drag handle and two labels: its
 * x position, and the selected channel's sample value at that point. A connector between the
 * cursors is labelled with the X2-X1 difference. The caller first passes in the grid layer and the
 * data object, then the plot rectangles; each Draw call recomputes all geometry from the cursor
 * indices and the grid's visible tick range, then paints it. Cursors outside that range appear as
 * short arrow markers at the plot's left or right edge. SelectGraphObject hit-tests the handle
 * rectangles left by the last Draw and writes selection flags into the shared data object.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DriveOscilloscope.UI.PanesX
{
    public class CurveXCursors
    {
        /// <summary>
        /// Supplies the visible tick range that Draw reads on every call; while it is null, Draw
        /// returns without painting.
        /// </summary>
        CoorGridLayer theCoorGridLayer;
        /// <summary>
        /// Shared data object: Draw reads the cursor indices, enable flag, sample setup and samples
        /// from it, and SelectGraphObject writes the selection flags into it.
        /// </summary>
        DriveOscilloscope.DataX.DriveOscData theOscData;

        private Rectangle backRect;
        /// <summary>
        /// Plot area in pixels. Every point and rectangle below is derived from it, so it must be
        /// set through DrawParameters_Update before Draw gives meaningful positions.
        /// </summary>
        private Rectangle drawRect;

        private Color xLineColor = Color.Red;
        private Color xTextColor = Color.White;

        /// <summary>
        /// Replaced by the selected channel's colour whenever Draw finds that channel. It keeps the
        /// last colour set until another channel is found.
        /// </summary>
        private Color yValueBackColor = Color.Red;
        private Color yValueTextColor = Color.Black;

        /// <summary>
        /// Inside the visible range the line runs from 16 px above the plot top down to the plot
        /// bottom. Off-screen, it is a 40 px stub ending at the plot top on the left or right edge.
        /// </summary>
        private Point x1LineStartPt;
        private Point x1LineEndPt;
        /// <summary>
        /// Outline of the handle, drawn with DrawLines. Point 5 repeats point 0 so the polyline
        /// closes back at the tip touching the cursor line.
        /// </summary>
        private Point[] x1HandlePoints = new Point[6];
        /// <summary>
        /// Bounding box of the handle body, without its pointed tip; SelectGraphObject tests clicks
        /// against it. The select rectangle is that box inset by 2 px and shrunk by 3 px, and is
        /// filled when the cursor is selected.
        /// </summary>
        private Rectangle x1HandleRect;
        private Rectangle x1SelectRect;

        private Point x2LineStartPt;
        private Point x2LineEndPt;
        private Point[] x2HandlePoints = new Point[6];
        private Rectangle x2HandleRect;
        private Rectangle x2SelectRect;

        /// <summary>
        /// The connector between the cursors. X1's update sets the start point and X2's update sets
        /// the end point, both on the row 16 px above the plot top.
        /// </summary>
        private Point x1x2LineStartPt;
        private Point x1x2LineEndPt;

        //illustration with text
        Rectangle x1TipRect;
        /// <summary>
        /// Each cursor has an X-label box and a Y-value box 16 px high. The Y box is a copy of the
        /// X box shifted 17 px up or down, so the two stack with a 1 px gap.
        /// </summary>
        Rectangle x1TipRect_Y;
        string x1TipText = "";
        string x1TipText_Y = "";
        const int x1TipRectWidth = 160;

        Rectangle x2TipRect;
        Rectangle x2TipRect_Y;
        string x2TipText = "";
        string x2TipText_Y = "";
        const int x2TipRectWidth = 160;

        Rectangle x1x2TipRect;
        string x1x2TipText = "";
        const int x1x2TipRectWidth = 160;

        public CurveXCursors()
        {
            // Each of the six handle points starts at (0,0). Every position update overwrites all
            // six before Draw paints them.
            int i;
            for (i = 0; i < 6; i++)
            {
                x1HandlePoints[i] = new Point();
                x2HandlePoints[i] = new Point();
            }
        }

        public void Attach(CoorGridLayer coorGridLayer)
        {
            // Only the reference is kept; Draw reads XTickMinVisible and XTickMaxVisible from it
            // on each call, so range changes take effect on the next paint.
            theCoorGridLayer = coorGridLayer;
        }

        public void LoadOscData(DriveOscilloscope.DataX.DriveOscData oscData)
        {
            theOscData = oscData;
        }

        /// <summary>
        /// X1's rectangle is tested first, so where both handles overlap (for example, both cursors
        /// at one index), X1 wins. Any click outside both handles, or any click while cursors are
        /// disabled, clears both flags. The rectangles come from the most recent Draw; before any
        /// Draw they are empty and match no point.
        /// </summary>
        public void SelectGraphObject(Point mouseLocation)
        {
            if (theOscData.EnableXCursors)
            {
                if (x1HandleRect.Contains(mouseLocation))
                {
                    theOscData.X1CursorSelected = true;
                    theOscData.X2CursorSelected = false;
                    return;
                }

                if (x2HandleRect.Contains(mouseLocation))
                {
                    theOscData.X1CursorSelected = false;
                    theOscData.X2CursorSelected = true;
                    return;
                }

                theOscData.X1CursorSelected = false;
                theOscData.X2CursorSelected = false;
                return;
            }

            theOscData.X1CursorSelected = false;
            theOscData.X2CursorSelected = false;
        }

        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            // Only drawRect feeds the geometry. A zero-width drawRect gives an xFactor of 0 in
            // Draw, so every visible cursor lands on the left edge.
            backRect = _backRect;
            drawRect = _drawRect;
        }

        /// <summary>
        /// Places X1, which lies left of the visible range, as a stub at the left edge with a
        /// left-pointing arrow whose tip sits 32 px above the plot top. Example with Left=100,
        /// Top=50: the stub runs from (100,10) to (100,50), the arrow tip is at (100,18), and the
        /// body spans x 108..116, y 10..26.
        /// </summary>
        private void X1_InLeftInvisibleRange_DrawParameters_Update()
        {
            x1LineStartPt.X = drawRect.Left;
            x1LineStartPt.Y = drawRect.Top - 40;
            x1LineEndPt.X = drawRect.Left;
            x1LineEndPt.Y = drawRect.Top;

            x1x2LineStartPt.X = drawRect.Left;
            x1x2LineStartPt.Y = drawRect.Top - 16;

            x1HandlePoints[0].X = drawRect.Left;
            x1HandlePoints[0].Y = drawRect.Top - 32;

            // The arrow body is 8 px wide and 16 px high, starting 8 px right of the tip; points 1
            // to 4 walk its corners clockwise.
            x1HandlePoints[1].X = x1HandlePoints[0].X + 8;
            x1HandlePoints[1].Y = x1HandlePoints[0].Y - 8;

            x1HandlePoints[2].X = x1HandlePoints[0].X + 16;
            x1HandlePoints[2].Y = x1HandlePoints[0].Y - 8;

            x1HandlePoints[3].X = x1HandlePoints[0].X + 16;
            x1HandlePoints[3].Y = x1HandlePoints[0].Y + 8;

            x1HandlePoints[4].X = x1HandlePoints[0].X + 8;
            x1HandlePoints[4].Y = x1HandlePoints[0].Y + 8;

            x1HandlePoints[5] = x1HandlePoints[0];

            // For this arrow, point 1 is the body's top-left corner and point 4 its bottom-left.
            // With the example above, the handle rectangle is (108,10, 8x16) and the select
            // rectangle is (110,12, 5x13).
            x1HandleRect.X = x1HandlePoints[1].X;
            x1HandleRect.Y = x1HandlePoints[1].Y;
            x1HandleRect.Width = x1HandlePoints[2].X - x1HandlePoints[1].X;
            x1HandleRect.Height = x1HandlePoints[4].Y - x1HandlePoints[1].Y;

            x1SelectRect.X = x1HandleRect.X + 2;
            x1SelectRect.Y = x1HandleRect.Y + 2;
            x1SelectRect.Width = x1HandleRect.Width - 3;
            x1SelectRect.Height = x1HandleRect.Height - 3;

            //illustration
            x1TipRect.X = x1LineStartPt.X - x1TipRectWidth - 2;
            x1TipRect.Y = x1LineStartPt.Y;
            x1TipRect.Width = x1TipRectWidth;
            x1TipRect.Height = 16;
            x1TipRect_Y = x1TipRect;
            x1TipRect_Y.Offset(0, -(x1TipRect_Y.Height + 1));
        }

        /// <summary>
        /// Mirror of the left-edge case at the right edge, with a right-pointing arrow. Its tip is
        /// 15 px above the plot top, the row X2 uses on the left edge, so that two cursors off
        /// opposite edges match and two cursors off the same edge stay on different rows.
        /// </summary>
        private void X1_InRightInvisibleRange_DrawParameters_Update()
        {
            x1LineStartPt.X = drawRect.Right;
            x1LineStartPt.Y = drawRect.Top - 40;
            x1LineEndPt.X = drawRect.Right;
            x1LineEndPt.Y = drawRect.Top;

            x1x2LineStartPt.X = drawRect.Right;
            x1x2LineStartPt.Y = drawRect.Top - 16;

            x1HandlePoints[0].X = drawRect.Right;
            // The tip is at Top - 15, so the arrow spans Top - 23 to Top - 7 and does not overlap
            // X2's right-edge arrow, which spans Top - 40 to Top - 24.
            x1HandlePoints[0].Y = drawRect.Top - 16 + 1;

            x1HandlePoints[1].X = x1HandlePoints[0].X - 8;
            x1HandlePoints[1].Y = x1HandlePoints[0].Y + 8;

            x1HandlePoints[2].X = x1HandlePoints[0].X - 16;
            x1HandlePoints[2].Y = x1HandlePoints[0].Y + 8;

            x1HandlePoints[3].X = x1HandlePoints[0].X - 16;
            x1HandlePoints[3].Y = x1HandlePoints[0].Y - 8;

            x1HandlePoints[4].X = x1HandlePoints[0].X - 8;
            x1HandlePoints[4].Y = x1HandlePoints[0].Y - 8;

            x1HandlePoints[5] = x1HandlePoints[0];

            // For a right-pointing arrow, point 3 is the body's top-left corner, point 4 its
            // top-right and point 2 its bottom-left.
            x1HandleRect.X = x1HandlePoints[3].X;
            x1HandleRect.Y = x1HandlePoints[3].Y;
            x1HandleRect.Width = x1HandlePoints[4].X - x1HandlePoints[3].X;
            x1HandleRect.Height = x1HandlePoints[2].Y - x1HandlePoints[3].Y;

            x1SelectRect.X = x1HandleRect.X + 2;
            x1SelectRect.Y = x1HandleRect.Y + 2;
            x1SelectRect.Width = x1HandleRect.Width - 3;
            x1SelectRect.Height = x1HandleRect.Height - 3;

            //illustration
            x1TipRect.X = x1LineStartPt.X + 2;
            x1TipRect.Y = x1LineStartPt.Y + 16 + 1;
            x1TipRect.Width = x1TipRectWidth;
            x1TipRect.Height = 16;
            x1TipRect_Y = x1TipRect;
            x1TipRect_Y.Offset(0, x1TipRect.Height + 1);
        }

        /// <summary>
        /// Maps the sample index to a pixel column: Left + ((index + 1) - xMinVisible) * xFactor,
        /// truncated to int. Example: Left=100, width 800, range 0..400 gives xFactor 2. Index 49
        /// maps to 100 + 50*2 = 200, and the last visible index, 399, maps to 900, the right edge.
        /// </summary>
        private void X1_InVisibleRange_DrawParameters_Update(Int32 _xMinVisible, float _xFactor)
        {
            x1LineStartPt.X = drawRect.Left + (int)(((theOscData.X1CursorPtIdx + 1) - _xMinVisible) * _xFactor);
            x1LineStartPt.Y = drawRect.Top - 16;
            x1LineEndPt.X = x1LineStartPt.X;
            x1LineEndPt.Y = drawRect.Bottom;

            x1x2LineStartPt = x1LineStartPt;

            // In the visible case the handle is a downward-pointing pentagon. Its tip touches the
            // line top at Top - 16, and its 16x16 body spans Top - 40 to Top - 24, centred on the
            // line.
            x1HandlePoints[0] = x1LineStartPt;

            x1HandlePoints[1].X = x1HandlePoints[0].X - 8;
            x1HandlePoints[1].Y = x1HandlePoints[0].Y - 8;

            x1HandlePoints[2].X = x1HandlePoints[0].X - 8;
            x1HandlePoints[2].Y = x1HandlePoints[0].Y - 24;

            x1HandlePoints[3].X = x1HandlePoints[0].X + 8;
            x1HandlePoints[3].Y = x1HandlePoints[0].Y - 24;

            x1HandlePoints[4].X = x1HandlePoints[0].X + 8;
            x1HandlePoints[4].Y = x1HandlePoints[0].Y - 8;

            x1HandlePoints[5] = x1HandlePoints[0];

            // Point 2 is the body's top-left corner, point 3 its top-right and point 4 its
            // bottom-right. This gives a 16x16 handle rectangle and a 13x13 select rectangle.
            x1HandleRect.X = x1HandlePoints[2].X;
            x1HandleRect.Y = x1HandlePoints[2].Y;
            x1HandleRect.Width = x1HandlePoints[3].X - x1HandlePoints[2].X;
            x1HandleRect.Height = x1HandlePoints[4].Y - x1HandlePoints[2].Y;

            x1SelectRect.X = x1HandleRect.X + 2;
            x1SelectRect.Y = x1HandleRect.Y + 2;
            x1SelectRect.Width = x1HandleRect.Width - 3;
            x1SelectRect.Height = x1HandleRect.Height - 3;

            //illustration
            if (theOscData.X1CursorPtIdx <= theOscData.X2CursorPtIdx)
            {
                x1TipRect.X = x1LineStartPt.X - x1TipRectWidth - 10;
                // The label's top aligns with the handle's top at Top - 40; the Y box goes below
                // at Top - 23, beside the handle.
                x1TipRect.Y = x1LineStartPt.Y - 24;
                x1TipRect.Width = x1TipRectWidth;
                x1TipRect.Height = 16;
            }
            else
            {
                x1TipRect.X = x1LineStartPt.X + 10;
                x1TipRect.Y = x1LineStartPt.Y - 24;
                x1TipRect.Width = x1TipRectWidth;
                x1TipRect.Height = 16;
            }

            x1TipRect_Y = x1TipRect;
            x1TipRect_Y.Offset(0, x1TipRect.Height + 1);
        }

        /// <summary>
        /// Places X2 off the left edge, using the rows X1 uses off the right edge. The arrow tip is
        /// at Top - 15, and the labels sit left of the edge from Top - 23 downward. Two cursors
        /// both off the left edge therefore stack without overlap.
        /// </summary>
        private void X2_InLeftInvisibleRange_DrawParameters_Update()
        {
            x2LineStartPt.X = drawRect.Left;
            x2LineStartPt.Y = drawRect.Top - 40;
            x2LineEndPt.X = drawRect.Left;
            x2LineEndPt.Y = drawRect.Top;

            x1x2LineEndPt.X = drawRect.Left;
            x1x2LineEndPt.Y = drawRect.Top - 16;

            x2HandlePoints[0].X = drawRect.Left;
            x2HandlePoints[0].Y = drawRect.Top - 16 + 1;

            x2HandlePoints[1].X = x2HandlePoints[0].X + 8;
            x2HandlePoints[1].Y = x2HandlePoints[0].Y - 8;

            x2HandlePoints[2].X = x2HandlePoints[0].X + 16;
            x2HandlePoints[2].Y = x2HandlePoints[0].Y - 8;

            x2HandlePoints[3].X = x2HandlePoints[0].X + 16;
            x2HandlePoints[3].Y = x2HandlePoints[0].Y + 8;

            x2HandlePoints[4].X = x2HandlePoints[0].X + 8;
            x2HandlePoints[4].Y = x2HandlePoints[0].Y + 8;

            x2HandlePoints[5] = x2HandlePoints[0];

            x2HandleRect.X = x2HandlePoints[1].X;
            x2HandleRect.Y = x2HandlePoints[1].Y;
            x2HandleRect.Width = x2HandlePoints[2].X - x2HandlePoints[1].X;
            x2HandleRect.Height = x2HandlePoints[4].Y - x2HandlePoints[1].Y;

            x2SelectRect.X = x2HandleRect.X + 2;
            x2SelectRect.Y = x2HandleRect.Y + 2;
            x2SelectRect.Width = x2HandleRect.Width - 3;
            x2SelectRect.Height = x2HandleRect.Height - 3;

            //illustration
            x2TipRect.X = x2LineStartPt.X - x2TipRectWidth - 2;
            x2TipRect.Y = x2LineStartPt.Y + 16 + 1;
            x2TipRect.Width = x2TipRectWidth;
            x2TipRect.Height = 16;
            x2TipRect_Y = x2TipRect;
            x2TipRect_Y.Offset(0, x2TipRect.Height + 1);
        }

        /// <summary>
        /// Places X2 off the right edge, using the rows X1 uses off the left edge: the arrow tip is
        /// at Top - 32 and the Y box sits above the X label.
        /// </summary>
        private void X2_InRightInvisibleRange_DrawParameters_Update()
        {
            x2LineStartPt.X = drawRect.Right;
            x2LineStartPt.Y = drawRect.Top - 40;
            x2LineEndPt.X = drawRect.Right;
            x2LineEndPt.Y = drawRect.Top;

            x1x2LineEndPt.X = drawRect.Right;
            x1x2LineEndPt.Y = drawRect.Top - 16;

            x2HandlePoints[0].X = drawRect.Right;
            x2HandlePoints[0].Y = drawRect.Top - 32;

            x2HandlePoints[1].X = x2HandlePoints[0].X - 8;
            x2HandlePoints[1].Y = x2HandlePoints[0].Y + 8;

            x2HandlePoints[2].X = x2HandlePoints[0].X - 16;
            x2HandlePoints[2].Y = x2HandlePoints[0].Y + 8;

            x2HandlePoints[3].X = x2HandlePoints[0].X - 16;
            x2HandlePoints[3].Y = x2HandlePoints[0].Y - 8;

            x2HandlePoints[4].X = x2HandlePoints[0].X - 8;
            x2HandlePoints[4].Y = x2HandlePoints[0].Y - 8;

            x2HandlePoints[5] = x2HandlePoints[0];

            x2HandleRect.X = x2HandlePoints[3].X;
            x2HandleRect.Y = x2HandlePoints[3].Y;
            x2HandleRect.Width = x2HandlePoints[4].X - x2HandlePoints[3].X;
            x2HandleRect.Height = x2HandlePoints[2].Y - x2HandlePoints[3].Y;

            x2SelectRect.X = x2HandleRect.X + 2;
            x2SelectRect.Y = x2HandleRect.Y + 2;
            x2SelectRect.Width = x2HandleRect.Width - 3;
            x2SelectRect.Height = x2HandleRect.Height - 3;

            //illustration
            x2TipRect.X = x2LineStartPt.X + 2;
            x2TipRect.Y = x2LineStartPt.Y;
            x2TipRect.Width = x2TipRectWidth;
            x2TipRect.Height = 16;
            x2TipRect_Y = x2TipRect;
            x2TipRect_Y.Offset(0, -(x2TipRect_Y.Height + 1));
        }

        /// <summary>
        /// Same column mapping and pentagon handle as the visible X1 case. Only the label side is
        /// reversed, so the cursor with the larger index gets its label on the right.
        /// </summary>
        private void X2_InVisibleRange_DrawParameters_Update(Int32 _xMinVisible, float _xFactor)
        {
            x2LineStartPt.X = drawRect.Left + (int)(((theOscData.X2CursorPtIdx + 1) - _xMinVisible) * _xFactor);
            x2LineStartPt.Y = drawRect.Top - 16;
            x2LineEndPt.X = x2LineStartPt.X;
            x2LineEndPt.Y = drawRect.Bottom;

            x1x2LineEndPt = x2LineStartPt;

            x2HandlePoints[0] = x2LineStartPt;

            x2HandlePoints[1].X = x2HandlePoints[0].X - 8;
            x2HandlePoints[1].Y = x2HandlePoints[0].Y - 8;

            x2HandlePoints[2].X = x2HandlePoints[0].X - 8;
            x2HandlePoints[2].Y = x2HandlePoints[0].Y - 24;

            x2HandlePoints[3].X = x2HandlePoints[0].X + 8;
            x2HandlePoints[3].Y = x2HandlePoints[0].Y - 24;

            x2HandlePoints[4].X = x2HandlePoints[0].X + 8;
            x2HandlePoints[4].Y = x2HandlePoints[0].Y - 8;

            x2HandlePoints[5] = x2HandlePoints[0];

            x2HandleRect.X = x2HandlePoints[2].X;
            x2HandleRect.Y = x2HandlePoints[2].Y;
            x2HandleRect.Width = x2HandlePoints[3].X - x2HandlePoints[2].X;
            x2HandleRect.Height = x2HandlePoints[4].Y - x2HandlePoints[2].Y;

            x2SelectRect.X = x2HandleRect.X + 2;
            x2SelectRect.Y = x2HandleRect.Y + 2;
            x2SelectRect.Width = x2HandleRect.Width - 3;
            x2SelectRect.Height = x2HandleRect.Height - 3;

            //illustration
            if (theOscData.X1CursorPtIdx <= theOscData.X2CursorPtIdx)
            {
                x2TipRect.X = x2LineStartPt.X + 10;
                x2TipRect.Y = x2LineStartPt.Y - 24;
                x2TipRect.Width = x2TipRectWidth;
                x2TipRect.Height = 16;
            }
            else
            {
                x2TipRect.X = x2LineStartPt.X - x2TipRectWidth - 10;
                x2TipRect.Y = x2LineStartPt.Y - 24;
                x2TipRect.Width = x2TipRectWidth;
                x2TipRect.Height = 16;
            }

            x2TipRect_Y = x2TipRect;
            x2TipRect_Y.Offset(0, x2TipRect.Height + 1);
        }

        /// <summary>
        /// Used only when both cursors are off the left edge. The connector then has zero length,
        /// and the difference label sits 18 px right of the edge, past the 16 px arrows, with its
        /// top at Top - 32.
        /// </summary>
        private void X1X2_InLeftInvisibleRange_DrawParametersUpdate()
        {
            x1x2TipRect.X = x1x2LineStartPt.X + 18;
            x1x2TipRect.Y = x1x2LineStartPt.Y - 16;
            x1x2TipRect.Width = x1x2TipRectWidth;
            x1x2TipRect.Height = 16;
        }

        /// <summary>
        /// Used only when both cursors are off the right edge. The label ends 18 px before the
        /// edge, on the same row as in the left-edge case.
        /// </summary>
        private void X1X2_InRightInvisibleRange_DrawParametersUpdate()
        {
            x1x2TipRect.X = x1x2LineEndPt.X - (x1x2TipRectWidth + 18);
            x1x2TipRect.Y = x1x2LineEndPt.Y - 16;
            x1x2TipRect.Width = x1x2TipRectWidth;
            x1x2TipRect.Height = 16;
        }

        /// <summary>
        /// Centres the difference label over the midpoint of the connector, using the smaller end
        /// as the base. When the ends are at least 180 px apart (label width plus 20), the label
        /// sits on the cursor-label row at Top - 40. Otherwise it is raised 18 px to Top - 58.
        /// Example: ends at 200 and 300 give span 100, so X = 200 + 50 - 80 = 170, Y = Top - 58.
        /// </summary>
        private void X1X2_InVisibleRange_DrawParametersUpdate()
        {
            if (x1x2LineStartPt.X <= x1x2LineEndPt.X)
            {
                if ((x1x2LineEndPt.X - x1x2LineStartPt.X) >= (x1x2TipRectWidth + 20))
                {
                    x1x2TipRect.X = x1x2LineStartPt.X + ((x1x2LineEndPt.X - x1x2LineStartPt.X) / 2) - (x1x2TipRectWidth / 2);
                    x1x2TipRect.Y = x1x2LineStartPt.Y - 24;
                    x1x2TipRect.Width = x1x2TipRectWidth;
                    x1x2TipRect.Height = 16;
                }
                else
                {
                    x1x2TipRect.X = x1x2LineStartPt.X + ((x1x2LineEndPt.X - x1x2LineStartPt.X) / 2) - (x1x2TipRectWidth / 2);
                    x1x2TipRect.Y = x1x2LineStartPt.Y - 42;
                    x1x2TipRect.Width = x1x2TipRectWidth;
                    x1x2TipRect.Height = 16;
                }
            }
            else
            {
                if ((x1x2LineStartPt.X - x1x2LineEndPt.X) >= (x1x2TipRectWidth + 20))
                {
                    x1x2TipRect.X = x1x2LineEndPt.X + ((x1x2LineStartPt.X - x1x2LineEndPt.X) / 2) - (x1x2TipRectWidth / 2);
                    x1x2TipRect.Y = x1x2LineEndPt.Y - 24;
                    x1x2TipRect.Width = x1x2TipRectWidth;
                    x1x2TipRect.Height = 16;
                }
                else
                {
                    x1x2TipRect.X = x1x2LineEndPt.X + ((x1x2LineStartPt.X - x1x2LineEndPt.X) / 2) - (x1x2TipRectWidth / 2);
                    x1x2TipRect.Y = x1x2LineEndPt.Y - 42;
                    x1x2TipRect.Width = x1x2TipRectWidth;
                    x1x2TipRect.Height = 16;
                }
            }
        }

        public void Draw(Graphics g)
        {
            // Three checks gate painting: data and grid must be attached, and the cursors must be
            // enabled.
            if (theOscData == null)
            {
                return;
            }

            if (theCoorGridLayer == null)
            {
                return;
            }

            if (!theOscData.EnableXCursors)
            {
                return;
            }

            int xTickMinVisible = theCoorGridLayer.XTickMinVisible;
            int xTickMaxVisible = theCoorGridLayer.XTickMaxVisible;
            // xFactor is pixels per tick. The guard below returns before it is used whenever the
            // range is empty or inverted.
            float xFactor = (float)drawRect.Width / (float)(xTickMaxVisible - xTickMinVisible);

            if (xTickMaxVisible <= xTickMinVisible)
            {
                return;
            }

            // Each cursor is sorted into one of three zones: index below the minimum (left), index
            // at or above the maximum (right), or in between (visible). The X1 and X2 updates must
            // run before the connector update, because that update reads the endpoints they set.
            // Only the both-left and both-right cases use edge labels; every mixed case centres
            // the label over the connector.
            if (theOscData.X1CursorPtIdx < xTickMinVisible)
            {
                X1_InLeftInvisibleRange_DrawParameters_Update();
                if (theOscData.X2CursorPtIdx < xTickMinVisible)
                {
                    X2_InLeftInvisibleRange_DrawParameters_Update();
                    X1X2_InLeftInvisibleRange_DrawParametersUpdate();
                }
                else if (theOscData.X2CursorPtIdx >= xTickMaxVisible)
                {
                    X2_InRightInvisibleRange_DrawParameters_Update();
                    X1X2_InVisibleRange_DrawParametersUpdate();
                }
                else
                {
                    X2_InVisibleRange_DrawParameters_Update(xTickMinVisible, xFactor);
                    X1X2_InVisibleRange_DrawParametersUpdate();
                }
            }
            else if (theOscData.X1CursorPtIdx >= xTickMaxVisible)
            {
                X1_InRightInvisibleRange_DrawParameters_Update();
                if (theOscData.X2CursorPtIdx < xTickMinVisible)
                {
                    X2_InLeftInvisibleRange_DrawParameters_Update();
                    X1X2_InVisibleRange_DrawParametersUpdate();
                }
                else if (theOscData.X2CursorPtIdx >= xTickMaxVisible)
                {
                    X2_InRightInvisibleRange_DrawParameters_Update();
                    X1X2_InRightInvisibleRange_DrawParametersUpdate();
                }
                else
                {
                    X2_InVisibleRange_DrawParameters_Update(xTickMinVisible, xFactor);
                    X1X2_InVisibleRange_DrawParametersUpdate();
                }
            }
            else
            {
                X1_InVisibleRange_DrawParameters_Update(xTickMinVisible, xFactor);
                if (theOscData.X2CursorPtIdx < xTickMinVisible)
                {
                    X2_InLeftInvisibleRange_DrawParameters_Update();
                    X1X2_InVisibleRange_DrawParametersUpdate();
                }
                else if (theOscData.X2CursorPtIdx >= xTickMaxVisible)
                {
                    X2_InRightInvisibleRange_DrawParameters_Update();
                    X1X2_InVisibleRange_DrawParametersUpdate();
                }
                else
                {
                    X2_InVisibleRange_DrawParameters_Update(xTickMinVisible, xFactor);
                    X1X2_InVisibleRange_DrawParametersUpdate();
                }
            }

            // Sets the factor that turns a sample index into the number shown. With
            // SampleTimeSetMode 0 the factor is SampleCycle, multiplied by ControlCycleRead and
            // given " ms" when view mode 1 has a valid read. With mode 1 it is SampleCycleTime in
            // ms, divided back to a unitless value for view mode 0. Any other mode leaves 1, so
            // raw counts are shown.
            float x_MultipleFactor = 1;
            string x_MultipleFactor_Unit = "";
            DriveOscilloscope.DataX.DriveOscSampleSetup sampleSetup = theOscData.OscSetup_Data.SampleSetup;
            if (sampleSetup.SampleTimeSetMode == 0)
            {
                x_MultipleFactor = sampleSetup.SampleCycle;
                if (sampleSetup.SampleTimeViewMode == 1 && sampleSetup.ControlCycleReadOK)
                {
                    x_MultipleFactor *= sampleSetup.ControlCycleRead;
                    x_MultipleFactor_Unit = " ms";
                }
            }
            else if (sampleSetup.SampleTimeSetMode == 1)
            {
                x_MultipleFactor = sampleSetup.SampleCycleTime;
                x_MultipleFactor_Unit = " ms";
                if (sampleSetup.SampleTimeViewMode == 0 && sampleSetup.ControlCycleReadOK && sampleSetup.ControlCycleRead > 0)
                {
                    x_MultipleFactor /= sampleSetup.ControlCycleRead;
                    x_MultipleFactor_Unit = "";
                }
            }

            // Uses index + 1, as the column mapping does. Example: mode 0, SampleCycle 4, view
            // mode 1, ControlCycleRead 2 gives a factor of 8; index 9 then reads "X1 = 80 ms".
            float x1_timeValue = (theOscData.X1CursorPtIdx + 1) * x_MultipleFactor;
            x1TipText = "X1 = " + x1_timeValue.ToString() + x_MultipleFactor_Unit;

            float x2_timeValue = (theOscData.X2CursorPtIdx + 1) * x_MultipleFactor;
            x2TipText = "X2 = " + x2_timeValue.ToString() + x_MultipleFactor_Unit;

            // The +1 offsets cancel here. The value is negative when X2 lies left of X1.
            float x1x2_timeValue = (theOscData.X2CursorPtIdx - theOscData.X1CursorPtIdx) * x_MultipleFactor;
            x1x2TipText = "X2-X1 = " + x1x2_timeValue.ToString() + x_MultipleFactor_Unit;

            int ySelectedChIdx = theOscData.YCursorsChIdx;
            // Channels are shown 1-based. If any lookup below fails, the label keeps its trailing
            // "= " with no value.
            x1TipText_Y = "CH" + (ySelectedChIdx + 1) + ":Y1 = ";
            x2TipText_Y = "CH" + (ySelectedChIdx + 1) + ":Y2 = ";
            DriveOscilloscope.DataX.DriveOscChParamManager chParamManager = theOscData.ChParamManager;
            DriveOscilloscope.DataX.DriveOscChannel channel = theOscData.OscSetup_Data.ChannelsSetup.GetChannel(ySelectedChIdx);
            DriveOscilloscope.DataX.DriveOscChDataGroup activeChDataGroup = theOscData.OscSampleData.GetActiveGroup();
            // A value is appended only when the channel, active data group, parameter manager,
            // channel parameter and channel data all exist, and the index lies within [0,
            // SamplePtCount).
            if (channel != null && activeChDataGroup != null && chParamManager != null)
            {
                yValueBackColor = channel.ChColor;
                DriveOscilloscope.DataX.DriveOscChParam chParam = chParamManager.GetChParamByU32Id(channel.DataSourceId);
                DriveOscilloscope.DataX.DriveOscChData chData = activeChDataGroup.GetChData(ySelectedChIdx);
                if (chParam != null && chData != null)
                {
                    Int32 x1_PtIdx = theOscData.X1CursorPtIdx;
                    if (x1_PtIdx >= 0 && x1_PtIdx < chData.SamplePtCount)
                    {
                        DriveOscilloscope.DataX.DriveOscSamplePoint samplePt = chData.SamplePoints[x1_PtIdx];
                        if (samplePt != null)
                        {
                            // The DataType code picks the sample field: one group of codes reads
                            // I32Value, code 0 reads F32Value, and a third group reads UI32Value.
                            // Any other code leaves the value blank.
                            if (chParam.DataType == 1 || chParam.DataType == 11 || chParam.DataType == 12
                                || chParam.DataType == 3 || chParam.DataType == 5)
                            {
                                x1TipText_Y += samplePt.I32Value.ToString();
                            }
                            else if (chParam.DataType == 0)
                            {
                                x1TipText_Y += samplePt.F32Value.ToString();
                            }
                            else if (chParam.DataType == 2 || chParam.DataType == 4 || chParam.DataType == 6)
                            {
                                x1TipText_Y += samplePt.UI32Value.ToString();
                            }
                        }
                    }

                    Int32 x2_PtIdx = theOscData.X2CursorPtIdx;
                    if (x2_PtIdx >= 0 && x2_PtIdx < chData.SamplePtCount)
                    {
                        DriveOscilloscope.DataX.DriveOscSamplePoint samplePt = chData.SamplePoints[x2_PtIdx];
                        if (samplePt != null)
                        {
                            if (chParam.DataType == 1 || chParam.DataType == 11 || chParam.DataType == 12
                                || chParam.DataType == 3 || chParam.DataType == 5)
                            {
                                x2TipText_Y += samplePt.I32Value.ToString();
                            }
                            else if (chParam.DataType == 0)
                            {
                                x2TipText_Y += samplePt.F32Value.ToString();
                            }
                            else if (chParam.DataType == 2 || chParam.DataType == 4 || chParam.DataType == 6)
                            {
                                x2TipText_Y += samplePt.UI32Value.ToString();
                            }
                        }
                    }
                }
            }

            // Centred text in 16 px boxes with a 12 px bold font. One pen and one brush are reused
            // by switching dash style and colour for each element.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            Font tipFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            SolidBrush solidBrush = new SolidBrush(xLineColor);
            Pen _pen = new Pen(xLineColor);

            _pen.DashStyle = DashStyle.Dash;
            _pen.Width = 1;
            g.DrawLine(_pen, x1LineStartPt, x1LineEndPt);

            // The selection fill is painted before the solid handle outline, so the outline stays
            // visible on top of it.
            if (theOscData.X1CursorSelected)
            {
                solidBrush.Color = xLineColor;
                g.FillRectangle(solidBrush, x1SelectRect);
            }

            _pen.DashStyle = DashStyle.Solid;
            _pen.Width = 1;
            g.DrawLines(_pen, x1HandlePoints);

            solidBrush.Color = xLineColor;
            g.FillRectangle(solidBrush, x1TipRect);
            solidBrush.Color = xTextColor;
            g.DrawString(x1TipText, tipFont, solidBrush, x1TipRect, stringFormat);

            solidBrush.Color = yValueBackColor;
            g.FillRectangle(solidBrush, x1TipRect_Y);
            solidBrush.Color = yValueTextColor;
            g.DrawString(x1TipText_Y, tipFont, solidBrush, x1TipRect_Y, stringFormat);

            _pen.DashStyle = DashStyle.Dash;
            _pen.Width = 1;
            g.DrawLine(_pen, x2LineStartPt, x2LineEndPt);

            if (theOscData.X2CursorSelected)
            {
                solidBrush.Color = xLineColor;
                g.FillRectangle(solidBrush, x2SelectRect);
            }

            _pen.DashStyle = DashStyle.Solid;
            _pen.Width = 1;
            g.DrawLines(_pen, x2HandlePoints);

            solidBrush.Color = xLineColor;
            g.FillRectangle(solidBrush, x2TipRect);
            solidBrush.Color = xTextColor;
            g.DrawString(x2TipText, tipFont, solidBrush, x2TipRect, stringFormat);

            solidBrush.Color = yValueBackColor;
            g.FillRectangle(solidBrush, x2TipRect_Y);
            solidBrush.Color = yValueTextColor;
            g.DrawString(x2TipText_Y, tipFont, solidBrush, x2TipRect_Y, stringFormat);

            // The connector and difference label are painted last, so where they overlap they
            // cover the cursor graphics.
            _pen.DashStyle = DashStyle.Dash;
            _pen.Width = 1;
            g.DrawLine(_pen, x1x2LineStartPt, x1x2LineEndPt);

            solidBrush.Color = xLineColor;
            g.FillRectangle(solidBrush, x1x2TipRect);
            solidBrush.Color = xTextColor;
            g.DrawString(x1x2TipText, tipFont, solidBrush, x1x2TipRect, stringFormat);

            // These drawing objects are created on every Draw call and released here.
            stringFormat.Dispose();
            tipFont.Dispose();
            solidBrush.Dispose();
            _pen.Dispose();
        }
    }
}
