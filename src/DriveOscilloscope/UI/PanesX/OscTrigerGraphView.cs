/*
 * Draws the plot area of an oscilloscope view and routes user input to it. The view owns a
 * coordinate grid layer, one curve layer group per channel data group, and an analysis layer.
 * LoadOscData must run first: it stores the shared DriveOscData, attaches the other layers to the
 * grid and builds the curve groups, and until then most input methods return without effect. Input
 * methods turn pixel positions and offsets into sample indices, cursor values and channel offsets
 * and scales, then write them back into DriveOscData and its channel setup, raising events when a
 * channel's offset or scale changes. Drawing has two phases: DrawParameters_Update lays out the
 * rectangles, then Draw paints the background, grid, curves and analysis layer in that order.
 */
using System;
using System.Collections.Generic;

using System.Drawing;

using System.Windows.Forms;

using DriveOscilloscope.DataX;

namespace DriveOscilloscope.UI.PanesX
{
    /// <summary>
    /// Holds the layers and the loaded data for one graph; every method below reads or changes this
    /// per-instance state, so calls from different threads are not coordinated here.
    /// </summary>
    public class OscTrigerGraphView
    {
        #region Private Fields

        /// <summary>
        /// Data set passed to LoadOscData. It is null until then, and the early returns in the
        /// input methods use null as the sign that nothing is loaded. Cursor indices, Y cursor
        /// values and selection flags are read from it and written back to it.
        /// </summary>
        private DriveOscData theOscData;

        /// <summary>
        /// Outer rectangle of the whole view. DrawParameters_Update stores it and DrawBackGround
        /// fills and outlines it; it stays an empty rectangle until the first layout call.
        /// </summary>
        private Rectangle backRect;

        /// <summary>
        /// 采样数据区间纵坐标刻度
        /// </summary>
        private float[] zoomFactors = new float[] { 10, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000};

        /// <summary>
        /// 背景填充色
        /// </summary>
        private Color backFillColor = Color.Black;

        /// <summary>
        /// 背景边框颜色 
        /// </summary>
        private Color backBorderColor = Color.DarkGray;

        /// <summary>
        /// 坐标网格层
        /// </summary>
        private CoorGridLayer theGridLayer = new CoorGridLayer();

        /// <summary>
        /// Curve layer groups in the order LoadOscData created them, one per non-null channel data
        /// group. ActiveGroupIdx and CurveDataTip.GroupIdx are both used as positions in this list.
        /// </summary>
        private List<CurveLayerGroup> theCurveLayerGroupList = 
            new List<CurveLayerGroup>();
        /// <summary>
        /// The same groups keyed by each group's own Index rather than by list position.
        /// Dictionary.Add throws ArgumentException if two groups report the same Index.
        /// </summary>
        private Dictionary<int, CurveLayerGroup> theCurveLayerGroupDict = 
            new Dictionary<int, CurveLayerGroup>();

        /// <summary>
        /// 数据分析层
        /// </summary>
        private CurveAnalyzeLayer theAnalyzeLayer = new CurveAnalyzeLayer();

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Switches the grid and analysis layers on at construction. Curve layer groups are created
        /// only in LoadOscData, so the list is empty until data is loaded.
        /// </summary>
        public OscTrigerGraphView()
        {
            theGridLayer.Enabled = true;
            theGridLayer.Visible = true;

            theAnalyzeLayer.Enabled = true;
            theAnalyzeLayer.Visible = true;

        }

        #endregion Public Constructors

        #region Public Methods

        //数据载入

        public void LoadOscData(DriveOscData oscData)
        {
            // Stored first because the layer loads below and every later input method read from
            // it.
            theOscData = oscData;
            // The grid receives the data before any other layer is attached to it.
            theGridLayer.LoadOscData(oscData);
             
            DriveOscSampleData theOscSampleData = theOscData.OscSampleData;
            CurveLayerGroup theCurveLayerGroup = null;
            DriveOscChDataGroup chDataGroup = null;
            // Walks every group slot up to MaxGroupCount. Slots for which GetGroup returns null
            // are skipped, so a list position equals the slot number only when no earlier slot was
            // null.
            for (int i = 0, n = theOscSampleData.MaxGroupCount; i < n; i++)
            {
                chDataGroup = theOscSampleData.GetGroup(i);
                if (chDataGroup != null)
                {
                    theCurveLayerGroup = new CurveLayerGroup();
                    // The group keeps the data group's own Index, which becomes its key in the
                    // dictionary.
                    theCurveLayerGroup.Index = chDataGroup.Index;

                    // Attach comes before LoadOscData here and for the analysis layer below, so
                    // each layer is linked to the grid before it loads data.
                    theCurveLayerGroup.Attach(theGridLayer);
                    theCurveLayerGroup.LoadOscData(oscData, chDataGroup);
                    theCurveLayerGroupList.Add(theCurveLayerGroup);
                    theCurveLayerGroupDict.Add(theCurveLayerGroup.Index, theCurveLayerGroup);
                }

            }

            // The analysis layer is attached and loaded last, after all curve groups exist.
            theAnalyzeLayer.Attach(theGridLayer);
            theAnalyzeLayer.LoadOscData(oscData);
        }

        /// <summary>
        /// Passes hover focus only to the curve group at the active group position; other groups
        /// are not updated.
        /// </summary>
        public void GraphFocusUpdate(Point mouseLocation)
        {
            if (theOscData == null)
            {
                return;
            }

            // -- 数据曲线 --
            CurveFocusUpdate(mouseLocation);
        }

        private void CurveFocusUpdate(Point mouseLocation)
        {
            // ActiveGroupIdx is used as a list position and bounds-checked, so -1 or an index past
            // the groups that were built does nothing.
            int idx = theOscData.OscSampleData.ActiveGroupIdx;
            if (idx >= 0 && idx < theCurveLayerGroupList.Count)
            {
                theCurveLayerGroupList[idx].CurveFocusUpdate(mouseLocation);
            }
        }

        /// <summary>
        /// Handles a click in three steps. The analysis layer selects its objects first, then the
        /// active curve group picks a curve, and last CurveLayerSelected is set from whether the
        /// click fell inside the grid rectangle.
        /// </summary>
        public void SelectGraphObject(Point mouseLocation)
        {
            if (theOscData == null)
            {
                return;
            }

            // -- 数据分析层被选择 --
            theAnalyzeLayer.SelectGraphObject(mouseLocation);

            // -- 点取数据曲线 --
            SelectDataCurve(mouseLocation);

            // -- 数据曲线层被选择 --
            if (theGridLayer.PointIsInGridRect(mouseLocation))
            {
                // The flag is rewritten on each click, so a click outside the grid clears it even
                // if it was set before.
                theOscData.CurveLayerSelected = true;
            }
            else
            {
                theOscData.CurveLayerSelected = false;
            }            
        }

        /// <summary>
        /// Drag handler that moves X cursors and then Y cursors using the same start and current
        /// mouse points. Each helper checks its own enable and selection flags, so one call may
        /// move one kind of cursor, both, or neither.
        /// </summary>
        public void MouseMoveSelectedXYCursor(Point moveStartLocation, Point mouseLocation)
        {
            if (theOscData == null)
            {
                return;
            }

            MouseMoveXCursors(moveStartLocation, mouseLocation);
            MouseMoveYCursors(moveStartLocation, mouseLocation);
        }

        /// <summary>
        /// Horizontal nudge by a number of sample indices; only the X cursors are affected.
        /// </summary>
        public void XMoveSelectedGraphObject(int xOffset)
        {
            if (theOscData == null)
            {
                return;
            }

            this.MoveXCursors(xOffset);
        }

