/*
 * Keeps one CurveLayer for each channel of a single sample data group, and routes hit tests,
 * data-tip and cursor queries, layout rectangles and drawing to those layers. LoadOscData builds
 * the layers and must follow Attach, because each new layer is attached to whatever grid is held
 * at that moment. The selection and focus scans walk channel numbers, ask the matching layer to
 * hit-test, and read the outcome back from the channel's Selected or Focused flag in the shared
 * setup data. They keep the first hit and clear the flags of later channels. Cursor data and the
 * sample-index search use the first layer alone.
 */
using DriveOscilloscope.Data;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DriveOscilloscope.UI.Panes
{
    public class CurveLayerGroup
    {
        protected int index = -1;
        protected int id = -1;
        protected string name = "";
        protected string text = "";
        protected string note = "";
        protected bool enabled;

        private Rectangle backRect;
        private Rectangle drawRect;

        /// <summary>
        /// Layers are in ascending channel order, and a layer's Index is its channel number, not
        /// its position in the list: channel 2 sits at position 1 when channel 1 was skipped.
        /// </summary>
        List<CurveLayer> theCurveLayerItems = new List<CurveLayer>();

        private DriveOscData theOscData;
        private DriveOscChDataGroup theChDataGroup;

        private CoorGridLayer theCoorGridLayer;

        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        public string Note
        {
            get { return note; }
            set { note = value; }
        }
        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        /// <summary>
        /// Only stores the grid; layers created before this call keep whatever grid they were
        /// given.
        /// </summary>
        public void Attach(CoorGridLayer coorGridLayer)
        {
            this.theCoorGridLayer = coorGridLayer;
        }

        public void LoadOscData(DriveOscData oscData, DriveOscChDataGroup chDataGroup)
        {
            this.theOscData = oscData;
            this.theChDataGroup = chDataGroup;

            DriveOscSampleSetup theSampleSetup = oscData.OscSetup_Data.SampleSetup;
            DriveOscChannelsSetup theChannelsSetup = oscData.OscSetup_Data.ChannelsSetup;

            DriveOscChannel theChannel = null;
            DriveOscChData theChData = null;
            CurveLayer theCurveLayer = null;
            
            // The loop runs up to MaxChannelsCount, so layers exist even for channels currently
            // disabled. The hit-test methods look layers up by their channel index.
            for(int i = 0, count = theSampleSetup.MaxChannelsCount; i < count; i++)
            {
                theChannel = theChannelsSetup.GetChannel(i);

                theChData = chDataGroup.GetChData(i);

                // A channel with no setup entry or no data in this group gets no layer, and
                // GetCurveLayer then returns null for that number.
                if(theChannel == null || theChData == null)
                {
                    continue;
                }

                theCurveLayer = new CurveLayer();
                theCurveLayer.Index = i;

                theCurveLayer.Attach(this.theCoorGridLayer);

                theCurveLayer.LoadOscData(oscData, theChannel, theChData);

                theCurveLayerItems.Add(theCurveLayer);
            }
        }

        public void SelectCurve(Point mouseLocation)
        {
            CurveLayer theCurveLayer = null;
            DriveOscChannel theChannel = null;
            DriveOscChannelsSetup theChannelsSetup = theOscData.OscSetup_Data.ChannelsSetup;
            // The scan covers ChannelsCount channels, so layers for channel numbers at or above it
            // are not hit-tested here.
            int count = theOscData.OscSetup_Data.SampleSetup.ChannelsCount;

            int i = 0;

            for(; i < count; i++)
            {
                theChannel = theChannelsSetup.GetChannel(i);
                // The layer is looked up by channel number; a skipped channel has no layer.
                theCurveLayer = GetCurveLayer(i);

                if(theChannel == null || theCurveLayer == null)
                {
                    continue;
                }
                // Disabled or hidden channels are forced unselected and are not hit-tested.
                if(theChannel.Enabled == false || theChannel.CurveIsVisible == false)
                {
                    theChannel.Selected = false;
                    continue;
                }

                // After this hit test, the channel's Selected flag decides: the first channel with
                // it set becomes active and the scan stops.
                theCurveLayer.SelectCurve(mouseLocation);

                if(theChannel.Selected == false)
                {
                    continue;
                }

                theChannelsSetup.SetActiveChannel(i);
                break;
            }

            // Once a channel wins, every later channel is unselected. With 4 channels and channel
            // 1 winning, SetActiveChannel(1) runs and channels 2 and 3 are cleared. With no
            // winner, neither the active channel nor any later flag is touched.
            if(i < count)
            {
                ++i;
                for(; i < count; i++)
                {
                    theChannel = theChannelsSetup.GetChannel(i);
                    if(theChannel != null)
                    {
                        theChannel.Selected = false;
                    }
                }
            }
        }

        public void CurveFocusUpdate(Point mouseLocation)
        {
            CurveLayer theCurveLayer = null;
            DriveOscChannel theChannel = null;
            DriveOscChannelsSetup theChannelsSetup = theOscData.OscSetup_Data.ChannelsSetup;
            int count = theOscData.OscSetup_Data.SampleSetup.ChannelsCount;

            int i = 0;
            for(; i < count; i++)
            {
                theChannel = theChannelsSetup.GetChannel(i);
                theCurveLayer = GetCurveLayer(i);

                if(theChannel == null || theCurveLayer == null)
                {
                    continue;
                }
                if(theChannel.Enabled == false || theChannel.CurveIsVisible == false)
                {
                    theChannel.Focused = false;
                    continue;
                }

                theCurveLayer.CurveFocusUpdate(mouseLocation);

                if(theChannel.Focused == false)
                {
                    continue;
                }

                theChannelsSetup.SetFocusedChannel(i);
                break;
            }

            // and do NOT focus any other channels
            if(i < count)
            {
                ++i;
                for(; i < count; i++)
                {
                    theChannel = theChannelsSetup.GetChannel(i);
                    if(theChannel != null)
                    {
                        theChannel.Focused = false;
                    }
                }
            }
            else
            {
                // With no focused channel, the focused index is reset to -1, whereas SelectCurve
                // leaves the active channel as it was when nothing is hit.
                theChannelsSetup.SetFocusedChannel(-1);
            }
        }
        /// <summary>
        /// The first layer that reports a hit claims the tooltip, and its channel index is stored
        /// as the channel. When there is no hit, ChIdx is -1.
        /// </summary>
        public bool CurveDataTipUpdate(CurveDataTip dataTip)
        {
            bool tracked = false;
            int count = theCurveLayerItems.Count;
            // Scans in list order, so when hits overlap, the lowest channel number claims the tip.
            for(int i = 0; i < count; i++)
            {
                if(theCurveLayerItems[i].CurveDataTipUpdate(dataTip) == true)
                {
                    dataTip.ChIdx = theCurveLayerItems[i].Index;
                    tracked = true;

                    break;
                }
            }

            if(tracked == false)
            {
                dataTip.ChIdx = -1;
            }
            return tracked;
        }

        public void CurveCursorDataUpdate(CurveCursorData cursorData)
        {
            // Cursor readings come from the first layer only; an empty list makes this index throw
            // ArgumentOutOfRangeException.
            this.theCurveLayerItems[0].CurveCursorDataUpdate(cursorData);
        }

        public bool SearchSamplePtIdx_ByDrawX(int drawX, ref int samplePtIdx)
        {
            // Also answered by the first layer alone, which returns its result and writes the
            // index through samplePtIdx.
            return this.theCurveLayerItems[0].SearchSamplePtIdx_ByDrawX(drawX, ref samplePtIdx);
        }
        public bool SearchSamplePtIdx_ByDrawY(int drawY, ref int samplePtIdx)
        {
            // do nothing
            return true;
        }

        /// <summary>
        /// A linear search by channel number rather than by list position, because skipped channels
        /// leave gaps in the numbering.
        /// </summary>
        private CurveLayer GetCurveLayer(int chIdx)
        {
            foreach(CurveLayer layer in theCurveLayerItems)
            {
                if(layer.Index == chIdx)
                {
                    return layer;
                }
            }
            return null;
        }

        public void ClearAllCurves()
        {
            int count = this.theCurveLayerItems.Count;

            for(int i = 0; i < count; i++)
            {
                // Clears each layer's curve; the layers themselves stay in the list.
                this.theCurveLayerItems[i].Clear();
            }
        }

        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            backRect = _backRect;
            drawRect = _drawRect;

            int count = theCurveLayerItems.Count;
            for(int i = 0; i < count; i++)
            {
                // Every layer gets the same back and plot rectangles that this group stores.
                theCurveLayerItems[i].DrawParameters_Update(_backRect, _drawRect);
            }
        }

        public void Draw(Graphics g)
        {
            int count = theCurveLayerItems.Count;

            // Reverse order paints the first list entry, the lowest channel number, last, so it
            // ends up on top; with layers for channels 0, 1 and 3, channel 3 is drawn first and
            // channel 0 last.
            for(int i = count - 1; i >= 0; i--)
            {
                theCurveLayerItems[i].Draw(g);
            }
        }
    }
}
