/*
 * Draws the data cursor: a vertical dashed red line at a selected sample, plus a semi-transparent
 * box listing the X position and every channel's Y value at that sample. Position state lives in a
 * CurveCursorData object. Callers obtain it through GetCursorData and fill it in. Draw combines
 * that object with the data from LoadOscData and the plot rectangle from DrawParameters_Update. A
 * sample index of -1 means no sample is selected. That is the value at construction and after
 * Clear, and in that state Draw paints nothing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using DriveOscilloscope.DataX;

namespace DriveOscilloscope.UI.PanesX
{
    public class CurveCursor
    {
        

        public void Attach(CoorGridLayer coorGridLayer)
        {
            this.theCoorGridLayer = coorGridLayer;
        }

        public void LoadOscData(DriveOscData oscData)
        {
            this.theOscData = oscData;
        }

        public CurveCursorData GetCursorData() 
        {
            return this.theCursorData;
        }

        public void CursorDataUpdate()
        {

        }

        public void Clear()
        {
            this.theCursorData.Clear();
        }


        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            this.backRect = _backRect;this.drawRect = _drawRect;
        }


        public void Draw(Graphics g)
        {
            if (this.theOscData == null)
            {
                return;
            }

            if (this.theOscData.EnableDataCursor == false)
            {
                return;
            }

            if (this.theCursorData == null)
            {
                return;

            }

            if (this.theCoorGridLayer == null)
            {
                return;
            }

            // With no sample selected, only the line endpoints are updated from the mouse and
            // nothing is painted. Left + (X − Left) equals the mouse X, so with Left 40 and mouse
            // X 120 the line sits at x = 120.
            if (theCursorData.SamplePtIdx == -1)
            {
                xCursorLineStartPt.X = this.drawRect.Left + (theCursorData.MouseLocation.X - this.drawRect.Left);
                xCursorLineStartPt.Y = this.drawRect.Top;
                xCursorLineEndPt.X = xCursorLineStartPt.X;
                xCursorLineEndPt.Y = this.drawRect.Bottom;

                return;
            }

            // Only an index below the sample data's point count draws. Any other value leaves the
            // screen untouched.
            if (theCursorData.SamplePtIdx >= 0 && theCursorData.SamplePtIdx < this.theOscData.OscSampleData.SamplePtCount)
            {
                // The line is placed at the X of the sample's screen point, not at the mouse X,
                // and spans the full plot height.
                xCursorLineStartPt.X = theCursorData.DrawPt.X;
                xCursorLineStartPt.Y = this.drawRect.Top;
                xCursorLineEndPt.X = xCursorLineStartPt.X;
                xCursorLineEndPt.Y = this.drawRect.Bottom;

                Pen xCursorLinePen = new Pen(this.xCursorLineColor);
                xCursorLinePen.DashStyle = DashStyle.Dash;xCursorLinePen.Width = 1;
                g.DrawLine(xCursorLinePen, this.xCursorLineStartPt, this.xCursorLineEndPt);xCursorLinePen.Dispose();


                //create data tip here
                DriveOscChParamManager chParamManager = theOscData.ChParamManager;
                DriveOscChannelsSetup channelsSetup = theOscData.OscSetup_Data.ChannelsSetup ;
                DriveOscSampleSetup sampleSetup = theOscData.OscSetup_Data.SampleSetup ;
                DriveOscChDataGroup dataGroup = theOscData.OscSampleData.GetActiveGroup() ;

                // p1 is the X step per sample and p1_unit its label. In set mode 0, SampleCycle is
                // converted to ms when view mode is 1 and the control cycle was read. In set mode
                // 1, SampleCycleTime in ms is converted to control cycles when view mode is 0. The
                // > 0 check there prevents division by zero. Example: SampleCycle 4,
                // ControlCycleRead 0.25, view mode 1 gives p1 = 1 and " ms". Any other set mode
                // keeps p1 = 1 with no unit.
                float p1 = 1;string p1_unit = "";
                if (sampleSetup.SampleTimeSetMode == 0)
                {
                    p1 = sampleSetup.SampleCycle; 
                    if (sampleSetup.SampleTimeViewMode == 1 && sampleSetup.ControlCycleReadOK == true)
                    {
                        p1 *= sampleSetup.ControlCycleRead;p1_unit = " ms";
                    }
                }
                else if (sampleSetup.SampleTimeSetMode == 1)
                {
                    p1 = sampleSetup.SampleCycleTime;p1_unit = " ms";
                    if (sampleSetup.SampleTimeViewMode == 0 && sampleSetup.ControlCycleReadOK == true && sampleSetup.ControlCycleRead > 0)
                    {
                        p1 /= sampleSetup.ControlCycleRead;p1_unit = "";
                    }
                }

                DriveOscChannel theOscChannel = null;DriveOscChParam oscParam = null;DriveOscChData chData = null;
                int samplePtIdx = theCursorData.SamplePtIdx;
                // The X value is one-based. For example, index 9 with p1 0.5 gives X = 5.
                float x = (samplePtIdx + 1) * p1;
                int chIdx = 0;
                int numOfChannel = theOscData.OscSetup_Data.SampleSetup.ChannelsCount;
                // The array has one slot for the X line plus one per channel. Lines are packed in
                // order, so a skipped channel leaves null slots at the end rather than a gap.
                string[] dataTipText = new string[numOfChannel+1];
                int dataTipTextIdx = 0;
                string strText = "X = " + x.ToString() + p1_unit;
                dataTipText[dataTipTextIdx++] = strText;
               
                for ( ; chIdx < numOfChannel; chIdx++)
                {
                    theOscChannel = channelsSetup.GetChannel(chIdx);
                    chData = dataGroup.GetChData(chIdx);
                    // A channel whose setup, data, parameter or sample is missing adds no line at
                    // all.
                    if (theOscChannel != null && chData != null)
                    {
                        oscParam = chParamManager.GetChParamByU32Id(theOscChannel.DataSourceId);
                        strText = "CH" + (chIdx + 1).ToString() + ": Y = ";

                        // The index is checked again against this channel's own sample count,
                        // which may be smaller than the overall count.
                        if (oscParam != null && samplePtIdx >= 0 && samplePtIdx < chData.SamplePtCount)
                        {
                            DriveOscSamplePoint samplePt = chData.SamplePoints[samplePtIdx];
                            // Signed and octet-array types print I32Value, Float32 prints
                            // F32Value, and the unsigned types print UI32Value. Any other type
                            // leaves the line ending in "Y = ".
                            if (oscParam.DataType == (int)DriveOscChDataType.Int32 || 
                                oscParam.DataType == (int)DriveOscChDataType.Int16 ||
                                oscParam.DataType == (int)DriveOscChDataType.Int8 ||
                                oscParam.DataType == (int)DriveOscChDataType.OctetArray16 ||
                                oscParam.DataType == (int)DriveOscChDataType.OctetArray8)
                            {
                                strText += chData.SamplePoints[samplePtIdx].I32Value.ToString();
                            }
                            else if (oscParam.DataType == (int)DriveOscChDataType.Float32)
                            {
                                strText += chData.SamplePoints[samplePtIdx].F32Value.ToString();
                            }
                            else if (oscParam.DataType == (int)DriveOscChDataType.UInt16 ||
                                     oscParam.DataType == (int)DriveOscChDataType.UInt32 ||
                                     oscParam.DataType == (int)DriveOscChDataType.UInt8)
                            {
                                strText += chData.SamplePoints[samplePtIdx].UI32Value.ToString();
                            }
                            
                            dataTipText[dataTipTextIdx++] = strText;
                        }
                    }
                }

                StringFormat textFmt = new StringFormat();
                textFmt.Alignment = StringAlignment.Near;textFmt.LineAlignment = StringAlignment.Center;


                Pen aPen = new Pen(Color.White);
                Font aFont = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
                SolidBrush aFontBrush = new SolidBrush(Color.White);
                aFontBrush.Color = Color.White;
                SolidBrush frameBrush = new SolidBrush(this.xCursorLineColor);
                frameBrush.Color = Color.FromArgb(192, this.xCursorLineColor);

                // The height allows 18 pixels per line for the header and every configured
                // channel, plus 14 for the margins and the gap under the separator. Three channels
                // give 18 × 4 + 14 = 86.
                int quoteFrameHeight = 18 * (numOfChannel+1) + 14;
                
                // By default the box sits 10 pixels right of and 20 below the mouse, and is 160
                // wide.
                Rectangle quoteFrame = new Rectangle(theCursorData.MouseLocation.X + 10, theCursorData.MouseLocation.Y + 20, 160, quoteFrameHeight);

                // The three checks run in sequence, and a later one overrides an earlier move.
                // Overflowing the right edge shifts the box left by its width. Overflowing the
                // bottom puts its bottom-right corner on the mouse. Overflowing the left then puts
                // its bottom-left corner on the mouse. Example: mouse X 700 and plot right 750
                // means the box spans 710–870, so it moves to 550–710.
                if (quoteFrame.Right > this.drawRect.Right)
                {
                    quoteFrame.Offset(-quoteFrame.Width, 0);
                }

                if (quoteFrame.Bottom > this.drawRect.Bottom)
                {
                    quoteFrame.Location = theCursorData.MouseLocation;
                    quoteFrame.Offset(-quoteFrame.Width, -quoteFrame.Height);
                }

                if (quoteFrame.Left < this.drawRect.Left)
                {
                    quoteFrame.Location = theCursorData.MouseLocation;
                    quoteFrame.Offset(0, -quoteFrame.Height);
                }
                
                g.FillRectangle(frameBrush, quoteFrame);
                // Each text row is 18 high and inset 3 pixels from the box corner.
                Rectangle textAreaRect = new Rectangle(); textAreaRect = quoteFrame; textAreaRect.Height = 18;
                textAreaRect.Offset(3, 3);
                
                int currentLineIdx = 0;
                 g.DrawString(dataTipText[currentLineIdx++], aFont, aFontBrush, textAreaRect);
                 
                 // A white separator under the X line is inset 3 pixels on each side. An extra 8
                 // pixels then separate it from the channel rows.
                 Point fromPt=new Point();fromPt.X = quoteFrame.Left + 3;fromPt.Y = textAreaRect.Bottom;
                 Point toPt = new Point();toPt.X = quoteFrame.Right - 3; toPt.Y = fromPt.Y;
                g.DrawLine(aPen, fromPt, toPt);
                textAreaRect.Offset(0, 8);

                
                // The rectangle moves down one row before each draw, so the first channel row
                // starts below the gap.
                for (chIdx = 0; chIdx < numOfChannel; chIdx++)
                {
                    textAreaRect.Offset(0, textAreaRect.Height);g.DrawString(dataTipText[currentLineIdx++], aFont, aFontBrush, textAreaRect);
                }


                    //release the resource and garbage
                    aPen.Dispose();
                    frameBrush.Dispose();
                    aFontBrush.Dispose();

                    aFont.Dispose();
                    textFmt.Dispose();

            }
        }

        private CoorGridLayer theCoorGridLayer;
        private DriveOscData theOscData;
        /// <summary>
        /// Created once and never replaced here, so a reference obtained from GetCursorData stays
        /// valid.
        /// </summary>
        private CurveCursorData theCursorData = new CurveCursorData();

        private Point xCursorLineStartPt;
        private Point xCursorLineEndPt;
        /// <summary>
        /// This color is used for the dashed line and also tints the box, which is drawn at alpha
        /// 192.
        /// </summary>
        private Color xCursorLineColor = Color.Red;

        private Rectangle backRect;
        private Rectangle drawRect;
    }


    /// <summary>
    /// Holds the cursor position that outside code sets. SamplePtIdx -1 means no sample is
    /// selected. DrawPt supplies the line X, and MouseLocation anchors the value box.
    /// </summary>
    public class CurveCursorData 
    {
        public System.Drawing.Point MouseLocation
        {
            get { return this.mouseLocation; }
            set { this.mouseLocation = value; }
        }

        public int SamplePtIdx 
        {
            get { return this.samplePtIdx; }
            set { this.samplePtIdx = value; }
        }

        public Point DrawPt
        {
            get { return this.drawPt; }
            set { this.drawPt = value; }
        }

        /// <summary>
        /// Only the index is reset. The mouse and draw points keep their last values.
        /// </summary>
        public void Clear()
        {
            this.samplePtIdx = -1;
        }

        private int samplePtIdx = -1;
        private Point mouseLocation;
        private Point drawPt;
    }
}
