/*
 * Keeps one CurveLayer per channel slot that has both a channel definition and channel data, and
 * passes grid attachment, layout, clearing and drawing on to every layer. Attach must come before
 * LoadOscData, because each layer receives the grid only when it is created; LoadOscData appends
 * to the list without clearing it. Layers keep their channel index, so mouse selection and focus
 * look layers up by that index rather than list position. The outcome is recorded in the channels
 * setup as the active or focused channel. Cursor and column lookups use only the first layer in
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DriveOscilloscope.DataX;

namespace DriveOscilloscope.UI.PanesX
{
    public class CurveLayerGroup
    {
        #region Item's Properties
        protected int index = -1;
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        protected int id = -1;
        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        protected string name = "";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        protected string text = "";
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        protected string note = "";
        public string Note
        {
            get { return note; }
            set { note = value; }
        }
        protected bool enabled;
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
        #endregion

        //======================

        public CurveLayerGroup()
        {
        }

        //----------------------

        public void Attach(CoorGridLayer coorGridLayer)
        {
            theCoorGridLayer = coorGridLayer;
        }

        /// <summary>
        /// Walks MaxChannelsCount slots and skips any whose channel or data is missing, so list
        /// positions and channel indices can differ. Example: data only for channels 0 and 2 gives
        /// two layers with Index 0 and 2.
        /// </summary>
        public void LoadOscData(DriveOscData oscData, DriveOscChDataGroup chDataGroup)
        {
            theOscData    = oscData;
            theChDataGroup = chDataGroup;

            DriveOscSampleSetup smpSetup = oscData.OscSetup_Data.SampleSetup;
            DriveOscChannelsSetup chsSet = oscData.OscSetup_Data.ChannelsSetup;

            DriveOscChannel chData = null;
            DriveOscChData othChData = null;

            CurveLayer curveLayer = null;
            int chsCnt = smpSetup.MaxChannelsCount;
            for (int i = 0; i < chsCnt; i++)
            {
                chData = chsSet.GetChannel(i);
                othChData = chDataGroup.GetChData(i);

                if (chData != null && othChData != null)
                {
                    curveLayer = new CurveLayer();
                    curveLayer.Index = i;
                    curveLayer.Attach(theCoorGridLayer);
                    curveLayer.LoadOscData(oscData, chData, othChData);

                    theCurveLayerItems.Add(curveLayer);
                }
            }
        }

        /// <summary>
        /// Hit-tests channels in index order up to ChannelsCount. The first enabled, visible
        /// channel whose handle contains the mouse becomes selected and active, and every later
        /// channel is deselected. Earlier channels that have a layer were already deselected by
        /// their own test or by the hidden branch. If nothing is hit, the active channel is left
        /// unchanged.
        /// </summary>
        public void SelectCurve(Point mouseLocation)
        {
            CurveLayer curveLayer = null;
            DriveOscChannel oscCh = null;
            DriveOscChannelsSetup oscChsSetup = theOscData.OscSetup_Data.ChannelsSetup;

            int chCount = theOscData.OscSetup_Data.SampleSetup.ChannelsCount;
            int i;
            for (i = 0; i < chCount; i++)
            {
                oscCh = oscChsSetup.GetChannel(i);
                // Looks up the layer by its channel index; a slot skipped during loading has no
                // layer and yields null.
                curveLayer = GetCurveLayer(i);

                if (oscCh != null && curveLayer != null)
                {
                    if (oscCh.Enabled && oscCh.CurveIsVisible)
                    {
                        curveLayer.SelectCurve(mouseLocation);

                        if (oscCh.Selected)
                        {
                            oscChsSetup.SetActiveChannel(i);
                            break;
                        }
                    }
                    else
                    {
                        oscCh.Selected = false;
                    }
                }
            }
            // i stops below chCount only after a break, that is, after a hit.
            if (i < chCount)
            {
                for (i++; i < chCount; i++)
                {
                    oscCh = oscChsSetup.GetChannel(i);

                    if (oscCh != null)
                    {
                        oscCh.Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same scan for hover focus, except that a miss also clears the focused channel by setting
        /// it to -1.
        /// </summary>
        public void CurveFocusUpdate(Point mouseLocation)
        {
            CurveLayer curveLayer = null;
            DriveOscChannel oscCh = null;
            DriveOscChannelsSetup oscChsSetup = theOscData.OscSetup_Data.ChannelsSetup;

            int chCount = theOscData.OscSetup_Data.SampleSetup.ChannelsCount;
            int i;
            for (i = 0; i < chCount; i++)
            {
                oscCh = oscChsSetup.GetChannel(i);
                curveLayer = GetCurveLayer(i);

                if (oscCh != null && curveLayer != null)
                {
                    if (oscCh.Enabled && oscCh.CurveIsVisible)
                    {
                        curveLayer.CurveFocusUpdate(mouseLocation);

                        if (oscCh.Focused)
                        {
                            oscChsSetup.SetFocusedChannel(i);
                            break;
                        }
                    }
                    else
                    {
                        oscCh.Focused = false;
                    }
                }
            }
            if (i < chCount)
            {
                for (i++; i < chCount; i++)
                {
                    oscCh = oscChsSetup.GetChannel(i);

                    if (oscCh != null)
                    {
                       oscCh.Focused = false;
                    }
                }
            }
            else
            {
                oscChsSetup.SetFocusedChannel(-1);
            }
        }

        /// <summary>
        /// Asks layers in list order and stops at the first hit, so where curves overlap the lower
        /// channel index wins.
        /// </summary>
        public bool CurveDataTipUpdate(CurveDataTip dataTip)
        {
            bool foundOne = false;

            int chCount = theCurveLayerItems.Count;
            for (int i = 0; i < chCount; i++)
            {
                if (theCurveLayerItems[i].CurveDataTipUpdate(dataTip))
                {
                    // ChIdx is the channel index of the layer, not its position in the layer list.
                    dataTip.ChIdx = theCurveLayerItems[i].Index;
                    foundOne = true;
                    break;
                }
            }

            if (foundOne == false) dataTip.ChIdx = -1;

            return foundOne;
        }

        /// <summary>
        /// Delegates to the first layer only, so the list must hold at least one layer.
        /// </summary>
        public void CurveCursorDataUpdate(CurveCursorData cursorData)
        {
            CurveLayer theCurveLayer = theCurveLayerItems[0];
            theCurveLayer.CurveCursorDataUpdate(cursorData);
        }

        /// <summary>
        /// Column lookup on the first layer only, under the same non-empty precondition.
        /// </summary>
        public bool SearchSamplePtIdx_ByDrawX(int drawX, ref int samplePtIdx)
        {
            CurveLayer theCurveLayer = theCurveLayerItems[0];
            return theCurveLayer.SearchSamplePtIdx_ByDrawX(drawX, ref samplePtIdx);
        }

        public bool SearchSamplePtIdx_ByDrawY(int drawY, ref int samplePtIdx)
        {
            return true;
        }

        /// <summary>
        /// Empties each layer's lookup maps; the drawn points remain.
        /// </summary>
        public void ClearAllCurves()
        {
            int chCount = theCurveLayerItems.Count;
            for (int i = 0; i < chCount; i++)
            {
                theCurveLayerItems[i].Clear();
            }
        }

        /// <summary>
        /// Stores the rectangles and re-lays out every layer with the same ones.
        /// </summary>
        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            backRect = _backRect;
            drawRect = _drawRect;

            //====================
            int chCount = theCurveLayerItems.Count;
            for (int i = 0; i < chCount; i++)
            {
                theCurveLayerItems[i].DrawParameters_Update(_backRect, _drawRect);
            }
        }

        public void Draw(Graphics g)
        {
            // Drawn from last to first, so the lowest-indexed layer ends up on top.
            for (int i = theCurveLayerItems.Count - 1; i >= 0; i--)
            {
                theCurveLayerItems[i].Draw(g);
            }
        }

        /// <summary>
        /// Linear search by channel index; returns null when that slot had no layer.
        /// </summary>
        private CurveLayer GetCurveLayer(int chIdx)
        {
            foreach (CurveLayer layer in theCurveLayerItems)
            {
                if (layer.Index == chIdx) return layer;
            }
            return null;
        }

        private Rectangle           backRect       = new Rectangle();
        private Rectangle           drawRect       = new Rectangle();

        private DriveOscData        theOscData     = null;
        private DriveOscChDataGroup theChDataGroup = null;
        private CoorGridLayer       theCoorGridLayer = null;

        private List<CurveLayer> theCurveLayerItems = new List<CurveLayer>();
    }
}
