/*
 * Shows and edits the settings of oscilloscope channels 4, 5 and 6 (zero-based indexes 3, 4 and
 * 5), with one identical set of methods per channel. Each load method reads the active data set
 * and fills that channel's data-source list, offset and scale combos, visibility checkbox and
 * panel title, detaching each control's handlers while it writes so loading raises no edits. A
 * data-source choice is stored in the run setup's channel and may also change the trigger's data
 * type. Offset, scale and visibility edits are stored in the data setup's channel and followed by
 * graphPane_Show. The ReloadText helpers rewrite one combo from a channel without triggering its
 * TextChanged handler.
 */
using System;
using System.Windows.Forms;

using DriveOscilloscope.DataX;

namespace DriveOscilloscope.UI.FormsX
{
    public partial class TrigerOscForm : System.Windows.Forms.Form
    {
        #region 通道控件

        /// <summary>
        /// 加载CH4通道Indicator
        /// </summary>
        void expandablePanel_CH4_Load()
        {
            // Without an active data set the panel is left showing whatever it held before.
            if (theOscData_Active == null) { return; }

            // Zero-based channel index; index 3 is the panel titled "4" and the trigger channel
            // number 4 checked in the selection handler.
            int chIndex = 3;

            DriveOscChParamManager chParamManager = theOscData_Active.ChParamManager;
            // The data source comes from the run setup, while colour, offset, scale and visibility
            // come from the data setup further down; if the run channel is missing, none of the
            // panel's controls are updated.
            DriveOscChannel ch = theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(chIndex);
            if (ch == null) { return; }

            #region 数据源

            // Handlers are detached before the list is rebuilt and re-attached after, so filling
            // the combo is not treated as a user choice; removing a delegate that is not attached
            // does nothing, so repeated loads never subscribe a handler twice.
            comboBox_CH4_DataSource.MouseEnter -= new EventHandler(ComboBox_CH4_DataSource_MouseEnter);
            comboBox_CH4_DataSource.SelectionChangeCommitted -= new EventHandler(ComboBox_CH4_DataSource_SelectionChangeCommitted);

            // Item positions in this list are used as parameter indexes both by ChParamIndex below
            // and by GetChParamByIdx in the selection handler, so all three must agree on one
            // order.
            string[] comboxItems = chParamManager.GetChParamTextItems();

            comboBox_CH4_DataSource.Items.Clear();
            comboBox_CH4_DataSource.Items.AddRange(comboxItems);

            int itemIndex = chParamManager.ChParamIndex(ch.DataSourceId);
            // A negative index (source id not found) leaves the combo with no selection after
            // Clear, and the title then shows only the channel name.
            if (itemIndex >= 0) { comboBox_CH4_DataSource.SelectedIndex = itemIndex; }

            comboBox_CH4_DataSource.MouseEnter += new EventHandler(ComboBox_CH4_DataSource_MouseEnter);
            comboBox_CH4_DataSource.SelectionChangeCommitted += new EventHandler(ComboBox_CH4_DataSource_SelectionChangeCommitted); 

            #endregion

            // View settings are taken from the data setup, the same setup the offset, scale and
            // visibility handlers write to.
            DriveOscChannel ch_view = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndex);
            if (ch_view == null) { return; }

            label_CH4_Indicator.BackColor = ch_view.ChColor;
            label_CH4_Indicator.ForeColor = System.Drawing.Color.Black;

            #region ch Offset

            label_CH4_Offset.Text = GetUiText("OSC_CH_VericalOffset");

            comboBox_CH4_Offset.MouseEnter -= new EventHandler(ComboBox_CH4_Offset_MouseEnter);
            comboBox_CH4_Offset.TextChanged -= new EventHandler(ComboBox_CH4_Offset_TextChanged);

            comboxItems = DriveOscHelper.GetChannelYOffsetItems();

            comboBox_CH4_Offset.Items.Clear();
            comboBox_CH4_Offset.Items.AddRange(comboxItems);

