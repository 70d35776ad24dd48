/*
 * Turns the shared oscilloscope data into an interactive plot by combining a grid layer, one
 * CurveLayerGroup per non-null sample data group and an analysis layer, and by routing mouse and
 * keyboard input to them. LoadOscData must run first, because it stores the DriveOscData that
 * almost every method reads. The hover, click, zoom and reset entry points return early while that
 * data is null, but the cursor-move handlers and AttachedChannelsChanged_YCursorsDataUpdate read
 * it directly. Results are written back into the shared object (cursor indexes and values, channel
 * offsets and scales, focus and selection flags), and offset or scale changes also raise
 * CurveYOffsetChanged or CurveYScaleChanged. Focus, selection and cursor data go only to the group
 * at ActiveGroupIdx, while the data-tip and X sample searches scan every group in list order.
 * DrawParameters_Update must come before Draw so that the grid rectangle it computes reaches the
 * other layers.
 */
#region using...
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using DriveOscilloscope.Data;
using DriveOscilloscope.UI;
#endregion

namespace DriveOscilloscope.UI.Panes
{
    public  class OscTrigerGraphView
    {
        #region 创建视图

        /// <summary>
        /// Decade table used by GetChannelYScale to round a channel scale to one significant digit;
        /// the loops there read exactly these nine entries.
        /// </summary>
        float[] zoomFactors = new float[9] { 10, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000 };

       #region 内部数据定义
        //绘图数据
        private DriveOscData theOscData = null;
        //背景Rect
        private Rectangle backRect;
        /// <summary>
        /// Painted over the whole of backRect at the start of every Draw, so the previous frame is
        /// covered before the grid and curves are drawn.
        /// </summary>
        private Color backFillColor=Color.Black;//背景填充色       
        /// <summary>
        /// Drawn as a one-pixel outline around backRect after the fill, so the fill cannot hide it.
        /// </summary>
        private Color backBorderColor = Color.DarkGray;//背景框线颜色
        //背景网格层 及Curves层 由3类具体层类组合而成
        private CoorGridLayer theGridLayer = new CoorGridLayer();
        /// <summary>
        /// Groups in load order. Positions in this list, not the groups' own Index values, are what
        /// ActiveGroupIdx and the data tip's GroupIdx refer to.
        /// </summary>
        private List<CurveLayerGroup> theCurveLayerGroupList = new List<CurveLayerGroup>();
        /// <summary>
        /// The same groups keyed by their Index. Dictionary.Add throws for an Index that is already
        /// present, so two data groups with the same Index stop LoadOscData part way through.
        /// </summary>
        private Dictionary<int, CurveLayerGroup> theCurveLayerGroupDict = new Dictionary<int, CurveLayerGroup>();
        /// <summary>
        /// Supplies the CurveDataTip and CurveCursorData objects that the hover methods fill in. It
        /// gets a click before the curves do and is drawn last, above them.
        /// </summary>
        private CurveAnalyzeLayer theAnalyzeLayer = new CurveAnalyzeLayer();
        #endregion
        /// <summary>
        /// Only the grid and analysis layers are switched on here. Curve groups do not exist until
        /// LoadOscData builds them, so until then the group loops below run over an empty list.
        /// </summary>
        public OscTrigerGraphView()
        {
            //theGridLayer (1)
            theGridLayer.Enabled = true;
            theGridLayer.Visible = true;
            //theCurveLayerGroupList (2)
            
            //theAnalyzeLayer (3)
            theAnalyzeLayer.Enabled = true;
            theAnalyzeLayer.Visible = true;
        }
        #endregion

        #region 视图数据加载
        /// <summary>
        /// 加载相关数据
        /// </summary>
        /// <param name="oscData"></param>
        public void LoadOscData(DriveOscData oscData)
        {
            // Stored before anything else, because the sample data lookup just below reads it
            // through this field, and so does every later handler.
            theOscData = oscData;
            //(1) theGridLayer
            theGridLayer.LoadOscData(oscData);
            //(2) theCurveLayerGroupList
            DriveOscSampleData theSampleData = theOscData.OscSampleData;
            CurveLayerGroup chTg=null;
            DriveOscChDataGroup chDataGroup = null;
            // Every group slot up to MaxGroupCount is tried. Slots where GetGroup returns null get
            // no CurveLayerGroup and shift the list positions of later groups.
            Int32 maxGroupCnt = theSampleData.MaxGroupCount;
            // The list index equals the group index only while no group is null; ActiveGroupIdx is
            // used as a list index elsewhere.
            for( Int32 i=0;i<maxGroupCnt;i++)
            {
                chDataGroup=theSampleData.GetGroup(i);
                if (chDataGroup != null)
                {
                    chTg = new CurveLayerGroup();
                    chTg.Index = chDataGroup.Index;
                    // Attach must come before LoadOscData, because the group hands this grid layer
                    // to each CurveLayer it creates while loading. Attaching later would leave
                    // those layers without a grid.
                    chTg.Attach(theGridLayer);
                    chTg.LoadOscData(oscData, chDataGroup);
                    // Both collections are appended to and never cleared, so a second LoadOscData
                    // call adds another set of groups, and the dictionary then throws for the
                    // repeated Index values.
                    theCurveLayerGroupList.Add(chTg);
                    theCurveLayerGroupDict.Add(chTg.Index, chTg);
                }
            }
            //(3) theAnalyzeLayer
            theAnalyzeLayer.Attach(theGridLayer);
            // Loaded last, after the grid it is attached to and all curve groups exist.
            theAnalyzeLayer.LoadOscData(oscData);
        }
        #endregion

        #region 图形区域选择

        /// <summary>
        /// 对象更新拾取，根据鼠标位置，找出对应相应类对象，改变Focused属性
        /// </summary>
        /// <param name="mouseLocation"></param>
        public void GraphFocusUpdate(Point mouseLocation)
        {
            // Hover can arrive before any data is loaded. Without this return, the active group
            // lookup would dereference a null theOscData.
            if (theOscData == null) return;
            CurveFocusUpdate(mouseLocation);
        }
        /// <summary>
        /// 曲线焦点对象捕获
        /// </summary>
        /// <param name="mouseLocation"></param>
        private void CurveFocusUpdate(Point mouseLocation)
        {
            // Only the active group is checked for focus, and only when its index is within the
            // list.
            Int32 curGroupIdx = theOscData.OscSampleData.ActiveGroupIdx;    //当前激活的CurGroup
            if (curGroupIdx >= 0 && curGroupIdx < theCurveLayerGroupList.Count)
            {
                // Offering hover only to the active group means curves in other groups never take
                // focus, whatever lies under the mouse.
                theCurveLayerGroupList[curGroupIdx].CurveFocusUpdate(mouseLocation);            
            }
        }
        #endregion

        #region 图形对象选择

        /// <summary>
        /// 图形对象层次关系
        /// 数据分析层 ->NormalYCursor  --NormalXCursor  --DifferenceYCursor  -DifferenceXCursor--
        /// |-> theCurveLayerGroupList-> theCurveLayerGroup -> theCurveLayerList-讯号CurveLayer
        /// |-> theGridLayer -> 输出GridRect区域  leftYAxisRectExt  topXAxisRectExt
        /// 选择顺序按照层次从上至下，按需要层次判断对象是否被选择
        /// 主要处理鼠标单击Down时的对象处理
        /// </summary>
        /// <param name="mouseLocation"></param>
        public void SelectGraphObject(Point mouseLocation)
        {
            // Nothing is loaded yet, so there is nothing to pick.
            if (theOscData == null) return;
            //数据分析层
            theAnalyzeLayer.SelectGraphObject(mouseLocation);
            //数据曲线处理
            SelectDataCurve(mouseLocation);
            // Any click inside the grid marks the curve layer as selected, whatever else was hit.
            if (theGridLayer.PointIsInGridRect(mouseLocation))
            {
                // Written after the analysis layer and the curve pass have both handled the click.
                // A click outside the grid clears the flag even if one of them reacted to it.
                theOscData.CurveLayerSelected = true;
            }
            else {
                theOscData.CurveLayerSelected = false;
            }
        }

