/*
 * Binds the sampling-period and trigger controls of the oscilloscope form to
 * theOscData_Active.OscSetup_Run, reading SampleSetup and TrigerSetup to fill the controls and
 * writing user edits back into them. The sample-time mode decides whether the cycle combo edits
 * SampleCycle (typed text) or SampleCycleTime (a list choice), and every accepted edit recomputes
 * both totals and refreshes the total box. In the trigger panel, loader methods fill each combo
 * from the current TrigerSetup, and TrigerTypeChanged_Update shows, stacks and reloads the rows
 * that the chosen trigger type uses. Loaders remove their handlers before touching a control and
 * add them back afterwards, so each handler is subscribed once and programmatic Text changes are
 * not parsed back into the setup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DriveOscilloscope.Data;

namespace DriveOscilloscope.UI.Forms
{
    public partial class TrigerOscForm : Form
    {
        #region 采样周期设置
        /// <summary>
        /// Giving the combo focus on hover lets keyboard and mouse-wheel input go to it without a
        /// click first; the same pattern is used for every combo in this file.
        /// </summary>
        private void ComboBox_SampleTimeSetMode_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_SampleTimeSetMode.Focused)
            {
                comboBox_SampleTimeSetMode.Focus();
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for a user choice, not when code sets SelectedIndex,
        /// so loading the combo does not reach this update.
        /// </summary>
        private void ComboBox_SampleTimeSetMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SampleTimeSetModeChanged_Update();
        }

        /// <summary>
        /// The order matters: the mode is stored first because both the cycle combo loader and the
        /// total refresh branch on SampleTimeSetMode.
        /// </summary>
        private void SampleTimeSetModeChanged_Update()
        {
            // 将采样时间设置模式的选择值更新到当前示波器设置中  
            theOscData_Active.OscSetup_Run.SampleSetup.SampleTimeSetMode =DriveOscHelper.SampleTimeSetModeItemValue(comboBox_SampleTimeSetMode.SelectedIndex);
            comboBox_SampleCycle_Load();
            UpdateSampleCycleTotal();
        }

        /// <summary>
        /// Rebuilds the cycle combo for the current mode: FixedSampleCycle gets an editable
        /// DropDown parsed by the TextChanged handler, FixedSampleTimeCycle gets a DropDownList
        /// read by SelectionChangeCommitted. Each branch removes both value handlers and adds back
        /// only its own, so the other mode's handler stays off.
        /// </summary>
        private void comboBox_SampleCycle_Load()
        {
            if (theOscData_Active == null)
                return;

            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;

            label_SampleCycle.Text = GetUiText("OSC_SampleCycle");
            // Removing before adding at the end keeps exactly one MouseEnter subscription however
            // often this loader runs; removing a handler that is not attached does nothing.
            comboBox_SampleCycle.MouseEnter -= new EventHandler(ComboBox_SampleCycle_MouseEnter);

            // The mode is compared as an int because SampleTimeSetMode holds the enum's numeric
            // value.
            if (sampleSetup.SampleTimeSetMode == (int)DriveOscSampleTimeSetMode.FixedSampleCycle)
            {
                comboBox_SampleCycle.TextChanged -= new EventHandler(ComboBox_SampleCycle_TextChanged);
                comboBox_SampleCycle.SelectionChangeCommitted -= new EventHandler(ComboBox_SampleCycle_SelectionChangeCommitted);

                // 加载采样周期的选项到下拉框  
                string[] sampleCycleItems = DriveOscHelper.GetSampleCycleItems();
                comboBox_SampleCycle.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox_SampleCycle.Items.Clear();
                comboBox_SampleCycle.Items.AddRange(sampleCycleItems);

                // 显示当前采样周期
                comboBox_SampleCycle.Text = sampleSetup.SampleCycle.ToString();

                comboBox_SampleCycle.TextChanged += new EventHandler(ComboBox_SampleCycle_TextChanged);
                label_SampleCycleUnit.Text = GetUiText("OSC_Cycle");
            }
            else
                if (sampleSetup.SampleTimeSetMode == (int)DriveOscSampleTimeSetMode.FixedSampleTimeCycle)
                {
                    comboBox_SampleCycle.TextChanged -= new EventHandler(ComboBox_SampleCycle_TextChanged);
                    comboBox_SampleCycle.SelectionChangeCommitted -= new EventHandler(ComboBox_SampleCycle_SelectionChangeCommitted);

                    // 加载采样周期时间的选项到下拉框  
                    string[] sampleCycleTimeItems = DriveOscHelper.GetSampleCycleTimeItems();
                    // DropDownList prevents free typing, so the value can only come from the
                    // predefined time items and is read by list position.
                    comboBox_SampleCycle.DropDownStyle = ComboBoxStyle.DropDownList;
                    comboBox_SampleCycle.Items.Clear();
                    comboBox_SampleCycle.Items.AddRange(sampleCycleTimeItems);

                    // 显示当前采样周期时间  
                    comboBox_SampleCycle.Text = sampleSetup.SampleCycleTime.ToString();

                    // Only the commit handler is attached in this mode; typed-text parsing does
                    // not apply to SampleCycleTime.
                    comboBox_SampleCycle.SelectionChangeCommitted += new EventHandler(ComboBox_SampleCycle_SelectionChangeCommitted);
                    label_SampleCycleUnit.Text = GetUiText("OSC_Milisecond");
                }

            comboBox_SampleCycle.MouseEnter += new EventHandler(ComboBox_SampleCycle_MouseEnter);
        }

        private void ComboBox_SampleCycle_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_SampleCycle.Focused)
            {
                comboBox_SampleCycle.Focus();
            }
        }

        /// <summary>
        /// Validates the typed cycle: blank or non-ushort text turns the box dark orange and leaves
        /// SampleCycle unchanged; valid text restores white and stores the number. For example " 12
        /// " is trimmed to "12" and stored as 12, while "-1" or "70000" fall outside ushort and are
        /// rejected.
        /// </summary>
        private void ComboBox_SampleCycle_TextChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
                return;

            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;

            // 将输入的采样周期更新到当前示波器设置中 

            string text = comboBox_SampleCycle.Text;

            // A blank check comes first so the orange marking is shown without reaching the parse.
            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_SampleCycle.BackColor = Color.DarkOrange;
                return;
            }

            text = text.Trim();

            ushort num = 0;

            if (!ushort.TryParse(text, out num))
            {
                comboBox_SampleCycle.BackColor = Color.DarkOrange;
                return;
            }

            comboBox_SampleCycle.BackColor = Color.White;

            // Totals are recomputed only when the value really changes, so retyping the same
            // number does nothing further.
            if (sampleSetup.SampleCycle != num)
            {
                sampleSetup.SampleCycle = num;
                UpdateSampleCycleTotal();
            }
        }

        /// <summary>
        /// SampleCycleTimeItemValue converts the list position into the stored time value, so the
        /// item order here has to match the order from GetSampleCycleTimeItems.
        /// </summary>
        private void ComboBox_SampleCycle_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
                return;

            // 将采样周期时间的选择值更新到当前示波器设置中  
            theOscData_Active.OscSetup_Run.SampleSetup.SampleCycleTime =DriveOscHelper.SampleCycleTimeItemValue(comboBox_SampleCycle.SelectedIndex);
            UpdateSampleCycleTotal();
        }

        /// <summary>
        /// Shows the total that matches the mode: the cycle-count total for FixedSampleCycle, the
        /// millisecond total for FixedSampleTimeCycle, each with its own unit label.
        /// </summary>
        private void textBox_SampleCycleTotal_Load()
        {
            if (theOscData_Active == null)
                return;

            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;

            label_SampleCycleTotal.Text = GetUiText("OSC_SampleCycleTotal");

            if (sampleSetup.SampleTimeSetMode == (int)DriveOscSampleTimeSetMode.FixedSampleCycle)
            {
                textBox_SampleCycleTotal.Text = sampleSetup.SampleCycleTotal.ToString();
                label_SampleCycleTotalUnit.Text = GetUiText("OSC_Cycle");
            }
            else
                if (sampleSetup.SampleTimeSetMode == (int)DriveOscSampleTimeSetMode.FixedSampleTimeCycle)
                {
                    textBox_SampleCycleTotal.Text = sampleSetup.SampleCycleTimeTotal.ToString();
                    label_SampleCycleTotalUnit.Text = GetUiText("OSC_Milisecond");
                }
        }

        /// <summary>
        /// Both totals are recomputed on every call whatever the mode, so switching modes only
        /// needs a display refresh. For example SampleCycle 10 and SamplePtCount 1000 give
        /// SampleCycleTotal 10000.
        /// </summary>
        private void UpdateSampleCycleTotal()
        {
            if (theOscData_Active == null)
                return;

            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;

            // 计算采样总周期数  
            sampleSetup.SampleCycleTotal = sampleSetup.SampleCycle * sampleSetup.SamplePtCount;

            // 计算采样总时间(毫秒)  
            sampleSetup.SampleCycleTimeTotal = sampleSetup.SampleCycleTime * sampleSetup.SamplePtCount;

            // The text box is refreshed after the totals are stored so it never shows a value from
            // before the last edit.
            textBox_SampleCycleTotal_Load();
        }
        #endregion

        #region 最小采样周期读取

        /// <summary>
        /// Sets the read-row texts and binds the button; the -= before += keeps the click handler
        /// attached once if this loader is called again.
        /// </summary>
        private void button_ReadMinSampleCycle_Load()
        {
            label_MinSampleCycleTime.Text =  GetUiText("OSC_DriveControlCycle");
            textBox_MinSampleCycleTime.Text =  GetUiText("OSC_ClickToRead");
            button_ReadMinSampleCycle.Text =  GetUiText("OSC_Read");
            button_ReadMinSampleCycle.Click -= new EventHandler(Button_ReadMinSampleCycle_Click);
            button_ReadMinSampleCycle.Click += new EventHandler(Button_ReadMinSampleCycle_Click);
        }

        /// <summary>
        /// Only starts the read; the drive information itself is handled by ReadDriveInfo_Start.
        /// </summary>
        private void Button_ReadMinSampleCycle_Click(object sender, EventArgs e)
        {
            ReadDriveInfo_Start();
        }

        #endregion

        #region 触发参数预览

        /// <summary>
        /// Each combo is filled first, and TrigerTypeChanged_Update then shows and positions the
        /// rows that the stored trigger type uses.
        /// </summary>
        private void expandablePanel_TrigerParams_Load()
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
            // The handler is attached before Expanded is set, so an expand caused here also goes
            // through the layout refresh.
            expandablePanel_TrigerParams.ExpandedChanged += new ExpandChangeEventHandler(ExpandablePanel_TrigerParams_ExpandedChanged);
            expandablePanel_TrigerParams.Expanded = true;
        }

        /// <summary>
        /// The layout is refreshed only when the panel opens, because rows hidden in a collapsed
        /// panel do not need to be positioned.
        /// </summary>
        private void ExpandablePanel_TrigerParams_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue)
            {
                TrigerTypeChanged_Update();
            }
        }

        /// <summary>
        /// Fills the type list before TrigerType_Load selects from it; selecting from an empty list
        /// would find no match.
        /// </summary>
        private void comboBox_TrigerType_Load()
        {
            if (theOscData_Active == null)
                return;

            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;

            label_TrigerType.Text = GetUiText("OSC_TrigerType");
            string[] items = DriveOscHelper.GetTrigerTypeItems();
            comboBox_TrigerType.Items.Clear();
            comboBox_TrigerType.Items.AddRange(items);

            TrigerType_Load(trigerSetup);
        }

        /// <summary>
        /// Selects the list text that matches the stored TrigerType with both handlers detached,
        /// then attaches them again once each.
        /// </summary>
        private void TrigerType_Load(DriveOscTrigerSetup trigerSetup)
        {
            comboBox_TrigerType.MouseEnter -= new EventHandler(ComboBox_TrigerType_MouseEnter);
            comboBox_TrigerType.SelectionChangeCommitted -= new EventHandler(ComboBox_TrigerType_SelectionChangeCommitted);

            String item = DriveOscHelper.TrigerTypeItem(trigerSetup.TrigerType);

            // If the stored type has no matching text, the current selection is left as it is
            // instead of setting an item that is not in the list.
            if (comboBox_TrigerType.Items.Contains(item))
                comboBox_TrigerType.SelectedItem = item;

            comboBox_TrigerType.MouseEnter += new EventHandler(ComboBox_TrigerType_MouseEnter);
            comboBox_TrigerType.SelectionChangeCommitted += new EventHandler(ComboBox_TrigerType_SelectionChangeCommitted);
        }

        private void ComboBox_TrigerType_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerType.Focused)
                comboBox_TrigerType.Focus();
        }

        /// <summary>
        /// Stores the chosen type as its int value, then relayouts; the later loaders branch on
        /// this new value, so it has to be stored first.
        /// </summary>
        private void ComboBox_TrigerType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBox_TrigerType.SelectedItem == null)
                return;

            if (theOscData_Active == null)
                return;

            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;

            string item = comboBox_TrigerType.SelectedItem.ToString();
            trigerSetup.TrigerType = (int)DriveOscHelper.TrigerTypeItemValue(item);

            TrigerTypeChanged_Update();
        }

        /// <summary>
        /// Lays out the panel for the stored trigger type. Each visible row sits 35 px below the
        /// one above it, and the panel height follows the row count. For example, with
        /// PnDataHitBounds the rows are PnAddr at type+35, condition +70, data type +105, value
        /// +140 and delay +175, in a 270 px panel. A type value not listed here changes nothing.
        /// </summary>
        private void TrigerTypeChanged_Update()
        {
            if (theOscData_Active == null)
                return;

            int type = theOscData_Active.OscSetup_Run.TrigerSetup.TrigerType;

            switch (type)
            {
                // Manual input needs only the delay row, right under the type row, so the panel
                // shrinks to 130.
                case (int)DriveOscTrigerType.ManualInput:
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
                    label_TrigerDelay.Top = label_TrigerType.Top + (35);
                    comboBox_TrigerDelay.Visible = true;
                    comboBox_TrigerDelay.Top = comboBox_TrigerType.Top + (35);
                    checkBox_SaveSampleDataToFlash.Visible = false;
                    expandablePanel_TrigerParams.Height = 130;
                    break;

                // Same as manual input plus the save-to-flash check box placed 45 px below the
                // delay combo, which gives a panel height of 170.
                case (int)DriveOscTrigerType.ChDataRiseHitZero:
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
                    label_TrigerDelay.Top = label_TrigerType.Top + (35);
                    comboBox_TrigerDelay.Visible = true;
                    comboBox_TrigerDelay.Top = comboBox_TrigerType.Top + (35);
                    checkBox_SaveSampleDataToFlash.Visible = true;
                    checkBox_SaveSampleDataToFlash.Top = comboBox_TrigerDelay.Top + 45;
                    expandablePanel_TrigerParams.Height = 170;
                    break;

                case (int)DriveOscTrigerType.PnDataHitBounds:
                    label_TrigerCHIndex.Visible = false;
                    comboBox_TrigerCHIndex.Visible = false;
                    label_TrigerPnAddr.Visible = true;
                    label_TrigerPnAddr.Top = label_TrigerType.Top + (35);
                    comboBox_TrigerPnAddr.Visible = true;
                    comboBox_TrigerPnAddr.Top = comboBox_TrigerType.Top + (35);
                    // The condition and data-type loaders that follow branch on TrigerType, so
                    // they are called here after the type change to refill their lists for this
                    // type.
                    comboBox_TrigerPnAddr_Load();
                    label_TrigerCondition.Visible = true;
                    label_TrigerCondition.Top = label_TrigerPnAddr.Top + (35);
                    comboBox_TrigerCondition.Visible = true;
                    comboBox_TrigerCondition.Top = comboBox_TrigerPnAddr.Top + (35);
                    comboBox_TrigerCondition_Load();
                    label_TrigerDataType.Visible = true;
                    label_TrigerDataType.Top = label_TrigerCondition.Top + (35);
                    comboBox_TrigerDataType.Visible = true;
                    comboBox_TrigerDataType.Top = comboBox_TrigerCondition.Top + (35);
                    comboBox_TrigerDataType_Load();
                    label_TrigerValue.Visible = true;
                    label_TrigerValue.Top = label_TrigerDataType.Top + (35);
                    comboBox_TrigerValue.Visible = true;
                    comboBox_TrigerValue.Top = comboBox_TrigerDataType.Top + (35);
                    comboBox_TrigerValue_Load();
                    label_TrigerDelay.Visible = true;
                    label_TrigerDelay.Top = label_TrigerValue.Top + (35);
                    comboBox_TrigerDelay.Visible = true;
                    comboBox_TrigerDelay.Top = comboBox_TrigerValue.Top + (35);
                    checkBox_SaveSampleDataToFlash.Visible = false;
                    expandablePanel_TrigerParams.Height = 270;
                    break;

                // The channel row replaces the Pn address row, and the rest of the layout matches
                // PnDataHitBounds.
                case (int)DriveOscTrigerType.ContinuousSampleData:
                    label_TrigerCHIndex.Visible = true;
                    label_TrigerCHIndex.Top = label_TrigerType.Top + (35);
                    comboBox_TrigerCHIndex.Visible = true;
                    comboBox_TrigerCHIndex.Top = comboBox_TrigerType.Top + (35);
                    label_TrigerPnAddr.Visible = false;
                    comboBox_TrigerPnAddr.Visible = false;
                    label_TrigerCondition.Visible = true;
                    label_TrigerCondition.Top = label_TrigerCHIndex.Top + (35);
                    comboBox_TrigerCondition.Visible = true;
                    comboBox_TrigerCondition.Top = comboBox_TrigerCHIndex.Top + (35);
                    comboBox_TrigerCondition_Load();
                    label_TrigerDataType.Visible = true;
                    label_TrigerDataType.Top = label_TrigerCondition.Top + (35);
                    comboBox_TrigerDataType.Visible = true;
                    comboBox_TrigerDataType.Top = comboBox_TrigerCondition.Top + (35);
                    comboBox_TrigerDataType_Load();
                    label_TrigerValue.Visible = true;
                    label_TrigerValue.Top = label_TrigerDataType.Top + (35);
                    comboBox_TrigerValue.Visible = true;
                    comboBox_TrigerValue.Top = comboBox_TrigerDataType.Top + (35);
                    comboBox_TrigerValue_Load();
                    label_TrigerDelay.Visible = true;
                    label_TrigerDelay.Top = label_TrigerValue.Top + (35);
                    comboBox_TrigerDelay.Visible = true;
                    comboBox_TrigerDelay.Top = comboBox_TrigerValue.Top + (35);
                    checkBox_SaveSampleDataToFlash.Visible = false;
                    expandablePanel_TrigerParams.Height = 270;
                    break;

                case (int)DriveOscTrigerType.DiDoBitValue:
                    label_TrigerCHIndex.Visible = true;
                    label_TrigerCHIndex.Top = label_TrigerType.Top + (35);
                    comboBox_TrigerCHIndex.Visible = true;
                    comboBox_TrigerCHIndex.Top = comboBox_TrigerType.Top + (35);
                    // The channel list is reloaded here so its selection is checked against the
                    // current channel count.
                    comboBox_TrigerChannel_Load();
                    label_TrigerPnAddr.Visible = false;
                    comboBox_TrigerPnAddr.Visible = false;
                    label_TrigerCondition.Visible = true;
                    label_TrigerCondition.Top = label_TrigerCHIndex.Top + (35);
                    comboBox_TrigerCondition.Visible = true;
                    comboBox_TrigerCondition.Top = comboBox_TrigerCHIndex.Top + (35);
                    comboBox_TrigerCondition_Load();
                    label_TrigerDataType.Visible = true;
                    label_TrigerDataType.Top = label_TrigerCondition.Top + (35);
                    comboBox_TrigerDataType.Visible = true;
                    comboBox_TrigerDataType.Top = comboBox_TrigerCondition.Top + (35);
                    comboBox_TrigerDataType_Load();
                    label_TrigerValue.Visible = true;
                    label_TrigerValue.Top = label_TrigerDataType.Top + (35);
                    comboBox_TrigerValue.Visible = true;
                    comboBox_TrigerValue.Top = comboBox_TrigerDataType.Top + (35);
                    comboBox_TrigerValue_Load();
                    label_TrigerDelay.Visible = true;
                    label_TrigerDelay.Top = label_TrigerValue.Top + (35);
                    comboBox_TrigerDelay.Visible = true;
                    comboBox_TrigerDelay.Top = comboBox_TrigerValue.Top + (35);
                    checkBox_SaveSampleDataToFlash.Visible = false;
                    expandablePanel_TrigerParams.Height = 270;
                    break;
            }
        }

        /// <summary>
        /// Fills the channel list from ChannelsCount and selects the stored 1-based TrigerChannelNo
        /// at index TrigerChannelNo - 1. For example, with 4 items a stored 6 is out of range, is
        /// reset to 1 in the setup, and index 0 is selected.
        /// </summary>
        private void comboBox_TrigerChannel_Load()
        {
            if (theOscData_Active == null)
                return;

            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;

            label_TrigerCHIndex.Text = GetUiText("OSC_TrigerChannel");

            string[] items = DriveOscHelper.GetTrigerChannelItems(sampleSetup.ChannelsCount);
            comboBox_TrigerCHIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_TrigerCHIndex.Items.Clear();
            comboBox_TrigerCHIndex.Items.AddRange(items);

            comboBox_TrigerCHIndex.MouseEnter -= new EventHandler(ComboBox_TrigerCHIndex_MouseEnter);
            comboBox_TrigerCHIndex.SelectionChangeCommitted -= new EventHandler(ComboBox_TrigerCHIndex_SelectionChangeCommitted);

            // The reset is written to the setup, not only to the combo, so the stored channel
            // stays within the listed items.
            if (trigerSetup.TrigerChannelNo < 1 || trigerSetup.TrigerChannelNo > items.Length)
                trigerSetup.TrigerChannelNo = 1;

            comboBox_TrigerCHIndex.SelectedIndex = trigerSetup.TrigerChannelNo - 1;

            comboBox_TrigerCHIndex.MouseEnter += new EventHandler(ComboBox_TrigerCHIndex_MouseEnter);
            comboBox_TrigerCHIndex.SelectionChangeCommitted += new EventHandler(ComboBox_TrigerCHIndex_SelectionChangeCommitted);
        }

        private void ComboBox_TrigerCHIndex_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerCHIndex.Focused)
                comboBox_TrigerCHIndex.Focus();
        }

        /// <summary>
        /// Stores the chosen channel as a 1-based number, so index 2 becomes channel 3. Indexes
        /// outside ChannelsCount are ignored.
        /// </summary>
        private void ComboBox_TrigerCHIndex_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
                return;

            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;

            if (comboBox_TrigerCHIndex.SelectedIndex < 0 || comboBox_TrigerCHIndex.SelectedIndex >= sampleSetup.ChannelsCount)
                return;

            trigerSetup.TrigerChannelNo = comboBox_TrigerCHIndex.SelectedIndex + 1;

            TrigerCHIndexChanged_Update();
        }

        /// <summary>
        /// Only ContinuousSampleData takes its data type from the selected channel, so only that
        /// type reloads the data-type combo when the channel changes.
        /// </summary>
        private void TrigerCHIndexChanged_Update()
        {
            if (theOscData_Active == null)
                return;

            if (theOscData_Active.OscSetup_Run.TrigerSetup.TrigerType == (int)DriveOscTrigerType.ContinuousSampleData)
            {
                comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// The address combo is free text with no list; the stored address is shown with the "Pn"
        /// prefix, so 100 is shown as "Pn100". TextChanged is detached while Text is set, so that
        /// value is not parsed again.
        /// </summary>
        private void comboBox_TrigerPnAddr_Load()
        {
            if (theOscData_Active == null)
                return;

            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;

            label_TrigerPnAddr.Text = GetUiText("OSC_TrigerPnAddr");

            comboBox_TrigerPnAddr.MouseEnter -= new EventHandler(ComboBox_TrigerPnAddr_MouseEnter);
            comboBox_TrigerPnAddr.TextChanged -= new EventHandler(ComboBox_TrigerPnAddr_TextChanged);
            comboBox_TrigerPnAddr.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox_TrigerPnAddr.Items.Clear();
            comboBox_TrigerPnAddr.Text = "Pn" + trigerSetup.TrigerPnAddr.ToString();

            comboBox_TrigerPnAddr.MouseEnter += new EventHandler(ComboBox_TrigerPnAddr_MouseEnter);
            comboBox_TrigerPnAddr.TextChanged += new EventHandler(ComboBox_TrigerPnAddr_TextChanged);
        }

        private void ComboBox_TrigerPnAddr_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerPnAddr.Focused)
                comboBox_TrigerPnAddr.Focus();
        }

        /// <summary>
        /// Parses the typed address only for PnDataHitBounds. The text must have at least three
        /// characters, start with "Pn" or "pn", and have a UInt16 remainder. For example "pn42"
        /// stores 42, while "Pn", "PN5" or "Pn70000" turn the box dark orange and leave
        /// TrigerPnAddr unchanged.
        /// </summary>
        private void ComboBox_TrigerPnAddr_TextChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
                return;

            // 检查是否为PN触发类型
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            if (trigerSetup.TrigerType != (int)DriveOscTrigerType.PnDataHitBounds)
                return;

            string pnText = comboBox_TrigerPnAddr.Text;

            // 检查空值
            if (string.IsNullOrWhiteSpace(pnText))
            {
                comboBox_TrigerPnAddr.BackColor = Color.DarkOrange;
                return;
            }

            // 检查长度（至少包含"Pn"和至少1个数字）
            if (pnText.Length < 3)
            {
                comboBox_TrigerPnAddr.BackColor = Color.DarkOrange;
                return;
            }

            // 检查前缀
            string prefix = pnText.Substring(0, 2);
            if (prefix != "Pn" && prefix != "pn")
            {
                comboBox_TrigerPnAddr.BackColor = Color.DarkOrange;
                return;
            }

            // 解析数字部分
            string numPart = pnText.Substring(2);
            UInt16 pnAddr;
            if (!UInt16.TryParse(numPart, out pnAddr))
            {
                comboBox_TrigerPnAddr.BackColor = Color.DarkOrange;
                return;
            }

            // 解析成功，恢复正常颜色并保存
            comboBox_TrigerPnAddr.BackColor = Color.White;
            // The address is stored only after every check has passed, so a rejected entry keeps
            // the last valid address.
            trigerSetup.TrigerPnAddr = pnAddr;
        }

        /// <summary>
        /// For ContinuousSampleData and PnDataHitBounds it offers the full condition list and
        /// selects the stored condition. For DiDoBitValue it shows one fixed item, selected at
        /// index 0, with the commit handler left detached, so the stored condition is not changed
        /// from here. Other types leave the list as it is.
        /// </summary>
        private void comboBox_TrigerCondition_Load()
        {
            if (theOscData_Active == null)
                return;

            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;

            label_TrigerCondition.Text = GetUiText("OSC_TrigerCondition");

            comboBox_TrigerCondition.MouseEnter -= new EventHandler(ComboBox_TrigerCondition_MouseEnter);

            // The commit handler is removed in both branches before the list is rebuilt, and it is
            // attached again only in this branch.
            if (trigerSetup.TrigerType == (int)DriveOscTrigerType.ContinuousSampleData ||
                trigerSetup.TrigerType == (int)DriveOscTrigerType.PnDataHitBounds)
            {
                comboBox_TrigerCondition.SelectionChangeCommitted -= new EventHandler(ComboBox_TrigerCondition_SelectionChangeCommitted);

                string[] items = DriveOscHelper.GetTrigerConditionItems();
                comboBox_TrigerCondition.Items.Clear();
                comboBox_TrigerCondition.Items.AddRange(items);

                // 设置当前触发条件为用户设置的值
                string item = DriveOscHelper.TrigerConditionItem(trigerSetup.TrigerCondition);

                if (comboBox_TrigerCondition.Items.Contains(item))
                    comboBox_TrigerCondition.SelectedItem = item;

                comboBox_TrigerCondition.SelectionChangeCommitted += new EventHandler(ComboBox_TrigerCondition_SelectionChangeCommitted);
            }
            else
                if (trigerSetup.TrigerType == (int)DriveOscTrigerType.DiDoBitValue)
                {
                    comboBox_TrigerCondition.SelectionChangeCommitted -= new EventHandler(ComboBox_TrigerCondition_SelectionChangeCommitted);

                    string[] items = { DriveOscHelper.TrigerConditionItem(1) };
                    comboBox_TrigerCondition.Items.Clear();
                    comboBox_TrigerCondition.Items.AddRange(items);
                    comboBox_TrigerCondition.SelectedIndex = 0;
                }

            comboBox_TrigerCondition.MouseEnter += new EventHandler(ComboBox_TrigerCondition_MouseEnter);
        }

        private void ComboBox_TrigerCondition_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerCondition.Focused)
                comboBox_TrigerCondition.Focus();
        }

        private void ComboBox_TrigerCondition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBox_TrigerCondition.SelectedItem == null)
                return;

            string item = comboBox_TrigerCondition.SelectedItem.ToString();

            TrigerCondition_Update(item);
        }

        /// <summary>
        /// The condition is stored only for the two types that offer a choice; for other types the
        /// call leaves the setup as it is.
        /// </summary>
        private void TrigerCondition_Update(String item)
        {
            if (theOscData_Active == null)
                return;

            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;

            if (trigerSetup.TrigerType == (int)DriveOscTrigerType.ContinuousSampleData ||
                trigerSetup.TrigerType == (int)DriveOscTrigerType.PnDataHitBounds)
            {
                trigerSetup.TrigerCondition = DriveOscHelper.TrigerConditionItemValue(item);
            }
        }

        /// <summary>
        /// For ContinuousSampleData the only item is the data type of the selected channel's data
        /// source, and it overwrites TrigerChDataType. If the channel or its parameter is not
        /// found, the list stays empty and the stored value is kept. PnDataHitBounds offers a
        /// selectable list stored in TrigerPnDataType. DiDoBitValue shows a fixed list at index 0
        /// and stores 1.
        /// </summary>
        private void comboBox_TrigerDataType_Load()
        {
            if (theOscData_Active == null)
                return;

            DriveOscChParamManager chPramManager = theOscData_Active.ChParamManager;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;

            label_TrigerDataType.Text = GetUiText("OSC_TrigerDataType");

            comboBox_TrigerDataType.MouseEnter -= new EventHandler(ComboBox_TrigerDataType_MouseEnter);

            if (trigerSetup.TrigerType == (int)DriveOscTrigerType.ContinuousSampleData)
            {
                comboBox_TrigerDataType.SelectionChangeCommitted -= new EventHandler(ComboBox_TrigerDataType_SelectionChangeCommitted);
                comboBox_TrigerDataType.Items.Clear();

                // 获取当前选中的通道索引
                int chIndex = trigerSetup.TrigerChannelNo - 1;
                DriveOscChannel chData = chSetup.GetChannel(chIndex);
                if (chData != null)
                {
                    // 通过数据源ID获取测点参数
                    DriveOscChParam chParam = chPramManager.GetChParamByU32Id(chData.DataSourceId);
                    if (chParam != null)
                    {
                        // 将触发用户设置的触发数据类型，设置为采样子通道参数设置的数据类型
                        string item = DriveOscHelper.TrigerChannelDataTypeItem(chParam.DataType);
                        comboBox_TrigerDataType.Items.Add(item);
                        comboBox_TrigerDataType.SelectedItem = item;
                        trigerSetup.TrigerChDataType = chParam.DataType;
                    }
                }
            }
            else
                if (trigerSetup.TrigerType == (int)DriveOscTrigerType.PnDataHitBounds)
                {
                    // Only this branch attaches the commit handler again, because it is the only
                    // one where the user can choose a data type.
                    comboBox_TrigerDataType.SelectionChangeCommitted -= new EventHandler(ComboBox_TrigerDataType_SelectionChangeCommitted);

                    // 加载PN数据类型的选项到下拉框
                    string[] items = DriveOscHelper.GetTrigerPnDataTypeItems();
                    comboBox_TrigerDataType.Items.Clear();
                    comboBox_TrigerDataType.Items.AddRange(items);

                    // 设置当前PN数据类型为用户设置的值
                    string item = DriveOscHelper.TrigerPnDataTypeItem(trigerSetup.TrigerPnDataType);

                    if (comboBox_TrigerDataType.Items.Contains(item))
                        comboBox_TrigerDataType.SelectedItem = item;

                    comboBox_TrigerDataType.SelectionChangeCommitted += new EventHandler(ComboBox_TrigerDataType_SelectionChangeCommitted);
                }
                else
                    if (trigerSetup.TrigerType == (int)DriveOscTrigerType.DiDoBitValue)
                    {
                        comboBox_TrigerDataType.SelectionChangeCommitted -= new EventHandler(ComboBox_TrigerDataType_SelectionChangeCommitted);

                        string[] items = DriveOscHelper.GetTrigerDiDoDataTypeItems();
                        comboBox_TrigerDataType.Items.Clear();
                        comboBox_TrigerDataType.Items.AddRange(items);
                        comboBox_TrigerDataType.SelectedIndex = 0;
                        // The stored channel data type is set to match the item selected at index
                        // 0 of the fixed list.
                        trigerSetup.TrigerChDataType = 1;
                    }

            comboBox_TrigerDataType.MouseEnter += new EventHandler(ComboBox_TrigerDataType_MouseEnter);
        }

        private void ComboBox_TrigerDataType_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerDataType.Focused)
                comboBox_TrigerDataType.Focus();
        }

        private void ComboBox_TrigerDataType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBox_TrigerDataType.SelectedItem == null)
                return;

            string item = comboBox_TrigerDataType.SelectedItem.ToString();

            TrigerPnDataType_Update(item);
        }

        /// <summary>
        /// Writes the chosen item as TrigerPnDataType only while the type is PnDataHitBounds, so
        /// the fixed lists of other types are never stored through this path.
        /// </summary>
        private void TrigerPnDataType_Update(String item)
        {
            if (theOscData_Active == null)
                return;

            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;

            if (trigerSetup.TrigerType == (int)DriveOscTrigerType.PnDataHitBounds)
            {
                trigerSetup.TrigerPnDataType = DriveOscHelper.TrigerPnDataTypeItemValue(item);
            }
        }
        #endregion
    }
}