            // Positive offsets get an explicit sign: 5 shows as "+5", -3 as "-3" and 0 as "0";
            // int.TryParse in the TextChanged handler accepts the leading plus.
            string strOffset = ch_view.YOffset.ToString();
            if (ch_view.YOffset > 0) { strOffset = "+" + strOffset; }

            // TextChanged is detached at this point, so writing the text neither re-stores the
            // offset nor redraws the graph.
            comboBox_CH4_Offset.Text = strOffset;

            comboBox_CH4_Offset.MouseEnter += new EventHandler(ComboBox_CH4_Offset_MouseEnter);
            comboBox_CH4_Offset.TextChanged += new EventHandler(ComboBox_CH4_Offset_TextChanged); 

            #endregion

            #region 垂直Scale

            label_CH4_Scale.Text = GetUiText("OSC_CH_VericalScale");

            comboBox_CH4_Scale.MouseEnter -= new EventHandler(ComboBox_CH4_Scale_MouseEnter);
            comboBox_CH4_Scale.TextChanged -= new EventHandler(ComboBox_CH4_Scale_TextChanged);

            comboxItems = DriveOscHelper.GetChannelYScaleItems();

            comboBox_CH4_Scale.Items.Clear();
            comboBox_CH4_Scale.Items.AddRange(comboxItems);

            // The scale is shown as stored, without the positivity check that
            // ComboxBox_CH4_Scale_ReloadText applies.
            comboBox_CH4_Scale.Text = ch_view.YScale.ToString();

            comboBox_CH4_Scale.MouseEnter += new EventHandler(ComboBox_CH4_Scale_MouseEnter);
            comboBox_CH4_Scale.TextChanged += new EventHandler(ComboBox_CH4_Scale_TextChanged); 

            #endregion

            #region 曲线是否显示

            checkBox_CH4_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            checkBox_CH4_CurveVisible.CheckedChanged -= new EventHandler(CheckBox_CH4_CurveVisible_CheckedChanged);

            // The checkbox is inverted: a visible curve leaves it unchecked and a hidden curve
            // checks it.
            checkBox_CH4_CurveVisible.Checked = !ch_view.CurveIsVisible;

            checkBox_CH4_CurveVisible.CheckedChanged += new EventHandler(CheckBox_CH4_CurveVisible_CheckedChanged); 

            #endregion

            // Runs after the data-source selection has been set, because the title reads the
            // selected item.
            expandablePanel_CH4_LoadTitleText();
        }

        void expandablePanel_CH4_LoadTitleText()
        {
            // Title is the localized channel word plus the channel number, extended with "： " and
            // the selected source text when one is selected.
            string title = GetUiText("OSC_CH_Channel") + "4";

            expandablePanel_CH4.TitleText = title; 

            // SelectedItem is null when the stored source id had no matching item.
            if (comboBox_CH4_DataSource.SelectedItem != null)
            {
                expandablePanel_CH4.TitleText = title + "： " + comboBox_CH4_DataSource.SelectedItem.ToString();
            }
        }

        private void ComboBox_CH4_DataSource_MouseEnter(object sender, EventArgs e)
        {
            // Hovering moves focus to the combo so keyboard and mouse-wheel input go to it without
            // a click.
            if (comboBox_CH4_DataSource.Focused == false)
            {
                comboBox_CH4_DataSource.Focus();
            }
        }