        /// <summary>
        /// Vertical nudge: the same offset moves the selected Y cursors and the selected channel's
        /// curve in one call. The Y cursors treat it as pixels converted to value units; the curve
        /// treats it as whole ticks.
        /// </summary>
        public void YMoveSelectedGraphObject(int yOffset)
        {
            if (theOscData == null)
            {
                return;
            }

            this.MoveYCursors(yOffset);
            this.MoveSelectedCurve(yOffset);
        }
        #region GridLayer


        /// <summary>
        /// These grid methods forward straight to the grid layer and, unlike the input methods, do
        /// not check whether data has been loaded.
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
        #endregion GridLayer

        #region DataCurve

        /// <summary>
        /// Builds a small search square around the mouse, keeps it inside the grid rectangle, and
        /// asks the curve groups to find a sample under it for the analysis layer's data tip.
        /// </summary>
        public void CurveDataTipUpdate(Point mouseLocation)
        {           
            if (theOscData == null)
            {
                return;
            }

            Rectangle theGridRect = theGridLayer.GridRect;
            Rectangle searchRect = new Rectangle();
            // X-4 through X+4 inclusive gives the 9-pixel width; the same holds vertically.
            searchRect.X = mouseLocation.X - 4;
            searchRect.Y = mouseLocation.Y - 4;
            searchRect.Width = 9;
            searchRect.Height = 9;
            // Clamping the left or top edge moves the square without shrinking it. With the grid
            // left at 100 and mouse X at 102, X becomes 100 and the square covers 100 to 108.
            // Clamping the right or bottom edge shrinks the square instead.
            if (searchRect.Left < theGridRect.Left)
            {
                searchRect.X = theGridRect.Left;
            }
            if (searchRect.Top < theGridRect.Top)
            {
                searchRect.Y = theGridRect.Top;
            }
            if (searchRect.Right > theGridRect.Right)
            {
                searchRect.Width = theGridRect.Right - searchRect.Left;
            }
            if (searchRect.Bottom > theGridRect.Bottom)
            {
                searchRect.Height = theGridRect.Bottom - searchRect.Top;
            }

            // The mouse point and search rectangle are set on the analysis layer's tip before the
            // groups search with it.
            CurveDataTip theDataTip = theAnalyzeLayer.GetCurveDataTip();
            theDataTip.MouseLocation = mouseLocation;
            theDataTip.SearchRect = searchRect;
            CurveDataTipUpdate(theDataTip);
        }

        /// <summary>
        /// Offers the tip to each curve group in list order and stops at the first group that
        /// reports a hit, storing that group's list position in GroupIdx. If no group hits,
        /// GroupIdx becomes -1. Other tip fields are left to the groups to set.
        /// </summary>
        private void CurveDataTipUpdate(CurveDataTip dataTip)
        {
            bool found = false;

            CurveLayerGroup chDataGroup = null;
            for (int i = 0, n = theCurveLayerGroupList.Count; i < n; i++)
            {
                chDataGroup = theCurveLayerGroupList[i];
                if (chDataGroup == null)
                {
                    continue;
                }
                // The group decides from the tip's search rectangle whether it has a sample there.
                bool bFound = chDataGroup.CurveDataTipUpdate(dataTip);
                if (bFound == true)
                {
                    dataTip.GroupIdx = i;
                    found = true;
                    break;
                }
            }
            
            if (found == false)
            {
                dataTip.GroupIdx = -1;
            }
        }

        /// <summary>
        /// Resets the data tip's group, channel and sample indices to -1. Returns true only if all
        /// three were set before, none being -1; otherwise it changes nothing and returns false, so
        /// the caller can tell whether a tip was cleared.
        /// </summary>
        public bool ClearCurveDataTip()
        {
            if (theAnalyzeLayer == null)
            {
                return false;
            }

            CurveDataTip dataTip = theAnalyzeLayer.GetCurveDataTip();
            if (dataTip != null
                && dataTip.GroupIdx != -1
                && dataTip.ChIdx != -1
                && dataTip.SamplePtIdx != -1)
            {
                dataTip.GroupIdx = -1;
                dataTip.ChIdx = -1;
                dataTip.SamplePtIdx = -1;

                return true;
            }
            else 
            {
                return false;
            }
        }

        /// <summary>
        /// Updates the cursor readout for the mouse point. The active curve group fills the cursor
        /// data, or SamplePtIdx is set to -1 when the active index has no group. In either case the
        /// analysis layer recomputes from the result afterwards.
        /// </summary>
        public void CurveCursorDataUpdate(Point mouseLocation)
        {
            if (theOscData == null)
            {
                return;
            }

            Rectangle theGridRect = theGridLayer.GridRect;
            CurveCursorData cursorData = theAnalyzeLayer.GetCurveCursorData();
            cursorData.MouseLocation = mouseLocation;

            int idx = theOscData.OscSampleData.ActiveGroupIdx;
            if (idx >= 0 && idx < theCurveLayerGroupList.Count)
            {
                theCurveLayerGroupList[idx].CurveCursorDataUpdate(cursorData);
            }
            else
            {
                // -1 marks the readout as having no sample, which ClearCurveCursorData also treats
                // as empty.
                cursorData.SamplePtIdx = -1;
            }

            // Runs after either branch, so the analysis layer always sees the latest index,
            // including the -1 case.
            theAnalyzeLayer.CurveCursorDataUpdate();
        }

