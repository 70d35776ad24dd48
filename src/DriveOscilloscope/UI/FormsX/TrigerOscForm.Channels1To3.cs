/*
 * Binds three oscilloscope channel panels to the active oscilloscope data, with channel indices 0,
 * 1 and 2 shown as channels 1 to 3. Each Load method fills its panel from two setups: the data
 * source list and selection come from OscSetup_Run, while colour, vertical offset, vertical scale
 * and curve visibility come from OscSetup_Data. The event handlers work the other way, writing a
 * user's edit back into the setup it was read from and then calling graphPane_Show to redraw, or,
 * for a data source change, refreshing the panel title and possibly the trigger data type.
 * Handlers are detached before a control is filled in code and reattached afterwards, so filling
 * controls does not write back into the model. The ReloadText methods use the same detach pattern
 * to push one channel value into its combo box.
 */
namespace DriveOscilloscope.UI.FormsX
{
    using DevComponents.DotNetBar;

    using DriveOscilloscope.DataX;

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// 示波器页面。
    /// </summary>
    public partial class TrigerOscForm : Form
    {
        #region ============公开消息======================================================

        /// <summary>
        /// Fills the channel 1 panel, channel index 0, from theOscData_Active and does nothing when
        /// no data is active. If the run setup has no channel at index 0, nothing at all is loaded.
        /// If only the data setup lacks it, the data source combo is filled but the colour, offset,
        /// scale and visibility controls keep their previous state.
        /// </summary>
        private void expandablePanel_CH1_Load()
        {
            if (theOscData_Active == null)
                return;

            int chIndx = 0;

            DriveOscChParamManager chParams = theOscData_Active.ChParamManager;
            DriveOscChannel oscChannel = theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(chIndx);

            if (oscChannel == null)
                return;

            // Both handlers come off before the list is rebuilt, so clearing the items and setting
            // SelectedIndex cannot reach the selection handler or the focus logic. They are
            // attached again once the selection is set.
            comboBox_CH1_DataSource.MouseEnter -= new EventHandler(this.ComboBox_CH1_DataSource_MouseEnter);
            comboBox_CH1_DataSource.SelectionChangeCommitted -= new EventHandler(this.ComboBox_CH1_DataSource_SelectionChangeCommitted);

            string[] textItems = chParams.GetChParamTextItems();
            comboBox_CH1_DataSource.Items.Clear();
            comboBox_CH1_DataSource.Items.AddRange(textItems);
            // The stored source id is mapped to a list position. A negative result leaves the
            // combo with no selection, and the panel title then shows only the channel name.
            int index = chParams.ChParamIndex(oscChannel.DataSourceId);
            if (index >= 0)
                comboBox_CH1_DataSource.SelectedIndex = index;

            comboBox_CH1_DataSource.MouseEnter += new EventHandler(this.ComboBox_CH1_DataSource_MouseEnter);
            comboBox_CH1_DataSource.SelectionChangeCommitted += new EventHandler(this.ComboBox_CH1_DataSource_SelectionChangeCommitted);

            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndx);

            if (ch == null)
                return;

            // The indicator label takes the channel's curve colour as its background and uses
            // black text on it.
            label_CH1_Indicator.BackColor = ch.ChColor;
            label_CH1_Indicator.ForeColor = System.Drawing.Color.Black;