        private void ComboBox_CH4_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (comboBox_CH4_Offset.Focused == false)
            {
                comboBox_CH4_Offset.Focus();
            }
        }

        private void ComboBox_CH4_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (comboBox_CH4_Scale.Focused == false)
            {
                comboBox_CH4_Scale.Focus();
            }
        }

        private void ComboBox_CH4_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only a user commit reaches this handler; programmatic selection in the load method
            // happens with it detached.
            if (theOscData_Active == null) { return; }

            DriveOscChParamManager chParamManager = theOscData_Active.ChParamManager;

            // Trigger and channel settings are both taken from the run setup, the same one the
            // load method reads the data source from.
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;

            DriveOscChannelsSetup channelsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;

            //Select new DataSource
            int sltIdx = comboBox_CH4_DataSource.SelectedIndex;
            // The combo's SelectedIndex is used directly as the manager's parameter index; if no
            // parameter comes back, the channel keeps its old source.
            DriveOscChParam chParam = chParamManager.GetChParamByIdx(sltIdx);
            if (chParam == null) { return; }

            int chIdx = 3;
            DriveOscChannel ch = channelsSetup.GetChannel(chIdx);
            if (ch == null) { return; }

            // Stores the id that expandablePanel_CH4_Load later maps back to a combo position with
            // ChParamIndex.
            ch.DataSourceId = chParam.U32ID;

            //Show Title
            expandablePanel_CH4_LoadTitleText();

            //Check and change TrigerChDataType
            if (trigerSetup.TrigerChannelNo == (chIdx + 1))
            {
                trigerSetup.TrigerChDataType = chParam.DataType;
                comboBox_TrigerDataType_Load();
            }
        }

        private void ComboxBox_CH4_Offset_ReloadText(DriveOscChannel ch)
        {
            // Detaching prevents the rewrite from re-storing the same offset and forcing an extra
            // redraw.
            comboBox_CH4_Offset.TextChanged -= new EventHandler(ComboBox_CH4_Offset_TextChanged);

            string strOffset = ch.YOffset.ToString();
            // Same sign rule as in the load method: a positive offset gets a leading "+".
            if (ch.YOffset > 0) { strOffset = "+" + strOffset; }

            comboBox_CH4_Offset.Text = strOffset;

            comboBox_CH4_Offset.TextChanged += new EventHandler(ComboBox_CH4_Offset_TextChanged); 
        }

        private void ComboBox_CH4_Offset_TextChanged(object sender, EventArgs e)
        {
            //the ComboBox may NOT Focused

            string txt = comboBox_CH4_Offset.Text;
            // Empty or blank text marks the combo orange and leaves the stored offset unchanged.
            if (string.IsNullOrWhiteSpace(txt))
            {
                comboBox_CH4_Offset.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            int offset = 0;
            // Decimals such as "1.5" and numbers outside the int range fail to parse and are
            // flagged the same way, so only whole offsets reach the channel.
            if (int.TryParse(txt, out offset) == false)
            {
                comboBox_CH4_Offset.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            // White clears an earlier orange mark once the text parses again.
            comboBox_CH4_Offset.BackColor = System.Drawing.Color.White;

            int chIndex = 3;
            // The new offset is written to the data setup and the graph is redrawn at once, on
            // every valid keystroke or list pick.
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndex);
            if (ch != null)
            {
                ch.YOffset = offset;
                graphPane_Show();
            }
        }

        private void ComboxBox_CH4_Scale_ReloadText(DriveOscChannel ch)
        {
            // A non-positive stored scale leaves the combo's current text as it is.
            if (ch.YScale > 0)
            {
                // Detached so the rewrite does not re-run validation or redraw the graph.
                comboBox_CH4_Scale.TextChanged -= new EventHandler(ComboBox_CH4_Scale_TextChanged);

                comboBox_CH4_Scale.Text = ch.YScale.ToString();

                comboBox_CH4_Scale.TextChanged += new EventHandler(ComboBox_CH4_Scale_TextChanged); 
            }
        }

        private void ComboBox_CH4_Scale_TextChanged(object sender, EventArgs e)
        {
            //the ComboBox may NOT Focused

            string txt = comboBox_CH4_Scale.Text;
            if (string.IsNullOrWhiteSpace(txt))
            {
                comboBox_CH4_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            // float.TryParse uses the current culture, so the decimal separator the user must type
            // depends on system settings.
            float scale = 0f;
            if (float.TryParse(txt, out scale) == false)
            {
                comboBox_CH4_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }
            // Rejects zero and negative scales: "0" or "-2" turn the combo orange, while "0.5"
            // passes and is stored.
            if (scale < 0.000000000001f)
            {
                comboBox_CH4_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            comboBox_CH4_Scale.BackColor = System.Drawing.Color.White;

            int chIndex = 3;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndex);
            if (ch != null)
            {
                // Only a scale that passed all three checks reaches the channel, followed by a
                // redraw.
                ch.YScale = scale;
                graphPane_Show();
            }
        }

        private void CheckBox_CH4_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null) { return; }

            int chIndex = 3;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndex);
            if (ch == null) { return; }

            // Inverted mapping: checking the box hides the curve and unchecking it shows the curve
            // again.
            ch.CurveIsVisible = !checkBox_CH4_CurveVisible.Checked;

            // Redraws so the visibility change shows at once.
            graphPane_Show();
        }

        /// <summary>
        /// 加载CH5通道Indicator
        /// </summary>
        void expandablePanel_CH5_Load()
        {
            // Same load sequence as channel 4, applied to the channel 5 controls.
            if (theOscData_Active == null) { return; }

            // Index 4 is channel 5 in the title and trigger channel number 5.
            int chIndex = 4;

            DriveOscChParamManager chParamManager = theOscData_Active.ChParamManager;
            // If the run setup lacks this channel, none of the channel 5 controls are touched.
            DriveOscChannel ch = theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(chIndex);
            if (ch == null) { return; }

            #region 数据源

            // Detaching first keeps list filling from acting as a user edit and stops reloads from
            // stacking duplicate handlers.
            comboBox_CH5_DataSource.MouseEnter -= new EventHandler(ComboBox_CH5_DataSource_MouseEnter);
            comboBox_CH5_DataSource.SelectionChangeCommitted -= new EventHandler(ComboBox_CH5_DataSource_SelectionChangeCommitted);

            string[] comboxItems = chParamManager.GetChParamTextItems();

            comboBox_CH5_DataSource.Items.Clear();
            comboBox_CH5_DataSource.Items.AddRange(comboxItems);

            int itemIndex = chParamManager.ChParamIndex(ch.DataSourceId);
            // With no matching source the combo stays unselected and the title carries only the
            // channel name.
            if (itemIndex >= 0) { comboBox_CH5_DataSource.SelectedIndex = itemIndex; }

            comboBox_CH5_DataSource.MouseEnter += new EventHandler(ComboBox_CH5_DataSource_MouseEnter);
            comboBox_CH5_DataSource.SelectionChangeCommitted += new EventHandler(ComboBox_CH5_DataSource_SelectionChangeCommitted); 

            #endregion

            // A missing data-setup channel stops the load after the data source has been filled,
            // leaving colour, offset, scale, visibility and title as they were.
            DriveOscChannel ch_view = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndex);
            if (ch_view == null) { return; }

            label_CH5_Indicator.BackColor = ch_view.ChColor;
            label_CH5_Indicator.ForeColor = System.Drawing.Color.Black;

            #region ch Offset

            label_CH5_Offset.Text = GetUiText("OSC_CH_VericalOffset");

            comboBox_CH5_Offset.MouseEnter -= new EventHandler(ComboBox_CH5_Offset_MouseEnter);
            comboBox_CH5_Offset.TextChanged -= new EventHandler(ComboBox_CH5_Offset_TextChanged);

            comboxItems = DriveOscHelper.GetChannelYOffsetItems();

            comboBox_CH5_Offset.Items.Clear();
            comboBox_CH5_Offset.Items.AddRange(comboxItems);

            string strOffset = ch_view.YOffset.ToString();
            // Example: an offset of 12 shows as "+12".
            if (ch_view.YOffset > 0) { strOffset = "+" + strOffset; }

            comboBox_CH5_Offset.Text = strOffset;

            comboBox_CH5_Offset.MouseEnter += new EventHandler(ComboBox_CH5_Offset_MouseEnter);
            comboBox_CH5_Offset.TextChanged += new EventHandler(ComboBox_CH5_Offset_TextChanged); 

            #endregion

            #region 垂直Scale

            label_CH5_Scale.Text = GetUiText("OSC_CH_VericalScale");

            comboBox_CH5_Scale.MouseEnter -= new EventHandler(ComboBox_CH5_Scale_MouseEnter);
            comboBox_CH5_Scale.TextChanged -= new EventHandler(ComboBox_CH5_Scale_TextChanged);

            comboxItems = DriveOscHelper.GetChannelYScaleItems();

            comboBox_CH5_Scale.Items.Clear();
            comboBox_CH5_Scale.Items.AddRange(comboxItems);

            // Written with TextChanged detached, so loading neither validates the text nor
            // redraws.
            comboBox_CH5_Scale.Text = ch_view.YScale.ToString();

            comboBox_CH5_Scale.MouseEnter += new EventHandler(ComboBox_CH5_Scale_MouseEnter);
            comboBox_CH5_Scale.TextChanged += new EventHandler(ComboBox_CH5_Scale_TextChanged); 

            #endregion

            #region 曲线是否显示

            checkBox_CH5_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            checkBox_CH5_CurveVisible.CheckedChanged -= new EventHandler(CheckBox_CH5_CurveVisible_CheckedChanged);

            // Unchecked means the curve is visible.
            checkBox_CH5_CurveVisible.Checked = !ch_view.CurveIsVisible;

            checkBox_CH5_CurveVisible.CheckedChanged += new EventHandler(CheckBox_CH5_CurveVisible_CheckedChanged); 

            #endregion

            // Must follow the selection step, since the title includes the selected source.
            expandablePanel_CH5_LoadTitleText();
        }

        void expandablePanel_CH5_LoadTitleText()
        {
            // Title text ends in "5"; the source name is appended only when an item is selected.
            string title = GetUiText("OSC_CH_Channel") + "5";

            expandablePanel_CH5.TitleText = title; 

            if (comboBox_CH5_DataSource.SelectedItem != null)
            {
                expandablePanel_CH5.TitleText = title + "： " + comboBox_CH5_DataSource.SelectedItem.ToString();
            }
        }

        private void ComboBox_CH5_DataSource_MouseEnter(object sender, EventArgs e)
        {
            // Focus follows the pointer so the wheel acts on this combo.
            if (comboBox_CH5_DataSource.Focused == false)
            {
                comboBox_CH5_DataSource.Focus();
            }
        }

        private void ComboBox_CH5_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (comboBox_CH5_Offset.Focused == false)
            {
                comboBox_CH5_Offset.Focus();
            }
        }

        private void ComboBox_CH5_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (comboBox_CH5_Scale.Focused == false)
            {
                comboBox_CH5_Scale.Focus();
            }
        }

        private void ComboBox_CH5_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null) { return; }

            DriveOscChParamManager chParamManager = theOscData_Active.ChParamManager;

            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;

            DriveOscChannelsSetup channelsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;

            //Select new DataSource
            int sltIdx = comboBox_CH5_DataSource.SelectedIndex;
            // The selected position is resolved to a parameter; without one, the channel's source
            // stays unchanged.
            DriveOscChParam chParam = chParamManager.GetChParamByIdx(sltIdx);
            if (chParam == null) { return; }

            int chIdx = 4;
            DriveOscChannel ch = channelsSetup.GetChannel(chIdx);
            if (ch == null) { return; }

            // Updates the run setup's channel, not the data setup used for drawing.
            ch.DataSourceId = chParam.U32ID;

            //Show Title
            expandablePanel_CH5_LoadTitleText();

            //Check and change TrigerChDataType
            if (trigerSetup.TrigerChannelNo == (chIdx + 1))
            {
                trigerSetup.TrigerChDataType = chParam.DataType;
                comboBox_TrigerDataType_Load();
            }
        }

        private void ComboxBox_CH5_Offset_ReloadText(DriveOscChannel ch)
        {
            // Silent rewrite: the handler is off while the text is set.
            comboBox_CH5_Offset.TextChanged -= new EventHandler(ComboBox_CH5_Offset_TextChanged);

            string strOffset = ch.YOffset.ToString();
            if (ch.YOffset > 0) { strOffset = "+" + strOffset; }

            comboBox_CH5_Offset.Text = strOffset;

            comboBox_CH5_Offset.TextChanged += new EventHandler(ComboBox_CH5_Offset_TextChanged); 
        }

        private void ComboBox_CH5_Offset_TextChanged(object sender, EventArgs e)
        {
            //the ComboBox may NOT Focused

            string txt = comboBox_CH5_Offset.Text;
            // Blank text is flagged orange and nothing is stored.
            if (string.IsNullOrWhiteSpace(txt))
            {
                comboBox_CH5_Offset.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            int offset = 0;
            // Only whole numbers within int range are accepted as offsets.
            if (int.TryParse(txt, out offset) == false)
            {
                comboBox_CH5_Offset.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            comboBox_CH5_Offset.BackColor = System.Drawing.Color.White;

            int chIndex = 4;
            // The data-setup channel receives the offset and the graph redraws.
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndex);
            if (ch != null)
            {
                ch.YOffset = offset;
                graphPane_Show();
            }
        }

        private void ComboxBox_CH5_Scale_ReloadText(DriveOscChannel ch)
        {
            // Only a positive scale is written back; otherwise the current text stays.
            if (ch.YScale > 0)
            {
                comboBox_CH5_Scale.TextChanged -= new EventHandler(ComboBox_CH5_Scale_TextChanged);

                comboBox_CH5_Scale.Text = ch.YScale.ToString();

                comboBox_CH5_Scale.TextChanged += new EventHandler(ComboBox_CH5_Scale_TextChanged); 
            }
        }

        private void ComboBox_CH5_Scale_TextChanged(object sender, EventArgs e)
        {
            //the ComboBox may NOT Focused

            string txt = comboBox_CH5_Scale.Text;
            // Blank text is flagged orange and nothing is stored.
            if (string.IsNullOrWhiteSpace(txt))
            {
                comboBox_CH5_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            float scale = 0f;
            if (float.TryParse(txt, out scale) == false)
            {
                comboBox_CH5_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }
            // Scales below 1e-12, including zero and negatives, are flagged and ignored.
            if (scale < 0.000000000001f)
            {
                comboBox_CH5_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            comboBox_CH5_Scale.BackColor = System.Drawing.Color.White;

            int chIndex = 4;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndex);
            if (ch != null)
            {
                // The valid scale is stored in the data setup before the redraw.
                ch.YScale = scale;
                graphPane_Show();
            }
        }

        private void CheckBox_CH5_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null) { return; }

            int chIndex = 4;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndex);
            if (ch == null) { return; }

            // Checked box hides the curve, unchecked shows it.
            ch.CurveIsVisible = !checkBox_CH5_CurveVisible.Checked;

            graphPane_Show();
        }

        /// <summary>
        /// 加载CH6通道Indicator
        /// </summary>
        void expandablePanel_CH6_Load()
        {
            // Same load sequence for the channel 6 controls.
            if (theOscData_Active == null) { return; }

            // Index 5 is channel 6 in the title and trigger channel number 6.
            int chIndex = 5;

            DriveOscChParamManager chParamManager = theOscData_Active.ChParamManager;
            // The run setup supplies only the data-source id for this panel.
            DriveOscChannel ch = theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(chIndex);
            if (ch == null) { return; }

            #region 数据源

            // Handlers stay detached while items and selection are rewritten.
            comboBox_CH6_DataSource.MouseEnter -= new EventHandler(ComboBox_CH6_DataSource_MouseEnter);
            comboBox_CH6_DataSource.SelectionChangeCommitted -= new EventHandler(ComboBox_CH6_DataSource_SelectionChangeCommitted);

            string[] comboxItems = chParamManager.GetChParamTextItems();

            comboBox_CH6_DataSource.Items.Clear();
            comboBox_CH6_DataSource.Items.AddRange(comboxItems);

            int itemIndex = chParamManager.ChParamIndex(ch.DataSourceId);
            // An unmatched source id leaves no selection, so the title shows only "…6".
            if (itemIndex >= 0) { comboBox_CH6_DataSource.SelectedIndex = itemIndex; }

            comboBox_CH6_DataSource.MouseEnter += new EventHandler(ComboBox_CH6_DataSource_MouseEnter);
            comboBox_CH6_DataSource.SelectionChangeCommitted += new EventHandler(ComboBox_CH6_DataSource_SelectionChangeCommitted); 

            #endregion

            // Colour and the view settings come from the data setup.
            DriveOscChannel ch_view = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndex);
            if (ch_view == null) { return; }

            label_CH6_Indicator.BackColor = ch_view.ChColor;
            label_CH6_Indicator.ForeColor = System.Drawing.Color.Black;

            #region ch Offset

            label_CH6_Offset.Text = GetUiText("OSC_CH_VericalOffset");

            comboBox_CH6_Offset.MouseEnter -= new EventHandler(ComboBox_CH6_Offset_MouseEnter);
            comboBox_CH6_Offset.TextChanged -= new EventHandler(ComboBox_CH6_Offset_TextChanged);

            comboxItems = DriveOscHelper.GetChannelYOffsetItems();

            comboBox_CH6_Offset.Items.Clear();
            comboBox_CH6_Offset.Items.AddRange(comboxItems);

            string strOffset = ch_view.YOffset.ToString();
            // Example: 7 shows as "+7"; negatives keep their own minus sign.
            if (ch_view.YOffset > 0) { strOffset = "+" + strOffset; }

            comboBox_CH6_Offset.Text = strOffset;

            comboBox_CH6_Offset.MouseEnter += new EventHandler(ComboBox_CH6_Offset_MouseEnter);
            comboBox_CH6_Offset.TextChanged += new EventHandler(ComboBox_CH6_Offset_TextChanged); 

            #endregion

            #region 垂直Scale

            label_CH6_Scale.Text = GetUiText("OSC_CH_VericalScale");

            comboBox_CH6_Scale.MouseEnter -= new EventHandler(ComboBox_CH6_Scale_MouseEnter);
            comboBox_CH6_Scale.TextChanged -= new EventHandler(ComboBox_CH6_Scale_TextChanged);

            comboxItems = DriveOscHelper.GetChannelYScaleItems();

            comboBox_CH6_Scale.Items.Clear();
            comboBox_CH6_Scale.Items.AddRange(comboxItems);

            // Loaded with validation off, so an unusual stored value is shown without being
            // flagged.
            comboBox_CH6_Scale.Text = ch_view.YScale.ToString();

            comboBox_CH6_Scale.MouseEnter += new EventHandler(ComboBox_CH6_Scale_MouseEnter);
            comboBox_CH6_Scale.TextChanged += new EventHandler(ComboBox_CH6_Scale_TextChanged); 

            #endregion

            #region 曲线是否显示

            checkBox_CH6_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            checkBox_CH6_CurveVisible.CheckedChanged -= new EventHandler(CheckBox_CH6_CurveVisible_CheckedChanged);

            // Checked means hidden, as for the other channels.
            checkBox_CH6_CurveVisible.Checked = !ch_view.CurveIsVisible;

            checkBox_CH6_CurveVisible.CheckedChanged += new EventHandler(CheckBox_CH6_CurveVisible_CheckedChanged); 

            #endregion

            // Refreshes the title after the selection is in place.
            expandablePanel_CH6_LoadTitleText();
        }

        void expandablePanel_CH6_LoadTitleText()
        {
            // Title text ends in "6"; the source name is appended only when an item is selected.
            string title = GetUiText("OSC_CH_Channel") + "6";

            expandablePanel_CH6.TitleText = title; 

            if (comboBox_CH6_DataSource.SelectedItem != null)
            {
                expandablePanel_CH6.TitleText = title + "： " + comboBox_CH6_DataSource.SelectedItem.ToString();
            }
        }

        private void ComboBox_CH6_DataSource_MouseEnter(object sender, EventArgs e)
        {
            // Pointer entry moves focus to this combo.
            if (comboBox_CH6_DataSource.Focused == false)
            {
                comboBox_CH6_DataSource.Focus();
            }
        }

        private void ComboBox_CH6_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (comboBox_CH6_Offset.Focused == false)
            {
                comboBox_CH6_Offset.Focus();
            }
        }

        private void ComboBox_CH6_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (comboBox_CH6_Scale.Focused == false)
            {
                comboBox_CH6_Scale.Focus();
            }
        }

        private void ComboBox_CH6_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null) { return; }

            DriveOscChParamManager chParamManager = theOscData_Active.ChParamManager;

            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;

            DriveOscChannelsSetup channelsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;

            //Select new DataSource
            int sltIdx = comboBox_CH6_DataSource.SelectedIndex;
            // A SelectedIndex that yields no parameter ends the handler with nothing changed.
            DriveOscChParam chParam = chParamManager.GetChParamByIdx(sltIdx);
            if (chParam == null) { return; }

            int chIdx = 5;
            DriveOscChannel ch = channelsSetup.GetChannel(chIdx);
            if (ch == null) { return; }

            // The new source id goes into the run setup's channel 6.
            ch.DataSourceId = chParam.U32ID;

            //Show Title
            expandablePanel_CH6_LoadTitleText();

            //Check and change TrigerChDataType
            if (trigerSetup.TrigerChannelNo == (chIdx + 1))
            {
                trigerSetup.TrigerChDataType = chParam.DataType;
                comboBox_TrigerDataType_Load();
            }
        }

        private void ComboxBox_CH6_Offset_ReloadText(DriveOscChannel ch)
        {
            // The text is set with the handler off, so the offset is not stored again.
            comboBox_CH6_Offset.TextChanged -= new EventHandler(ComboBox_CH6_Offset_TextChanged);

            string strOffset = ch.YOffset.ToString();
            if (ch.YOffset > 0) { strOffset = "+" + strOffset; }

            comboBox_CH6_Offset.Text = strOffset;

            comboBox_CH6_Offset.TextChanged += new EventHandler(ComboBox_CH6_Offset_TextChanged); 
        }

        private void ComboBox_CH6_Offset_TextChanged(object sender, EventArgs e)
        {
            //the ComboBox may NOT Focused

            string txt = comboBox_CH6_Offset.Text;
            // Blank text is flagged orange and nothing is stored.
            if (string.IsNullOrWhiteSpace(txt))
            {
                comboBox_CH6_Offset.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            int offset = 0;
            // Non-integer text turns the combo orange and leaves the offset as it was.
            if (int.TryParse(txt, out offset) == false)
            {
                comboBox_CH6_Offset.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            comboBox_CH6_Offset.BackColor = System.Drawing.Color.White;

            int chIndex = 5;
            // Writes into the data setup and redraws immediately.
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndex);
            if (ch != null)
            {
                ch.YOffset = offset;
                graphPane_Show();
            }
        }

        private void ComboxBox_CH6_Scale_ReloadText(DriveOscChannel ch)
        {
            // Non-positive scales are not written back to the combo.
            if (ch.YScale > 0)
            {
                comboBox_CH6_Scale.TextChanged -= new EventHandler(ComboBox_CH6_Scale_TextChanged);

                comboBox_CH6_Scale.Text = ch.YScale.ToString();

                comboBox_CH6_Scale.TextChanged += new EventHandler(ComboBox_CH6_Scale_TextChanged); 
            }
        }

        private void ComboBox_CH6_Scale_TextChanged(object sender, EventArgs e)
        {
            //the ComboBox may NOT Focused

            string txt = comboBox_CH6_Scale.Text;
            // Blank text is flagged orange and nothing is stored.
            if (string.IsNullOrWhiteSpace(txt))
            {
                comboBox_CH6_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            float scale = 0f;
            if (float.TryParse(txt, out scale) == false)
            {
                comboBox_CH6_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }
            // Below 1e-12 counts as invalid, so zero and negatives never reach the channel.
            if (scale < 0.000000000001f)
            {
                comboBox_CH6_Scale.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }

            comboBox_CH6_Scale.BackColor = System.Drawing.Color.White;

            int chIndex = 5;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndex);
            if (ch != null)
            {
                // The accepted scale is stored in the data setup, then the graph redraws.
                ch.YScale = scale;
                graphPane_Show();
            }
        }

        private void CheckBox_CH6_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null) { return; }

            int chIndex = 5;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIndex);
            if (ch == null) { return; }

            // Inverted again: a checked box stores CurveIsVisible as false.
            ch.CurveIsVisible = !checkBox_CH6_CurveVisible.Checked;

            graphPane_Show();
        }
        #endregion
    }
}
