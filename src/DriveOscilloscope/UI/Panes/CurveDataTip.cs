/*
 * Draws a readout for one sample of one channel: a red dot at the sample's plotted point, and a
 * box near the mouse that lists the channel number, the parameter text and the sample's X and Y
 * values. Callers set ChIdx, SamplePtIdx, DrawPt and MouseLocation, after LoadOscData and
 * DrawParameters_Update have run. Draw looks up the channel, its parameter and its data in the
 * active group, and returns without drawing if any lookup fails or the index is out of range. The
 * X value is scaled and labelled according to the sample setup's time modes.
 */
using System.Drawing;

using DriveOscilloscope.Data;

namespace DriveOscilloscope.UI.Panes
{
    public class CurveDataTip
    {
        /// <summary>
        /// -1 means nothing is selected: Draw returns at once while SamplePtIdx is -1, and the
        /// group sets ChIdx to -1 when no curve reports a hit.
        /// </summary>
        private int groupIdx = -1;
        private int chIdx = -1;
        private int samplePtIdx = -1;
        private DriveOscSamplePoint samplePt = new DriveOscSamplePoint();
        private DriveOscData theOscData = null;
        private Point drawPt;
        private Rectangle searchRect;
        private Point mouseLocation;
        private Rectangle backRect;
        private Rectangle drawRect;

        public int GroupIdx
        {
            get { return this.groupIdx; }
            set { this.groupIdx = value; }
        }

        public int ChIdx
        {
            get { return this.chIdx; }
            set { this.chIdx = value; }
        }

        public int SamplePtIdx
        {
            get { return this.samplePtIdx; }
            set { this.samplePtIdx = value; }
        }

        public DriveOscSamplePoint SamplePt
        {
            get { return this.samplePt; }
        }

        public Point DrawPt
        {
            get
            {
                return drawPt;
            }
            set
            {
                drawPt = value;
            }
        }

        public Rectangle SearchRect
        {
            get
            {
                return searchRect;
            }

            set
            {
                searchRect = value;
            }
        }

        public Point MouseLocation
        {
            get
            {
                return mouseLocation;
            }

            set
            {
                mouseLocation = value;
            }
        }

        public void LoadOscData(DriveOscData oscData)
        {
            this.theOscData = oscData;
        }

        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            this.backRect = _backRect;
            this.drawRect = _drawRect;
        }

