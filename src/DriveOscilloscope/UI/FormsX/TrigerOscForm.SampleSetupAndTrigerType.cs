/*
 * Keeps the trigger form's sampling and trigger-type controls in step with the run setup of
 * `theOscData_Active`. Each loader fills a control's items and selects the stored value, detaching
 * and reattaching its handlers around that work. User changes then write back into `SampleSetup`
 * or `TrigerSetup` and call an update method that refreshes the controls that depend on them. A
 * channel-count change enables or disables channels and recomputes the sample totals, then reloads
 * the trigger channel and data type lists. The trigger type decides which trigger rows are shown,
 * stacks them 35 pixels apart and sizes the panel to fit.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DriveOscilloscope.DataX;

namespace DriveOscilloscope.UI.FormsX
{
    /// <summary>
    /// 示波器-触发设置
    /// </summary>
    public partial class TrigerOscForm : Form
    {
        #region 每路采样数
      
        /// <summary>
        /// Selects the stored channel count only when its text is one of the list items; otherwise
        /// the box keeps whatever selection it had. Both handlers are removed first and added back
        /// last, so however often this loader runs, each stays subscribed exactly once.
        /// </summary>
        void ChannelsCount_Load(DriveOscData oscData)
        {
            comboBox_ChannelsCount.MouseEnter -= ComboBox_ChannelsCount_MouseEnter;
            comboBox_ChannelsCount.SelectionChangeCommitted -= ComboBox_ChannelsCount_SelectionChangeCommitted;
            string text = oscData.OscSetup_Run.SampleSetup.ChannelsCount.ToString();
            if (comboBox_ChannelsCount.Items.Contains(text))
                comboBox_ChannelsCount.SelectedItem = text;

            comboBox_ChannelsCount.MouseEnter += ComboBox_ChannelsCount_MouseEnter;
            comboBox_ChannelsCount.SelectionChangeCommitted += ComboBox_ChannelsCount_SelectionChangeCommitted;
        }

        /// <summary>
        /// Focuses the box as soon as the pointer enters it, so input such as the mouse wheel goes
        /// to it without a click. The other `MouseEnter` handlers on this form do the same for
        /// their own boxes.
        /// </summary>
        void ComboBox_ChannelsCount_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_ChannelsCount.Focused) comboBox_ChannelsCount.Focus();
        }

        /// <summary>
        /// 示波器-采样数目选择改变
        /// </summary>
        void ComboBox_ChannelsCount_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChannelsCountChanged_Update();
        }

        /// <summary>
        /// 示波器-采样数目改变后更新后续操作
        /// </summary>
        void ChannelsCountChanged_Update()
        {
            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscChannelsSetup channelsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;
            // The list index is one less than the count, so index 0 means 1 channel and index 3
            // means 4. A missing selection gives 0, and that value, like one above
            // `MaxChannelsCount`, leaves `ChannelsCount` unchanged.
            int ch = comboBox_ChannelsCount.SelectedIndex + 1;
            if (ch >= 1 && ch <= sampleSetup.MaxChannelsCount)
                sampleSetup.ChannelsCount = ch;
            // This must run before `UpdateSampleCycleTotal` below, because the totals are
            // multiplied by `SamplePtCount`.
            sampleSetup.UpdateSamplePtCount();

            DriveOscChannel oscCH = null;
            // Walks every channel slot up to `MaxChannelsCount` and enables just those below the
            // selected count. For example, with a count of 2 and a maximum of 4, slots 0 and 1 are
            // enabled and slots 2 and 3 are disabled. Slots for which `GetChannel` returns null
            // are skipped.
            for (int nCH = sampleSetup.MaxChannelsCount, i = 0; i < nCH; i++)
            {
                oscCH = channelsSetup.GetChannel(i);
                if (oscCH == null) continue;
                oscCH.Enabled = i < ch ? true : false;
            }

            // 更新采样总周期
            UpdateSampleCycleTotal();

            // 触发通道
            comboBox_TrigerChannel_Load();
            // 触发数据变量
            comboBox_TrigerDataType_Load();

            ChannelsCountChanged_UpdateChannelsPane();
        }

        #endregion
        #region 采样周期设置模式
      
        /// <summary>
        /// Rebuilds the mode list from the helper each time, then selects the stored mode.
        /// </summary>
        void comboBox_SampleTimeSetMode_Load()
        {
            label_SampleTimeSetMode.Text = GetUiText("OSC_SampleTimeSetMode");
            string[] items = DriveOscHelper.GetSampleTimeSetModeItems();
            comboBox_SampleTimeSetMode.Items.Clear();
            comboBox_SampleTimeSetMode.Items.AddRange(items);
            SampleTimeSetMode_Load();
        }

        void SampleTimeSetMode_Load()
        {
            comboBox_SampleTimeSetMode.MouseEnter -= ComboBox_SampleTimeSetMode_MouseEnter;
            comboBox_SampleTimeSetMode.SelectionChangeCommitted -= ComboBox_SampleTimeSetMode_SelectionChangeCommitted;
            // Maps the stored mode value to its display text. The selection changes only if that
            // text is in the list.
            string ss = DriveOscHelper.SampleTimeSetModeItem(theOscData_Active.OscSetup_Run.SampleSetup.SampleTimeSetMode);
            if (comboBox_SampleTimeSetMode.Items.Contains(ss))
                comboBox_SampleTimeSetMode.SelectedItem = ss;
            comboBox_SampleTimeSetMode.MouseEnter += ComboBox_SampleTimeSetMode_MouseEnter;
            comboBox_SampleTimeSetMode.SelectionChangeCommitted += ComboBox_SampleTimeSetMode_SelectionChangeCommitted;
        }

        void ComboBox_SampleTimeSetMode_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_SampleTimeSetMode.Focused) comboBox_SampleTimeSetMode.Focus();
        }

        void ComboBox_SampleTimeSetMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SampleTimeSetModeChanged_Update();
        }

        void SampleTimeSetModeChanged_Update()
        {
            // The helper turns the selected index into the mode value. The cycle box is then
            // reloaded, because its items, style and unit label all depend on the mode. The totals
            // are refreshed last, so the total box shows the figure and unit for the new mode.
            theOscData_Active.OscSetup_Run.SampleSetup.SampleTimeSetMode = DriveOscHelper.SampleTimeSetModeItemValue(comboBox_SampleTimeSetMode.SelectedIndex);

            comboBox_SampleCycle_Load();
            UpdateSampleCycleTotal();
        }

        #endregion
        #region 采样周期
    
        /// <summary>
        /// Mode 0 makes the cycle box editable and takes a typed cycle count through `TextChanged`.
        /// Mode 1 makes it a fixed list of times in milliseconds, read through
        /// `SelectionChangeCommitted`. For any other mode the items and handlers stay detached or
        /// as they were, and only `MouseEnter` is reattached.
        /// </summary>
        void comboBox_SampleCycle_Load()
        {
            if (theOscData_Active == null) return;
            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            label_SampleCycle.Text = GetUiText("OSC_SampleCycle");
            comboBox_SampleCycle.MouseEnter -= ComboBox_SampleCycle_MouseEnter;
            if (sampleSetup.SampleTimeSetMode == 0)
            {
                // `TextChanged` must be detached here, because setting `Text` a few lines below
                // raises it and would write the value straight back into `SampleCycle`.
                comboBox_SampleCycle.TextChanged -= ComboBox_SampleCycle_TextChanged;
                // Both change handlers are removed in each branch, so only the one that fits the
                // current mode ends up attached.
                comboBox_SampleCycle.SelectionChangeCommitted -= ComboBox_SampleCycle_SelectionChangeCommitted;
                string[] items = DriveOscHelper.GetSampleCycleItems();
                comboBox_SampleCycle.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox_SampleCycle.Items.Clear();
                comboBox_SampleCycle.Items.AddRange(items);
                comboBox_SampleCycle.Text = sampleSetup.SampleCycle.ToString();
                comboBox_SampleCycle.TextChanged += ComboBox_SampleCycle_TextChanged;
                label_SampleCycleUnit.Text = GetUiText("OSC_Cycle");
            }
            else if (sampleSetup.SampleTimeSetMode == 1)
            {
                comboBox_SampleCycle.TextChanged -= ComboBox_SampleCycle_TextChanged;
                comboBox_SampleCycle.SelectionChangeCommitted -= ComboBox_SampleCycle_SelectionChangeCommitted;
                string[] items = DriveOscHelper.GetSampleCycleTimeItems();
                comboBox_SampleCycle.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox_SampleCycle.Items.Clear();
                comboBox_SampleCycle.Items.AddRange(items);
                // On a drop-down list, setting `Text` selects the item whose text matches the
                // stored time.
                comboBox_SampleCycle.Text = sampleSetup.SampleCycleTime.ToString();
                comboBox_SampleCycle.SelectionChangeCommitted += ComboBox_SampleCycle_SelectionChangeCommitted;
                label_SampleCycleUnit.Text = GetUiText("OSC_Milisecond");
            }
            comboBox_SampleCycle.MouseEnter += ComboBox_SampleCycle_MouseEnter;
        }

        void ComboBox_SampleCycle_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_SampleCycle.Focused) comboBox_SampleCycle.Focus();
        }

        /// <summary>
        /// 文本框文本改变
        /// </summary>
        private void ComboBox_SampleCycle_TextChanged(object sender, EventArgs e)
        {
            // Checks the typed text on every change. Blank text, or text that does not parse as an
            // unsigned 16-bit value (0 to 65535), turns the box orange and leaves the model
            // unchanged. For example, " 200 " is trimmed and accepted as 200, while "70000" or
            // "2.5" is rejected. A valid value restores the white background, and the totals are
            // recomputed only when the value actually differs.
            if (theOscData_Active == null) return;
            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            string text = comboBox_SampleCycle.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_SampleCycle.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }
            text = text.Trim();
            ushort value = 0;
            if (!ushort.TryParse(text, out value))
            {
                comboBox_SampleCycle.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }
            comboBox_SampleCycle.BackColor = System.Drawing.Color.White;

            if (sampleSetup.SampleCycle != value)
            {
                sampleSetup.SampleCycle = value;
                UpdateSampleCycleTotal();
            }
        }

        /// <summary>
        /// 选择项改变
        /// </summary>
        private void ComboBox_SampleCycle_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null) return;
            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            // The helper maps the selected index to a cycle time. The totals are then recomputed
            // so the total box follows the new choice.
            sampleSetup.SampleCycleTime = DriveOscHelper.SampleCycleTimeItemValue(comboBox_SampleCycle.SelectedIndex);
            UpdateSampleCycleTotal();
        }

        #endregion
        #region 采样总周期
      
        /// <summary>
        /// Shows the total that matches the mode: a cycle count with the cycle unit for mode 0, or
        /// a time in milliseconds for mode 1. Any other mode leaves the box and label as they were.
        /// </summary>
        void textBox_SampleCycleTotal_Load()
        {
            if (theOscData_Active == null) return;
            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            label_SampleCycleTotal.Text = GetUiText("OSC_SampleCycleTotal");
            if (sampleSetup.SampleTimeSetMode == 0)
            {
                textBox_SampleCycleTotal.Text = sampleSetup.SampleCycleTotal.ToString();
                label_SampleCycleTotalUnit.Text = GetUiText("OSC_Cycle");
            }
            else if (sampleSetup.SampleTimeSetMode == 1)
            {
                textBox_SampleCycleTotal.Text = sampleSetup.SampleCycleTimeTotal.ToString();
                label_SampleCycleTotalUnit.Text = GetUiText("OSC_Milisecond");
            }
        }

        /// <summary>
        /// Computes both totals whatever the mode, so either one is current when the mode switches.
        /// For example, a `SampleCycle` of 2 with a `SamplePtCount` of 1000 gives a
        /// `SampleCycleTotal` of 2000. Several update paths call this after changing the count,
        /// mode or cycle.
        /// </summary>
        void UpdateSampleCycleTotal()
        {
            if (theOscData_Active == null) return;
            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            sampleSetup.SampleCycleTotal = sampleSetup.SampleCycle * sampleSetup.SamplePtCount;
            sampleSetup.SampleCycleTimeTotal = sampleSetup.SampleCycleTime * sampleSetup.SamplePtCount;
            textBox_SampleCycleTotal_Load();
        }
        #endregion
        #region 读驱动器控制周期
      
        void button_ReadMinSampleCycle_Load()
        {
            label_MinSampleCycleTime.Text = GetUiText("OSC_DriveControlCycle");
            // Until a read is started, the text box shows a prompt rather than a value.
            textBox_MinSampleCycleTime.Text = GetUiText("OSC_ClickToRead");
            button_ReadMinSampleCycle.Text = GetUiText("OSC_Read");
            // Removing the handler before adding it means a repeated load does not make one click
            // start the read more than once.
            button_ReadMinSampleCycle.Click -= Button_ReadMinSampleCycle_Click;
            button_ReadMinSampleCycle.Click += Button_ReadMinSampleCycle_Click;
        }

        void Button_ReadMinSampleCycle_Click(object sender, EventArgs e)
        {
            ReadDriveInfo_Start();
        }
        #endregion
        #region 触发参数
      
        /// <summary>
        /// Loads every trigger control first, then lays out the rows for the stored trigger type.
        /// Each row's content is therefore ready before its visibility and position are decided.
        /// </summary>
        void expandablePanel_TrigerParams_Load()
        {
            comboBox_TrigerType_Load();
            comboBox_TrigerChannel_Load();
            comboBox_TrigerPnAddr_Load();
            comboBox_TrigerCondition_Load();
            comboBox_TrigerDataType_Load();
            comboBox_TrigerValue_Load();
            comboBox_TrigerDelay_Load();
            checkBox_SaveSampleDataToFlash_Load();
            TrigerTypeChanged_Update();

            expandablePanel_TrigerParams.TitleText = GetUiText("OSC_TrigerSetup");
            expandablePanel_TrigerParams.ExpandedChanged += ExpandablePanel_TrigerParams_ExpandedChanged;
            // When this changes the panel from collapsed to expanded, the handler attached above
            // re-runs the layout.
            expandablePanel_TrigerParams.Expanded = true;
        }

        void ExpandablePanel_TrigerParams_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            // The layout is redone on expand only; collapsing needs no work.
            if (e.NewExpandedValue)
            {
                TrigerTypeChanged_Update();
            }
        }

        /// <summary>
        /// 触发类型
        /// </summary>
        void comboBox_TrigerType_Load()
        {
            if (theOscData_Active == null) return;

            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            label_TrigerType.Text = GetUiText("OSC_TrigerType");
            string[] items = DriveOscHelper.GetTrigerTypeItems();
            comboBox_TrigerType.Items.Clear();
            comboBox_TrigerType.Items.AddRange(items);
            TrigerType_Load(trigerSetup);
        }

        void TrigerType_Load(DriveOscTrigerSetup trigerSetup)
        {
            comboBox_TrigerType.MouseEnter -= ComboBox_TrigerType_MouseEnter;
            comboBox_TrigerType.SelectionChangeCommitted -= ComboBox_TrigerType_SelectionChangeCommitted;
            string text = DriveOscHelper.TrigerTypeItem(trigerSetup.TrigerType);
            if (comboBox_TrigerType.Items.Contains(text))
                comboBox_TrigerType.SelectedItem = text;
            comboBox_TrigerType.MouseEnter += ComboBox_TrigerType_MouseEnter;
            comboBox_TrigerType.SelectionChangeCommitted += ComboBox_TrigerType_SelectionChangeCommitted;
        }

        void ComboBox_TrigerType_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerType.Focused) comboBox_TrigerType.Focus();
        }

        void ComboBox_TrigerType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Does nothing without a selected item. Otherwise the helper converts the item text
            // into the type value before the layout is refreshed.
            if (comboBox_TrigerType.SelectedItem == null) return;
            if (theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            string text = comboBox_TrigerType.SelectedItem.ToString();
            trigerSetup.TrigerType = DriveOscHelper.TrigerTypeItemValue(text);
            TrigerTypeChanged_Update();
        }

        /// <summary>
        /// Shows the rows that the trigger type uses and hides the rest. Each visible row goes 35
        /// pixels below the row above it, starting from the type row; hidden rows keep their old
        /// `Top`. Visible lists are reloaded as they are shown, so they match the current setup.
        /// The panel height fits the rows: 270 for five rows under the type, 130 for the delay row
        /// alone, and 170 for the delay row plus the check box. An unknown type changes nothing, so
        /// the previous layout stays.
        /// </summary>
        void TrigerTypeChanged_Update()
        {
            if (theOscData_Active == null) return;

            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            switch (trigerSetup.TrigerType)
            {
                case 0:   // ch 数据
                    {
                        // Layout for type 0: channel, condition, data type, value and delay rows
                        // in that order.
                        label_TrigerCHIndex.Visible = true;
                        label_TrigerCHIndex.Top = label_TrigerType.Top + 35;
                        comboBox_TrigerCHIndex.Visible = true;
                        comboBox_TrigerCHIndex.Top = comboBox_TrigerType.Top + 35;

                        label_TrigerPnAddr.Visible = false;
                        comboBox_TrigerPnAddr.Visible = false;

                        label_TrigerCondition.Visible = true;
                        label_TrigerCondition.Top = label_TrigerCHIndex.Top + 35;
                        comboBox_TrigerCondition.Visible = true;
                        comboBox_TrigerCondition.Top = comboBox_TrigerCHIndex.Top + 35;
                        comboBox_TrigerCondition_Load();

                        label_TrigerDataType.Visible = true;
                        label_TrigerDataType.Top = label_TrigerCondition.Top + 35;
                        comboBox_TrigerDataType.Visible = true;
                        comboBox_TrigerDataType.Top = comboBox_TrigerCondition.Top + 35;
                        comboBox_TrigerDataType_Load();

                        label_TrigerValue.Visible = true;
                        label_TrigerValue.Top = label_TrigerDataType.Top + 35;
                        comboBox_TrigerValue.Visible = true;
                        comboBox_TrigerValue.Top = comboBox_TrigerDataType.Top + 35;
                        comboBox_TrigerValue_Load();

                        label_TrigerDelay.Visible = true;
                        label_TrigerDelay.Top = label_TrigerValue.Top + 35;
                        comboBox_TrigerDelay.Visible = true;
                        comboBox_TrigerDelay.Top = comboBox_TrigerValue.Top + 35;

                        checkBox_SaveSampleDataToFlash.Visible = false;

                        expandablePanel_TrigerParams.Height = 270;
                    }
                    break;
                case 1:    // pn 数据
                    {
                        // Layout for type 1: only the delay row, placed directly under the type
                        // row at its `Top` plus 35.
                        label_TrigerCHIndex.Visible = false;
                        comboBox_TrigerCHIndex.Visible = false;

                        label_TrigerPnAddr.Visible = false;
                        comboBox_TrigerPnAddr.Visible = false;

                        label_TrigerCondition.Visible = false;
                        comboBox_TrigerCondition.Visible = false;

                        label_TrigerDataType.Visible = false;
                        comboBox_TrigerDataType.Visible = false;

                        label_TrigerValue.Visible = false;
                        comboBox_TrigerValue.Visible = false;

                        label_TrigerDelay.Visible = true;
                        label_TrigerDelay.Top = label_TrigerType.Top + 35;
                        comboBox_TrigerDelay.Visible = true;
                        comboBox_TrigerDelay.Top = comboBox_TrigerType.Top + 35;

                        checkBox_SaveSampleDataToFlash.Visible = false;

                        expandablePanel_TrigerParams.Height = 130;
                    }
                    break;
                case 2:    // 命令行
                    {
                        label_TrigerCHIndex.Visible = false;
                        comboBox_TrigerCHIndex.Visible = false;

                        label_TrigerPnAddr.Visible = false;
                        comboBox_TrigerPnAddr.Visible = false;

                        label_TrigerCondition.Visible = false;
                        comboBox_TrigerCondition.Visible = false;

                        label_TrigerDataType.Visible = false;
                        comboBox_TrigerDataType.Visible = false;

                        label_TrigerValue.Visible = false;
                        comboBox_TrigerValue.Visible = false;

                        label_TrigerDelay.Visible = true;
                        label_TrigerDelay.Top = label_TrigerType.Top + 35;
                        comboBox_TrigerDelay.Visible = true;
                        comboBox_TrigerDelay.Top = comboBox_TrigerType.Top + 35;

                        // Type 2 is the only type that shows the flash check box. It sits 45
                        // pixels under the delay box, and the panel grows to 170 to hold it.
                        checkBox_SaveSampleDataToFlash.Visible = true;
                        checkBox_SaveSampleDataToFlash.Top = comboBox_TrigerDelay.Top + 45;

                        expandablePanel_TrigerParams.Height = 170;
                        break;
                    }
                case 3:    // 内部参数
                    {
                        label_TrigerCHIndex.Visible = false;
                        comboBox_TrigerCHIndex.Visible = false;

                        // Type 3 uses the parameter address row in place of the channel row. The
                        // rows below it stack the same way as for type 0.
                        label_TrigerPnAddr.Visible = true;
                        label_TrigerPnAddr.Top = label_TrigerType.Top + 35;
                        comboBox_TrigerPnAddr.Visible = true;
                        comboBox_TrigerPnAddr.Top = comboBox_TrigerType.Top + 35;
                        comboBox_TrigerPnAddr_Load();

                        label_TrigerCondition.Visible = true;
                        label_TrigerCondition.Top = label_TrigerPnAddr.Top + 35;
                        comboBox_TrigerCondition.Visible = true;
                        comboBox_TrigerCondition.Top = comboBox_TrigerPnAddr.Top + 35;
                        comboBox_TrigerCondition_Load();

                        label_TrigerDataType.Visible = true;
                        label_TrigerDataType.Top = label_TrigerCondition.Top + 35;
                        comboBox_TrigerDataType.Visible = true;
                        comboBox_TrigerDataType.Top = comboBox_TrigerCondition.Top + 35;
                        comboBox_TrigerDataType_Load();

                        label_TrigerValue.Visible = true;
                        label_TrigerValue.Top = label_TrigerDataType.Top + 35;
                        comboBox_TrigerValue.Visible = true;
                        comboBox_TrigerValue.Top = comboBox_TrigerDataType.Top + 35;
                        comboBox_TrigerValue_Load();

                        label_TrigerDelay.Visible = true;
                        label_TrigerDelay.Top = label_TrigerValue.Top + 35;
                        comboBox_TrigerDelay.Visible = true;
                        comboBox_TrigerDelay.Top = comboBox_TrigerValue.Top + 35;

                        checkBox_SaveSampleDataToFlash.Visible = false;

                        expandablePanel_TrigerParams.Height = 270;
                    }
                    break;
                case 4:	// 命令
                    {
                        // Type 4 uses the same rows as type 0 but also rebuilds the channel list.
                        // Its condition list is cut to a single fixed item.
                        label_TrigerCHIndex.Visible = true;
                        label_TrigerCHIndex.Top = label_TrigerType.Top + 35;
                        comboBox_TrigerCHIndex.Visible = true;
                        comboBox_TrigerCHIndex.Top = comboBox_TrigerType.Top + 35;
                        comboBox_TrigerChannel_Load();

                        label_TrigerPnAddr.Visible = false;
                        comboBox_TrigerPnAddr.Visible = false;

                        label_TrigerCondition.Visible = true;
                        label_TrigerCondition.Top = label_TrigerCHIndex.Top + 35;
                        comboBox_TrigerCondition.Visible = true;
                        comboBox_TrigerCondition.Top = comboBox_TrigerCHIndex.Top + 35;
                        comboBox_TrigerCondition_Load();

                        label_TrigerDataType.Visible = true;
                        label_TrigerDataType.Top = label_TrigerCondition.Top + 35;
                        comboBox_TrigerDataType.Visible = true;
                        comboBox_TrigerDataType.Top = comboBox_TrigerCondition.Top + 35;
                        comboBox_TrigerDataType_Load();

                        label_TrigerValue.Visible = true;
                        label_TrigerValue.Top = label_TrigerDataType.Top + 35;
                        comboBox_TrigerValue.Visible = true;
                        comboBox_TrigerValue.Top = comboBox_TrigerDataType.Top + 35;
                        comboBox_TrigerValue_Load();

                        label_TrigerDelay.Visible = true;
                        label_TrigerDelay.Top = label_TrigerValue.Top + 35;
                        comboBox_TrigerDelay.Visible = true;
                        comboBox_TrigerDelay.Top = comboBox_TrigerValue.Top + 35;

                        checkBox_SaveSampleDataToFlash.Visible = false;

                        expandablePanel_TrigerParams.Height = 270;                        
                    }
                    break;
            }
        }
        #endregion
    }
}
