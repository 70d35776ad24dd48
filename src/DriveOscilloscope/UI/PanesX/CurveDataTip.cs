/*
 * Draws a tooltip for one sample of one channel: a red dot at the sample's screen point and a box
 * tinted with the channel's color. The box shows the channel number, the parameter text, the
 * scaled X and the Y value. Other code sets the channel index, sample index, draw point and mouse
 * location through properties. Draw reads them together with the data from LoadOscData and the
 * rectangle from DrawParameters_Update. Nothing is drawn while the sample index is -1, or when the
 * channel, its parameter, the active group, the channel data or the sample index cannot be
 * resolved.
 */
using System.Drawing;
using DriveOscilloscope.DataX;

namespace DriveOscilloscope.UI.PanesX
{
    public class CurveDataTip
    {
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
            get { return this.drawPt; }
            set { this.drawPt = value; }
        }

        public Rectangle SearchRect
        {
            get { return this.searchRect; }
            set { this.searchRect = value; }
        }

        public System.Drawing.Point MouseLocation
        {
            get { return this.mouseLocation; }
            set { this.mouseLocation = value; }
        }

        public void LoadOscData(DriveOscData oscData)
        {
            this.theOscData = oscData;
        }


        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            this.backRect = _backRect;this.drawRect = _drawRect;
        }

        /// <summary>
        /// The checks run from cheapest to deepest lookup, and each failure returns before any
        /// painting. This leaves the screen untouched rather than drawing a partial tip.
        /// </summary>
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

            DriveOscChannel theOscChannel = this.theOscData.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (theOscChannel == null)
            {
                return;
            }

            DriveOscChParam theParam_1 = theOscData.ChParamManager.GetChParamByU32Id(theOscChannel.DataSourceId);
            if (theParam_1 == null)
            {
                return;
            }

            DriveOscChDataGroup theChDataGroup_1 = this.theOscData.OscSampleData.GetActiveGroup();
            if (theChDataGroup_1 == null)
            {
                return;
            }

            DriveOscChData theOscData_1 = theChDataGroup_1.GetChData(chIdx);
            if (theOscData_1 == null)
            {
                return;
            }

            // The index must be below this channel's sample count before SamplePoints is indexed.
            if (this.samplePtIdx >= theOscData_1.SamplePtCount)
            {
                return;
            }


            //找到数据点的坐标对应的原始数据值
            DriveOscSampleSetup sampleSetup = this.theOscData.OscSetup_Data.SampleSetup;
            // This uses the same X scaling as the data cursor. Example in set mode 1:
            // SampleCycleTime 2 ms, ControlCycleRead 0.5 and view mode 0 give xFactor 4 with no
            // unit.
            float xFactor = 1;string unit = "";
            if (sampleSetup.SampleTimeSetMode == 0)
            {
                xFactor = sampleSetup.SampleCycle; 
                if (sampleSetup.SampleTimeViewMode == 1 && sampleSetup.ControlCycleReadOK == true)
                {
                    xFactor *= sampleSetup.ControlCycleRead;unit = " ms";
                }
            }
            else if (sampleSetup.SampleTimeSetMode == 1)
            {
                xFactor = sampleSetup.SampleCycleTime;unit = " ms";
                if (sampleSetup.SampleTimeViewMode == 0 && sampleSetup.ControlCycleReadOK == true && sampleSetup.ControlCycleRead > 0)
                {
                    xFactor /= sampleSetup.ControlCycleRead;unit = "";
                }
            }


            //draw red point
            SolidBrush sampleDrawingBrush = new SolidBrush(Color.Red);
            // The dot is 7 × 7, spanning DrawPt − 3 to DrawPt + 3 on each axis, so it is centered
            // on the sample.
            Rectangle redPointRect = new Rectangle(this.drawPt.X - 3, this.drawPt.Y - 3, 7, 7);
            g.FillEllipse(Brushes.Red, redPointRect);
            sampleDrawingBrush.Dispose();


            //draw the text
            StringFormat textFmt = new StringFormat();
            textFmt.Alignment = StringAlignment.Near;textFmt.LineAlignment = StringAlignment.Center;

            
            Font textFont = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);

            SolidBrush aFontBrush = new SolidBrush(Color.Black);
            aFontBrush.Color = Color.Black;
            SolidBrush frameBrush = new SolidBrush(theOscChannel.ChColor);
            frameBrush.Color = Color.FromArgb(192, theOscChannel.ChColor);

            // The fixed height of 75 fits four 15-pixel rows with 3-pixel gaps and a 3-pixel top
            // margin, which adds up to 72.
            Rectangle quoteFrame = new Rectangle(this.mouseLocation.X + 10, this.mouseLocation.Y + 20, 160, 75);
            // The box is repositioned exactly as in the data cursor, and a later check overrides
            // an earlier one.
            if (quoteFrame.Right > this.drawRect.Right)
            {
                quoteFrame.Offset(-quoteFrame.Width, 0);
            }

            if (quoteFrame.Bottom > this.drawRect.Bottom)
            {
                quoteFrame.Location = this.mouseLocation;
                quoteFrame.Offset(-quoteFrame.Width, -quoteFrame.Height);
            }

            if (quoteFrame.Left < this.drawRect.Left)
            {
                quoteFrame.Location = this.mouseLocation;
                quoteFrame.Offset(0, -quoteFrame.Height);
            }

            g.FillRectangle(frameBrush, quoteFrame);
            Rectangle textAreaRect = new Rectangle(); textAreaRect = quoteFrame; textAreaRect.Height = 15;
            textAreaRect.Offset(3, 3);
            // The channel number is shown one-based, so index 0 appears as CH1.
            string strShow = "CH" + (chIdx + 1).ToString();
            g.DrawString(strShow, textFont, aFontBrush, textAreaRect);

            textAreaRect.Offset(0, textAreaRect.Height + 3);strShow = theParam_1.Text;
            g.DrawString(strShow, textFont, aFontBrush, textAreaRect);

            // Unlike the data cursor, which uses index + 1, X comes from the sample point's own X
            // field. A point with X 10 and xFactor 0.5 shows "X = 5 ms" when the unit is ms.
            float xValue = ((DriveOscSamplePoint)(theOscData_1.SamplePoints[samplePtIdx])).X;

            xValue *= xFactor;
            strShow = "X = " + (xValue).ToString() + unit;
            textAreaRect.Offset(0, textAreaRect.Height + 3);g.DrawString(strShow, textFont, aFontBrush, textAreaRect);
            strShow = "Y = ";
            // The field read depends on the parameter's data type. Unlisted types show "Y = " with
            // no value.
            if ( 
                theParam_1.DataType == (int)DriveOscChDataType.Int32 || 
                theParam_1.DataType == (int)DriveOscChDataType.Int16 ||
                theParam_1.DataType == (int)DriveOscChDataType.OctetArray8 ||
                theParam_1.DataType == (int)DriveOscChDataType.OctetArray16 ||
                theParam_1.DataType == (int)DriveOscChDataType.Int8)
            {
                strShow += theOscData_1.SamplePoints[samplePtIdx].I32Value.ToString();
            }
            else if (theParam_1.DataType == (int)DriveOscChDataType.Float32)
            {
                strShow += theOscData_1.SamplePoints[samplePtIdx].F32Value.ToString();
            }
            else if (theParam_1.DataType == (int)DriveOscChDataType.UInt16 ||
                     theParam_1.DataType == (int)DriveOscChDataType.UInt32 ||
                     theParam_1.DataType == (int)DriveOscChDataType.UInt8)
            {
                strShow += theOscData_1.SamplePoints[samplePtIdx].UI32Value.ToString();
            }
            textAreaRect.Offset(0, textAreaRect.Height + 3);
            g.DrawString(strShow, textFont, aFontBrush, textAreaRect);

            frameBrush.Dispose();
            aFontBrush.Dispose();

            textFont.Dispose();
            textFmt.Dispose();

        }

        /// <summary>
        /// The value -1 means nothing is selected. Draw returns immediately while the sample index
        /// holds it.
        /// </summary>
        private int groupIdx  = -1;
        private int chIdx     = -1;
        private int samplePtIdx = -1;
        private DriveOscSamplePoint samplePt = new DriveOscSamplePoint();
        private Point drawPt;
        private Rectangle searchRect;
        private Point mouseLocation;

        private DriveOscData theOscData;

        private Rectangle backRect;
        private Rectangle drawRect;
    }
}