        /// <summary>
        /// Applies a mouse drag to the X cursors and then to the Y cursors.
        /// </summary>
        public void MouseMoveSelectedXYCursor(Point moveStartLocation, Point mouseLocation)
        {
            // X first, then Y. Each step checks its own enable and selection flags and returns
            // early, so a drag with only Y cursors selected passes through the X step unchanged.
            // Both steps read theOscData directly, so data must already be loaded.
            MouseMoveXCursors(moveStartLocation, mouseLocation);
            MouseMoveYCursors(moveStartLocation, mouseLocation);
        }
        /// <summary>
        /// X方向光标移动
        /// </summary>
        /// <param name="xOffset"></param>
        public void XMoveSelectedGraphObject(Int32 xOffset)
        {
            // One unit of xOffset is one sample index, because MoveXCursors adds it directly to
            // the cursor indexes.
            MoveXCursors(xOffset);
        }
        /// <summary>
        /// Y方向光标移动
        /// </summary>
        /// <param name="yOffset"></param>
        public void YMoveSelectedGraphObject(Int32 yOffset)
        {
            // The same yOffset has different units in the two calls. MoveYCursors multiplies it by
            // the value per pixel, while MoveSelectedCurve adds it to the curve's tick offset.
            // Example: with 50 px per tick and scale 10, a step of +1 changes a cursor by 0.2 and
            // shifts the curve by one tick.
            MoveYCursors(yOffset);
            MoveSelectedCurve(yOffset);
        }
        #endregion

        #region 视图区域判断与视图缩放
        /// <summary>
        /// These members pass straight through to the grid layer and do not check whether data has
        /// been loaded.
        /// </summary>
        public bool PointIsInGridRect(Point pt)
        {
            return theGridLayer.PointIsInGridRect(pt);
        }
        public bool PointIsInLeftAxisRect(Point pt)
        {
            return theGridLayer.PointIsInLeftAxisRect(pt);
        }
        public int GetXTickDraw()
        { 
            return theGridLayer.GetXTickDraw(); 
        }
        public void XResetRange()
        { 
            theGridLayer.XResetRange(); 
        }
        public void XMoveVisibleRange(int offset)
        { 
            theGridLayer.XMoveVisibleRange(offset); 
        }
        public void XZoomVisibleRange(Point baseLocation, int zoomFactor)
        { 
            theGridLayer.XZoomVisibleRange(baseLocation, zoomFactor); 
        }
        #endregion