            label_CH1_Offset.Text = GetUiText("OSC_CH_VericalOffset");
            // The offset text is set while TextChanged is detached; otherwise the handler would
            // parse it, write it straight back into the model and redraw the graph during loading.
            comboBox_CH1_Offset.MouseEnter -= new EventHandler(this.ComboBox_CH1_Offset_MouseEnter);
            comboBox_CH1_Offset.TextChanged -= new EventHandler(this.ComboBox_CH1_Offset_TextChanged);
            textItems = DriveOscHelper.GetChannelYOffsetItems();
            comboBox_CH1_Offset.Items.Clear();
            comboBox_CH1_Offset.Items.AddRange(textItems);
            // Positive offsets get a leading plus sign: 5 becomes "+5", while 0 stays "0" and -3
            // stays "-3". Int32.TryParse in the TextChanged handler accepts the plus sign, so the
            // shown text parses back to the same value.
            string offText = ch.YOffset.ToString();
            if (ch.YOffset > 0)
                offText = "+" + offText;
            comboBox_CH1_Offset.Text = offText;
            comboBox_CH1_Offset.MouseEnter += new EventHandler(this.ComboBox_CH1_Offset_MouseEnter);
            comboBox_CH1_Offset.TextChanged += new EventHandler(this.ComboBox_CH1_Offset_TextChanged);

            label_CH1_Scale.Text = GetUiText("OSC_CH_VericalScale");
            comboBox_CH1_Scale.MouseEnter -= new EventHandler(this.ComboBox_CH1_Scale_MouseEnter);
            comboBox_CH1_Scale.TextChanged -= new EventHandler(this.ComboBox_CH1_Scale_TextChanged);
            textItems = DriveOscHelper.GetChannelYScaleItems();
            comboBox_CH1_Scale.Items.Clear();
            comboBox_CH1_Scale.Items.AddRange(textItems);
            // Unlike ComboxBox_CH1_Scale_ReloadText, this writes the scale text even when YScale
            // is zero or negative. Because the handler is detached, such a value is displayed but
            // is not validated or coloured.
            comboBox_CH1_Scale.Text = ch.YScale.ToString();
            comboBox_CH1_Scale.MouseEnter += new EventHandler(this.ComboBox_CH1_Scale_MouseEnter);
            comboBox_CH1_Scale.TextChanged += new EventHandler(this.ComboBox_CH1_Scale_TextChanged);

            checkBox_CH1_CurveVisible.Text  = GetUiText("OSC_CH_CurveVisible");
            checkBox_CH1_CurveVisible.CheckedChanged -= new EventHandler(this.CheckBox_CH1_CurveVisible_CheckedChanged);
            // The checkbox is inverted relative to the model: checked means the curve is hidden. A
            // curve with CurveIsVisible true therefore shows as unchecked.
            checkBox_CH1_CurveVisible.Checked = !ch.CurveIsVisible;
            checkBox_CH1_CurveVisible.CheckedChanged += new EventHandler(this.CheckBox_CH1_CurveVisible_CheckedChanged);

            // The title is built last because it reads the data source selection made above.
            expandablePanel_CH1_LoadTitleText();
        }

        /// <summary>
        /// Sets the title to the localized channel word followed by "1". When the data source combo
        /// has a selection, it appends a full-width colon, a space and that item's text. Calling it
        /// after any selection change keeps the title in step with the combo.
        /// </summary>
        private void expandablePanel_CH1_LoadTitleText()
        {
            string title = GetUiText("OSC_CH_Channel") + "1";
            expandablePanel_CH1.TitleText = title;
            if (comboBox_CH1_DataSource.SelectedItem != null)
            {
                expandablePanel_CH1.TitleText = title + "： " + comboBox_CH1_DataSource.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Gives the combo keyboard focus as soon as the pointer enters it. The Focused check skips
        /// the call when the combo already holds focus.
        /// </summary>
        private void ComboBox_CH1_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH1_DataSource.Focused)
                comboBox_CH1_DataSource.Focus();
        }

