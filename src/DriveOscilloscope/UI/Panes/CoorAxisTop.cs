/*
 * Draws the top caption of the scope grid: for each sampled channel, the text of its data source
 * parameter and its vertical scale per division. LoadOscData supplies the data.
 * DrawParameters_Update must run before Draw so the two caption rectangles are placed, and Draw
 * rebuilds both caption strings from the current setup on every call.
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
    /// Top axis of the legacy scope's grid: each channel's source and scale.
    /// </summary>
    public class CoorAxisTop : CoorAxis
    {
        #region " 属性引用 "
        /// <summary>
        /// Until this is called with data, Draw returns without drawing anything.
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

        public override void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            backRect = _backRect;
            drawRect = _drawRect;

            // The first caption row starts 10 px in from the top-left corner of the back
            // rectangle. Its width is cut by 10, so after the offset its right edge still lines up
            // with the back rectangle's right edge.
            infoText1Rect.X = backRect.Left;
            infoText1Rect.Y = backRect.Top;
            infoText1Rect.Width = backRect.Width - 10;
            // Each row is two font heights tall, and the second row sits right below the first.
            // With fontHeight 12 the rows start 10 px and 34 px below the top.
            infoText1Rect.Height = (fontHeight) * 2;
            infoText1Rect.Offset(10, 10);
            infoText2Rect = infoText1Rect;
            infoText2Rect.Offset(0, infoText2Rect.Height);

        }
        #endregion
        #region " Draw "

        private string infoText1 = "";
        private string infoText2 = "";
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
            // Only the first ChannelsCount channels are labelled. A channel missing from the
            // channel setup, or whose DataSourceId matches no parameter, gets no label.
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
                    // Example: with 6 channels, CH1 to CH4 go on the first row and CH5 and CH6 on
                    // the second. With 4 or fewer channels, all go on the first row and the second
                    // row stays empty.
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
            // Each row is a single line; text too long for its rectangle is cut at a word and
            // ended with an ellipsis.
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
}