        #region 视图数据分析
        /// <summary>
        /// 数据游标捕获更新
        /// </summary>
        /// <param name="mouseLocation"></param>
        public void CurveDataTipUpdate(Point mouseLocation)
        {
            if (theOscData == null) return;
            // The 9 by 9 pixel search box centred on the mouse is cut to the grid so no sample
            // outside the plot is hit.
            Rectangle gridRect = theGridLayer.GridRect;
            // Example with the grid's Left at 50: a mouse at X 52 gives X 48, which is moved to 50
            // while Width stays 9. The box then covers 50 to 59 and is no longer centred on the
            // mouse.
            Rectangle searchRect = new Rectangle();
            searchRect.X = mouseLocation.X - 4;
            searchRect.Y = mouseLocation.Y - 4;
            searchRect.Width = 9;
            searchRect.Height = 9;
            if (searchRect.Left < gridRect.Left) searchRect.X = gridRect.Left;
            if (searchRect.Top < gridRect.Top) searchRect.Y = gridRect.Top;
            // Right and Bottom are trimmed by shrinking the size, not by moving the box. If the
            // mouse is beyond the grid the size can drop to zero or below: with Right 500 and a
            // mouse at X 510, the box starts at 506 and Width becomes -6.
            if (searchRect.Right > gridRect.Right) searchRect.Width = gridRect.Right - searchRect.Left;
            if (searchRect.Bottom > gridRect.Bottom) searchRect.Height = gridRect.Bottom - searchRect.Top;

            // The mouse position and the clipped box are written onto the analysis layer's tip
            // object before the search, so the groups and layers searched next receive them with
            // it.
            CurveDataTip dataTip = theAnalyzeLayer.GetCurveDataTip();
            dataTip.MouseLocation = mouseLocation;
            dataTip.SearchRect = searchRect;

            // Calls the private overload, which sets GroupIdx. ChIdx is set by the group that
            // reports the hit, and SamplePtIdx by its layers.
            CurveDataTipUpdate(dataTip);
        }
        /// <summary>
        /// Groups are searched in list order; the first that reports a sample under the box wins,
        /// and -1 marks no hit.
        /// </summary>
        private void CurveDataTipUpdate(CurveDataTip dataTip)
        {
            // The assert runs only in debug builds. The field is created with the object and never
            // reassigned in this class.
            Debug.Assert(theCurveLayerGroupList != null);
            bool isFound = false;
            CurveLayerGroup curGroup = null;
            for (Int32 i = 0, cnt = theCurveLayerGroupList.Count; i < cnt; i++)
            {
                curGroup = theCurveLayerGroupList[i];
                if (curGroup != null)
                {
                    if (curGroup.CurveDataTipUpdate(dataTip))
                    {
                        // Records the list position i, not the group's own Index. The two can
                        // differ once a null group slot was skipped at load.
                        dataTip.GroupIdx = i;
                        isFound = true;
                        break;
                    }
                }
            }
            if (!isFound)
            {
                // Resetting to -1 on a miss matters because ClearCurveDataTip treats the tip as
                // shown only when GroupIdx, ChIdx and SamplePtIdx are all set.
                dataTip.GroupIdx = -1;
            }
        }
        /// <summary>
        /// Returns true only if a tip was set, so the caller can skip a redraw when nothing
        /// changed.
        /// </summary>
        public bool ClearCurveDataTip()
        {
            if (theAnalyzeLayer == null) return false;
            // Unlike the other hover methods, this does not read theOscData, so it can run before
            // LoadOscData.
            CurveDataTip dataTip=theAnalyzeLayer.GetCurveDataTip();
            if (dataTip != null)
            {
                // All three indexes must be set for the tip to count as shown.
                if (dataTip.GroupIdx != -1 && dataTip.ChIdx != -1 && dataTip.SamplePtIdx != -1)
                {
                    // All three indexes are reset together, so a repeated clear finds nothing
                    // shown and returns false until a new hit sets them again.
                    dataTip.GroupIdx = -1;
                    dataTip.ChIdx = -1;
                    dataTip.SamplePtIdx = -1;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 数据游标捕获更新
        /// </summary>
        /// <param name="mouseLocation"></param>
        public void CurveCursorDataUpdate(Point mouseLocation)
        {
            if (theOscData == null) return;
            Rectangle gridRect=theGridLayer.GridRect;

            // The local is named dataTip but holds the analysis layer's CurveCursorData. The mouse
            // position is stored on it before any group runs.
            CurveCursorData dataTip = theAnalyzeLayer.GetCurveCursorData();
            dataTip.MouseLocation = mouseLocation;
            Int32 curGroupIdx = theOscData.OscSampleData.ActiveGroupIdx;    //当前激活的CurGroup
            // Only the active group supplies cursor data; an out-of-range index clears the sample.
            if (curGroupIdx >= 0 && curGroupIdx < theCurveLayerGroupList.Count)
            {
                // The group passes this to its first curve layer only, so the cursor sample is
                // found from that layer's sample positions.
                theCurveLayerGroupList[curGroupIdx].CurveCursorDataUpdate(dataTip);
            }
            else {
                dataTip.SamplePtIdx = -1;
            }
            // Runs whether or not a group supplied a sample, so the analysis layer also refreshes
            // after the index was set to -1.
            theAnalyzeLayer.CurveCursorDataUpdate();
        }
        /// <summary>
        /// Returns true only when a cursor sample index inside the sample count was cleared.
        /// </summary>
        public bool ClearCurveCursorData()
        {
            if (theOscData == null) return false;
            if (theAnalyzeLayer == null) return false;
            CurveCursorData dataTip = theAnalyzeLayer.GetCurveCursorData();
            if (dataTip != null)
            {
                // The bound is the overall SamplePtCount of the sample data, not that of the
                // active group. Example: an index of 500 with a count of 400 is left in place and
                // false is returned, the same as for -1.
                Int32 samplePtCount = theOscData.OscSampleData.SamplePtCount;
                if (dataTip.SamplePtIdx >= 0 && dataTip.SamplePtIdx < samplePtCount)
                {
                    dataTip.SamplePtIdx = -1;
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region  内部对象的顺序选取处理

        /// <summary>
        /// 当鼠标单击时的顺序更新
        /// 更新数据分析层数据，根据鼠标位置，确定那些控件被选择
        /// </summary>
        /// <param name="mouseLocation"></param>
        /// 
        private void SelectDataCurve(Point mouseLocation)
        {
            Int32 curGroupIdx = theOscData.OscSampleData.ActiveGroupIdx;    //当前激活的CurGroup
            // Selection, like focus, is offered only to the active group. An out-of-range
            // ActiveGroupIdx skips selection, but the active-channel check below still runs.
            if (curGroupIdx >= 0 && curGroupIdx < theCurveLayerGroupList.Count)
            {
                theCurveLayerGroupList[curGroupIdx].SelectCurve(mouseLocation);
            }
            //通道设置，当ActiveChIdx发生改变，需要修改对应Y游标的值
            DriveOscChannelsSetup theChsSetup=theOscData.OscSetup_Data.ChannelsSetup;
            // A change of active channel must refresh the Y cursor data before the lower layers
            // draw.
            if (theChsSetup.ActiveChIdxChanged)
            {   //YCursor的数据，必须先于底层画面更新
                AttachedChannelsChanged_YCursorsDataUpdate();
                // Cleared only after the Y cursors were refreshed, so they are reset once per
                // change of active channel rather than on every later click.
                theChsSetup.ActiveChIdxChanged = false;
            }

        }

        /// <summary>
        /// 同步YCursor对象与空间对象上进行了挂接的通道属性
        /// </summary>
        public void AttachedChannelsChanged_YCursorsDataUpdate()
        {
            //YCursor的数据，必须先于底层画面更新
            DriveOscChannelsSetup theChsSetup = theOscData.OscSetup_Data.ChannelsSetup;
            // The Y cursors follow the active channel. This method reads theOscData and the active
            // group without null checks, so data must be loaded and an active group must exist.
            DriveOscChannel theCh = theChsSetup.GetActiveChannel();
            if (theCh != null)
            {
                DriveOscChData theChData=theOscData.OscSampleData.GetActiveGroup().GetChData( (Int32)theCh.Index);
                if (theChData != null)
                {
                    // YCursorsChIdx records the channel whose scale and offset the Y cursor moves
                    // use. Y1 starts at that channel's maximum and Y2 at its minimum, so the pair
                    // spans the captured range with Y1 as the larger value.
                    theOscData.YCursorsChIdx = (Int32)theCh.Index;
                    theOscData.Y1Value = theChData.MaxYValue;
                    theOscData.Y2Value = theChData.MinYValue;
                }
            }
        }
        #endregion

        #region XY光标拖动处理


        /// <summary>
        /// 根据X方向拖动偏移量，判断处理X方向游标需要的数据更新
        /// </summary>
        /// <param name="moveStartLocation"></param>
        /// <param name="mouseLocation"></param>
        private void MouseMoveXCursors(Point moveStartLocation, Point mouseLocation)
        {
            if (!theOscData.EnableXCursors)
                return;
            if (!theOscData.X1CursorSelected && !theOscData.X2CursorSelected)
                return;
            Int32 origX = mouseLocation.X;
            // Drag distance in pixels; the cursor follows the first pixel column that maps to a
            // sample.
            Int32 xOffset = mouseLocation.X - moveStartLocation.X;
            if (xOffset == 0)
                return;
            Int32 steps = 0;
            Int32 tgtX = 0;
            Int32 samplePtIdx = -1;
            // Dragging right scans back from origX toward the drag start, so the cursor lands on
            // the farthest sample column reached within the drag.
            if (xOffset > 0)
            {
                // Example: a drag from X 100 to 104 tests columns 104, 103, 102 and 101. The start
                // column 100 is never tested, so a sample lying exactly under it is not picked.
                steps = xOffset;
                tgtX = origX;
                for (Int32 i = 0; i < steps; i++,tgtX--)
                {
                    if (SearchSamplePtIdx_ByDrawX(tgtX, ref samplePtIdx))
                        break;
                }
            }
            else if (xOffset < 0)
            {
                // A leftward drag mirrors this, scanning rightward from the mouse back toward the
                // start column.
                steps = -xOffset;
                tgtX = origX;
                for (Int32 i = 0; i < steps; i++,tgtX++)
                {
                    if (SearchSamplePtIdx_ByDrawX(tgtX, ref samplePtIdx))
                        break;
                }
            }
            // No sample under any scanned column leaves both cursors unchanged.
            if (samplePtIdx == -1)
                return;

            // With the lock on, both cursors move by the same sample offset so their distance
            // stays fixed.
            if (theOscData.EnableXCursorsLock)
            {
                // Example with the lock on: X1 at 20, X2 at 50, and the drag finding sample 25
                // with X1 selected gives an offset of 5, so the cursors become 25 and 55.
                if (theOscData.X1CursorSelected)
                {
                    Int32 offset = samplePtIdx - theOscData.X1CursorPtIdx;
                    theOscData.X1CursorPtIdx = theOscData.X1CursorPtIdx+offset;
                    theOscData.X2CursorPtIdx = theOscData.X2CursorPtIdx+offset;
                }
                else if (theOscData.X2CursorSelected)
                {
                    Int32 offset = samplePtIdx - theOscData.X2CursorPtIdx;
                    theOscData.X1CursorPtIdx = theOscData.X1CursorPtIdx+offset;
                    theOscData.X2CursorPtIdx = theOscData.X2CursorPtIdx+offset;
                }
            }
            else
            {
                // Unlocked, only one cursor moves. X1 wins when both are selected, and the found
                // sample index is taken as it is.
                if (theOscData.X1CursorSelected)
                {
                    theOscData.X1CursorPtIdx = samplePtIdx;
                }
                else if (theOscData.X2CursorSelected)
                {
                    theOscData.X2CursorPtIdx = samplePtIdx;
                }
            }
        }

        /// <summary>
        /// Moves the X cursors by a whole number of samples. Unlike the mouse drag, this needs no
        /// sample search, and the result is clamped to the sample index range.
        /// </summary>
        private void MoveXCursors(Int32 xOffset)
        {
            if (xOffset == 0)
                return;
            if( !theOscData.EnableXCursors)
                return;
            if (!theOscData.X1CursorSelected && !theOscData.X2CursorSelected)
                return;

            Int32 idxMinLimit = 0;
            // Last valid sample index; the step moves below keep cursors within
            // 0..SamplePtCount-1.
            Int32 idxMaxLimit = theOscData.OscSetup_Data.SampleSetup.SamplePtCount -1;
            Int32 newIdx1 = 0;
            Int32 newIdx2 = 0;
            Int32 offset = 0;
            if( theOscData.EnableXCursorsLock )
            {
                // When locked, the leading cursor in the move direction is clamped first and its
                // actual shift is applied to the other. Example: X1=3, X2=10, step -5 clamps X1 to
                // 0, so both shift by -3 to 0 and 7.
                if (theOscData.X1CursorPtIdx <= theOscData.X2CursorPtIdx)
                {
                    if (xOffset < 0)//向左移
                    {
                        newIdx1 = theOscData.X1CursorPtIdx + xOffset;
                        if (newIdx1 < idxMinLimit)
                        {
                            newIdx1 = idxMinLimit;
                        }
                        offset = newIdx1 - theOscData.X1CursorPtIdx;
                        newIdx2 = theOscData.X2CursorPtIdx + offset;
                    }
                    else if (xOffset > 0)
                    {
                        // Example moving right: X1 at 90, X2 at 95, last index 99 and a step of
                        // +10 give 105, clamped to 99. The real shift is 4, so X1 becomes 94.
                        newIdx2 = theOscData.X2CursorPtIdx + xOffset;
                        if (newIdx2 >= idxMaxLimit)
                        {
                            newIdx2 = idxMaxLimit;
                        }
                        offset = newIdx2 - theOscData.X2CursorPtIdx;
                        newIdx1 = theOscData.X1CursorPtIdx + offset;
                    }
                }
                else
                {
                    // When X2 lies left of X1 the roles swap: X2 leads leftward moves and X1 leads
                    // rightward ones, with the same clamp-then-follow rule.
                    if (xOffset < 0)//向左移
                    {
                        newIdx2 = theOscData.X2CursorPtIdx + xOffset;
                        if (newIdx2 < idxMinLimit)
                        {
                            newIdx2 = idxMinLimit;
                        }
                        offset = newIdx2 - theOscData.X2CursorPtIdx;
                        newIdx1 = theOscData.X1CursorPtIdx + offset;
                    }
                    else if (xOffset > 0)
                    {
                        newIdx1 = theOscData.X1CursorPtIdx + xOffset;
                        if (newIdx1 >= idxMaxLimit)
                        {
                            newIdx1 = idxMaxLimit;
                        }
                        offset = newIdx1 - theOscData.X1CursorPtIdx;
                        newIdx2 = theOscData.X2CursorPtIdx + offset;
                    }
                }
                // Zero offset means the leading cursor was already at the limit, so neither cursor
                // is written.
                if (offset != 0)
                {
                    theOscData.X1CursorPtIdx = newIdx1;
                    theOscData.X2CursorPtIdx = newIdx2;
                }
            }
            else
            {
                // Unlocked, only the selected cursor moves, X1 taking priority if both are
                // selected.
                if (theOscData.X1CursorSelected)
                {
                    newIdx1 = theOscData.X1CursorPtIdx + xOffset;
                    if (newIdx1 < idxMinLimit)
                    {
                        newIdx1 = idxMinLimit;
                    }
                    // With no samples, idxMaxLimit is -1. A cursor clamped up to 0 by the lower
                    // check is then set to -1 by this upper check, because it runs second.
                    if (newIdx1 >= idxMaxLimit)
                    {
                        newIdx1 = idxMaxLimit;
                    }
                    theOscData.X1CursorPtIdx = newIdx1;
                }
                else if (theOscData.X2CursorSelected)
                {
                    newIdx2 = theOscData.X2CursorPtIdx + xOffset;
                    if (newIdx2 < idxMinLimit)
                    {
                        newIdx2 = idxMinLimit;
                    }
                    if (newIdx2 >= idxMaxLimit)
                    {
                        newIdx2 = idxMaxLimit;
                    }
                    theOscData.X2CursorPtIdx = newIdx2;
                }
            }
        }
        /// <summary>
        /// 根据Y方向拖动偏移量，判断处理Y方向游标需要的数据更新
        /// </summary>
        /// <param name="moveStartLocation"></param>
        /// <param name="mouseLocation"></param>
        private void MouseMoveYCursors(Point moveStartLocation, Point mouseLocation)
        {
            // Drag delta in pixels from the point where the drag began; zero means no change.
            Int32 yOffset = mouseLocation.Y - moveStartLocation.Y;
            if (yOffset == 0)
                return;
            if (!theOscData.EnableYCursors)
                return;
            if (!theOscData.Y1CursorSelected && !theOscData.Y2CursorSelected)
                return;
            // The Y cursors are measured in the units of channel YCursorsChIdx, which
            // AttachedChannelsChanged_YCursorsDataUpdate sets from the active channel. A missing
            // channel ends the drag with nothing moved.
            Int32 yCursorsChIdx = theOscData.YCursorsChIdx;
            DriveOscChannel theChannel=theOscData.OscSetup_Data.ChannelsSetup.GetChannel(yCursorsChIdx);
            if(theChannel==null)
            {
                return;
            }
            // Cursors only move when the channel they belong to has a known data source parameter.
            if (theOscData.ChParamManager.GetChParamByU32Id(theChannel.DataSourceId) == null)
                return;

            float yScale = theChannel.YScale;
            // A scale of zero would make the value-to-pixel conversions divide by zero, so nothing
            // moves then.
            if (yScale > float.Epsilon || yScale < -float.Epsilon)
            {
                // The channel's YOffset is in ticks, despite the local name. It is turned into a
                // pixel row below.
                Int32 yOffsetPxl = theChannel.YOffset;
                Int32 yTickMin = theGridLayer.YTickMinVisible;
                Int32 yTickMax = theGridLayer.YTickMaxVisible;
                // An empty or inverted visible tick range would divide by zero in the zero-line
                // formula.
                if (yTickMax <= yTickMin)
                    return;
                // YTickCount divides the grid height next, so a count of zero or less ends the
                // drag with nothing moved.
                if (theGridLayer.YTickCount > 0)
                {
                    Rectangle theGridRect = theGridLayer.GridRect;
                    // Pixels per tick. Example: a 400 px grid with 8 ticks gives 50.
                    float deltaY =
                        ((float)theGridRect.Height) / ((float)theGridLayer.YTickCount);
                    if (deltaY < float.Epsilon)
                        return;
                    // Pixel row of the channel's zero line. YOffset is in ticks, mapped linearly
                    // from the visible tick range onto the grid height. Example: height 400, ticks
                    // -8..8, offset 2 gives Bottom - 400*10/16 = Bottom - 250.
                    Int32 yZeroPxl = theGridRect.Bottom - (Int32)(((float)theGridRect.Height)*(yOffsetPxl - yTickMin)/(yTickMax - yTickMin));
                    // Value change per pixel. A one pixel drag moves a cursor by yScale/deltaY, so
                    // with 50 pixels per tick and scale 10, one pixel is 0.2.
                    float adjStepScale = yScale / ((float)deltaY);
                    // Screen rows of both cursors before the drag; the checks below compare these
                    // with the grid edges to decide whether a cursor may still move.
                    Int32 y1Pxl = yZeroPxl - (Int32)(deltaY * theOscData.Y1Value / yScale);
                    // Rows come from values by the inverse of the value per pixel. Example: with
                    // the zero row at 300, 50 px per tick and scale 10, a value of 2 sits at 300 -
                    // 50*2/10 = 290.
                    Int32 y2Pxl = yZeroPxl - (Int32)(deltaY * theOscData.Y2Value / yScale);
                    float newY1Value = 0f;
                    float newY2Value = 0f;
                    float deltaValue = 0f;
                    // In every branch below, the drag returns before writing anything when the
                    // selected cursor already sits at or beyond the grid edge it is being dragged
                    // toward.
                    if (theOscData.EnableYCursorsLock)
                    {
                        // The locked pair keeps its difference; which cursor is above decides the
                        // sign used to rebuild the partner value.
                        if (theOscData.Y1Value > theOscData.Y2Value)
                        {
                            // The gap is kept as a positive amount. Y1 is the larger value in this
                            // branch, so Y2 is rebuilt as Y1 minus the gap, or Y1 as Y2 plus the
                            // gap.
                            deltaValue = theOscData.Y1Value - theOscData.Y2Value;
                            if (theOscData.Y1CursorSelected)
                            {
                                // Negative yOffset moves up the screen, which raises the value,
                                // hence the subtraction of adjStepScale * yOffset.
                                if (yOffset < 0)
                                {
                                    if (y1Pxl <= theGridRect.Top)
                                        return;
                                    // A cursor lying below the grid is first snapped to the value
                                    // at the grid bottom before it can move up.
                                    if (y1Pxl > theGridRect.Bottom)
                                    {
                                        // Example: zero row 300, grid bottom 400 and 0.2 per pixel
                                        // give (300 - 400) * 0.2 = -20, the value drawn on the
                                        // bottom row.
                                        newY1Value = (yZeroPxl - theGridRect.Bottom) * adjStepScale;
                                    }
                                    else
                                    {
                                        newY1Value = theOscData.Y1Value - adjStepScale * yOffset;
                                    }
                                    // If the new value would put the cursor above the grid top,
                                    // the drag is dropped and the old value kept.
                                    if (yZeroPxl - (Int32)(deltaY * newY1Value / yScale) < theGridRect.Top)
                                    {
                                        newY1Value = theOscData.Y1Value;
                                    }
                                    // With the lock on, the other cursor follows so the gap
                                    // between Y1 and Y2 stays equal to deltaValue.
                                    newY2Value = newY1Value - deltaValue;
                                }
                                else if (yOffset > 0)
                                {
                                    if (y1Pxl >= theGridRect.Bottom)
                                        return;
                                    if (y1Pxl < theGridRect.Top)
                                    {
                                        // The mirror case for a cursor above the grid. With zero
                                        // row 300, top 100 and 0.2 per pixel, it snaps to (300 -
                                        // 100) * 0.2 = 40, the value on the top row.
                                        newY1Value = (yZeroPxl - theGridRect.Top) * adjStepScale;
                                    }
                                    else
                                    {
                                        newY1Value = theOscData.Y1Value - adjStepScale * yOffset;
                                    }
                                    // Only the dragged cursor's row is tested against the grid.
                                    // The partner, set next from the gap, may land outside it.
                                    if (yZeroPxl - (Int32)(deltaY * newY1Value / yScale) > theGridRect.Bottom)
                                    {
                                        newY1Value = theOscData.Y1Value;
                                    }
                                    newY2Value = newY1Value - deltaValue;
                                }
                                // Both values are written even when the bound check restored the
                                // old value. In that case the partner is rebuilt from the
                                // unchanged value and the gap, so the pair stays where it was.
                                theOscData.Y1Value = newY1Value;
                                theOscData.Y2Value = newY2Value;
                            }
                            else if (theOscData.Y2CursorSelected)
                            {
                                // Y2 is selected while Y1 is the larger value: the same drag rules
                                // apply to Y2, and Y1 follows at Y2 plus the gap.
                                if (yOffset < 0)
                                {
                                    if (y2Pxl <= theGridRect.Top)
                                        return;
                                    if (y2Pxl > theGridRect.Bottom)
                                    {
                                        newY2Value = (yZeroPxl - theGridRect.Bottom) * adjStepScale;
                                    }
                                    else
                                    {
                                        newY2Value = theOscData.Y2Value - adjStepScale * yOffset;
                                    }
                                    if (yZeroPxl - (Int32)(deltaY * newY2Value / yScale) < theGridRect.Top)
                                    {
                                        newY2Value = theOscData.Y2Value;
                                    }
                                    newY1Value = newY2Value + deltaValue;
                                }
                                else if (yOffset > 0)
                                {
                                    if (y2Pxl >= theGridRect.Bottom)
                                        return;
                                    if (y2Pxl < theGridRect.Top)
                                    {
                                        newY2Value = (yZeroPxl - theGridRect.Top) * adjStepScale;
                                    }
                                    else
                                    {
                                        newY2Value = theOscData.Y2Value - adjStepScale * yOffset;
                                    }
                                    if (yZeroPxl - (Int32)(deltaY * newY2Value / yScale) > theGridRect.Bottom)
                                    {
                                        newY2Value = theOscData.Y2Value;
                                    }
                                    newY1Value = newY2Value + deltaValue;
                                }
                                theOscData.Y1Value = newY1Value;
                                theOscData.Y2Value = newY2Value;
                            }
                        }
                        else
                        {
                            // Here Y2 is the larger value, or the two are equal, so the gap is
                            // taken as Y2 minus Y1 and the signs used to rebuild the partner flip.
                            deltaValue = theOscData.Y2Value - theOscData.Y1Value;
                            if (theOscData.Y1CursorSelected)
                            {
                                if (yOffset < 0)
                                {
                                    if (y1Pxl <= theGridRect.Top)
                                        return;
                                    if (y1Pxl > theGridRect.Bottom)
                                    {
                                        newY1Value = (yZeroPxl - theGridRect.Bottom) * adjStepScale;
                                    }
                                    else
                                    {
                                        newY1Value = theOscData.Y1Value - adjStepScale * yOffset;
                                    }
                                    if (yZeroPxl - (Int32)(deltaY * newY1Value / yScale) < theGridRect.Top)
                                    {
                                        newY1Value = theOscData.Y1Value;
                                    }
                                    newY2Value = newY1Value + deltaValue;
                                }
                                else if (yOffset > 0)
                                {
                                    if (y1Pxl >= theGridRect.Bottom)
                                        return;
                                    if (y1Pxl < theGridRect.Top)
                                    {
                                        newY1Value = (yZeroPxl - theGridRect.Top) * adjStepScale;
                                    }
                                    else
                                    {
                                        newY1Value = theOscData.Y1Value - adjStepScale * yOffset;
                                    }
                                    if (yZeroPxl - (Int32)(deltaY * newY1Value / yScale) > theGridRect.Bottom)
                                    {
                                        newY1Value = theOscData.Y1Value;
                                    }
                                    newY2Value = newY1Value + deltaValue;
                                }
                                theOscData.Y1Value = newY1Value;
                                theOscData.Y2Value = newY2Value;
                            }
                            else if (theOscData.Y2CursorSelected)
                            {
                                if (yOffset < 0)
                                {
                                    if (y2Pxl <= theGridRect.Top)
                                        return;
                                    if (y2Pxl > theGridRect.Bottom)
                                    {
                                        newY2Value = (yZeroPxl - theGridRect.Bottom) * adjStepScale;
                                    }
                                    else
                                    {
                                        newY2Value = theOscData.Y2Value - adjStepScale * yOffset;
                                    }
                                    if (yZeroPxl - (Int32)(deltaY * newY2Value / yScale) < theGridRect.Top)
                                    {
                                        newY2Value = theOscData.Y2Value;
                                    }
                                    newY1Value = newY2Value - deltaValue;
                                }
                                else if (yOffset > 0)
                                {
                                    if (y2Pxl >= theGridRect.Bottom)
                                        return;
                                    if (y2Pxl < theGridRect.Top)
                                    {
                                        newY2Value = (yZeroPxl - theGridRect.Top) * adjStepScale;
                                    }
                                    else
                                    {
                                        newY2Value = theOscData.Y2Value - adjStepScale * yOffset;
                                    }
                                    if (yZeroPxl - (Int32)(deltaY * newY2Value / yScale) > theGridRect.Bottom)
                                    {
                                        newY2Value = theOscData.Y2Value;
                                    }
                                    newY1Value = newY2Value - deltaValue;
                                }
                                theOscData.Y1Value = newY1Value;
                                theOscData.Y2Value = newY2Value;
                            }
                        }
                    }
                    else
                    {
                        // Unlocked, only the selected cursor moves, and Y1 wins when both are
                        // selected. Unlike the locked branches, the grid check below tests both
                        // edges whatever the drag direction.
                        if (theOscData.Y1CursorSelected)
                        {
                            if (yOffset < 0)
                            {
                                if (y1Pxl <= theGridRect.Top)
                                    return;
                                if (y1Pxl > theGridRect.Bottom)
                                {
                                    newY1Value = (yZeroPxl - theGridRect.Bottom) * adjStepScale;
                                }
                                else
                                {
                                    newY1Value = theOscData.Y1Value - adjStepScale * yOffset;
                                }
                            }
                            else if (yOffset > 0)
                            {
                                if (y1Pxl >= theGridRect.Bottom)
                                    return;
                                if (y1Pxl < theGridRect.Top)
                                {
                                    newY1Value = (yZeroPxl - theGridRect.Top) * adjStepScale;
                                }
                                else
                                {
                                    newY1Value = theOscData.Y1Value - adjStepScale * yOffset;
                                }
                            }

                            // The unlocked cursor is kept only if its new row stays inside the
                            // grid; otherwise its value is restored.
                            Int32 chkY1Pxl = yZeroPxl - (Int32)(deltaY * newY1Value / yScale);
                            if (chkY1Pxl < theGridRect.Top)
                            {
                                newY1Value = theOscData.Y1Value;
                            }

                            if (chkY1Pxl > theGridRect.Bottom)
                            {
                                newY1Value = theOscData.Y1Value;
                            }
                            theOscData.Y1Value = newY1Value;
                        }
                        else if (theOscData.Y2CursorSelected)
                        {
                            if (yOffset < 0)
                            {
                                if (y2Pxl <= theGridRect.Top)
                                    return;
                                if (y2Pxl > theGridRect.Bottom)
                                {
                                    newY2Value = (yZeroPxl - theGridRect.Bottom) * adjStepScale;
                                }
                                else
                                {
                                    newY2Value = theOscData.Y2Value - adjStepScale * yOffset;
                                }
                            }
                            else if (yOffset > 0)
                            {
                                if (y2Pxl >= theGridRect.Bottom)
                                    return;
                                if (y2Pxl < theGridRect.Top)
                                {
                                    newY2Value = (yZeroPxl - theGridRect.Top) * adjStepScale;
                                }
                                else
                                {
                                    newY2Value = theOscData.Y2Value - adjStepScale * yOffset;
                                }
                            }

                            Int32 chkY2Pxl = yZeroPxl - (Int32)(deltaY * newY2Value / yScale);
                            if (chkY2Pxl < theGridRect.Top)
                            {
                                newY2Value = theOscData.Y2Value;
                            }
                            if (chkY2Pxl > theGridRect.Bottom)
                            {
                                newY2Value = theOscData.Y2Value;
                            }
                            theOscData.Y2Value = newY2Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step version of the Y cursor move. The value changes by adjStepScale per unit and the
        /// step is added, so a positive step raises the value, whereas in a mouse drag a downward
        /// move is positive and lowers it. Example: 50 px per tick and scale 10 make a step of +3
        /// add 0.6.
        /// </summary>
        private void MoveYCursors(Int32 yCursorOffset)
        {
            if (yCursorOffset == 0)
                return;
            if (!theOscData.EnableYCursors)
                return;
            if (!theOscData.Y1CursorSelected && !theOscData.Y2CursorSelected)
                return;

            // The same channel, parameter, scale and tick checks as in the drag apply here, and
            // any failure leaves both cursors as they were.
            Int32 yCursorsChIdx = theOscData.YCursorsChIdx;
            DriveOscChannel theChannel=theOscData.OscSetup_Data.ChannelsSetup.GetChannel(yCursorsChIdx);
            if(theChannel==null)
            {
                return;
            }
            if (theOscData.ChParamManager.GetChParamByU32Id(theChannel.DataSourceId) == null)
                return;

 
            float yScale = theChannel.YScale;
            if (yScale > float.Epsilon || yScale < -float.Epsilon)
            {
                Int32 yOffsetPxl =theChannel.YOffset;
                Int32 yTickMin = theGridLayer.YTickMinVisible;
                Int32 yTickMax = theGridLayer.YTickMaxVisible;
                if (yTickMax <= yTickMin)
                    return;
                if (theGridLayer.YTickCount > 0)
                {
                    Rectangle theGridRect = theGridLayer.GridRect;
                    float deltaY =
                        ((float)theGridRect.Height) / ((float)theGridLayer.YTickCount);
                    if (deltaY < float.Epsilon)
                        return;
                    // Same zero-row formula as the drag. Here the row is needed only for the
                    // short-range limit, not for the grid edges.
                    Int32 yZeroPxl = theGridRect.Bottom - (Int32)(((float)theGridRect.Height) * (yOffsetPxl - yTickMin) / (yTickMax - yTickMin));
                    float adjStepScale = yScale / ((float)deltaY);
                    float newY1Value = 0f;
                    float newY2Value = 0f;
                    float deltaValue = 0f;
                    // These row values are used only for the short-range tests below and are not
                    // stored.
                    Int32 pxl1 = 0;
                    Int32 pxl2 = 0;
                    if (theOscData.EnableYCursorsLock)
                    {
                        // Keyboard step for the locked pair. A positive step raises the value, so
                        // the higher cursor leads upward and the lower cursor leads downward, and
                        // the other follows by the same delta.
                        if (theOscData.Y1Value > theOscData.Y2Value)
                        {
                            if (yCursorOffset > 0)
                            {
                                newY1Value = theOscData.Y1Value + adjStepScale * yCursorOffset;
                                pxl1 = yZeroPxl - (Int32)(deltaY * newY1Value / yScale);
                                // The new row is bounded to the short range; a value that would
                                // leave it is refused and the old value kept.
                                if (pxl1 < short.MinValue)
                                {
                                    pxl1 = short.MinValue;
                                    newY1Value = theOscData.Y1Value;
                                }
                                if (pxl1 > short.MaxValue)
                                {
                                    pxl1 = short.MaxValue;
                                    newY1Value = theOscData.Y1Value;
                                }
                                deltaValue = newY1Value - theOscData.Y1Value;
                                newY2Value = theOscData.Y2Value + deltaValue;
                            }
                            else if (yCursorOffset < 0)
                            {
                                // A negative step is led by the lower cursor, Y2 in this branch,
                                // and Y1 then follows by the same change.
                                newY2Value = theOscData.Y2Value + adjStepScale * yCursorOffset;
                                pxl2 = yZeroPxl - (Int32)(deltaY * newY2Value / yScale);
                                if (pxl2 < short.MinValue)
                                {
                                    pxl2 = short.MinValue;
                                    newY2Value = theOscData.Y1Value;
                                }
                                if (pxl2 > short.MaxValue)
                                {
                                    pxl2 = short.MaxValue;
                                    newY2Value = theOscData.Y1Value;
                                }
                                deltaValue = newY2Value - theOscData.Y2Value;
                                newY1Value = theOscData.Y1Value + deltaValue;
                            }
                        }
                        else
                        {
                            // Y2 is the larger value or equal to Y1 here, so Y2 leads upward steps
                            // and Y1 leads downward ones.
                            if (yCursorOffset > 0)
                            {
                                newY2Value = theOscData.Y2Value + adjStepScale * yCursorOffset;
                                pxl2 = yZeroPxl - (Int32)(deltaY * newY2Value / yScale);
                                if (pxl2 < short.MinValue)
                                {
                                    pxl2 = short.MinValue;
                                    newY2Value = theOscData.Y1Value;
                                }
                                if (pxl2 > short.MaxValue)
                                {
                                    pxl2 = short.MaxValue;
                                    newY2Value = theOscData.Y1Value;
                                }
                                deltaValue = newY2Value - theOscData.Y2Value;
                                newY1Value = theOscData.Y1Value + deltaValue;
                            }
                            else if (yCursorOffset < 0)
                            {
                                newY1Value = theOscData.Y1Value + adjStepScale * yCursorOffset;
                                pxl1 = yZeroPxl - (Int32)(deltaY * newY1Value / yScale);
                                if (pxl1 < short.MinValue)
                                {
                                    pxl1 = short.MinValue;
                                    newY1Value = theOscData.Y1Value;
                                }
                                if (pxl1 > short.MaxValue)
                                {
                                    pxl1 = short.MaxValue;
                                    newY1Value = theOscData.Y1Value;
                                }
                                deltaValue = newY1Value - theOscData.Y1Value;
                                newY2Value = theOscData.Y2Value + deltaValue;
                            }
                        }
                        // Both cursors are written only when the step produced a real value
                        // change.
                        if (deltaValue > 0f || deltaValue < 0f)
                        {
                            theOscData.Y1Value = newY1Value;
                            theOscData.Y2Value = newY2Value;
                        }
                    }
                    else
                    {
                        // Unlocked, only the selected cursor steps by adjStepScale per unit, Y1
                        // taking priority.
                        if (theOscData.Y1CursorSelected)
                        {
                            // An unlocked step is bounded only by the short range. Nothing keeps
                            // the cursor inside the grid, unlike in the drag path.
                            newY1Value = theOscData.Y1Value + adjStepScale * yCursorOffset;
                            pxl1 = yZeroPxl - (Int32)(deltaY * newY1Value / yScale);
                            if (pxl1 < short.MinValue)
                            {
                                pxl1 = short.MinValue;
                                newY1Value = theOscData.Y1Value;
                            }
                            if (pxl1 > short.MaxValue)
                            {
                                pxl1 = short.MaxValue;
                                newY1Value = theOscData.Y1Value;
                            }
                            theOscData.Y1Value = newY1Value;
                        }
                        else if (theOscData.Y2CursorSelected)
                        {
                            newY2Value = theOscData.Y2Value + adjStepScale * yCursorOffset;
                            pxl2 = yZeroPxl - (Int32)(deltaY * newY2Value / yScale);
                            if (pxl2 < short.MinValue)
                            {
                                pxl2 = short.MinValue;
                                newY2Value = theOscData.Y1Value;
                            }
                            if (pxl2 > short.MaxValue)
                            {
                                pxl2 = short.MaxValue;
                                newY2Value = theOscData.Y1Value;
                            }
                            theOscData.Y2Value = newY2Value;
                        }
                    }
                }
            }
        }
        #endregion

        #region 曲线拖动调整

        /// <summary>
        /// Raised after the channel's YOffset has been written, with ChIdx set to that channel's
        /// Index, so a handler can read the new offset from the channel itself.
        /// </summary>
        public event EventHandler<GraphEventArgs> CurveYOffsetChanged;

        /// <summary>
        /// Drags the selected channel's curve so that its offset follows the mouse in whole visible
        /// ticks. Only the current mouse row is used; the press location is not read.
        /// </summary>
        public void MouseMoveSelectedCurve(Point moveDownLocation,Point mouseLocation)
        {
            if (theOscData == null)
                return;
            DriveOscChannel theChannel = theOscData.OscSetup_Data.ChannelsSetup.GetSelectedChannel();
            if (theChannel == null)
                return;
            Int32 yTickMax = theGridLayer.YTickMaxVisible;
            Int32 yTickMin = theGridLayer.YTickMinVisible;
            // An empty or inverted visible range would divide by zero in the row formula below.
            if (yTickMin >= yTickMax)return;

            Rectangle theGridRect = theGridLayer.GridRect;
            float deltaY = ((float)theGridRect.Height) / ((float)theGridLayer.YTickCount);
            // Pixel row of tick 0 within the visible tick range, used as the reference for the new
            // curve offset.
            Int32 yZeroPxl = theGridRect.Bottom - (Int32)(((float)theGridRect.Height) * (0 - yTickMin) / (yTickMax - yTickMin));

            //计算新的Offsetby纵向坐标
            Int32 newYTickOffset = -(Int32)((mouseLocation.Y - yZeroPxl) / deltaY);
            // Clamped to the ticks currently shown, so a dragged offset stays within the visible
            // range. MoveSelectedCurve clamps to the grid's full range instead.
            if (newYTickOffset > yTickMax)
            {
                newYTickOffset = yTickMax;
            }
            if (newYTickOffset < yTickMin)
            {
                newYTickOffset = yTickMin;
            }
            Int32 newAlignPxl = yZeroPxl - (Int32)(deltaY * newYTickOffset);
            Int32 yPxlErr = mouseLocation.Y - newAlignPxl;
            if (yPxlErr < 0)
            {
                yPxlErr = -yPxlErr;
            }

            // The curve snaps only when the mouse lies within 5 pixels of a tick line, so it jumps
            // tick by tick while dragging.
            if (yPxlErr <=5)
            {
                // The event fires only when the offset really changes.
                if (theChannel.YOffset != newYTickOffset)
                {
                    theChannel.YOffset = newYTickOffset;
                    if (CurveYOffsetChanged != null)
                    {
                        GraphEventArgs evArgs = new GraphEventArgs();
                        evArgs.ChIdx = theChannel.Index;
                        CurveYOffsetChanged(this, evArgs);
                    }
                }
            }
        }

        /// <summary>
        /// Steps the selected curve's offset by whole ticks, clamped to the full tick range of the
        /// grid, not just the visible part.
        /// </summary>
        private void MoveSelectedCurve(Int32 yOffsetInc)
        {
            if (theOscData == null)
                return;
            DriveOscChannel theChannel = theOscData.OscSetup_Data.ChannelsSetup.GetSelectedChannel();
            if (theChannel == null)
                return;
            // chOffsetY holds the upper limit and chOffsetLimit the lower one, both taken from the
            // grid's full tick range.
            Int32 chOffsetY = theGridLayer.YTickMax;
            Int32 chOffsetLimit = theGridLayer.YTickMin;

            // Only the bound in the direction of travel is applied. Example: offset 5, upper limit
            // 6 and a step of +3 give 8, clamped to 6, a change of 1, so the event fires.
            Int32 newChOffsetY = theChannel.YOffset + yOffsetInc;
            if (yOffsetInc > 0)
            {
                if (newChOffsetY > chOffsetY)
                {
                    newChOffsetY = chOffsetY;
                }
            }
            else if (yOffsetInc < 0)
            {
                if (newChOffsetY < chOffsetLimit)
                {
                    newChOffsetY = chOffsetLimit;
                }
            }
            Int32 offsetUpdateValue = newChOffsetY - theChannel.YOffset;
            // No event when the clamp left the offset where it was.
            if (offsetUpdateValue > 0 || offsetUpdateValue < 0)
            {
                theChannel.YOffset = newChOffsetY;
                if (CurveYOffsetChanged != null)
                {
                    GraphEventArgs evArgs = new GraphEventArgs();
                    evArgs.ChIdx = theChannel.Index;
                    CurveYOffsetChanged(this, evArgs);
                }
            }
        }
        /// <summary>
        /// 根据draw Pos 查找在曲线组的SamplePt Idx
        /// </summary>
        /// <param name="drawX"></param>
        /// <param name="samplePtIdx"></param>
        /// <returns></returns>
        private bool SearchSamplePtIdx_ByDrawX( Int32 drawX,ref Int32 samplePtIdx)
        {
            // Groups are tried in list order and the first hit wins. Within a group only the first
            // curve layer is searched, so each group must hold at least one layer.
            bool isFound = false;
            CurveLayerGroup curveLayerGroup = null;
            for (Int32 i = 0, cnt = theCurveLayerGroupList.Count; i < cnt; i++)
            {
                curveLayerGroup = theCurveLayerGroupList[i];
                if (curveLayerGroup != null)
                {
                    if (curveLayerGroup.SearchSamplePtIdx_ByDrawX(drawX, ref samplePtIdx))
                    {
                        isFound = true;
                        break;
                    }
                }
            }
            return isFound;
        }
        #endregion

        #region 曲线比例调整

        /// <summary>
        /// Raised after YScale is written. It is also raised when a limit kept the old scale, so a
        /// handler may see an event with no change.
        /// </summary>
        public event EventHandler<GraphEventArgs> CurveYScaleChanged;

        /// <summary>
        /// 窗口焦点通道，Scale比例调整
        /// </summary>
        /// <param name="mouseLocation"></param>
        /// <param name="zoomFactor"></param>
        public void ZoomFocusedCurveYScale(Point mouseLocation, Int32 zoomFactor)
        {
            if (theOscData == null)
                return;
            // Wheel zoom acts on the hover-focused channel, not the selected one, so it follows
            // the last CurveFocusUpdate. The mouse location passed in is not read.
            DriveOscChannel theChannel=theOscData.OscSetup_Data.ChannelsSetup.GetFocusedChannel();
            if(theChannel==null)
            {
            return;
            }
            // A positive wheel factor halves the scale so the curve looks larger; a negative one
            // doubles it. Halving stops at 1e-12 and doubling at 1e12, where the old scale is
            // kept.
            if (zoomFactor > 0)
            {
                // Example: a scale of 0.5 halves to 0.25. A zoomFactor of 0 matches neither
                // branch, so nothing changes and no event is raised.
                float newYScale = theChannel.YScale / 2;
                if (newYScale < 0.000000000001f)
                {
                    newYScale = theChannel.YScale;
                }
                theChannel.YScale = newYScale;
                if (CurveYScaleChanged != null)
                {
                    GraphEventArgs evArgs = new GraphEventArgs();
                    evArgs.ChIdx = theChannel.Index;
                    CurveYScaleChanged(this, evArgs);
                }
            }
            else if (zoomFactor < 0)
            {
                // Example: a scale of 3 doubles to 6. At 8e11, doubling gives 1.6e12, which is
                // over the limit, so 8e11 is kept and the event still fires.
                float newYScale = theChannel.YScale * 2;
                if (newYScale > 1000000000000.0f)
                {
                    newYScale = theChannel.YScale;
                }
                theChannel.YScale = newYScale;
                if (CurveYScaleChanged != null)
                {
                    GraphEventArgs evArgs = new GraphEventArgs();
                    evArgs.ChIdx = theChannel.Index;
                    CurveYScaleChanged(this, evArgs);
                }
            }
        }
        #endregion

        #region 曲线缩放调整
        /// <summary>
        /// Lays out one to eight channels at fixed tick offsets spread symmetrically around zero,
        /// with scales from their data; other channel counts are left as they are.
        /// </summary>
        public void ResetAllCurves()
        {
            if (theOscData == null) return;
            if (theGridLayer == null) return;
            // Without ticks the layout offsets have no meaning.
            if (theGridLayer.YTickCount <= 0)
                return;
            DriveOscSampleSetup theSampleSetup=theOscData.OscSetup_Data.SampleSetup;
            DriveOscChannelsSetup theChsSetup = theOscData.OscSetup_Data.ChannelsSetup;
            // The active group is used below without a null check, so it must exist whenever
            // ChannelsCount is between 1 and 8.
            DriveOscChDataGroup activeChDataGroup=theOscData.OscSampleData.GetActiveGroup();
            DriveOscChannel theChannel=null;
            DriveOscChData theChData=null;
            Int32 chIdx = 0;
            // Positive offsets are tick positions above the centre and negative ones below it. In
            // every case channel 0 gets the highest offset and later channels step downward.
            Int32 channelsCnt=theSampleSetup.ChannelsCount;
            if (channelsCnt == 1)
            {
                chIdx = 0;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 0;
                    // A single channel sits at the centre and gets 8 ticks of height.
                    theChannel.YScale = GetChannelYScale(theChData,8);
                }
            }
            else if (channelsCnt == 2)
            {
                chIdx = 0;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    // Two channels share the grid at +4 and -4, each 8 ticks tall.
                    theChannel.YOffset = 4;
                    theChannel.YScale = GetChannelYScale(theChData,8);
                }
                chIdx = 1;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -4;
                    theChannel.YScale = GetChannelYScale(theChData,8);
                }
            }
            else if (channelsCnt == 3)
            {
                // Three channels sit at 5, 0 and -5.
                chIdx = 0;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    // Three or four channels each get 4 ticks of height.
                    theChannel.YOffset = 5;
                    theChannel.YScale = GetChannelYScale(theChData,4);
                }
                chIdx = 1;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 0;
                    theChannel.YScale = GetChannelYScale(theChData,4);
                }
                chIdx = 2;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -5;
                    theChannel.YScale = GetChannelYScale(theChData,4);
                }
            }
            else if (channelsCnt == 4)
            {
                // Four channels use 5, 2, -2 and -5, so the inner pair is four ticks apart and
                // each outer channel sits three ticks beyond its neighbour.
                chIdx = 0;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 5;
                    theChannel.YScale = GetChannelYScale(theChData,4);
                }
                chIdx = 1;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 2;
                    theChannel.YScale = GetChannelYScale(theChData,4);
                }
                chIdx = 2;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -2;
                    theChannel.YScale = GetChannelYScale(theChData,4);
                }
                chIdx = 3;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -5;
                    theChannel.YScale = GetChannelYScale(theChData,4);
                }
            }
            else if (channelsCnt == 5)
            {
                // Five channels are spread three ticks apart, from 6 down to -6.
                chIdx = 0;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    // Five or more channels each get 2 ticks of height.
                    theChannel.YOffset = 6;
                    theChannel.YScale = GetChannelYScale(theChData,2);
                }
                chIdx = 1;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 3;
                    theChannel.YScale = GetChannelYScale(theChData,2);
                }
                chIdx = 2;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 0;
                    theChannel.YScale = GetChannelYScale(theChData,2);
                }
                chIdx = 3;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -3;
                    theChannel.YScale = GetChannelYScale(theChData,2);
                }
                chIdx = 4;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -6;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
            }
            else if (channelsCnt == 6)
            {
                // Six channels use the even offsets 6, 4, 2, -2, -4 and -6, leaving the centre
                // line free.
                chIdx = 0;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 6;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 1;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 4;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 2;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 2;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 3;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -2;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 4;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -4;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 5;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -6;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
            }
            else if (channelsCnt == 7)
            {
                // Seven channels fill every even offset from 6 to -6, the centre included.
                chIdx = 0;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 6;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 1;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 4;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 2;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 2;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 3;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 0;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 4;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -2;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 5;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -4;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 6;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -6;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
            }
            else if (channelsCnt == 8)
            {
                chIdx = 0;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    // Eight channels sit on odd offsets from 7 to -7, two ticks apart.
                    theChannel.YOffset = 7;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 1;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 5;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 2;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 3;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 3;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 1;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 4;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -1;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 5;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -3;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 6;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -5;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 7;
                theChannel = theChsSetup.GetChannel(chIdx);
                theChData = activeChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -7;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
            }
        }
        /// <summary>
        /// Derives a rounded volts-per-tick style scale for one channel from its data range so the
        /// curve fills the given number of ticks. Only the first nine entries of zoomFactors are
        /// tried; a value beyond all of them keeps its unrounded base.
        /// </summary>
        private float GetChannelYScale(DriveOscChData chData,Int32 chTickCnt)
        {
            // Starts at 1, which stays the base when no range case below matches, for instance a
            // positive minimum with a maximum of 0 or below.
            float chYScaleBase = 1f;
            // The base scale fits the data range into half the tick count, so a channel given 8
            // ticks spreads its peak over 4 ticks above its offset. Example: min 0, max 120 with 8
            // ticks gives 120/4 = 30 per tick.
            if (chData.MinYValue >= 0 && chData.MaxYValue > 0)
            {
                // chTickCnt / 2 is integer division, so an odd tick count loses its half tick and
                // a count of 1 would divide by zero.
                chYScaleBase = chData.MaxYValue / (chTickCnt / 2);
            }
            else if (chData.MinYValue < 0 && chData.MaxYValue < 0)
            {
                // Example for an all-negative range: min -60 and max -10 with 8 ticks give 60 / 4
                // = 15, which the rounding below cuts to 10.
                chYScaleBase = -chData.MinYValue / (chTickCnt / 2);
            }
            else if (chData.MinYValue < 0 && chData.MaxYValue >= 0)
            {
                // A range that crosses zero uses the whole span, max minus min, over half the tick
                // count.
                chYScaleBase = (chData.MaxYValue - chData.MinYValue) / (chTickCnt / 2);
            }
            else if (chData.MinYValue == 0 && chData.MaxYValue == 0)
            {
                // A flat zero signal gets 0.1, which the below-one rounding leaves at 0.1, because
                // 0.1 times 10 plus 0.5 truncates to 1.
                chYScaleBase = 0.1f;
            }
            if (chYScaleBase >= 1)
            {
                // Scales of 1 or more are first rounded to a whole number, then cut to one
                // significant digit at the first decade that exceeds them. Example: 37.4 rounds to
                // 37, 37/100 is 0.37, giving (Int32)(3.7)=3, times 100/10, so the scale is 30.
                chYScaleBase = (Int32)(chYScaleBase + 0.5f);
                float tmpFactor = 1;
                // Example: a base of exactly 10 is not below the first decade, 10, but is below
                // 100, so it becomes 1 * 100 / 10 = 10.
                for (int i = 0; i < 9; i++)
                {
                    tmpFactor = chYScaleBase / zoomFactors[i];
                    if (tmpFactor < 1)
                    {
                        chYScaleBase = ((Int32)(tmpFactor*10.0)) * zoomFactors[i]/10;
                        break;
                    }
                }
            }
            else
            {
                // Scales below 1 are rounded up to the first decade where they reach at least one
                // whole unit. Example: 0.034 times 10 is 0.84, which rounds to 1, so the scale
                // becomes 1/10 = 0.1; 0.0034 gives 0.034 at 10 and (Int32)(0.84)=0 fails, then 1
                // at 100 gives 0.01.
                Int32 tmpFactor = 1;
                for (int i = 0; i < 9; i++)
                {
                    tmpFactor = (Int32)(chYScaleBase * zoomFactors[i] + 0.5f);
                    if (tmpFactor >= 1)
                    {
                        chYScaleBase = tmpFactor / zoomFactors[i];
                        break;
                    }
                }
            }
            return chYScaleBase;
        }

        #endregion

        #region 数据视图清除
        public void ClearAllCurves()
        {
            // Each group clears its layers and then the analysis layer is cleared. The group
            // objects stay in the list, so the view does not need reloading before new data is
            // drawn into them.
            Int32 count = theCurveLayerGroupList.Count;
            for (Int32 i = 0; i < count; i++)
            {
                theCurveLayerGroupList[i].ClearAllCurves();
            }
            theAnalyzeLayer.Clear();
        }
        #endregion

        #region 绘图参数更新及绘图
        /// <summary>
        /// 绘图范围参数更新
        /// 同步更新上都各视图区域纵横轴Tick参数以及显示范围
        /// </summary>
        /// <param name="_backRect"></param>
        public void DrawParameters_Update(Rectangle _backRect)
        {
            // The grid layer works out GridRect from the back rectangle, so it must be updated
            // first. The curves and the analysis layer then receive that new rectangle as their
            // drawing area.
            backRect = _backRect;

            GridLayer_DrawParamters_Update(backRect);
            CurveLayers_DrawParameters_Update(backRect,theGridLayer.GridRect);
            DataAnalyzeLayer_DrawParamters_Update(backRect,theGridLayer.GridRect);
        }

        /// <summary>
        /// 视图绘制
        /// </summary>
        /// <param name="g"></param>
        public void Draw(Graphics g)
        {
            // Each step paints over the previous one, so the analysis overlays end up above the
            // curves and grid. All steps use the rectangles from the last DrawParameters_Update.
            DrawBackGround(g);
            DrawGridLayer(g);
            DrawCurveLayers(g);
            DrawDataAnalyzeLayer(g);

        }
        #endregion
        
        #region Private Functions
        /// <summary>
        /// 图表背景绘制
        /// </summary>
        /// <param name="g"></param>
        private void DrawBackGround( Graphics g)
        {
            // The using blocks dispose the brush and pen after each paint. The border is drawn
            // after the fill so the fill cannot cover it.
            using (SolidBrush brush = new SolidBrush(backFillColor))
            {
                g.FillRectangle(brush, backRect);
            }
            using (Pen pen = new Pen(backBorderColor))
            {
                g.DrawRectangle(pen, backRect);
            }
            
           
        }
        /// <summary>
        /// 更新Gridlayer网格参数
        /// </summary>
        /// <param name="_backRect"></param>
        private void GridLayer_DrawParamters_Update(Rectangle _backRect)
        {
            theGridLayer.DrawParameters_Update(_backRect);
        }
        /// <summary>
        /// 绘制Gridlayer 网格
        /// </summary>
        /// <param name="g"></param>
        private void DrawGridLayer( Graphics g)
        {
            theGridLayer.Draw( g);
        }


        /// <summary>
        /// 绘图相关参数更新
        /// 1.CurveLayersGroup绘制相关参数更新，确定绘制区域，以及显示数据区
        /// </summary>
        /// <param name="_backRect"></param>
        /// <param name="_drawRect"></param>
        private void CurveLayers_DrawParameters_Update(Rectangle _backRect,Rectangle _drawRect)
        {
            Int32 count = theCurveLayerGroupList.Count;
            for (Int32 i = 0; i < count; i++)
            {
                // Every group receives the same rectangles, because all groups share the one grid.
                theCurveLayerGroupList[i].DrawParameters_Update(_backRect,_drawRect);
            }

        }

        /// <summary>
        /// 绘图视图
        /// 1.绘制CurveLayersGroup中曲线点
        /// </summary>
        /// <param name="g"></param>
        private void DrawCurveLayers( Graphics g)
        {
            Int32 count = theCurveLayerGroupList.Count;
            for (Int32 i = 0; i < count; i++)
            {
                // Groups are drawn in list order, so a later group is painted over an earlier one
                // where curves overlap.
                theCurveLayerGroupList[i].Draw(g);
            }
        }


        /// <summary>
        /// 更新分析层的绘制缓冲区，从软硬件坐标轴的变换关系
        /// </summary>
        /// <param name="_backRect"></param>
        /// <param name="_drawRect"></param>
        private void DataAnalyzeLayer_DrawParamters_Update(Rectangle _backRect,Rectangle _drawRect)
        {
            theAnalyzeLayer.DrawParameters_Update(_backRect, _drawRect);
        }

        /// <summary>
        /// 绘制分析层的图形
        /// </summary>
        /// <param name="g"></param>
        private void DrawDataAnalyzeLayer(Graphics g)
        {
            theAnalyzeLayer.Draw(g);
        }
        #endregion
    }
}