        private void ComboBox_CH1_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH1_Offset.Focused)
                comboBox_CH1_Offset.Focus();
        }

        private void ComboBox_CH1_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH1_Scale.Focused)
                comboBox_CH1_Scale.Focus();
        }

        /// <summary>
        /// Runs when the user commits a data source choice. It returns without changes when no data
        /// is active, when the chosen position yields no parameter, or when the run setup has no
        /// channel at index 0.
        /// </summary>
        private void ComboBox_CH1_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
                return;
            DriveOscChParamManager chParams = theOscData_Active.ChParamManager;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup oscSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;
            int Idx = comboBox_CH1_DataSource.SelectedIndex;
            DriveOscChParam param = chParams.GetChParamByIdx(Idx);
            if (param == null)
                return;
            int chIndx = 0;
            
            DriveOscChannel ch = oscSetup.GetChannel(chIndx);
            if (ch == null)
                return;
            // The new id goes into the run setup, which is the same place expandablePanel_CH1_Load
            // reads the selection from, so a later reload shows this choice.
            ch.DataSourceId = param.U32ID;
            expandablePanel_CH1_LoadTitleText();
            // TrigerChannelNo counts from 1 while chIndx counts from 0, so index 0 matches trigger
            // channel 1. Only in that case does the trigger's data type follow the new parameter's
            // type, and the trigger data type combo is rebuilt to show it.
            if (trigerSetup.TrigerChannelNo == (chIndx + 1))
            {
                trigerSetup.TrigerChDataType = param.DataType;
                comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Writes the given channel's YOffset into the offset combo using the plus-sign format from
        /// loading. TextChanged is detached for the write, so the value does not travel back into
        /// the model or trigger a redraw.
        /// </summary>
        private void ComboxBox_CH1_Offset_ReloadText(DriveOscChannel ch)
        {
            comboBox_CH1_Offset.TextChanged -= new EventHandler(this.ComboBox_CH1_Offset_TextChanged);
            string offText = ch.YOffset.ToString();
            if (ch.YOffset > 0)
                offText = "+" + offText;
            comboBox_CH1_Offset.Text = offText;
            comboBox_CH1_Offset.TextChanged += new EventHandler(this.ComboBox_CH1_Offset_TextChanged);
        }

        /// <summary>
        /// Validates the offset text on every edit or list pick. Whitespace-only or non-integer
        /// text such as "1.5" or "+" turns the box dark orange and leaves the model unchanged.
        /// Valid text such as "+12" turns it white, stores 12 in channel 0 of the data setup and
        /// redraws the graph.
        /// </summary>
        private void ComboBox_CH1_Offset_TextChanged(object sender, EventArgs e)
        {
            string text = comboBox_CH1_Offset.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_CH1_Offset.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            int offset = 0;
            if (!Int32.TryParse(text, out offset))
            {
                comboBox_CH1_Offset.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            // The warning colour is cleared before the active-data check, so a valid entry turns
            // white even when no data is loaded and nothing gets stored.
            comboBox_CH1_Offset.BackColor = System.Drawing.Color.White;

            if (theOscData_Active == null)
                return;

            int chIdx = 0;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (ch != null)
            {
                ch.YOffset = offset;
                graphPane_Show();
            }
        }

        /// <summary>
        /// Only a positive YScale is written back. Zero or negative values leave the current text
        /// and its colour unchanged.
        /// </summary>
        private void ComboxBox_CH1_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0.0f)
            {
                comboBox_CH1_Scale.TextChanged -= new EventHandler(this.ComboBox_CH1_Scale_TextChanged);
                comboBox_CH1_Scale.Text =  ch.YScale.ToString();
                comboBox_CH1_Scale.TextChanged += new EventHandler(this.ComboBox_CH1_Scale_TextChanged);
            }
        }

        /// <summary>
        /// Applies the same validation flow as the offset handler but parses a float, using
        /// Single.TryParse with the current culture.
        /// </summary>
        private void ComboBox_CH1_Scale_TextChanged(object sender, EventArgs e)
        {
            string text = comboBox_CH1_Scale.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_CH1_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            float scale = 0;
            if (!Single.TryParse(text, out scale))
            {
                comboBox_CH1_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            // The lower bound rejects zero and every negative value: "0.5" is stored, while "0"
            // and "-2" turn the box orange. The bound keeps a stored YScale above zero, which
            // matches the YScale > 0 test in ComboxBox_CH1_Scale_ReloadText.
            if (scale < 1e-12f)
            {
                comboBox_CH1_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            comboBox_CH1_Scale.BackColor = System.Drawing.Color.White;

            if (theOscData_Active == null)
                return;

            int chIdx = 0;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (ch != null)
            {
                ch.YScale = scale;
                graphPane_Show();
            }
        }

        /// <summary>
        /// Stores the inverse of the checkbox in CurveIsVisible on channel 0 of the data setup and
        /// redraws. When the box is checked, CurveIsVisible becomes false.
        /// </summary>
        private void CheckBox_CH1_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
                return;

            int chIdx = 0;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (ch == null)
                return;
            ch.CurveIsVisible = !checkBox_CH1_CurveVisible.Checked;

            graphPane_Show();
        }

        /// <summary>
        /// Performs the same steps as expandablePanel_CH1_Load for channel index 1, filling the CH2
        /// controls from the run and data setups.
        /// </summary>
        private void expandablePanel_CH2_Load()
        {
            if (theOscData_Active == null)
                return;

            int chIndx = 1;

            DriveOscChParamManager chParams = theOscData_Active.ChParamManager;
            DriveOscChannel oscChannel = theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(chIndx);

            if (oscChannel == null)
                return;

            // Detaching first keeps the list rebuild and the SelectedIndex assignment from
            // reaching the CH2 handlers.
            comboBox_CH2_DataSource.MouseEnter -= new EventHandler(this.ComboBox_CH2_DataSource_MouseEnter);
            comboBox_CH2_DataSource.SelectionChangeCommitted -= new EventHandler(this.ComboBox_CH2_DataSource_SelectionChangeCommitted);

            string[] textItems = chParams.GetChParamTextItems();
            comboBox_CH2_DataSource.Items.Clear();
            comboBox_CH2_DataSource.Items.AddRange(textItems);
            int index = chParams.ChParamIndex(oscChannel.DataSourceId);
            if (index >= 0)
                comboBox_CH2_DataSource.SelectedIndex = index;

            comboBox_CH2_DataSource.MouseEnter += new EventHandler(this.ComboBox_CH2_DataSource_MouseEnter);
            comboBox_CH2_DataSource.SelectionChangeCommitted += new EventHandler(this.ComboBox_CH2_DataSource_SelectionChangeCommitted);

            // From here on, values come from the data setup rather than the run setup used for the
            // data source.
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndx);

            if (ch == null)
                return;

            label_CH2_Indicator.BackColor = ch.ChColor;
            label_CH2_Indicator.ForeColor = System.Drawing.Color.Black;

            label_CH2_Offset.Text = GetUiText("OSC_CH_VericalOffset");
            comboBox_CH2_Offset.MouseEnter -= new EventHandler(this.ComboBox_CH2_Offset_MouseEnter);
            comboBox_CH2_Offset.TextChanged -= new EventHandler(this.ComboBox_CH2_Offset_TextChanged);
            textItems = DriveOscHelper.GetChannelYOffsetItems();
            comboBox_CH2_Offset.Items.Clear();
            comboBox_CH2_Offset.Items.AddRange(textItems);
            // Uses the same sign format as channel 1: 7 becomes "+7", and 0 or negative values
            // print unchanged.
            string offText = ch.YOffset.ToString();
            if (ch.YOffset > 0)
                offText = "+" + offText;
            comboBox_CH2_Offset.Text = offText;
            comboBox_CH2_Offset.MouseEnter += new EventHandler(this.ComboBox_CH2_Offset_MouseEnter);
            comboBox_CH2_Offset.TextChanged += new EventHandler(this.ComboBox_CH2_Offset_TextChanged);

            label_CH2_Scale.Text = GetUiText("OSC_CH_VericalScale");
            comboBox_CH2_Scale.MouseEnter -= new EventHandler(this.ComboBox_CH2_Scale_MouseEnter);
            comboBox_CH2_Scale.TextChanged -= new EventHandler(this.ComboBox_CH2_Scale_TextChanged);
            textItems = DriveOscHelper.GetChannelYScaleItems();
            comboBox_CH2_Scale.Items.Clear();
            comboBox_CH2_Scale.Items.AddRange(textItems);
            comboBox_CH2_Scale.Text = ch.YScale.ToString();
            comboBox_CH2_Scale.MouseEnter += new EventHandler(this.ComboBox_CH2_Scale_MouseEnter);
            comboBox_CH2_Scale.TextChanged += new EventHandler(this.ComboBox_CH2_Scale_TextChanged);

            checkBox_CH2_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            checkBox_CH2_CurveVisible.CheckedChanged -= new EventHandler(this.CheckBox_CH2_CurveVisible_CheckedChanged);
            // Checked again means hidden, so CurveIsVisible false loads as checked.
            checkBox_CH2_CurveVisible.Checked = !ch.CurveIsVisible;
            checkBox_CH2_CurveVisible.CheckedChanged += new EventHandler(this.CheckBox_CH2_CurveVisible_CheckedChanged);

            expandablePanel_CH2_LoadTitleText();
        }

        /// <summary>
        /// Builds the channel 2 title in the same way as channel 1, with "2" after the localized
        /// channel word and the selected source appended when there is one.
        /// </summary>
        private void expandablePanel_CH2_LoadTitleText()
        {
            string title = GetUiText("OSC_CH_Channel") + "2";
            expandablePanel_CH2.TitleText = title;
            if (comboBox_CH2_DataSource.SelectedItem != null)
            {
                expandablePanel_CH2.TitleText = title + "： " + comboBox_CH2_DataSource.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Moves focus to the data source combo when the pointer enters it.
        /// </summary>
        private void ComboBox_CH2_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH2_DataSource.Focused)
                comboBox_CH2_DataSource.Focus();
        }

        private void ComboBox_CH2_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH2_Offset.Focused)
                comboBox_CH2_Offset.Focus();
        }

        private void ComboBox_CH2_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH2_Scale.Focused)
                comboBox_CH2_Scale.Focus();
        }

        /// <summary>
        /// Works like the channel 1 handler but writes into the run setup's channel at index 1.
        /// </summary>
        private void ComboBox_CH2_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
                return;
            DriveOscChParamManager chParams = theOscData_Active.ChParamManager;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup oscSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;
            int Idx = comboBox_CH2_DataSource.SelectedIndex;
            DriveOscChParam param = chParams.GetChParamByIdx(Idx);
            if (param == null)
                return;
            int chIndx = 1;

            DriveOscChannel ch = oscSetup.GetChannel(chIndx);
            if (ch == null)
                return;
            ch.DataSourceId = param.U32ID;
            expandablePanel_CH2_LoadTitleText();
            // With chIndx 1, the trigger follows this source only when TrigerChannelNo is 2.
            if (trigerSetup.TrigerChannelNo == (chIndx + 1))
            {
                trigerSetup.TrigerChDataType = param.DataType;
                comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Pushes the given channel's offset into the CH2 combo with the plus-sign format and
        /// TextChanged detached.
        /// </summary>
        private void ComboxBox_CH2_Offset_ReloadText(DriveOscChannel ch)
        {
            comboBox_CH2_Offset.TextChanged -= new EventHandler(this.ComboBox_CH2_Offset_TextChanged);
            string offText = ch.YOffset.ToString();
            if (ch.YOffset > 0)
                offText = "+" + offText;
            comboBox_CH2_Offset.Text = offText;
            comboBox_CH2_Offset.TextChanged += new EventHandler(this.ComboBox_CH2_Offset_TextChanged);
        }

        /// <summary>
        /// Validates and stores the channel 2 offset with the same rules as channel 1; an integer
        /// such as "-40" is stored at index 1 of the data setup.
        /// </summary>
        private void ComboBox_CH2_Offset_TextChanged(object sender, EventArgs e)
        {
            string text = comboBox_CH2_Offset.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_CH2_Offset.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            int offset = 0;
            if (!Int32.TryParse(text, out offset))
            {
                comboBox_CH2_Offset.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            comboBox_CH2_Offset.BackColor = System.Drawing.Color.White;

            DriveOscChannelsSetup oscSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            int chIdx = 1;
            DriveOscChannel ch = oscSetup.GetChannel(chIdx);
            if (ch != null)
            {
                ch.YOffset = offset;
                graphPane_Show();
            }
        }

        /// <summary>
        /// Writes back only a positive YScale, leaving the text untouched otherwise.
        /// </summary>
        private void ComboxBox_CH2_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0.0f)
            {
                comboBox_CH2_Scale.TextChanged -= new EventHandler(this.ComboBox_CH2_Scale_TextChanged);
                comboBox_CH2_Scale.Text = ch.YScale.ToString();
                comboBox_CH2_Scale.TextChanged += new EventHandler(this.ComboBox_CH2_Scale_TextChanged);
            }
        }

        /// <summary>
        /// Parses the channel 2 scale text as a float, marking empty or unparsable text in dark
        /// orange and storing valid values at index 1.
        /// </summary>
        private void ComboBox_CH2_Scale_TextChanged(object sender, EventArgs e)
        {
            string text = comboBox_CH2_Scale.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_CH2_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            float scale = 0;
            if (!Single.TryParse(text, out scale))
            {
                comboBox_CH2_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }


            // Anything below 1e-12, including zero and negatives, is rejected, so the stored scale
            // stays positive.
            if (scale < 1e-12f)
            {
                comboBox_CH2_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            comboBox_CH2_Scale.BackColor = System.Drawing.Color.White;

            DriveOscChannelsSetup oscSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            int chIdx = 1;
            DriveOscChannel ch = oscSetup.GetChannel(chIdx);
            if (ch != null)
            {
                ch.YScale = scale;
                graphPane_Show();
            }
        }

        /// <summary>
        /// Stores the inverse of the CH2 checkbox in CurveIsVisible at index 1 and redraws the
        /// graph.
        /// </summary>
        private void CheckBox_CH2_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
                return;

            DriveOscChannelsSetup oscSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            int chIdx = 1;
            DriveOscChannel ch = oscSetup.GetChannel(chIdx);
            if (ch == null)
                return;
            ch.CurveIsVisible = !checkBox_CH2_CurveVisible.Checked;

            graphPane_Show();
        }

        /// <summary>
        /// Performs the same steps as expandablePanel_CH1_Load for channel index 2, filling the CH3
        /// controls.
        /// </summary>
        private void expandablePanel_CH3_Load()
        {
            if (theOscData_Active == null)
                return;

            int chIndx = 2;

            DriveOscChParamManager chParams = theOscData_Active.ChParamManager;
            DriveOscChannel oscChannel = theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(chIndx);

            if (oscChannel == null)
                return;

            comboBox_CH3_DataSource.MouseEnter -= new EventHandler(this.ComboBox_CH3_DataSource_MouseEnter);
            comboBox_CH3_DataSource.SelectionChangeCommitted -= new EventHandler(this.ComboBox_CH3_DataSource_SelectionChangeCommitted);

            string[] textItems = chParams.GetChParamTextItems();
            comboBox_CH3_DataSource.Items.Clear();
            comboBox_CH3_DataSource.Items.AddRange(textItems);
            // An id that is not in the parameter list gives a negative index, which leaves CH3
            // with no selection and a plain title.
            int index = chParams.ChParamIndex(oscChannel.DataSourceId);
            if (index >= 0)
                comboBox_CH3_DataSource.SelectedIndex = index;

            comboBox_CH3_DataSource.MouseEnter += new EventHandler(this.ComboBox_CH3_DataSource_MouseEnter);
            comboBox_CH3_DataSource.SelectionChangeCommitted += new EventHandler(this.ComboBox_CH3_DataSource_SelectionChangeCommitted);

            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndx);

            if (ch == null)
                return;

            label_CH3_Indicator.BackColor = ch.ChColor;
            label_CH3_Indicator.ForeColor = System.Drawing.Color.Black;

            label_CH3_Offset.Text = GetUiText("OSC_CH_VericalOffset");
            comboBox_CH3_Offset.MouseEnter -= new EventHandler(this.ComboBox_CH3_Offset_MouseEnter);
            comboBox_CH3_Offset.TextChanged -= new EventHandler(this.ComboBox_CH3_Offset_TextChanged);
            textItems = DriveOscHelper.GetChannelYOffsetItems();
            comboBox_CH3_Offset.Items.Clear();
            comboBox_CH3_Offset.Items.AddRange(textItems);
            // Uses the same format as the other channels: a positive offset gets a plus sign so
            // that it parses back unchanged.
            string offText = ch.YOffset.ToString();
            if (ch.YOffset > 0)
                offText = "+" + offText;
            comboBox_CH3_Offset.Text = offText;
            comboBox_CH3_Offset.MouseEnter += new EventHandler(this.ComboBox_CH3_Offset_MouseEnter);
            comboBox_CH3_Offset.TextChanged += new EventHandler(this.ComboBox_CH3_Offset_TextChanged);

            label_CH3_Scale.Text = GetUiText("OSC_CH_VericalScale");
            comboBox_CH3_Scale.MouseEnter -= new EventHandler(this.ComboBox_CH3_Scale_MouseEnter);
            comboBox_CH3_Scale.TextChanged -= new EventHandler(this.ComboBox_CH3_Scale_TextChanged);
            textItems = DriveOscHelper.GetChannelYScaleItems();
            comboBox_CH3_Scale.Items.Clear();
            comboBox_CH3_Scale.Items.AddRange(textItems);
            // As with the other channels, the scale text is written even when it is not positive.
            comboBox_CH3_Scale.Text = ch.YScale.ToString();
            comboBox_CH3_Scale.MouseEnter += new EventHandler(this.ComboBox_CH3_Scale_MouseEnter);
            comboBox_CH3_Scale.TextChanged += new EventHandler(this.ComboBox_CH3_Scale_TextChanged);

            checkBox_CH3_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            checkBox_CH3_CurveVisible.CheckedChanged -= new EventHandler(this.CheckBox_CH3_CurveVisible_CheckedChanged);
            // Checked means hidden for channel 3 as well.
            checkBox_CH3_CurveVisible.Checked = !ch.CurveIsVisible;
            checkBox_CH3_CurveVisible.CheckedChanged += new EventHandler(this.CheckBox_CH3_CurveVisible_CheckedChanged);

            expandablePanel_CH3_LoadTitleText();
        }

        /// <summary>
        /// Builds the channel 3 title with "3" after the localized channel word and appends the
        /// selected source when one exists.
        /// </summary>
        private void expandablePanel_CH3_LoadTitleText()
        {
            string title = GetUiText("OSC_CH_Channel") + "3";
            expandablePanel_CH3.TitleText = title;
            if (comboBox_CH3_DataSource.SelectedItem != null)
            {
                expandablePanel_CH3.TitleText = title + "： " + comboBox_CH3_DataSource.SelectedItem.ToString();
            }
        }

        private void ComboBox_CH3_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH3_DataSource.Focused)
                comboBox_CH3_DataSource.Focus();
        }

        private void ComboBox_CH3_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH3_Offset.Focused)
                comboBox_CH3_Offset.Focus();
        }

        private void ComboBox_CH3_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH3_Scale.Focused)
                comboBox_CH3_Scale.Focus();
        }

        /// <summary>
        /// Writes the chosen parameter's id into the run setup's channel at index 2.
        /// </summary>
        private void ComboBox_CH3_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
                return;
            DriveOscChParamManager chParams = theOscData_Active.ChParamManager;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup oscSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;
            int Idx = comboBox_CH3_DataSource.SelectedIndex;
            DriveOscChParam param = chParams.GetChParamByIdx(Idx);
            if (param == null)
                return;
            int chIndx = 2;

            DriveOscChannel ch = oscSetup.GetChannel(chIndx);
            if (ch == null)
                return;
            ch.DataSourceId = param.U32ID;
            expandablePanel_CH3_LoadTitleText();
            // Index 2 corresponds to trigger channel 3; only then is the trigger's data type
            // updated and its combo reloaded.
            if (trigerSetup.TrigerChannelNo == (chIndx + 1))
            {
                trigerSetup.TrigerChDataType = param.DataType;
                comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Pushes the given channel's offset into the CH3 combo with the plus-sign format and
        /// TextChanged detached.
        /// </summary>
        private void ComboxBox_CH3_Offset_ReloadText(DriveOscChannel ch)
        {
            comboBox_CH3_Offset.TextChanged -= new EventHandler(this.ComboBox_CH3_Offset_TextChanged);
            string offText = ch.YOffset.ToString();
            if (ch.YOffset > 0)
                offText = "+" + offText;
            comboBox_CH3_Offset.Text = offText;
            comboBox_CH3_Offset.TextChanged += new EventHandler(this.ComboBox_CH3_Offset_TextChanged);
        }

        /// <summary>
        /// Validates the channel 3 offset as an integer, marking bad text in dark orange, and
        /// stores a valid value at index 2 before redrawing.
        /// </summary>
        private void ComboBox_CH3_Offset_TextChanged(object sender, EventArgs e)
        {
            string text = comboBox_CH3_Offset.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_CH3_Offset.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            int offset = 0;
            if (!Int32.TryParse(text, out offset))
            {
                comboBox_CH3_Offset.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            comboBox_CH3_Offset.BackColor = System.Drawing.Color.White;

            int chIdx = 2;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (ch != null)
            {
                ch.YOffset = offset;
                graphPane_Show();
            }
        }

        /// <summary>
        /// Skips the write when YScale is zero or negative.
        /// </summary>
        private void ComboxBox_CH3_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0.0f)
            {
                comboBox_CH3_Scale.TextChanged -= new EventHandler(this.ComboBox_CH3_Scale_TextChanged);
                comboBox_CH3_Scale.Text = ch.YScale.ToString();
                comboBox_CH3_Scale.TextChanged += new EventHandler(this.ComboBox_CH3_Scale_TextChanged);
            }
        }

        /// <summary>
        /// Parses the channel 3 scale as a float and stores a valid value at index 2 before
        /// redrawing.
        /// </summary>
        private void ComboBox_CH3_Scale_TextChanged(object sender, EventArgs e)
        {
            string text = comboBox_CH3_Scale.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_CH3_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            float scale = 0;
            if (!Single.TryParse(text, out scale))
            {
                comboBox_CH3_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            // Values below 1e-12 are rejected, as for the other channels; "1e-13" parses but still
            // turns the box orange.
            if (scale < 1e-12f)
            {
                comboBox_CH3_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            comboBox_CH3_Scale.BackColor = System.Drawing.Color.White;

            int chIdx = 2;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (ch != null)
            {
                ch.YScale = scale;
                graphPane_Show();
            }
        }

        /// <summary>
        /// Stores the inverse of the CH3 checkbox in CurveIsVisible at index 2 and redraws; it does
        /// nothing without active data or without that channel.
        /// </summary>
        private void CheckBox_CH3_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
                return;

            int chIdx = 2;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (ch == null)
                return;
            ch.CurveIsVisible = !checkBox_CH3_CurveVisible.Checked;

            graphPane_Show();
        }

        #endregion
    } // 类：示波器界面
}
