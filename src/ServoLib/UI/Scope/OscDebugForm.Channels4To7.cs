/*
 * Binds the settings widgets of oscilloscope channels 4 to 7 on the debug form to the per-channel
 * objects of the active oscilloscope data, theOscData_Active. Each Load method fills one channel
 * panel. The data-source choices come from the channel parameter manager and the channel in
 * OscSetup_Run, while colour, vertical offset, vertical scale and visibility come from the channel
 * in OscSetup_Data. Event handlers check user edits, write them back into the same setup objects
 * and call graphPane_Show to redraw. A data-source change also updates the trigger data type when
 * that channel is the trigger channel. Handlers are detached around each programmatic text or
 * check change, so loading never feeds values back into the model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;


using DriveOscilloscope.DataX;


namespace ServoLib.UI.Scope
{
    public partial class OscDebugForm : Form
    {
        #region expandablePanel_CH4

        /// <summary>
        /// Writes CH4's YOffset into its combo box without running the TextChanged handler, so a
        /// reload doesn't re-parse the text and redraw. Positive values get an explicit plus sign:
        /// YOffset 3 shows "+3", 0 shows "0" and -2 shows "-2". int.TryParse accepts the leading
        /// plus, so the shown text parses back to the same value.
        /// </summary>
        private void ComboxBox_CH4_Offset_ReloadText(DriveOscChannel ch)
        {
            // Detach first, because setting Text below would otherwise raise TextChanged, store
            // the value back into the channel and redraw the graph.
            comboBox_CH4_Offset.TextChanged -= ComboBox_CH4_Offset_TextChanged;
            String yOffsetText = ch.YOffset.ToString();
            if (ch.YOffset > 0)
            {
                yOffsetText = "+" + yOffsetText;
            }
            comboBox_CH4_Offset.Text = yOffsetText;
            // Reattached only after Text is set, so later user edits are handled again.
            comboBox_CH4_Offset.TextChanged += ComboBox_CH4_Offset_TextChanged;
        }

        /// <summary>
        /// Runs on every change of CH4's offset text, including each keystroke. Blank or
        /// non-integer text turns the box dark orange and leaves YOffset unchanged. Valid text
        /// restores a white background, stores the integer in the OscSetup_Data channel and
        /// redraws. Example: typing "+" alone fails int.TryParse and marks the box orange; the next
        /// keystroke giving "+5" parses to 5 and is stored.
        /// </summary>
        private void ComboBox_CH4_Offset_TextChanged(object sender, EventArgs e)
        {
            string text = comboBox_CH4_Offset.Text;

            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_CH4_Offset.BackColor = Color.DarkOrange;
                return;
            }

            int offset = 0;

            // int.TryParse also fails for values outside the int range, so an overlong number is
            // marked the same way as letters.
            if (!int.TryParse(text, out offset))
            {
                comboBox_CH4_Offset.BackColor = Color.DarkOrange;
                return;
            }

            comboBox_CH4_Offset.BackColor = Color.White;

            // GetChannel takes a zero-based index, so channel 4 is index 3.
            int currChNum = 4 - 1;
            // Offset, scale and visibility are kept in OscSetup_Data. In this code OscSetup_Run
            // holds the data-source choice and the trigger setup.
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch = chsSetup.GetChannel(currChNum);
            // If there is no such channel, the text stays marked valid but nothing is stored or
            // redrawn.
            if (ch != null)
            {
                ch.YOffset = offset;
                graphPane_Show();
            }
        }

        /// <summary>
        /// Refreshes CH4's scale text from YScale with its TextChanged handler detached. Only a
        /// positive YScale is written. For 0 or a negative value the box keeps whatever text it
        /// already had.
        /// </summary>
        private void ComboxBox_CH4_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0)
            {
                comboBox_CH4_Scale.TextChanged -= ComboBox_CH4_Scale_TextChanged;
                comboBox_CH4_Scale.Text = ch.YScale.ToString();
                comboBox_CH4_Scale.TextChanged += ComboBox_CH4_Scale_TextChanged;
            }
        }

        /// <summary>
        /// Checks CH4's scale text on each edit. Blank, unparsable, zero, negative or tiny values
        /// mark the box dark orange and leave YScale unchanged. float.TryParse uses the current
        /// culture, so the decimal separator follows system settings: "0.5" parses to 0.5 where the
        /// separator is a period. A valid value is stored in the OscSetup_Data channel and the
        /// graph is redrawn.
        /// </summary>
        private void ComboBox_CH4_Scale_TextChanged(object sender, EventArgs e)
        {
            string text = comboBox_CH4_Scale.Text;

            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_CH4_Scale.BackColor = Color.DarkOrange;
                return;
            }

            float scale = 0.0f;

            if (!float.TryParse(text, out scale))
            {
                comboBox_CH4_Scale.BackColor = Color.DarkOrange;
                return;
            }

            // This lower bound rejects zero and negatives along with values too small to use:
            // 1e-13 is refused, 1e-12 is accepted.
            if (scale < 1e-12f)
            {
                comboBox_CH4_Scale.BackColor = Color.DarkOrange;
                return;
            }

            comboBox_CH4_Scale.BackColor = Color.White;

            int currChNum = 4 - 1;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch = chsSetup.GetChannel(currChNum);
            if (ch != null)
            {
                ch.YScale = scale;
                graphPane_Show();
            }
        }

        /// <summary>
        /// The check box is inverted relative to the model: checked means the curve is hidden, so
        /// CurveIsVisible gets the negation of Checked. The load methods set Checked to the
        /// negation of CurveIsVisible, so the two stay consistent.
        /// </summary>
        private void CheckBox_CH4_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            // Returns quietly when there is no active data, so toggling the box then has no effect
            // on any channel.
            if (theOscData_Active == null) return;

            int currChNum = 4 - 1;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel currCh = chsSetup.GetChannel(currChNum);
            if (currCh == null) return;

            currCh.CurveIsVisible = !checkBox_CH4_CurveVisible.Checked;
            graphPane_Show();
        }
        #endregion

        #region expandablePanel_CH5

        /// <summary>
        /// Fills every widget of the CH5 panel from the active data. It returns without touching
        /// anything if there is no active data or no channel 5 in OscSetup_Run. If OscSetup_Data
        /// lacks channel 5, only the data-source list is filled. Each widget is refilled with its
        /// handlers detached and reattached afterwards, so loading doesn't count as a user edit. It
        /// ends by rebuilding the panel title from the selected data source.
        /// </summary>
        private void expandablePanel_CH5_Load()
        {
            if (theOscData_Active == null)
            {
                return;
            }

            int currChNum = 5 - 1;
            DriveOscChParamManager chParamMgr = theOscData_Active.ChParamManager;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;
            DriveOscChannel ch = chsSetup.GetChannel(currChNum);
            if (ch == null)
            {
                return;
            }

            // Both handlers stay detached while the item list is rebuilt and SelectedIndex is set.
            // They are reattached once the combo box shows the channel's current source.
            comboBox_CH5_DataSource.MouseEnter -= ComboBox_CH5_DataSource_MouseEnter;
            comboBox_CH5_DataSource.SelectionChangeCommitted -= ComboBox_CH5_DataSource_SelectionChangeCommitted;

            string[] items = chParamMgr.GetChParamTextItems();
            // Clearing the items also clears the selection. If ChParamIndex finds no match (a
            // negative result), the combo box stays unselected and the title shows only the
            // channel name.
            comboBox_CH5_DataSource.Items.Clear();
            comboBox_CH5_DataSource.Items.AddRange(items);
            // The list is built from the manager's own item order, so the manager's index for the
            // channel's DataSourceId is also the combo index.
            int newSelectedIndex = chParamMgr.ChParamIndex(ch.DataSourceId);
            if (newSelectedIndex >= 0)
            {
                comboBox_CH5_DataSource.SelectedIndex = newSelectedIndex;
            }

            comboBox_CH5_DataSource.MouseEnter += ComboBox_CH5_DataSource_MouseEnter;
            comboBox_CH5_DataSource.SelectionChangeCommitted += ComboBox_CH5_DataSource_SelectionChangeCommitted;

            // Display settings are read from the OscSetup_Data channel, which is a separate object
            // from the OscSetup_Run channel used above for the data source.
            DriveOscChannelsSetup chsSetup_ = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch_ = chsSetup_.GetChannel(currChNum);
            if (ch_ == null)
            {
                return;
            }

            // The indicator label shows the channel's curve colour behind black text.
            label_CH5_Indicator.BackColor = ch_.ChColor;
            label_CH5_Indicator.ForeColor = Color.Black;

            label_CH5_Offset.Text = GetUiText("OSC_CH_VericalOffset");

            comboBox_CH5_Offset.MouseEnter -= ComboBox_CH5_Offset_MouseEnter;
            comboBox_CH5_Offset.TextChanged -= ComboBox_CH5_Offset_TextChanged;

            // Preset offsets from DriveOscHelper only fill the drop-down. Text is then set
            // directly, so a value that isn't in the list still shows.
            items = DriveOscHelper.GetChannelYOffsetItems();
            comboBox_CH5_Offset.Items.Clear();
            comboBox_CH5_Offset.Items.AddRange(items);
            // Uses the same plus-sign formatting as the reload method, so a positive offset such
            // as 3 reads "+3" and parses back unchanged.
            String yOffsetText = ch_.YOffset.ToString();
            if (ch_.YOffset > 0)
            {
                yOffsetText = "+" + yOffsetText;
            }
            comboBox_CH5_Offset.Text = yOffsetText;

            comboBox_CH5_Offset.MouseEnter += ComboBox_CH5_Offset_MouseEnter;
            comboBox_CH5_Offset.TextChanged += ComboBox_CH5_Offset_TextChanged;

            label_CH5_Scale.Text = GetUiText("OSC_CH_VericalScale");

            comboBox_CH5_Scale.MouseEnter -= ComboBox_CH5_Scale_MouseEnter;
            comboBox_CH5_Scale.TextChanged -= ComboBox_CH5_Scale_TextChanged;

            items = DriveOscHelper.GetChannelYScaleItems();
            comboBox_CH5_Scale.Items.Clear();
            comboBox_CH5_Scale.Items.AddRange(items);
            // Written whatever its value, unlike the reload method, which skips a non-positive
            // YScale. With TextChanged detached, no check runs here and the background colour is
            // left as it was.
            comboBox_CH5_Scale.Text = ch_.YScale.ToString();

            comboBox_CH5_Scale.MouseEnter += ComboBox_CH5_Scale_MouseEnter;
            comboBox_CH5_Scale.TextChanged += ComboBox_CH5_Scale_TextChanged;

            checkBox_CH5_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");

            checkBox_CH5_CurveVisible.CheckedChanged -= CheckBox_CH5_CurveVisible_CheckedChanged;
            // Inverted: the box is checked when the curve is hidden.
            checkBox_CH5_CurveVisible.Checked = !ch_.CurveIsVisible;
            checkBox_CH5_CurveVisible.CheckedChanged += CheckBox_CH5_CurveVisible_CheckedChanged;

            expandablePanel_CH5_LoadTitleText();
        }

        /// <summary>
        /// The title is the localised "OSC_CH_Channel" text plus "5", followed by a full-width
        /// colon, a space and the selected data source when there is one. Setting the plain title
        /// first means a panel with no selection drops any earlier data-source suffix.
        /// </summary>
        private void expandablePanel_CH5_LoadTitleText()
        {
            string text = GetUiText("OSC_CH_Channel") + "5";
            expandablePanel_CH5.TitleText = text;

            if (comboBox_CH5_DataSource.SelectedItem != null)
            {
                expandablePanel_CH5.TitleText = text + "： " + comboBox_CH5_DataSource.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Gives the data-source combo box focus as soon as the pointer enters it, so keyboard
        /// input goes to it without a click. The offset and scale handlers below do the same for
        /// their boxes.
        /// </summary>
        private void ComboBox_CH5_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH5_DataSource.Focused)
            {
                comboBox_CH5_DataSource.Focus();
            }
        }

        private void ComboBox_CH5_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH5_Offset.Focused)
            {
                comboBox_CH5_Offset.Focus();
            }
        }

        private void ComboBox_CH5_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH5_Scale.Focused)
            {
                comboBox_CH5_Scale.Focus();
            }
        }

        /// <summary>
        /// Runs when the user commits a choice in CH5's data-source list; SelectedIndex changes
        /// made in code don't raise it. It maps the selected index to a channel parameter, stores
        /// that parameter's U32ID as the DataSourceId of the OscSetup_Run channel and refreshes the
        /// title. If this channel is also the trigger channel, the trigger data type follows the
        /// new parameter and the trigger data-type combo is reloaded.
        /// </summary>
        private void ComboBox_CH5_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null) return;

            DriveOscChParamManager chParamMgr = theOscData_Active.ChParamManager;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;

            int idx = comboBox_CH5_DataSource.SelectedIndex;
            DriveOscChParam item = chParamMgr.GetChParamByIdx(idx);
            // If GetChParamByIdx yields no parameter for the index, the handler ends and the
            // channel keeps its old source.
            if (item == null) return;

            // Zero-based index of channel 5, written as 4 here where the other handlers write 5 -
            // 1.
            int currChNum = 4;
            DriveOscChannel currCh = chsSetup.GetChannel(currChNum);
            if (currCh == null) return;

            currCh.DataSourceId = item.U32ID;
            expandablePanel_CH5_LoadTitleText();

            // TrigerChannelNo is compared one-based, hence the +1: index 4 matches trigger channel
            // 5. This matters because the trigger data type must match the signal it watches.
            if (trigerSetup.TrigerChannelNo == currChNum + 1)
            {
                trigerSetup.TrigerChDataType = item.DataType;
                comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Channel 5 version of the offset reload. It detaches TextChanged, writes YOffset with a
        /// plus sign for positive values (4 gives "+4") and reattaches the handler.
        /// </summary>
        private void ComboxBox_CH5_Offset_ReloadText(DriveOscChannel ch)
        {
            comboBox_CH5_Offset.TextChanged -= ComboBox_CH5_Offset_TextChanged;
            String yOffsetText = ch.YOffset.ToString();
            if (ch.YOffset > 0)
            {
                yOffsetText = "+" + yOffsetText;
            }
            comboBox_CH5_Offset.Text = yOffsetText;
            comboBox_CH5_Offset.TextChanged += ComboBox_CH5_Offset_TextChanged;
        }

        /// <summary>
        /// Channel 5 offset editor. Blank or non-integer text marks the box dark orange and changes
        /// nothing. A valid integer turns the box white, is stored as YOffset of OscSetup_Data
        /// channel index 4, and the graph is redrawn.
        /// </summary>
        private void ComboBox_CH5_Offset_TextChanged(object sender, EventArgs e)
        {
            string text = comboBox_CH5_Offset.Text;

            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_CH5_Offset.BackColor = Color.DarkOrange;
                return;
            }

            int offset = 0;

            if (!int.TryParse(text, out offset))
            {
                comboBox_CH5_Offset.BackColor = Color.DarkOrange;
                return;
            }

            comboBox_CH5_Offset.BackColor = Color.White;

            int currChNum = 5 - 1;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch = chsSetup.GetChannel(currChNum);
            if (ch != null)
            {
                ch.YOffset = offset;
                graphPane_Show();
            }
        }

        /// <summary>
        /// Rewrites channel 5's scale text only when YScale is positive, with TextChanged detached
        /// so no check or redraw runs.
        /// </summary>
        private void ComboxBox_CH5_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0)
            {
                comboBox_CH5_Scale.TextChanged -= ComboBox_CH5_Scale_TextChanged;
                comboBox_CH5_Scale.Text = ch.YScale.ToString();
                comboBox_CH5_Scale.TextChanged += ComboBox_CH5_Scale_TextChanged;
            }
        }

        /// <summary>
        /// Channel 5 scale editor. Text must parse as a float in the current culture and be at
        /// least 1e-12. Otherwise the box turns dark orange and YScale is kept. An accepted value
        /// such as 2.5 is stored and the graph is redrawn.
        /// </summary>
        private void ComboBox_CH5_Scale_TextChanged(object sender, EventArgs e)
        {
            string text = comboBox_CH5_Scale.Text;

            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_CH5_Scale.BackColor = Color.DarkOrange;
                return;
            }

            float scale = 0.0f;

            if (!float.TryParse(text, out scale))
            {
                comboBox_CH5_Scale.BackColor = Color.DarkOrange;
                return;
            }

            // Zero and negative scales fail here, so a stored YScale set through this handler is
            // always at least 1e-12.
            if (scale < 1e-12f)
            {
                comboBox_CH5_Scale.BackColor = Color.DarkOrange;
                return;
            }

            comboBox_CH5_Scale.BackColor = Color.White;

            int currChNum = 5 - 1;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch = chsSetup.GetChannel(currChNum);
            if (ch != null)
            {
                ch.YScale = scale;
                graphPane_Show();
            }
        }

        /// <summary>
        /// Checked means hidden: checking the box sets CurveIsVisible to false on the OscSetup_Data
        /// channel and redraws. Does nothing without active data or channel 5.
        /// </summary>
        private void CheckBox_CH5_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null) return;

            int currChNum = 5 - 1;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel currCh = chsSetup.GetChannel(currChNum);
            if (currCh == null) return;

            currCh.CurveIsVisible = !checkBox_CH5_CurveVisible.Checked;
            graphPane_Show();
        }
        #endregion

        #region expandablePanel_CH6

        /// <summary>
        /// Loads the CH6 panel the same way as the CH5 loader, with channel index 5. Missing active
        /// data or a missing Run channel leaves the panel as it was. A missing Data channel stops
        /// the load after the data-source list.
        /// </summary>
        private void expandablePanel_CH6_Load()
        {
            if (theOscData_Active == null)
            {
                return;
            }

            int currChNum = 6 - 1;
            DriveOscChParamManager chParamMgr = theOscData_Active.ChParamManager;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;
            DriveOscChannel ch = chsSetup.GetChannel(currChNum);
            if (ch == null)
            {
                return;
            }

            comboBox_CH6_DataSource.MouseEnter -= ComboBox_CH6_DataSource_MouseEnter;
            comboBox_CH6_DataSource.SelectionChangeCommitted -= ComboBox_CH6_DataSource_SelectionChangeCommitted;

            string[] items = chParamMgr.GetChParamTextItems();
            comboBox_CH6_DataSource.Items.Clear();
            comboBox_CH6_DataSource.Items.AddRange(items);
            // A negative index means the stored DataSourceId isn't in the manager's list; the
            // combo then stays unselected after Items.Clear.
            int newSelectedIndex = chParamMgr.ChParamIndex(ch.DataSourceId);
            if (newSelectedIndex >= 0)
            {
                comboBox_CH6_DataSource.SelectedIndex = newSelectedIndex;
            }

            comboBox_CH6_DataSource.MouseEnter += ComboBox_CH6_DataSource_MouseEnter;
            comboBox_CH6_DataSource.SelectionChangeCommitted += ComboBox_CH6_DataSource_SelectionChangeCommitted;

            // Colour, offset, scale and visibility come from the OscSetup_Data channel, unlike the
            // data source above.
            DriveOscChannelsSetup chsSetup_ = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch_ = chsSetup_.GetChannel(currChNum);
            if (ch_ == null)
            {
                return;
            }

            label_CH6_Indicator.BackColor = ch_.ChColor;
            label_CH6_Indicator.ForeColor = Color.Black;

            label_CH6_Offset.Text = GetUiText("OSC_CH_VericalOffset");

            comboBox_CH6_Offset.MouseEnter -= ComboBox_CH6_Offset_MouseEnter;
            comboBox_CH6_Offset.TextChanged -= ComboBox_CH6_Offset_TextChanged;

            items = DriveOscHelper.GetChannelYOffsetItems();
            comboBox_CH6_Offset.Items.Clear();
            comboBox_CH6_Offset.Items.AddRange(items);
            // Positive offsets get a plus sign, e.g. 7 becomes "+7", matching what the offset
            // handler accepts.
            String yOffsetText = ch_.YOffset.ToString();
            if (ch_.YOffset > 0)
            {
                yOffsetText = "+" + yOffsetText;
            }
            comboBox_CH6_Offset.Text = yOffsetText;

            comboBox_CH6_Offset.MouseEnter += ComboBox_CH6_Offset_MouseEnter;
            comboBox_CH6_Offset.TextChanged += ComboBox_CH6_Offset_TextChanged;

            label_CH6_Scale.Text = GetUiText("OSC_CH_VericalScale");

            comboBox_CH6_Scale.MouseEnter -= ComboBox_CH6_Scale_MouseEnter;
            comboBox_CH6_Scale.TextChanged -= ComboBox_CH6_Scale_TextChanged;

            items = DriveOscHelper.GetChannelYScaleItems();
            comboBox_CH6_Scale.Items.Clear();
            comboBox_CH6_Scale.Items.AddRange(items);
            // Set directly, even for a non-positive YScale, while the scale handler is detached.
            comboBox_CH6_Scale.Text = ch_.YScale.ToString();

            comboBox_CH6_Scale.MouseEnter += ComboBox_CH6_Scale_MouseEnter;
            comboBox_CH6_Scale.TextChanged += ComboBox_CH6_Scale_TextChanged;

            checkBox_CH6_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");

            checkBox_CH6_CurveVisible.CheckedChanged -= CheckBox_CH6_CurveVisible_CheckedChanged;
            // Checked is the negation of CurveIsVisible, so a hidden curve shows as a checked box.
            checkBox_CH6_CurveVisible.Checked = !ch_.CurveIsVisible;
            checkBox_CH6_CurveVisible.CheckedChanged += CheckBox_CH6_CurveVisible_CheckedChanged;

            expandablePanel_CH6_LoadTitleText();
        }

        /// <summary>
        /// Builds "&lt;channel text&gt;6", then appends a full-width colon and the selected source
        /// name if the data-source combo has a selection.
        /// </summary>
        private void expandablePanel_CH6_LoadTitleText()
        {
            string text = GetUiText("OSC_CH_Channel") + "6";
            expandablePanel_CH6.TitleText = text;

            if (comboBox_CH6_DataSource.SelectedItem != null)
            {
                expandablePanel_CH6.TitleText = text + "： " + comboBox_CH6_DataSource.SelectedItem.ToString();
            }
        }

        private void ComboBox_CH6_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH6_DataSource.Focused)
            {
                comboBox_CH6_DataSource.Focus();
            }
        }

        private void ComboBox_CH6_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH6_Offset.Focused)
            {
                comboBox_CH6_Offset.Focus();
            }
        }

        private void ComboBox_CH6_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH6_Scale.Focused)
            {
                comboBox_CH6_Scale.Focus();
            }
        }

        /// <summary>
        /// User-committed data-source change for CH6. It stores the chosen parameter's U32ID on
        /// OscSetup_Run channel index 5 and refreshes the title. It also copies the parameter's
        /// DataType into the trigger setup when trigger channel 6 is this channel.
        /// </summary>
        private void ComboBox_CH6_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null) return;

            DriveOscChParamManager chParamMgr = theOscData_Active.ChParamManager;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;

            int idx = comboBox_CH6_DataSource.SelectedIndex;
            DriveOscChParam item = chParamMgr.GetChParamByIdx(idx);
            if (item == null) return;

            // Zero-based index for channel 6.
            int currChNum = 5;
            DriveOscChannel currCh = chsSetup.GetChannel(currChNum);
            if (currCh == null) return;

            currCh.DataSourceId = item.U32ID;
            expandablePanel_CH6_LoadTitleText();

            // One-based comparison: index 5 plus 1 equals trigger channel number 6.
            if (trigerSetup.TrigerChannelNo == currChNum + 1)
            {
                trigerSetup.TrigerChDataType = item.DataType;
                comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Channel 6 offset reload, with TextChanged detached so writing the formatted YOffset
        /// doesn't store it back and redraw.
        /// </summary>
        private void ComboxBox_CH6_Offset_ReloadText(DriveOscChannel ch)
        {
            comboBox_CH6_Offset.TextChanged -= ComboBox_CH6_Offset_TextChanged;
            String yOffsetText = ch.YOffset.ToString();
            if (ch.YOffset > 0)
            {
                yOffsetText = "+" + yOffsetText;
            }
            comboBox_CH6_Offset.Text = yOffsetText;
            comboBox_CH6_Offset.TextChanged += ComboBox_CH6_Offset_TextChanged;
        }

        /// <summary>
        /// Channel 6 offset editor. Only text that int.TryParse accepts is stored, e.g. "-10" sets
        /// YOffset to -10. Anything else marks the box dark orange.
        /// </summary>
        private void ComboBox_CH6_Offset_TextChanged(object sender, EventArgs e)
        {
            string text = comboBox_CH6_Offset.Text;

            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_CH6_Offset.BackColor = Color.DarkOrange;
                return;
            }

            int offset = 0;

            if (!int.TryParse(text, out offset))
            {
                comboBox_CH6_Offset.BackColor = Color.DarkOrange;
                return;
            }

            comboBox_CH6_Offset.BackColor = Color.White;

            int currChNum = 6 - 1;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch = chsSetup.GetChannel(currChNum);
            if (ch != null)
            {
                ch.YOffset = offset;
                graphPane_Show();
            }
        }

        /// <summary>
        /// Skips the rewrite when YScale is zero or negative, leaving the current text.
        /// </summary>
        private void ComboxBox_CH6_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0)
            {
                comboBox_CH6_Scale.TextChanged -= ComboBox_CH6_Scale_TextChanged;
                comboBox_CH6_Scale.Text = ch.YScale.ToString();
                comboBox_CH6_Scale.TextChanged += ComboBox_CH6_Scale_TextChanged;
            }
        }

        /// <summary>
        /// Channel 6 scale editor. It rejects blank text, unparsable text and values below 1e-12 by
        /// colouring the box dark orange; it stores valid values and redraws.
        /// </summary>
        private void ComboBox_CH6_Scale_TextChanged(object sender, EventArgs e)
        {
            string text = comboBox_CH6_Scale.Text;

            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_CH6_Scale.BackColor = Color.DarkOrange;
                return;
            }

            float scale = 0.0f;

            if (!float.TryParse(text, out scale))
            {
                comboBox_CH6_Scale.BackColor = Color.DarkOrange;
                return;
            }

            // 0.0 and any negative value fall below this bound and are refused.
            if (scale < 1e-12f)
            {
                comboBox_CH6_Scale.BackColor = Color.DarkOrange;
                return;
            }
            
            comboBox_CH6_Scale.BackColor = Color.White;

            int currChNum = 6 - 1;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch = chsSetup.GetChannel(currChNum);
            if (ch != null)
            {
                ch.YScale = scale;
                graphPane_Show();
            }
        }

        /// <summary>
        /// Inverted mapping again: CurveIsVisible becomes true only when the box is unchecked.
        /// </summary>
        private void CheckBox_CH6_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null) return;

            int currChNum = 6 - 1;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel currCh = chsSetup.GetChannel(currChNum);
            if (currCh == null) return;

            currCh.CurveIsVisible = !checkBox_CH6_CurveVisible.Checked;
            graphPane_Show();
        }
        #endregion

        #region expandablePanel_CH7

        /// <summary>
        /// Loads the CH7 panel with channel index 6. The data-source list comes from OscSetup_Run,
        /// and the indicator colour, offset, scale and visibility come from OscSetup_Data. Handlers
        /// are detached during each write.
        /// </summary>
        private void expandablePanel_CH7_Load()
        {
            if (theOscData_Active == null)
            {
                return;
            }

            int currChNum = 7 - 1;
            DriveOscChParamManager chParamMgr = theOscData_Active.ChParamManager;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;
            DriveOscChannel ch = chsSetup.GetChannel(currChNum);
            if (ch == null)
            {
                return;
            }

            comboBox_CH7_DataSource.MouseEnter -= ComboBox_CH7_DataSource_MouseEnter;
            comboBox_CH7_DataSource.SelectionChangeCommitted -= ComboBox_CH7_DataSource_SelectionChangeCommitted;

            string[] items = chParamMgr.GetChParamTextItems();
            comboBox_CH7_DataSource.Items.Clear();
            comboBox_CH7_DataSource.Items.AddRange(items);
            // ChParamIndex maps the stored DataSourceId to its position in the item list; a
            // negative result leaves nothing selected.
            int newSelectedIndex = chParamMgr.ChParamIndex(ch.DataSourceId);
            if (newSelectedIndex >= 0)
            {
                comboBox_CH7_DataSource.SelectedIndex = newSelectedIndex;
            }

            comboBox_CH7_DataSource.MouseEnter += ComboBox_CH7_DataSource_MouseEnter;
            comboBox_CH7_DataSource.SelectionChangeCommitted += ComboBox_CH7_DataSource_SelectionChangeCommitted;

            // Reads the display settings from OscSetup_Data channel index 6, a different object
            // from the Run channel above.
            DriveOscChannelsSetup chsSetup_ = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch_ = chsSetup_.GetChannel(currChNum);
            if (ch_ == null)
            {
                return;
            }

            label_CH7_Indicator.BackColor = ch_.ChColor;
            label_CH7_Indicator.ForeColor = Color.Black;

            label_CH7_Offset.Text = GetUiText("OSC_CH_VericalOffset");

            comboBox_CH7_Offset.MouseEnter -= ComboBox_CH7_Offset_MouseEnter;
            comboBox_CH7_Offset.TextChanged -= ComboBox_CH7_Offset_TextChanged;

            items = DriveOscHelper.GetChannelYOffsetItems();
            comboBox_CH7_Offset.Items.Clear();
            comboBox_CH7_Offset.Items.AddRange(items);
            // A positive offset is prefixed with "+", e.g. 12 shows "+12"; zero and negatives use
            // plain ToString.
            String yOffsetText = ch_.YOffset.ToString();
            if (ch_.YOffset > 0)
            {
                yOffsetText = "+" + yOffsetText;
            }
            comboBox_CH7_Offset.Text = yOffsetText;

            comboBox_CH7_Offset.MouseEnter += ComboBox_CH7_Offset_MouseEnter;
            comboBox_CH7_Offset.TextChanged += ComboBox_CH7_Offset_TextChanged;

            label_CH7_Scale.Text = GetUiText("OSC_CH_VericalScale");

            comboBox_CH7_Scale.MouseEnter -= ComboBox_CH7_Scale_MouseEnter;
            comboBox_CH7_Scale.TextChanged -= ComboBox_CH7_Scale_TextChanged;

            items = DriveOscHelper.GetChannelYScaleItems();
            comboBox_CH7_Scale.Items.Clear();
            comboBox_CH7_Scale.Items.AddRange(items);
            comboBox_CH7_Scale.Text = ch_.YScale.ToString();

            comboBox_CH7_Scale.MouseEnter += ComboBox_CH7_Scale_MouseEnter;
            comboBox_CH7_Scale.TextChanged += ComboBox_CH7_Scale_TextChanged;

            checkBox_CH7_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");

            checkBox_CH7_CurveVisible.CheckedChanged -= CheckBox_CH7_CurveVisible_CheckedChanged;
            // A checked box means the curve is hidden.
            checkBox_CH7_CurveVisible.Checked = !ch_.CurveIsVisible;
            checkBox_CH7_CurveVisible.CheckedChanged += CheckBox_CH7_CurveVisible_CheckedChanged;

            expandablePanel_CH7_LoadTitleText();
        }

        /// <summary>
        /// With a selection the title becomes channel text, "7", a full-width colon, a space and
        /// the source name. Without one it is channel text and "7" only.
        /// </summary>
        private void expandablePanel_CH7_LoadTitleText()
        {
            string text = GetUiText("OSC_CH_Channel") + "7";
            expandablePanel_CH7.TitleText = text;

            if (comboBox_CH7_DataSource.SelectedItem != null)
            {
                expandablePanel_CH7.TitleText = text + "： " + comboBox_CH7_DataSource.SelectedItem.ToString();
            }
        }

        private void ComboBox_CH7_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH7_DataSource.Focused)
            {
                comboBox_CH7_DataSource.Focus();
            }
        }

        private void ComboBox_CH7_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH7_Offset.Focused)
            {
                comboBox_CH7_Offset.Focus();
            }
        }

        private void ComboBox_CH7_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH7_Scale.Focused)
            {
                comboBox_CH7_Scale.Focus();
            }
        }

        /// <summary>
        /// Handles a committed CH7 data-source choice. It sets DataSourceId on OscSetup_Run channel
        /// index 6, refreshes the title, and syncs the trigger data type if trigger channel 7 is
        /// selected.
        /// </summary>
        private void ComboBox_CH7_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null) return;

            DriveOscChParamManager chParamMgr = theOscData_Active.ChParamManager;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;

            int idx = comboBox_CH7_DataSource.SelectedIndex;
            DriveOscChParam item = chParamMgr.GetChParamByIdx(idx);
            if (item == null) return;

            // Zero-based index for channel 7.
            int currChNum = 6;
            DriveOscChannel currCh = chsSetup.GetChannel(currChNum);
            if (currCh == null) return;

            currCh.DataSourceId = item.U32ID;
            expandablePanel_CH7_LoadTitleText();

            // TrigerChannelNo is one-based, so index 6 corresponds to trigger channel 7.
            if (trigerSetup.TrigerChannelNo == currChNum + 1)
            {
                trigerSetup.TrigerChDataType = item.DataType;
                comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Channel 7 offset reload. It detaches TextChanged, writes YOffset with a plus sign for
        /// positive values (1 gives "+1") and reattaches the handler so user edits are handled
        /// again.
        /// </summary>
        private void ComboxBox_CH7_Offset_ReloadText(DriveOscChannel ch)
        {
            comboBox_CH7_Offset.TextChanged -= ComboBox_CH7_Offset_TextChanged;
            String yOffsetText = ch.YOffset.ToString();
            if (ch.YOffset > 0)
            {
                yOffsetText = "+" + yOffsetText;
            }
            comboBox_CH7_Offset.Text = yOffsetText;
            comboBox_CH7_Offset.TextChanged += ComboBox_CH7_Offset_TextChanged;
        }
        #endregion
    }
}
