/*
 * Keeps the panels for scope channels 7 and 8 in step with the active oscilloscope data, and
 * checks the form's sample and trigger inputs before writing them into the run setup. Each
 * channel's load method fills its combo boxes and check box from two models: the data source comes
 * from OscSetup_Run, while colour, Y offset, Y scale and curve visibility come from OscSetup_Data.
 * The channel event handlers write user edits back into those same models and redraw the graph
 * through graphPane_Show. Load and reload methods detach handlers before setting values in code
 * and reattach them afterwards. OscSetup_CheckAndUpdate runs the check chain in a fixed order and
 * stops at the first failure.
 */
using DevComponents.DotNetBar;
using DriveOscilloscope.DataX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DriveOscilloscope.UI.FormsX
{
    public partial class TrigerOscForm : Form
    {
        /// <summary>
        /// Fills the channel 7 panel from theOscData_Active. It does nothing when no data is
        /// active, and it stops partway if either setup lacks channel index 6, leaving the later
        /// controls as they were. Index 6 is zero-based, so it is the seventh channel, the one the
        /// title shows as 7.
        /// </summary>
        private void expandablePanel_CH7_Load()
        {
            if (theOscData_Active == null) { return; }

            var chIdx = 6;
            var chParamManager = theOscData_Active.ChParamManager;
            var OscSetup_Run_Chs = theOscData_Active.OscSetup_Run.ChannelsSetup;

            // 通道内容类型
            var oscChDataSource = OscSetup_Run_Chs.GetChannel(chIdx);
            // The data source is read from the run setup. Without that channel the whole panel is
            // left untouched, including the format controls further down.
            if (oscChDataSource == null)
            {
                return;
            }

            // 内容类型通道参数
            #region 内容类型通道参数

            // 初始化
            this.comboBox_CH7_DataSource.MouseEnter -= ComboBox_CH7_DataSource_MouseEnter;
            // Removing each handler before adding it back keeps exactly one subscription per
            // event, even when this method runs more than once.
            this.comboBox_CH7_DataSource.SelectionChangeCommitted -= this.ComboBox_CH7_DataSource_SelectionChangeCommitted;

            // 加载Items
            var chParamsText = chParamManager.GetChParamTextItems();
            // Clearing the items also clears the selection. If the stored id is not found below,
            // the box stays unselected and the title shows only the channel number. The item order
            // must match ChParamManager's order, because the commit handler maps SelectedIndex
            // back through GetChParamByIdx.
            this.comboBox_CH7_DataSource.Items.Clear();
            this.comboBox_CH7_DataSource.Items.AddRange(chParamsText);

            // SelectedIndex
            var chParamIndex = chParamManager.ChParamIndex(oscChDataSource.DataSourceId);
            // A negative result means DataSourceId has no matching parameter, so that case leaves
            // the selection as cleared above.
            if (chParamIndex >= 0)
            {
                this.comboBox_CH7_DataSource.SelectedIndex = chParamIndex;
            }

            // 初始化
            this.comboBox_CH7_DataSource.MouseEnter += ComboBox_CH7_DataSource_MouseEnter;
            this.comboBox_CH7_DataSource.SelectionChangeCommitted += this.ComboBox_CH7_DataSource_SelectionChangeCommitted;

            #endregion

            // 通道格式
            var oscCh = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            // Display format lives in OscSetup_Data, a different setup from the run one above. If
            // this channel is missing there, the data source combo is already filled but nothing
            // else is.
            if (oscCh == null)
            {
                return;
            }

            // 指示器
            label_CH7_Indicator.BackColor = oscCh.ChColor;
            label_CH7_Indicator.ForeColor = Color.Black;

            // 文本
            label_CH7_Offset.Text = GetUiText("OSC_CH_VericalOffset");

            // 通道Y偏移
            #region 通道Y偏移

            // 初始化
            this.comboBox_CH7_Offset.MouseEnter -= this.ComboBox_CH7_Offset_MouseEnter;
            // Setting Text raises TextChanged, so the handler is detached here. Otherwise filling
            // the box would parse the value back into the model and call graphPane_Show during
            // loading.
            this.comboBox_CH7_Offset.TextChanged -= ComboBox_CH7_Offset_TextChanged;

            // 加载Items
            chParamsText = DriveOscHelper.GetChannelYOffsetItems();
            this.comboBox_CH7_Offset.Items.Clear();
            this.comboBox_CH7_Offset.Items.AddRange(chParamsText);

            // Text
            var channelOffsetText = oscCh.YOffset.ToString();
            // Positive offsets get a leading plus sign: 5 becomes "+5", while 0 stays "0" and -3
            // stays "-3". int.TryParse in the TextChanged handler accepts a leading sign, so the
            // shown text parses back to the same value.
            if (oscCh.YOffset > 0)
            {
                channelOffsetText = "+" + channelOffsetText;
            }
            this.comboBox_CH7_Offset.Text = channelOffsetText;

            // 初始化
            this.comboBox_CH7_Offset.MouseEnter += this.ComboBox_CH7_Offset_MouseEnter;
            this.comboBox_CH7_Offset.TextChanged += ComboBox_CH7_Offset_TextChanged;

            #endregion

            // 文本
            label_CH7_Scale.Text = GetUiText("OSC_CH_VericalScale");

            // 通道Y刻度
            #region 通道Y刻度

            // 初始化
            this.comboBox_CH7_Scale.MouseEnter -= this.ComboBox_CH7_Scale_MouseEnter;
            // Scale text is written with float ToString in the current culture, which is also the
            // culture float.TryParse uses when the handler reads it back.
            this.comboBox_CH7_Scale.TextChanged -= ComboBox_CH7_Scale_TextChanged;

            // 加载Items
            chParamsText = DriveOscHelper.GetChannelYScaleItems();
            this.comboBox_CH7_Scale.Items.Clear();
            this.comboBox_CH7_Scale.Items.AddRange(chParamsText);

            // Text
            this.comboBox_CH7_Scale.Text = oscCh.YScale.ToString();

            // 初始化
            this.comboBox_CH7_Scale.MouseEnter += this.ComboBox_CH7_Scale_MouseEnter;
            this.comboBox_CH7_Scale.TextChanged += ComboBox_CH7_Scale_TextChanged;

            #endregion 通道Y刻度

            // 文本
            // 曲线可见性
            #region 曲线可见性

            checkBox_CH7_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");

            // 初始化
            checkBox_CH7_CurveVisible.CheckedChanged -= CheckBox_CH7_CurveVisible_CheckedChanged;

            // Text
            checkBox_CH7_CurveVisible.Checked = !oscCh.CurveIsVisible;

            // 初始化
            checkBox_CH7_CurveVisible.CheckedChanged += CheckBox_CH7_CurveVisible_CheckedChanged;


            #endregion 曲线可见性

            #region TitleText

            // The check box set just above is inverted: Checked means the curve is hidden, so a
            // visible curve leaves it unchecked. The title is built last because it reads the data
            // source selection made at the start.
            expandablePanel_CH7_LoadTitleText();
            #endregion
        }

        /// <summary>
        /// Builds the panel title from the localized channel label plus "7". When a data source is
        /// selected, it appends a full-width colon and space and the selected item's text. It is
        /// called from load and again after a committed selection change.
        /// </summary>
        private void expandablePanel_CH7_LoadTitleText()
        {
            var titleText = GetUiText("OSC_CH_Channel") + "7";

            this.expandablePanel_CH7.TitleText = titleText;

            if (comboBox_CH7_DataSource.SelectedItem != null)
            {
                this.expandablePanel_CH7.TitleText = titleText + "： " + comboBox_CH7_DataSource.SelectedItem.ToString();
            }
        }
        /// <summary>
        /// Hovering gives the box focus when it lacks it, so keyboard and mouse-wheel input go to
        /// this box without a click.
        /// </summary>
        private void ComboBox_CH7_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (this.comboBox_CH7_DataSource.Focused == false)
            {
                this.comboBox_CH7_DataSource.Focus();
            }
        }

        /// <summary>
        /// Same hover-focus rule as the data source box.
        /// </summary>
        private void ComboBox_CH7_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (this.comboBox_CH7_Offset.Focused == false)
            {
                this.comboBox_CH7_Offset.Focus();
            }
        }

        private void ComboBox_CH7_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (this.comboBox_CH7_Scale.Focused == false)
            {
                this.comboBox_CH7_Scale.Focus();
            }
        }

        /// <summary>
        /// Runs only when the user commits a choice. It maps the selected index back through
        /// GetChParamByIdx and stores that parameter's U32ID as the data source of run setup
        /// channel index 6.
        /// </summary>
        private void ComboBox_CH7_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null) { return; }

            var chParamManager = theOscData_Active.ChParamManager;
            var oscTriger = theOscData_Active.OscSetup_Run.TrigerSetup;
            var oscChannelsSetup_Run = theOscData_Active.OscSetup_Run.ChannelsSetup;

            var selIndex = this.comboBox_CH7_DataSource.SelectedIndex;
            var chParam = chParamManager.GetChParamByIdx(selIndex);
            // When no parameter matches the index, nothing changes and the title keeps its old
            // text.
            if (chParam == null)
            {
                return;
            }

            var chIdx = 6;
            var ch = oscChannelsSetup_Run.GetChannel(chIdx);
            if (ch == null)
            {
                return;
            }

            ch.DataSourceId = chParam.U32ID;
            // The title is refreshed after the id is stored, so it shows the new selection.
            expandablePanel_CH7_LoadTitleText();

            // 更新触发数据类型
            if (oscTriger.TrigerChannelNo == chIdx + 1)
            {
                // TrigerChannelNo is one-based, so chIdx 6 matches trigger channel 7. Only for
                // that channel is the trigger data type replaced by the new parameter's type and
                // the trigger data type box reloaded to match.
                oscTriger.TrigerChDataType = chParam.DataType;
                this.comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Rewrites the offset text from a channel's YOffset using the same plus-sign format as
        /// load. TextChanged is detached so the rewrite does not feed back into the model or
        /// redraw.
        /// </summary>
        private void ComboxBox_CH7_Offset_ReloadText(DriveOscChannel ch)
        {
            this.comboBox_CH7_Offset.TextChanged -= ComboBox_CH7_Offset_TextChanged;

            var channelOffsetText = ch.YOffset.ToString();
            if (ch.YOffset > 0)
            {
                channelOffsetText = "+" + channelOffsetText;
            }
            this.comboBox_CH7_Offset.Text = channelOffsetText;

            this.comboBox_CH7_Offset.TextChanged += ComboBox_CH7_Offset_TextChanged;
        }

        /// <summary>
        /// Validates the offset on every keystroke. Blank or non-integer text, such as "1.5", "abc"
        /// or a lone "-" while typing, colours the box DarkOrange and leaves YOffset unchanged.
        /// Valid text restores White, writes YOffset for index 6 and redraws.
        /// </summary>
        private void ComboBox_CH7_Offset_TextChanged(object sender, EventArgs e)
        {
            var text = this.comboBox_CH7_Offset.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                this.comboBox_CH7_Offset.BackColor = Color.DarkOrange;
                return;
            }

            var yOffset = 0;
            if (!int.TryParse(text, out yOffset))
            {
                this.comboBox_CH7_Offset.BackColor = Color.DarkOrange;
                return;
            }
            this.comboBox_CH7_Offset.BackColor = Color.White;

            // 更新参数
            var chIdx = 6;
            // The offset is a display setting, so it goes to OscSetup_Data and not to the run
            // setup.
            var channel = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                channel.YOffset = yOffset;

                graphPane_Show();
            }
        }

        /// <summary>
        /// Reloads the scale text only for a positive YScale; zero or negative values leave the box
        /// text as it is. TextChanged is detached only while writing.
        /// </summary>
        private void ComboxBox_CH7_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0)
            {
                this.comboBox_CH7_Scale.TextChanged -= ComboBox_CH7_Scale_TextChanged;

                this.comboBox_CH7_Scale.Text = ch.YScale.ToString();

                this.comboBox_CH7_Scale.TextChanged += ComboBox_CH7_Scale_TextChanged;
            }
        }

        /// <summary>
        /// Validates scale text like the offset handler, but parses a float and also rejects values
        /// below 1e-12. So "0" and "-2" turn the box DarkOrange, while "0.5" is written to YScale
        /// of index 6 and redrawn.
        /// </summary>
        private void ComboBox_CH7_Scale_TextChanged(object sender, EventArgs e)
        {
            var text = this.comboBox_CH7_Scale.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                this.comboBox_CH7_Scale.BackColor = Color.DarkOrange;
                return;
            }

            var yScale = 0.0f;
            if (!float.TryParse(text, out yScale))
            {
                this.comboBox_CH7_Scale.BackColor = Color.DarkOrange;
                return;
            }

            // This lower bound shuts out zero and all negative scales.
            if (yScale < 0.000000000001f)
            {
                this.comboBox_CH7_Scale.BackColor = Color.DarkOrange;
                return;
            }

            this.comboBox_CH7_Scale.BackColor = Color.White;

            // 更新参数
            var chIdx = 6;
            var channel = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                channel.YScale = yScale;

                graphPane_Show();
            }
        }

        /// <summary>
        /// Checked means hidden, so the model gets the inverse: ticking the box sets CurveIsVisible
        /// to false for index 6 and redraws.
        /// </summary>
        private void CheckBox_CH7_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null) { return; }

            var chIdx = 6;
            var curVisible = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (curVisible == null)
            {
                return;
            }

            curVisible.CurveIsVisible = !checkBox_CH7_CurveVisible.Checked;
            graphPane_Show();
        }

        /// <summary>
        /// Same steps as the channel 7 load, using zero-based index 7 and the CH8 controls. The
        /// same early returns apply when either setup lacks that index.
        /// </summary>
        private void expandablePanel_CH8_Load()
        {
            if (theOscData_Active == null) { return; }

            var chIdx = 7;
            var chParamManager = theOscData_Active.ChParamManager;
            var OscSetup_Run_Chs = theOscData_Active.OscSetup_Run.ChannelsSetup;

            // 通道内容类型
            var oscChDataSource = OscSetup_Run_Chs.GetChannel(chIdx);
            if (oscChDataSource == null)
            {
                return;
            }

            // 内容类型通道参数
            #region 内容类型通道参数

            // 初始化
            this.comboBox_CH8_DataSource.MouseEnter -= ComboBox_CH8_DataSource_MouseEnter;
            this.comboBox_CH8_DataSource.SelectionChangeCommitted -= this.ComboBox_CH8_DataSource_SelectionChangeCommitted;

            // 加载Items
            var chParamsText = chParamManager.GetChParamTextItems();
            this.comboBox_CH8_DataSource.Items.Clear();
            this.comboBox_CH8_DataSource.Items.AddRange(chParamsText);

            // SelectedIndex
            var chParamIndex = chParamManager.ChParamIndex(oscChDataSource.DataSourceId);
            // A negative index means the stored id is not in the parameter list, and the box stays
            // unselected after the clear above.
            if (chParamIndex >= 0)
            {
                this.comboBox_CH8_DataSource.SelectedIndex = chParamIndex;
            }

            // 初始化
            this.comboBox_CH8_DataSource.MouseEnter += ComboBox_CH8_DataSource_MouseEnter;
            this.comboBox_CH8_DataSource.SelectionChangeCommitted += this.ComboBox_CH8_DataSource_SelectionChangeCommitted;

            #endregion

            // 通道格式
            var oscCh = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (oscCh == null)
            {
                return;
            }

            // 指示器
            label_CH8_Indicator.BackColor = oscCh.ChColor;
            label_CH8_Indicator.ForeColor = Color.Black;

            // 文本
            label_CH8_Offset.Text = GetUiText("OSC_CH_VericalOffset");

            // 通道Y偏移
            #region 通道Y偏移

            // 初始化
            this.comboBox_CH8_Offset.MouseEnter -= this.ComboBox_CH8_Offset_MouseEnter;
            this.comboBox_CH8_Offset.TextChanged -= ComboBox_CH8_Offset_TextChanged;

            // 加载Items
            chParamsText = DriveOscHelper.GetChannelYOffsetItems();
            this.comboBox_CH8_Offset.Items.Clear();
            this.comboBox_CH8_Offset.Items.AddRange(chParamsText);

            // Text
            var channelOffsetText = oscCh.YOffset.ToString();
            // Same sign rule as channel 7: 12 becomes "+12", and negatives keep their own minus
            // sign.
            if (oscCh.YOffset > 0)
            {
                channelOffsetText = "+" + channelOffsetText;
            }
            this.comboBox_CH8_Offset.Text = channelOffsetText;

            // 初始化
            this.comboBox_CH8_Offset.MouseEnter += this.ComboBox_CH8_Offset_MouseEnter;
            this.comboBox_CH8_Offset.TextChanged += ComboBox_CH8_Offset_TextChanged;

            #endregion

            // 文本
            label_CH8_Scale.Text = GetUiText("OSC_CH_VericalScale");

            // 通道Y刻度
            #region 通道Y刻度

            // 初始化
            this.comboBox_CH8_Scale.MouseEnter -= this.ComboBox_CH8_Scale_MouseEnter;
            this.comboBox_CH8_Scale.TextChanged -= ComboBox_CH8_Scale_TextChanged;

            // 加载Items
            chParamsText = DriveOscHelper.GetChannelYScaleItems();
            this.comboBox_CH8_Scale.Items.Clear();
            this.comboBox_CH8_Scale.Items.AddRange(chParamsText);

            // Text
            this.comboBox_CH8_Scale.Text = oscCh.YScale.ToString();

            // 初始化
            this.comboBox_CH8_Scale.MouseEnter += this.ComboBox_CH8_Scale_MouseEnter;
            this.comboBox_CH8_Scale.TextChanged += ComboBox_CH8_Scale_TextChanged;

            #endregion 通道Y刻度

            // 文本
            // 曲线可见性
            #region 曲线可见性

            checkBox_CH8_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");

            // 初始化
            checkBox_CH8_CurveVisible.CheckedChanged -= CheckBox_CH8_CurveVisible_CheckedChanged;

            // Text
            checkBox_CH8_CurveVisible.Checked = !oscCh.CurveIsVisible;

            // 初始化
            checkBox_CH8_CurveVisible.CheckedChanged += CheckBox_CH8_CurveVisible_CheckedChanged;


            #endregion 曲线可见性

            #region TitleText

            // The title is built last, after the data source selection is restored.
            expandablePanel_CH8_LoadTitleText();
            #endregion
        }

        /// <summary>
        /// Same as the channel 7 title, with "8" as the number.
        /// </summary>
        private void expandablePanel_CH8_LoadTitleText()
        {
            var titleText = GetUiText("OSC_CH_Channel") + "8";

            this.expandablePanel_CH8.TitleText = titleText;

            if (comboBox_CH8_DataSource.SelectedItem != null)
            {
                this.expandablePanel_CH8.TitleText = titleText + "： " + comboBox_CH8_DataSource.SelectedItem.ToString();
            }
        }
        private void ComboBox_CH8_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (this.comboBox_CH8_DataSource.Focused == false)
            {
                this.comboBox_CH8_DataSource.Focus();
            }
        }

        private void ComboBox_CH8_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (this.comboBox_CH8_Offset.Focused == false)
            {
                this.comboBox_CH8_Offset.Focus();
            }
        }

        private void ComboBox_CH8_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (this.comboBox_CH8_Scale.Focused == false)
            {
                this.comboBox_CH8_Scale.Focus();
            }
        }

        /// <summary>
        /// Same as the channel 7 commit handler, for index 7. The trigger data type is updated only
        /// when TrigerChannelNo is 8.
        /// </summary>
        private void ComboBox_CH8_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null) { return; }

            var chParamManager = theOscData_Active.ChParamManager;
            var oscTriger = theOscData_Active.OscSetup_Run.TrigerSetup;
            var oscChannelsSetup_Run = theOscData_Active.OscSetup_Run.ChannelsSetup;

            var selIndex = this.comboBox_CH8_DataSource.SelectedIndex;
            var chParam = chParamManager.GetChParamByIdx(selIndex);
            if (chParam == null)
            {
                return;
            }

            var chIdx = 7;
            var ch = oscChannelsSetup_Run.GetChannel(chIdx);
            if (ch == null)
            {
                return;
            }

            ch.DataSourceId = chParam.U32ID;
            expandablePanel_CH8_LoadTitleText();

            // 更新触发数据类型
            if (oscTriger.TrigerChannelNo == chIdx + 1)
            {
                oscTriger.TrigerChDataType = chParam.DataType;
                this.comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Same as the channel 7 offset reload, with its handler detached while the text is set.
        /// </summary>
        private void ComboxBox_CH8_Offset_ReloadText(DriveOscChannel ch)
        {
            this.comboBox_CH8_Offset.TextChanged -= ComboBox_CH8_Offset_TextChanged;

            var channelOffsetText = ch.YOffset.ToString();
            if (ch.YOffset > 0)
            {
                channelOffsetText = "+" + channelOffsetText;
            }
            this.comboBox_CH8_Offset.Text = channelOffsetText;

            this.comboBox_CH8_Offset.TextChanged += ComboBox_CH8_Offset_TextChanged;
        }

        /// <summary>
        /// Same validation as the channel 7 offset handler. Valid integers go to YOffset of index 7
        /// in OscSetup_Data.
        /// </summary>
        private void ComboBox_CH8_Offset_TextChanged(object sender, EventArgs e)
        {
            var text = this.comboBox_CH8_Offset.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                this.comboBox_CH8_Offset.BackColor = Color.DarkOrange;
                return;
            }

            var yOffset = 0;
            if (!int.TryParse(text, out yOffset))
            {
                this.comboBox_CH8_Offset.BackColor = Color.DarkOrange;
                return;
            }
            this.comboBox_CH8_Offset.BackColor = Color.White;

            // 更新参数
            var chIdx = 7;
            var channel = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                channel.YOffset = yOffset;

                graphPane_Show();
            }
        }

        /// <summary>
        /// Same as the channel 7 scale reload: non-positive scales leave the text unchanged.
        /// </summary>
        private void ComboxBox_CH8_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0)
            {
                this.comboBox_CH8_Scale.TextChanged -= ComboBox_CH8_Scale_TextChanged;

                this.comboBox_CH8_Scale.Text = ch.YScale.ToString();

                this.comboBox_CH8_Scale.TextChanged += ComboBox_CH8_Scale_TextChanged;
            }
        }

        /// <summary>
        /// Same checks as channel 7: blank, unparseable or below 1e-12 turns the box DarkOrange.
        /// Otherwise YScale of index 7 is set and the graph redrawn.
        /// </summary>
        private void ComboBox_CH8_Scale_TextChanged(object sender, EventArgs e)
        {
            var text = this.comboBox_CH8_Scale.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                this.comboBox_CH8_Scale.BackColor = Color.DarkOrange;
                return;
            }

            var yScale = 0.0f;
            if (!float.TryParse(text, out yScale))
            {
                this.comboBox_CH8_Scale.BackColor = Color.DarkOrange;
                return;
            }

            if (yScale < 0.000000000001f)
            {
                this.comboBox_CH8_Scale.BackColor = Color.DarkOrange;
                return;
            }

            this.comboBox_CH8_Scale.BackColor = Color.White;

            // 更新参数
            var chIdx = 7;
            var channel = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                channel.YScale = yScale;

                graphPane_Show();
            }
        }

        /// <summary>
        /// Inverse mapping as for channel 7: a ticked box hides channel 8's curve.
        /// </summary>
        private void CheckBox_CH8_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null) { return; }

            var chIdx = 7;
            var curVisible = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (curVisible == null)
            {
                return;
            }

            curVisible.CurveIsVisible = !checkBox_CH8_CurveVisible.Checked;
            graphPane_Show();
        }

        /// <summary>
        /// Checks the form in order: sample setup, then trigger, then channels. The order matters
        /// because the trigger channel check reads the ChannelsCount that the sample step writes.
        /// Each step writes its accepted values into oscData.OscSetup_Run as it goes, so on a false
        /// result the earlier values stay written. The checks shown here set
        /// theOscSetup_CheckErrorMessage before they return false.
        /// </summary>
        private bool OscSetup_CheckAndUpdate(DriveOscData oscData)
        {
            if (!SampleSetup_CheckAndUpdate(oscData)) { return false; }
            if (!TrigerSetup_CheckAndUpdate(oscData)) { return false; }
            if (!ChannelsSetup_CheckAndUpdate(oscData)) { return false; }

            return true;
        }

        /// <summary>
        /// The channel count is checked before the sample cycle. The cycle check in turn stores the
        /// time mode before parsing.
        /// </summary>
        private bool SampleSetup_CheckAndUpdate(DriveOscData oscData)
        {
            if (!ChannelsCount_CheckAndUpdate(oscData)) { return false; }
            if (!SampleCycle_CheckAndUpdate(oscData)) { return false; }

            return true;
        }
        
        /// <summary>
        /// SelectedIndex is zero-based but the stored count is one-based. With MaxChannelsCount 8,
        /// index 7 stores 8 channels, and index 8 or -1 is rejected. UpdateSamplePtCount is called
        /// right after so that the value it derives follows the new count.
        /// </summary>
        private bool ChannelsCount_CheckAndUpdate(DriveOscData oscData)
        {
            var OscSetup_Run_Smp = oscData.OscSetup_Run.SampleSetup;
            var maxChsCount = OscSetup_Run_Smp.MaxChannelsCount;

            if (this.comboBox_ChannelsCount.SelectedIndex < 0 ||
                this.comboBox_ChannelsCount.SelectedIndex >= maxChsCount)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_ChannelsCountNa");
                return false;
            }

            OscSetup_Run_Smp.ChannelsCount = (UInt16)(this.comboBox_ChannelsCount.SelectedIndex + 1);
            OscSetup_Run_Smp.UpdateSamplePtCount();
            return true;
        }

        /// <summary>
        /// The time mode must be stored first, because it decides how the cycle text is parsed. In
        /// mode 0 the text must be an unsigned 16-bit integer: "10" is stored in SampleCycle, while
        /// "70000" or "2.5" fails. In any other mode the text is parsed as a float into
        /// SampleCycleTime. Only one of the two fields is written per call.
        /// </summary>
        private bool SampleCycle_CheckAndUpdate(DriveOscData oscData)
        {
            if (!SampleCycleSetMode_CheckAndUpdate(oscData)) { return false; }

            // 更新数据
            var valueText = this.comboBox_SampleCycle.Text;
            if (string.IsNullOrWhiteSpace(valueText))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_SampleCycleNa");
                return false;
            }

            var oscSetup_Run_Smp = oscData.OscSetup_Run.SampleSetup;
            if (oscSetup_Run_Smp.SampleTimeSetMode == 0)
            {
                var value = (ushort)0;
                if (!ushort.TryParse(valueText, out value))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_SampleCycleNa");
                    return false;
                }
                oscSetup_Run_Smp.SampleCycle = value;
            }
            else if (oscSetup_Run_Smp.SampleTimeSetMode != 0)
            {
                var value = (float)0;
                if (!float.TryParse(valueText, out value))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_SampleCycleNa");
                    return false;
                }
                oscSetup_Run_Smp.SampleCycleTime = value;
            }

            return true;
        }

        /// <summary>
        /// Only indices 0 and 1 are accepted. The stored value comes from
        /// DriveOscHelper.SampleTimeSetModeItemValue, not from the index itself.
        /// </summary>
        private bool SampleCycleSetMode_CheckAndUpdate(DriveOscData oscData)
        {
            if (this.comboBox_SampleTimeSetMode.SelectedIndex < 0 ||
                this.comboBox_SampleTimeSetMode.SelectedIndex > 1)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TimeSetModeNa");
                return false;
            }

            // 更新数据
            var oscSetup_Run_Smp = oscData.OscSetup_Run.SampleSetup;
            var selIdx = this.comboBox_SampleTimeSetMode.SelectedIndex;
            oscSetup_Run_Smp.SampleTimeSetMode = DriveOscHelper.SampleTimeSetModeItemValue(selIdx);

            return true;
        }

        /// <summary>
        /// Stores the trigger type first, then picks the follow-up checks from it. Types 0 and 4
        /// need a trigger channel number, and type 3 needs a Pn address and data type instead. Any
        /// other type skips straight to the delay check, which runs for every type that gets that
        /// far. The channel number check must come before the value check that looks the channel
        /// up.
        /// </summary>
        private bool TrigerSetup_CheckAndUpdate(DriveOscData oscData)
        {
            if (!TrigerType_CheckAndUpdate(oscData)) { return false; }

            var trigerType = (int)oscData.OscSetup_Run.TrigerSetup.TrigerType;
            if (trigerType == 0)
            {
                if (!TrigerChannelNo_CheckAndUpdate(oscData)) { return false; }
                if (!TrigerCondition_CheckAndUpdate(oscData)) { return false; }
                if (!TrigerChannelValue_CheckAndUpdate(oscData)) { return false; }
            }
            else if (trigerType == 3)
            {
                if (!TrigerPnAddr_CheckAndUpdate(oscData)) { return false; }
                if (!TrigerCondition_CheckAndUpdate(oscData)) { return false; }
                if (!TrigerPnDataType_CheckAndUpdate(oscData)) { return false; }
                if (!TrigerPnValue_CheckAndUpdate(oscData)) { return false; }
            }
            else if (trigerType == 4)
            {
                if (!TrigerChannelNo_CheckAndUpdate(oscData)) { return false; }
                if (!TrigerCondition_CheckAndUpdate(oscData)) { return false; }
                if (!TrigerDiDoBitValue_CheckAndUpdate(oscData)) { return false; }
            }

            if (!TrigerDelay_CheckAndUpdate(oscData)) { return false; }

            return true;
        }

        /// <summary>
        /// Maps the selected item's text, not its index, through
        /// DriveOscHelper.TrigerTypeItemValue. No selection fails with the trigger mode message.
        /// </summary>
        private bool TrigerType_CheckAndUpdate(DriveOscData oscData)
        {
            var selectedItem = this.comboBox_TrigerType.SelectedItem;
            if (selectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerModeNa");
                return false;
            }

            var oscSetup_Run_Triger = oscData.OscSetup_Run.TrigerSetup;
            var selText = this.comboBox_TrigerType.SelectedItem.ToString();
            oscSetup_Run_Triger.TrigerType = (int)DriveOscHelper.TrigerTypeItemValue(selText);

            return true;
        }

        /// <summary>
        /// Accepts only indices below the ChannelsCount stored by the sample step. With 4 channels,
        /// indices 0 to 3 become trigger channels 1 to 4, and a higher index fails even if the list
        /// offers it.
        /// </summary>
        private bool TrigerChannelNo_CheckAndUpdate(DriveOscData oscData)
        {
            var Run_Smp = oscData.OscSetup_Run.SampleSetup;
            var Run_Triger = oscData.OscSetup_Run.TrigerSetup;

            var chsCount = Run_Smp.ChannelsCount;
            if (this.comboBox_TrigerCHIndex.SelectedIndex < 0 ||
                this.comboBox_TrigerCHIndex.SelectedIndex >= chsCount)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChannelNa");
                return false;
            }

            // 更新通道
            Run_Triger.TrigerChannelNo = this.comboBox_TrigerCHIndex.SelectedIndex + 1;
            return true;
        }

        /// <summary>
        /// Converts the trigger value text into four bytes in TrigerChValue, choosing the parse
        /// type from the trigger channel's data source. The channel is found in the run setup at
        /// TrigerChannelNo - 1 and its parameter by DataSourceId, and the parameter's DataType
        /// decides. Only when that type is none of 11, 12, 1 or 0 does the trigger's own
        /// TrigerChDataType choose. Every accepted branch copies exactly 4 bytes from BitConverter
        /// in the machine's byte order, so TrigerChValue needs at least 4 elements.
        /// </summary>
        private bool TrigerChannelValue_CheckAndUpdate(DriveOscData oscData)
        {
            // Parameters are looked up through theOscData_Active's manager, while the setups come
            // from the oscData argument.
            var chParamManager = theOscData_Active.ChParamManager;
            var Run_Triger = oscData.OscSetup_Run.TrigerSetup;
            var OscSetup_Run_Chs = oscData.OscSetup_Run.ChannelsSetup;

            var valueText = this.comboBox_TrigerValue.Text;
            if (string.IsNullOrWhiteSpace(valueText))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                return false;
            }

            var chIdx = ((int)Run_Triger.TrigerChannelNo - 1);
            var ch = OscSetup_Run_Chs.GetChannel(chIdx);
            if (ch == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChannelNa");
                return false;
            }
            var chParam = chParamManager.GetChParamByU32Id(ch.DataSourceId);
            if (chParam == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
                return false;
            }

            {
                var dataType = chParam.DataType;
                // Types 11 and 12 take an unsigned 32-bit value and type 1 a signed 32-bit value.
                // Type 0 takes a float whose IEEE bits are copied unchanged.
                if (dataType == 11 ||
                    dataType == 12)
                {
                    var value = (uint)0;
                    if (!ValueTextHelper.TryParse(valueText, out value))
                    {
                        theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                        return false;
                    }

                    Array.Copy(BitConverter.GetBytes(value), Run_Triger.TrigerChValue, 4);
                    return true;
                }

                if (dataType == 1)
                {
                    var value = (int)0;
                    if (!ValueTextHelper.TryParse(valueText, out value)) 
                    {
                        theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                        return false;
                    }

                    Array.Copy(BitConverter.GetBytes(value), Run_Triger.TrigerChValue, 4);
                    return true;
                }

                if (dataType == 0)
                {
                    var value = (float)0;
                    if (!float.TryParse(valueText, out value))
                    {
                        theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                        return false;
                    }

                    Array.Copy(BitConverter.GetBytes(value), Run_Triger.TrigerChValue, 4);
                    return true;
                }

                {
                    // Fallback on the trigger's stored data type. Narrow values are widened to 32
                    // bits before copying: signed ones by sign extension, so -5 still reads as -5,
                    // and unsigned ones with zero high bytes.
                    if (Run_Triger.TrigerChDataType == 2)
                    {
                        var value = (UInt32)0;
                        if (!ValueTextHelper.TryParse(valueText, out value))
                        {
                            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                            return false;
                        }
                        Array.Copy(BitConverter.GetBytes(value), Run_Triger.TrigerChValue, 4);
                        return true;
                    }
                    else if (Run_Triger.TrigerChDataType == 3)
                    {
                        var value = (Int16)0;
                        if (!ValueTextHelper.TryParse(valueText, out value))
                        {
                            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                            return false;
                        }
                        Array.Copy(BitConverter.GetBytes((Int32)value), Run_Triger.TrigerChValue, 4);
                        return true;
                    }
                    else if (Run_Triger.TrigerChDataType == 4)
                    {
                        var value = (UInt16)0;
                        if (!ValueTextHelper.TryParse(valueText, out value))
                        {
                            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                            return false;
                        }
                        Array.Copy(BitConverter.GetBytes((UInt32)value), Run_Triger.TrigerChValue, 4);
                        return true;
                    }
                    else if (Run_Triger.TrigerChDataType == 6)
                    {
                        var value = (UInt16)0;
                        // Type 6 parses as UInt16 but accepts only 0 to 255, so "300" fails.
                        if (!ValueTextHelper.TryParse(valueText, out value) || value > 255)
                        {
                            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                            return false;
                        }
                        Array.Copy(BitConverter.GetBytes((UInt32)value), Run_Triger.TrigerChValue, 4);
                        return true;
                    }
                    else if (Run_Triger.TrigerChDataType == 5)
                    {
                        var value = (Int16)0;
                        // Type 5 parses as Int16 and accepts only -128 to 127 before
                        // sign-extending, so "-129" fails.
                        if (!ValueTextHelper.TryParse(valueText, out value) || value < -128 || value > 127)
                        {
                            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                            return false;
                        }
                        Array.Copy(BitConverter.GetBytes((Int32)value), Run_Triger.TrigerChValue, 4);
                        return true;
                    }
                    else
                    {
                        // For an unknown data type the message is set and control falls through to
                        // the final false.
                        theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueDataTypeNa");
                    }
                }

                
            }
            // Reached only from the unknown-type branch, since every other branch returns on its
            // own.
            return false;

        }

    }
}
