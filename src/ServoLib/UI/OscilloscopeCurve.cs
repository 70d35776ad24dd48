/*
 * Draws several channels of sampled data as polylines inside a central plot rectangle, with axis
 * bands around it, a dashed grid, a trigger marker, two pairs of draggable reference lines and a
 * hover tooltip. Callers configure it through the public Set and Enable methods, which store state
 * and call Redraw. Redraw rebuilds every rectangle, label and pixel coordinate in
 * DrawParameters_Update and then invalidates, so Paint only reads geometry that is already cached,
 * under the same lock. Zooming and panning are not applied here: wheel and drag gestures in the
 * plot raise XAxisZoom and AxisMove, and the handler is expected to supply new ranges. Reference
 * lines snap to sample indices through pixel-to-index tables that are rebuilt after every
 * coordinate pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ServoLib.Language;

namespace ServoLib.UI
{
    /// <summary>
    /// All layout, axis, channel and reference-line state lives in private fields at the end of the
    /// class. Geometry is derived from those fields in DrawParameters_Update, and drawing code only
    /// reads that derived geometry.
    /// </summary>
    public class OscilloscopeCurve : UserControl
    {
        /// <summary>
        /// The order matters. InitializeComponent attaches the Paint, mouse, key and SizeChanged
        /// handlers, and Initialize sets the paint styles and loads localized text.
        /// hasBeenInitialized is raised only after both, so the SizeChanged handler does nothing
        /// until construction is complete. The final DrawParameters_Update call builds the first
        /// layout, because no Redraw has run yet.
        /// </summary>
        public OscilloscopeCurve()
        {
            InitializeComponent();

            Initialize();

            hasBeenInitialized = true;

            DrawParameters_Update();
        }

        /// <summary>
        /// Holds the state of one reference line. It keeps its flags, the sample index it is
        /// snapped to, and the sample value copied into whichever typed field matches the channel's
        /// data type. It also keeps the pixel geometry: line endpoints, a three-point triangular
        /// handle and a square hit rectangle. DrawXReferenceLines and DrawYReferenceLines recompute
        /// that geometry on every paint, and mouse-down hit testing uses HandleRect.
        /// </summary>
        public class RefLineInfo
        {
            private float refValueFloat;
            private int refValueInt32;
            private uint refValueUInt32;
            private uint refValueBit;
            private Point startPoint;
            private Point endPoint;
            /// <summary>
            /// Allocated once with three elements, which the draw methods overwrite in place as
            /// indices 0 to 2. An array assigned through the property must keep at least three
            /// entries.
            /// </summary>
            private Point[] handlePoints;
            private Rectangle handleRect;

            private bool enabled = false;
            private bool selected = false;
            private bool focused = false;
            private Color lineColor = Color.Teal;
            private int channelIndex = -1;  // 触发线或参考线所属的数据通道，仅在“Y参考线”中起作用
            private int dataIndex = -1;  // 触发线或参考线所在的数据点索引值

            public RefLineInfo()
            {
                startPoint = new Point();
                endPoint = new Point();
                handlePoints = new Point[3];
                handleRect = new Rectangle();
            }

            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }

            public bool Selected
            {
                get { return selected; }
                set { selected = value; }
            }

            public bool Focused
            {
                get { return focused; }
                set { focused = value; }
            }

            public Color LineColor
            {
                get { return lineColor; }
                set { lineColor = value; }
            }

            public int ChannelIndex
            {
                get { return channelIndex; }
                set { channelIndex = value; }
            }

            public int DataIndex
            {
                get { return dataIndex; }
                set { dataIndex = value; }
            }

            public float RefValueFloat
            {
                get { return refValueFloat; }
                set { refValueFloat = value; }
            }

            public Int32 RefValueInt32
            {
                get { return refValueInt32; }
                set { refValueInt32 = value; }
            }

            public UInt32 RefValueUInt32
            {
                get { return refValueUInt32; }
                set { refValueUInt32 = value; }
            }

            public UInt32 RefValueBit
            {
                get { return refValueBit; }
                set { refValueBit = value; }
            }

            public Point StartPoint
            {
                get { return startPoint; }
                set { startPoint = value; }
            }

            public Point EndPoint
            {
                get { return endPoint; }
                set { endPoint = value; }
            }

            public Point[] HandlePoints
            {
                get { return handlePoints; }
                set { handlePoints = value; }
            }

            public Rectangle HandleRect
            {
                get { return handleRect; }
                set { handleRect = value; }
            }

            private bool PointIsOnHandle(Point point)
            {
                return handleRect.Contains(point);
            }
        }

        /// <summary>
        /// Data-unit window for one channel. UpdateCurveDrawData maps XMin..XMax onto the draw
        /// rectangle's width and YMin..YMax onto its height. If either pair is equal, the scale
        /// factor divides by zero.
        /// </summary>
        public class DataRange
        {
            private float xMin;
            private float xMax;
            private float yMin;
            private float yMax;
            private Int32 yMinInt32;
            private Int32 yMaxInt32;

            public DataRange()
            {
            }

            public DataRange(DataRange range)
            {
                Copy(range);
            }

            /// <summary>
            /// Sets only the four float bounds; the Int32 bounds stay at their default of 0.
            /// </summary>
            public DataRange(float xmin, float xmax, float ymin, float ymax)
            {
                xMin = xmin;
                xMax = xmax;
                yMin = ymin;
                yMax = ymax;
            }

            public float XMin
            {
                get { return xMin; }
                set { xMin = value; }
            }

            public float XMax
            {
                get { return xMax; }
                set { xMax = value; }
            }

            public float YMin
            {
                get { return yMin; }
                set { yMin = value; }
            }

            public float YMax
            {
                get { return yMax; }
                set { yMax = value; }
            }

            public Int32 YMinInt32
            {
                get { return yMinInt32; }
                set { yMinInt32 = value; }
            }

            public Int32 YMaxInt32
            {
                get { return yMaxInt32; }
                set { yMaxInt32 = value; }
            }

            /// <summary>
            /// Copies field by field, so the target never shares an instance with its source.
            /// CurveLayer.VisibleRange's setter depends on this to keep the caller's object
            /// separate from the layer's own range.
            /// </summary>
            public void Copy(DataRange curveRange)
            {
                xMin = curveRange.xMin;
                xMax = curveRange.xMax;
                yMin = curveRange.yMin;
                yMax = curveRange.yMax;
                yMinInt32 = curveRange.YMinInt32;
                yMaxInt32 = curveRange.YMaxInt32;
            }
        }

        /// <summary>
        /// Per-side axis state. Update*AxisDrawData fills TickText and TickTextRect with TickCount
        /// + 1 entries, and the draw methods read them back. Both arrays stay null until an update
        /// runs with a positive TickCount, and tickCount defaults to 0 until SetTickCount is
        /// called.
        /// </summary>
        private class AxisInfo
        {
            private int tickCount;
            private float minValue = 0;
            private float maxValue = 100;
            private Color textColor = Color.WhiteSmoke;
            private Rectangle drawRect = new Rectangle();
            private string labelText = "";
            private Rectangle labelTextRect = new Rectangle();
            private string[] tickText;		// 刻度标签文本
            private Rectangle[] tickTextRect;	// 刻度标签文本在控件上的绘制矩形区域

            public int TickCount
            {
                get { return tickCount; }
                set { tickCount = value; }
            }

            public float MinValue
            {
                get { return minValue; }
                set { minValue = value; }
            }

            public float MaxValue
            {
                get { return maxValue; }
                set { maxValue = value; }
            }

            public Color TextColor
            {
                get { return textColor; }
                set { textColor = value; }
            }

            public string LabelText
            {
                get { return labelText; }
                set { labelText = value; }
            }

            public Rectangle LabelTextRect
            {
                get { return labelTextRect; }
                set { labelTextRect = value; }
            }

            public Rectangle DrawRect
            {
                get { return drawRect; }
                set { drawRect = value; }
            }

            public string[] TickText
            {
                get { return tickText; }
                set { tickText = value; }
            }

            public Rectangle[] TickTextRect
            {
                get { return tickTextRect; }
                set { tickTextRect = value; }
            }
        }

        /// <summary>
        /// Channel layers keyed by channel index. The indexer returns null for an unknown id
        /// instead of throwing. The public Set methods rely on that null check to return false for
        /// a channel that does not exist.
        /// </summary>
        private class CurveLayers
        {
            #region Public
            public CurveLayer this[int id]
            {
                get
                {
                    if (!items.ContainsKey(id))
                        return null;
                    return items[id];
                }
            }

            /// <summary>
            /// Idempotent: for an id that already exists, the existing layer is returned unchanged
            /// and maxDataCount is ignored. SetChannelsCount creates layers with capacity 0, so
            /// SetMaxDataCount has to size a channel before SetCurveData can store anything in it.
            /// </summary>
            public CurveLayer AddLayer(int id, uint maxDataCount)
            {
                if (!items.ContainsKey(id))
                {
                    var newLayer = new CurveLayer();
                    newLayer.Initialize(maxDataCount);
                    items.Add(id, newLayer);
                }
                return items[id];
            }

            public bool RemoveLayer(int id)
            {
                if (!items.ContainsKey(id))
                    return false;
                return items.Remove(id);
            }
            #endregion Public

            #region Private Fields
            private Dictionary<int, CurveLayer> items = new Dictionary<int, CurveLayer>();
            #endregion Private Fields
        }

        /// <summary>
        /// One channel of the plot. It holds the drawing style, the draw rectangle (copied from
        /// coorBackRect by UpdateDrawRects), its own visible range, and the CurveData buffers
        /// holding samples and their pixel positions.
        /// </summary>
        private class CurveLayer
        {
            #region Public Properties
            public bool Visible
            {
                get { return visible; }
                set { visible = value; }
            }

            public int YOffset
            {
                get { return yOffset; }
                set { yOffset = value; }
            }

            public int CurveWidth
            {
                get { return curveWidth; }
                set { curveWidth = value; }
            }

            public Color CurveColor
            {
                get { return curveColor; }
                set { curveColor = value; }
            }

            public Rectangle DrawRect
            {
                get { return drawRect; }
                set { drawRect = value; }
            }

            /// <summary>
            /// The setter copies into the layer's existing DataRange instead of replacing it. Later
            /// changes to the caller's object therefore do not affect the plot until it is set
            /// again.
            /// </summary>
            public DataRange VisibleRange
            {
                get { return visibleRange; }
                set { visibleRange.Copy(value); }
            }

            public CurveData DrawData
            {
                get { return drawData; }
            }
            #endregion Public Properties

            #region Public Methods

            /// <summary>
            /// Reallocates the sample and pixel buffers, which discards any stored samples and sets
            /// Count back to 0.
            /// </summary>
            public void Initialize(uint maxDataCount)
            {
                drawData.Intialize(maxDataCount);
            }

            /// <summary>
            /// Copies at most MaxCount samples into the layer's preallocated points and drops the
            /// rest. For example, MaxCount 1000 with dataCount 1500 copies indices 0 to 999 and
            /// sets Count to 1000. All five value fields are copied whatever the type code, so the
            /// type can be read later without recopying. Points above Count keep old values but are
            /// never read, because every loop stops at Count.
            /// </summary>
            public void UpdateSampleData(uint yDataType, uint dataCount, ServoLib.Data.SampleData[] dataBuffer)
            {
                if (dataCount > drawData.MaxCount)
                    dataCount = drawData.MaxCount;
                uint dataIndex = 0;

                drawData.YDataType = yDataType;
                SamplePoint[] points = drawData.SamplePoints;
                while (dataIndex < dataCount)
                {
                    points[dataIndex].X = dataBuffer[dataIndex].X;
                    points[dataIndex].YInt32 = dataBuffer[dataIndex].YInt32;
                    points[dataIndex].YUInt32 = dataBuffer[dataIndex].YUInt32;
                    points[dataIndex].YSingle = dataBuffer[dataIndex].YSingle;
                    points[dataIndex].YBit = dataBuffer[dataIndex].YBit;
                    dataIndex++;
                }
                drawData.Count = dataIndex;
            }
            #endregion Public Methods

            #region Private Fields
            private bool visible = true;
            private int yOffset = 0;
            private int curveWidth = 1;
            private Color curveColor = Color.Blue;
            private Rectangle drawRect = new Rectangle();
            private DataRange visibleRange = new DataRange();
            private CurveData drawData = new CurveData();
            #endregion Private Fields
        }

        /// <summary>
        /// Sample storage for one channel plus data derived from it. SrcDrawPoints holds one pixel
        /// per sample, DrawPoints is the array actually drawn, and three dictionaries map pixels
        /// back to samples for hover hit tests and reference-line snapping.
        /// </summary>
        private class CurveData
        {
            #region Public Methods
            /// <summary>
            /// Sizes every buffer to maxCount_t and fills it with fresh elements, so
            /// UpdateSampleData can write into indices 0..MaxCount-1 without allocating.
            /// </summary>
            public void Intialize(uint maxCount_t)
            {
                maxCount = maxCount_t;
                count = 0;
                samplePoints = new SamplePoint[maxCount];
                srcDrawPoints = new Point[maxCount];
                for (int i = 0; i < maxCount; i++)
                {
                    samplePoints[i] = new SamplePoint();
                    srcDrawPoints[i] = new Point();
                }
            }
            #endregion

            #region Public Properties
            public uint Count
            {
                get { return count; }
                set { count = value; }
            }

            public uint MaxCount
            {
                get { return maxCount; }
                set { maxCount = value; }
            }

            public uint YDataType
            {
                get { return yDataType; }
                set { yDataType = value; }
            }

            public SamplePoint[] SamplePoints
            {
                get { return samplePoints; }
            }

            public Point[] DrawPoints
            {
                get { return drawPoints; }
                set { drawPoints = value; }
            }

            public Point[] SrcDrawPoints
            {
                get { return srcDrawPoints; }
                set { srcDrawPoints = value; }
            }

            /// <summary>
            /// Rebuilds the lookups from pixel to sample. If DrawPoints has a different length from
            /// Count, it returns and leaves the previous maps in place. For each pixel column, row
            /// and exact point, only the first and lowest sample index is kept. For example,
            /// samples 0 to 3 at x = 10, 10, 11, 12 give xIndices {10:0, 11:2, 12:3}. It must run
            /// after every coordinate pass, or snapping and the tooltip use stale pixels.
            /// </summary>
            public void UpdateDrawToSrcPointsMap()
            {
                if (drawPoints == null || samplePoints == null)
                    return;
                int dataCount = drawPoints.Length;
                if (dataCount != count)
                    return;
                xIndices.Clear();
                yIndices.Clear();
                drawToSamplePointsMap.Clear();
                for (int i = 0; i < dataCount; i++)
                {
                    if (!xIndices.ContainsKey(drawPoints[i].X))
                        xIndices.Add(drawPoints[i].X, i);
                    if (!yIndices.ContainsKey(drawPoints[i].Y))
                        yIndices.Add(drawPoints[i].Y, i);
                    if (!drawToSamplePointsMap.ContainsKey(drawPoints[i]))
                        drawToSamplePointsMap.Add(drawPoints[i], samplePoints[i]);
                }
            }

            /// <summary>
            /// Matches only the exact pixel. The hover hunt makes up for this by probing every
            /// pixel of a small window around the cursor.
            /// </summary>
            public bool FindSamplePoint(Point drawPoint, out SamplePoint samplePoint)
            {
                if (!drawToSamplePointsMap.ContainsKey(drawPoint))
                {
                    samplePoint = new SamplePoint();
                    return false;
                }
                samplePoint = drawToSamplePointsMap[drawPoint];
                return true;
            }

            /// <summary>
            /// On a miss, dataIndex is left unchanged. The scanning callers start it at -1, and
            /// that value then reaches Update*ReferenceLine, which rejects it.
            /// </summary>
            public bool FindXDataIndex(int x, ref int dataIndex)
            {
                if (!xIndices.ContainsKey(x))
                {
                    return false;
                }
                dataIndex = xIndices[x];
                return true;
            }

            /// <summary>
            /// Same contract as FindXDataIndex but keyed by pixel row, so it returns the
            /// lowest-index sample drawn on that row.
            /// </summary>
            public bool FindYDataIndex(int y, ref int dataIndex)
            {
                if (!yIndices.ContainsKey(y))
                {
                    return false;
                }
                dataIndex = yIndices[y];
                return true;
            }
            #endregion Public Methods

            #region Private Fields
            private uint count;                   // number of data being drawed
            private uint maxCount;
            private uint yDataType;
            private SamplePoint[] samplePoints;
            private Point[] drawPoints;           // draw points
            private Point[] srcDrawPoints;        // draw points (source)
            private Dictionary<Point, SamplePoint> drawToSamplePointsMap = new Dictionary<Point, SamplePoint>();
            private Dictionary<int, int> xIndices = new Dictionary<int, int>();
            private Dictionary<int, int> yIndices = new Dictionary<int, int>();
            #endregion Private Fields
        }

        #region Public Events
        // 通知使用者X横坐标轴绘制范围发生变化的事件。包含整体平移缩放，及局部拖拉缩放
        public event EventHandler XAxisZoom;
        // 通知使用者坐标轴绘制范围发生平移变动
        public event EventHandler AxisMove;
        // 左边X参考线移动
        public event EventHandler XLeftRefLineMove;
        // 右边X参考线移动
        public event EventHandler XRightRefLineMove;
        // 上边Y参考线移动
        public event EventHandler YTopRefLineMove;
        // 下边Y参考线移动
        public event EventHandler YBottomRefLineMove;
        #endregion Public Events

        #region Public Methods
        /// <summary>
        /// While this flag is set, Redraw returns immediately, so a batch of Set calls only stores
        /// state. It is a single flag, not a counter: one ResumeRedraw re-enables drawing however
        /// many times SuspendRedraw was called.
        /// </summary>
        public void SuspendRedraw()
        {
            suspendRedraw = true;
        }

        /// <summary>
        /// Does nothing if redraw was not suspended. Otherwise it clears the flag and performs one
        /// full Redraw that covers every change made in between.
        /// </summary>
        public void ResumeRedraw()
        {
            if (!suspendRedraw)
                return;
            suspendRedraw = false;
            Redraw();
        }

        /// <summary>
        /// Rebuilds all geometry synchronously and then schedules a repaint. The geometry must come
        /// first, because the Paint handler only reads the cached rectangles, labels and points.
        /// </summary>
        public void Redraw()
        {
            if (suspendRedraw)
                return;
            DrawParameters_Update();
            Invalidate();
        }

        //-----------------------------------
        // Curve Setup APIs
        //-----------------------------------
        public void SetChannelsCount(int channelsCount_t)
        {
            // Keeps the layer set equal to indices 0..channelsCount-1, which every loop over
            // channelsCount assumes. Shrinking removes the highest indices and growing adds
            // zero-capacity layers. For example, going from 2 to 4 adds layers 2 and 3, and going
            // from 4 to 1 removes 1, 2 and 3. Layers that remain keep their color, range and data.
            if (channelsCount == channelsCount_t)
                return;
            if (channelsCount > channelsCount_t)
            {
                for (int i = channelsCount_t; i < channelsCount; i++)
                {
                    curveLayers.RemoveLayer(i);
                }
            }
            else if (channelsCount < channelsCount_t)
            {
                for (int i = channelsCount; i < channelsCount_t; i++)
                {
                    curveLayers.AddLayer(i, 0);
                }
            }
            channelsCount = channelsCount_t;
            Redraw();
        }

        /// <summary>
        /// A hidden layer is skipped when its coordinates are computed, when curves are drawn and
        /// when the cursor is hunted for a tooltip. Its DrawPoints keep the values from the last
        /// pass in which it was visible.
        /// </summary>
        public bool SetChannelVisible(int channelIndex, bool visible)
        {
            var layer = curveLayers[channelIndex];
            if (layer == null)
                return false;
            layer.Visible = visible;
            Redraw();
            return true;
        }

        public bool SetChannelColor(int channelIndex, Color color)
        {
            var layer = curveLayers[channelIndex];
            if (layer == null)
                return false;
            layer.CurveColor = color;
            Redraw();
            return true;
        }

        /// <summary>
        /// Does not redraw. Reinitializing empties the channel, so it shows nothing until
        /// SetCurveData supplies samples again.
        /// </summary>
        public bool SetMaxDataCount(int channelIndex, uint chMaxDataCount)
        {
            var layer = curveLayers[channelIndex];
            if (layer == null)
                return false;
            layer.Initialize(chMaxDataCount);
            return true;
        }

        /// <summary>
        /// dataType selects which sample field becomes the Y value in every mapping and label: 3 is
        /// INT32, 1 is UINT32, 4 is FLOAT and 5 is BIT, as the switch statements mark.
        /// </summary>
        public bool SetCurveData(int channelIndex, uint dataType, uint chDataCount, ServoLib.Data.SampleData[] dataBuffer)
        {
            var layer = curveLayers[channelIndex];
            if (layer == null)
                return false;
            layer.UpdateSampleData(dataType, chDataCount, dataBuffer);
            Redraw();
            return true;
        }

        /// <summary>
        /// Sets the range used to place this channel's curve. The axis labels, grid and trigger
        /// scale use the separate axis ranges from SetXAxisRange and SetYAxisRange, so a caller who
        /// changes one usually needs to change the other.
        /// </summary>
        public bool SetVisibleRange(int channelIndex, DataRange visibleRange)
        {
            var layer = curveLayers[channelIndex];
            if (layer == null)
                return false;
            layer.VisibleRange = visibleRange;
            Redraw();
            return true;
        }

        /// <summary>
        /// Copies into the caller's object instead of returning the layer's own instance, so the
        /// caller cannot change the plot's range by editing the result.
        /// </summary>
        public bool GetVisibleRange(int channelIndex, DataRange visibleRange)
        {
            var layer = curveLayers[channelIndex];
            if (layer != null)
            {
                visibleRange.Copy(layer.VisibleRange);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The X count applies to the top and bottom axes and the Y count to the left and right
        /// axes. The counts are also kept in xTickCount and yTickCount, which the grid and axis
        /// drawing loops use as bounds, so the two copies must stay equal.
        /// </summary>
        public void SetTickCount(int xTickCount_t, int yTixkCount_t)
        {
            xTickCount = xTickCount_t;
            yTickCount = yTixkCount_t;
            leftAxis.TickCount = yTickCount;
            rightAxis.TickCount = yTickCount;
            topAxis.TickCount = xTickCount;
            bottomAxis.TickCount = xTickCount;
            Redraw();
        }

        /// <summary>
        /// Changes the bottom axis labels, the grid spacing and the trigger line's scale, but not
        /// where the curves are drawn. Curve placement comes from each channel's visible range.
        /// </summary>
        public void SetXAxisRange(float minValue, float maxValue)
        {
            bottomAxis.MinValue = minValue;
            bottomAxis.MaxValue = maxValue;
            Redraw();
        }

        public void GetXAxisRange(ref float minValue, ref float maxValue)
        {
            minValue = bottomAxis.MinValue;
            maxValue = bottomAxis.MaxValue;
        }

        /// <summary>
        /// Both vertical axes get the same range. As UpdateLeftAxisDrawData shows, this range
        /// cancels out of the label positions, and the labels are division numbers rather than
        /// values.
        /// </summary>
        public void SetYAxisRange(float minValue, float maxValue)
        {
            leftAxis.MinValue = minValue;
            leftAxis.MaxValue = maxValue;
            rightAxis.MinValue = minValue;
            rightAxis.MaxValue = maxValue;
            Redraw();
        }

        public void GetYAxisRange(ref float minValue, ref float maxValue)
        {
            minValue = leftAxis.MinValue;
            maxValue = leftAxis.MaxValue;
        }

        public void EnableTrigerLine(bool enable)
        {
            this.trigerLineEnabled = enable;
            Redraw();
        }

        /// <summary>
        /// Triggers a redraw only when the channel or the index actually changes.
        /// </summary>
        public void SetTrigerData(int chIndex, int newDataIndex)
        {
            if (chIndex != trigerChannelIndex || trigerDataIndex != newDataIndex)
            {
                trigerChannelIndex = chIndex;
                trigerDataIndex = newDataIndex;
                Redraw();
            }
        }

        /// <summary>
        /// In this control, YOffset is read only by DrawLeftAxis, which uses it to choose the tick
        /// row for the channel's colored index tag. Curve coordinates do not use it.
        /// </summary>
        public bool SetChannelYOffset(int chIndex, int chYOffset)
        {
            var layer = curveLayers[chIndex];
            if (layer == null)
                return false;
            layer.YOffset = chYOffset;
            Redraw();
            return true;
        }

        /// <summary>
        /// Widens the margins to make room for the handles and labels: top 60 instead of 40, left
        /// 120 instead of 60. The right margin is 140 whenever a Y line is enabled, otherwise 120
        /// with X lines enabled and 60 without. The direct DrawParameters_Update call keeps the
        /// layout current even while Redraw is suspended.
        /// </summary>
        public void EnableXReferenceLines(bool enable)
        {
            xLeftRefLine.Enabled = enable;
            xRightRefLine.Enabled = enable;

            topSpace = enable ? 60 : 40;
            leftSpace = enable ? 120 : 60;
            if (enable)
                rightSpace = yTopRefLine.Enabled || yBottomRefLine.Enabled ? 140 : 120;
            else
                rightSpace = yTopRefLine.Enabled || yBottomRefLine.Enabled ? 140 : 60;

            DrawParameters_Update();
            Redraw();
        }

        /// <summary>
        /// No range check happens here. An index outside channel 0's samples simply makes
        /// DrawXReferenceLines skip drawing both X lines.
        /// </summary>
        public void SetXLeftRefLineDataIndex(int dataIndex)
        {
            xLeftRefLine.DataIndex = dataIndex;
            Redraw();
        }

        public void SetXRightRefLineDataIndex(int dataIndex)
        {
            xRightRefLine.DataIndex = dataIndex;
            Redraw();
        }

        /// <summary>
        /// Only the right margin changes: 140 when Y lines are on, otherwise 120 if X lines are
        /// enabled and 60 if not. It calls DrawParameters_Update directly for the same reason
        /// EnableXReferenceLines does.
        /// </summary>
        public void EnableYReferenceLines(bool enable)
        {
            yTopRefLine.Enabled = enable;
            yBottomRefLine.Enabled = enable;

            if (enable)
                rightSpace = 140;
            else
                rightSpace = xLeftRefLine.Enabled || xRightRefLine.Enabled ? 120 : 60;

            DrawParameters_Update();
            Redraw();
        }

        public void SetYTopRefLineDataIndex(int dataIndex)
        {
            yTopRefLine.DataIndex = dataIndex;
            Redraw();
        }

        public void SetYBottomRefLineDataIndex(int dataIndex)
        {
            yBottomRefLine.DataIndex = dataIndex;
            Redraw();
        }
        /// <summary>
        /// Both Y lines share this channel. DrawXReferenceLines also reads
        /// yTopRefLine.ChannelIndex, both for the Y values in its labels and as a precondition.
        /// While the index is still the default -1, the X lines are not drawn either.
        /// </summary>
        public void SetYReferenceLinesChannel(int chIndex)
        {
            yTopRefLine.ChannelIndex = chIndex;
            yBottomRefLine.ChannelIndex = chIndex;
            Redraw();
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer route all drawing through the
        /// Paint handler into an off-screen buffer, so full repaints on every mouse move do not
        /// flicker. ResizeRedraw repaints after a resize. The localized millisecond word is loaded
        /// once for the bottom axis label.
        /// </summary>
        private void Initialize()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                        ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            textMillisecond = GetCommonString("Millisecond");
        }

        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
        #endregion Private Methods

        #region Event Handlers
        /// <summary>
        /// Wheel forward (positive Delta) sends factor -1 and wheel back sends +1, and a Delta of
        /// zero sends nothing. The base call comes afterwards so MouseWheel subscribers still
        /// receive the event.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                XZoom(e.Location, -1);
            }
            else if (e.Delta < 0)
            {
                XZoom(e.Location, 1);
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Only acts when the cursor is over the plot area. It passes the cursor position and plot
        /// rectangle so the handler can zoom around the cursor. The control's own ranges change
        /// only when the handler calls the Set range methods.
        /// </summary>
        private void XZoom(Point mouseLocation, int xZoomFactor)
        {
            if (!coorBackRect.Contains(mouseLocation))
                return;

            if (XAxisZoom != null)
                XAxisZoom(this, new OscCurveZoomEventArgs(xZoomFactor, mouseLocation, coorBackRect));
        }

        /// <summary>
        /// Both positions start at the press point. mouseDownPosition is then advanced on each move
        /// so deltas are incremental. initialMouseDownPosition stays fixed and decides, for the
        /// whole drag, whether the gesture pans or moves a reference line.
        /// </summary>
        private void OscilloscopeCurve_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                leftMouseDown = true;
                Point pt = e.Location;
                mouseDownPosition = pt;
                initialMouseDownPosition = pt;
                if (coorBackRect.Contains(pt))
                {
                    Cursor = Cursors.NoMoveHoriz;
                }
                UpdateSelectedRefLines(pt);
            }
        }

        /// <summary>
        /// Hit tests the handles in the order left X, right X, top Y, bottom Y, and the first match
        /// wins. Selecting one X line deselects the other X line but leaves Y selections alone, so
        /// arrow keys can nudge one X line and one Y line together. Focus is exclusive across all
        /// four lines, so at most one line is dragged. A press outside the plot that hits no handle
        /// clears everything; a press inside the plot leaves selection as it was.
        /// </summary>
        private void UpdateSelectedRefLines(Point mouseLocation)
        {
            if (xLeftRefLine.HandleRect.Contains(mouseLocation))
            {
                xLeftRefLine.Selected = true;
                xRightRefLine.Selected = false;

                xLeftRefLine.Focused = true;
                xRightRefLine.Focused = false;

                yTopRefLine.Focused = false;
                yBottomRefLine.Focused = false;

                this.Invalidate();
            }
            else if (xRightRefLine.HandleRect.Contains(mouseLocation))
            {
                xLeftRefLine.Selected = false;
                xRightRefLine.Selected = true;

                xLeftRefLine.Focused = false;
                xRightRefLine.Focused = true;

                yTopRefLine.Focused = false;
                yBottomRefLine.Focused = false;

                this.Invalidate();
            }
            else if (yTopRefLine.HandleRect.Contains(mouseLocation))
            {
                yTopRefLine.Selected = true;
                yBottomRefLine.Selected = false;

                xLeftRefLine.Focused = false;
                xRightRefLine.Focused = false;

                yTopRefLine.Focused = true;
                yBottomRefLine.Focused = false;

                this.Invalidate();
            }
            else if (yBottomRefLine.HandleRect.Contains(mouseLocation))
            {
                yTopRefLine.Selected = false;
                yBottomRefLine.Selected = true;

                xLeftRefLine.Focused = false;
                xRightRefLine.Focused = false;

                yTopRefLine.Focused = false;
                yBottomRefLine.Focused = true;

                this.Invalidate();
            }
            else if (!coorBackRect.Contains(mouseLocation))
            {
                xLeftRefLine.Selected = false;
                xRightRefLine.Selected = false;
                yTopRefLine.Selected = false;
                yBottomRefLine.Selected = false;

                xLeftRefLine.Focused = false;
                xRightRefLine.Focused = false;
                yTopRefLine.Focused = false;
                yBottomRefLine.Focused = false;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Ends the drag state started in MouseDown and restores the cursor set for panning.
        /// </summary>
        private void OscilloscopeCurve_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                leftMouseDown = false;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// With no button held, a move inside the plot refreshes the hunter box and repaints for
        /// the tooltip. During a drag that started inside the plot, the control pans by the X pixel
        /// change since the last move. Otherwise the drag goes to the reference lines, because
        /// their handles sit outside the plot: above it for X lines and to the right for Y lines.
        /// </summary>
        private void OscilloscopeCurve_MouseMove(object sender, MouseEventArgs e)
        {
            var rect = coorBackRect;
            if (leftMouseDown == false)
            {
                if (rect.Contains(e.Location))
                {
                    UpdateHuntDrawData();
                    Invalidate();
                }
                return;
            }
            if (rect.Contains(initialMouseDownPosition))
            {
                XMove(e.Location.X - mouseDownPosition.X);
                mouseDownPosition = e.Location;
            }
            else
            {
                MoveReferenceLines(mouseDownPosition, e.Location);
                mouseDownPosition = e.Location;
            }
        }

        /// <summary>
        /// Sends a horizontal pixel offset, a zero vertical offset and the plot rectangle.
        /// Converting pixels to a new data range is left to the handler.
        /// </summary>
        private void XMove(int xOffset)
        {
            if (AxisMove != null)
            {
                AxisMove(this, new OscCurveMoveEventArgs(xOffset, 0, coorBackRect));
            }
        }

        /// <summary>
        /// Only a line that is both selected and focused moves. Because focus is exclusive, at most
        /// one line responds to a drag. X lines use the horizontal change and Y lines the vertical
        /// change.
        /// </summary>
        private void MoveReferenceLines(Point mouseDownLocation, Point mouseLocation)
        {
            int deltaX = mouseLocation.X - mouseDownLocation.X;
            int deltaY = mouseLocation.Y - mouseDownLocation.Y;
            if (xLeftRefLine.Selected && xLeftRefLine.Focused)
            {
                MoveXLeftReferenceLine(mouseLocation.X, deltaX);
            }
            else if (xRightRefLine.Selected && xRightRefLine.Focused)
            {
                MoveXRightReferenceLine(mouseLocation.X, deltaX);
            }
            else if (yTopRefLine.Selected && yTopRefLine.Focused)
            {
                MoveYTopReferenceLine(mouseLocation.Y, deltaY);
            }
            else if (yBottomRefLine.Selected && yBottomRefLine.Focused)
            {
                MoveYBottomReferenceLine(mouseLocation.Y, deltaY);
            }
        }

        /// <summary>
        /// Always snaps against channel 0, and ignores the cursor when it is outside that channel's
        /// draw rectangle. Each branch scans up to |xDelta| pixel columns and takes the first
        /// column that holds a sample. When no scanned column holds one, dataIndex stays -1,
        /// UpdateXLeftReferenceLine rejects it, and the line stays put.
        /// </summary>
        private void MoveXLeftReferenceLine(int newX, int xDelta)
        {
            int chIndex = 0;
            var curveData = curveLayers[chIndex].DrawData;
            var rect = curveLayers[chIndex].DrawRect;
            if (newX < rect.Left || newX > rect.Right)
                return;
            // Moving left, the scan starts at the cursor and walks back toward the previous
            // position. For example, a move from x = 203 to 200 checks columns 200, 201 and 202.
            if (xDelta < 0)
            {
                int times = -xDelta;
                int startX = newX;
                int dataIndex = -1;
                for (int i = 0; i < times; i++)
                {
                    if (curveData.FindXDataIndex(startX++, ref dataIndex))
                        break;
                }
                UpdateXLeftReferenceLine(dataIndex);
            }
            else if (xDelta > 0)
            {
                int times = xDelta;
                int startX = newX + xDelta;
                int dataIndex = -1;
                for (int i = 0; i < times; i++)
                {
                    if (curveData.FindXDataIndex(startX--, ref dataIndex))
                        break;
                }
                UpdateXLeftReferenceLine(dataIndex);
            }
        }

        /// <summary>
        /// Works the same way as MoveXLeftReferenceLine, including the use of channel 0's columns,
        /// but updates the right line. Both X lines therefore snap to the same sample grid.
        /// </summary>
        private void MoveXRightReferenceLine(int newX, int xDelta)
        {
            int chIndex = 0;
            var curveData = curveLayers[chIndex].DrawData;
            var rect = curveLayers[chIndex].DrawRect;
            if (newX < rect.Left || newX > rect.Right)
                return;
            if (xDelta < 0)
            {
                int times = -xDelta;
                int startX = newX;
                int dataIndex = -1;
                for (int i = 0; i < times; i++)
                {
                    if (curveData.FindXDataIndex(startX++, ref dataIndex))
                        break;
                }
                UpdateXRightReferenceLine(dataIndex);
            }
            else if (xDelta > 0)
            {
                int times = xDelta;
                int startX = newX + xDelta;
                int dataIndex = -1;
                for (int i = 0; i < times; i++)
                {
                    if (curveData.FindXDataIndex(startX--, ref dataIndex))
                        break;
                }
                UpdateXRightReferenceLine(dataIndex);
            }
        }

        /// <summary>
        /// Snaps against the rows of the channel chosen by SetYReferenceLinesChannel. In both
        /// branches the scan starts at the cursor row and walks toward the previous row, taking the
        /// lowest-index sample on the first occupied row. For example, a move from y = 150 to 146
        /// checks rows 146, 147, 148 and 149.
        /// </summary>
        private void MoveYTopReferenceLine(int newY, int yDelta)
        {
            int chIndex = yTopRefLine.ChannelIndex;
            var curveData = curveLayers[chIndex].DrawData;
            var rect = curveLayers[chIndex].DrawRect;
            if (newY < rect.Top || newY > rect.Bottom)
                return;
            if (yDelta < 0)
            {
                int times = -yDelta;
                int startY = newY;
                int dataIndex = -1;
                for (int i = 0; i < times; i++)
                {
                    if (curveData.FindYDataIndex(startY++, ref dataIndex))
                        break;
                }
                UpdateYTopReferenceLine(dataIndex);
            }
            else if (yDelta > 0)
            {
                int times = yDelta;
                int startY = newY;
                int dataIndex = -1;
                for (int i = 0; i < times; i++)
                {
                    if (curveData.FindYDataIndex(startY--, ref dataIndex))
                        break;
                }
                UpdateYTopReferenceLine(dataIndex);
            }
        }

        private void MoveYBottomReferenceLine(int newY, int yDelta)
        {
            int chIndex = yBottomRefLine.ChannelIndex;
            var curveData = curveLayers[chIndex].DrawData;
            var rect = curveLayers[chIndex].DrawRect;
            if (newY < rect.Top || newY > rect.Bottom)
                return;
            if (yDelta < 0)
            {
                int times = -yDelta;
                int startY = newY;
                int dataIndex = -1;
                for (int i = 0; i < times; i++)
                {
                    if (curveData.FindYDataIndex(startY++, ref dataIndex))
                        break;
                }
                UpdateYBottomReferenceLine(dataIndex);
            }
            else if (yDelta > 0)
            {
                int times = yDelta;
                int startY = newY;
                int dataIndex = -1;
                for (int i = 0; i < times; i++)
                {
                    if (curveData.FindYDataIndex(startY--, ref dataIndex))
                        break;
                }
                UpdateYBottomReferenceLine(dataIndex);
            }
        }

        /// <summary>
        /// Without this, Windows Forms treats the arrow keys as focus-navigation keys and the
        /// KeyDown handler below never sees them.
        /// </summary>
        private void OscilloscopeCurve_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    e.IsInputKey = true;  // 屏蔽上下左右键的传递到控件外
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Each arrow calls both lines of a pair. Every tuning method returns unless its own line
        /// is selected, and selection within a pair is exclusive, so at most one line per pair
        /// moves. Up and Left pass -1, matching screen directions.
        /// </summary>
        private void OscilloscopeCurve_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    FineTuningYTopReferenceLine(-1);
                    FineTuningYBottomReferenceLine(-1);
                    break;
                case Keys.Down:
                    FineTuningYTopReferenceLine(1);
                    FineTuningYBottomReferenceLine(1);
                    break;
                case Keys.Left:
                    FineTuningXLeftReferenceLine(-1);
                    FineTuningXRightReferenceLine(-1);
                    break;
                case Keys.Right:
                    FineTuningXLeftReferenceLine(1);
                    FineTuningXRightReferenceLine(1);
                    break;
            }
        }

        /// <summary>
        /// Steps the sample index by one instead of moving by pixels. The StartPoint check uses the
        /// pixel position from the last paint and keeps the line inside channel 0's rectangle: at
        /// the left edge a left step is refused, at the right edge a right step is refused.
        /// UpdateXLeftReferenceLine then also rejects indices outside 0..Count-1.
        /// </summary>
        private void FineTuningXLeftReferenceLine(int delta)
        {
            if (!xLeftRefLine.Selected)
                return;

            int chIndex = 0;
            var rect = curveLayers[chIndex].DrawRect;
            var startPoint = xLeftRefLine.StartPoint;
            if (delta < 0 && startPoint.X > rect.Left && startPoint.X <= rect.Right)
            {
                // delta = -1  left
                UpdateXLeftReferenceLine(xLeftRefLine.DataIndex + delta);
            }
            else if (delta > 0 && startPoint.X >= rect.Left && startPoint.X < rect.Right)
            {
                // delta = +1  left
                UpdateXLeftReferenceLine(xLeftRefLine.DataIndex + delta);
            }
        }

        /// <summary>
        /// Validates against channel 0's sample count, stores the index, notifies listeners with
        /// it, and only invalidates. No coordinate rebuild is needed, because the line's geometry
        /// and value are recomputed from DataIndex during paint.
        /// </summary>
        private void UpdateXLeftReferenceLine(int dataIndex)
        {
            int chIndex = 0;
            var curveData = curveLayers[chIndex].DrawData;
            if (dataIndex < 0 || dataIndex >= curveData.Count)
                return;
            xLeftRefLine.DataIndex = dataIndex;

            if (XLeftRefLineMove != null)
            {
                XLeftRefLineMove(this, new OscRefLineMoveEventArgs(dataIndex));
            }

            this.Invalidate();
        }

        /// <summary>
        /// Mirrors FineTuningXLeftReferenceLine for the right line, with the same edge limits and
        /// index steps.
        /// </summary>
        private void FineTuningXRightReferenceLine(int delta)
        {
            if (!xRightRefLine.Selected)
                return;

            int chIndex = 0;
            var rect = curveLayers[chIndex].DrawRect;
            var startPoint = xRightRefLine.StartPoint;
            if (delta < 0 && startPoint.X > rect.Left && startPoint.X <= rect.Right)
            {
                // delta = -1  right
                UpdateXRightReferenceLine(xRightRefLine.DataIndex + delta);
            }
            else if (delta > 0 && startPoint.X >= rect.Left && startPoint.X < rect.Right)
            {
                // delta = +1 right
                UpdateXRightReferenceLine(xRightRefLine.DataIndex + delta);
            }
        }

        /// <summary>
        /// Mirrors UpdateXLeftReferenceLine for the right line, raising XRightRefLineMove instead.
        /// </summary>
        private void UpdateXRightReferenceLine(int dataIndex)
        {
            int chIndex = 0;
            var curveData = curveLayers[chIndex].DrawData;
            if (dataIndex < 0 || dataIndex >= curveData.Count)
                return;
            xRightRefLine.DataIndex = dataIndex;

            if (XRightRefLineMove != null)
            {
                XRightRefLineMove(this, new OscRefLineMoveEventArgs(dataIndex));
            }

            this.Invalidate();
        }

        /// <summary>
        /// Unlike the X lines, a key step becomes a synthetic drag that searches rows toward the
        /// edge. Going up, it passes newY one pixel above the line and a positive delta equal to
        /// the remaining rows, so the scan walks upward. For example, with the line at y = 100 and
        /// Top = 40, rows 99 down to 41 are checked, and the line jumps to the first row holding
        /// any sample, whatever that sample's index. Going down, the delta is zero or negative and
        /// the scan walks toward the bottom.
        /// </summary>
        private void FineTuningYTopReferenceLine(int delta)
        {
            if (!yTopRefLine.Selected)
                return;

            int chIndex = yTopRefLine.ChannelIndex;
            var rect = curveLayers[chIndex].DrawRect;
            var startPoint = yTopRefLine.StartPoint;
            if (delta < 0 && startPoint.Y > rect.Top && startPoint.Y <= rect.Bottom)
            {
                // delta = -1 
                MoveYTopReferenceLine(startPoint.Y - 1, startPoint.Y - rect.Top - 1);
            }
            else if (delta > 0 && startPoint.Y >= rect.Top && startPoint.Y < rect.Bottom)
            {
                // delta = +1 
                MoveYTopReferenceLine(startPoint.Y + 1, startPoint.Y - rect.Bottom + 1);
            }
        }

        /// <summary>
        /// Stores the snapped index, raises YTopRefLineMove and repaints. The value and handle
        /// position are refreshed from the index in DrawYReferenceLines.
        /// </summary>
        private void UpdateYTopReferenceLine(int dataIndex)
        {
            int chIndex = yTopRefLine.ChannelIndex;
            var curveData = curveLayers[chIndex].DrawData;
            if (dataIndex < 0 || dataIndex > curveData.Count)
                return;
            yTopRefLine.DataIndex = dataIndex;

            if (YTopRefLineMove != null)
            {
                YTopRefLineMove(this, new OscRefLineMoveEventArgs(dataIndex));
            }

            this.Invalidate();
        }

        /// <summary>
        /// Mirrors FineTuningYTopReferenceLine for the bottom line, using the same row-search
        /// stepping.
        /// </summary>
        private void FineTuningYBottomReferenceLine(int delta)
        {
            if (!yBottomRefLine.Selected)
                return;

            int chIndex = yBottomRefLine.ChannelIndex;
            var rect = curveLayers[chIndex].DrawRect;
            var startPoint = yBottomRefLine.StartPoint;
            if (delta < 0 && startPoint.Y > rect.Top && startPoint.Y <= rect.Bottom)
            {
                // delta = -1 
                MoveYBottomReferenceLine(startPoint.Y - 1, startPoint.Y - rect.Top - 1);
            }
            else if (delta > 0 && startPoint.Y >= rect.Top && startPoint.Y < rect.Bottom)
            {
                // delta = +1 
                MoveYBottomReferenceLine(startPoint.Y + 1, startPoint.Y - rect.Bottom + 1);
            }
        }

        /// <summary>
        /// Stores the bottom line's snapped index, raises YBottomRefLineMove and repaints. The
        /// geometry is rebuilt during the next paint.
        /// </summary>
        private void UpdateYBottomReferenceLine(int dataIndex)
        {
            int chIndex = yBottomRefLine.ChannelIndex;
            var curveData = curveLayers[chIndex].DrawData;
            if (dataIndex < 0 || dataIndex >= curveData.Count)
                return;
            yBottomRefLine.DataIndex = dataIndex;

            if (YBottomRefLineMove != null)
            {
                YBottomRefLineMove(this, new OscRefLineMoveEventArgs(dataIndex));
            }

            this.Invalidate();
        }

        /// <summary>
        /// Only recomputes the layout. The repaint itself comes from the ResizeRedraw style set in
        /// Initialize.
        /// </summary>
        private void OscilloscopeCurve_SizeChanged(object sender, EventArgs e)
        {
            if (!hasBeenInitialized)
                return;
            DrawParameters_Update();
        }

        /// <summary>
        /// The order is required. Rectangles come first because every later step reads them. Axis
        /// labels follow, then curve pixels together with their lookup maps, which dragging and the
        /// tooltip use, and then the hover box. Paint takes the same lock, so drawing never reads
        /// arrays while this method is rebuilding them.
        /// </summary>
        private void DrawParameters_Update()
        {
            lock (syncObject)
            {
                UpdateDrawRects();
                UpdateAxisDrawData();
                UpdateCurvesDrawData();
                UpdateHuntDrawData();
                UpdateReferenceLinesDrawData();
            }
        }

        /// <summary>
        /// The client rectangle is shrunk by one pixel so the border's right and bottom edges are
        /// drawn inside the control. The margins cut four axis bands, and the remainder becomes the
        /// plot. For example, a 360×240 control with 60-pixel margins gives backRect 359×239 and a
        /// 239×119 plot at (60, 60). Every channel gets the same draw rectangle.
        /// </summary>
        private void UpdateDrawRects()
        {
            backRect = this.ClientRectangle;
            backRect.Width--;
            backRect.Height--;

            int coorBorderWidth = backRect.Width - leftSpace - rightSpace;
            int coorBorderHeight = backRect.Height - topSpace - bottomSpace;
            topAxis.DrawRect = new Rectangle(backRect.Left + leftSpace, backRect.Top, coorBorderWidth, topSpace);
            bottomAxis.DrawRect = new Rectangle(backRect.Left + leftSpace, backRect.Bottom - bottomSpace, coorBorderWidth, bottomSpace);
            leftAxis.DrawRect = new Rectangle(backRect.Left, backRect.Top + topSpace, leftSpace, coorBorderHeight);
            rightAxis.DrawRect = new Rectangle(backRect.Right - rightSpace, backRect.Top + topSpace, rightSpace, coorBorderHeight);
            coorBackRect = new Rectangle(leftAxis.DrawRect.Right, topAxis.DrawRect.Bottom, coorBorderWidth, coorBorderHeight);

            var rect = coorBackRect;
            for (int i = 0; i < channelsCount; i++)
            {
                curveLayers[i].DrawRect = rect;
            }
        }

        /// <summary>
        /// No label data is built for the top axis, and DrawTopAxis draws nothing there.
        /// </summary>
        private void UpdateAxisDrawData()
        {
            UpdateLeftAxisDrawData();
            UpdateRightAxisDrawData();
            UpdateBottomAxisDrawData();
        }

        /// <summary>
        /// Labels are division numbers centered on zero, not data values. With tickCount 10 they
        /// run from -5 at the bottom to 5 at the top. The range cancels out of the position: with
        /// height 119, tickCount 10 and range 100, label 3 sits trunc(10 × 3 × 1.19) = 35 px above
        /// the bottom, centered vertically on its grid line. A tickCount of 0 or less leaves the
        /// previous arrays in place.
        /// </summary>
        private void UpdateLeftAxisDrawData()
        {
            var rect = leftAxis.DrawRect;
            int tickCount = leftAxis.TickCount;
            if (tickCount <= 0)
                return;

            int unit = (int)((float)rect.Height / tickCount);
            float valuePerTick = (leftAxis.MaxValue - leftAxis.MinValue) / tickCount;
            float pxPerValue = rect.Height / (leftAxis.MaxValue - leftAxis.MinValue);
            int tickValueOffset = -(tickCount / 2);
            leftAxis.TickTextRect = new Rectangle[tickCount + 1];
            leftAxis.TickText = new String[tickCount + 1];

            int width = rect.Width;
            int height = Font.Height;
            int x = rect.Left;
            int y = rect.Bottom - height / 2;
            for (int i = 0; i <= tickCount; i++)
            {
                leftAxis.TickText[i] = tickValueOffset.ToString();
                tickValueOffset++;
                Rectangle itemRect = new Rectangle(x, y - (int)(valuePerTick * i * pxPerValue), width, height);
                leftAxis.TickTextRect[i] = itemRect;
            }
        }

        /// <summary>
        /// Builds the right axis labels with exactly the same numbering and positions as the left
        /// axis, using the right axis's own tick count and range.
        /// </summary>
        private void UpdateRightAxisDrawData()
        {
            var rect = rightAxis.DrawRect;
            int tickCount = rightAxis.TickCount;
            if (tickCount <= 0)
                return;

            int unit = (int)((float)rect.Height / tickCount);
            float valuePerTick = (rightAxis.MaxValue - rightAxis.MinValue) / tickCount;
            float pxPerValue = rect.Height / (rightAxis.MaxValue - rightAxis.MinValue);
            int tickValueOffset = -(tickCount / 2);
            rightAxis.TickTextRect = new Rectangle[tickCount + 1];
            rightAxis.TickText = new String[tickCount + 1];

            int width = rect.Width;
            int height = Font.Height;
            int x = rect.Left;
            int y = rect.Bottom - height / 2;
            for (int i = 0; i <= tickCount; i++)
            {
                rightAxis.TickText[i] = tickValueOffset.ToString();
                tickValueOffset++;
                Rectangle itemRect = new Rectangle(x, y - (int)(valuePerTick * i * pxPerValue), width, height);
                rightAxis.TickTextRect[i] = itemRect;
            }
        }
        
        /// <summary>
        /// Labels here are real values, min + i × valuePerTick. Each rectangle is one division wide
        /// and starts half a division left, so the text is centered on its grid line. For example,
        /// range 0 to 160 with 16 ticks over 239 px gives unit 14, labels 0, 10, …, 160, and
        /// rectangle i at Left - 7 + trunc(14.9375 × i).
        /// </summary>
        private void UpdateBottomAxisDrawData()
        {
            var rect = bottomAxis.DrawRect;
            int tickCount = bottomAxis.TickCount;
            if (tickCount <= 0)
                return;

            int unit = (int)((float)rect.Width / tickCount);
            float minValue = bottomAxis.MinValue;
            float valuePerTick = (bottomAxis.MaxValue - minValue) / tickCount;
            float tickValue = minValue;
            float pxPerValue = rect.Width / (bottomAxis.MaxValue - minValue);
            bottomAxis.TickTextRect = new Rectangle[tickCount + 1];
            bottomAxis.TickText = new String[tickCount + 1];

            int height = Font.Height;
            int x = rect.Left - unit / 2;
            int y = rect.Top + height;
            for (int i = 0; i <= tickCount; i++)
            {
                tickValue = minValue + valuePerTick * i;
                bottomAxis.TickText[i] = tickValue.ToString();
                Rectangle itemRect = new Rectangle(x + (int)(valuePerTick * i * pxPerValue), y, unit, height);
                bottomAxis.TickTextRect[i] = itemRect;
            }

            // The caption gives the size of one division, for example "【 10" plus the localized
            // millisecond word plus "/DIV 】". It is placed in the lower half of the bottom band,
            // below the tick labels.
            bottomAxis.LabelText = "【 " + valuePerTick.ToString() + textMillisecond + "/DIV 】";
            var labelRect = new Rectangle(rect.Left, rect.Top + rect.Height / 2 + height / 2, rect.Width, height);
            bottomAxis.LabelTextRect = labelRect;
        }

        private void UpdateCurvesDrawData()
        {
            for (int i = 0; i < channelsCount; i++)
            {
                UpdateCurveDrawData(i);
            }
        }

        /// <summary>
        /// Maps each sample to a pixel: x = Left + (X - XMin) × Width / (XMax - XMin), and y =
        /// Bottom - (Y - YMin) × Height / (YMax - YMin), because screen y grows downward. For
        /// example, with range X 0 to 100 and Y -50 to 50, plot Left 60, Bottom 179 and size
        /// 239×119, the sample (25, 10) maps to (60 + 59, 179 - 71) = (119, 108).
        /// </summary>
        private void UpdateCurveDrawData(int channelIndex)
        {
            var curveLayer = curveLayers[channelIndex];
            if (curveLayer == null)
                return;
            if (curveLayer.Visible == false)
                return;
            var drawData = curveLayer.DrawData;
            var yDataType = drawData.YDataType;
            var visibleRange = curveLayer.VisibleRange;
            int drawX = curveLayer.DrawRect.Left;
            int coorWidth = curveLayer.DrawRect.Width;
            int coorRight = curveLayer.DrawRect.Right;
            int coorBottom = curveLayer.DrawRect.Bottom;
            int coorHeight = curveLayer.DrawRect.Height;
            int drawY = curveLayer.DrawRect.Top;
            float x_fact = (float)coorWidth / (visibleRange.XMax - visibleRange.XMin);
            float y_fact = (float)coorHeight / (visibleRange.YMax - visibleRange.YMin);

            // get fixed draw points
            var srcDataArray = drawData.SamplePoints;
            var srcDrawPointsArray = drawData.SrcDrawPoints;
            var dataCount = drawData.Count;
            int drawPointX = drawX;
            int drawPointY = coorBottom;
            for (uint i = 0; i < dataCount; i++)
            {
                // buffer data ==> draw coordinates
                drawPointX = drawX + (int)((srcDataArray[i].X - visibleRange.XMin) * x_fact);
                switch (yDataType)
                {
                    case 3:  // INT32
                        drawPointY = coorBottom - (int)((srcDataArray[i].YInt32 - visibleRange.YMin) * y_fact);
                        break;
                    case 1:  // UINT32
                        drawPointY = coorBottom - (int)(((float)srcDataArray[i].YUInt32 - visibleRange.YMin) * y_fact);
                        break;
                    case 4:  // FLOAT
                        drawPointY = coorBottom - (int)((srcDataArray[i].YSingle - visibleRange.YMin) * y_fact);
                        break;
                    case 5:  // BIT
                        drawPointY = coorBottom - (int)(((float)srcDataArray[i].YBit - visibleRange.YMin) * y_fact);
                        break;
                    default:
                        break;
                }
                // Clamps the coordinates of samples far outside the visible range into 16-bit
                // bounds before they reach the drawing calls. The clip rectangle hides them
                // anyway.
                if (drawPointX < short.MinValue)
                    drawPointX = short.MinValue;
                if (drawPointX > short.MaxValue)
                    drawPointX = short.MaxValue;
                if (drawPointY < short.MinValue)
                    drawPointY = short.MinValue;
                if (drawPointY > short.MaxValue)
                    drawPointY = short.MaxValue;
                srcDrawPointsArray[i].X = drawPointX;
                srcDrawPointsArray[i].Y = drawPointY;
            }
            // The new DrawPoints array has exactly Count entries, which is the length test
            // UpdateDrawToSrcPointsMap requires before rebuilding its lookups.
            drawData.DrawPoints = FilterDrawPoints((uint)dataCount, srcDrawPointsArray);
            drawData.UpdateDrawToSrcPointsMap();
        }

        /// <summary>
        /// Returns a new array holding the first dataCount source points in their original order. A
        /// count of zero gives an empty array, which DrawDataCurve then skips.
        /// </summary>
        private Point[] FilterDrawPoints(uint dataCount, Point[] srcDrawPoints)
        {
            List<Point> destDrawPoints = new List<Point>();
            uint index = 0;
            if (index < dataCount)
                destDrawPoints.Add(srcDrawPoints[index++]);
            while (index < dataCount)
            {
                destDrawPoints.Add(srcDrawPoints[index]);
                index++;
            }
            return destDrawPoints.ToArray();
        }

        private void UpdateReferenceLinesDrawData()
        {
        }

        /// <summary>
        /// Centers an 8×8 box on the cursor by offsetting its corner by -4 on each axis. When the
        /// cursor is outside the plot, the previous box is kept, and DrawDataTip does not use it in
        /// that case.
        /// </summary>
        private void UpdateHuntDrawData()
        {
            Point pt = this.PointToClient(Control.MousePosition);
            var rect = coorBackRect;
            if (!rect.Contains(pt))
                return;
            int winWidth = 8;
            dataHunterRect.Location = pt;
            dataHunterRect.Offset(-winWidth / 2, -winWidth / 2);
            dataHunterRect.Width = winWidth;
            dataHunterRect.Height = winWidth;
        }

        /// <summary>
        /// Below 80 pixels in either dimension nothing is drawn. Otherwise the layers are drawn
        /// back to front, so the curves cover the grid, the reference lines cover the curves, and
        /// the tooltip ends up on top.
        /// </summary>
        private void OscilloscopeCurve_Paint(object sender, PaintEventArgs e)
        {
            if (this.ClientRectangle.Width < 80 || this.ClientRectangle.Height < 80)
                return;
            lock (syncObject)
            {
                DrawBackground(e.Graphics);
                DrawCoordinates(e.Graphics);
                DrawAxis(e.Graphics);
                DrawDataCurves(e.Graphics);
                DrawTrigerLines(e.Graphics);
                DrawReferenceLines(e.Graphics);
                DrawDataTip(e.Graphics);
            }
        }

        private void DrawBackground(Graphics graphics)
        {
            SolidBrush brush = new SolidBrush(backFillColor);
            graphics.FillRectangle(Brushes.Black, backRect);
            brush.Dispose();

            Pen pen = new Pen(backBorderColor);
            graphics.DrawRectangle(Pens.DarkGray, backRect);
            pen.Dispose();
        }

        /// <summary>
        /// Draws a solid 2-pixel border and then dashed interior lines for divisions 1 to count-1;
        /// the edges are already covered by the border. As with the axis labels, the range cancels
        /// out, so line i lies i × Height / yTickCount above the bottom. The grid color's alpha of
        /// 64 keeps it faint behind the curves.
        /// </summary>
        private void DrawCoordinates(Graphics graphics)
        {
            int coorLeft = coorBackRect.Left;
            int coorBottom = coorBackRect.Bottom;
            Rectangle rect = coorBackRect;

            float unitXValue = (bottomAxis.MaxValue - bottomAxis.MinValue) / xTickCount;
            float pxPerXValue = coorBackRect.Width / (bottomAxis.MaxValue - bottomAxis.MinValue);
            float unitYValue = (leftAxis.MaxValue - leftAxis.MinValue) / yTickCount;
            float pxPerYValue = coorBackRect.Height / (leftAxis.MaxValue - leftAxis.MinValue);

            Pen pen = new Pen(coorGridColor);

            pen.Width = 2;
            pen.DashStyle = DashStyle.Solid;
            graphics.DrawRectangle(pen, rect);

            pen.Width = 1;
            pen.DashStyle = DashStyle.Dash;

            // Horizontal
            Point ptLeft = new Point(coorLeft, coorBottom);
            Point ptRight = new Point(coorLeft + rect.Width, coorBottom);
            for (int i = 1; i < yTickCount; i++)
            {
                ptLeft.Y = coorBottom - (int)(unitYValue * i * pxPerYValue);
                ptRight.Y = ptLeft.Y;
                graphics.DrawLine(pen, ptLeft, ptRight);
            }

            // Vertical
            Point ptTop = new Point(coorLeft, coorBottom);
            Point ptBottom = new Point(coorLeft, coorBottom - rect.Height);
            for (int i = 1; i < xTickCount; i++)
            {
                ptBottom.X = coorLeft + (int)(unitXValue * i * pxPerXValue);
                ptTop.X = ptBottom.X;
                graphics.DrawLine(pen, ptBottom, ptTop);
            }
            pen.Dispose();
        }

        private void DrawAxis(Graphics graphics)
        {
            DrawTopAxis(graphics);
            DrawBottomAxis(graphics);
            DrawLeftAxis(graphics);
            DrawRightAxis(graphics);
        }

        private void DrawTopAxis(Graphics graphics)
        {
            return;
        }

        /// <summary>
        /// A first pass measures every label. If any label plus 6 pixels of padding is wider than
        /// its division, the second pass switches to alternating mode. In that mode odd-indexed
        /// labels are skipped, except the last one, and the remaining rectangles double in width
        /// around the same center. With 16 ticks that draws 0, 2, …, 16.
        /// </summary>
        private void DrawBottomAxis(Graphics graphics)
        {
            StringFormat valueAlign = new StringFormat();
            valueAlign.Alignment = StringAlignment.Center;
            valueAlign.LineAlignment = StringAlignment.Center;
            Font font = Font;
            var brush = new SolidBrush(bottomAxis.TextColor);

            var xTickRects = bottomAxis.TickTextRect;
            var xTicks = bottomAxis.TickText;
            if (xTicks != null && xTickRects != null)
            {
                bool isOddAlternate = false;
                for (int i = 0; i <= xTickCount; i++)
                {
                    var valueSize = graphics.MeasureString(xTicks[i], font);
                    if (valueSize.Width + 6 > xTickRects[i].Width)
                    {
                        isOddAlternate = true;
                    }
                }
                for (int i = 0; i <= xTickCount; i++)
                {
                    Rectangle rect = xTickRects[i];
                    // 如果数值过长则交错绘制
                    if (isOddAlternate)
                    {
                        if (i < xTickCount && (i % 2 == 1))
                            continue;
                        // Shifting left by half the width and then doubling it keeps the
                        // rectangle's center fixed. For example, x 100 to 114 becomes 93 to 121,
                        // both centered on 107.
                        rect.Offset(-rect.Width / 2, 0);
                        rect.Width *= 2;
                    }
                    graphics.DrawString(xTicks[i], font, brush, rect, valueAlign);
                }
            }
            graphics.DrawString(bottomAxis.LabelText, font, brush, bottomAxis.LabelTextRect, valueAlign);
            valueAlign.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Tick labels go in the right half of each rectangle, two pixels lower. Each visible
        /// channel with at least two samples then gets a colored tag showing its 1-based number, on
        /// tick row yTickCount / 2 + YOffset. For example, yTickCount 10 with YOffset 2 uses row 7,
        /// whose label is 2. A tag whose row falls outside 0..yTickCount is skipped.
        /// </summary>
        private void DrawLeftAxis(Graphics graphics)
        {
            Rectangle[] leftTickRects = leftAxis.TickTextRect;
            StringFormat valueAlign = new StringFormat();
            valueAlign.Alignment = StringAlignment.Center;
            valueAlign.LineAlignment = StringAlignment.Center;
            Font font = Font;
            var brush = new SolidBrush(leftAxis.TextColor);

            Rectangle rect;
            // Tick Label
            string[] leftTicks = leftAxis.TickText;
            if (leftTicks != null && leftTickRects != null)
            {
                for (int i = 0; i <= yTickCount; i++)
                {
                    rect = leftTickRects[i];
                    rect.Width /= 2;
                    rect.Offset(rect.Width, 2);
                    graphics.DrawString(leftTicks[i], font, brush, rect, valueAlign);
                }
            }
            rect = new Rectangle();

            // Index Box
            Point[] p = new Point[3];
            for (int i = 0; i < channelsCount; i++)
            {
                var layer = curveLayers[i];
                if (layer.DrawData.Count < 2)
                    continue;

                // calc the special tick index based by Y offset
                int tickIndex = layer.YOffset + yTickCount / 2;
                if (!layer.Visible || leftTickRects == null || tickIndex < 0 || tickIndex > yTickCount)
                    continue;
                rect = leftTickRects[tickIndex];

                rect.Width /= 2;
                rect.Height -= 3;
                rect.Offset(3, 2);
                // Caps the tag at 37 pixels and moves it right, so it ends 3 pixels short of the
                // label rectangle's right edge.
                if (rect.Width > 37)
                {
                    int xoffset = rect.Width - 40;
                    rect.Width = 37;
                    rect.Offset(xoffset, 0);
                }
                // The arrow's tip is at the tag's right edge, halfway down, and its base is 6
                // pixels to the left and 12 pixels tall. The body is then narrowed by 9 and
                // shifted 3, so it ends exactly at the arrow's base.
                p[0] = new Point(rect.Right, rect.Top + rect.Height / 2);
                p[1] = new Point(p[0].X - 6, p[0].Y - 6);
                p[2] = new Point(p[0].X - 6, p[0].Y + 6);
                brush.Color = layer.CurveColor;
                graphics.FillPolygon(brush, p);
                rect.Width -= 9;
                rect.Offset(3, 0);
                graphics.FillRectangle(brush, rect);
                brush.Color = backFillColor;
                rect.Offset(0, 1);
                // The number is painted in the background color, so it reads as cut out of the
                // colored tag.
                graphics.DrawString((i + 1).ToString(), Font, brush, rect, valueAlign);
            }

            brush.Dispose();
            valueAlign.Dispose();
        }

        private void DrawRightAxis(Graphics graphics)
        {
        }

        private void DrawDataCurves(Graphics graphics)
        {
            for (int i = 0; i < channelsCount; i++)
            {
                DrawDataCurve(graphics, i);
            }
        }

        /// <summary>
        /// The clip is one pixel taller than the draw rectangle because a sample at YMin maps to y
        /// = Bottom, a row the unadjusted rectangle does not cover. At least two points are needed
        /// before DrawLines is called. The clip is reset to the whole client area afterwards so
        /// later layers can draw in the margins.
        /// </summary>
        private void DrawDataCurve(Graphics graphics, int chIndex)
        {
            var curveLayer = curveLayers[chIndex];
            if (curveLayer == null)
                return;
            if (curveLayer.Visible == false)
                return;

            var rt = curveLayer.DrawRect;
            rt.Height += 1;
            graphics.SetClip(rt);

            Pen pen = new Pen(curveLayer.CurveColor);
            pen.Width = curveLayer.CurveWidth;
            var points = curveLayer.DrawData.DrawPoints;
            if (points != null)
            {
                if (points.Length >= 2)
                    graphics.DrawLines(pen, points);
            }
            pen.Dispose();

            graphics.SetClip(ClientRectangle);
        }

        /// <summary>
        /// Draws a dashed vertical line at the trigger sample's x across the plot height. If the
        /// index is outside the channel's samples, the line is drawn at the plot's left edge. The
        /// line's clip spans the full client height but only the plot's width.
        /// </summary>
        private void DrawTrigerLines(Graphics graphics)
        {
            if (!trigerLineEnabled)
                return;
            if (trigerChannelIndex == -1 || trigerDataIndex == -1)
                return;
            int drawX = coorBackRect.Left;
            int drawY = coorBackRect.Bottom;
            var layer = curveLayers[trigerChannelIndex];
            if (layer == null)
                return;
            float x_fact = (float)coorBackRect.Width / (bottomAxis.MaxValue - bottomAxis.MinValue);

            var visibleRange = layer.VisibleRange;
            int trigerX = drawX;
            if (trigerDataIndex >= 0 && trigerDataIndex < layer.DrawData.Count)
                trigerX = drawX + (int)((layer.DrawData.SamplePoints[trigerDataIndex].X - visibleRange.XMin) * x_fact);
            var p1 = new Point(trigerX, drawY - coorBackRect.Height);
            var p2 = new Point(trigerX, drawY);

            // draw line
            var rt = new Rectangle(coorBackRect.Left, this.ClientRectangle.Top, coorBackRect.Width, ClientRectangle.Height);
            graphics.SetClip(rt);

            Pen linePen = new Pen(trigerLineColor);
            linePen.Width = 1;
            linePen.DashStyle = DashStyle.Dash;
            graphics.DrawLine(linePen, p1, p2);
            linePen.Dispose();

            // draw triggle
            rt.Inflate(7, 0);
            // The clip is widened by 7 pixels on each side so the marker stays whole at the plot
            // edges. The marker is a triangle with its tip on the plot's bottom edge and its base
            // 7 pixels below, pointing up into the plot.
            graphics.SetClip(rt);

            SolidBrush brush = new SolidBrush(trigerLineColor);
            Point[] p = new Point[4];
            p[0] = new Point(p2.X, p2.Y);
            p[1] = new Point(p2.X - 7, p2.Y + 7);
            p[2] = new Point(p2.X + 7, p2.Y + 7);
            p[3] = new Point(p2.X, p2.Y);
            graphics.FillPolygon(brush, p);
            brush.Dispose();

            graphics.SetClip(ClientRectangle);
        }

        /// <summary>
        /// Each pair is drawn only when both of its lines are enabled. The Enable methods always
        /// switch a pair together.
        /// </summary>
        private void DrawReferenceLines(Graphics graphics)
        {
            if (xLeftRefLine.Enabled && xRightRefLine.Enabled)
            {
                DrawXReferenceLines(graphics);
            }
            if (yTopRefLine.Enabled && yBottomRefLine.Enabled)
            {
                DrawYReferenceLines(graphics);
            }
        }

        /// <summary>
        /// X lines sit on channel 0's sample columns, and their labels show the Y values of the
        /// Y-line channel at the same two indices. So a Y channel must be chosen, both channels
        /// need at least two samples, and both indices must fall inside channel 0's samples.
        /// </summary>
        private void DrawXReferenceLines(Graphics graphics)
        {
            int xLeftChIndex = 0;  // x左边参考线的数据通道为0
            int yRefChIndex = yTopRefLine.ChannelIndex;  // x左右参考线和y参考线的显示数据通道绑定在一起。
            if (yRefChIndex < 0)
                return;
            var curveLayer = curveLayers[xLeftChIndex];
            var yRefCurveLayer = curveLayers[yRefChIndex];
            if (curveLayer == null || yRefCurveLayer == null)
                return;
            if (curveLayer.DrawData.Count < 2 || yRefCurveLayer.DrawData.Count < 2)
                return;
            if (xLeftRefLine.DataIndex < 0 || xLeftRefLine.DataIndex >= curveLayer.DrawData.Count
                || xRightRefLine.DataIndex < 0 || xRightRefLine.DataIndex >= curveLayer.DrawData.Count)
                return;
            var rect = curveLayer.DrawRect;
            int delta = 12;

            int lIndex = xLeftRefLine.DataIndex;
            float lValue = curveLayer.DrawData.SamplePoints[lIndex].X;
            int x_l = curveLayer.DrawData.DrawPoints[lIndex].X;
            xLeftRefLine.RefValueFloat = lValue;
            xLeftRefLine.StartPoint = new Point(x_l, rect.Top);
            xLeftRefLine.EndPoint = new Point(x_l, rect.Bottom);
            // The handle's tip is 12 pixels above the plot top, and the triangle points down with
            // its base 6 pixels higher. The 12×12 square sits on that base, from 18 to 6 pixels
            // above the tip, and it is the area MouseDown hit tests.
            xLeftRefLine.HandlePoints[0] = new Point(x_l, rect.Top - delta);
            xLeftRefLine.HandlePoints[1] = new Point(x_l - 6, xLeftRefLine.HandlePoints[0].Y - 6);
            xLeftRefLine.HandlePoints[2] = new Point(x_l + 6, xLeftRefLine.HandlePoints[0].Y - 6);
            xLeftRefLine.HandleRect = new Rectangle(x_l - 6, xLeftRefLine.HandlePoints[0].Y - 18, 12, 12);

            int rIndex = xRightRefLine.DataIndex;
            float rValue = curveLayer.DrawData.SamplePoints[rIndex].X;
            int x_r = curveLayer.DrawData.DrawPoints[rIndex].X;
            xRightRefLine.RefValueFloat = rValue;
            xRightRefLine.StartPoint = new Point(x_r, rect.Top);
            xRightRefLine.EndPoint = new Point(x_r, rect.Bottom);
            xRightRefLine.HandlePoints[0] = new Point(x_r, rect.Top - delta);
            xRightRefLine.HandlePoints[1] = new Point(x_r - 6, xRightRefLine.HandlePoints[0].Y - 6);
            xRightRefLine.HandlePoints[2] = new Point(x_r + 6, xRightRefLine.HandlePoints[0].Y - 6);
            xRightRefLine.HandleRect = new Rectangle(x_r - 6, xRightRefLine.HandlePoints[0].Y - 18, 12, 12);

            // calc ref value
            Point lpoint = new Point(x_l, xLeftRefLine.StartPoint.Y - delta + 1);
            Point rpoint = new Point(x_r, xRightRefLine.StartPoint.Y - delta + 1);
            string rlValue = "X1 = " + xLeftRefLine.RefValueFloat.ToString();
            string rrValue = "X2 = " + xRightRefLine.RefValueFloat.ToString();
            // The difference is absolute, so dragging the left line past the right one still gives
            // a positive Δ.
            float rValue2 = Math.Abs(xRightRefLine.RefValueFloat - xLeftRefLine.RefValueFloat);
            string dValue = "Δ = " + rValue2.ToString() + " ms";
            string yruValue = "CH" + (yRefChIndex + 1).ToString() + ":Y1 = ";
            string yrdValue = "CH" + (yRefChIndex + 1).ToString() + ":Y2 = ";
            if (yRefCurveLayer.DrawData.YDataType == 3)  // INT32
            {
                yruValue += yRefCurveLayer.DrawData.SamplePoints[lIndex].YInt32.ToString();
                yrdValue += yRefCurveLayer.DrawData.SamplePoints[rIndex].YInt32.ToString();
            }
            else if (yRefCurveLayer.DrawData.YDataType == 4)  // FLOAT
            {
                yruValue += yRefCurveLayer.DrawData.SamplePoints[lIndex].YSingle.ToString();
                yrdValue += yRefCurveLayer.DrawData.SamplePoints[rIndex].YSingle.ToString();
            }
            else if (yRefCurveLayer.DrawData.YDataType == 1)  // UINT32
            {
                yruValue += yRefCurveLayer.DrawData.SamplePoints[lIndex].YUInt32.ToString();
                yrdValue += yRefCurveLayer.DrawData.SamplePoints[rIndex].YUInt32.ToString();
            }
            else if (yRefCurveLayer.DrawData.YDataType == 5)  // BIT
            {
                yruValue += yRefCurveLayer.DrawData.SamplePoints[lIndex].YBit.ToString();
                yrdValue += yRefCurveLayer.DrawData.SamplePoints[rIndex].YBit.ToString();
            }
            var szVlaue = graphics.MeasureString(dValue, Font);
            int lb_wd = (int)szVlaue.Width + 6;
            int lb_ht = (int)szVlaue.Height + 2;
            int lb_top = lpoint.Y - lb_ht - 10;
            int lb_left = 0;
            // Places the Δ label from where the two lines fall relative to the plot's horizontal
            // span. A false result means neither line is in a position that can carry a label, and
            // all five labels are then left undrawn.
            bool hasReferenceData = AdjustXRefLabelPosition(rect.Left, rect.Right, x_l, x_r, lb_wd, ref lb_left, ref lb_top);
            var lb_rect = new Rectangle(lb_left, lb_top, lb_wd, lb_ht);

            szVlaue = graphics.MeasureString(rlValue, Font);
            lb_wd = (int)szVlaue.Width + 6;
            lb_ht = (int)szVlaue.Height + 2;
            lb_top = lpoint.Y - lb_ht - 10;
            // X1 goes on the outer side of its line: ending 10 pixels left of it when it is the
            // leftmost line, otherwise starting 10 pixels right. Y1 is stacked under it and
            // aligned to its outer edge, and X2 with Y2 mirror this on the other line.
            lb_left = x_l <= x_r ? (x_l - lb_wd - 10) : (x_l + 10);
            var rl_rect = new Rectangle(lb_left, lb_top, lb_wd, lb_ht);

            szVlaue = graphics.MeasureString(yruValue, Font);
            lb_wd = (int)szVlaue.Width + 6;
            lb_ht = (int)szVlaue.Height + 2;
            lb_top = rl_rect.Bottom + 1;
            lb_left = (x_l <= x_r ? (rl_rect.Right - lb_wd) : rl_rect.Left);
            var yrul_rect = new Rectangle(lb_left, lb_top, lb_wd, lb_ht);

            szVlaue = graphics.MeasureString(rrValue, Font);
            lb_wd = (int)szVlaue.Width + 6;
            lb_ht = (int)szVlaue.Height + 2;
            lb_top = lpoint.Y - lb_ht - 10;
            lb_left = x_r >= x_l ? (x_r + 10) : (x_r - lb_wd - 10);
            var rr_rect = new Rectangle(lb_left, lb_top, lb_wd, lb_ht);

            szVlaue = graphics.MeasureString(yrdValue, Font);
            lb_wd = (int)szVlaue.Width + 6;
            lb_ht = (int)szVlaue.Height + 2;
            lb_top = rr_rect.Bottom + 1;
            lb_left = (x_r >= x_l ? rr_rect.Left : (rr_rect.Right - lb_wd));
            var yrdr_rect = new Rectangle(lb_left, lb_top, lb_wd, lb_ht);

            // The clip covers the plot's width plus 6 pixels on each side and extends up through
            // the top margin, so handles and lines can be drawn above the plot but not into the
            // side bands.
            var rt = new Rectangle(rect.Left - delta / 2, rect.Top - topSpace, rect.Width + delta, rect.Height + topSpace);
            graphics.SetClip(rt);

            StringFormat strAlign = new StringFormat();
            strAlign.Alignment = StringAlignment.Center;
            strAlign.LineAlignment = StringAlignment.Center;

            Pen pen = new Pen(Color.Blue);
            SolidBrush brush = new SolidBrush(Color.Blue);
            //XRightRefLineColor
            pen.Color = xRightRefLine.LineColor;
            graphics.DrawLine(pen, xRightRefLine.HandlePoints[0], xRightRefLine.EndPoint);
            brush.Color = xRightRefLine.LineColor;
            graphics.FillPolygon(brush, xRightRefLine.HandlePoints);
            graphics.FillRectangle(brush, xRightRefLine.HandleRect);
            // A selected handle gets a box with a diagonal cross in the background color, the same
            // marking the Y handles use.
            if (xRightRefLine.Selected)
            {
                Rectangle rectDetail = xRightRefLine.HandleRect;
                rectDetail.Offset(1, 1);
                rectDetail.Height -= 3;
                rectDetail.Width -= 3;
                pen.Color = backFillColor;
                graphics.DrawRectangle(pen, rectDetail);
                graphics.DrawLine(pen, rectDetail.Location, new Point(rectDetail.Right, rectDetail.Bottom));
                graphics.DrawLine(pen, new Point(rectDetail.Right, rectDetail.Top), new Point(rectDetail.Left, rectDetail.Bottom));
            }
            //XLeftRefLineColor
            pen.Color = xLeftRefLine.LineColor;
            graphics.DrawLine(pen, xLeftRefLine.HandlePoints[0], xLeftRefLine.EndPoint);
            brush.Color = xLeftRefLine.LineColor;
            graphics.FillPolygon(brush, xLeftRefLine.HandlePoints);
            graphics.FillRectangle(brush, xLeftRefLine.HandleRect);
            if (xLeftRefLine.Selected)
            {
                Rectangle rectDetail = xLeftRefLine.HandleRect;
                rectDetail.Offset(1, 1);
                rectDetail.Height -= 3;
                rectDetail.Width -= 3;
                pen.Color = backFillColor;
                graphics.DrawRectangle(pen, rectDetail);
                graphics.DrawLine(pen, rectDetail.Location, new Point(rectDetail.Right, rectDetail.Bottom));
                graphics.DrawLine(pen, new Point(rectDetail.Right, rectDetail.Top), new Point(rectDetail.Left, rectDetail.Bottom));
            }

            pen.Color = xLeftRefLine.LineColor;
            pen.DashStyle = DashStyle.Dash;
            graphics.DrawLine(pen, lpoint, rpoint);
            graphics.SetClip(ClientRectangle);

            // The labels are drawn after the clip is reset, so they may spill into the side
            // margins. They get a half-transparent fill in the left line's color, with white text
            // offset by one pixel.
            if (hasReferenceData)
            {
                brush.Color = Color.FromArgb(128, xLeftRefLine.LineColor);
                graphics.FillRectangle(brush, lb_rect);
                graphics.FillRectangle(brush, rl_rect);
                graphics.FillRectangle(brush, yrul_rect);
                graphics.FillRectangle(brush, rr_rect);
                graphics.FillRectangle(brush, yrdr_rect);

                brush.Color = Color.White;
                lb_rect.Offset(1, 1);
                graphics.DrawString(dValue, Font, brush, lb_rect, strAlign);
                rl_rect.Offset(1, 1);
                graphics.DrawString(rlValue, Font, brush, rl_rect, strAlign);
                yrul_rect.Offset(1, 1);
                graphics.DrawString(yruValue, Font, brush, yrul_rect, strAlign);
                rr_rect.Offset(1, 1);
                graphics.DrawString(rrValue, Font, brush, rr_rect, strAlign);
                yrdr_rect.Offset(1, 1);
                graphics.DrawString(yrdValue, Font, brush, yrdr_rect, strAlign);
            }
            pen.Dispose();
            brush.Dispose();
            strAlign.Dispose();
        }

        /// <summary>
        /// One line inside the span and the other past the left edge puts the label flush at min;
        /// one past the right edge puts it flush ending at max. Lines past opposite edges center
        /// the label in the span, and both lines inside center it between them. Any other
        /// arrangement returns false. The label is raised 18 pixels when its space is narrower than
        /// the label. For example, lines at 200 and 260 with an 80-pixel label give left = 190,
        /// raised because 60 &lt; 80.
        /// </summary>
        private bool AdjustXRefLabelPosition(int min, int max, int ref1, int ref2, int labelSpace, ref int left, ref int top)
        {
            bool hasReferenceData = true;
            if (ref1 < min && ref2 >= min && ref2 <= max)
            {
                left = min;
                if (ref2 - min < labelSpace)
                    top = top - 18;
            }
            else if (ref2 < min && ref1 >= min && ref1 <= max)
            {
                left = min;
                if (ref1 - min < labelSpace)
                    top -= 18;
            }
            else if (ref1 >= min && ref1 <= max && ref2 > max)
            {
                left = max - labelSpace;
                if (max - ref1 < labelSpace)
                    top -= 18;
            }
            else if (ref2 >= min && ref2 <= max && ref1 > max)
            {
                left = max - labelSpace;
                if (max - ref2 < labelSpace)
                    top -= 18;
            }
            else if (ref1 < min && ref2 > max || ref2 < min && ref1 > max)
            {
                left = min + (max - min) / 2 - labelSpace / 2;
            }
            else if (ref1 >= min && ref1 <= max && ref2 >= min && ref2 <= max)
            {
                if (ref2 >= ref1)
                    left = ref1 + (ref2 - ref1) / 2 - labelSpace / 2;
                else
                    left = ref2 + (ref1 - ref2) / 2 - labelSpace / 2;
                if (Math.Abs(ref2 - ref1) < labelSpace)
                    top -= 18;
            }
            else
            {
                hasReferenceData = false;
            }
            return hasReferenceData;
        }

        /// <summary>
        /// The Y lines are horizontal, on the row of the snapped sample of the chosen channel, and
        /// the value is copied into the typed field for that channel's data type. The handle tip is
        /// 12 pixels right of the plot, the triangle points left, and the 12×12 square starts at
        /// the triangle's upper base corner, spanning six pixels above and below the line.
        /// </summary>
        private void DrawYReferenceLines(Graphics graphics)
        {
            int chIndex = yTopRefLine.ChannelIndex;
            var curveLayer = curveLayers[chIndex];
            if (curveLayer == null)
                return;
            if (!curveLayer.Visible || curveLayer.DrawData.Count < 2)
                return;
            if (yTopRefLine.DataIndex < 0 || yTopRefLine.DataIndex >= curveLayer.DrawData.Count
                || yBottomRefLine.DataIndex < 0 || yBottomRefLine.DataIndex >= curveLayer.DrawData.Count)
                return;
            var rect = curveLayer.DrawRect;
            int delta = 12;

            int tIndex = yTopRefLine.DataIndex;
            if (curveLayer.DrawData.YDataType == 4)  // FLOAT
                yTopRefLine.RefValueFloat = curveLayer.DrawData.SamplePoints[tIndex].YSingle;
            else if (curveLayer.DrawData.YDataType == 3)  // INT32
                yTopRefLine.RefValueInt32 = curveLayer.DrawData.SamplePoints[tIndex].YInt32;
            else if (curveLayer.DrawData.YDataType == 1)  // UINT32
                yTopRefLine.RefValueUInt32 = curveLayer.DrawData.SamplePoints[tIndex].YUInt32;
            else if (curveLayer.DrawData.YDataType == 5)  // BIT
                yTopRefLine.RefValueBit = curveLayer.DrawData.SamplePoints[tIndex].YBit;
            int y_t = curveLayer.DrawData.DrawPoints[tIndex].Y;

            yTopRefLine.StartPoint = new Point(rect.Right, y_t);
            yTopRefLine.EndPoint = new Point(rect.Left, y_t);
            yTopRefLine.HandlePoints[0] = new Point(rect.Right + delta, y_t);
            yTopRefLine.HandlePoints[1] = new Point(yTopRefLine.HandlePoints[0].X + 6, y_t - 6);
            yTopRefLine.HandlePoints[2] = new Point(yTopRefLine.HandlePoints[0].X + 6, y_t + 6);
            yTopRefLine.HandleRect = new Rectangle(yTopRefLine.HandlePoints[1], new Size(12, 12));

            int bIndex = yBottomRefLine.DataIndex;
            if (curveLayer.DrawData.YDataType == 4)  // FLOAT
                yBottomRefLine.RefValueFloat = curveLayer.DrawData.SamplePoints[bIndex].YSingle;
            else if (curveLayer.DrawData.YDataType == 3)  // INT32
                yBottomRefLine.RefValueInt32 = curveLayer.DrawData.SamplePoints[bIndex].YInt32;
            else if (curveLayer.DrawData.YDataType == 1)  // UINT32
                yBottomRefLine.RefValueUInt32 = curveLayer.DrawData.SamplePoints[bIndex].YUInt32;
            else if (curveLayer.DrawData.YDataType == 5)  // BIT
                yBottomRefLine.RefValueBit = curveLayer.DrawData.SamplePoints[bIndex].YBit;
            int y_b = curveLayer.DrawData.DrawPoints[bIndex].Y;

            yBottomRefLine.StartPoint = new Point(rect.Right, y_b);
            yBottomRefLine.EndPoint = new Point(rect.Left, y_b);
            yBottomRefLine.HandlePoints[0] = new Point(rect.Right + delta, y_b);
            yBottomRefLine.HandlePoints[1] = new Point(yBottomRefLine.HandlePoints[0].X + 6, y_b - 6);
            yBottomRefLine.HandlePoints[2] = new Point(yBottomRefLine.HandlePoints[0].X + 6, y_b + 6);
            yBottomRefLine.HandleRect = new Rectangle(yBottomRefLine.HandlePoints[1], new Size(12, 12));

            // calc ref value
            Point ptLeft = new Point(yTopRefLine.StartPoint.X + delta - 1, y_t);
            Point ptRight = new Point(yBottomRefLine.StartPoint.X + delta - 1, y_b);
            string cnValue = "CH" + (chIndex + 1).ToString();
            string ytValue = cnValue + ":Y1 = ";
            string ybValue = cnValue + ":Y2 = ";
            string valueDelta = "Δ = ";
            if (curveLayer.DrawData.YDataType == 4)  // FLOAT
            {
                ytValue += yTopRefLine.RefValueFloat.ToString();
                ybValue += yBottomRefLine.RefValueFloat.ToString();
                float dvalue = Math.Abs(yTopRefLine.RefValueFloat - yBottomRefLine.RefValueFloat);
                valueDelta += dvalue.ToString();
            }
            else if (curveLayer.DrawData.YDataType == 3)  // INT32
            {
                ytValue += yTopRefLine.RefValueInt32.ToString();
                ybValue += yBottomRefLine.RefValueInt32.ToString();
                int dvalue = Math.Abs(yTopRefLine.RefValueInt32 - yBottomRefLine.RefValueInt32);
                valueDelta += dvalue.ToString();
            }
            else if (curveLayer.DrawData.YDataType == 1)  // UINT32
            {
                ytValue += yTopRefLine.RefValueUInt32.ToString();
                ybValue += yBottomRefLine.RefValueUInt32.ToString();
                // Subtracting as long avoids unsigned wraparound. For example, 5 - 7 as uint would
                // wrap to a huge value, but as long it gives -2, so Δ shows 2.
                long dvalue = Math.Abs((long)yTopRefLine.RefValueUInt32 - (long)yBottomRefLine.RefValueUInt32);
                valueDelta += dvalue.ToString("F0");
            }
            else if (curveLayer.DrawData.YDataType == 5)  // BIT
            {
                ytValue += yTopRefLine.RefValueBit.ToString();
                ybValue += yBottomRefLine.RefValueBit.ToString();
                long dvalue = Math.Abs((long)yTopRefLine.RefValueBit - (long)yBottomRefLine.RefValueBit);
                valueDelta += dvalue.ToString("F0");
            }
            var szVlaue = graphics.MeasureString(valueDelta, Font);
            int lb_wd = (int)szVlaue.Width + 6;
            int lb_ht = (int)szVlaue.Height + 2;
            int lb_left = ptLeft.X + 3;
            int lb_top = 0;
            // The arguments are swapped on purpose so the helper works vertically. Its placement
            // result lands in lb_top, and its 18-pixel nudge lands in lb_left, moving a crowded Δ
            // label right instead of down.
            bool hasReferenceData = AdjustYRefLabelPosition(rect.Top, rect.Bottom, y_t, y_b, lb_ht, ref lb_top, ref lb_left);
            var lb_rect = new Rectangle(lb_left, lb_top, lb_wd, lb_ht);

            szVlaue = graphics.MeasureString(ytValue, Font);
            lb_wd = (int)szVlaue.Width + 6;
            lb_ht = (int)szVlaue.Height + 2;
            lb_left = ptLeft.X + 3;
            // Y1 goes above the top line when that line is higher on screen, otherwise below it.
            // Y2 takes the opposite side of its own line, so both labels sit outside the span.
            lb_top = (y_t <= y_b ? (y_t - 10 - lb_ht) : (y_t + 10));
            var lt_rect = new Rectangle(lb_left, lb_top, lb_wd, lb_ht);

            szVlaue = graphics.MeasureString(ybValue, Font);
            lb_wd = (int)szVlaue.Width + 6;
            lb_ht = (int)szVlaue.Height + 2;
            lb_left = ptRight.X + 3;
            lb_top = (y_t <= y_b ? (y_b + 10) : (y_b - 10 - lb_ht));
            var lb_rect1 = new Rectangle(lb_left, lb_top, lb_wd, lb_ht);

            // The clip covers the plot and the whole right margin, extended 6 pixels above and
            // below, so handles can be drawn in the right band.
            var rt = new Rectangle(rect.Left, rect.Top - delta / 2, rect.Width + rightSpace, rect.Height + delta);
            graphics.SetClip(rt);

            StringFormat strAlign = new StringFormat();
            strAlign.Alignment = StringAlignment.Center;
            strAlign.LineAlignment = StringAlignment.Center;

            Pen pen = new Pen(Color.Blue);
            Pen rpen = new Pen(Color.Blue);
            SolidBrush brush = new SolidBrush(Color.Blue);

            var yBottomRefLineColor = yBottomRefLine.LineColor;
            pen.Color = yBottomRefLineColor;
            graphics.DrawLine(pen, yBottomRefLine.HandlePoints[0], yBottomRefLine.EndPoint);
            brush.Color = yBottomRefLineColor;
            graphics.FillPolygon(brush, yBottomRefLine.HandlePoints);
            graphics.FillRectangle(brush, yBottomRefLine.HandleRect);
            if (yBottomRefLine.Selected)
            {
                Rectangle rectDetail = yBottomRefLine.HandleRect;
                rectDetail.Offset(1, 1);
                rectDetail.Height -= 3;
                rectDetail.Width -= 3;
                pen.Color = backFillColor;
                graphics.DrawRectangle(pen, rectDetail);
                graphics.DrawLine(pen, rectDetail.Location, new Point(rectDetail.Right, rectDetail.Bottom));
                graphics.DrawLine(pen, new Point(rectDetail.Right, rectDetail.Top), new Point(rectDetail.Left, rectDetail.Bottom));
            }

            var yTopRefLineColor = yTopRefLine.LineColor;
            rpen.Color = yTopRefLineColor;
            graphics.DrawLine(rpen, yTopRefLine.HandlePoints[0], yTopRefLine.EndPoint);

            brush.Color = yTopRefLineColor;
            graphics.FillPolygon(brush, yTopRefLine.HandlePoints);
            graphics.FillRectangle(brush, yTopRefLine.HandleRect);
            if (yTopRefLine.Selected)
            {
                Rectangle rectDetail = yTopRefLine.HandleRect;
                rectDetail.Offset(1, 1);
                rectDetail.Height -= 3;
                rectDetail.Width -= 3;
                rpen.Color = backFillColor;
                graphics.DrawRectangle(rpen, rectDetail);
                graphics.DrawLine(rpen, rectDetail.Location, new Point(rectDetail.Right, rectDetail.Bottom));
                graphics.DrawLine(rpen, new Point(rectDetail.Right, rectDetail.Top), new Point(rectDetail.Left, rectDetail.Bottom));
            }

            rpen.Color = yTopRefLineColor;
            rpen.DashStyle = DashStyle.Dash;
            graphics.DrawLine(rpen, ptLeft, ptRight);
            graphics.SetClip(ClientRectangle);

            // The text backgrounds use the top line's color at half transparency, drawn after the
            // clip is reset like the X labels.
            if (hasReferenceData)
            {

                var bk = Color.FromArgb(128, yTopRefLineColor);
                brush.Color = bk;
                graphics.FillRectangle(brush, lb_rect);
                graphics.FillRectangle(brush, lt_rect);
                graphics.FillRectangle(brush, lb_rect1);
                brush.Color = Color.White;
                lb_rect.Offset(1, 1);
                graphics.DrawString(valueDelta, Font, brush, lb_rect, strAlign);
                lt_rect.Offset(1, 1);
                graphics.DrawString(ytValue, Font, brush, lt_rect, strAlign);
                lb_rect1.Offset(1, 1);
                graphics.DrawString(ybValue, Font, brush, lb_rect1, strAlign);
            }
            pen.Dispose();
            rpen.Dispose();
            brush.Dispose();
            strAlign.Dispose();
        }

        /// <summary>
        /// Works the same way as AdjustXRefLabelPosition along the vertical axis, but the crowding
        /// nudge adds 18 instead of subtracting. For example, rows 100 and 110 with a 16-pixel
        /// label put the first output at 97 and add 18 to the second output, because 10 &lt; 16.
        /// </summary>
        private bool AdjustYRefLabelPosition(int min, int max, int ref1, int ref2, int labelSpace, ref int left, ref int top)
        {
            bool hasReferenceData = true;
            if (ref1 < min && ref2 >= min && ref2 <= max)
            {
                left = min;
                if (ref2 - min < labelSpace)
                    top = top + 18;
            }
            else if (ref2 < min && ref1 >= min && ref1 <= max)
            {
                left = min;
                if (ref1 - min < labelSpace)
                    top += 18;
            }
            else if (ref1 >= min && ref1 <= max && ref2 > max)
            {
                left = max - labelSpace;
                if (max - ref1 < labelSpace)
                    top += 18;
            }
            else if (ref2 >= min && ref2 <= max && ref1 > max)
            {
                left = max - labelSpace;
                if (max - ref2 < labelSpace)
                    top += 18;
            }
            else if (ref1 < min && ref2 > max || ref2 < min && ref1 > max)
            {
                left = min + (max - min) / 2 - labelSpace / 2;
            }
            else if (ref1 >= min && ref1 <= max && ref2 >= min && ref2 <= max)
            {
                if (ref2 >= ref1)
                    left = ref1 + (ref2 - ref1) / 2 - labelSpace / 2;
                else
                    left = ref2 + (ref1 - ref2) / 2 - labelSpace / 2;
                if (Math.Abs(ref2 - ref1) < labelSpace)
                    top += 18;
            }
            else
            {
                hasReferenceData = false;
            }
            return hasReferenceData;
        }

        /// <summary>
        /// Appears only while the cursor is over the plot. The first channel with a sample inside
        /// the hunter box gets a red 5-pixel dot on that pixel and a tip "[ CHn: X = …, Y = … ]",
        /// where Y shows "?" for an unknown type. The tip sits 20 pixels right of and below the
        /// cursor, moving left or up when it would cross the plot's right or bottom edge.
        /// </summary>
        private void DrawDataTip(Graphics graphics)
        {
            Point pt = PointToClient(Control.MousePosition);
            var rect = coorBackRect;
            if (!rect.Contains(pt))
                return;
            // Hunt
            int chIndex = 0;
            SamplePoint samplePoint;
            Point drawData;
            if (!HuntDataPoint(ref chIndex, out samplePoint, out drawData))
                return;
            var tipDataType = curveLayers[chIndex].DrawData.YDataType;
            SolidBrush brush = new SolidBrush(Color.Red);
            var ptRect = new Rectangle(drawData.X - 2, drawData.Y - 2, 5, 5);
            graphics.FillEllipse(Brushes.Red, ptRect);
            brush.Dispose();

            string name = "CH" + (chIndex + 1).ToString();
            string coorX = samplePoint.X.ToString();
            string coorY = "?";
            switch (tipDataType)
            {
                case 3:  // INT32
                    coorY = samplePoint.YInt32.ToString();
                    break;
                case 1:  // UINT32
                    coorY = samplePoint.YUInt32.ToString();
                    break;
                case 4:  // FLOAT
                    coorY = samplePoint.YSingle.ToString();
                    break;
                case 5:  // BIT
                    coorY = samplePoint.YBit.ToString();
                    break;
                default:
                    break;
            }
            string txt = "[ " + name + ": X = " + coorX + ", Y = " + coorY + " ]";
            SizeF valueSize = graphics.MeasureString(txt, Font);
            int width = (int)valueSize.Width;
            int height = (int)valueSize.Height;
            Point xOffset = new Point(20, 20);
            if (pt.X + xOffset.X + width > rect.Right)
            {
                pt.Offset(-(xOffset.X + width), 0);
            }
            else
            {
                pt.Offset(xOffset.X, 0);
            }
            if (pt.Y + xOffset.Y + (int)valueSize.Height > rect.Bottom)
            {
                pt.Offset(0, -(xOffset.Y));
            }
            else
            {
                pt.Offset(0, xOffset.Y);
            }
            var color = curveLayers[chIndex].CurveColor;
            SolidBrush bkBrush = new SolidBrush(color);
            Rectangle ValueRect = new Rectangle(pt.X - 3, pt.Y - 1, width, height + 1);
            bkBrush.Color = Color.FromArgb(192, color);
            graphics.FillRectangle(bkBrush, ValueRect);
            bkBrush.Color = backFillColor;
            // The text is painted in the background color on a 75%-opaque fill of the channel's
            // color.
            graphics.DrawString(txt, Font, bkBrush, pt);
            bkBrush.Dispose();
        }

        /// <summary>
        /// Tries channels in index order and stops at the first hit, so a lower channel wins where
        /// curves overlap. When nothing is found it returns false, and chIndex is not meaningful.
        /// </summary>
        private bool HuntDataPoint(ref int chIndex, out SamplePoint dataPoint, out Point drawPoint)
        {
            bool found = false;
            dataPoint = new SamplePoint();
            drawPoint = new Point();
            for (int i = 0; i < channelsCount; i++)
            {
                if (HuntDataPoint(i, ref chIndex, out dataPoint, out drawPoint))
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Walks the hunter box's columns left to right, including Right, which gives 9 columns for
        /// a width of 8. The first column with a hit wins, which is not always the sample nearest
        /// the cursor. For example, a box at (96, 96) checks columns 96 to 104.
        /// </summary>
        private bool HuntDataPoint(int targetChIndex, ref int chIndex, out SamplePoint dataPoint, out Point drawPoint)
        {
            var curveLayer = curveLayers[targetChIndex];
            dataPoint = new SamplePoint();
            drawPoint = new Point();
            if (curveLayer == null)
                return false;
            if (curveLayer.Visible == false || curveLayer.DrawData.Count == 0)
                return false;
            bool found = false;
            var ptMin = dataHunterRect.Location;
            var ptMax = new Point(dataHunterRect.Left, dataHunterRect.Bottom);
            int maxX = dataHunterRect.Right;
            while (ptMin.X <= maxX)
            {
                if (HuntDataPoint(curveLayer, ptMin, ptMax, out dataPoint, out drawPoint))
                {
                    chIndex = targetChIndex;
                    found = true;
                    break;
                }
                ptMin.X++;
                ptMax.X++;
            }
            return found;
        }

        /// <summary>
        /// Scans one column from its top row down to the row just above Bottom, which is 8 rows for
        /// the 8-pixel box, and returns the first exact pixel match.
        /// </summary>
        private bool HuntDataPoint(CurveLayer curveLayer, Point ptMin, Point ptMax, out SamplePoint dataPoint, out Point drawPoint)
        {
            bool found = false;
            dataPoint = new SamplePoint();
            drawPoint = new Point();
            while (ptMin.Y < ptMax.Y)
            {
                if (curveLayer.DrawData.FindSamplePoint(ptMin, out dataPoint))
                {
                    drawPoint = ptMin;
                    found = true;
                    break;
                }
                ptMin.Y++;
            }
            return found;
        }

        #endregion

        #region Private Vars

        private bool suspendRedraw = false;
        private bool hasBeenInitialized = false;

        /// <summary>
        /// Shared by DrawParameters_Update and Paint, so the geometry is never read while it is
        /// being rebuilt.
        /// </summary>
        private object syncObject = new object();

        /// <summary>
        /// Must always equal the number of layers in curveLayers. Several loops index layers
        /// 0..channelsCount-1 without null checks.
        /// </summary>
        private int channelsCount = 0;
        /// <summary>
        /// Grid spacing and the label loops use these counts directly. The axes' own TickCount
        /// stays 0 until SetTickCount runs, so no tick labels exist before that call.
        /// </summary>
        private int xTickCount = 16;
        private int yTickCount = 10;
        private bool trigerLineEnabled = false;
        private int trigerChannelIndex = -1;  // 触发线跟随的绘图通道索引
        private int trigerDataIndex = -1;  // 触发线在绘图通道数据中的索引
        /// <summary>
        /// X lines always snap to channel 0. The Y pair snaps to whatever ChannelIndex
        /// SetYReferenceLinesChannel assigned.
        /// </summary>
        private RefLineInfo xLeftRefLine = new RefLineInfo();
        private RefLineInfo xRightRefLine = new RefLineInfo();
        private RefLineInfo yTopRefLine = new RefLineInfo();
        private RefLineInfo yBottomRefLine = new RefLineInfo();

        private CurveLayers curveLayers = new CurveLayers();

        private string textMillisecond = "";
        private bool leftMouseDown = false;
        private Point mouseDownPosition = new Point();
        private Point initialMouseDownPosition = new Point();

        /// <summary>
        /// These defaults apply until EnableXReferenceLines or EnableYReferenceLines recompute them
        /// for the current mix of enabled lines.
        /// </summary>
        private int topSpace = 60;
        private int bottomSpace = 60;
        private int leftSpace = 60;
        private int rightSpace = 60;

        /// <summary>
        /// Also used as the text color on colored tags and tooltips and for the marks on selected
        /// handles, so those read as cut-outs.
        /// </summary>
        private Color backFillColor = Color.Black;
        private Color backBorderColor = Color.DarkGray;
        private Rectangle backRect = new Rectangle();

        private Color coorGridColor = Color.FromArgb(64, Color.DarkGray);
        private Rectangle coorBackRect = new Rectangle();

        private Color trigerLineColor = Color.Red;

        private AxisInfo topAxis = new AxisInfo();
        private AxisInfo leftAxis = new AxisInfo();
        private AxisInfo rightAxis = new AxisInfo();
        private AxisInfo bottomAxis = new AxisInfo();
        /// <summary>
        /// Rebuilt by UpdateHuntDrawData and probed pixel by pixel by the HuntDataPoint overloads.
        /// </summary>
        private Rectangle dataHunterRect = new Rectangle();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes only the designer container. Every pen, brush and StringFormat created while
        /// drawing is disposed in the method that created it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OscilloscopeCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OscilloscopeCurve";
            this.Size = new System.Drawing.Size(360, 240);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OscilloscopeCurve_Paint);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OscilloscopeCurve_PreviewKeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeCurve_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeCurve_MouseDown);
            this.SizeChanged += new System.EventHandler(this.OscilloscopeCurve_SizeChanged);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeCurve_MouseUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OscilloscopeCurve_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
