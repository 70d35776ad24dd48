/*
 * Draws the data cursor over the scope grid: a dashed red vertical line at the point the curve
 * layers store in the shared CurveCursorData, and a semi-transparent tip near the mouse. The tip
 * lists the sample's time and each channel's value there. Attach and LoadOscData must both be
 * called before Draw shows anything. DrawParameters_Update sets the plot rectangle that the line
 * spans and that the tip flips against.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using DriveOscilloscope.Data;

namespace DriveOscilloscope.UI.Panes
{
    /// <summary>
    /// Vertical dashed cursor line at a sample, with a tip listing the sample time and each
    /// channel's value there. The curve layers fill in the cursor data.
    /// </summary>
    public class CurveCursor
    {
        private CoorGridLayer theCoorGridLayer;
        private DriveOscData theOscData;
        private CurveCursorData theCursorData = new CurveCursorData();

        private Color xCursorLineColor = Color.Red;
        private Rectangle backRect;
        private Rectangle drawRect;

        public void Attach(CoorGridLayer coorGridLayer)
        {
            this.theCoorGridLayer = coorGridLayer;
        }

        public void LoadOscData(DriveOscData oscData)
        {
            this.theOscData = oscData;
        }

        /// <summary>
        /// Returns the live object, so callers set its mouse location, sample index and draw point
        /// directly on it.
        /// </summary>
        public CurveCursorData GetCursorData()
        {
            return this.theCursorData;
        }

        /// <summary>
        /// Nothing to derive here: the curve layers set the sample and point of the cursor data.
        /// </summary>
        public void CursorDataUpdate()
        {
        }

        public void Clear()
        {
            this.theCursorData.Clear();
        }

        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            this.backRect = _backRect;
            this.drawRect = _drawRect;
        }

        /// <summary>
        /// Draws only when the data cursor is enabled and sits on a sample of the record.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (this.theOscData == null || this.theCoorGridLayer == null || !this.theOscData.EnableDataCursor)
            {
                return;
            }
            int samplePtIdx = this.theCursorData.SamplePtIdx;
            // The index is checked against the record's current sample count too, so an index past
            // the end of a shorter record draws nothing.
            if (samplePtIdx < 0 || samplePtIdx >= this.theOscData.OscSampleData.SamplePtCount)
            {
                return;
            }

            Point lineStartPt = new Point(this.theCursorData.DrawPt.X, this.drawRect.Top);
            Point lineEndPt = new Point(this.theCursorData.DrawPt.X, this.drawRect.Bottom);
            using (Pen linePen = new Pen(this.xCursorLineColor))
            {
                linePen.DashStyle = DashStyle.Dash;
                g.DrawLine(linePen, lineStartPt, lineEndPt);
            }

            // Time per sample in the unit of the view. Example: SampleCycle 4 with ControlCycleRead
            // 0.125 gives 0.5 ms.
            DriveOscSampleSetup sampleSetup = this.theOscData.OscSetup_Data.SampleSetup;
            // Without a read control cycle greater than zero the unit cannot be converted, so the
            // axis stays in the unit the sample interval was set in.
            bool cycleKnown = sampleSetup.ControlCycleReadOK && sampleSetup.ControlCycleRead > 0;
            float xUnit = sampleSetup.SampleCycle;
            string xUnitText = "";
            // Example: a fixed sample time of 1 ms, shown in control cycles with ControlCycleRead
            // 0.125, gives 8 cycles per sample and no unit text.
            if (sampleSetup.SampleTimeSetMode == DriveOscSampleTimeSetMode.FixedSampleTimeCycle)
            {
                xUnit = sampleSetup.SampleCycleTime;
                xUnitText = " ms";
                if (sampleSetup.SampleTimeViewMode == (int)SampleTimeViewMode.ControlCycle && cycleKnown)
                {
                    xUnit /= sampleSetup.ControlCycleRead;
                    xUnitText = "";
                }
            }
            else if (sampleSetup.SampleTimeViewMode == (int)SampleTimeViewMode.Milisecond && cycleKnown)
            {
                xUnit *= sampleSetup.ControlCycleRead;
                xUnitText = " ms";
            }

            int channelsCount = sampleSetup.ChannelsCount;
            string[] tipLines = new string[channelsCount + 1];
            // The sample index is zero-based, but the time counts from one interval. Example:
            // index 9 with 0.5 ms per sample shows "X = 5 ms".
            tipLines[0] = "X = " + ((samplePtIdx + 1) * xUnit).ToString() + xUnitText;
            DriveOscChParamManager chParamManager = this.theOscData.ChParamManager;
            DriveOscChDataGroup dataGroup = this.theOscData.OscSampleData.GetActiveGroup();
            for (int chIdx = 0; chIdx < channelsCount; chIdx++)
            {
                tipLines[chIdx + 1] = "CH" + (chIdx + 1).ToString() + ": Y = ";
                DriveOscChannel channel = this.theOscData.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
                DriveOscChData chData = dataGroup.GetChData(chIdx);
                // A channel with no setup, no data, too few samples or no matching parameter keeps
                // the bare "CHn: Y = " line, so the tip always has one line per channel.
                if (channel == null || chData == null || samplePtIdx >= chData.SamplePtCount)
                {
                    continue;
                }
                DriveOscChParam chParam = chParamManager.GetChParamByU32Id(channel.DataSourceId);
                if (chParam == null)
                {
                    continue;
                }
                DriveOscSamplePoint samplePt = chData.SamplePoints[samplePtIdx];
                // F32 parameters show the sample's float value; every other data type shows its
                // 32-bit integer value.
                tipLines[chIdx + 1] += (chParam.DataType == DriveOscChParam.DATATYPE_F32) ? samplePt.F32Value.ToString() : samplePt.I32Value.ToString();
            }

            // 18 px per line; the tip flips left or up where it would leave the plot area.
            Rectangle tipFrame = new Rectangle(this.theCursorData.MouseLocation.X + 10, this.theCursorData.MouseLocation.Y + 20, 160, 18 * tipLines.Length + 14);
            // Flipping left moves the tip by its width plus 20 px, so it ends 10 px left of the
            // mouse instead of starting 10 px right of it.
            if (tipFrame.Right > this.drawRect.Right)
            {
                tipFrame.Offset(-tipFrame.Width - 20, 0);
            }
            // Flipping up puts the tip's bottom 20 px above the mouse. Example: with 4 channels
            // the tip has 5 lines and is 104 px tall.
            if (tipFrame.Bottom > this.drawRect.Bottom)
            {
                tipFrame.Offset(0, -tipFrame.Height - 40);
            }
            using (SolidBrush frameBrush = new SolidBrush(Color.FromArgb(192, this.xCursorLineColor)))
            using (SolidBrush textBrush = new SolidBrush(Color.White))
            using (Pen separatorPen = new Pen(Color.White))
            using (Font textFont = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                g.FillRectangle(frameBrush, tipFrame);
                Rectangle textRect = new Rectangle(tipFrame.Left + 3, tipFrame.Top + 3, tipFrame.Width - 6, 18);
                g.DrawString(tipLines[0], textFont, textBrush, textRect);
                g.DrawLine(separatorPen, tipFrame.Left + 3, textRect.Bottom, tipFrame.Right - 3, textRect.Bottom);
                // After the separator under the time line comes an 8 px gap. Each channel line
                // then moves down 18 px before it is drawn, so the last line ends 3 px above the
                // tip's bottom.
                textRect.Offset(0, 8);
                for (int line = 1; line < tipLines.Length; line++)
                {
                    textRect.Offset(0, textRect.Height);
                    g.DrawString(tipLines[line], textFont, textBrush, textRect);
                }
            }
        }
    }
}
