/*
 * Converts one oscilloscope channel's sample points into screen coordinates inside a plot
 * rectangle. It draws them as a polyline, plus a labelled handle at the channel's Y offset just
 * left of the plot, and keeps lookup tables from screen pixels back to samples for data tips and
 * cursors. The expected order is Attach with the grid layer, LoadOscData, then
 * DrawParameters_Update whenever the rectangles or scaling change, and then Draw. Selection,
 * focus, data-tip and cursor lookups all read the handle geometry, draw points and tables left by
 * the last successful DrawParameters_Update.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DriveOscilloscope.Data;

namespace DriveOscilloscope.UI.Panes
{
    public class CurveLayer : Layer
    {
        /// <summary>
        /// Channel, its data and the owning data set are held together from LoadOscData; most
        /// methods do nothing while any of them is null.
        /// </summary>
        private DriveOscData theOscData;
        private DriveOscChannel theOscCh;
        private DriveOscChData theOscChData;

        /// <summary>
        /// Supplies the visible X and Y tick ranges and the Y tick count that define the mapping
        /// from sample values to pixels.
        /// </summary>
        private CoorGridLayer theCoorGridLayer;

        private int xMinVisible;
        private int xMaxVisible;

        /// <summary>
        /// yOffset is the channel value placed at the handle's height, and yScale is the value
        /// spanned by one Y tick spacing, both copied from the channel on each update.
        /// </summary>
        private int yOffset;
        private int yMinVisible;
        private int yMaxVisible;
        private float yScale;

        private bool handleIsVisible;
        /// <summary>
        /// Closed pentagon outline of the handle, with the last point repeating the first so
        /// DrawLines closes the shape.
        /// </summary>
        private Point[] handlePoints = new Point[6];
        /// <summary>
        /// Same pentagon pushed out by one pixel, drawn as a second outline when the channel has
        /// focus.
        /// </summary>
        private Point[] handleFocusPoints = new Point[6];
        /// <summary>
        /// Closed triangle drawn filled at the handle's tip when this channel is the active one.
        /// </summary>
        private Point[] activePoints = new Point[4];

        private Point handleLineStartPt;
        private Point handleLineEndPt;
        private Rectangle handleRect;
        private Rectangle handleTextRect;

        /// <summary>
        /// handleHitTestRect covers the handle and the gap up to the plot's left edge for mouse
        /// tests; handleSelectRect and handleActiveRect are insets used for the selected fill and
        /// active outline.
        /// </summary>
        private Rectangle handleHitTestRect;
        private Rectangle handleSelectRect;
        private Rectangle handleActiveRect;

        /// <summary>
        /// Sample-sized buffer that the update loop fills first; its contents are then copied into
        /// the draw array, which is sized to the exact sample count as DrawLines needs.
        /// </summary>
        private Point[] theCurvePoints_Sample;
        private Point[] theCurvePoints_Draw;

        private Rectangle backRect;
        private Rectangle drawRect;

        /// <summary>
        /// Maps an exact screen point to its sample; when several samples land on the same pixel,
        /// the first one in sample order is kept.
        /// </summary>
        private Dictionary<Point, DriveOscSamplePoint> theDrawToSamplePtDict
            = new Dictionary<Point, DriveOscSamplePoint>();

        /// <summary>
        /// Maps a pixel column to the first sample index drawn in that column, used by cursor
        /// searches that ignore Y.
        /// </summary>
        private Dictionary<int, int> theDrawXToSamplePtIdxDict
            = new Dictionary<int, int>();

        /// <summary>
        /// Maps a pixel row to the first sample index drawn in that row, filled by the same pass as
        /// the other two tables.
        /// </summary>
        private Dictionary<int, int> theDrawYToSamplePtIdxDict
            = new Dictionary<int, int>();

        private int curveLineWidth = 1;
        private Color curveLineColor = Color.White;

        public CurveLayer()
        {
        }

        public void Attach(CoorGridLayer coorGridLayer)
        {
            this.theCoorGridLayer = coorGridLayer;
        }

        /// <summary>
        /// The point buffer is sized by MaxSamplePtCount, so the later update loop relies on
        /// SamplePtCount never exceeding that maximum.
        /// </summary>
        public void LoadOscData(DriveOscData oscData, DriveOscChannel oscCh, DriveOscChData oscChData)
        {
            DriveOscSampleSetup sampleSetup = oscData.OscSetup_Data.SampleSetup;

            this.theOscData = oscData;
            this.theOscCh = oscCh;
            this.theOscChData = oscChData;

            theCurvePoints_Sample = new Point[sampleSetup.MaxSamplePtCount];
            for (int pIdx = 0; pIdx < sampleSetup.MaxSamplePtCount; pIdx++)
            {
                theCurvePoints_Sample[pIdx] = new Point();
            }
        }

        /// <summary>
        /// Hit testing uses the handle rectangle from the last DrawParameters_Update, so a call
        /// before any update tests against an empty rectangle.
        /// </summary>
        public void SelectCurve(Point mouseLocation)
        {
            if (theOscCh == null)
            {
                return;
            }

            if (theOscCh.Enabled)
            {
                theOscCh.Selected = handleHitTestRect.Contains(mouseLocation);
            }
            else
            {
                theOscCh.Selected = false;
            }
        }

        public void CurveFocusUpdate(Point mouseLocation)
        {
            if (theOscCh == null)
            {
                return;
            }

            if (theOscCh.Enabled)
            {
                theOscCh.Focused = handleHitTestRect.Contains(mouseLocation);
            }
            else
            {
                theOscCh.Focused = false;
            }
        }

        /// <summary>
        /// Returns true only when some pixel in the tip's search rectangle is exactly a drawn
        /// sample point, after the same guards that Draw and DrawParameters_Update apply.
        /// </summary>
        public bool CurveDataTipUpdate(CurveDataTip dataTip)
        {
            if (theOscData == null)
            {
                return false;
            }

            if (theOscCh == null)
            {
                return false;
            }

            if (theOscChData == null)
            {
                return false;
            }

            if (theOscCh.Enabled == false)
            {
                return false;
            }

            if (theOscCh.CurveIsVisible == false)
            {
                return false;
            }

            if (theOscChData.SamplePtCount < 2)
            {
                return false;
            }

            bool hit = false;

            Point foundPt = new Point(dataTip.SearchRect.Left, dataTip.SearchRect.Top);
            Point lastPt = new Point(dataTip.SearchRect.Right, dataTip.SearchRect.Bottom);

            foundPt = dataTip.SearchRect.Location;
            // Scans column by column from left to right and top to bottom within each column, with
            // Right and Bottom included; the first matching pixel stops both loops and its sample
            // is left in the tip.
            while (foundPt.X <= lastPt.X)
            {
                foundPt.Y = dataTip.SearchRect.Top;
                while (foundPt.Y <= lastPt.Y)
                {
                    if (SearchSamplePt(foundPt, dataTip))
                    {
                        hit = true;
                        break;
                    }

                    foundPt.Y++;
                }

                if (hit)
                {
                    break;
                }

                foundPt.X++;
            }

            return hit;
        }

        /// <summary>
        /// Always records the tested pixel in the tip; on a miss it resets the index to -1 and
        /// clears the sample, so after a failed scan the tip holds the last pixel tried and no
        /// sample.
        /// </summary>
        private bool SearchSamplePt(Point drawPt, CurveDataTip dataTip)
        {
            dataTip.DrawPt = drawPt;

            if (theDrawToSamplePtDict.ContainsKey(drawPt))
            {
                DriveOscSamplePoint samplePt = theDrawToSamplePtDict[drawPt];
                // A null sample still counts as a hit, but the tip's index and sample stay as they
                // were.
                if (samplePt != null)
                {
                    dataTip.SamplePtIdx = samplePt.SamplePtIdx;
                    dataTip.SamplePt.Copy(samplePt);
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
        /// Finds the nearest pixel column within five pixels that has a drawn sample, trying the
        /// mouse column and leftward first and then rightward. For example, with the mouse at X 203
        /// and the plot starting at 200, columns 203, 202, 201 and 200 are tried, then 204 through
        /// 208.
        /// </summary>
        public void CurveCursorDataUpdate(CurveCursorData cursorData)
        {
            if (theCurvePoints_Draw == null)
            {
                cursorData.SamplePtIdx = -1;
                return;
            }

            int searchMaxDeltaX = 5;

            int testMinDrawX = cursorData.MouseLocation.X - searchMaxDeltaX;
            // Limits the search to the plot rectangle's horizontal edges, with both edges
            // themselves included.
            if (testMinDrawX <= drawRect.Left)
            {
                testMinDrawX = drawRect.Left;
            }
            Point testMinDrawPt = new Point(testMinDrawX, cursorData.MouseLocation.Y);

            int testMaxDrawX = cursorData.MouseLocation.X + searchMaxDeltaX;
            if (testMaxDrawX >= drawRect.Right)
            {
                testMaxDrawX = drawRect.Right;
            }
            Point testMaxDrawPt = new Point(testMaxDrawX, cursorData.MouseLocation.Y);

            bool hit = false;

            Point foundDrawPt = cursorData.MouseLocation;
            while (foundDrawPt.X >= testMinDrawPt.X)
            {
                if (SearchSamplePt(foundDrawPt, cursorData))
                {
                    hit = true;
                    break;
                }

                foundDrawPt.X--;
            }

            // If neither direction finds a column, cursorData keeps whatever index and point it
            // held before; only a missing draw array forces the index to -1.
            if (hit == false)
            {
                foundDrawPt = cursorData.MouseLocation;
                foundDrawPt.X++;
                while (foundDrawPt.X <= testMaxDrawPt.X)
                {
                    if (SearchSamplePt(foundDrawPt, cursorData))
                    {
                        hit = true;
                        break;
                    }

                    foundDrawPt.X++;
                }
            }
        }

        /// <summary>
        /// Only the X of the tested point matters, so DrawPt keeps the mouse's Y rather than the
        /// curve's Y.
        /// </summary>
        private bool SearchSamplePt(Point drawPt, CurveCursorData cursorData)
        {
            if (theDrawXToSamplePtIdxDict.ContainsKey(drawPt.X))
            {
                cursorData.DrawPt = drawPt;
                cursorData.SamplePtIdx = theDrawXToSamplePtIdxDict[drawPt.X];
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false and leaves samplePtIdx unchanged when no sample was drawn in that column.
        /// </summary>
        public bool SearchSamplePtIdx_ByDrawX(int drawX, ref int samplePtIdx)
        {
            if (theDrawXToSamplePtIdxDict.ContainsKey(drawX))
            {
                samplePtIdx = theDrawXToSamplePtIdxDict[drawX];
                return true;
            }

            return false;
        }

        /// <summary>
        /// Empties only the lookup tables; draw points and handle geometry remain, so Draw can
        /// still paint the last curve while lookups find nothing.
        /// </summary>
        public void Clear()
        {
            theDrawToSamplePtDict.Clear();
            theDrawXToSamplePtIdxDict.Clear();
            theDrawYToSamplePtIdxDict.Clear();
        }

        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            // Rectangles are stored before any guard, so Draw's clipping follows the newest layout
            // even when an early return leaves the previous curve points and tables in place.
            backRect = _backRect;
            drawRect = _drawRect;

            if (theOscData == null)
            {
                return;
            }

            if (theOscCh == null)
            {
                return;
            }

            if (theOscChData == null)
            {
                return;
            }

            if (theOscCh.Enabled == false)
            {
                return;
            }

            if (theOscCh.CurveIsVisible == false)
            {
                return;
            }

            if (theOscChData.SamplePtCount < 2)
            {
                return;
            }

            if (theCoorGridLayer == null)
            {
                return;
            }

            #region X方向绘制范围
            xMinVisible = theCoorGridLayer.XTickMinVisible;
            xMaxVisible = theCoorGridLayer.XTickMaxVisible;

            // An empty or reversed visible range would give a zero or negative divisor for the X
            // scale.
            if (xMaxVisible <= xMinVisible)
            {
                return;
            }

            int xDrawStart = drawRect.Left;
            float xValueStart = xMinVisible;
            // Pixels per X unit: with an 800-pixel-wide plot and a visible range of 0 to 400,
            // xScale is 2, so a sample at X 150 lands 300 pixels right of the left edge.
            float xScale = (float)drawRect.Width / (float)(xMaxVisible - xMinVisible);
            #endregion

            #region Y方向绘制范围
            yMinVisible = theCoorGridLayer.YTickMinVisible;
            yMaxVisible = theCoorGridLayer.YTickMaxVisible;

            if (yMaxVisible <= yMinVisible)
            {
                return;
            }

            // A yScale within float.Epsilon of zero would make the later division by yScale blow
            // up, so the update stops there.
            yScale = theOscCh.YScale;
            if ((yScale <= float.Epsilon)
                && (yScale >= -float.Epsilon))
            {
                return;
            }

            yOffset = theOscCh.YOffset;

            if (theCoorGridLayer.YTickCount <= 0)
            {
                return;
            }

            // Pixels per tick: a 400-pixel-high plot with 8 ticks gives 50 pixels per yScale of
            // value.
            float yDrawScale = (float)drawRect.Height / (float)theCoorGridLayer.YTickCount;
            #endregion

            #region 波形滑块hit测试和绘图区域参数
            // Places the channel's offset value on screen: with Bottom 500, Height 400, a visible
            // range of -200 to 200 and yOffset 0, offsetDrawY is 500 - 400 * 200 / 400 = 300.
            int offsetDrawY = drawRect.Bottom - ((int)((float)drawRect.Height * (float)(yOffset - yMinVisible) / (yMaxVisible - yMinVisible)));

            // The handle is laid out only while its line falls within the plot's vertical extent;
            // otherwise it is hidden and keeps its previous geometry.
            if ((offsetDrawY >= drawRect.Top)
                && (offsetDrawY <= drawRect.Bottom))
            {
                handleLineStartPt.X = xDrawStart - 40;
                handleLineStartPt.Y = offsetDrawY;
                handleLineEndPt.X = xDrawStart - 40;
                handleLineEndPt.Y = offsetDrawY;

                // The pentagon's tip sits 40 pixels left of the plot at the offset height, and its
                // body reaches 60 pixels further left and spans 12 pixels above and below.
                handlePoints[0].X = xDrawStart - 40;
                handlePoints[0].Y = offsetDrawY;

                handlePoints[1].X = handlePoints[0].X - 12;
                handlePoints[1].Y = handlePoints[0].Y - 12;

                handlePoints[2].X = handlePoints[0].X - 60;
                handlePoints[2].Y = handlePoints[0].Y - 12;

                handlePoints[3].X = handlePoints[0].X - 60;
                handlePoints[3].Y = handlePoints[0].Y + 12;

                handlePoints[4].X = handlePoints[0].X - 12;
                handlePoints[4].Y = handlePoints[0].Y + 12;

                handlePoints[5] = handlePoints[0];

                handleFocusPoints[0].X = handlePoints[0].X + 1;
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

                activePoints[0].X = handlePoints[0].X - 2;
                activePoints[0].Y = handlePoints[0].Y;

                activePoints[1].X = activePoints[0].X - 10;
                activePoints[1].Y = activePoints[0].Y - 10;

                activePoints[2].X = activePoints[0].X - 10;
                activePoints[2].Y = activePoints[0].Y + 10;

                activePoints[3] = activePoints[0];

                // handleRect spans from the pentagon's left corners to the start of the tip,
                // giving a 48 by 24 box for the label.
                handleRect.X = handlePoints[2].X;
                handleRect.Y = handlePoints[2].Y;
                handleRect.Width = handlePoints[1].X - handlePoints[2].X;
                handleRect.Height = handlePoints[3].Y - handlePoints[2].Y;

                // Widening to the plot's left edge makes the hit area also cover the tip and the
                // 40-pixel gap, so clicking anywhere along the handle's row there selects it.
                handleHitTestRect = handleRect;
                handleHitTestRect.Width = xDrawStart - handleHitTestRect.X;

                // Inset by 2 on the top-left and by 1 on the bottom-right so the selected fill
                // stays inside the outline.
                handleSelectRect.X = handleRect.X + 2;
                handleSelectRect.Y = handleRect.Y + 2;
                handleSelectRect.Width = handleRect.Width - 3;
                handleSelectRect.Height = handleRect.Height - 3;

                handleActiveRect = handleSelectRect;
                handleActiveRect.Height -= 1;

                handleTextRect = handleSelectRect;
                handleTextRect.Offset(0, 1);

                handleIsVisible = true;
            }
            else if (offsetDrawY < drawRect.Top)
            {
                handleIsVisible = false;
            }
            else if (offsetDrawY > drawRect.Bottom)
            {
                handleIsVisible = false;
            }
            #endregion

            #region 波形绘制参数
            //波形所在通道参数
            DriveOscChParam chParam = theOscData.ChParamManager.GetChParamByU32Id(theOscCh.DataSourceId);
            // Without a matching channel parameter the data type is unknown, so the curve points
            // and lookup tables from the previous update are kept.
            if (chParam == null)
            {
                return;
            }

            //采样点
            DriveOscSamplePoint[] samplePts = theOscChData.SamplePoints;
            int samplePtCnt = theOscChData.SamplePtCount;

            //采样坐标
            Point[] samplePoints = theCurvePoints_Sample;

            //计算采样坐标
            int currDrawX = xDrawStart;
            int currDrawY = offsetDrawY;

            float xValue = 0;
            float yValue = 0;

            // Each sample's Y is measured in tick spacings from the offset line and drawn upward:
            // with yOffset line at 300, yDrawScale 50 and yScale 10, a value of 20 lands at 300 -
            // 50 * 20 / 10 = 200.
            for (int sampPtIdx = 0; sampPtIdx < samplePtCnt; sampPtIdx++)
            {
                xValue = samplePts[sampPtIdx].X;
                currDrawX = xDrawStart + (int)((xValue - xValueStart) * xScale);

                // Type 0 reads the float field, types 1 to 3 read the integer field, and any other
                // type draws a flat line at the offset height.
                switch (chParam.DataType)
                {
                    case 0:
                        {
                            yValue = samplePts[sampPtIdx].F32Value;
                            currDrawY = offsetDrawY - ((int)(yDrawScale * yValue / yScale));
                            break;
                        }

                    case 1:
                    case 2:
                    case 3:
                        {
                            yValue = samplePts[sampPtIdx].I32Value;
                            currDrawY = offsetDrawY - ((int)(yDrawScale * yValue / yScale));
                            break;
                        }

                    default:
                        {
                            currDrawY = offsetDrawY;
                            break;
                        }
                }

                //防止grph.DrawLines时内存溢出
                if (currDrawX <= Int16.MinValue)
                {
                    currDrawX = Int16.MinValue;
                }

                if (currDrawX >= Int16.MaxValue)
                {
                    currDrawX = Int16.MaxValue;
                }

                if (currDrawY <= Int16.MinValue)
                {
                    currDrawY = Int16.MinValue;
                }

                if (currDrawY >= Int16.MaxValue)
                {
                    currDrawY = Int16.MaxValue;
                }

                // After clamping, a sample computed at X 40000 is stored at 32767, so far
                // off-screen points stay within Int16 range while keeping their direction from the
                // plot.
                samplePoints[sampPtIdx].X = currDrawX;
                samplePoints[sampPtIdx].Y = currDrawY;
            }

            #region 绘制屏幕坐标
            // The draw array is reallocated only when the sample count changes; otherwise it is
            // overwritten in place, since DrawLines draws every element of the array it gets.
            if (theCurvePoints_Draw == null)
            {
                theCurvePoints_Draw = new Point[samplePtCnt];
                for (int drawPtIdx = 0; drawPtIdx < samplePtCnt; drawPtIdx++)
                {
                    theCurvePoints_Draw[drawPtIdx] = new Point();
                    theCurvePoints_Draw[drawPtIdx] = theCurvePoints_Sample[drawPtIdx];
                }
            }
            else if (theCurvePoints_Draw.Length != samplePtCnt)
            {
                theCurvePoints_Draw = new Point[samplePtCnt];
                for (int drawPtIdx = 0; drawPtIdx < samplePtCnt; drawPtIdx++)
                {
                    theCurvePoints_Draw[drawPtIdx] = new Point();
                    theCurvePoints_Draw[drawPtIdx] = theCurvePoints_Sample[drawPtIdx];
                }
            }
            else
            {
                for (int drawPtIdx = 0; drawPtIdx < samplePtCnt; drawPtIdx++)
                {
                    theCurvePoints_Draw[drawPtIdx] = theCurvePoints_Sample[drawPtIdx];
                }
            }
            #endregion

            #region 绘制屏幕坐标 - 采样数据映射
            // The lookup tables are rebuilt from the draw points just copied, so lookups always
            // match what Draw will paint.
            DrawToSamplePtMapping_Update(theCurvePoints_Draw, samplePts, samplePtCnt);
            #endregion
            #endregion
        }

        /// <summary>
        /// Each table keeps the first sample for a repeated key, so the earliest sample on a pixel,
        /// column or row wins.
        /// </summary>
        private void DrawToSamplePtMapping_Update(Point[] drawPoints,
            DriveOscSamplePoint[] samplePoints, int samplePtCnt)
        {
            //调整显示参数时，需要清空映射，必须执行下面这三句
            theDrawToSamplePtDict.Clear();
            theDrawXToSamplePtIdxDict.Clear();
            theDrawYToSamplePtIdxDict.Clear();

            for (int drawPtIdx = 0; drawPtIdx < samplePtCnt; drawPtIdx++)
            {
                if (!theDrawToSamplePtDict.ContainsKey(drawPoints[drawPtIdx]))
                {
                    theDrawToSamplePtDict.Add(drawPoints[drawPtIdx], samplePoints[drawPtIdx]);
                }

                if (!theDrawXToSamplePtIdxDict.ContainsKey(drawPoints[drawPtIdx].X))
                {
                    theDrawXToSamplePtIdxDict.Add(drawPoints[drawPtIdx].X, drawPtIdx);
                }

                if (!theDrawYToSamplePtIdxDict.ContainsKey(drawPoints[drawPtIdx].Y))
                {
                    theDrawYToSamplePtIdxDict.Add(drawPoints[drawPtIdx].Y, drawPtIdx);
                }
            }
        }

        /// <summary>
        /// Draws nothing unless the same conditions as DrawParameters_Update hold and at least two
        /// draw points exist, since DrawLines needs two or more points.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (theOscData == null)
            {
                return;
            }

            if (theOscCh == null)
            {
                return;
            }

            if (theOscChData == null)
            {
                return;
            }

            if (theOscCh.Enabled == false)
            {
                return;
            }

            if (theOscCh.CurveIsVisible == false)
            {
                return;
            }

            if (theOscChData.SamplePtCount < 2)
            {
                return;
            }

            if (theCurvePoints_Draw == null)
            {
                return;
            }

            if (theCurvePoints_Draw.Length < 2)
            {
                return;
            }

            DriveOscChannelsSetup chSetup = theOscData.OscSetup_Data.ChannelsSetup;

            // The channel colour is read at each draw, so a colour change shows without a new
            // DrawParameters_Update.
            curveLineColor = theOscCh.ChColor;

            Rectangle drawClipRect = drawRect;
            // One extra row keeps points that sit exactly on the plot's bottom edge visible, since
            // the clip region excludes a rectangle's Bottom row.
            drawClipRect.Height += 1;
            g.SetClip(drawClipRect);

            Pen pen = new Pen(curveLineColor);
            pen.Width = curveLineWidth;
            g.DrawLines(pen, theCurvePoints_Draw);
            pen.Dispose();

            // Widening the clip to the back rectangle lets the handle, which lies left of the
            // plot, be drawn.
            g.SetClip(backRect);

            if (handleIsVisible == false)
            {
                return;
            }

            //绘制滑块
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;

            Font strFont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            SolidBrush brush = new SolidBrush(curveLineColor);
            pen = new Pen(curveLineColor);

            //绘制滑块辅助线
            pen.DashStyle = DashStyle.Dash;
            pen.Width = 1;
            g.DrawLine(pen, handleLineStartPt, handleLineEndPt);

            //绘制滑块
            if (theOscCh.Selected)
            {
                brush.Color = curveLineColor;
                // A selected handle is filled with the channel colour, which is why the label text
                // below switches to black.
                g.FillRectangle(brush, handleSelectRect);
            }

            pen.DashStyle = DashStyle.Solid;
            pen.Width = 1;
            g.DrawLines(pen, handlePoints);

            //绘制滑块焦点状态
            if (theOscCh.Focused)
            {
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1;
                g.DrawLines(pen, handleFocusPoints);
            }

            //绘制通道序号
            string strChIdx = "CH" + theOscCh.ID;
            // The label is the channel ID prefixed with CH, centred in a box shifted down one
            // pixel from the selection fill.
            brush.Color = theOscCh.Selected ? Color.Black : curveLineColor;
            g.DrawString(strChIdx, strFont, brush, handleTextRect, strFormat);

            //绘制活动状态
            if (chSetup.ActiveChIdx == theOscCh.Index)
            {
                // The active channel gets a filled triangle at the handle's tip, plus a solid
                // outline when the handle is not already filled as selected.
                brush.Color = curveLineColor;
                g.FillPolygon(brush, activePoints);

                if (theOscCh.Selected == false)
                {
                    //绘制滑块闪烁框
                    pen.DashStyle = DashStyle.Solid;
                    pen.Width = 1;
                    g.DrawRectangle(pen, handleActiveRect);
                }
            }

            strFormat.Dispose();
            strFont.Dispose();
            brush.Dispose();
            pen.Dispose();
        }
    }
}
