/*
 * Maps one oscilloscope channel's samples to pixel positions inside a drawing rectangle, draws
 * them as a polyline with a labelled handle at the channel's zero line, and answers mouse
 * hit-tests against those pixels. Attach supplies the grid whose visible tick range sets the X and
 * Y scaling, and LoadOscData binds the channel and sizes a reusable point buffer.
 * DrawParameters_Update must run after both, and again after every resize or data change, to
 * rebuild the pixel points, the handle geometry and the pixel-to-sample lookup maps. Draw, the
 * selection and focus tests and the search methods only read that cached state. Until a layout has
 * produced curve points, Draw paints nothing and CurveCursorDataUpdate reports index -1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DriveOscilloscope.DataX;

namespace DriveOscilloscope.UI.PanesX
{
    public class CurveLayer : Layer
    {
        public CurveLayer()
        {
        }

        //------------------------------

        public void Attach(CoorGridLayer coorGridLayer)
        {
            theCoorGridLayer = coorGridLayer;
        }

        /// <summary>
        /// Binds the layer to one channel and its data, and allocates the sample-to-pixel buffer at
        /// the setup's maximum point count so later layouts reuse it. DrawParameters_Update fills
        /// only the first SamplePtCount entries, so that count must not exceed this maximum.
        /// </summary>
        public void LoadOscData(DriveOscData oscData, DriveOscChannel oscCh, DriveOscChData oscChData)
        {
            DriveOscSampleSetup smpSetup = oscData.OscSetup_Data.SampleSetup;

            theOscData = oscData;
            theOscCh = oscCh;
            theOscChData = oscChData;

            theCurvePoints_Sample = new Point[smpSetup.MaxSamplePtCount];
            for (int i = 0; i < smpSetup.MaxSamplePtCount; i++) theCurvePoints_Sample[i] = new Point();
        }

        /// <summary>
        /// Sets the channel's Selected flag from whether the mouse lies in the handle hit
        /// rectangle, which covers the handle body and the strip between it and the drawing area. A
        /// disabled channel is always deselected. The rectangle is whatever the last successful
        /// handle layout produced; before any layout it is empty and nothing is hit.
        /// </summary>
        public void SelectCurve(Point mouseLocation)
        {
            if (theOscCh == null) return;
            if (theOscCh.Enabled) theOscCh.Selected = handleHitTestRect.Contains(mouseLocation);
            else theOscCh.Selected = false;
        }

        /// <summary>
        /// Same test as SelectCurve, but it drives the hover Focused flag instead.
        /// </summary>
        public void CurveFocusUpdate(Point mouseLocation)
        {
            if (theOscCh == null) return;
            if (theOscCh.Enabled) theOscCh.Focused = handleHitTestRect.Contains(mouseLocation);
            else theOscCh.Focused = false;
        }

        /// <summary>
        /// Returns true when any pixel inside the tip's search rectangle, edges included, holds a
        /// drawn sample. Scanning goes column by column from the left, top to bottom within each
        /// column, so the leftmost hit wins. For example, a 3 by 3 rectangle at (10,10) tests
        /// (10,10), (10,11), (10,12), then (11,10). On a miss over a non-empty rectangle, the tip
        /// ends holding the bottom-right pixel with its sample cleared.
        /// </summary>
        public bool CurveDataTipUpdate(CurveDataTip dataTip)
        {
            if (theOscData == null) return false;
            if (theOscCh == null) return false;
            if (theOscChData == null) return false;
            if (theOscCh.Enabled == false) return false;
            if (theOscCh.CurveIsVisible == false) return false;
            // Fewer than two points make no line, which matches the guard in Draw.
            if (theOscChData.SamplePtCount < 2) return false;

            bool foundOne = false;

            Point pdrawPt1 = new Point(dataTip.SearchRect.Left, dataTip.SearchRect.Top);
            Point pdrawPt2 = new Point(dataTip.SearchRect.Right, dataTip.SearchRect.Bottom);
            Point pdrawPt = new Point();

            for (pdrawPt.X = pdrawPt1.X; pdrawPt.X <= pdrawPt2.X; pdrawPt.X++)
            {
                for (pdrawPt.Y = pdrawPt1.Y; pdrawPt.Y <= pdrawPt2.Y; pdrawPt.Y++)
                {
                    foundOne = SearchSamplePt(pdrawPt, dataTip);
                    if (foundOne) break;
                }
                if (foundOne) break;
            }

            return foundOne;
        }

        /// <summary>
        /// Looks up an exact pixel in the point map. The tip's DrawPt is overwritten on every
        /// probe, hit or miss. A hit whose stored sample is null still counts as found, but it
        /// leaves the index and sample as they were.
        /// </summary>
        private bool SearchSamplePt(Point drawPt, CurveDataTip dataTip)
        {
            dataTip.DrawPt = drawPt;

            if (theDrawToSamplePtDict.ContainsKey(drawPt))
            {
                DriveOscSamplePoint smpPt = theDrawToSamplePtDict[drawPt];
                if (smpPt != null)
                {
                    dataTip.SamplePtIdx = smpPt.SamplePtIdx;
                    dataTip.SamplePt.Copy(smpPt);
                }

                return true;
            }
            else
            {
                dataTip.SamplePtIdx = -1;
                dataTip.SamplePt.Clear();

                return false;
            }
        }

        /// <summary>
        /// Finds the sample nearest the mouse by column only, ignoring Y. It probes from the mouse
        /// X leftwards up to 5 pixels, clamped to drawRect.Left, and only then rightwards from X+1
        /// up to 5 pixels, clamped to drawRect.Right, so any left-side hit beats a closer right
        /// one. Example: mouse X 200 probes 200 down to 195, then 201 to 205. When nothing is
        /// found, cursorData keeps its previous values; -1 is set only before the curve has been
        /// laid out.
        /// </summary>
        public void CurveCursorDataUpdate(CurveCursorData cursorData)
        {
            if (theCurvePoints_Draw == null)
            {
                cursorData.SamplePtIdx = -1;
                return;
            }

            int xLeft = cursorData.MouseLocation.X - 5;
            if (xLeft <= drawRect.Left) xLeft = drawRect.Left;
            Point pLeft = new Point(xLeft, cursorData.MouseLocation.Y);
            int xRight = cursorData.MouseLocation.X + 5;
            if (xRight >= drawRect.Right) xRight = drawRect.Right;
            Point pRight = new Point(xRight, cursorData.MouseLocation.Y);

            bool foundOne = false;
            Point pd = cursorData.MouseLocation;
            for (pd.X = cursorData.MouseLocation.X; pd.X >= pLeft.X; pd.X--)
            {
                foundOne = SearchSamplePt(pd, cursorData);
                if (foundOne) break;
            }
            if (foundOne == false)
            {
                pd = cursorData.MouseLocation; pd.X++;
                for (; pd.X <= pRight.X; pd.X++)
                {
                    foundOne = SearchSamplePt(pd, cursorData);
                    if (foundOne) break;
                }
            }
        }

        /// <summary>
        /// Column lookup. The map holds the lowest sample index drawn in each pixel column, and
        /// DrawPt is written only on a hit.
        /// </summary>
        private bool SearchSamplePt(Point drawPt, CurveCursorData cursorData)
        {
            if (theDrawXToSamplePtIdxDict.ContainsKey(drawPt.X))
            {
                cursorData.DrawPt = drawPt;
                cursorData.SamplePtIdx = theDrawXToSamplePtIdxDict[drawPt.X];
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Same column lookup for other callers; samplePtIdx is left untouched on a miss.
        /// </summary>
        public bool SearchSamplePtIdx_ByDrawX(int drawX, ref int samplePtIdx)
        {
            if (theDrawXToSamplePtIdxDict.ContainsKey(drawX))
            {
                samplePtIdx = theDrawXToSamplePtIdxDict[drawX];
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Empties only the lookup maps. The cached pixel points stay, so Draw still paints the
        /// last curve until the next DrawParameters_Update rebuilds the maps.
        /// </summary>
        public void Clear()
        {
            theDrawToSamplePtDict.Clear();
            theDrawXToSamplePtIdxDict.Clear();
            theDrawYToSamplePtIdxDict.Clear();
        }

        /// <summary>
        /// Recomputes all cached geometry for the given rectangles in this order: the handle at the
        /// channel's zero line, then every sample's pixel position, then the lookup maps. The
        /// rectangles are stored first, but any failed guard returns before the rest, leaving the
        /// previous handle, curve points and maps in place.
        /// </summary>
        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            backRect = _backRect;
            drawRect = _drawRect;

            //=======================
            if (theOscData   == null) return;
            if (theOscCh     == null) return;
            if (theOscChData == null) return;
            if (theOscCh.Enabled == false) return;
            if (theOscCh.CurveIsVisible == false) return;
            if (theOscChData.SamplePtCount < 2) return;
            if (theCoorGridLayer == null) return;

            xMinVisible = theCoorGridLayer.XTickMinVisible;
            xMaxVisible = theCoorGridLayer.XTickMaxVisible;
            if (xMaxVisible <= xMinVisible) return;
            // X mapping: pixel = drawRect.Left + (sampleX - xMinVisible) * Width / (xMax - xMin).
            // Example: a visible range of 100..300 over a 400-pixel-wide area starting at 50 gives
            // xScale 2, so sample X 150 lands at pixel 150.
            int drawLeft_X = drawRect.Left;
            float sample_X_start_Visible = xMinVisible;
            float xScale = ((float)drawRect.Width) / (xMaxVisible - xMinVisible);
            
            yMinVisible = theCoorGridLayer.YTickMinVisible;
            yMaxVisible = theCoorGridLayer.YTickMaxVisible;
            if (yMaxVisible <= yMinVisible) return;
            // YScale is the value per grid tick, so a sample sits value / yScale tick heights from
            // the zero line. A scale within float.Epsilon of zero is rejected because it is the
            // divisor.
            yScale = theOscCh.YScale;
            if ((yScale <= float.Epsilon) && (yScale >= -float.Epsilon)) return;
            yOffset = theOscCh.YOffset;
            if (theCoorGridLayer.YTickCount <= 0) return;
            float yTick_Height = drawRect.Height / ((float)(theCoorGridLayer.YTickCount));

            // Zero-line row: the channel's YOffset placed within the visible Y range, measured up
            // from drawRect.Bottom. Example: Top 0, Height 400, visible range -100..100 and offset
            // 0 give row 400 - 400*100/200 = 200.
            int drawY_ZeroLine = drawRect.Bottom - (int)(((float)drawRect.Height) * (yOffset - yMinVisible) / (yMaxVisible - yMinVisible));
            if ((drawY_ZeroLine >= drawRect.Top) && (drawY_ZeroLine <= drawRect.Bottom))
            {
                // When the zero row lies inside the area, the handle is laid out 40 pixels left of
                // drawRect.Left on that row. It is a pentagon 60 pixels long and 24 high whose tip
                // points right at the zero row, closed by repeating its first point.
                handleLineStartPt.X = drawLeft_X - 40;
                handleLineStartPt.Y = drawY_ZeroLine;
                handleLineEndPt.X = drawLeft_X - 40;
                handleLineEndPt.Y = drawY_ZeroLine;

                // 绘制线和多边形手柄
                // 默认方式
                handlePoints[0].X = drawLeft_X - 40;
                handlePoints[0].Y = drawY_ZeroLine;
                handlePoints[1].X = handlePoints[0].X - 12;
                handlePoints[1].Y = handlePoints[0].Y - 12;
                handlePoints[2].X = handlePoints[0].X - 60;
                handlePoints[2].Y = handlePoints[0].Y - 12;
                handlePoints[3].X = handlePoints[0].X - 60;
                handlePoints[3].Y = handlePoints[0].Y + 12;
                handlePoints[4].X = handlePoints[0].X - 12;
                handlePoints[4].Y = handlePoints[0].Y + 12;
                handlePoints[5] = handlePoints[0];

                // FocusingPts
                handleFocusPoints[0].X = handlePoints[0].X + 1;
                // The focus outline is the same pentagon pushed one pixel outward at each vertex.
                handleFocusPoints[0].Y = handlePoints[0].Y;
                handleFocusPoints[1].X = handlePoints[1].X;
                handleFocusPoints[1].Y = handlePoints[1].Y - 1;
                handleFocusPoints[2].X = handlePoints[2].X - 1;
                handleFocusPoints[2].Y = handlePoints[2].Y - 1;
                handleFocusPoints[3].X = handlePoints[3].X - 1;
                handleFocusPoints[3].Y = handlePoints[3].Y + 1;
                handleFocusPoints[4].X = handlePoints[4].X;
                handleFocusPoints[4].Y = handlePoints[4].Y + 1;
                handleFocusPoints[5] = handleFocusPoints[0];

                // The active marker is a triangle just inside the tip, 10 pixels deep and 20 high.
                activePoints[0].X = handlePoints[0].X - 2;
                activePoints[0].Y = handlePoints[0].Y;
                activePoints[1].X = activePoints[0].X - 10;
                activePoints[1].Y = activePoints[0].Y - 10;
                activePoints[2].X = activePoints[0].X - 10;
                activePoints[2].Y = activePoints[0].Y + 10;
                activePoints[3] = activePoints[0];

                // handleRect is the pentagon's rectangular body, 48 by 24. The hit rectangle
                // widens it to drawRect.Left so clicks on the gap to the curve area also select.
                // The select, active and text rectangles are insets of the body.
                handleRect.X          = handlePoints[2].X;
                handleRect.Y          = handlePoints[2].Y;
                handleRect.Width      = handlePoints[1].X - handlePoints[2].X;
                handleRect.Height     = handlePoints[3].Y - handlePoints[2].Y;
                handleHitTestRect     = handleRect;
                handleHitTestRect.Width = drawLeft_X - handleHitTestRect.X;
                handleSelectRect.X    = handleRect.X + 2;
                handleSelectRect.Y    = handleRect.Y + 2;
                handleSelectRect.Width  = handleRect.Width  - 3;
                handleSelectRect.Height = handleRect.Height - 3;
                handleActiveRect        = handleSelectRect;
                handleActiveRect.Height -= 1;
                handleTextRect        = handleSelectRect;
                handleTextRect.Offset(0, 1);

                handleIsVisible = true;
            }
            else if (drawY_ZeroLine < drawRect.Top)
            {
                // With the zero row above or below the area the handle is hidden, but the curve is
                // still mapped.
                handleIsVisible = false;
            }
            else if (drawY_ZeroLine > drawRect.Top)
            {
                handleIsVisible = false;
            }

            // for curve
            DriveOscChParam oscChParam = theOscData.ChParamManager.GetChParamByU32Id(theOscCh.DataSourceId);
            // The data type comes from the channel parameter found by DataSourceId. Without one,
            // the handle is updated but the curve points and maps are not.
            if (oscChParam == null) return;

            DriveOscSamplePoint[] samplePoints = theOscChData.SamplePoints;
            int samplePointCount = theOscChData.SamplePtCount;
            Point[] sampleCurvePoints = theCurvePoints_Sample;
            
            int x = drawLeft_X;
            int y = drawY_ZeroLine;
            float sampleX = 0f;
            float sampleY = 0f;
            // Converts every live sample. Samples outside the visible X range get pixels outside
            // drawRect and are cut off by the clip in Draw.
            for (int i = 0; i < samplePointCount; i++)
            {
                sampleX = samplePoints[i].X;
                x = drawLeft_X + (int)((sampleX - sample_X_start_Visible) * xScale);

                // Integer-like types read I32Value, Float32 reads F32Value and unsigned types read
                // UI32Value. All share row = zeroRow - tickHeight * value / yScale. Example: tick
                // height 50, yScale 10 and value 20 give a row 100 pixels above the zero row.
                // Unknown types lie flat on the zero row.
                switch (oscChParam.DataType)
                {
                    case (int)DriveOscChDataType.Int32:
                    case (int)DriveOscChDataType.OctetArray16:
                    case (int)DriveOscChDataType.Int16:
                    case (int)DriveOscChDataType.Int8:
                    case (int)DriveOscChDataType.OctetArray8:
                        sampleY = samplePoints[i].I32Value;
                        y = drawY_ZeroLine - (int)(yTick_Height * sampleY / yScale);
                        break;

                    case (int)DriveOscChDataType.Float32:
                        sampleY = samplePoints[i].F32Value;
                        y = drawY_ZeroLine - (int)(yTick_Height * sampleY / yScale);
                        break;

                    case (int)DriveOscChDataType.UInt32:
                    case (int)DriveOscChDataType.UInt16:
                    case (int)DriveOscChDataType.UInt8:
                        sampleY = samplePoints[i].UI32Value;
                        y = drawY_ZeroLine - (int)(yTick_Height * sampleY / yScale);
                        break;

                    default:
                        y = drawY_ZeroLine;
                        break;
                }

                // Clamps both coordinates into the 16-bit signed range, so very large values or
                // zoomed-in views still yield bounded pixel positions.
                if (x < short.MinValue) x = short.MinValue;
                if (x > short.MaxValue) x = short.MaxValue;
                if (y < short.MinValue) y = short.MinValue;
                if (y > short.MaxValue) y = short.MaxValue;

                sampleCurvePoints[i].X = x;
                sampleCurvePoints[i].Y = y;
            }

            // theCurvePoints_Draw holds exactly the live point count that DrawLines receives. It
            // is reallocated only when that count changes and is otherwise overwritten in place.
            // Point is a struct, so its entries are copies and not shared with the sample buffer.
            if (theCurvePoints_Draw == null)
            {
                theCurvePoints_Draw = new Point[samplePointCount];
                for (int i = 0; i < samplePointCount; i++)
                {
                    theCurvePoints_Draw[i] = new Point();
                    theCurvePoints_Draw[i] = theCurvePoints_Sample[i];
                }
            }
            else if (theCurvePoints_Draw.Length != samplePointCount)
            {
                theCurvePoints_Draw = new Point[samplePointCount];
                for (int i = 0; i < samplePointCount; i++)
                {
                    theCurvePoints_Draw[i] = new Point();
                    theCurvePoints_Draw[i] = theCurvePoints_Sample[i];
                }
            }
            else
            {
                for (int i = 0; i < samplePointCount; i++) theCurvePoints_Draw[i] = theCurvePoints_Sample[i];
            }

            DrawToSamplePtMapping_Update(theCurvePoints_Draw, samplePoints, samplePointCount);
        }

        /// <summary>
        /// Rebuilds the pixel lookups from scratch. Only the first sample to reach a given pixel,
        /// column or row is kept: when samples 4 and 5 both land in column 120, column 120 maps to
        /// 4.
        /// </summary>
        private void DrawToSamplePtMapping_Update(Point[] drawPoints, DriveOscSamplePoint[] samplePoints, int samplePtCnt)
        {
            theDrawToSamplePtDict.Clear();
            theDrawXToSamplePtIdxDict.Clear();
            theDrawYToSamplePtIdxDict.Clear();

            for (int i = 0; i < samplePtCnt; i++)
            {
                if (theDrawToSamplePtDict.ContainsKey(drawPoints[i]) == false)
                {
                    theDrawToSamplePtDict.Add(drawPoints[i], samplePoints[i]);
                }

                if (theDrawXToSamplePtIdxDict.ContainsKey(drawPoints[i].X) == false)
                {
                    theDrawXToSamplePtIdxDict.Add(drawPoints[i].X, i);
                }

                if (theDrawYToSamplePtIdxDict.ContainsKey(drawPoints[i].Y) == false)
                {
                    theDrawYToSamplePtIdxDict.Add(drawPoints[i].Y, i);
                }
            }
        }

        /// <summary>
        /// Paints the cached curve and handle without any mapping, so stale geometry is drawn until
        /// DrawParameters_Update runs again.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (theOscData     == null) return;
            if (theOscCh       == null) return;
            if (theOscChData   == null) return;
            if (theOscCh.Enabled      == false) return;
            if (theOscCh.CurveIsVisible == false) return;
            if (theOscChData.SamplePtCount < 2) return;
            if (theCurvePoints_Draw == null) return;
            if (theCurvePoints_Draw.Length < 2) return;

            DriveOscChannelsSetup channelsSetup = theOscData.OscSetup_Data.ChannelsSetup;

            curveLineColor = theOscCh.ChColor;

            // 绘制曲线
            Rectangle rectCurve = drawRect; rectCurve.Height += 1;
            // The clip is the drawing area plus one row, because Rectangle.Bottom is exclusive and
            // the zero row or clamped points can sit exactly on it. Afterwards the clip is widened
            // to backRect, since the handle lies left of drawRect.
            g.SetClip(rectCurve);
            Pen pen = new Pen(curveLineColor);
            pen.Width = (float)curveLineWidth;

            g.DrawLines(pen, theCurvePoints_Draw);

            pen.Dispose();
            g.SetClip(backRect);

            if (handleIsVisible == false) return;

            // 绘制手柄
            StringFormat fmt_Note = new StringFormat();
            fmt_Note.Alignment = StringAlignment.Center;
            fmt_Note.LineAlignment = StringAlignment.Center;
            Font fnt_Note = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            SolidBrush brh_Note = new SolidBrush(curveLineColor);

            // Handle drawing order: the dashed zero-line segment, the filled body if selected, the
            // outline, the focus outline, the label, then the active-channel marker.
            pen = new Pen(curveLineColor);
            pen.DashStyle = DashStyle.Dash;
            pen.Width = 1.0F;
            g.DrawLine(pen, handleLineStartPt, handleLineEndPt);
            if (theOscCh.Selected)
            {
                brh_Note.Color = curveLineColor;
                g.FillRectangle(brh_Note, handleSelectRect);
            }

            pen.DashStyle = DashStyle.Solid;
            pen.Width = 1.0F;
            g.DrawLines(pen, handlePoints);
            if (theOscCh.Focused)
            {
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1.0F;
                g.DrawLines(pen, handleFocusPoints);
            }

            string szIndex = "CH" + theOscCh.ID.ToString();
            // A selected handle has its body filled in the channel colour, so the label switches
            // to black to stay readable.
            brh_Note.Color = (theOscCh.Selected == true) ? Color.Black : curveLineColor;

            // 将文本以 左右方向, 上下方向对齐方式绘制到指定矩形
            g.DrawString(szIndex, fnt_Note, brh_Note, handleTextRect, fmt_Note);

            // The active channel gets the filled triangle. Its body is outlined only when it is
            // not selected, since a selected body is already filled.
            if (channelsSetup.ActiveChIdx == theOscCh.Index)
            {
                brh_Note.Color = curveLineColor;
                g.FillPolygon(brh_Note, activePoints);

                if (theOscCh.Selected == false)
                {
                    pen.DashStyle = DashStyle.Solid;
                    pen.Width = 1.0F;
                    g.DrawRectangle(pen, handleActiveRect);
                }
            }

            fmt_Note.Dispose();
            fnt_Note.Dispose();
            brh_Note.Dispose();
            pen.Dispose();
        }

        //============================

        private DriveOscData        theOscData    = null;
        private DriveOscChannel     theOscCh      = null;
        private DriveOscChData      theOscChData  = null;

        private CoorGridLayer       theCoorGridLayer  = null;

        /// <summary>
        /// Visible tick range and Y parameters, copied from the grid and the channel at the last
        /// layout.
        /// </summary>
        private int                 xMinVisible;
        private int                 xMaxVisible;
        private int                 yOffset;
        private int                 yMinVisible;
        private int                 yMaxVisible;
        private float               yScale;

        private Rectangle           backRect              = new Rectangle();
        private Rectangle           drawRect              = new Rectangle();

        private bool                handleIsVisible = false;
        private Point               handleLineStartPt = new Point();
        private Point               handleLineEndPt   = new Point();
        private Rectangle           handleRect        = new Rectangle();
        private Rectangle           handleTextRect    = new Rectangle();
        private Rectangle           handleHitTestRect = new Rectangle();
        private Rectangle           handleSelectRect  = new Rectangle();
        private Rectangle           handleActiveRect  = new Rectangle();
        private Point[]             handlePoints       = new Point[6];
        private Point[]             handleFocusPoints  = new Point[6];
        private Point[]             activePoints       = new Point[4];

        /// <summary>
        /// The sample buffer sized to the maximum point count, and its trimmed copy that is drawn
        /// and indexed.
        /// </summary>
        private Point[]             theCurvePoints_Sample;
        private Point[]             theCurvePoints_Draw;

        /// <summary>
        /// Pixel-to-sample maps rebuilt on each layout, keyed by a whole pixel, a single column or
        /// a single row.
        /// </summary>
        private Dictionary<Point, DriveOscSamplePoint> theDrawToSamplePtDict 
            = new Dictionary<Point, DriveOscSamplePoint>();

        private Dictionary<int, int> theDrawXToSamplePtIdxDict 
            = new Dictionary<int, int>();

        private Dictionary<int, int> theDrawYToSamplePtIdxDict 
            = new Dictionary<int, int>();

        private int                 curveLineWidth = 1;
        private Color               curveLineColor = Color.White;
    }
}
