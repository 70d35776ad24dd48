/*
 * Draws an oscilloscope grid and the text around it. CoorGridLayer splits a back rectangle into a
 * plotting grid and four margin strips, owns one axis object per strip, and holds the horizontal
 * range in sample indices and a fixed vertical range of -8 to 8 divisions. Callers hand the data
 * object to LoadOscData, call DrawParameters_Update with the back rectangle whenever its size or
 * the cursor flags change, and then call Draw, which paints the dashed grid and asks the left,
 * bottom and top axes to draw. XMoveVisibleRange and XZoomVisibleRange change only the layer's
 * visible sample window; the bottom axis turns that window into time labels the next time
 * XRange_Update passes it down. The bottom axis also prints sampling and trigger summaries in
 * localized text, and the top axis prints one label per channel with its scale.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using DriveOscilloscope.DataX;

namespace DriveOscilloscope.UI.PanesX
{
    /// <summary>
    /// CoorAxisBottom
    /// </summary>
    public class CoorAxisBottom : CoorAxis
    {
        #region " 属性引用 "
        /// <summary>
        /// Stores the data object and looks up every caption once through the language manager, so
        /// the captions reflect the language active at load time; Draw only concatenates these
        /// cached strings. Called by CoorGridLayer.LoadOscData.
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
        private string GetUiText(string name)
        {
            return DriveOscilloscope.Language.LanguageManager.GetString(name);
        }
        /// <summary>
        /// Sets the visible sample window and rebuilds the tick label texts at once, so the labels
        /// match the range before the next Draw.
        /// </summary>
        public void SetVisibleRange(int _tickMinVisible, int _tickMaxVisible)
        {
            tickMinVisible = _tickMinVisible;
            tickMaxVisible = _tickMaxVisible;
            TickTextItems_Update();
        }
        #endregion
        #region " 成员构造/数据 "

        /// <summary>
        /// Localized captions filled by LoadOscData; they stay empty strings until then.
        /// </summary>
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
        /// Turns the visible sample range into tickCount + 1 label strings, one per vertical grid
        /// line, scaled to the unit shown on the axis. Example: range 0..1600, tickCount 16 and
        /// sampleCycle 2 give a step of 100 samples and labels 0, 200, 400 ... 3200. Does nothing
        /// until data is loaded.
        /// </summary>
        private void TickTextItems_Update()
        {
            if (theOscData == null)
            {
                return;
            }
            DriveOscSampleSetup sampleSetup = theOscData.OscSetup_Data.SampleSetup;
            // sampleCycle converts a sample index to the displayed unit; it stays 1 for a
            // SampleTimeSetMode other than 0 or 1.
            float sampleCycle = 1;
            // In set mode 0 the period is given in cycles; view mode 1 shows milliseconds, so the
            // period is scaled by the read control cycle, but only once that read has succeeded.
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
                // In set mode 1 the period is a time; view mode 0 shows cycles, so it is divided
                // by the control cycle, skipping a zero or negative value that would give infinity
                // or flip the sign.
                sampleCycle = sampleSetup.SampleCycleTime;
                if (sampleSetup.SampleTimeViewMode == 0 && sampleSetup.ControlCycleReadOK)
                {
                    if (sampleSetup.ControlCycleRead > 0.0f)
                    {
                        sampleCycle /= sampleSetup.ControlCycleRead;
                    }
                }
            }
            float tickTextValue = 0;
            // Samples per division kept as a float, so a range not divisible by tickCount still
            // puts each label exactly on its line.
            float cycleValue = (float)(tickMaxVisible - tickMinVisible) / (float)tickCount;
            for (int idx = 0; idx <= tickCount; idx++)
            {
                tickTextValue = (tickMinVisible + cycleValue * idx) * sampleCycle;
                theTickTextItems[idx] = tickTextValue.ToString();
            }
        }
        #endregion

        #region " DrawParameters_Update "

        /// <summary>
        /// Lays out one label rectangle per tick, each one division wide and centred on its
        /// vertical grid line, plus the unit caption and two info lines at the bottom of backRect.
        /// Example: drawRect.Width 800 and tickCount 16 give cs = 50, so tick 3 starts at Left +
        /// 150 - 25. An empty or inverted range still stores the new rectangles but leaves the
        /// label layout as it was.
        /// </summary>
        public override void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            backRect = _backRect;
            drawRect = _drawRect;

            if (tickMaxVisible <= tickMinVisible)
            {
                return;
            }
            int cs = (int)((float)(drawRect.Width) / (float)tickCount);
            float tickHeight = (float)(tickMaxVisible - tickMinVisible) / (float)tickCount;
            // hSc is pixels per sample; tickHeight * idx * hSc is the pixel offset of tick idx,
            // which reduces to idx * Width / tickCount.
            float hSc = (float)(drawRect.Width) / (float)(tickMaxVisible - tickMinVisible);
            int offsetX = drawRect.Left - cs / 2;
            int offsetY = drawRect.Top + 10;
            for (int idx = 0; idx <= tickCount; idx++)
            {
                theTickTextRectItems[idx].X = offsetX + (int)(tickHeight * idx * hSc);
                theTickTextRectItems[idx].Y = offsetY;
                theTickTextRectItems[idx].Width = cs;
                theTickTextRectItems[idx].Height = fontHeight;
            }
            // The unit caption sits 25 pixels below the top of the axis strip, 20 pixels high,
            // across the full strip width.
            xUnitTextRect = drawRect;
            xUnitTextRect.Height = 20;
            xUnitTextRect.Offset(0, 25);
            // The two info lines are stacked at the very bottom of backRect, two font heights each
            // and inset 10 pixels from the left; infoText1Rect is the upper one.
            infoText2Rect.X = backRect.Left;
            infoText2Rect.Y = backRect.Bottom - (fontHeight) * 2;
            infoText2Rect.Width = backRect.Width - 10;
            infoText2Rect.Height = (fontHeight) * 2;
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
        /// Paints the tick labels, the unit caption and two status lines: sampling figures on the
        /// upper line and trigger settings on the lower one. Does nothing before LoadOscData. Font,
        /// brush and format are created on each call and disposed at the end.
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
            // hlf becomes true when any label, with 6 pixels of padding, is wider than its
            // one-division rectangle; every other label is then dropped and the rest get room for
            // two divisions.
            bool hlf = false;
            for (int idx = 0; idx <= tickCount; idx++)
            {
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
                // In crowded mode odd ticks are skipped, but the last tick is always drawn even
                // when its index is odd.
                if (hlf && idx < tickCount && idx % 2 == 1)
                {
                    continue;
                }
                if (hlf)
                {
                    // Shifting left by half the width before doubling keeps the rectangle centred
                    // on the same grid line; a width of 50 becomes 100, starting 25 pixels further
                    // left.
                    textRect.Offset(-textRect.Width / 2, 0);
                    textRect.Width *= 2;
                }
                g.DrawString(theTickTextItems[idx], font, brush, textRect, format);
            }
            DriveOscSampleSetup sampleSetup2 = theOscData.OscSetup_Data.SampleSetup;
            // The unit caption follows SampleTimeViewMode: the localized cycle caption for 0,
            // "(ms)" for 1, and nothing for any other value.
            if (sampleSetup2.SampleTimeViewMode == 0)
            {
                g.DrawString("(" + text_Cycle + ")", font, brush, xUnitTextRect, format);
            }
            else if (sampleSetup2.SampleTimeViewMode == 1)
            {
                g.DrawString("(ms)", font, brush, xUnitTextRect, format);
            }
            // Channel and sample counts are always shown; the cycle figures below follow the same
            // mode rules as TickTextItems_Update, with the per-division value taken from the
            // visible range.
            infoText1 = text_ChannelsCount + "：" + sampleSetup.ChannelsCount.ToString();
            infoText1 += "  |  " + text_SamplePtCount + "：" + sampleSetup2.SamplePtCount.ToString();
            if (sampleSetup2.SampleTimeSetMode == 0)
            {
                float sampleCycle = sampleSetup2.SampleCycle;
                float sampleCycleTotal = sampleSetup2.SampleCycleTotal;
                // Per-division value in cycles: SampleCycle 2 over a visible range of 1600 samples
                // and 16 divisions gives 200 per division.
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
                // In set mode 1 the figures start in milliseconds and are converted to cycles only
                // for view mode 0 with a positive control cycle; otherwise they keep the ms
                // suffixes.
                float sampleCycle = (float)sampleSetup2.SampleCycleTime;
                float sampleCycleTotal = (float)sampleSetup2.SampleCycleTimeTotal;
                float sampleCycleView = sampleCycle * (tickMaxVisible - tickMinVisible) / tickCount;
                string txt1 = " ms";
                string txt2 = " ms/DIV";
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
            // Status lines are left aligned, kept on one line and cut at a word with an ellipsis
            // when wider than their rectangle, drawn in lime instead of the axis text colour.
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisWord;
            brush.Color = Color.Lime;
            g.DrawString(infoText1, font, brush, infoText1Rect, format);
            // Trigger line: the type name comes from DriveOscHelper and the extra fields depend on
            // the type; types 1 and 2 add nothing before the delay.
            infoText2 = text_TrigerType + "：" + DriveOscHelper.TrigerTypeItem(trigerSetup.TrigerType);
            if (trigerSetup.TrigerType == 0)
            {
                infoText2 += "  |  " + text_TrigerChannel + "：" + "CH" + trigerSetup.TrigerChannelNo.ToString();
                infoText2 += "  |  " + text_TrigerCondition + "：" + DriveOscHelper.TrigerConditionItem(trigerSetup.TrigerCondition);
                // TrigerChValue is a byte array read from offset 0 with BitConverter in the
                // machine's byte order; data type 1 reads it as a 32-bit integer, 0 as a float,
                // and any other value shows no threshold.
                if (trigerSetup.TrigerChDataType == 1)
                {
                    int val = System.BitConverter.ToInt32(trigerSetup.TrigerChValue, 0);
                    infoText2 += "  |  " + text_TrigerThrehold + "：" + val.ToString();
                }
                else if (trigerSetup.TrigerChDataType == 0)
                {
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
                // Type 3 shows a parameter address padded with zeros to at least four digits and
                // reads the threshold as 16-bit unsigned for data type 0 or 32-bit signed for 1.
                infoText2 += "  |  " + text_TrigerPnAddr + "：" + trigerSetup.TrigerPnAddr.ToString().PadLeft(4, '0');
                infoText2 += "  |  " + text_TrigerCondition + "：" + DriveOscHelper.TrigerConditionItem(trigerSetup.TrigerCondition);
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
                infoText2 += "  |  " + text_TrigerChannel + "：" + "CH" + trigerSetup.TrigerChannelNo.ToString();
                infoText2 += "  |  " + text_TrigerCondition + "：" + DriveOscHelper.TrigerConditionItem(trigerSetup.TrigerCondition);
                if (trigerSetup.TrigerChDataType == 1)
                {
                    // Type 4 shows the threshold as lowercase hexadecimal padded to at least four
                    // digits and prefixed 0x; only data type 1 shows a value.
                    string val = System.Convert.ToString(System.BitConverter.ToInt32(trigerSetup.TrigerChValue, 0), 16).PadLeft(4, '0');
                    infoText2 += "  |  " + text_TrigerThrehold + "：0x" + val;
                }
            }

            // The trigger delay is appended for every type, followed by a percent sign.
            infoText2 += "  |  " + text_TrigerDelay + "：" + trigerSetup.TrigerDelay.ToString() + "%";
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisWord;
            brush.Color = Color.Lime;
            g.DrawString(infoText2, font, brush, infoText2Rect, format);
            font.Dispose();
            format.Dispose();
            brush.Dispose();
        }
        #endregion
    }

    /// <summary>
    /// CoorAxisLeft
    /// </summary>
    public class CoorAxisLeft : CoorAxis
    {
        #region " DrawParameters_Update "

        /// <summary>
        /// Builds fixed labels from -tickCount/2 up to tickCount/2 (-8 to 8 with 16 ticks),
        /// whatever the visible range values are, and places them bottom to top so index 0 sits on
        /// the bottom line. Each rectangle is fontHeight tall with its middle about 2 pixels above
        /// its grid line.
        /// </summary>
        public override void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            backRect = _backRect;
            drawRect = _drawRect;

            if (tickMaxVisible <= tickMinVisible)
            {
                return;
            }
            float tickWidth = (float)(tickMaxVisible - tickMinVisible) / (float)tickCount;
            float vSc = (float)(drawRect.Height) / (float)(tickMaxVisible - tickMinVisible);
            int start = -tickCount / 2;
            // Label rectangles are 10 pixels narrower than the strip, which keeps the text clear
            // of the grid border.
            int w = drawRect.Width - 10;
            int offsetX = drawRect.Left;
            int offsetY = drawRect.Bottom - fontHeight / 2 - 2;
            for (int idx = 0; idx <= tickCount; idx++)
            {
                theTickTextItems[idx] = start.ToString();
                start += 1;
                theTickTextRectItems[idx].X = offsetX;
                theTickTextRectItems[idx].Y = offsetY - (int)(tickWidth * idx * vSc);
                theTickTextRectItems[idx].Width = w;
                theTickTextRectItems[idx].Height = fontHeight;
            }

        }
        #endregion
        #region " Draw "
        /// <summary>
        /// Draws each label right aligned in the right half of its rectangle, moved down 2 pixels
        /// so the text centre lands on its grid line; base.Draw runs first.
        /// </summary>
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Center;
            Font font = new Font("Arial", fontHeight, FontStyle.Regular, GraphicsUnit.Pixel);
            SolidBrush brush = new SolidBrush(this.textColor);
            Rectangle textRect = new Rectangle();
            for (int idx = 0; idx <= tickCount; idx++)
            {
                textRect = theTickTextRectItems[idx];
                textRect.Width /= 2;
                textRect.Offset(textRect.Width, 2);
                g.DrawString(theTickTextItems[idx], font, brush, textRect, format);
            }
            brush.Dispose();
            font.Dispose();
            format.Dispose();
        }
        #endregion

    }

    /// <summary>
    /// CoorAxisRight
    /// </summary>
    public class CoorAxisRight : CoorAxis
    {
        #region " DrawParameters_Update "

        /// <summary>
        /// Same layout as the left axis, but the label rectangles use the full strip width.
        /// </summary>
        public override void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            backRect = _backRect;
            drawRect = _drawRect;

            if (tickMaxVisible <= tickMinVisible)
            {
                return;
            }
            float tickWidth = (float)(tickMaxVisible - tickMinVisible) / (float)tickCount;
            float vSc = (float)(drawRect.Height) / (float)(tickMaxVisible - tickMinVisible);
            int start = -tickCount / 2;
            int w = drawRect.Width;
            int offsetX = drawRect.Left;
            int offsetY = drawRect.Bottom - fontHeight / 2 - 2;
            for (int idx = 0; idx <= tickCount; idx++)
            {
                theTickTextItems[idx] = start.ToString();
                start += 1;
                theTickTextRectItems[idx].X = offsetX;
                theTickTextRectItems[idx].Y = offsetY - (int)(tickWidth * idx * vSc);
                theTickTextRectItems[idx].Width = w;
                theTickTextRectItems[idx].Height = fontHeight;
            }

        }
        #endregion
        #region " Draw "
        /// <summary>
        /// Draws the labels centred in the left half of each rectangle, next to the grid's right
        /// edge, without the 2 pixel shift used on the left axis.
        /// </summary>
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            StringFormat format = new StringFormat();
            //圆心居中
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            Font font = new Font("Arial", fontHeight, FontStyle.Regular, GraphicsUnit.Pixel);
            SolidBrush brush = new SolidBrush(this.textColor);
            Rectangle textRect = new Rectangle();
            for (int idx = 0; idx <= tickCount; idx++)
            {
                //居中显示
                textRect = theTickTextRectItems[idx];
                textRect.Width /= 2;
                g.DrawString(theTickTextItems[idx], font, brush, textRect, format);
            }
            brush.Dispose();
            font.Dispose();
            format.Dispose();
        }
        #endregion

    }

    /// <summary>
    /// CoorAxisTop
    /// </summary>
    public class CoorAxisTop : CoorAxis
    {
        #region " 属性引用 "
        /// <summary>
        /// Stores the data object; this axis reads the channel settings from it on every Draw.
        /// </summary>
        public void LoadOscData(DriveOscData _oscData)
        {
            theOscData = _oscData;
        }
        #endregion

        #region " 成员构造/数据 "
        private DriveOscData theOscData;
        private Rectangle infoText1Rect;
        private Rectangle infoText2Rect;

        #endregion

        #region " DrawParameters_Update "

        /// <summary>
        /// Places two info lines at the top left of backRect, 10 pixels in from the left and top,
        /// each two font heights tall, the second directly below the first.
        /// </summary>
        public override void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            backRect = _backRect;
            drawRect = _drawRect;

            infoText1Rect.X = backRect.Left;
            infoText1Rect.Y = backRect.Top;
            infoText1Rect.Width = backRect.Width - 10;
            infoText1Rect.Height = (fontHeight) * 2;
            infoText1Rect.Offset(10, 10);
            infoText2Rect = infoText1Rect;
            infoText2Rect.Offset(0, infoText2Rect.Height);

        }
        #endregion
        #region " Draw "

        private string infoText1 = "";
        private string infoText2 = "";
        /// <summary>
        /// Rebuilds both channel lines on every call from the current channel setup; each channel
        /// shows its number, the source parameter text and its vertical scale per division. Does
        /// nothing before LoadOscData.
        /// </summary>
        public override void Draw(Graphics g)
        {
            if (theOscData == null)
            {
                return;
            }
            DriveOscSampleSetup sampleSetup = theOscData.OscSetup_Data.SampleSetup;
            DriveOscTrigerSetup trigerSetup = theOscData.OscSetup_Data.TrigerSetup;
            DriveOscChParamManager chParamManager = theOscData.ChParamManager;
            DriveOscChannelsSetup chsSetup = theOscData.OscSetup_Data.ChannelsSetup;
            StringFormat format = new StringFormat();

            Font font = new Font("Arial", fontHeight, FontStyle.Bold, GraphicsUnit.Pixel);
            SolidBrush brush = new SolidBrush(this.textColor);
            infoText1 = "";
            infoText2 = "";
            DriveOscChannel chNow = null;
            DriveOscChParam paramNow = null;
            // Loops over ChannelsCount; a channel with no channel object or an unknown data source
            // is skipped, but the numbering still follows the loop index.
            int cnts = sampleSetup.ChannelsCount;
            for (int idx = 0; idx < cnts; idx++)
            {
                chNow = chsSetup.GetChannel(idx);
                if (chNow == null)
                {
                    continue;
                }
                paramNow = chParamManager.GetChParamByU32Id(chNow.DataSourceId);
                if (paramNow == null)
                {
                    continue;
                }
                //如果大于4个通道，分两行显示
                if (cnts > 4)
                {
                    if (idx < 4)
                    {
                        infoText1 += "CH" + (idx + 1).ToString() + "：" + paramNow.Text + "_" + chNow.YScale.ToString() + "/div";
                        if (idx != 3)
                        {
                            infoText1 += "  |  ";
                        }
                    }
                    else
                    {
                        infoText2 += "CH" + (idx + 1).ToString() + "：" + paramNow.Text + "_" + chNow.YScale.ToString() + "/div";
                        if (idx != cnts - 1)
                        {
                            infoText2 += "  |  ";
                        }
                    }
                }
                else
                {
                    infoText1 += "CH" + (idx + 1).ToString() + "：" + paramNow.Text + "_" + chNow.YScale.ToString() + "/div";
                    if (idx != cnts - 1)
                    {
                        infoText1 += "  |  ";
                    }
                }
            }
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisWord;
            brush.Color = Color.Lime;
            g.DrawString(infoText1, font, brush, infoText1Rect, format);
            g.DrawString(infoText2, font, brush, infoText2Rect, format);
            font.Dispose();
            format.Dispose();
            brush.Dispose();
        }
        #endregion
    }

    /// <summary>
    /// CoorGridLayer
    /// </summary>
    public class CoorGridLayer : Layer
    {
        #region " 成员构造 "
        public CoorGridLayer()
        {
            Initialize();
        }
        /// <summary>
        /// Copies the fixed tick counts to all four axes and the fixed -8..8 vertical range to the
        /// left and right axes; the horizontal range comes later from LoadOscData.
        /// </summary>
        private void Initialize()
        {
            theLeftAxis.TickCount = theYTickCount;
            theRightAxis.TickCount = theYTickCount;
            theTopAxis.TickCount = theXTickCount;
            theBottomAxis.TickCount = theXTickCount;
            theLeftAxis.TickMinVisible = yTickMinVisible;
            theLeftAxis.TickMaxVisible = yTickMaxVisible;
            theRightAxis.TickMinVisible = yTickMinVisible;
            theRightAxis.TickMaxVisible = yTickMaxVisible;
        }
        #endregion
        #region " 属性引用 "
        public int XTickCount
        {
            get { return theXTickCount; }
        }
        public int YTickCount
        {
            get { return theYTickCount; }
        }
        public int XTickMin
        {
            get { return xTickMin; }
        }
        public int XTickMax
        {
            get { return xTickMax; }
        }
        public int XTickMinVisible
        {
            get { return xTickMinVisible; }
        }
        public int XTickMaxVisible
        {
            get { return xTickMaxVisible; }
        }
        public int YTickMin
        {
            get { return yTickMin; }
        }
        public int YTickMax
        {
            get { return yTickMax; }
        }
        public int YTickMinVisible
        {
            get { return yTickMinVisible; }
        }
        public int YTickMaxVisible
        {
            get { return yTickMaxVisible; }
        }
        public Rectangle GridRect
        {
            get { return gridRect; }
        }
        /// <summary>
        /// Hands the data to the top and bottom axes and resets the horizontal window to the full
        /// record. Until this runs the horizontal window stays 0..0 and Draw returns early.
        /// </summary>
        public void LoadOscData(DriveOscData _oscData)
        {
            theOscData = _oscData;
            theTopAxis.LoadOscData(_oscData);
            theBottomAxis.LoadOscData(_oscData);
            XResetRange();
        }
        #endregion

        #region " 成员构造/数据 "

        private DriveOscData theOscData;

        /// <summary>
        /// xTickMin and xTickMax bound the whole record in sample indices; the y bounds span the
        /// full int range.
        /// </summary>
        private int xTickMin = 0;
        private int xTickMax = 0;
        private int yTickMin = int.MinValue;
        private int yTickMax = int.MaxValue;

        /// <summary>
        /// Visible windows: x starts empty (0..0); y is fixed at -8..8, giving 16 divisions of one
        /// unit each.
        /// </summary>
        private int xTickMinVisible = 0;
        private int xTickMaxVisible = 0;
        private int yTickMinVisible = -8;
        private int yTickMaxVisible = 8;
        private const int theXTickCount = 16;
        private const int theYTickCount = 16;
        /// <summary>
        /// Semi-transparent grey (alpha 64) used for the border and the grid lines.
        /// </summary>
        private Color gridLineColor = Color.FromArgb(64, Color.DarkGray);

        /// <summary>
        /// Margins in pixels between backRect and the grid; DrawParameters_Update overwrites them
        /// from the cursor flags once data is loaded.
        /// </summary>
        private int gridLeftMargin = 160;
        private int gridRightMargin = 200;
        private int gridTopMargin = 100;
        private int gridBottomMargin = 80;

        /// <summary>
        /// Axis objects owned by the layer, created once and reused for every layout.
        /// </summary>
        private CoorAxisLeft theLeftAxis = new CoorAxisLeft();
        private CoorAxisRight theRightAxis = new CoorAxisRight();
        private CoorAxisTop theTopAxis = new CoorAxisTop();
        private CoorAxisBottom theBottomAxis = new CoorAxisBottom();

        #endregion

        /// <summary>
        /// Shows the whole record: the bounds and the visible window both become 0..SamplePtCount,
        /// and the bottom axis labels are rebuilt at once.
        /// </summary>
        public void XResetRange()
        {
            if (theOscData == null)
            {
                return;
            }
            xTickMin = 0;
            xTickMax = theOscData.OscSetup_Data.SampleSetup.SamplePtCount;
            xTickMinVisible = xTickMin;
            xTickMaxVisible = xTickMax;
            theBottomAxis.SetVisibleRange(xTickMinVisible, xTickMaxVisible);
        }
        /// <summary>
        /// Scrolls by whole divisions; drawcs is samples per division, truncated. A positive offset
        /// moves the window toward earlier samples, a negative one toward later samples. Example:
        /// window 320..640 gives drawcs 20, and offset 2 gives 280..600. The bottom axis picks up
        /// the new window at its next XRange_Update.
        /// </summary>
        public void XMoveVisibleRange(int offset)
        {
            if (offset == 0)
            {
                return;
            }
            float dSum0 = gridRect.Width / (float)theXTickCount;
            int drawcs = (xTickMaxVisible - xTickMinVisible) / theXTickCount;
            int cxT0 = xTickMinVisible;
            int cxT1 = xTickMaxVisible;
            if (offset > 0)
            {
                int f = offset;
                cxT0 = xTickMinVisible - drawcs * f;
                cxT1 = xTickMaxVisible - drawcs * f;
                // Running past either end snaps the window to that end with a width of 16 whole
                // divisions.
                if (cxT0 < XTickMin)
                {
                    cxT0 = xTickMin;
                    cxT1 = xTickMin + drawcs * theXTickCount;
                }
                xTickMinVisible = cxT0;
                xTickMaxVisible = cxT1;
            }
            else if (offset < 0)
            {
                int f = -offset;
                cxT0 = xTickMinVisible + drawcs * f;
                cxT1 = xTickMaxVisible + drawcs * f;
                if (cxT1 > XTickMax)
                {
                    cxT0 = xTickMax - drawcs * theXTickCount;
                    cxT1 = xTickMax;
                }
                xTickMinVisible = cxT0;
                xTickMaxVisible = cxT1;
            }
        }

        /// <summary>
        /// Zooms around the grid line nearest the mouse, keeping the sample at that line under the
        /// same line; points outside the grid are ignored.
        /// </summary>
        public void XZoomVisibleRange(Point baseLocation, int zoomFactor)
        {
            if (!gridRect.Contains(baseLocation))
            {
                return;
            }
            // Here drawcs is pixels per division; base2 is the division under the mouse, and base3
            // and base5 are the pixel offsets of its left and right lines.
            int drawcs = (int)(gridRect.Width / (float)theXTickCount);
            int base1 = baseLocation.X - gridRect.Left;
            int base2 = base1 / drawcs;
            //以左侧为锚点基准，查出此时主界面应显示的左边界位置的数据点序号
            int base3 = drawcs * base2;
            //以右侧为锚点基准，查出此时主界面应显示的右边界位置的数据点序号
            int base4 = base2 + 1;
            int base5 = drawcs * base4;
            //以上二者取其中更接近鼠标位置的点的相应边界绘图
            int base6 = base2;
            if ((base1 - base3) > (base5 - base1))
            {
                base6 = base4;
            }
            // Samples per division are held between 1 and the whole record spread over 16
            // divisions.
            int drawcs01 = 1;
            int drawcs02 = (XTickMax - XTickMin) / theXTickCount;
            int drawcs11 = (xTickMaxVisible - xTickMinVisible) / theXTickCount;

            // cx is the sample index at the chosen line; continuing the example with window
            // 0..1600, 100 samples per division, cx = 300.
            int cx = xTickMinVisible + drawcs11 * base6;
            int cxT0 = xTickMinVisible;
            int cxT1 = xTickMaxVisible;
            int drawcs12 = drawcs11;
            // Zooming in halves the samples per division and zooming out doubles them; zoomFactor
            // 0 keeps the step but still re-anchors and clamps the window.
            if (zoomFactor > 0)
            {
                drawcs12 = drawcs11 / 2;
                if (drawcs12 < drawcs01)
                {
                    drawcs12 = drawcs01;
                }
            }
            else if (zoomFactor < 0)
            {
                drawcs12 = drawcs11 * 2;
                if (drawcs12 > drawcs02)
                {
                    drawcs12 = drawcs02;
                }
            }
            // Rebuilds the window so cx keeps its line: at 50 per division it becomes 300 - 150 =
            // 150 to 300 + 50 * 13 = 950. A window past either bound is slid back inside with its
            // width kept; at the widest step the full record is shown.
            if (drawcs12 < drawcs02)
            {
                cxT0 = cx - drawcs12 * base6;
                cxT1 = cx + drawcs12 * (theXTickCount - base6);
                if (cxT0 < xTickMin)
                {
                    cxT0 = xTickMin;
                    cxT1 = xTickMin + drawcs12 * theXTickCount;
                }
                if (cxT1 > xTickMax)
                {
                    cxT0 = xTickMax - drawcs12 * theXTickCount;
                    cxT1 = xTickMax;
                }
            }
            else
            {
                cxT0 = xTickMin;
                cxT1 = xTickMax;
            }
            xTickMinVisible = cxT0;
            xTickMaxVisible = cxT1;
        }

        public bool PointIsInGridRect(Point pt)
        {
            return gridRect.Contains(pt);
        }
        public bool PointIsInLeftAxisRect(Point pt)
        {
            return leftAxisRect.Contains(pt);
        }
        /// <summary>
        /// Pixel width of one division, truncated, the same step XZoomVisibleRange uses.
        /// </summary>
        public int GetXTickDraw()
        {
            return (int)((gridRect.Width) / (float)theXTickCount);
        }
        /// <summary>
        /// Refreshes the bounds from SamplePtCount but keeps the visible window, then pushes the
        /// window to the bottom axis so its labels follow any move or zoom. Runs at the start of
        /// both DrawParameters_Update and Draw.
        /// </summary>
        private void XRange_Update()
        {
            if (theOscData == null)
            {
                return;
            }
            xTickMin = 0;
            xTickMax = theOscData.OscSetup_Data.SampleSetup.SamplePtCount;
            theBottomAxis.SetVisibleRange(xTickMinVisible, xTickMaxVisible);
        }

        #region " DrawParameters_Update "

        /// <summary>
        /// Lays out the grid. Enabled X cursors widen the top and left margins and enabled Y
        /// cursors widen the right one; without data the previous margins stay. The grid is
        /// backRect inset by the margins and each axis gets the strip on its side. Example:
        /// backRect at the origin, 1200 x 800 with no cursors, gives margins 120/120/100/100 and a
        /// grid at (120, 100) sized 960 x 600.
        /// </summary>
        public void DrawParameters_Update(Rectangle _backRect)
        {
            XRange_Update();
            if (theOscData != null)
            {
                if (theOscData.EnableXCursors)
                {
                    if (theOscData.EnableYCursors)
                    {
                        gridTopMargin = 120;
                        gridBottomMargin = 100;
                        gridLeftMargin = 180;
                        gridRightMargin = 200;
                    }
                    else
                    {
                        gridTopMargin = 120;
                        gridBottomMargin = 100;
                        gridLeftMargin = 180;
                        gridRightMargin = 180;
                    }
                }
                else
                {
                    if (theOscData.EnableYCursors)
                    {
                        gridTopMargin = 100;
                        gridBottomMargin = 100;
                        gridLeftMargin = 120;
                        gridRightMargin = 200;
                    }
                    else
                    {
                        gridTopMargin = 100;
                        gridBottomMargin = 100;
                        gridLeftMargin = 120;
                        gridRightMargin = 120;
                    }
                }
            }
            backRect = _backRect;
            gridRect = backRect;
            gridRect.Offset(gridLeftMargin, gridTopMargin);
            gridRect.Width -= (gridLeftMargin + gridRightMargin);
            gridRect.Height -= (gridTopMargin + gridBottomMargin);
            // Each axis receives backRect for text that reaches the outer edges and its own strip
            // for the tick labels.
            leftAxisRect.X = gridRect.Left - gridLeftMargin;
            leftAxisRect.Y = gridRect.Top;
            leftAxisRect.Width = gridLeftMargin;
            leftAxisRect.Height = gridRect.Height;
            theLeftAxis.DrawParameters_Update(backRect, leftAxisRect);
            rightAxisRect.X = gridRect.Right;
            rightAxisRect.Y = gridRect.Top;
            rightAxisRect.Width = gridRightMargin;
            rightAxisRect.Height = gridRect.Height;
            theRightAxis.DrawParameters_Update(backRect, rightAxisRect);
            topAxisRect.X = gridRect.Left;
            topAxisRect.Y = gridRect.Top - gridTopMargin;
            topAxisRect.Width = gridRect.Width;
            topAxisRect.Height = gridTopMargin;
            theTopAxis.DrawParameters_Update(backRect, topAxisRect);
            bottomAxisRect.X = gridRect.Left;
            bottomAxisRect.Y = gridRect.Bottom;
            bottomAxisRect.Width = gridRect.Width;
            bottomAxisRect.Height = gridBottomMargin;
            theBottomAxis.DrawParameters_Update(backRect, bottomAxisRect);
        }

        #endregion

        #region " DrawGridLayer "

        private Rectangle backRect;
        private Rectangle gridRect;
        private Rectangle leftAxisRect;
        private Rectangle rightAxisRect;
        private Rectangle topAxisRect;
        private Rectangle bottomAxisRect;

        /// <summary>
        /// Refreshes the range, then paints a 2 pixel solid border and 15 dashed lines each way,
        /// one per interior division boundary, then the left, bottom and top axes. Nothing is drawn
        /// while either visible range is empty or inverted.
        /// </summary>
        public void Draw(Graphics g)
        {
            XRange_Update();
            if (xTickMaxVisible <= xTickMinVisible || yTickMaxVisible <= yTickMinVisible)
            {
                return;
            }
            float offsetX = gridRect.Left;
            float offsetY = gridRect.Bottom;

            int xTickCount = theXTickCount, yTickCount = theYTickCount;

            // Line spacing, range/16 units times pixels per unit, reduces to Width / 16 or Height
            // / 16; a 600 px grid gives horizontal lines every 37.5 px, truncated to whole pixels.
            float xTickHeight = (float)(xTickMaxVisible - xTickMinVisible) / (float)xTickCount;
            float xtHeightScale = (float)(gridRect.Width) / (float)(xTickMaxVisible - xTickMinVisible);
            float yTickWidth = (float)(yTickMaxVisible - yTickMinVisible) / (float)yTickCount;
            float ytWidthScale = (float)(gridRect.Height) / (float)(yTickMaxVisible - yTickMinVisible);
            Pen thePen = new Pen(gridLineColor);
            thePen.Width = 2;
            thePen.DashStyle = DashStyle.Solid;
            g.DrawRectangle(thePen, gridRect);
            //h-line 水平横轴线
            thePen.Width = 1;
            thePen.DashStyle = DashStyle.Dash;
            Point pt21 = new Point((int)(offsetX), (int)offsetY);
            Point pt22 = new Point((int)(offsetX + gridRect.Width), (int)offsetY);
            for (int idx = 1; idx < yTickCount; idx++)
            {
                pt21.Y = (int)offsetY - (int)(yTickWidth * idx * ytWidthScale);
                pt22.Y = pt21.Y;
                g.DrawLine(thePen, pt21, pt22);
            }
            //v-line 垂直竖轴线
            Point pt11 = new Point((int)(offsetX), (int)offsetY);
            Point pt12 = new Point((int)(offsetX), (int)(offsetY - gridRect.Height));
            for (int idx = 1; idx < xTickCount; idx++)
            {
                pt12.X = (int)offsetX + (int)(xTickHeight * idx * xtHeightScale);
                pt11.X = pt12.X;
                g.DrawLine(thePen, pt12, pt11);
            }

            thePen.Dispose();
            theLeftAxis.Draw(g);
            theBottomAxis.Draw(g);
            theTopAxis.Draw(g);
        }
        #endregion
    }
}
