/*
 * Draws the bottom axis of the scope grid: one time label under each grid line, the X unit, and
 * two summary lines for the sample and trigger settings. LoadOscData attaches the data and fetches
 * the captions. SetVisibleRange turns the visible sample range into label texts.
 * DrawParameters_Update places the label boxes and the info rectangles inside the drawing area,
 * and Draw measures and paints everything. Label texts and label boxes are computed in separate
 * calls, so both must have run for the current range and size before Draw shows a consistent axis.
 * Until data is loaded, label updates and Draw return at once.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using DriveOscilloscope.Data;
using DriveOscilloscope.UI.PanesX;

namespace DriveOscilloscope.UI.Panes
{
    /// <summary>
    /// Bottom axis of the legacy scope's grid: time ticks and the sample and trigger summary.
    /// </summary>
    public class CoorAxisBottom : CoorAxis
    {
        #region " 属性引用 "
        /// <summary>
        /// Stores the data and caches the localized captions that Draw joins into the info lines.
        /// It does not recompute the tick labels, so SetVisibleRange must still be called before
        /// the labels reflect this data.
        /// </summary>
        public void LoadOscData(DriveOscData _oscData)
        {
            theOscData = _oscData;
            text_ChannelsCount = GetUiText("OSC_SampleChannelsCount");
            text_SamplePtCount = GetUiText("OSC_SamplePtCount");
            text_Cycle = GetUiText("OSC_Cyle");
            text_CyclePerDiv = GetUiText("OSC_CylePerDiv");
            text_ActualSampleCycle = GetUiText("OSC_ActualSampleCycle");
            text_ActualSampleTime = GetUiText("OSC_ActualSampleTime");
            text_HorizontalViewScale = GetUiText("OSC_HorizontalViewScale");
            text_TrigerType = GetUiText("OSC_TrigerType");
            text_TrigerChannel = GetUiText("OSC_TrigerChannel");
            text_TrigerCondition = GetUiText("OSC_TrigerCondition");
            text_TrigerThrehold = GetUiText("OSC_TrigerValue");
            text_TrigerPnAddr = GetUiText("OSC_TrigerPnAddr");
            text_TrigerDelay = GetUiText("OSC_TrigerDelay");
        }
        /// <summary>
        /// Fetches the caption for the given key from the LanguageManager.
        /// </summary>
        private string GetUiText(string name)
        {
            return DriveOscilloscope.Language.LanguageManager.GetString(name);
        }
        /// <summary>
        /// The range is in sample indexes. Label texts are rebuilt at once, but the label boxes
        /// only change on the next DrawParameters_Update.
        /// </summary>
        public void SetVisibleRange(int _tickMinVisible, int _tickMaxVisible)
        {
            tickMinVisible = _tickMinVisible;
            tickMaxVisible = _tickMaxVisible;
            TickTextItems_Update();
        }
        #endregion
        #region " 成员构造/数据 "

        private string text_ChannelsCount = "";
        private string text_SamplePtCount = "";
        private string text_Cycle = "";
        private string text_CyclePerDiv = "";
        private string text_ActualSampleCycle = "";
        private string text_ActualSampleTime = "";
        private string text_HorizontalViewScale = "";
        private string text_TrigerType = "";
        private string text_TrigerChannel = "";
        private string text_TrigerCondition = "";
        private string text_TrigerThrehold = "";
        private string text_TrigerPnAddr = "";
        private string text_TrigerDelay = "";

        private DriveOscData theOscData;

        public CoorAxisBottom()
        {
        }

        /// <summary>
        /// Fills one label text per grid line into the inherited label array. It does nothing until
        /// LoadOscData has supplied data.
        /// </summary>
        private void TickTextItems_Update()
        {
            if (theOscData == null)
            {
                return;
            }
            DriveOscSampleSetup sampleSetup = theOscData.OscSetup_Data.SampleSetup;
            // A sample cycle converts a sample index into the unit shown on the X axis. Set mode 0
            // counts in cycles, which view mode 1 turns into ms through ControlCycleRead. Set mode
            // 1 counts in ms, which view mode 0 turns into cycles.
            float sampleCycle = 1;
            // If the set mode is neither 0 nor 1, sampleCycle stays 1, so the labels show raw
            // sample indexes.
            if (sampleSetup.SampleTimeSetMode == 0)
            {
                sampleCycle = sampleSetup.SampleCycle;
                if (sampleSetup.SampleTimeViewMode == 1 && sampleSetup.ControlCycleReadOK)
                {
                    sampleCycle *= sampleSetup.ControlCycleRead;
                }
            }
            else if (sampleSetup.SampleTimeSetMode == 1)
            {
                sampleCycle = sampleSetup.SampleCycleTime;
                if (sampleSetup.SampleTimeViewMode == 0 && sampleSetup.ControlCycleReadOK)
                {
                    // Guards against dividing by a zero or negative read cycle. Without that guard
                    // the ms value is kept unchanged.
                    if (sampleSetup.ControlCycleRead > 0.0f)
                    {
                        sampleCycle /= sampleSetup.ControlCycleRead;
                    }
                }
            }
            float tickTextValue = 0;
            // Samples per division as a float. For 0 to 1000 samples over 16 divisions that is
            // 62.5, so label 1 is 62.5 * sampleCycle.
            float cycleValue = (float)(tickMaxVisible - tickMinVisible) / (float)tickCount;
            // There are tickCount + 1 labels, one per grid line including both edges. The label
            // arrays must hold at least that many entries.
            for (int idx = 0; idx <= tickCount; idx++)
            {
                // Example with a visible range of 200 to 1000, 16 divisions and a sampleCycle of
                // 2: cycleValue is 50, and label 4 is (200 + 200) * 2 = 800.
                tickTextValue = (tickMinVisible + cycleValue * idx) * sampleCycle;
                theTickTextItems[idx] = tickTextValue.ToString();
            }
        }
        #endregion

        #region " DrawParameters_Update "

        /// <summary>
        /// Both rectangles are stored even when the range is empty. In that case the label boxes
        /// keep their previous positions.
        /// </summary>
        public override void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            backRect = _backRect;
            drawRect = _drawRect;

            if (tickMaxVisible <= tickMinVisible)
            {
                return;
            }
            // Each label box is one division wide and centred on its grid line, which is why it is
            // shifted left by half a division.
            int cs = (int)((float)(drawRect.Width) / (float)tickCount);
            float tickHeight = (float)(tickMaxVisible - tickMinVisible) / (float)tickCount;
            float hSc = (float)(drawRect.Width) / (float)(tickMaxVisible - tickMinVisible);
            int offsetX = drawRect.Left - cs / 2;
            // Labels are placed 10 pixels below the top of the drawing area.
            int offsetY = drawRect.Top + 10;
            for (int idx = 0; idx <= tickCount; idx++)
            {
                theTickTextRectItems[idx].X = offsetX + (int)(tickHeight * idx * hSc);
                theTickTextRectItems[idx].Y = offsetY;
                theTickTextRectItems[idx].Width = cs;
                theTickTextRectItems[idx].Height = fontHeight;
            }
            // The unit caption spans the full draw width and is 20 pixels high, moved 25 pixels
            // down from the drawing area.
            xUnitTextRect = drawRect;
            xUnitTextRect.Height = 20;
            xUnitTextRect.Offset(0, 25);
            infoText2Rect.X = backRect.Left;
            infoText2Rect.Y = backRect.Bottom - (fontHeight) * 2;
            // Width is reduced by 10 and the box is then moved 10 to the right, so it ends at the
            // right edge of backRect.
            infoText2Rect.Width = backRect.Width - 10;
            infoText2Rect.Height = (fontHeight) * 2;
            // The two info lines sit stacked at the bottom of the back rectangle, with line 1
            // directly above line 2.
            infoText2Rect.Offset(10, 0);
            infoText1Rect = infoText2Rect;
            infoText1Rect.Offset(0, -infoText1Rect.Height);
        }
        #endregion
        #region " Draw "

        private string infoText1 = "";
        private string infoText2 = "";
        private Rectangle infoText1Rect;
        private Rectangle infoText2Rect;
        private Rectangle xUnitTextRect;
        /// <summary>
        /// Paints the tick labels in textColor, then the unit caption, then the two info lines in
        /// lime. The font is sized in pixels by fontHeight.
        /// </summary>
        public override void Draw(Graphics g)
        {
            if (theOscData == null)
            {
                return;
            }
            DriveOscSampleSetup sampleSetup = theOscData.OscSetup_Data.SampleSetup;
            DriveOscTrigerSetup trigerSetup = theOscData.OscSetup_Data.TrigerSetup;
            StringFormat format = new StringFormat();
            //圆心居中
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            Font font = new Font("Arial", fontHeight, FontStyle.Bold, GraphicsUnit.Pixel);
            SolidBrush brush = new SolidBrush(this.textColor);
            // If any label is too wide for its division (with 6 pixels of padding), every odd
            // label except the last is skipped. The remaining ones get double-width boxes.
            bool hlf = false;
            for (int idx = 0; idx <= tickCount; idx++)
            {
                // Every label is measured against its own one-division box before any is drawn,
                // because one wide label changes the layout of all of them.
                SizeF size = g.MeasureString(theTickTextItems[idx], font);
                if (size.Width + 6 > theTickTextRectItems[idx].Width)
                {
                    hlf = true;
                }
            }
            Rectangle textRect = new Rectangle();
            for (int idx = 0; idx <= tickCount; idx++)
            {
                //居中显示
                textRect = theTickTextRectItems[idx];
                // Example with 16 divisions: labels 1, 3 and up to 15 are skipped, and labels 0, 2
                // and up to 16 are drawn. With an odd count such as 5, the last label (5) is still
                // drawn.
                if (hlf && idx < tickCount && idx % 2 == 1)
                {
                    continue;
                }
                if (hlf)
                {
                    // Moving left by half a width and then doubling the width keeps the box
                    // centred on the same grid line.
                    textRect.Offset(-textRect.Width / 2, 0);
                    textRect.Width *= 2;
                }
                g.DrawString(theTickTextItems[idx], font, brush, textRect, format);
            }
            DriveOscSampleSetup sampleSetup2 = theOscData.OscSetup_Data.SampleSetup;
            // View modes other than 0 and 1 draw no unit caption.
            if (sampleSetup2.SampleTimeViewMode == 0)
            {
                g.DrawString("(" + text_Cycle + ")", font, brush, xUnitTextRect, format);
            }
            else if (sampleSetup2.SampleTimeViewMode == 1)
            {
                g.DrawString("(ms)", font, brush, xUnitTextRect, format);
            }
            // The info fields are joined with "  |  ". Each field is a caption, a full-width colon
            // and the value.
            infoText1 = text_ChannelsCount + "：" + sampleSetup.ChannelsCount.ToString();
            infoText1 += "  |  " + text_SamplePtCount + "：" + sampleSetup2.SamplePtCount.ToString();
            if (sampleSetup2.SampleTimeSetMode == 0)
            {
                float sampleCycle = sampleSetup2.SampleCycle;
                float sampleCycleTotal = sampleSetup2.SampleCycleTotal;
                // The per-division view scale uses the raw cycle before the ms conversion. It is
                // scaled afterwards together with the other two values.
                float sampleCycleView = sampleCycle * (tickMaxVisible - tickMinVisible) / tickCount;
                string txt1 = " " + text_Cycle;
                string txt2 = " " + text_CyclePerDiv;
                if (sampleSetup2.SampleTimeViewMode == 1 && sampleSetup2.ControlCycleReadOK)
                {
                    sampleCycle *= sampleSetup2.ControlCycleRead;
                    sampleCycleTotal *= sampleSetup2.ControlCycleRead;
                    sampleCycleView *= sampleSetup2.ControlCycleRead;
                    txt1 = " ms";
                    txt2 = " ms/DIV";
                }
                infoText1 += "  |  " + text_ActualSampleCycle + "：" + sampleCycle.ToString() + txt1;
                infoText1 += "  |  " + text_ActualSampleTime + "：" + sampleCycleTotal.ToString() + txt1;
                infoText1 += "  |  " + text_HorizontalViewScale + "：" + sampleCycleView.ToString() + txt2;
            }
            else if (sampleSetup2.SampleTimeSetMode == 1)
            {
                float sampleCycle = (float)sampleSetup2.SampleCycleTime;
                float sampleCycleTotal = (float)sampleSetup2.SampleCycleTimeTotal;
                // Example: 0.5 ms over 1000 visible samples and 16 divisions gives 31.25 ms/DIV.
                float sampleCycleView = sampleCycle * (tickMaxVisible - tickMinVisible) / tickCount;
                string txt1 = " ms";
                string txt2 = " ms/DIV";
                // If the read cycle is missing or not positive, all three values stay in ms with
                // the ms units.
                if (sampleSetup2.SampleTimeViewMode == 0 && sampleSetup2.ControlCycleReadOK)
                {
                    if (sampleSetup2.ControlCycleRead > 0.0f)
                    {
                        sampleCycle /= sampleSetup2.ControlCycleRead;
                        sampleCycleTotal /= sampleSetup2.ControlCycleRead;
                        sampleCycleView /= sampleSetup2.ControlCycleRead;
                        txt1 = " " + text_Cycle;
                        txt2 = " " + text_CyclePerDiv;
                    }
                }
                infoText1 += "  |  " + text_ActualSampleCycle + "：" + sampleCycle.ToString() + txt1;
                infoText1 += "  |  " + text_ActualSampleTime + "：" + sampleCycleTotal.ToString() + txt1;
                infoText1 += "  |  " + text_HorizontalViewScale + "：" + sampleCycleView.ToString() + txt2;
            }
            // NoWrap with EllipsisWord keeps each info line on one row and cuts it at a word with
            // an ellipsis when it is wider than its rectangle.
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisWord;
            brush.Color = Color.Lime;
            g.DrawString(infoText1, font, brush, infoText1Rect, format);
            // The trigger type caption comes first. The fields that follow depend on the type, and
            // types 1 and 2 add nothing before the delay.
            infoText2 = text_TrigerType + "：" + DriveOscHelper.TrigerTypeItem(trigerSetup.TrigerType);
            if (trigerSetup.TrigerType == 0)
            {
                infoText2 += "  |  " + text_TrigerChannel + "：" + "CH" + trigerSetup.TrigerChannelNo.ToString();
                infoText2 += "  |  " + text_TrigerCondition + "：" + DriveOscHelper.TrigerConditionItem(trigerSetup.TrigerCondition);
                if (trigerSetup.TrigerChDataType == 1)
                {
                    // The threshold is read from the start of TrigerChValue as a 32-bit int or a
                    // single, chosen by the channel data type. Other data types add no threshold.
                    int val = System.BitConverter.ToInt32(trigerSetup.TrigerChValue, 0);
                    infoText2 += "  |  " + text_TrigerThrehold + "：" + val.ToString();
                }
                else if (trigerSetup.TrigerChDataType == 0)
                {
                    // The same first four bytes of TrigerChValue are read as a single-precision
                    // float.
                    float val = System.BitConverter.ToSingle(trigerSetup.TrigerChValue, 0);
                    infoText2 += "  |  " + text_TrigerThrehold + "：" + val.ToString();
                }
            }
            else if (trigerSetup.TrigerType == 1)
            {
            }
            else if (trigerSetup.TrigerType == 2)
            {
            }
            else if (trigerSetup.TrigerType == 3)
            {
                // The parameter address is padded to at least 4 digits, so 12 shows as 0012.
                infoText2 += "  |  " + text_TrigerPnAddr + "：" + trigerSetup.TrigerPnAddr.ToString().PadLeft(4, '0');
                infoText2 += "  |  " + text_TrigerCondition + "：" + DriveOscHelper.TrigerConditionItem(trigerSetup.TrigerCondition);
                // The parameter threshold is read as an unsigned 16-bit value from the first two
                // bytes for data type 0, and as a signed 32-bit value for data type 1. Other data
                // types show no threshold.
                if (trigerSetup.TrigerPnDataType == 0)
                {
                    ushort val = System.BitConverter.ToUInt16(trigerSetup.TrigerChValue, 0);
                    infoText2 += "  |  " + text_TrigerThrehold + "：" + val.ToString();
                }
                else if (trigerSetup.TrigerPnDataType == 1)
                {
                    int val = System.BitConverter.ToInt32(trigerSetup.TrigerChValue, 0);
                    infoText2 += "  |  " + text_TrigerThrehold + "：" + val.ToString();
                }
            }
            else if (trigerSetup.TrigerType == 4)
            {
                // This type shows the channel and the condition as type 0 does, but a threshold
                // only for channel data type 1.
                infoText2 += "  |  " + text_TrigerChannel + "：" + "CH" + trigerSetup.TrigerChannelNo.ToString();
                infoText2 += "  |  " + text_TrigerCondition + "：" + DriveOscHelper.TrigerConditionItem(trigerSetup.TrigerCondition);
                if (trigerSetup.TrigerChDataType == 1)
                {
                    // Shown as hex padded to 4 digits. Larger values keep all their digits, and
                    // negative ones print as 8 hex digits.
                    string val = System.Convert.ToString(System.BitConverter.ToInt32(trigerSetup.TrigerChValue, 0), 16).PadLeft(4, '0');
                    // Example: a stored value of 255 is formatted as "ff", padded to "00ff" and
                    // shown as "0x00ff". Hex digits are lowercase.
                    infoText2 += "  |  " + text_TrigerThrehold + "：0x" + val;
                }
            }

            // The delay is always appended, whatever the trigger type.
            infoText2 += "  |  " + text_TrigerDelay + "：" + trigerSetup.TrigerDelay.ToString() + "%";
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisWord;
            brush.Color = Color.Lime;
            g.DrawString(infoText2, font, brush, infoText2Rect, format);
            // The font, format and brush are created on every Draw call, so they are released here
            // once both info lines are drawn.
            font.Dispose();
            format.Dispose();
            brush.Dispose();
        }
        #endregion
    }
}
