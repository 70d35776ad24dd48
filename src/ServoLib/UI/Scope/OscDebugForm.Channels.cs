/*
 * Fills and synchronizes the eight channel sub-panels of the oscilloscope channel pane from the
 * active oscilloscope data. The pane loader runs each per-channel loader, then the enable/expand
 * sync, then titles the pane and hooks its expand event so the sync runs again whenever the pane
 * is opened. Per-channel enable state and data-source choice come from OscSetup_Run, while colour,
 * vertical offset, vertical scale and curve visibility come from OscSetup_Data. The reload helpers
 * refresh only the offset and scale texts, also from OscSetup_Data. Handlers are detached around
 * each programmatic update, so loading does not run the edit handlers.
 */
using DevComponents.DotNetBar;
using DriveOscilloscope.DataX;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServoLib.UI.Scope
{
    partial class OscDebugForm
    {
        #region OscChannelsPanel
        /// <summary>
        /// Each per-channel loader returns early when there is no active data or no matching
        /// channel, leaving that panel as it was. The enable/expand sync afterwards reads the same
        /// OscSetup_Run channels.
        /// </summary>
        private void expandablePanel_OscChannels_Load()
        {
            // Load - CH1 --> CH8
            this.expandablePanel_CH1_Load();
            this.expandablePanel_CH2_Load();
            this.expandablePanel_CH3_Load();
            this.expandablePanel_CH4_Load();
            this.expandablePanel_CH5_Load();
            this.expandablePanel_CH6_Load();
            this.expandablePanel_CH7_Load();
            this.expandablePanel_CH8_Load();

            this.ChannelsCountChanged_UpdateChannelsPane();


            this.expandablePanel_OscChannels.TitleText = GetUiText("OSC_Channel");
            this.expandablePanel_OscChannels.ExpandedChanged += new ExpandChangeEventHandler(this.ExpandablePanel_OscChannels_ExpandedChanged);
        }

        /// <summary>
        /// Re-syncs the channel panels only when the pane is being opened, so run-setup changes
        /// made while it was collapsed show up on the next expand. Collapsing does nothing.
        /// </summary>
        void ExpandablePanel_OscChannels_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue == true)
            {
                this.ChannelsCountChanged_UpdateChannelsPane();
            }
        }

        /// <summary>
        /// 采样通道变化
        /// </summary>
        private void ChannelsCountChanged_UpdateChannelsPane()
        {
            // 通道个数变化
            if (this.theOscData_Active == null)
            {
                // Without active data there is nothing to mirror, so every panel keeps its current
                // enabled and expanded state.
                return;
            }

            // Each of the eight blocks below looks up channel index 0 to 7 in the run setup and
            // copies its Enabled flag to both the Enabled and the Expanded state of panel CH1 to
            // CH8. An enabled channel therefore shows opened, and a disabled one shows collapsed
            // and greyed. A null channel leaves that panel's state unchanged.
            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscChannelsSetup channelsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;

            DriveOscChannel channel = null;
            int chIdx = 0;

            chIdx = 0;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                // 启用
                this.expandablePanel_CH1.Enabled = channel.Enabled;
                // 默认展开
                this.expandablePanel_CH1.Expanded = channel.Enabled;
            }

            chIdx = 1;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                // 启用
                this.expandablePanel_CH2.Enabled = channel.Enabled;
                this.expandablePanel_CH2.Expanded = channel.Enabled;
            }

            chIdx = 2;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                // 启用
                this.expandablePanel_CH3.Enabled = channel.Enabled;
                this.expandablePanel_CH3.Expanded = channel.Enabled;
            }

            chIdx = 3;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                // 启用
                this.expandablePanel_CH4.Enabled = channel.Enabled;
                this.expandablePanel_CH4.Expanded = channel.Enabled;
            }

            chIdx = 4;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                // 启用
                this.expandablePanel_CH5.Enabled = channel.Enabled;
                this.expandablePanel_CH5.Expanded = channel.Enabled;
            }

            chIdx = 5;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                // 启用
                this.expandablePanel_CH6.Enabled = channel.Enabled;
                this.expandablePanel_CH6.Expanded = channel.Enabled;
            }

            chIdx = 6;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                // 启用
                this.expandablePanel_CH7.Enabled = channel.Enabled;
                this.expandablePanel_CH7.Expanded = channel.Enabled;
            }

            chIdx = 7;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                // 启用
                this.expandablePanel_CH8.Enabled = channel.Enabled;
                this.expandablePanel_CH8.Expanded = channel.Enabled;
            }
        }

        /// <summary>
        /// Refreshes the offset and scale combo texts of all eight channels from OscSetup_Data, the
        /// same source the channel loader uses for these values. theOscData_Active is dereferenced
        /// without a check, so this must only be called while active data exists. Channels for
        /// which GetChannel returns null are skipped.
        /// </summary>
        private void channelsPane_ReloadChannelsYOffsetYScale()
        {
            DriveOscChannelsSetup channelsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            int chIdx = 0;
            DriveOscChannel channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                ComboxBox_CH1_Offset_ReloadText(channel);
                ComboxBox_CH1_Scale_ReloadText(channel);
            }

            chIdx = 1;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                ComboxBox_CH2_Offset_ReloadText(channel);
                ComboxBox_CH2_Scale_ReloadText(channel);
            }

            chIdx = 2;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                ComboxBox_CH3_Offset_ReloadText(channel);
                ComboxBox_CH3_Scale_ReloadText(channel);
            }

            chIdx = 3;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                ComboxBox_CH4_Offset_ReloadText(channel);
                ComboxBox_CH4_Scale_ReloadText(channel);
            }

            chIdx = 4;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                ComboxBox_CH5_Offset_ReloadText(channel);
                ComboxBox_CH5_Scale_ReloadText(channel);
            }

            chIdx = 5;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                ComboxBox_CH6_Offset_ReloadText(channel);
                ComboxBox_CH6_Scale_ReloadText(channel);
            }

            chIdx = 6;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                ComboxBox_CH7_Offset_ReloadText(channel);
                ComboxBox_CH7_Scale_ReloadText(channel);
            }

            chIdx = 7;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                ComboxBox_CH8_Offset_ReloadText(channel);
                ComboxBox_CH8_Scale_ReloadText(channel);
            }
        }

        /// <summary>
        /// Refreshes only the offset text of the single channel panel chosen by chIdx, with index 0
        /// mapping to CH1 and 7 to CH8. A null channel returns before the switch, and any index
        /// outside 0 to 7 reaches no case, so nothing changes. Like the all-channel reload, it
        /// requires non-null active data.
        /// </summary>
        private void channelsPane_ReloadChannelYOffset(int chIdx)
        {
            DriveOscChannelsSetup channelsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel channel = channelsSetup.GetChannel(chIdx);
            if (channel == null)
            {
                return;
            }
            switch (chIdx)
            {
                case 0:
                    ComboxBox_CH1_Offset_ReloadText(channel);
                    break;
                case 1:
                    ComboxBox_CH2_Offset_ReloadText(channel);
                    break;
                case 2:
                    ComboxBox_CH3_Offset_ReloadText(channel);
                    break;
                case 3:
                    ComboxBox_CH4_Offset_ReloadText(channel);
                    break;
                case 4:
                    ComboxBox_CH5_Offset_ReloadText(channel);
                    break;
                case 5:
                    ComboxBox_CH6_Offset_ReloadText(channel);
                    break;
                case 6:
                    ComboxBox_CH7_Offset_ReloadText(channel);
                    break;
                case 7:
                    ComboxBox_CH8_Offset_ReloadText(channel);
                    break;
            }
        }

        /// <summary>
        /// Uses the same index mapping, null return and precondition as the single-channel offset
        /// reload, applied to the scale combo text.
        /// </summary>
        private void channelsPane_ReloadChannelYScale(int chIdx)
        {
            DriveOscChannelsSetup channelsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel channel = channelsSetup.GetChannel(chIdx);
            if (channel == null)
            {
                return;
            }
            switch (chIdx)
            {
                case 0:
                    ComboxBox_CH1_Scale_ReloadText(channel);
                    break;
                case 1:
                    ComboxBox_CH2_Scale_ReloadText(channel);
                    break;
                case 2:
                    ComboxBox_CH3_Scale_ReloadText(channel);
                    break;
                case 3:
                    ComboxBox_CH4_Scale_ReloadText(channel);
                    break;
                case 4:
                    ComboxBox_CH5_Scale_ReloadText(channel);
                    break;
                case 5:
                    ComboxBox_CH6_Scale_ReloadText(channel);
                    break;
                case 6:
                    ComboxBox_CH7_Scale_ReloadText(channel);
                    break;
                case 7:
                    ComboxBox_CH8_Scale_ReloadText(channel);
                    break;
            }
        }
        #endregion OscChannelsPanel

        #region ComboBox DataSource
        /// <summary>
        /// Loads the CH1 panel controls. Index 0 is fixed here and is used for both the run-setup
        /// lookup and the data-setup lookup.
        /// </summary>
        private void expandablePanel_CH1_Load()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }
            int chIdx = 0;

            DriveOscChParamManager paramManager = theOscData_Active.ChParamManager;

            // 各个通道
            DriveOscChannelsSetup channelsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;
            DriveOscChannel channel = channelsSetup.GetChannel(chIdx);
            if (channel == null)
            {
                return;
            }

            // Removing each handler before adding it keeps exactly one subscription per handler,
            // even when this loader runs repeatedly.
            this.comboBox_CH1_DataSource.MouseEnter -= new EventHandler(this.ComboBox_CH1_DataSource_MouseEnter);
            this.comboBox_CH1_DataSource.SelectionChangeCommitted -= new EventHandler(this.ComboBox_CH1_DataSource_SelectionChangeCommitted);

            string[] dataSourceItems = paramManager.GetChParamTextItems();
            this.comboBox_CH1_DataSource.Items.Clear();
            this.comboBox_CH1_DataSource.Items.AddRange(dataSourceItems);
            // ChParamIndex maps the stored DataSourceId to its position in the text list. A
            // negative result leaves no item selected, and the title then shows only the channel
            // number.
            int index = paramManager.ChParamIndex(channel.DataSourceId);
            if (index >= 0)
            {
                this.comboBox_CH1_DataSource.SelectedIndex = index;
            }

            this.comboBox_CH1_DataSource.MouseEnter += new EventHandler(this.ComboBox_CH1_DataSource_MouseEnter);
            this.comboBox_CH1_DataSource.SelectionChangeCommitted += new EventHandler(this.ComboBox_CH1_DataSource_SelectionChangeCommitted);

            // The remaining controls read the data setup rather than the run setup. If that
            // channel is missing, the data-source combo stays loaded, but colour, offset, scale,
            // visibility and title are not refreshed.
            DriveOscChannelsSetup dataChannelsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;
            DriveOscChannel dataChannel = dataChannelsSetup.GetChannel(chIdx);
            if (dataChannel == null)
            {
                return;
            }

            this.label_CH1_Indicator.BackColor = dataChannel.ChColor;
            this.label_CH1_Indicator.ForeColor = System.Drawing.Color.Black;

            this.label_CH1_Offset.Text = GetUiText("OSC_CH_VericalOffset");
            // TextChanged is detached while the list and text are set, so setting the initial text
            // does not run the offset handler.
            this.comboBox_CH1_Offset.MouseEnter -= new EventHandler(this.ComboBox_CH1_Offset_MouseEnter);
            this.comboBox_CH1_Offset.TextChanged -= new EventHandler(this.ComboBox_CH1_Offset_TextChanged);

            string[] offsetItems = DriveOscHelper.GetChannelYOffsetItems();
            this.comboBox_CH1_Offset.Items.Clear();
            this.comboBox_CH1_Offset.Items.AddRange(offsetItems);
            // Positive offsets get an explicit plus sign: 5 shows as "+5", while 0 stays "0" and
            // -3 stays "-3".
            string yOffsetText = dataChannel.YOffset.ToString();
            if (dataChannel.YOffset > 0)
            {
                yOffsetText = "+" + yOffsetText;
            }
            this.comboBox_CH1_Offset.Text = yOffsetText;

            this.comboBox_CH1_Offset.MouseEnter += new EventHandler(this.ComboBox_CH1_Offset_MouseEnter);
            this.comboBox_CH1_Offset.TextChanged += new EventHandler(this.ComboBox_CH1_Offset_TextChanged);

            this.label_CH1_Scale.Text = GetUiText("OSC_CH_VericalScale");
            this.comboBox_CH1_Scale.MouseEnter -= new EventHandler(this.ComboBox_CH1_Scale_MouseEnter);
            this.comboBox_CH1_Scale.TextChanged -= new EventHandler(this.ComboBox_CH1_Scale_TextChanged);

            string[] scaleItems = DriveOscHelper.GetChannelYScaleItems();
            this.comboBox_CH1_Scale.Items.Clear();
            this.comboBox_CH1_Scale.Items.AddRange(scaleItems);
            // The scale text is assigned directly, so a value that is not among the list items
            // still shows.
            this.comboBox_CH1_Scale.Text = dataChannel.YScale.ToString();

            this.comboBox_CH1_Scale.MouseEnter += new EventHandler(this.ComboBox_CH1_Scale_MouseEnter);
            this.comboBox_CH1_Scale.TextChanged += new EventHandler(this.ComboBox_CH1_Scale_TextChanged);

            this.checkBox_CH1_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            this.checkBox_CH1_CurveVisible.CheckedChanged -= new EventHandler(this.CheckBox_CH1_CurveVisible_CheckedChanged);
            // The check box is inverted relative to the stored flag: a visible curve leaves it
            // unchecked, and a hidden curve checks it. Its CheckedChanged handler is detached
            // around the assignment, so loading does not run that handler.
            this.checkBox_CH1_CurveVisible.Checked = !(dataChannel.CurveIsVisible);
            this.checkBox_CH1_CurveVisible.CheckedChanged += new EventHandler(this.CheckBox_CH1_CurveVisible_CheckedChanged);

            // Runs last because the title reads the data-source selection made above.
            this.expandablePanel_CH1_LoadTitleText();
        }

        /// <summary>
        /// Builds the panel title from the localized channel label plus the one-based channel
        /// number, so index 0 gives 1. When a data source is selected, its text is appended after a
        /// full-width colon and a space.
        /// </summary>
        private void expandablePanel_CH1_LoadTitleText()
        {
            int chIdx = 0;
            string title = GetUiText("OSC_CH_Channel") + (chIdx + 1).ToString();
            this.expandablePanel_CH1.TitleText = title;
            if (this.comboBox_CH1_DataSource.SelectedItem != null)
            {
                this.expandablePanel_CH1.TitleText = title + "： " + this.comboBox_CH1_DataSource.SelectedItem.ToString();
            }
        }

        #region CH1 Events
        /// <summary>
        /// Gives the combo keyboard focus as soon as the pointer enters it; the Focused check skips
        /// the call when it already has focus. The offset and scale handlers below do the same for
        /// their own combos.
        /// </summary>
        private void ComboBox_CH1_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_CH1_DataSource.Focused)
            {
                this.comboBox_CH1_DataSource.Focus();
            }
        }

        private void ComboBox_CH1_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_CH1_Offset.Focused)
            {
                this.comboBox_CH1_Offset.Focus();
            }
        }

        private void ComboBox_CH1_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_CH1_Scale.Focused)
            {
                this.comboBox_CH1_Scale.Focus();
            }
        }
        #endregion CH1 Events
        #endregion
    }
}
