/*
 * Keeps the oscilloscope form's per-channel controls in step with the active capture's channel
 * settings, in both directions. Load methods fill a channel panel's combo boxes and checkbox from
 * the model: the data source comes from OscSetup_Run, while colour, offset, scale and visibility
 * come from OscSetup_Data. Change handlers validate user input, write it back to the matching
 * DriveOscChannel and redraw through graphPane_Show. Before any programmatic write to a control,
 * its handlers are detached and then reattached, so filling a control never runs the handler that
 * would write the value back. Channel indices here are zero-based, but the trigger setup numbers
 * channels from one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DriveOscilloscope.DataX;

namespace ServoLib.UI.Scope
{
    public partial class OscDebugForm : Form
    {
        #region 通道1
        /// <summary>
        /// Runs when the user commits a new data source for channel 1. It maps the combo index to a
        /// parameter, stores that parameter's id in the run setup's channel 0, and refreshes the
        /// panel title and, when needed, the trigger data type.
        /// </summary>
        private void ComboBox_CH1_DataSource_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (theOscData_Active == null) { return; }
            DriveOscChParamManager chMgr = theOscData_Active.ChParamManager;

            // The trigger setup and channel setup both come from OscSetup_Run, not OscSetup_Data.
            // The data source is part of the run configuration, while display settings live in the
            // data setup.
            DriveOscTrigerSetup tS = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
            // SelectedIndex can be -1 when nothing is selected. GetChParamByIdx is expected to
            // return null in that case, and the next check then exits without any change.
            int idx = comboBox_CH1_DataSource.SelectedIndex;
            DriveOscChParam param = chMgr.GetChParamByIdx(idx);
            if (param == null) { return; }
            // Zero-based channel index into the channels setup. Channel 1 is index 0.
            int channelNo = 0;//第几路通道
            DriveOscChannel chX = chS.GetChannel(channelNo);
            if (chX == null) { return; }

            // The channel stores the parameter's numeric id, not its combo position. The Load
            // methods turn this id back into a position with ChParamIndex.
            chX.DataSourceId = param.U32ID;
            //reload titleText
            this.expandablePanel_CH1_LoadTitleText();

            //如果关联到trigger, 则tigger需要重新加载需要选择的parnam选项
            if (tS.TrigerChannelNo == channelNo + 1)
            {
                // TrigerChannelNo is one-based, so channel index 0 matches trigger channel 1. If
                // the trigger follows this channel, its data type must follow the new parameter,
                // and the trigger data type list is reloaded to offer matching choices.
                tS.TrigerChDataType = param.DataType;
                this.comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Writes a channel's vertical offset into the channel 1 offset box without running the
        /// TextChanged handler. Without the detach, setting Text would parse the string and write
        /// it straight back to the channel.
        /// </summary>
        private void ComboxBox_CH1_Offset_ReloadText(DriveOscChannel ch)
        {
            comboBox_CH1_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH1_Offset_TextChanged);
            string str = ch.YOffset.ToString();
            // Positive offsets get an explicit sign: 5 becomes "+5", -3 stays "-3", and 0 stays
            // "0". int.TryParse accepts a leading "+", so the handler reads "+5" back as 5.
            if (ch.YOffset > 0) { str = "+" + str; }
            comboBox_CH1_Offset.Text = str;
            comboBox_CH1_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH1_Offset_TextChanged);
        }

        /// <summary>
        /// Validates every edit of the channel 1 offset text. Empty or non-integer text turns the
        /// box dark orange and leaves the model unchanged. A valid integer turns it white and
        /// becomes the channel's YOffset.
        /// </summary>
        private void ComboBox_CH1_Offset_TextChanged(object sender, System.EventArgs e)
        {
            string str = comboBox_CH1_Offset.Text;
            if (string.IsNullOrWhiteSpace(str))
            {
                comboBox_CH1_Offset.BackColor = System.Drawing.Color.DarkOrange; return;
            } //非法值
            int ret = 0;
            // Only whole numbers pass, so "1.5" or "+2x" are marked invalid. A selected list item
            // such as "+10" parses to 10.
            if (!int.TryParse(str, out ret))
            {
                comboBox_CH1_Offset.BackColor = System.Drawing.Color.DarkOrange; return;
            } //非法值
            // The colour is reset before the null check below, so valid text shows white even when
            // there is no active capture to write to.
            comboBox_CH1_Offset.BackColor = System.Drawing.Color.White;

            if (theOscData_Active == null) { return; }
            int channelNo = 0;//第几路通道
            // This handler tests theOscData_Active for null, like the data source and
            // visibility handlers.
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            // Offset is a display setting, so it is read from OscSetup_Data rather than from the
            // run setup the data source handler uses.
            DriveOscChannel ch = chS.GetChannel(channelNo);
            if (ch != null)
            {
                // The new offset takes effect at once: the graph is redrawn on each valid
                // keystroke, not only when focus leaves the box.
                ch.YOffset = ret;
                graphPane_Show();
            }
        }


        /// <summary>
        /// Writes a channel's vertical scale into the channel 1 scale box with its TextChanged
        /// handler detached.
        /// </summary>
        private void ComboxBox_CH1_Scale_ReloadText(DriveOscChannel ch)
        {
            // A zero or negative scale is not written; the box keeps its previous text.
            if (ch.YScale > 0)
            {
                comboBox_CH1_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH1_Scale_TextChanged);
                comboBox_CH1_Scale.Text = ch.YScale.ToString();
                comboBox_CH1_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH1_Scale_TextChanged);
            }
        }
        /// <summary>
        /// Validates the channel 1 scale text and, when it is valid, stores it as the channel's
        /// YScale and redraws.
        /// </summary>
        private void ComboBox_CH1_Scale_TextChanged(object sender, System.EventArgs e)
        {
            string str = comboBox_CH1_Scale.Text;
            if (string.IsNullOrWhiteSpace(str))
            {
                comboBox_CH1_Scale.BackColor = System.Drawing.Color.DarkOrange; return;
            } //非法值
            float ret = 0;
            // float.TryParse uses the current culture, so the decimal separator must match it. The
            // Load and ReloadText methods format with float.ToString in the same culture, so their
            // text parses back.
            if (!float.TryParse(str, out ret))
            {
                comboBox_CH1_Scale.BackColor = System.Drawing.Color.DarkOrange; return;
            } //非法值
            // Zero, negative and tiny positive values are rejected. For example, "0" and "-2" turn
            // orange, while "0.5" passes. This keeps the scale strictly positive.
            if (ret < 0.000000000001f)
            {
                comboBox_CH1_Scale.BackColor = System.Drawing.Color.DarkOrange; return;
            }
            comboBox_CH1_Scale.BackColor = System.Drawing.Color.White;

            if (theOscData_Active == null) { return; }
            int channelNo = 0;//第几路通道
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch = chS.GetChannel(channelNo);
            if (ch != null)
            {
                // Scale, like offset, is stored in the data setup's channel and applied by the
                // redraw that follows.
                ch.YScale = ret;
                graphPane_Show();
            }
        }
        /// <summary>
        /// The checkbox has inverted meaning: checked hides the curve and unchecked shows it.
        /// </summary>
        private void CheckBox_CH1_CurveVisible_CheckedChanged(object sender, System.EventArgs e)
        {
            if (theOscData_Active == null) { return; }

            int channelNo = 0;//第几路通道
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch = chS.GetChannel(channelNo);
            if (ch != null)
            {
                // Checked = true gives CurveIsVisible = false. The Load methods apply the same
                // inversion in the other direction.
                ch.CurveIsVisible = !checkBox_CH1_CurveVisible.Checked;
                graphPane_Show();
            }
        }
        #endregion

        #region 通道2
        /// <summary>
        /// Fills the channel 2 panel from the active capture. It loads the data source list and
        /// selection from the run setup, then the colour, offset, scale and visibility from the
        /// data setup, and finally the title. It returns early if there is no capture or a channel
        /// is missing.
        /// </summary>
        private void expandablePanel_CH2_Load()
        {
            if (theOscData_Active == null) { return; }
            int channelNo = 1;//第几路通道
            DriveOscChParamManager chMgr = theOscData_Active.ChParamManager;
            // The data source id is read from the run setup's channel with this index.
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
            DriveOscChannel ch = chS.GetChannel(channelNo);
            if (ch == null) { return; }

            //variablaes
            this.comboBox_CH2_DataSource.MouseEnter -= new System.EventHandler(this.ComboBox_CH2_DataSource_MouseEnter);
            // Both data source handlers are detached while items and selection are replaced, and
            // reattached afterwards.
            this.comboBox_CH2_DataSource.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_CH2_DataSource_SelectionChangeCommitted);

            string[] names = chMgr.GetChParamTextItems();
            // Clearing the items also clears the selection. If the stored id is not found below,
            // the box is left with no selection.
            comboBox_CH2_DataSource.Items.Clear();
            comboBox_CH2_DataSource.Items.AddRange(names);

            // ChParamIndex gives the list position of the stored id. A negative result means the
            // id is not in the current list, so no position is selected.
            int idx = chMgr.ChParamIndex(ch.DataSourceId);
            if (idx >= 0) { comboBox_CH2_DataSource.SelectedIndex = idx; }
            this.comboBox_CH2_DataSource.MouseEnter += new System.EventHandler(this.ComboBox_CH2_DataSource_MouseEnter);
            this.comboBox_CH2_DataSource.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_CH2_DataSource_SelectionChangeCommitted);

            //display
            DriveOscChannelsSetup chS_Run = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            // A second lookup, this time in OscSetup_Data. If this channel is missing, only the
            // data source part of the panel has been refreshed.
            DriveOscChannel ch_Run = chS_Run.GetChannel(channelNo);
            if (ch_Run == null) { return; }

            // The indicator label shows the channel's curve colour behind black text.
            label_CH2_Indicator.BackColor = ch_Run.ChColor;
            label_CH2_Indicator.ForeColor = System.Drawing.Color.Black;

            // GetUiText supplies the localized label for the key given.
            label_CH2_Offset.Text = GetUiText("OSC_CH_VericalOffset");

            this.comboBox_CH2_Offset.MouseEnter -= new System.EventHandler(this.ComboBox_CH2_Offset_MouseEnter);
            // Offset handlers are detached so that replacing items and text below does not write
            // the offset back or redraw.
            this.comboBox_CH2_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH2_Offset_TextChanged);
            //offset
            names = DriveOscHelper.GetChannelYOffsetItems();
            // The offset list comes from DriveOscHelper. Users can still type a value that is not
            // in it; the TextChanged handler validates either way.
            comboBox_CH2_Offset.Items.Clear();
            comboBox_CH2_Offset.Items.AddRange(names);
            // Same sign rule as the ReloadText methods: a positive offset such as 20 is shown as
            // "+20".
            string str = ch_Run.YOffset.ToString();
            if (ch_Run.YOffset > 0) { str = "+" + str; }
            comboBox_CH2_Offset.Text = str;
            this.comboBox_CH2_Offset.MouseEnter += new System.EventHandler(this.ComboBox_CH2_Offset_MouseEnter);
            this.comboBox_CH2_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH2_Offset_TextChanged);

            label_CH2_Scale.Text = GetUiText("OSC_CH_VericalScale");
            // Scale handlers are detached for the same reason as the offset handlers.
            this.comboBox_CH2_Scale.MouseEnter -= new System.EventHandler(this.ComboBox_CH2_Scale_MouseEnter);
            this.comboBox_CH2_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH2_Scale_TextChanged);
            //scale
            names = DriveOscHelper.GetChannelYScaleItems();
            comboBox_CH2_Scale.Items.Clear();
            comboBox_CH2_Scale.Items.AddRange(names);
            // Unlike ComboxBox_CH2_Scale_ReloadText, this writes the scale text with no positive
            // check.
            comboBox_CH2_Scale.Text = ch_Run.YScale.ToString();
            this.comboBox_CH2_Scale.MouseEnter += new System.EventHandler(this.ComboBox_CH2_Scale_MouseEnter);
            this.comboBox_CH2_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH2_Scale_TextChanged);

            checkBox_CH2_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            this.checkBox_CH2_CurveVisible.CheckedChanged -= new System.EventHandler(this.CheckBox_CH2_CurveVisible_CheckedChanged);
            // A visible curve leaves the box unchecked; a hidden curve checks it.
            checkBox_CH2_CurveVisible.Checked = !(ch_Run.CurveIsVisible);
            this.checkBox_CH2_CurveVisible.CheckedChanged += new System.EventHandler(this.CheckBox_CH2_CurveVisible_CheckedChanged);
            // The title is built last because it reads the data source selection made above.
            this.expandablePanel_CH2_LoadTitleText();
        }

        /// <summary>
        /// Sets the panel title to the localized channel label plus "2". When a data source is
        /// selected, its text is appended.
        /// </summary>
        private void expandablePanel_CH2_LoadTitleText()
        {
            string str = GetUiText("OSC_CH_Channel") + "2";
            expandablePanel_CH2.TitleText = str;
            if (comboBox_CH2_DataSource.SelectedItem != null)
            {
                // A full-width colon and a space separate the channel label from the data source
                // text.
                expandablePanel_CH2.TitleText = str + "： " + comboBox_CH2_DataSource.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Moves keyboard focus to the data source box when the pointer enters it, so no click is
        /// needed before typing or scrolling its list.
        /// </summary>
        private void ComboBox_CH2_DataSource_MouseEnter(object sender, System.EventArgs e)
        {
            if (!comboBox_CH2_DataSource.Focused) { comboBox_CH2_DataSource.Focus(); }
        }
        private void ComboBox_CH2_Offset_MouseEnter(object sender, System.EventArgs e)
        {
            if (!comboBox_CH2_Offset.Focused) { comboBox_CH2_Offset.Focus(); }
        }
        private void ComboBox_CH2_Scale_MouseEnter(object sender, System.EventArgs e)
        {
            if (!comboBox_CH2_Scale.Focused) { comboBox_CH2_Scale.Focus(); }
        }

        /// <summary>
        /// Channel 2 version of the data source commit handler. It uses run-setup channel index 1,
        /// which matches trigger channel 2.
        /// </summary>
        private void ComboBox_CH2_DataSource_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (theOscData_Active == null) { return; }
            DriveOscChParamManager chMgr = theOscData_Active.ChParamManager;

            DriveOscTrigerSetup tS = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
            int idx = comboBox_CH2_DataSource.SelectedIndex;
            DriveOscChParam param = chMgr.GetChParamByIdx(idx);
            if (param == null) { return; }
            int channelNo = 1;//第几路通道
            DriveOscChannel chX = chS.GetChannel(channelNo);
            if (chX == null) { return; }

            chX.DataSourceId = param.U32ID;
            //reload titleText
            this.expandablePanel_CH2_LoadTitleText();

            //如果关联到trigger, 则tigger需要重新加载需要选择的parnam选项
            if (tS.TrigerChannelNo == channelNo + 1)
            {
                // Runs only when trigger channel number 2 is selected. The trigger data type
                // follows the newly chosen parameter, and its combo is rebuilt.
                tS.TrigerChDataType = param.DataType;
                this.comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Shows channel 2's offset with the same sign rule. The TextChanged handler is detached
        /// for the duration of the write.
        /// </summary>
        private void ComboxBox_CH2_Offset_ReloadText(DriveOscChannel ch)
        {
            comboBox_CH2_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH2_Offset_TextChanged);
            string str = ch.YOffset.ToString();
            if (ch.YOffset > 0) { str = "+" + str; }
            comboBox_CH2_Offset.Text = str;
            comboBox_CH2_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH2_Offset_TextChanged);
        }

        /// <summary>
        /// Channel 2 offset validation: empty or non-integer text turns orange; a valid integer
        /// becomes YOffset of data-setup channel 1, and the graph is redrawn.
        /// </summary>
        private void ComboBox_CH2_Offset_TextChanged(object sender, System.EventArgs e)
        {
            string str = comboBox_CH2_Offset.Text;
            if (string.IsNullOrWhiteSpace(str))
            {
                comboBox_CH2_Offset.BackColor = System.Drawing.Color.DarkOrange; return;
            } //非法值
            int ret = 0;
            if (!int.TryParse(str, out ret))
            {
                comboBox_CH2_Offset.BackColor = System.Drawing.Color.DarkOrange; return;
            } //非法值
            comboBox_CH2_Offset.BackColor = System.Drawing.Color.White;

            // The offset goes into the data setup, not the run setup.
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            int channelNo = 1;//第几路通道
            DriveOscChannel ch = chS.GetChannel(channelNo);
            if (ch != null)
            {
                ch.YOffset = ret;
                graphPane_Show();
            }
        }


        /// <summary>
        /// Writes channel 2's scale only when it is positive, with its TextChanged handler
        /// detached.
        /// </summary>
        private void ComboxBox_CH2_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0)
            {
                comboBox_CH2_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH2_Scale_TextChanged);
                comboBox_CH2_Scale.Text = ch.YScale.ToString();
                comboBox_CH2_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH2_Scale_TextChanged);
            }
        }
        /// <summary>
        /// Channel 2 scale validation. It applies the same 1e-12 lower bound and current-culture
        /// parsing as channel 1.
        /// </summary>
        private void ComboBox_CH2_Scale_TextChanged(object sender, System.EventArgs e)
        {
            string str = comboBox_CH2_Scale.Text;
            if (string.IsNullOrWhiteSpace(str))
            {
                comboBox_CH2_Scale.BackColor = System.Drawing.Color.DarkOrange; return;
            } //非法值
            float ret = 0;
            if (!float.TryParse(str, out ret))
            {
                comboBox_CH2_Scale.BackColor = System.Drawing.Color.DarkOrange; return;
            } //非法值
            // For example, "0.000001" passes, while "0" and "-1" turn orange and keep the previous
            // YScale.
            if (ret < 0.000000000001f)
            {
                comboBox_CH2_Scale.BackColor = System.Drawing.Color.DarkOrange; return;
            }
            comboBox_CH2_Scale.BackColor = System.Drawing.Color.White;

            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            int channelNo = 1;//第几路通道
            DriveOscChannel ch = chS.GetChannel(channelNo);
            if (ch != null)
            {
                ch.YScale = ret;
                graphPane_Show();
            }
        }
        /// <summary>
        /// Inverted visibility for channel 2: checked hides the curve. The graph is redrawn right
        /// away.
        /// </summary>
        private void CheckBox_CH2_CurveVisible_CheckedChanged(object sender, System.EventArgs e)
        {
            if (theOscData_Active == null) { return; }

            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            int channelNo = 1;//第几路通道
            DriveOscChannel ch = chS.GetChannel(channelNo);
            if (ch != null)
            {
                ch.CurveIsVisible = !checkBox_CH2_CurveVisible.Checked;
                graphPane_Show();
            }
        }
        #endregion

        #region 通道3
        /// <summary>
        /// Fills the channel 3 panel, following the same order as the channel 2 load: data source
        /// from the run setup, then display settings from the data setup, then the title.
        /// </summary>
        private void expandablePanel_CH3_Load()
        {
            if (theOscData_Active == null) { return; }
            int channelNo = 2;//第几路通道
            DriveOscChParamManager chMgr = theOscData_Active.ChParamManager;
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
            DriveOscChannel ch = chS.GetChannel(channelNo);
            if (ch == null) { return; }

            //variablaes
            this.comboBox_CH3_DataSource.MouseEnter -= new System.EventHandler(this.ComboBox_CH3_DataSource_MouseEnter);
            this.comboBox_CH3_DataSource.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_CH3_DataSource_SelectionChangeCommitted);

            string[] names = chMgr.GetChParamTextItems();
            comboBox_CH3_DataSource.Items.Clear();
            comboBox_CH3_DataSource.Items.AddRange(names);

            // The stored id is looked up in the freshly loaded list. If it is not found, channel 3
            // shows no selection and its title shows only the channel label.
            int idx = chMgr.ChParamIndex(ch.DataSourceId);
            if (idx >= 0) { comboBox_CH3_DataSource.SelectedIndex = idx; }
            this.comboBox_CH3_DataSource.MouseEnter += new System.EventHandler(this.ComboBox_CH3_DataSource_MouseEnter);
            this.comboBox_CH3_DataSource.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_CH3_DataSource_SelectionChangeCommitted);

            //display
            DriveOscChannelsSetup chS_Run = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            // The colour, offset, scale and visibility for channel 3 come from data-setup channel
            // index 2.
            DriveOscChannel ch_Run = chS_Run.GetChannel(channelNo);
            if (ch_Run == null) { return; }

            label_CH3_Indicator.BackColor = ch_Run.ChColor;
            label_CH3_Indicator.ForeColor = System.Drawing.Color.Black;

            label_CH3_Offset.Text = GetUiText("OSC_CH_VericalOffset");

            this.comboBox_CH3_Offset.MouseEnter -= new System.EventHandler(this.ComboBox_CH3_Offset_MouseEnter);
            this.comboBox_CH3_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH3_Offset_TextChanged);
            //offset
            names = DriveOscHelper.GetChannelYOffsetItems();
            comboBox_CH3_Offset.Items.Clear();
            comboBox_CH3_Offset.Items.AddRange(names);
            string str = ch_Run.YOffset.ToString();
            // Offset text for channel 3 uses the same sign rule: 7 becomes "+7".
            if (ch_Run.YOffset > 0) { str = "+" + str; }
            comboBox_CH3_Offset.Text = str;
            this.comboBox_CH3_Offset.MouseEnter += new System.EventHandler(this.ComboBox_CH3_Offset_MouseEnter);
            this.comboBox_CH3_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH3_Offset_TextChanged);

            label_CH3_Scale.Text = GetUiText("OSC_CH_VericalScale");
            this.comboBox_CH3_Scale.MouseEnter -= new System.EventHandler(this.ComboBox_CH3_Scale_MouseEnter);
            this.comboBox_CH3_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH3_Scale_TextChanged);
            //scale
            names = DriveOscHelper.GetChannelYScaleItems();
            comboBox_CH3_Scale.Items.Clear();
            comboBox_CH3_Scale.Items.AddRange(names);
            // The scale text is written with no positive check.
            comboBox_CH3_Scale.Text = ch_Run.YScale.ToString();
            this.comboBox_CH3_Scale.MouseEnter += new System.EventHandler(this.ComboBox_CH3_Scale_MouseEnter);
            this.comboBox_CH3_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH3_Scale_TextChanged);

            checkBox_CH3_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            this.checkBox_CH3_CurveVisible.CheckedChanged -= new System.EventHandler(this.CheckBox_CH3_CurveVisible_CheckedChanged);
            // A hidden curve leaves the box checked.
            checkBox_CH3_CurveVisible.Checked = !(ch_Run.CurveIsVisible);
            this.checkBox_CH3_CurveVisible.CheckedChanged += new System.EventHandler(this.CheckBox_CH3_CurveVisible_CheckedChanged);
            this.expandablePanel_CH3_LoadTitleText();
        }

        /// <summary>
        /// Title for channel 3: the localized channel label plus "3", followed by the selected data
        /// source text when there is one.
        /// </summary>
        private void expandablePanel_CH3_LoadTitleText()
        {
            string str = GetUiText("OSC_CH_Channel") + "3";
            expandablePanel_CH3.TitleText = str;
            if (comboBox_CH3_DataSource.SelectedItem != null)
            {
                expandablePanel_CH3.TitleText = str + "： " + comboBox_CH3_DataSource.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Focuses the channel 3 data source box when the pointer enters it.
        /// </summary>
        private void ComboBox_CH3_DataSource_MouseEnter(object sender, System.EventArgs e)
        {
            if (!comboBox_CH3_DataSource.Focused) { comboBox_CH3_DataSource.Focus(); }
        }
        private void ComboBox_CH3_Offset_MouseEnter(object sender, System.EventArgs e)
        {
            if (!comboBox_CH3_Offset.Focused) { comboBox_CH3_Offset.Focus(); }
        }
        private void ComboBox_CH3_Scale_MouseEnter(object sender, System.EventArgs e)
        {
            if (!comboBox_CH3_Scale.Focused) { comboBox_CH3_Scale.Focus(); }
        }

        /// <summary>
        /// Channel 3 data source commit. It writes the parameter id to run-setup index 2 and
        /// reloads the title.
        /// </summary>
        private void ComboBox_CH3_DataSource_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (theOscData_Active == null) { return; }
            DriveOscChParamManager chMgr = theOscData_Active.ChParamManager;

            DriveOscTrigerSetup tS = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
            int idx = comboBox_CH3_DataSource.SelectedIndex;
            DriveOscChParam param = chMgr.GetChParamByIdx(idx);
            if (param == null) { return; }
            int channelNo = 2;//第几路通道
            DriveOscChannel chX = chS.GetChannel(channelNo);
            if (chX == null) { return; }

            chX.DataSourceId = param.U32ID;
            //reload titleText
            this.expandablePanel_CH3_LoadTitleText();

            //如果关联到trigger, 则tigger需要重新加载需要选择的parnam选项
            if (tS.TrigerChannelNo == channelNo + 1)
            {
                // Channel index 2 matches trigger channel number 3.
                tS.TrigerChDataType = param.DataType;
                this.comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Writes channel 3's offset text with its TextChanged handler detached.
        /// </summary>
        private void ComboxBox_CH3_Offset_ReloadText(DriveOscChannel ch)
        {
            comboBox_CH3_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH3_Offset_TextChanged);
            string str = ch.YOffset.ToString();
            if (ch.YOffset > 0) { str = "+" + str; }
            comboBox_CH3_Offset.Text = str;
            comboBox_CH3_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH3_Offset_TextChanged);
        }

        /// <summary>
        /// Channel 3 offset validation. Only integer text reaches the model.
        /// </summary>
        private void ComboBox_CH3_Offset_TextChanged(object sender, System.EventArgs e)
        {
            string str = comboBox_CH3_Offset.Text;
            if (string.IsNullOrWhiteSpace(str))
            {
                comboBox_CH3_Offset.BackColor = System.Drawing.Color.DarkOrange; return;
            } //非法值
            int ret = 0;
            if (!int.TryParse(str, out ret))
            {
                comboBox_CH3_Offset.BackColor = System.Drawing.Color.DarkOrange; return;
            } //非法值
            comboBox_CH3_Offset.BackColor = System.Drawing.Color.White;

            int channelNo = 2;//第几路通道
            // The offset is written to data-setup channel index 2.
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch = chS.GetChannel(channelNo);
            if (ch != null)
            {
                ch.YOffset = ret;
                graphPane_Show();
            }
        }


        /// <summary>
        /// Writes channel 3's scale only when it is positive, with its handler detached.
        /// </summary>
        private void ComboxBox_CH3_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0)
            {
                comboBox_CH3_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH3_Scale_TextChanged);
                comboBox_CH3_Scale.Text = ch.YScale.ToString();
                comboBox_CH3_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH3_Scale_TextChanged);
            }
        }
        /// <summary>
        /// Channel 3 scale validation: values below 1e-12 or text that cannot be parsed turn orange
        /// and leave YScale unchanged.
        /// </summary>
        private void ComboBox_CH3_Scale_TextChanged(object sender, System.EventArgs e)
        {
            string str = comboBox_CH3_Scale.Text;
            if (string.IsNullOrWhiteSpace(str))
            {
                comboBox_CH3_Scale.BackColor = System.Drawing.Color.DarkOrange; return;
            } //非法值
            float ret = 0;
            if (!float.TryParse(str, out ret))
            {
                comboBox_CH3_Scale.BackColor = System.Drawing.Color.DarkOrange; return;
            } //非法值
            if (ret < 0.000000000001f)
            {
                comboBox_CH3_Scale.BackColor = System.Drawing.Color.DarkOrange; return;
            }
            comboBox_CH3_Scale.BackColor = System.Drawing.Color.White;

            int channelNo = 2;//第几路通道
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch = chS.GetChannel(channelNo);
            if (ch != null)
            {
                ch.YScale = ret;
                graphPane_Show();
            }
        }
        /// <summary>
        /// Inverted visibility for channel 3. CurveIsVisible is the negation of Checked.
        /// </summary>
        private void CheckBox_CH3_CurveVisible_CheckedChanged(object sender, System.EventArgs e)
        {
            if (theOscData_Active == null) { return; }

            int channelNo = 2;//第几路通道
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel ch = chS.GetChannel(channelNo);
            if (ch != null)
            {
                ch.CurveIsVisible = !checkBox_CH3_CurveVisible.Checked;
                graphPane_Show();
            }
        }
        #endregion

        #region 通道4
        /// <summary>
        /// Fills the channel 4 panel, following the same order as the other load methods, at
        /// zero-based index 3.
        /// </summary>
        private void expandablePanel_CH4_Load()
        {
            if (theOscData_Active == null) { return; }
            int channelNo = 3;//第几路通道
            DriveOscChParamManager chMgr = theOscData_Active.ChParamManager;
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
            DriveOscChannel ch = chS.GetChannel(channelNo);
            if (ch == null) { return; }

            //variablaes
            this.comboBox_CH4_DataSource.MouseEnter -= new System.EventHandler(this.ComboBox_CH4_DataSource_MouseEnter);
            this.comboBox_CH4_DataSource.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_CH4_DataSource_SelectionChangeCommitted);

            string[] names = chMgr.GetChParamTextItems();
            comboBox_CH4_DataSource.Items.Clear();
            comboBox_CH4_DataSource.Items.AddRange(names);

            // A stored id not found in the list leaves channel 4 with no selection.
            int idx = chMgr.ChParamIndex(ch.DataSourceId);
            if (idx >= 0) { comboBox_CH4_DataSource.SelectedIndex = idx; }
            this.comboBox_CH4_DataSource.MouseEnter += new System.EventHandler(this.ComboBox_CH4_DataSource_MouseEnter);
            this.comboBox_CH4_DataSource.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_CH4_DataSource_SelectionChangeCommitted);

            //display
            DriveOscChannelsSetup chS_Run = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            // Display values come from data-setup channel index 3. If it is missing, offset, scale
            // and visibility are not refreshed.
            DriveOscChannel ch_Run = chS_Run.GetChannel(channelNo);
            if (ch_Run == null) { return; }

            label_CH4_Indicator.BackColor = ch_Run.ChColor;
            label_CH4_Indicator.ForeColor = System.Drawing.Color.Black;

            label_CH4_Offset.Text = GetUiText("OSC_CH_VericalOffset");

            this.comboBox_CH4_Offset.MouseEnter -= new System.EventHandler(this.ComboBox_CH4_Offset_MouseEnter);
            this.comboBox_CH4_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH4_Offset_TextChanged);
            //offset
            names = DriveOscHelper.GetChannelYOffsetItems();
            comboBox_CH4_Offset.Items.Clear();
            comboBox_CH4_Offset.Items.AddRange(names);
            string str = ch_Run.YOffset.ToString();
            // The offset text keeps the sign rule: 12 becomes "+12", and 0 stays "0".
            if (ch_Run.YOffset > 0) { str = "+" + str; }
            comboBox_CH4_Offset.Text = str;
            this.comboBox_CH4_Offset.MouseEnter += new System.EventHandler(this.ComboBox_CH4_Offset_MouseEnter);
            this.comboBox_CH4_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH4_Offset_TextChanged);

            label_CH4_Scale.Text = GetUiText("OSC_CH_VericalScale");
            this.comboBox_CH4_Scale.MouseEnter -= new System.EventHandler(this.ComboBox_CH4_Scale_MouseEnter);
            this.comboBox_CH4_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH4_Scale_TextChanged);
            //scale
            names = DriveOscHelper.GetChannelYScaleItems();
            comboBox_CH4_Scale.Items.Clear();
            comboBox_CH4_Scale.Items.AddRange(names);
            comboBox_CH4_Scale.Text = ch_Run.YScale.ToString();
            this.comboBox_CH4_Scale.MouseEnter += new System.EventHandler(this.ComboBox_CH4_Scale_MouseEnter);
            this.comboBox_CH4_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH4_Scale_TextChanged);

            checkBox_CH4_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            this.checkBox_CH4_CurveVisible.CheckedChanged -= new System.EventHandler(this.CheckBox_CH4_CurveVisible_CheckedChanged);
            // The channel 4 visibility box is set inverted, with its handler detached.
            checkBox_CH4_CurveVisible.Checked = !(ch_Run.CurveIsVisible);
            this.checkBox_CH4_CurveVisible.CheckedChanged += new System.EventHandler(this.CheckBox_CH4_CurveVisible_CheckedChanged);
            this.expandablePanel_CH4_LoadTitleText();
        }

        /// <summary>
        /// Title for channel 4: the localized channel label plus "4", with the selected data source
        /// appended when there is one.
        /// </summary>
        private void expandablePanel_CH4_LoadTitleText()
        {
            string str = GetUiText("OSC_CH_Channel") + "4";
            expandablePanel_CH4.TitleText = str;
            if (comboBox_CH4_DataSource.SelectedItem != null)
            {
                expandablePanel_CH4.TitleText = str + "： " + comboBox_CH4_DataSource.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Focuses the channel 4 data source box when the pointer enters it.
        /// </summary>
        private void ComboBox_CH4_DataSource_MouseEnter(object sender, System.EventArgs e)
        {
            if (!comboBox_CH4_DataSource.Focused) { comboBox_CH4_DataSource.Focus(); }
        }
        private void ComboBox_CH4_Offset_MouseEnter(object sender, System.EventArgs e)
        {
            if (!comboBox_CH4_Offset.Focused) { comboBox_CH4_Offset.Focus(); }
        }
        private void ComboBox_CH4_Scale_MouseEnter(object sender, System.EventArgs e)
        {
            if (!comboBox_CH4_Scale.Focused) { comboBox_CH4_Scale.Focus(); }
        }

        /// <summary>
        /// Channel 4 data source commit. It stores the chosen parameter's id in run-setup index 3.
        /// </summary>
        private void ComboBox_CH4_DataSource_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (theOscData_Active == null) { return; }
            DriveOscChParamManager chMgr = theOscData_Active.ChParamManager;

            DriveOscTrigerSetup tS = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chS = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
            int idx = comboBox_CH4_DataSource.SelectedIndex;
            DriveOscChParam param = chMgr.GetChParamByIdx(idx);
            if (param == null) { return; }
            int channelNo = 3;//第几路通道
            DriveOscChannel chX = chS.GetChannel(channelNo);
            if (chX == null) { return; }

            chX.DataSourceId = param.U32ID;
            //reload titleText
            this.expandablePanel_CH4_LoadTitleText();

            //如果关联到trigger, 则tigger需要重新加载需要选择的parnam选项
            if (tS.TrigerChannelNo == channelNo + 1)
            {
                // Trigger channel number 4 matches index 3. Its data type follows the new
                // parameter, and the trigger data type list is reloaded.
                tS.TrigerChDataType = param.DataType;
                this.comboBox_TrigerDataType_Load();
            }
        }
        #endregion
    }
}