        public void Draw(Graphics g)
        {
            if (this.samplePtIdx == -1)
            {
                return;
            }
            if (this.theOscData == null)
            {
                return;
            }

            DriveOscChannel theChannel = theOscData.OscSetup_Data.ChannelsSetup.GetChannel(this.chIdx);

            if (theChannel == null)
            {
                return;
            }

            DriveOscChParam theChParam = theOscData.ChParamManager.GetChParamByU32Id(theChannel.DataSourceId);
            if (theChParam == null)
            {
                return;
            }

            DriveOscChDataGroup theGroup = this.theOscData.OscSampleData.GetActiveGroup();
            if (theGroup == null)
            {
                return;
            }
            DriveOscChData theChData = theGroup.GetChData(this.chIdx);
            if (theChData == null)
            {
                return;
            }
            // Keeps the SamplePoints reads below within the channel's point count.
            if (this.samplePtIdx >= theChData.SamplePtCount)
            {
                return;
            }
            DriveOscSampleSetup theSampleSetup = theOscData.OscSetup_Data.SampleSetup;
            
            // These defaults stay in effect when SampleTimeSetMode is neither 0 nor 1, so the raw
            // sample X is shown with no unit.
            float rescale = 1.0f;
            string multiple = "";
            
            // In set mode 0 the scale is SampleCycle, and only in view mode 1 with a valid
            // control-cycle read is it multiplied by ControlCycleRead and labelled ms. For
            // example, SampleCycle 4 and ControlCycleRead 0.125 give 0.5, so sample X 100 shows as
            // X = 50 ms.
            if(theSampleSetup.SampleTimeSetMode == 0)
            {
                rescale = theSampleSetup.SampleCycle;
                if(theSampleSetup.SampleTimeViewMode == 1)
                {
                    if(theSampleSetup.ControlCycleReadOK)
                    {
                        rescale *= theSampleSetup.ControlCycleRead;
                        multiple = " ms";
                    }
                }
            }
            else if(theSampleSetup.SampleTimeSetMode == 1)
            {
                // In set mode 1 the scale is SampleCycleTime in ms, and view mode 0 divides it by
                // ControlCycleRead and drops the unit; the positive check keeps zero out of the
                // divisor. For example, SampleCycleTime 2 and ControlCycleRead 0.5 give 4, so
                // sample X 10 shows as X = 40.
                rescale = theSampleSetup.SampleCycleTime;
                multiple = " ms";
                if(theSampleSetup.SampleTimeViewMode == 0)
                {
                    if (theSampleSetup.ControlCycleReadOK && theSampleSetup.ControlCycleRead > 0.0f)
                    {
                        rescale /= theSampleSetup.ControlCycleRead;
                        multiple = "";
                    }
                }
            }

            SolidBrush anchorBrush = new SolidBrush(Color.Red);

            // A 7x7 box centred on DrawPt, spanning 3 pixels either side of it on each axis.
            Rectangle anchorRect = new Rectangle(drawPt.X - 3, drawPt.Y - 3, 7, 7);

            g.FillEllipse(Brushes.Red, anchorRect);
            anchorBrush.Dispose();


            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;

            Font sampleTextFont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            SolidBrush sampleTextBrush = new SolidBrush(Color.Black);
            sampleTextBrush.Color = Color.Black;

            SolidBrush tipBGBrush = new SolidBrush(theChannel.ChColor);
            // The box background is the channel colour at alpha 192, so the curves behind it stay
            // partly visible.
            tipBGBrush.Color = Color.FromArgb(192, theChannel.ChColor);

            // The 160x75 box starts 10 pixels right of and 20 below the mouse, and the checks that
            // follow move it when it overflows the plot area; because each later check sets the
            // location again, the last check that fires wins.
            Rectangle theDataTipRect = new Rectangle(mouseLocation.X + 10, mouseLocation.Y + 20, 160, 75);
            if(theDataTipRect.Right > drawRect.Right)
            {
                // Right overflow flips the box to the left: with mouse X 750 and plot right 800
                // the box spans 760 to 920, so it moves to 600 to 760.
                theDataTipRect.Offset(-theDataTipRect.Width, 0);
            }
            if(theDataTipRect.Bottom > drawRect.Bottom)
            {
                // Bottom overflow puts the box's bottom-right corner on the mouse point, so the
                // box sits above and to the left of it.
                theDataTipRect.Location = mouseLocation;
                theDataTipRect.Offset(-theDataTipRect.Width, -theDataTipRect.Height);
            }
            if(theDataTipRect.Left < drawRect.Left)
            {
                // If the box still starts left of the plot, its bottom-left corner goes on the
                // mouse point instead, above and to the right.
                theDataTipRect.Location = mouseLocation;
                theDataTipRect.Offset(0, -theDataTipRect.Height);
            }

            g.FillRectangle(tipBGBrush, theDataTipRect);

            // Four 15-pixel rows, 18 pixels apart, starting 3 pixels inside the box; the last row
            // ends at 3 + 3*18 + 15 = 72, within the 75-pixel height.
            Rectangle textRect = new Rectangle();
            textRect = theDataTipRect;
            textRect.Height = 15;
            textRect.Offset(3, 3);
            // Channel numbers are shown 1-based, so ChIdx 0 reads CH1.
            string chLineStr = "CH" + (this.chIdx + 1).ToString();
            g.DrawString(chLineStr, sampleTextFont, sampleTextBrush, textRect);
            textRect.Offset(0, textRect.Height + 3);
            string varLineStr = theChParam.Text;
            g.DrawString(varLineStr, sampleTextFont, sampleTextBrush, textRect);

            float samplePtX = theChData.SamplePoints[this.samplePtIdx].X * rescale;
            string samplePtXStr = "X = " + samplePtX.ToString() + multiple;
            textRect.Offset(0, textRect.Height + 3);
            g.DrawString(samplePtXStr, sampleTextFont, sampleTextBrush, textRect);

            string samplePtYStr = "Y = ";
            // Bit-packed and signed 32-bit types are read from I32Value and F32 from F32Value; any
            // other type leaves the line as just Y =.
            if (theChParam.DataType == DriveOscChParam.DATATYPE_BOOLINBIT ||
                theChParam.DataType == DriveOscChParam.DATATYPE_U16INBIT ||
                theChParam.DataType == DriveOscChParam.DATATYPE_S32)
            {
                samplePtYStr += theChData.SamplePoints[this.samplePtIdx].I32Value.ToString();
            }
            else if (theChParam.DataType == DriveOscChParam.DATATYPE_F32)
            {
                samplePtYStr += theChData.SamplePoints[this.samplePtIdx].F32Value.ToString();
            }
            textRect.Offset(0, textRect.Height + 3);
            g.DrawString(samplePtYStr, sampleTextFont, sampleTextBrush, textRect);

            
            tipBGBrush.Dispose();

            sampleTextBrush.Dispose();
            sampleTextFont.Dispose();

            sf.Dispose();
        }

    }
}