        /// <summary>
        /// Clears the cursor readout by setting SamplePtIdx to -1. Returns true only if the index
        /// was inside 0 to SamplePtCount-1; an index that is already -1 or out of range returns
        /// false with no change.
        /// </summary>
        public bool ClearCurveCursorData()
        {
            if (theOscData == null)
            {
                return false;
            }
            if (theAnalyzeLayer == null)
            {
                return false;
            }
            CurveCursorData cursorData = theAnalyzeLayer.GetCurveCursorData();
            if (cursorData != null
                && cursorData.SamplePtIdx >= 0
                && cursorData.SamplePtIdx < theOscData.OscSampleData.SamplePtCount)
            {
                cursorData.SamplePtIdx = -1;

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Lets the active group pick a curve at the mouse point. If that pick changed the active
        /// channel, the Y cursors are rebound to the new channel.
        /// </summary>
        private void SelectDataCurve(Point mouseLocation)
        {
            int idx = theOscData.OscSampleData.ActiveGroupIdx;
            if (idx >= 0 && idx < theCurveLayerGroupList.Count)
            {
                theCurveLayerGroupList[idx].SelectCurve(mouseLocation);
            }

            DriveOscChannelsSetup theChannelsSetup = theOscData.OscSetup_Data.ChannelsSetup;
            // The change flag is cleared only after the Y cursors are rebound, so the rebinding
            // runs once per change of channel.
            if (theChannelsSetup.ActiveChIdxChanged == true)
            {
                AttachedChannelsChanged_YCursorsDataUpdate();
                theChannelsSetup.ActiveChIdxChanged = false;
            }
        }

        /// <summary>
        /// Points the Y cursors at the active channel and sets Y1 to that channel's maximum and Y2
        /// to its minimum in the active data group. Nothing changes when there is no active channel
        /// or no data for it. It reads theOscData directly, so data must be loaded before it is
        /// called.
        /// </summary>
        public void AttachedChannelsChanged_YCursorsDataUpdate()
        {
            DriveOscChannel theChannel =
                theOscData.OscSetup_Data.ChannelsSetup.GetActiveChannel();
            if (theChannel != null)
            {
                // The data is looked up by the channel's Index inside the active group, not by
                // list position.
                DriveOscChData theChData = theOscData.OscSampleData.GetActiveGroup().GetChData(theChannel.Index);
                if (theChData != null) 
                {
                    theOscData.YCursorsChIdx = theChannel.Index;
                    theOscData.Y1Value = theChData.MaxYValue;
                    theOscData.Y2Value = theChData.MinYValue;
                }
            }
        }
        #endregion DataCurve

        #region CursorMove
        /// <summary>
        /// Drag move for X cursors. It turns the current mouse column into a sample index and moves
        /// the selected cursor, or both cursors when they are locked. X1 wins when both are
        /// selected.
        /// </summary>
        private void MouseMoveXCursors(Point moveStartLocation, Point mouseLocation)
        {
            if (theOscData.EnableXCursors == false)
            {
                return;
            }

            if (theOscData.X1CursorSelected == false
                && theOscData.X2CursorSelected == false)
            {
                return;
            }

            // The scan starts at the current mouse column, not at the drag start point; deltaX
            // only sets how many columns may be tried.
            int moveDownX = mouseLocation.X;
            int deltaX = mouseLocation.X - moveStartLocation.X;
            if (deltaX == 0)
            {
                return;
            }

            // idx stays -1 if none of the scanned columns maps to a sample, and then no cursor
            // moves.
            int rightMoveCnt = 0;
            int drawX = 0;
            int idx = -1;

            #region MouseMoveX

            // Scans at most |deltaX| pixel columns, one column at a time, stopping at the first
            // column that maps to a sample in any group. Moving right it starts at X and
            // walks left. Moving left it starts at X and walks right. Example: deltaX=3 at X=200
            // tries 200, 199, 198.
            if (deltaX > 0)
            {
                rightMoveCnt = deltaX;
                drawX = moveDownX;
                for (int i = 0; i < rightMoveCnt; i++)
                {
                    // Each try asks every curve group in turn; the first group that claims the
                    // column supplies idx.
                    bool found = SearchSamplePtIdx_ByDrawX(drawX, ref idx);
                    if (found == true)
                    {
                        break;

                    }
                    drawX -= 1;
                }
            }
            else if (deltaX < 0)
            {
                rightMoveCnt = -deltaX;
                drawX = moveDownX;
                for (int i = 0; i < rightMoveCnt; i++)
                {
                    bool found = SearchSamplePtIdx_ByDrawX(drawX, ref idx);
                    if (found == true)
                    {
                        break;

                    }
                    drawX += 1;
                }
            }            

            #endregion MouseMoveX

            #region X CursorMove
            if (idx != -1)
            {
                // Locked: both cursors shift by the distance between the found index and the
                // selected cursor, so their spacing is kept. For example, X1=10, X2=30 and idx=14
                // give an offset of 4 and cursors at 14 and 34.
                if (theOscData.EnableXCursorsLock == true)
                {
                    if (theOscData.X1CursorSelected == true)
                    {
                        int offset = idx - theOscData.X1CursorPtIdx;
                        theOscData.X1CursorPtIdx = theOscData.X1CursorPtIdx + offset;
                        theOscData.X2CursorPtIdx = theOscData.X2CursorPtIdx + offset;

                    }
                    else if (theOscData.X2CursorSelected == true)
                    {
                        int offset = idx - theOscData.X2CursorPtIdx;
                        theOscData.X1CursorPtIdx = theOscData.X1CursorPtIdx + offset;
                        theOscData.X2CursorPtIdx = theOscData.X2CursorPtIdx + offset;
                    }
                }
                else
                {
                    // Unlocked: only the selected cursor jumps to the found index, and the other
                    // cursor stays where it is.
                    if (theOscData.X1CursorSelected == true)
                    {
                        theOscData.X1CursorPtIdx = idx;
                    }
                    else if (theOscData.X2CursorSelected == true)
                    {
                        theOscData.X2CursorPtIdx = idx;
                    }
                }

            }

            #endregion X CursorMove
        }

        /// <summary>
        /// Moves the selected X cursors by xOffset sample indices, clamped to 0 through
        /// SamplePtCount-1 of the sample setup.
        /// </summary>
        private void MoveXCursors(int xOffset)
        {
            if (xOffset == 0)
            {
                return;
            }

            if (theOscData.EnableXCursors == false)
            {
                return;
            }

            if (theOscData.X1CursorSelected == false
                && theOscData.X2CursorSelected == false)
            {
                return;
            }

            int minPtIdx = 0;
            // The upper bound comes from the sample setup's point count, not from the loaded
            // sample data.
            int maxPtIdx = theOscData.OscSetup_Data.SampleSetup.SamplePtCount - 1;
            int left1PtIdx = 0;
            int right2PtIdx = 0;
            int dltXCursorPtIdx = 0;

            #region XCursorMove

            // Locked: the cursor that leads in the direction of travel is moved and clamped, and
            // the other shifts by the same actual distance, so the pair stops together at either
            // end. For example, X1=5, X2=20 and xOffset=-8: X1 would be -3 and clamps to 0, the
            // applied change is -5, so X2 becomes 15.
            if (theOscData.EnableXCursorsLock == true)
            {
                if (theOscData.X1CursorPtIdx <= theOscData.X2CursorPtIdx)
                {
                    if (xOffset < 0)
                    {
                        left1PtIdx = theOscData.X1CursorPtIdx + xOffset;
                        if (left1PtIdx < minPtIdx)
                        {
                            left1PtIdx = minPtIdx;
                        }
                        // The change actually applied after clamping; the partner uses this rather
                        // than xOffset.
                        dltXCursorPtIdx = left1PtIdx - theOscData.X1CursorPtIdx;
                        right2PtIdx = theOscData.X2CursorPtIdx + dltXCursorPtIdx;
                    }
                    else if (xOffset > 0)
                    {
                        right2PtIdx = theOscData.X2CursorPtIdx + xOffset;
                        if (right2PtIdx >= maxPtIdx)
                        {
                            right2PtIdx = maxPtIdx;
                        }
                        dltXCursorPtIdx = right2PtIdx - theOscData.X2CursorPtIdx;
                        left1PtIdx = theOscData.X1CursorPtIdx + dltXCursorPtIdx;
                    }
                }
                else
                {
                    // Same logic when X1 lies to the right of X2: X2 leads when moving left and X1
                    // leads when moving right.
                    if (xOffset < 0)
                    {
                        right2PtIdx = theOscData.X2CursorPtIdx + xOffset;
                        if (right2PtIdx < minPtIdx)
                        {
                            right2PtIdx = minPtIdx;
                        }
                        dltXCursorPtIdx = right2PtIdx - theOscData.X2CursorPtIdx;
                        left1PtIdx = theOscData.X1CursorPtIdx + dltXCursorPtIdx;
                    }
                    else if (xOffset > 0)
                    {
                        left1PtIdx = theOscData.X1CursorPtIdx + xOffset;
                        if (left1PtIdx >= maxPtIdx)
                        {
                            left1PtIdx = maxPtIdx;
                        }
                        dltXCursorPtIdx = left1PtIdx - theOscData.X1CursorPtIdx;
                        right2PtIdx = theOscData.X2CursorPtIdx + dltXCursorPtIdx;
                    }
                }

                // Written back only if clamping left some movement; at an end the pair stays as it
                // was.
                if (dltXCursorPtIdx != 0)
                {
                    theOscData.X1CursorPtIdx = left1PtIdx;
                    theOscData.X2CursorPtIdx = right2PtIdx;
                }
            }
            else
            {
                // Unlocked: only the selected cursor moves, X1 taking priority. It is clamped at
                // both ends without regard to the other cursor, so the two cursors may cross.
                if (theOscData.X1CursorSelected == true)
                {
                    left1PtIdx = theOscData.X1CursorPtIdx + xOffset;
                    if (left1PtIdx < minPtIdx)
                    {
                        left1PtIdx = minPtIdx;
                    }
                    if (left1PtIdx >= maxPtIdx)
                    {
                        left1PtIdx = maxPtIdx;
                    }

                    theOscData.X1CursorPtIdx = left1PtIdx;


                }
                else if (theOscData.X2CursorSelected == true)
                {
                    right2PtIdx = theOscData.X2CursorPtIdx + xOffset;
                    if (right2PtIdx < minPtIdx)
                    {
                        right2PtIdx = minPtIdx;
                    }
                    if (right2PtIdx >= maxPtIdx)
                    {
                        right2PtIdx = maxPtIdx;
                    }

                    theOscData.X2CursorPtIdx = right2PtIdx;

                }
            }

            #endregion XCursorMove
        }

        /// <summary>
        /// Drag move for the Y cursors on the channel they are bound to. The pixel distance dragged
        /// is turned into value units using that channel's scale and the grid's visible tick range,
        /// then the selected cursor is moved, or both when locked.
        /// </summary>
        private void MouseMoveYCursors(Point moveStartLocation, Point mouseLocation)
        {
            int moveDownY = mouseLocation.Y;
            // Only the vertical distance from the drag start is used; the current mouse row itself
            // is not read again.
            int deltaY = mouseLocation.Y - moveStartLocation.Y;
            if (deltaY == 0)
            {
                return;
            }

            if (theOscData.EnableYCursors == false)
            {
                return;
            }

            if (theOscData.Y1CursorSelected == false
                && theOscData.Y2CursorSelected == false)
            {
                return;
            }

            // The bound channel must exist, must have parameters registered for its data source
            // id, and must have a nonzero scale; otherwise nothing moves.
            int chIdx = theOscData.YCursorsChIdx;
            DriveOscChannel theChannel = theOscData.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (theChannel == null)
            {
                return;
            }
            DriveOscChParam theChParam =
                theOscData.ChParamManager.GetChParamByU32Id(theChannel.DataSourceId);
            if (theChParam == null)
            {
                return;
            }
            float yScale = theChannel.YScale;
            if (yScale <= float.Epsilon && yScale >= -float.Epsilon) //==0
            {
                return;
            }

            int yOffset = theChannel.YOffset;
            int yTickMinVisible = theGridLayer.YTickMinVisible;
            int yTickMaxVisible = theGridLayer.YTickMaxVisible;
            // An empty or inverted visible tick range, or no ticks, would make the pixel mapping
            // below divide by zero, so those cases return.
            if (yTickMaxVisible <= yTickMinVisible)
            {
                return;
            }
            if (theGridLayer.YTickCount <= 0)
            {
                return;
            }
            Rectangle gridLayerRect = theGridLayer.GridRect;
            // Pixels per major tick; for example, a 400-pixel-high grid with 8 ticks gives 50.
            float theYTickMajorDrawEach = (float)(gridLayerRect.Height) / (float)(theGridLayer.YTickCount);
            if (theYTickMajorDrawEach < float.Epsilon) //==0
            {
                return;
            }

            // Pixel row of the channel's zero value: its YOffset tick placed within the visible
            // tick span. For example, Bottom 450, Height 400, visible ticks -4 to 4 and YOffset 0
            // give 450 - 400*4/8 = 250.
            int yOffset0 = gridLayerRect.Bottom
                - (int)((float)(gridLayerRect.Height)
                * (float)(yOffset - yTickMinVisible) / (yTickMaxVisible - yTickMinVisible));
            // Value units per pixel; with YScale 2 and 50 pixels per tick that is 0.04.
            float theYValueEach = yScale / (float)(theYTickMajorDrawEach);

            // Current cursor rows: a value is drawn value/YScale ticks above the zero row. Y1Value
            // 3 at scale 2 sits 75 pixels above row 250, at row 175.
            int y1 = yOffset0 - (int)(theYTickMajorDrawEach * theOscData.Y1Value / yScale);
            int y2 = yOffset0 - (int)(theYTickMajorDrawEach * theOscData.Y2Value / yScale);

            float y1Value = 0;
            float y2Value = 0;
            float deltaYValue = 0;

            #region YMouseMove
            // Locked: the selected cursor is moved and the other is set so the value gap between
            // them stays at deltaYValue. The two outer branches differ only in which cursor holds
            // the larger value.
            if (theOscData.EnableYCursorsLock == true)
            {
                if (theOscData.Y1Value > theOscData.Y2Value)
                {
                    deltaYValue = theOscData.Y1Value - theOscData.Y2Value;

                    if (theOscData.Y1CursorSelected == true)
                    {
                        // Screen rows grow downward, so a negative deltaY is an upward drag that
                        // raises the value. The new value is the old value minus YValueEach times
                        // deltaY; for example, deltaY -10 at 0.04 per pixel adds 0.4.
                        if (deltaY < 0)
                        {
                            // A cursor already at or above the top edge cannot move further up, so
                            // the whole move is dropped.
                            if (y1 <= gridLayerRect.Top)
                            {
                                return;
                            }

                            // A cursor lying below the grid is first brought to the value at the
                            // bottom edge, not moved by the drag distance.
                            if (y1 > gridLayerRect.Bottom)
                            {
                                y1Value = (yOffset0 - gridLayerRect.Bottom) * theYValueEach;
                            }
                            else
                            {
                                y1Value = theOscData.Y1Value - theYValueEach * deltaY;
                            }
                            // If the new value would be drawn above the top edge, the old value is
                            // kept; the partner is then recomputed from it, which leaves both
                            // cursors unchanged.
                            if (yOffset0 - (int)(theYTickMajorDrawEach * y1Value / yScale) < gridLayerRect.Top)
                            {
                                y1Value = theOscData.Y1Value;
                            }
                            y2Value = y1Value - deltaYValue;
                        }
                        else if (deltaY > 0)
                        {
                            // Mirror of the upward case. A cursor at or below the bottom edge
                            // cannot move down, one above the grid is brought to the top-edge
                            // value, and a result drawn below the bottom edge keeps the old value.
                            if (y1 >= gridLayerRect.Bottom)
                            {
                                return;
                            }
                            if (y1 < gridLayerRect.Top)
                            {
                                y1Value = (yOffset0 - gridLayerRect.Top) * theYValueEach;
                            }
                            else
                            {
                                y1Value = theOscData.Y1Value - theYValueEach * deltaY;
                            }
                            if (yOffset0 - (int)(theYTickMajorDrawEach * y1Value / yScale) > gridLayerRect.Bottom)
                            {
                                y1Value = theOscData.Y1Value;
                            }
                            y2Value = y1Value - deltaYValue;
                        }

                        theOscData.Y1Value = y1Value;
                        theOscData.Y2Value = y2Value;                        
                    }
                    else if (theOscData.Y2CursorSelected == true)
                    {
                        // Same rules with Y2 as the dragged cursor and Y1 following at the fixed
                        // gap.
                        if (deltaY < 0)
                        {
                            if (y2 <= gridLayerRect.Top)
                            {
                                return;
                            }

                            if (y2 > gridLayerRect.Bottom)
                            {
                                y2Value = (yOffset0 - gridLayerRect.Bottom) * theYValueEach;
                            }
                            else
                            {
                                y2Value = theOscData.Y2Value - theYValueEach * deltaY;
                            }
                            if (yOffset0 - (int)(theYTickMajorDrawEach * y2Value / yScale) < gridLayerRect.Top)
                            {
                                y2Value = theOscData.Y2Value;
                            }
                            y1Value = y2Value + deltaYValue;
                        }
                        else if (deltaY > 0)
                        {
                            if (y2 >= gridLayerRect.Bottom)
                            {
                                return;
                            }
                            if (y2 < gridLayerRect.Top)
                            {
                                y2Value = (yOffset0 - gridLayerRect.Top) * theYValueEach;
                            }
                            else
                            {
                                y2Value = theOscData.Y2Value - theYValueEach * deltaY;
                            }
                            if (yOffset0 - (int)(theYTickMajorDrawEach * y2Value / yScale) > gridLayerRect.Bottom)
                            {
                                y2Value = theOscData.Y2Value;
                            }
                            y1Value = y2Value + deltaYValue;
                        }

                        theOscData.Y1Value = y1Value;
                        theOscData.Y2Value = y2Value;
                    }
                }
                else
                {
                    // Here Y2 holds the larger or equal value, so the gap is Y2-Y1 and the
                    // follower is placed on the other side with the sign flipped.
                    deltaYValue = theOscData.Y2Value - theOscData.Y1Value;

                    if (theOscData.Y1CursorSelected == true)
                    {
                        if (deltaY < 0)
                        {
                            if (y1 <= gridLayerRect.Top)
                            {
                                return;
                            }

                            if (y1 > gridLayerRect.Bottom)
                            {
                                y1Value = (yOffset0 - gridLayerRect.Bottom) * theYValueEach;
                            }
                            else
                            {
                                y1Value = theOscData.Y1Value - theYValueEach * deltaY;
                            }
                            if (yOffset0 - (int)(theYTickMajorDrawEach * y1Value / yScale) < gridLayerRect.Top)
                            {
                                y1Value = theOscData.Y1Value;
                            }
                            y2Value = y1Value + deltaYValue;
                        }
                        else if (deltaY > 0)
                        {
                            if (y1 >= gridLayerRect.Bottom)
                            {
                                return;
                            }
                            if (y1 < gridLayerRect.Top)
                            {
                                y1Value = (yOffset0 - gridLayerRect.Top) * theYValueEach;
                            }
                            else
                            {
                                y1Value = theOscData.Y1Value - theYValueEach * deltaY;
                            }
                            if (yOffset0 - (int)(theYTickMajorDrawEach * y1Value / yScale) > gridLayerRect.Bottom)
                            {
                                y1Value = theOscData.Y1Value;
                            }
                            y2Value = y1Value + deltaYValue;
                        }

                        theOscData.Y1Value = y1Value;
                        theOscData.Y2Value = y2Value;
                    }
                    else if (theOscData.Y2CursorSelected == true)
                    {
                        if (deltaY < 0)
                        {
                            if (y2 <= gridLayerRect.Top)
                            {
                                return;
                            }

                            if (y2 > gridLayerRect.Bottom)
                            {
                                y2Value = (yOffset0 - gridLayerRect.Bottom) * theYValueEach;
                            }
                            else
                            {
                                y2Value = theOscData.Y2Value - theYValueEach * deltaY;
                            }
                            if (yOffset0 - (int)(theYTickMajorDrawEach * y2Value / yScale) < gridLayerRect.Top)
                            {
                                y2Value = theOscData.Y2Value;
                            }
                            y1Value = y2Value - deltaYValue;
                        }
                        else if (deltaY > 0)
                        {
                            if (y2 >= gridLayerRect.Bottom)
                            {
                                return;
                            }
                            if (y2 < gridLayerRect.Top)
                            {
                                y2Value = (yOffset0 - gridLayerRect.Top) * theYValueEach;
                            }
                            else
                            {
                                y2Value = theOscData.Y2Value - theYValueEach * deltaY;
                            }
                            if (yOffset0 - (int)(theYTickMajorDrawEach * y2Value / yScale) > gridLayerRect.Bottom)
                            {
                                y2Value = theOscData.Y2Value;
                            }
                            y1Value = y2Value - deltaYValue;
                        }

                        theOscData.Y1Value = y1Value;
                        theOscData.Y2Value = y2Value;
                    }
                }
            }
            else
            {
                #region 4
                // Unlocked: only the selected cursor moves, under the same edge rules. A result
                // that would be drawn outside the grid on either side reverts to the old value.
                if (theOscData.Y1CursorSelected == true)
                {
                    if (deltaY < 0)
                    {
                        if (y1 <= gridLayerRect.Top)
                        {
                            return;
                        }

                        if (y1 > gridLayerRect.Bottom)
                        {
                            y1Value = (yOffset0 - gridLayerRect.Bottom) * theYValueEach;
                        }
                        else
                        {
                            y1Value = theOscData.Y1Value - theYValueEach * deltaY;
                        }
                    }
                    else if (deltaY > 0)
                    {
                        if (y1 >= gridLayerRect.Bottom)
                        {
                            return;
                        }
                        if (y1 < gridLayerRect.Top)
                        {
                            y1Value = (yOffset0 - gridLayerRect.Top) * theYValueEach;
                        }
                        else
                        {
                            y1Value = theOscData.Y1Value - theYValueEach * deltaY;
                        }
                    }

                    int drawY1 = yOffset0 - (int)(theYTickMajorDrawEach * y1Value / yScale);
                    if (drawY1 < gridLayerRect.Top)
                    {
                        y1Value = theOscData.Y1Value;
                    }
                    if (drawY1 > gridLayerRect.Bottom)
                    {
                        y1Value = theOscData.Y1Value;
                    }

                    // Y2 is not touched when unlocked, so the cursors may cross.
                    theOscData.Y1Value = y1Value;
                }
                else if (theOscData.Y2CursorSelected == true)
                {
                    if (deltaY < 0)
                    {
                        if (y2 <= gridLayerRect.Top)
                        {
                            return;
                        }

                        if (y2 > gridLayerRect.Bottom)
                        {
                            y2Value = (yOffset0 - gridLayerRect.Bottom) * theYValueEach;
                        }
                        else
                        {
                            y2Value = theOscData.Y2Value - theYValueEach * deltaY;
                        }

                    }
                    else if (deltaY > 0)
                    {
                        if (y2 >= gridLayerRect.Bottom)
                        {
                            return;
                        }
                        if (y2 < gridLayerRect.Top)
                        {
                            y2Value = (yOffset0 - gridLayerRect.Top) * theYValueEach;
                        }
                        else
                        {
                            y2Value = theOscData.Y2Value - theYValueEach * deltaY;
                        }
                    }

                    int drawY2 = yOffset0 - (int)(theYTickMajorDrawEach * y2Value / yScale);
                    if (drawY2 < gridLayerRect.Top)
                    {
                        y2Value = theOscData.Y2Value;
                    }
                    if (drawY2 > gridLayerRect.Bottom)
                    {
                        y2Value = theOscData.Y2Value;
                    }

                    theOscData.Y2Value = y2Value;
                }
                #endregion 4
            }

            #endregion YMouseMove

        }

        /// <summary>
        /// Moves the selected Y cursors by yCursorOffset pixels. Unlike the drag path, a positive
        /// offset raises the value, since the new value is the old value plus YValueEach times the
        /// offset. The guards and pixel mapping are the same as in MouseMoveYCursors.
        /// </summary>
        private void MoveYCursors(int yCursorOffset)
        {
            if (yCursorOffset == 0)
            {
                return;
            }

            if (theOscData.EnableYCursors == false)
            {
                return;
            }

            if (theOscData.Y1CursorSelected == false
                && theOscData.Y2CursorSelected == false)
            {
                return;
            }

            int chIdx = theOscData.YCursorsChIdx;
            DriveOscChannel theChannel = theOscData.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (theChannel == null)
            {
                return;
            }
            DriveOscChParam theChParam =
                theOscData.ChParamManager.GetChParamByU32Id(theChannel.DataSourceId);
            if (theChParam == null)
            {
                return;
            }
            float yScale = theChannel.YScale;
            if (yScale <= float.Epsilon && yScale >= -float.Epsilon) //==0
            {
                return;
            }

            int yOffset = theChannel.YOffset;
            int yTickMinVisible = theGridLayer.YTickMinVisible;
            int yTickMaxVisible = theGridLayer.YTickMaxVisible;
            if (yTickMaxVisible <= yTickMinVisible)
            {
                return;
            }
            if (theGridLayer.YTickCount <= 0)
            {
                return;
            }
            Rectangle gridLayerRect = theGridLayer.GridRect;
            float theYTickMajorDrawEach = (float)(gridLayerRect.Height) / (float)(theGridLayer.YTickCount);
            if (theYTickMajorDrawEach < float.Epsilon) //==0
            {
                return;
            }

            int yOffset0 = gridLayerRect.Bottom
                - (int)((float)(gridLayerRect.Height)
                * (float)(yOffset - yTickMinVisible) / (yTickMaxVisible - yTickMinVisible));
            float theYValueEach = yScale / (float)(theYTickMajorDrawEach);

            float y1Value = 0;
            float y2Value = 0;
            float deltaYValue = 0;
            int drawY1 = 0;
            int drawY2 = 0;


            #region YCursorsMove
            // Locked: when raising, the upper cursor is moved and tested; when lowering, the lower
            // one is. The other cursor follows by the same value change, keeping the gap.
            if (theOscData.EnableYCursorsLock == true)
            {
                if (theOscData.Y1Value > theOscData.Y2Value)
                {
                    if (yCursorOffset > 0)
                    {
                        y1Value = theOscData.Y1Value + theYValueEach * yCursorOffset;

                        // A new row outside -32768 to 32767, the 16-bit signed range, reverts the
                        // value. That makes the change zero and cancels the move of both cursors.
                        drawY1 = yOffset0 - (int)(theYTickMajorDrawEach * y1Value / yScale);
                        if (drawY1 < -32768)
                        {
                            drawY1 = -32768;
                            y1Value = theOscData.Y1Value;
                        }
                        if (drawY1 > 32767)
                        {
                            drawY1 = 32767;
                            y1Value = theOscData.Y1Value;
                        }
                        deltaYValue = y1Value - theOscData.Y1Value;
                        y2Value = theOscData.Y2Value + deltaYValue;
                    }
                    else if (yCursorOffset < 0)
                    {
                        y2Value = theOscData.Y2Value + theYValueEach * yCursorOffset;

                        drawY2 = yOffset0 - (int)(theYTickMajorDrawEach * y2Value / yScale);
                        if (drawY2 < -32768)
                        {
                            drawY2 = -32768;
                            y2Value = theOscData.Y2Value;
                        }
                        if (drawY2 > 32767)
                        {
                            drawY2 = 32767;
                            y2Value = theOscData.Y2Value;
                        }
                        deltaYValue = y2Value - theOscData.Y2Value;
                        y1Value = theOscData.Y1Value + deltaYValue;
                    }
                }
                else
                {
                    if (yCursorOffset > 0)
                    {
                        y2Value = theOscData.Y2Value + theYValueEach * yCursorOffset;

                        drawY2 = yOffset0 - (int)(theYTickMajorDrawEach * y2Value / yScale);
                        if (drawY2 < -32768)
                        {
                            drawY2 = -32768;
                            y2Value = theOscData.Y2Value;
                        }
                        if (drawY2 > 32767)
                        {
                            drawY2 = 32767;
                            y2Value = theOscData.Y2Value;
                        }
                        deltaYValue = y2Value - theOscData.Y2Value;
                        y1Value = theOscData.Y1Value + deltaYValue;
                    }
                    else if (yCursorOffset < 0)
                    {
                        y1Value = theOscData.Y1Value + theYValueEach * yCursorOffset;

                        drawY1 = yOffset0 - (int)(theYTickMajorDrawEach * y1Value / yScale);
                        if (drawY1 < -32768)
                        {
                            drawY1 = -32768;
                            y1Value = theOscData.Y1Value;
                        }
                        if (drawY1 > 32767)
                        {
                            drawY1 = 32767;
                            y1Value = theOscData.Y1Value;
                        }
                        deltaYValue = y1Value - theOscData.Y1Value;
                        y2Value = theOscData.Y2Value + deltaYValue;
                    }
                }

                // Committed only if the tested cursor actually moved.
                if (deltaYValue > 0 || deltaYValue < 0)
                {
                    theOscData.Y1Value = y1Value;
                    theOscData.Y2Value = y2Value;
                }


            }
            else
            {
                // Unlocked: the selected cursor moves, Y1 first, limited only by the same 16-bit
                // row range and not by the grid edges.
                if (theOscData.Y1CursorSelected == true)
                {
                    y1Value = theOscData.Y1Value + theYValueEach * yCursorOffset;

                    drawY1 = yOffset0 - (int)(theYTickMajorDrawEach * y1Value / yScale);
                    if (drawY1 < -32768)
                    {
                        drawY1 = -32768;
                        y1Value = theOscData.Y1Value;
                    }
                    if (drawY1 > 32767)
                    {
                        drawY1 = 32767;
                        y1Value = theOscData.Y1Value;
                    }

                    theOscData.Y1Value = y1Value;
                }
                else if (theOscData.Y2CursorSelected == true)
                {
                    y2Value = theOscData.Y2Value + theYValueEach * yCursorOffset;

                    drawY2 = yOffset0 - (int)(theYTickMajorDrawEach * y2Value / yScale);
                    if (drawY2 < -32768)
                    {
                        drawY2 = -32768;
                        y2Value = theOscData.Y2Value;
                    }
                    if (drawY2 > 32767)
                    {
                        drawY2 = 32767;
                        y2Value = theOscData.Y2Value;
                    }

                    theOscData.Y2Value = y2Value;
                }
            }

            #endregion YCursorsMove
        }

        /// <summary>
        /// Raised after the selected channel's YOffset changes; the event args carry that channel's
        /// Index.
        /// </summary>
        public event EventHandler<GraphEventArgs> CurveYOffsetChanged;

        /// <summary>
        /// Drag move for the selected channel's curve. The mouse row is converted to a whole tick
        /// by truncating toward the zero row, clamped to the visible ticks, and applied only when
        /// the mouse is close to that tick's row.
        /// </summary>
        public void MouseMoveSelectedCurve(Point moveDownLocation, Point mouseLocation)
        {
            if (theOscData == null)
            {
                return;
            }

            DriveOscChannel focusedCh = theOscData.OscSetup_Data.ChannelsSetup.GetSelectedChannel();
            if (focusedCh == null)
            {
                return;
            }

            int yTickMaxVisible = theGridLayer.YTickMaxVisible;
            int yTickMinVisible = theGridLayer.YTickMinVisible;
            if (yTickMinVisible >= yTickMaxVisible)
            {                
                return;
            }

            Rectangle gridLayerRect = theGridLayer.GridRect;
            float theYTickMajorDrawEach = (float)(gridLayerRect.Height) / (theGridLayer.YTickCount);
            int y0Value = 0;
            // Row of tick 0 within the visible tick span, computed like yOffset0 in the cursor
            // methods but for offset 0.
            int ySearchOffset0 = gridLayerRect.Bottom
                - (int)((float)(gridLayerRect.Height)
                * (float)(y0Value - yTickMinVisible) / (yTickMaxVisible - yTickMinVisible));
            // Example with the zero row at 250 and 50 pixels per tick: mouse Y 148 gives -2.04,
            // truncated to -2, so yOffset is 2. Mouse Y 170 gives -1.6, so yOffset is 1.
            int yOffset = - (int)((mouseLocation.Y - ySearchOffset0) / theYTickMajorDrawEach);
            if (yOffset > yTickMaxVisible)
            {
                yOffset = yTickMaxVisible;
            }
            if (yOffset < yTickMinVisible)
            {
                yOffset = yTickMinVisible;
            }

            // Row where the chosen tick is drawn; for yOffset 2 that is 250 - 100 = 150.
            int ySearchOffset =  ySearchOffset0 - (int)(theYTickMajorDrawEach * yOffset);
            int mouseMoveOffset = mouseLocation.Y - ySearchOffset;
            if (mouseMoveOffset < 0)
            {
                mouseMoveOffset = -mouseMoveOffset;
            }

            // Applied only within 5 pixels of the tick row and only if the offset changes. Mouse Y
            // 148 is 2 pixels from row 150 and moves the curve; Y 170 is 30 pixels from row 200
            // and does not. The event therefore fires once per tick step.
            if (mouseMoveOffset <= 5 && focusedCh.YOffset != yOffset)
            {
                focusedCh.YOffset = yOffset;

                if (CurveYOffsetChanged != null)
                {
                    GraphEventArgs dataX = new GraphEventArgs();                    
                    dataX.ChIdx = focusedCh.Index;
                    CurveYOffsetChanged(this, dataX);
                }
            }
            
        }

        /// <summary>
        /// Shifts the selected channel's YOffset by whole ticks. It clamps against the grid's full
        /// YTickMin to YTickMax, not the visible range, and only in the direction of travel. The
        /// event is raised only if the offset really changed.
        /// </summary>
        private void MoveSelectedCurve(int yOffsetInc)
        {
            if (theOscData == null)
            {
                return;
            }

            DriveOscChannel focusedCh = theOscData.OscSetup_Data.ChannelsSetup.GetSelectedChannel();
            if (focusedCh == null)
            {
                return;
            }

            int yTickMax = theGridLayer.YTickMax;
            int yTickMin = theGridLayer.YTickMin;
            int yOffset = focusedCh.YOffset + yOffsetInc;
            if (yOffsetInc > 0)
            {
                if (yOffset > yTickMax)
                {
                    yOffset = yTickMax;
                }
            }
            else if (yOffsetInc < 0)
            {
                if (yOffset < yTickMin)
                {
                    yOffset = yTickMin;
                }
            }
            // Zero when the offset was already at the limit, in which case nothing is written and
            // no event fires.
            int movedOffset = yOffset - focusedCh.YOffset;
            if (movedOffset > 0 || movedOffset < 0)
            {
                focusedCh.YOffset = yOffset;

                if (CurveYOffsetChanged != null)
                {
                    GraphEventArgs dataX = new GraphEventArgs();
                    dataX.ChIdx = focusedCh.Index;
                    CurveYOffsetChanged(this, dataX);
                }
            }
            
        }
        #endregion CursorMove

        /// <summary>
        /// Asks each curve group in list order to map a pixel column to a sample index and stops at
        /// the first hit. samplePtIdx holds whatever that group wrote; false means no group claimed
        /// the column.
        /// </summary>
        private bool SearchSamplePtIdx_ByDrawX(int drawX, ref int samplePtIdx)
        {
            bool found = false;

            CurveLayerGroup chDataGroup = null;
            for (int i = 0, n = theCurveLayerGroupList.Count; i < n; i++)
            {
                chDataGroup = theCurveLayerGroupList[i];
                if (chDataGroup == null)
                {
                    continue;
                }
                bool bFound = chDataGroup.SearchSamplePtIdx_ByDrawX(drawX, ref samplePtIdx);
                if (bFound == true)
                {
                    found = true;

                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// Raised after the focused channel's YScale is halved or doubled; the event args carry
        /// that channel's Index.
        /// </summary>
        public event EventHandler<GraphEventArgs> CurveYScaleChanged;

        /// <summary>
        /// Zooms the focused channel, found with GetFocusedChannel rather than the selected channel
        /// used for offsets. A positive zoomFactor halves YScale so the curve looks taller; a
        /// negative one doubles it. Only the sign matters, so a scale of 2 becomes 1 or 4.
        /// </summary>
        public void ZoomFocusedCurveYScale(Point mouseLocation, int zoomFactor)
        {
            if (theOscData == null)
            {
                return;
            }

            DriveOscChannel focusedCh = theOscData.OscSetup_Data.ChannelsSetup.GetFocusedChannel();
            if (focusedCh == null)
            {
                return;
            }


            if (zoomFactor > 0)
            {
                float value = focusedCh.YScale / 2;
                // Halving is refused below 1e-12 and the old scale kept, but the event is still
                // raised.
                if (value < 0.000000000001f)
                {
                    value = focusedCh.YScale;
                }
                focusedCh.YScale = value;

                if (CurveYScaleChanged != null)
                {
                    GraphEventArgs dataX = new GraphEventArgs();
                    dataX.ChIdx = focusedCh.Index;
                    CurveYScaleChanged(this, dataX);
                }
            }
            else if (zoomFactor < 0)
            {
                float value = focusedCh.YScale * 2;
                // Doubling is refused above 1e12 in the same way, again still raising the event.
                if (value > 1000000000000f)
                {
                    value = focusedCh.YScale;
                }
                focusedCh.YScale = value;

                if (CurveYScaleChanged != null)
                {
                    GraphEventArgs dataX = new GraphEventArgs();
                    dataX.ChIdx = focusedCh.Index;
                    CurveYScaleChanged(this, dataX);
                }
            }

        }

        /// <summary>
        /// Lays out every channel of the active group again. For 1 to 8 channels it assigns fixed
        /// YOffset tick positions spread symmetrically about zero and a rounded YScale from each
        /// channel's minimum and maximum. Any other channel count changes nothing, and a channel
        /// missing from the setup or the group is skipped.
        /// </summary>
        public void ResetAllCurves()
        {

            if (theOscData == null)
            {
                return;
            }

            if (theGridLayer == null)
            {
                return;
            }

            // Returns without work when the grid has no ticks.
            if (theGridLayer.YTickCount <= 0)
            {
                return;
            }

            DriveOscSampleSetup theSampleSetup = theOscData.OscSetup_Data.SampleSetup;
            DriveOscChannelsSetup theChannelsSetup = theOscData.OscSetup_Data.ChannelsSetup;
            DriveOscChDataGroup theChDataGroup = theOscData.OscSampleData.GetActiveGroup();

            DriveOscChData theChData = null;
            DriveOscChannel theChannel = null;
            int chIdx = 0;
            // The channel count comes from the sample setup, while the data comes from whichever
            // group is active.
            int chCnt = theSampleSetup.ChannelsCount;
            // One channel sits at offset 0; two sit at 4 and -4. In both cases each channel is
            // sized over 8 ticks.
            if (chCnt == 1)
            {
                chIdx = 0;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 0;                    
                    theChannel.YScale = GetChannelYScale(theChData, 8);
                }
            }
            else if (chCnt == 2)
            {
                chIdx = 0;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 4;
                    theChannel.YScale = GetChannelYScale(theChData, 8);
                    
                }
                chIdx = 1;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -4;
                    theChannel.YScale = GetChannelYScale(theChData, 8);
                }
                
            }
            else if (chCnt == 3)
            {
                // Three and four channels use 4-tick spans, at offsets 5, 0, -5 and at 5, 2, -2,
                // -5.
                chIdx = 0;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 5;
                    theChannel.YScale = GetChannelYScale(theChData, 4);
                }
                chIdx = 1;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 0;                    
                    theChannel.YScale = GetChannelYScale(theChData, 4);
                }
                chIdx = 2;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -5;
                    theChannel.YScale = GetChannelYScale(theChData, 4);
                }
                
            }
            else if (chCnt == 4)
            {
                chIdx = 0;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 5;
                    theChannel.YScale = GetChannelYScale(theChData, 4);
                }
                chIdx = 1;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 2;
                    theChannel.YScale = GetChannelYScale(theChData, 4);
                }
                chIdx = 2;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -2;
                    theChannel.YScale = GetChannelYScale(theChData, 4);
                }
                chIdx = 3;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -5;
                    theChannel.YScale = GetChannelYScale(theChData, 4);
                }
                
            }
            else if (chCnt == 5)
            {
                // Five or more channels use 2-tick spans, placed from 6 or 7 at the top down to
                // the mirrored negative offset.
                chIdx = 0;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 6;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 1;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 3;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 2;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 0;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 3;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -3;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 4;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -6;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                
            }
            else if (chCnt == 6)
            {
                chIdx = 0;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 6;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 1;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 4;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 2;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 2;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 3;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -2;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 4;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -4;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 5;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -6;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                
            }
            else if (chCnt == 7)
            {
                chIdx = 0;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 6;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 1;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 4;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 2;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 2;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 3;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 0;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 4;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -2;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 5;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -4;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 6;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -6;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }               
            }
            else if (chCnt == 8)
            {
                chIdx = 0;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 7;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 1;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 5;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 2;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 3;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 3;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = 1;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 4;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -1;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 5;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -3;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 6;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -5;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
                chIdx = 7;
                theChannel = theChannelsSetup.GetChannel(chIdx);
                theChData = theChDataGroup.GetChData(chIdx);
                if (theChannel != null && theChData != null)
                {
                    theChannel.YOffset = -7;
                    theChannel.YScale = GetChannelYScale(theChData, 2);
                }
            }
        }

        /// <summary>
        /// Picks a per-tick scale so the channel's data fills half of chTickCnt ticks (integer
        /// division) on one side of its zero row, then rounds it to one leading digit. Positive
        /// data uses MaxYValue, all-negative data uses -MinYValue, and mixed data uses the full
        /// span.
        /// </summary>
        private float GetChannelYScale(DriveOscChData chData, int chTickCnt)
        {
            float value = 1;
            if (chData.MinYValue >= 0)
            {
                if (chData.MaxYValue > 0)
                {
                    // Example: MaxYValue 1000, MinYValue 0 and chTickCnt 8 give 1000/4 = 250.
                    value = chData.MaxYValue / (chTickCnt / 2);
                }
            }
            else
            {
                if (chData.MaxYValue < 0)
                {
                    value = -chData.MinYValue / (chTickCnt / 2);
                }
                else
                {
                    value = (chData.MaxYValue - chData.MinYValue)
                            / (chTickCnt / 2);
                }
            }
            // When both ends are zero the scale is set to 0.1, which the rounding below leaves at
            // 0.1.
            if (chData.MinYValue == 0 && chData.MaxYValue == 0)
            {
                value = 0.1f;
            }

            // Values of 1 or more are rounded to an integer and cut down to one leading digit by
            // the first power of ten above them. For example, 250 divided by 1000 is 0.25, digit 2
            // is kept, and the result is 200. Values of 1e9 and over are left as the rounded
            // integer.
            if (value >= 1)
            {
                value = (long)(value + 0.5f);
                float realValue = 1;
                for (int i = 0; i < 9; i++)
                {
                    realValue = value / zoomFactors[i];
                    if (realValue < 1)
                    {
                        // The cast truncates, so the leading digit is rounded down, not to
                        // nearest.
                        value = (int)(realValue * 10.0) * zoomFactors[i] / 10;
                        break;
                    }
                }
            }
            else
            {
                // Values below 1 are rounded to one significant digit using the first power of ten
                // that brings them to at least 1 after adding 0.5. For example, 0.037 times 100
                // plus 0.5 gives 4, so the result is 0.04. Below about 5e-10 no factor reaches 1
                // and the value is returned unchanged.
                int factor = 1;
                for (int i = 0; i < 9; i++)
                {
                    factor = (int)(value * zoomFactors[i] + 0.5f);
                    if (factor >= 1)
                    {
                        value = factor / zoomFactors[i];
                        break;
                    }
                }
            }

            return value;
        }        
        #region Clear

        /// <summary>
        /// Tells each curve group to clear its curves and clears the analysis layer. The groups
        /// themselves stay in the list, so layout and drawing still walk them.
        /// </summary>
        public void ClearAllCurves()
        {
            int n = theCurveLayerGroupList.Count;
            for (int i = 0; i < n; i++)
            {
                theCurveLayerGroupList[i].ClearAllCurves();
            }

            theAnalyzeLayer.Clear();
        }
        #endregion

        #region DrawWork
        /// <summary>
        /// Layout pass: stores the new outer rectangle and updates the grid first. The curve and
        /// analysis layers then receive theGridLayer.GridRect as their drawing area, read only
        /// after the grid has been updated.
        /// </summary>
        public void DrawParameters_Update(Rectangle _backRect)
        {
            backRect = _backRect;

            GridLayer_DrawParamters_Update(backRect);
            CurveLayers_DrawParameters_Update(backRect, theGridLayer.GridRect);
            DataAnalyzeLayer_DrawParamters_Update(backRect, theGridLayer.GridRect);
             
        }

        /// <summary>
        /// Paints from back to front; each later call draws over the earlier ones, so the analysis
        /// layer ends up over the curves and the curves over the grid.
        /// </summary>
        public void Draw(Graphics g)
        {
            DrawBackGround(g);
            DrawGridLayer(g);
            DrawCurveLayers(g);
            DrawDataAnalyzeLayer(g);
        }

        /// <summary>
        /// Fills backRect with the background color and outlines it with the border color. The
        /// brush and pen are disposed after use.
        /// </summary>
        private void DrawBackGround(Graphics g)
        {
            using (SolidBrush theBrush = new SolidBrush(backFillColor))
            {
                g.FillRectangle(theBrush, backRect);
            }
            using (Pen theProxy = new Pen(backBorderColor))
            {
                g.DrawRectangle(theProxy, backRect);
            }

        }

        private void GridLayer_DrawParamters_Update(Rectangle _backRect)
        {
            theGridLayer.DrawParameters_Update(_backRect);
        }

        private void DrawGridLayer(Graphics g)
        {
            theGridLayer.Draw(g);
        }


        /// <summary>
        /// Each curve group receives both the outer rectangle and the grid rectangle.
        /// </summary>
        private void CurveLayers_DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            int n = theCurveLayerGroupList.Count;
            for (int i = 0; i < n; i++)
            {
                theCurveLayerGroupList[i].DrawParameters_Update(_backRect, _drawRect);
            }
        }


        /// <summary>
        /// Groups are drawn in list order, so a later group is painted over an earlier one where
        /// they overlap.
        /// </summary>
        private void DrawCurveLayers(Graphics g)
        {
            int n = theCurveLayerGroupList.Count;
            for (int i = 0; i < n; i++)
            {
                theCurveLayerGroupList[i].Draw(g);
            }
        }

        private void DataAnalyzeLayer_DrawParamters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            theAnalyzeLayer.DrawParameters_Update(_backRect, _drawRect);
        }

        private void DrawDataAnalyzeLayer(Graphics g)
        {
            theAnalyzeLayer.Draw(g);
        }
        #endregion DrawWork
        #endregion Public Methods

        
    }
}
