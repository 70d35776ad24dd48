/*
 * Binds the oscilloscope form's sampling-period and trigger controls to the active data's run
 * setup, reading stored values into the controls and writing user edits back. Each load method
 * detaches the control's event handlers, refills its items and selection from the model, then
 * reattaches them. This stops programmatic changes from echoing back into the model, and repeated
 * loads leave a single subscription. The sample-time mode decides whether the cycle box edits a
 * cycle count as free text or picks a time from a fixed list, and mode or cycle changes recompute
 * both totals. The trigger type decides which trigger rows are shown, where they sit and how tall
 * the panel is, and the condition and data-type lists are rebuilt per type. Most methods that read
 * the setup return early when theOscData_Active is null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ServoLib.UI.Scope
{
    public partial class OscDebugForm 
    {
        #region 采样周期距其模式
        /// <summary>
        /// Selects the combo item that matches the stored sample-time mode while the mode handlers
        /// are detached. It reads theOscData_Active without a null check, so it must run only after
        /// active data is set.
        /// </summary>
        private void SampleTimeSetMode_Load()
        {
            // Removing before adding keeps exactly one subscription when this load runs again,
            // because removing a handler that was never added has no effect.
            this.comboBox_SampleTimeSetMode.MouseEnter -= 
                new System.EventHandler(this.ComboBox_SampleTimeSetMode_MouseEnter);
            this.comboBox_SampleTimeSetMode.SelectionChangeCommitted -=
                new System.EventHandler(this.ComboBox_SampleTimeSetMode_SelectionChangeCommitted);

            DriveOscilloscope.DataX.DriveOscSampleSetup sampleSetup =
                this.theOscData_Active.OscSetup_Run.SampleSetup;
            //采样模式
            string sampleTimeSetMode = DriveOscilloscope.DataX.DriveOscHelper.SampleTimeSetModeItem(sampleSetup.SampleTimeSetMode);
            // Only a listed item is selected; if the helper's text for the stored mode is not in
            // the list, the previous selection stays.
            if(this.comboBox_SampleTimeSetMode.Items.Contains(sampleTimeSetMode))
            {
                this.comboBox_SampleTimeSetMode.SelectedItem = sampleTimeSetMode;
            }

            // Reattached after the selection is set, so the programmatic selection above is not
            // handled as a user change.
            this.comboBox_SampleTimeSetMode.MouseEnter +=
                new System.EventHandler(this.ComboBox_SampleTimeSetMode_MouseEnter);
            this.comboBox_SampleTimeSetMode.SelectionChangeCommitted +=
                new System.EventHandler(this.ComboBox_SampleTimeSetMode_SelectionChangeCommitted);

            return;
        }

        /// <summary>
        /// Gives focus to the combo as soon as the pointer enters it, so input routed to the
        /// focused control, such as mouse-wheel scrolling, reaches this box without a click. The
        /// other MouseEnter handlers in this file follow the same pattern.
        /// </summary>
        private void ComboBox_SampleTimeSetMode_MouseEnter(object sender, System.EventArgs e)
        {
            if (!this.comboBox_SampleTimeSetMode.Focused)
            {
                this.comboBox_SampleTimeSetMode.Focus();
            }
        }

        /// <summary>
        /// SelectionChangeCommitted is raised for user picks, not for a SelectedItem assigned in
        /// code, so only real choices reach the update.
        /// </summary>
        private void ComboBox_SampleTimeSetMode_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            SampleTimeSetModeChanged_Update();
        }

        private void SampleTimeSetModeChanged_Update()
        {
            //采样模式
            DriveOscilloscope.DataX.DriveOscSampleSetup sampleSetup =
                this.theOscData_Active.OscSetup_Run.SampleSetup;
            // The combo index is mapped to a mode value through the helper, so the list order must
            // match that helper's index mapping.
            sampleSetup.SampleTimeSetMode = DriveOscilloscope.DataX.DriveOscHelper.SampleTimeSetModeItemValue(this.comboBox_SampleTimeSetMode.SelectedIndex);
            // Must follow the mode write, because comboBox_SampleCycle_Load branches on
            // SampleTimeSetMode to choose the items, style, unit and handler.
            comboBox_SampleCycle_Load();
            // Recomputes both totals and refreshes the total box, whose unit also depends on the
            // new mode.
            UpdateSampleCycleTotal();

            return;
        }

        /// <summary>
        /// Rebuilds the cycle combo for the current mode. Mode 0 is an editable box holding a cycle
        /// count, checked on each text change; mode 1 is a fixed list of times committed by
        /// selection. Any other mode leaves the box's items, style and value handlers as they were
        /// and only rewires MouseEnter.
        /// </summary>
        private void comboBox_SampleCycle_Load()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscSampleSetup sampleSetup =
                this.theOscData_Active.OscSetup_Run.SampleSetup;

            //采样周期Label
            this.label_SampleCycle.Text = GetUiText("OSC_SampleCycle");

            this.comboBox_SampleCycle.MouseEnter -=
                new System.EventHandler(this.ComboBox_SampleCycle_MouseEnter);
            //采样周期
            if (sampleSetup.SampleTimeSetMode == 0)
            {
                // Both value handlers are removed first so that only the one matching the mode is
                // attached afterwards; otherwise a box switched from mode 1 would keep committing
                // list picks as times.
                this.comboBox_SampleCycle.TextChanged -=
                    new System.EventHandler(this.ComboBox_SampleCycle_TextChanged);
                this.comboBox_SampleCycle.SelectionChangeCommitted -=
                    new System.EventHandler(this.ComboBox_SampleCycle_SelectionChangeCommitted);

                string[] items = DriveOscilloscope.DataX.DriveOscHelper.GetSampleCycleItems();
                // DropDown lets the user type values that are not in the preset list.
                this.comboBox_SampleCycle.DropDownStyle = ComboBoxStyle.DropDown;
                this.comboBox_SampleCycle.Items.Clear();
                this.comboBox_SampleCycle.Items.AddRange(items);
                // Assigned while TextChanged is detached, so filling the box does not run
                // validation and write the same value back.
                this.comboBox_SampleCycle.Text = sampleSetup.SampleCycle.ToString();

                this.comboBox_SampleCycle.TextChanged +=
                    new System.EventHandler(this.ComboBox_SampleCycle_TextChanged);

                // The unit label follows the mode: cycles here, milliseconds in mode 1.
                this.label_SampleCycleUnit.Text = GetUiText("OSC_Cycle");
            }
            else if (sampleSetup.SampleTimeSetMode == 1)
            {
                this.comboBox_SampleCycle.TextChanged -=
                    new System.EventHandler(this.ComboBox_SampleCycle_TextChanged);
                this.comboBox_SampleCycle.SelectionChangeCommitted -=
                    new System.EventHandler(this.ComboBox_SampleCycle_SelectionChangeCommitted);

                string[] items = DriveOscilloscope.DataX.DriveOscHelper.GetSampleCycleTimeItems();
                // DropDownList restricts the box to the listed times, so the stored time appears
                // only if it equals one of the item strings.
                this.comboBox_SampleCycle.DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboBox_SampleCycle.Items.Clear();
                this.comboBox_SampleCycle.Items.AddRange(items);
                this.comboBox_SampleCycle.Text = sampleSetup.SampleCycleTime.ToString();

                // In this mode only committed user picks update the time; TextChanged stays
                // detached.
                this.comboBox_SampleCycle.SelectionChangeCommitted +=
                    new System.EventHandler(this.ComboBox_SampleCycle_SelectionChangeCommitted);

                this.label_SampleCycleUnit.Text = GetUiText("OSC_Milisecond");
            }

            this.comboBox_SampleCycle.MouseEnter +=
                new System.EventHandler(this.ComboBox_SampleCycle_MouseEnter);

            return;
        }

        private void ComboBox_SampleCycle_MouseEnter(object sender, System.EventArgs e)
        {
            if (!this.comboBox_SampleCycle.Focused)
            {
                this.comboBox_SampleCycle.Focus();
            }
        }

        /// <summary>
        /// Validates the typed cycle count on every text change. Example: " 20 " trims to "20" and
        /// is stored as 20. "70000" exceeds UInt16's 65535, and "-3" or "abc" do not parse, so the
        /// box turns DarkOrange and SampleCycle keeps its last valid value.
        /// </summary>
        private void ComboBox_SampleCycle_TextChanged(object sender, System.EventArgs e)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscSampleSetup sampleSetup =
                this.theOscData_Active.OscSetup_Run.SampleSetup;

            string strCycle = comboBox_SampleCycle.Text;
            if (string.IsNullOrWhiteSpace(strCycle))
            {
                // Blank text is flagged and not stored.
                comboBox_SampleCycle.BackColor = System.Drawing.Color.DarkOrange;
            }
            else
            {
                strCycle = strCycle.Trim();
                UInt16 cycle = 0;
                if (!UInt16.TryParse(strCycle, out cycle))
                {
                    this.comboBox_SampleCycle.BackColor = System.Drawing.Color.DarkOrange;
                }
                else
                {
                    // White clears an earlier error colour once the text parses.
                    this.comboBox_SampleCycle.BackColor = System.Drawing.Color.White;
                    // Only a real change writes the model and recomputes the totals, so retyping
                    // the same number does nothing further.
                    if(sampleSetup.SampleCycle != cycle)
                    {
                        sampleSetup.SampleCycle = cycle;
                        this.UpdateSampleCycleTotal();
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Maps the picked list index to a time value through the helper; the item order from
        /// GetSampleCycleTimeItems must agree with the mapping in SampleCycleTimeItemValue.
        /// </summary>
        private void ComboBox_SampleCycle_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscSampleSetup sampleSetup =
                this.theOscData_Active.OscSetup_Run.SampleSetup;

            sampleSetup.SampleCycleTime =
                DriveOscilloscope.DataX.DriveOscHelper.SampleCycleTimeItemValue(
                this.comboBox_SampleCycle.SelectedIndex);
            UpdateSampleCycleTotal();

            return;
        }

        /// <summary>
        /// Shows the total that matches the mode: SampleCycleTotal in cycles for mode 0, or
        /// SampleCycleTimeTotal in milliseconds for mode 1. For any other mode only the caption is
        /// refreshed, and the box and unit label keep their old contents.
        /// </summary>
        private void textBox_SampleCycleTotal_Load()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscSampleSetup sampleSetup =
                this.theOscData_Active.OscSetup_Run.SampleSetup;

            //采样总周期Label
            this.label_SampleCycleTotal.Text = GetUiText("OSC_SampleCycleTotal");

            if (sampleSetup.SampleTimeSetMode == 0)
            {
                this.textBox_SampleCycleTotal.Text = sampleSetup.SampleCycleTotal.ToString();
                this.label_SampleCycleTotalUnit.Text = GetUiText("OSC_Cycle");
            }
            else if (sampleSetup.SampleTimeSetMode == 1)
            {
                this.textBox_SampleCycleTotal.Text = sampleSetup.SampleCycleTimeTotal.ToString();
                this.label_SampleCycleTotalUnit.Text = GetUiText("OSC_Milisecond");
            }

            return;
        }
        /// <summary>
        /// Recomputes both totals from the per-sample value and SamplePtCount, whichever mode is
        /// active, so switching modes can show the other total at once. Example: SampleCycle 4,
        /// SampleCycleTime 2 and SamplePtCount 1000 give 4000 cycles and 2000 ms.
        /// </summary>
        private void UpdateSampleCycleTotal()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscSampleSetup sampleSetup =
                this.theOscData_Active.OscSetup_Run.SampleSetup;

            sampleSetup.SampleCycleTotal = sampleSetup.SampleCycle * sampleSetup.SamplePtCount;
            sampleSetup.SampleCycleTimeTotal = sampleSetup.SampleCycleTime * sampleSetup.SamplePtCount;
            // Refreshes the text box only after both model values have been written.
            textBox_SampleCycleTotal_Load();

            return;
        }
        #endregion
        #region 采样周期信息栏
        /// <summary>
        /// Resets the read area to its caption and prompt texts and wires the read button; the
        /// remove-then-add pair keeps one Click subscription across repeated loads.
        /// </summary>
        private void button_ReadMinSampleCycle_Load()
        {
            this.label_MinSampleCycleTime.Text = GetUiText("OSC_DriveControlCycle");

            // The box starts with a prompt text rather than a value.
            this.textBox_MinSampleCycleTime.Text = GetUiText("OSC_ClickToRead");
            //按钮文字
            this.button_ReadMinSampleCycle.Text = GetUiText("OSC_Read");

            this.button_ReadMinSampleCycle.Click -=
                new System.EventHandler(this.Button_ReadMinSampleCycle_Click);
            this.button_ReadMinSampleCycle.Click +=
                new System.EventHandler(this.Button_ReadMinSampleCycle_Click);

            return;
        }

        private void Button_ReadMinSampleCycle_Click(object sender, System.EventArgs e)
        {
            // Starts the drive information read; this handler does nothing else.
            this.ReadDriveInfo_Start();
            return;
        }

        #endregion
        #region 触发设置
        //.. 触发设置 ......................................................................................
        private void expandablePanel_TrigerParams_Load()
        {
            //触发方式Label+ComboBox
            comboBox_TrigerType_Load();
            //触发通道
            comboBox_TrigerChannel_Load();
            //地址
            comboBox_TrigerPnAddr_Load();
            //触发条件
            comboBox_TrigerCondition_Load();
            //触发数据类型
            comboBox_TrigerDataType_Load();
            //触发数值
            comboBox_TrigerValue_Load();
            //延迟
            comboBox_TrigerDelay_Load();
            //将采样数据保存到Flash
            checkBox_SaveSampleDataToFlash_Load();

            //控件显示状态
            TrigerTypeChanged_Update();

            this.expandablePanel_TrigerParams.TitleText = GetUiText("OSC_TrigerSetup");

            // Subscribed before Expanded is set below, so if that assignment changes the panel's
            // state, the layout handler runs.
            this.expandablePanel_TrigerParams.ExpandedChanged +=
                new DevComponents.DotNetBar.ExpandChangeEventHandler(ExpandablePanel_TrigerParams_ExpandedChanged);

            //设置折叠模式，并在设置此参数后生效
            this.expandablePanel_TrigerParams.Expanded = true;

            return;
        }

        /// <summary>
        /// Re-applies the trigger layout only when the panel opens; collapsing leaves the rows as
        /// they are.
        /// </summary>
        private void ExpandablePanel_TrigerParams_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue)
            {
                TrigerTypeChanged_Update();
            }
            
            return;
        }
        //触发方式......................................................................................

        private void comboBox_TrigerType_Load()
        {
            // Without active data, the caption and list are left as they were.
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup =
                this.theOscData_Active.OscSetup_Run.TrigerSetup;

            //提示Lable
            this.label_TrigerType.Text = GetUiText("OSC_TrigerType");

            //下拉框
            string[] items = DriveOscilloscope.DataX.DriveOscHelper.GetTrigerTypeItems();
            // The list is cleared before it is refilled so that repeated loads do not duplicate
            // items; nothing is selected until TrigerType_Load picks the stored type.
            this.comboBox_TrigerType.Items.Clear();
            this.comboBox_TrigerType.Items.AddRange(items);
            //设置显示数值
            TrigerType_Load(trigerSetup);

            return;
        }

        /// <summary>
        /// Selects the item for the stored trigger type while the handlers are detached. After the
        /// Clear in comboBox_TrigerType_Load, a type whose helper text is not in the list leaves
        /// the combo with no selection.
        /// </summary>
        private void TrigerType_Load(DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup)
        {
            this.comboBox_TrigerType.MouseEnter -=
                new System.EventHandler(this.ComboBox_TrigerType_MouseEnter);
            this.comboBox_TrigerType.SelectionChangeCommitted -=
                new System.EventHandler(this.ComboBox_TrigerType_SelectionChangeCommitted);

            string trigerTypeItem = DriveOscilloscope.DataX.DriveOscHelper.TrigerTypeItem(trigerSetup.TrigerType);
            if (this.comboBox_TrigerType.Items.Contains(trigerTypeItem))
            {
                this.comboBox_TrigerType.SelectedItem = trigerTypeItem;
            }

            this.comboBox_TrigerType.MouseEnter +=
                new System.EventHandler(this.ComboBox_TrigerType_MouseEnter);
            this.comboBox_TrigerType.SelectionChangeCommitted +=
                new System.EventHandler(this.ComboBox_TrigerType_SelectionChangeCommitted);

            return;
        }

        private void ComboBox_TrigerType_MouseEnter(object sender, System.EventArgs e)
        {
            if (!this.comboBox_TrigerType.Focused)
            {
                this.comboBox_TrigerType.Focus();
            }
        }

        private void ComboBox_TrigerType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // A commit with no selected item has nothing to map, so the model is left alone.
            if(this.comboBox_TrigerType.SelectedItem == null)
            {
                return;
            }

            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup =
                this.theOscData_Active.OscSetup_Run.TrigerSetup;
            string item = this.comboBox_TrigerType.SelectedItem.ToString();
            // The item text is converted back to the numeric type through the helper and stored as
            // an int.
            trigerSetup.TrigerType = (int)DriveOscilloscope.DataX.DriveOscHelper.TrigerTypeItemValue(item);

            // Must follow the write, because TrigerTypeChanged_Update reads TrigerType from the
            // model.
            TrigerTypeChanged_Update();

            return;
        }

        /// <summary>
        /// Shows, stacks and refills the trigger rows for the stored type. Each visible row sits 35
        /// pixels below the one above it, starting under the trigger-type row, and each label and
        /// its combo move by the same offsets so the pairs stay aligned. The panel height fits the
        /// content: 270 for five rows, 130 for delay only, and 170 for delay plus the flash
        /// checkbox. A type outside 0 to 4 changes nothing.
        /// </summary>
        private void TrigerTypeChanged_Update()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup = 
                this.theOscData_Active.OscSetup_Run.TrigerSetup;

            //.  .  .  . 根据具体的触发类型，显示不同的控件 .  .  .  .  .  .  .  .  .  .  .  .  . 
            switch (trigerSetup.TrigerType)
            {
                // Type 0 (channel) shows the channel, condition, data type, value and delay rows.
                // Example: with comboBox_TrigerType.Top at 30, these combos land at 65, 100, 135,
                // 170 and 205. Unlike case 4, this case does not refill the channel list.
                case 0:
                    {
                        this.label_TrigerCHIndex.Visible = true;
                        this.label_TrigerCHIndex.Top = this.label_TrigerType.Top + 35;
                        this.comboBox_TrigerCHIndex.Visible = true;
                        this.comboBox_TrigerCHIndex.Top = this.comboBox_TrigerType.Top + 35;

                        this.label_TrigerPnAddr.Visible = false;
                        this.comboBox_TrigerPnAddr.Visible = false;

                        this.label_TrigerCondition.Visible = true;
                        this.label_TrigerCondition.Top = this.label_TrigerCHIndex.Top + 35;
                        this.comboBox_TrigerCondition.Visible = true;
                        this.comboBox_TrigerCondition.Top = this.comboBox_TrigerCHIndex.Top + 35;
                        // Refilled so the condition list follows the type, because
                        // comboBox_TrigerCondition_Load builds one list for types 0 and 3 and
                        // another for type 4.
                        comboBox_TrigerCondition_Load();

                        this.label_TrigerDataType.Visible = true;
                        this.label_TrigerDataType.Top = this.label_TrigerCondition.Top + 35;
                        this.comboBox_TrigerDataType.Visible = true;
                        this.comboBox_TrigerDataType.Top = this.comboBox_TrigerCondition.Top + 35;
                        // For type 0 the data type comes from the selected channel's data source,
                        // so it is rebuilt on each layout pass.
                        comboBox_TrigerDataType_Load();

                        this.label_TrigerValue.Visible = true;
                        this.label_TrigerValue.Top = this.label_TrigerDataType.Top + 35;
                        this.comboBox_TrigerValue.Visible = true;
                        this.comboBox_TrigerValue.Top = this.comboBox_TrigerDataType.Top + 35;
                        comboBox_TrigerValue_Load();

                        this.label_TrigerDelay.Visible = true;
                        this.label_TrigerDelay.Top = this.label_TrigerValue.Top + 35;
                        this.comboBox_TrigerDelay.Visible = true;
                        this.comboBox_TrigerDelay.Top = this.comboBox_TrigerValue.Top + 35;

                        this.checkBox_SaveSampleDataToFlash.Visible = false;

                        this.expandablePanel_TrigerParams.Height = 270;
                    }
                    break;
                // Type 1 hides every row except delay, which moves up to sit directly below the
                // trigger type.
                case 1:
                    {
                        this.label_TrigerCHIndex.Visible = false;
                        this.comboBox_TrigerCHIndex.Visible = false;

                        this.label_TrigerPnAddr.Visible = false;
                        this.comboBox_TrigerPnAddr.Visible = false;

                        this.label_TrigerCondition.Visible = false;
                        this.comboBox_TrigerCondition.Visible = false;

                        this.label_TrigerDataType.Visible = false;
                        this.comboBox_TrigerDataType.Visible = false;

                        this.label_TrigerValue.Visible = false;
                        this.comboBox_TrigerValue.Visible = false;

                        this.label_TrigerDelay.Visible = true;
                        this.label_TrigerDelay.Top = this.label_TrigerType.Top + 35;
                        this.comboBox_TrigerDelay.Visible = true;
                        this.comboBox_TrigerDelay.Top = this.comboBox_TrigerType.Top + 35;

                        this.checkBox_SaveSampleDataToFlash.Visible = false;

                        this.expandablePanel_TrigerParams.Height = 130;
                    }
                    break;
                // Type 2 is like type 1 plus the flash checkbox, which is placed 45 pixels below
                // the delay combo instead of the usual 35.
                case 2:
                    {
                        this.label_TrigerCHIndex.Visible = false;
                        this.comboBox_TrigerCHIndex.Visible = false;

                        this.label_TrigerPnAddr.Visible = false;
                        this.comboBox_TrigerPnAddr.Visible = false;

                        this.label_TrigerCondition.Visible = false;
                        this.comboBox_TrigerCondition.Visible = false;

                        this.label_TrigerDataType.Visible = false;
                        this.comboBox_TrigerDataType.Visible = false;

                        this.label_TrigerValue.Visible = false;
                        this.comboBox_TrigerValue.Visible = false;

                        this.label_TrigerDelay.Visible = true;
                        this.label_TrigerDelay.Top = this.label_TrigerType.Top + 35;
                        this.comboBox_TrigerDelay.Visible = true;
                        this.comboBox_TrigerDelay.Top = this.comboBox_TrigerType.Top + 35;

                        this.checkBox_SaveSampleDataToFlash.Visible = true;
                        this.checkBox_SaveSampleDataToFlash.Top = this.comboBox_TrigerDelay.Top + 45;

                        this.expandablePanel_TrigerParams.Height = 170;
                    }
                    break;
                // Type 3 (P parameter) puts the Pn address row where the channel row would be and
                // stacks condition, data type, value and delay beneath it.
                case 3:
                    {
                        this.label_TrigerCHIndex.Visible = false;
                        this.comboBox_TrigerCHIndex.Visible = false;

                        this.label_TrigerPnAddr.Visible = true;
                        this.label_TrigerPnAddr.Top = this.label_TrigerType.Top + 35;
                        this.comboBox_TrigerPnAddr.Visible = true;
                        this.comboBox_TrigerPnAddr.Top = this.comboBox_TrigerType.Top + 35;
                        // The address text is rewritten from the model as the row appears.
                        comboBox_TrigerPnAddr_Load();

                        this.label_TrigerCondition.Visible = true;
                        this.label_TrigerCondition.Top = this.label_TrigerPnAddr.Top + 35;
                        this.comboBox_TrigerCondition.Visible = true;
                        this.comboBox_TrigerCondition.Top = this.comboBox_TrigerPnAddr.Top + 35;
                        comboBox_TrigerCondition_Load();

                        this.label_TrigerDataType.Visible = true;
                        this.label_TrigerDataType.Top = this.label_TrigerCondition.Top + 35;
                        this.comboBox_TrigerDataType.Visible = true;
                        this.comboBox_TrigerDataType.Top = this.comboBox_TrigerCondition.Top + 35;
                        comboBox_TrigerDataType_Load();

                        this.label_TrigerValue.Visible = true;
                        this.label_TrigerValue.Top = this.label_TrigerDataType.Top + 35;
                        this.comboBox_TrigerValue.Visible = true;
                        this.comboBox_TrigerValue.Top = this.comboBox_TrigerDataType.Top + 35;
                        comboBox_TrigerValue_Load();

                        this.label_TrigerDelay.Visible = true;
                        this.label_TrigerDelay.Top = this.label_TrigerValue.Top + 35;
                        this.comboBox_TrigerDelay.Visible = true;
                        this.comboBox_TrigerDelay.Top = this.comboBox_TrigerValue.Top + 35;

                        this.checkBox_SaveSampleDataToFlash.Visible = false;

                        this.expandablePanel_TrigerParams.Height = 270;
                    }
                    break;
                // Type 4 (DI/DO) uses the same rows and height as type 0, but it refills the
                // channel list first.
                case 4:
                    {
                        this.label_TrigerCHIndex.Visible = true;
                        this.label_TrigerCHIndex.Top = this.label_TrigerType.Top + 35;
                        this.comboBox_TrigerCHIndex.Visible = true;
                        this.comboBox_TrigerCHIndex.Top = this.comboBox_TrigerType.Top + 35;
                        comboBox_TrigerChannel_Load();

                        this.label_TrigerPnAddr.Visible = false;
                        this.comboBox_TrigerPnAddr.Visible = false;

                        this.label_TrigerCondition.Visible = true;
                        this.label_TrigerCondition.Top = this.label_TrigerCHIndex.Top + 35;
                        this.comboBox_TrigerCondition.Visible = true;
                        this.comboBox_TrigerCondition.Top = this.comboBox_TrigerCHIndex.Top + 35;
                        comboBox_TrigerCondition_Load();

                        this.label_TrigerDataType.Visible = true;
                        this.label_TrigerDataType.Top = this.label_TrigerCondition.Top + 35;
                        this.comboBox_TrigerDataType.Visible = true;
                        this.comboBox_TrigerDataType.Top = this.comboBox_TrigerCondition.Top + 35;
                        comboBox_TrigerDataType_Load();

                        this.label_TrigerValue.Visible = true;
                        this.label_TrigerValue.Top = this.label_TrigerDataType.Top + 35;
                        this.comboBox_TrigerValue.Visible = true;
                        this.comboBox_TrigerValue.Top = this.comboBox_TrigerDataType.Top + 35;
                        comboBox_TrigerValue_Load();

                        this.label_TrigerDelay.Visible = true;
                        this.label_TrigerDelay.Top = this.label_TrigerValue.Top + 35;
                        this.comboBox_TrigerDelay.Visible = true;
                        this.comboBox_TrigerDelay.Top = this.comboBox_TrigerValue.Top + 35;

                        this.checkBox_SaveSampleDataToFlash.Visible = false;

                        this.expandablePanel_TrigerParams.Height = 270;
                    }
                    break;
            }

            return;
        }
        //触发通道 .....................................................
        
        private void comboBox_TrigerChannel_Load()
        {
            // Rebuilds the channel list from the sample setup's channel count and selects the
            // stored channel, correcting the model when the stored number falls outside the list.
            if (this.theOscData_Active == null)
            {
                return;
            }
            DriveOscilloscope.DataX.DriveOscSampleSetup sampleSetup =
                this.theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup =
    this.theOscData_Active.OscSetup_Run.TrigerSetup;

            this.label_TrigerCHIndex.Text = GetUiText("OSC_TrigerChannel");
            string[] items = DriveOscilloscope.DataX.DriveOscHelper.GetTrigerChannelItems(sampleSetup.ChannelsCount);
            this.comboBox_TrigerCHIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_TrigerCHIndex.Items.Clear();
            this.comboBox_TrigerCHIndex.Items.AddRange(items);

            this.comboBox_TrigerCHIndex.MouseEnter -=
                new System.EventHandler(this.ComboBox_TrigerCHIndex_MouseEnter);
            this.comboBox_TrigerCHIndex.SelectionChangeCommitted -=
                new System.EventHandler(this.ComboBox_TrigerCHIndex_SelectionChangeCommitted);

            // TrigerChannelNo is 1-based and is reset to 1 when it lies outside 1 to items.Length;
            // the reset is written back to the model. Example: with four items and a stored 6, it
            // becomes 1 and index 0 is selected.
            if (trigerSetup.TrigerChannelNo < 1
                || trigerSetup.TrigerChannelNo > items.Length)
            {
                trigerSetup.TrigerChannelNo = 1;
            }
            // Converts the 1-based channel number to the 0-based list index.
            this.comboBox_TrigerCHIndex.SelectedIndex = trigerSetup.TrigerChannelNo - 1;

            this.comboBox_TrigerCHIndex.MouseEnter +=
                new System.EventHandler(this.ComboBox_TrigerCHIndex_MouseEnter);
            this.comboBox_TrigerCHIndex.SelectionChangeCommitted +=
                new System.EventHandler(this.ComboBox_TrigerCHIndex_SelectionChangeCommitted);

            return;
        }

        private void ComboBox_TrigerCHIndex_MouseEnter(object sender, System.EventArgs e)
        {
            if (!this.comboBox_TrigerCHIndex.Focused)
            {
                this.comboBox_TrigerCHIndex.Focus();
            }
        }

        private void ComboBox_TrigerCHIndex_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if(this.theOscData_Active == null)
            {
                return;
            }
            DriveOscilloscope.DataX.DriveOscSampleSetup sampleSetup =
                this.theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup =
        this.theOscData_Active.OscSetup_Run.TrigerSetup;

            // The index is checked against ChannelsCount, the count the list was built from. An
            // index of -1 (no selection) is also rejected, which leaves the model unchanged.
            if (this.comboBox_TrigerCHIndex.SelectedIndex < 0
                || this.comboBox_TrigerCHIndex.SelectedIndex >= sampleSetup.ChannelsCount)
            {
                return;
            }

            // Stored 1-based, the inverse of the mapping in comboBox_TrigerChannel_Load.
            trigerSetup.TrigerChannelNo = this.comboBox_TrigerCHIndex.SelectedIndex + 1;

            TrigerCHIndexChanged_Update();

            return;
        }

        private void TrigerCHIndexChanged_Update()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup =
            this.theOscData_Active.OscSetup_Run.TrigerSetup;

            // Only trigger type 0 takes its data type from the chosen channel, so only that type
            // needs the data-type row rebuilt; type 4 uses a fixed DI/DO list.
            if (trigerSetup.TrigerType == 0)
            {
                this.comboBox_TrigerDataType_Load();
            }
        }
        //触发地址......................................................................................
        private void comboBox_TrigerPnAddr_Load()
        {
            // Shows the stored address as "Pn" followed by the number (105 becomes "Pn105") in an
            // editable box with no preset items.
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup =
                this.theOscData_Active.OscSetup_Run.TrigerSetup;

            this.label_TrigerPnAddr.Text = GetUiText("OSC_TrigerPnAddr");

            this.comboBox_TrigerPnAddr.MouseEnter -=
                new System.EventHandler(this.ComboBox_TrigerPnAddr_MouseEnter);
            this.comboBox_TrigerPnAddr.TextChanged -=
                new System.EventHandler(this.ComboBox_TrigerPnAddr_TextChanged);

            this.comboBox_TrigerPnAddr.DropDownStyle = ComboBoxStyle.DropDown;
            this.comboBox_TrigerPnAddr.Items.Clear();

            // Set while TextChanged is detached, so showing the stored address does not go through
            // parsing and write it back.
            this.comboBox_TrigerPnAddr.Text = "Pn" + trigerSetup.TrigerPnAddr.ToString();

            this.comboBox_TrigerPnAddr.MouseEnter +=
                new System.EventHandler(this.ComboBox_TrigerPnAddr_MouseEnter);
            this.comboBox_TrigerPnAddr.TextChanged +=
                new System.EventHandler(this.ComboBox_TrigerPnAddr_TextChanged);

            return;
        }

        private void ComboBox_TrigerPnAddr_MouseEnter(object sender, System.EventArgs e)
        {
            if (!this.comboBox_TrigerPnAddr.Focused)
            {
                this.comboBox_TrigerPnAddr.Focus();
            }
        }

        /// <summary>
        /// Accepts an address made of "Pn" or "pn" followed by a UInt16. Example: "Pn105" stores
        /// 105. "PN105" fails the case-sensitive prefix check, "Pn" is shorter than three
        /// characters, and "Pn70000" overflows UInt16. Each rejected text turns the box DarkOrange
        /// and keeps the last stored address.
        /// </summary>
        private void ComboBox_TrigerPnAddr_TextChanged(object sender, System.EventArgs e)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup =
                this.theOscData_Active.OscSetup_Run.TrigerSetup;
            // Edits are ignored unless the trigger type is 3, the only type whose layout shows
            // this row.
            if (trigerSetup.TrigerType != 3)
            {
                return;
            }

            string address = this.comboBox_TrigerPnAddr.Text;
            if (string.IsNullOrWhiteSpace(address))
            {
                this.comboBox_TrigerPnAddr.BackColor = System.Drawing.Color.DarkOrange;
            }
            else
            {
                // At least three characters are required so that something follows the
                // two-character prefix.
                if (address.Length < 3)
                {
                    this.comboBox_TrigerPnAddr.BackColor = System.Drawing.Color.DarkOrange;
                    return;
                }
                // Only the exact prefixes "Pn" and "pn" pass, and the text is not trimmed first,
                // so " Pn12" is rejected.
                string strPN = address.Substring(0, 2);
                if (strPN != "Pn" && strPN != "pn")
                {
                    this.comboBox_TrigerPnAddr.BackColor = System.Drawing.Color.DarkOrange;
                    return;
                }

                UInt16 pn = 0;
                // The text after the prefix is parsed; UInt16.TryParse with default styles accepts
                // surrounding whitespace, so "Pn 12" stores 12.
                string strNo = address.Substring(2, address.Length - 2);
                if (!UInt16.TryParse(strNo, out pn))
                {
                    this.comboBox_TrigerPnAddr.BackColor = System.Drawing.Color.DarkOrange;
                }
                else
                {
                    this.comboBox_TrigerPnAddr.BackColor = System.Drawing.Color.White;
                    trigerSetup.TrigerPnAddr = pn;
                }
            }

            return;
        }
        //触发条件......................................................................................
        private void comboBox_TrigerCondition_Load()
        {
            // Builds the condition list for the trigger type. For types 1 and 2 the list and
            // selection are left as they were.
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup =
                this.theOscData_Active.OscSetup_Run.TrigerSetup;

            this.label_TrigerCondition.Text = GetUiText("OSC_TrigerCondition");

            this.comboBox_TrigerCondition.MouseEnter -=
                new System.EventHandler(this.ComboBox_TrigerCondition_MouseEnter);

            // Channel and P-parameter triggers offer the full condition list with the stored
            // condition selected, and user picks are committed back to the model.
            if (trigerSetup.TrigerType == 0 || trigerSetup.TrigerType == 3)
            {
                this.comboBox_TrigerCondition.SelectionChangeCommitted -=
                    new System.EventHandler(this.ComboBox_TrigerCondition_SelectionChangeCommitted);

                string[] items = DriveOscilloscope.DataX.DriveOscHelper.GetTrigerConditionItems();
                this.comboBox_TrigerCondition.Items.Clear();
                this.comboBox_TrigerCondition.Items.AddRange(items);

                string trigerCondition = DriveOscilloscope.DataX.DriveOscHelper.TrigerConditionItem(trigerSetup.TrigerCondition);
                if (this.comboBox_TrigerCondition.Items.Contains(trigerCondition))
                {
                    this.comboBox_TrigerCondition.SelectedItem = trigerCondition;
                }

                this.comboBox_TrigerCondition.SelectionChangeCommitted +=
                    new System.EventHandler(this.ComboBox_TrigerCondition_SelectionChangeCommitted);
            }
            else if (trigerSetup.TrigerType == 4)
            {
                // Type 4 offers a single fixed entry, the item for condition value 1, selected by
                // index. Its commit handler stays detached, and this branch does not change
                // TrigerCondition in the model.
                this.comboBox_TrigerCondition.SelectionChangeCommitted -=
                    new System.EventHandler(this.ComboBox_TrigerCondition_SelectionChangeCommitted);

                string[] items = new string[] { DriveOscilloscope.DataX.DriveOscHelper.TrigerConditionItem(1) };
                this.comboBox_TrigerCondition.Items.Clear();
                this.comboBox_TrigerCondition.Items.AddRange(items);

                this.comboBox_TrigerCondition.SelectedIndex = 0;
            }

            this.comboBox_TrigerCondition.MouseEnter +=
                new System.EventHandler(this.ComboBox_TrigerCondition_MouseEnter);

            return;
        }

        private void ComboBox_TrigerCondition_MouseEnter(object sender, System.EventArgs e)
        {
            if (!this.comboBox_TrigerCondition.Focused)
            {
                this.comboBox_TrigerCondition.Focus();
            }
        }

        private void ComboBox_TrigerCondition_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if(this.comboBox_TrigerCondition.SelectedItem == null)
            {
                return;
            }

            // The item text is passed on, and TrigerCondition_Update converts it to a value only
            // for the types that allow editing.
            string item = this.comboBox_TrigerCondition.SelectedItem.ToString();
            TrigerCondition_Update(item);

            return;
        }

        private void TrigerCondition_Update(string item)
        {
            if(this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup =
                this.theOscData_Active.OscSetup_Run.TrigerSetup;
            // Only types 0 and 3 store a condition from the item text; for other types the call
            // leaves the model unchanged.
            if(trigerSetup.TrigerType == 0 || trigerSetup.TrigerType == 3)
            {
                trigerSetup.TrigerCondition = (int)DriveOscilloscope.DataX.DriveOscHelper.TrigerConditionItemValue(item);
            }

            return;
        }
        //触发数据类型..................................................................................
        private void comboBox_TrigerDataType_Load()
        {
            // Rebuilds the data-type row for the trigger type and writes the resulting value into
            // the model for types 0 and 4.
            if(this.theOscData_Active == null)
            {
                return;
            }
            DriveOscilloscope.DataX.DriveOscChParamManager chParamMgr =
                this.theOscData_Active.ChParamManager;
            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup =
                this.theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscilloscope.DataX.DriveOscChannelsSetup channelsSetup =
                this.theOscData_Active.OscSetup_Run.ChannelsSetup;

            this.label_TrigerDataType.Text = GetUiText("OSC_TrigerDataType");

            this.comboBox_TrigerDataType.MouseEnter -=
                new System.EventHandler(this.ComboBox_TrigerDataType_MouseEnter);
            if (trigerSetup.TrigerType == 0)//通道
            {
                // For type 0 the list holds one derived entry: the data type of the parameter that
                // the selected channel's data source refers to. This branch does not reattach the
                // commit handler.
                this.comboBox_TrigerDataType.SelectionChangeCommitted -=
                    new System.EventHandler(this.ComboBox_TrigerDataType_SelectionChangeCommitted);

                comboBox_TrigerDataType.Items.Clear();
                // Converts the 1-based channel number to the 0-based index that GetChannel takes.
                int channelIndex = trigerSetup.TrigerChannelNo - 1;
                DriveOscilloscope.DataX.DriveOscChannel channel = channelsSetup.GetChannel(channelIndex);
                // If the channel or its parameter is not found, the list stays empty and
                // TrigerChDataType keeps its old value.
                if(channel != null)
                {
                    DriveOscilloscope.DataX.DriveOscChParam chParam =
                        chParamMgr.GetChParamByU32Id(channel.DataSourceId);
                    if(chParam != null)
                    {
                        string item = DriveOscilloscope.DataX.DriveOscHelper.TrigerChannelDataTypeItem(chParam.DataType);
                        comboBox_TrigerDataType.Items.Add(item);
                        comboBox_TrigerDataType.SelectedItem = item;
                        // The derived type is copied into the model so the stored setup matches
                        // the channel's data.
                        trigerSetup.TrigerChDataType = chParam.DataType;
                    }
                }
            }
            else if(trigerSetup.TrigerType == 3)//P参数
            {
                // Type 3 picks from a fixed list, and its value is held in TrigerPnDataType, a
                // separate field from TrigerChDataType.
                this.comboBox_TrigerDataType.SelectionChangeCommitted -=
                    new System.EventHandler(this.ComboBox_TrigerDataType_SelectionChangeCommitted);

                string[] items = DriveOscilloscope.DataX.DriveOscHelper.GetTrigerPnDataTypeItems();
                comboBox_TrigerDataType.Items.Clear();
                comboBox_TrigerDataType.Items.AddRange(items);
                string pnDataType = DriveOscilloscope.DataX.DriveOscHelper.TrigerPnDataTypeItem(trigerSetup.TrigerPnDataType);
                // Only a listed item is selected; otherwise nothing is selected after the Clear.
                if(comboBox_TrigerDataType.Items.Contains(pnDataType))
                {
                    comboBox_TrigerDataType.SelectedItem = pnDataType;
                }

                this.comboBox_TrigerDataType.SelectionChangeCommitted +=
                    new System.EventHandler(this.ComboBox_TrigerDataType_SelectionChangeCommitted);
            }
            else if(trigerSetup.TrigerType == 4)//DI/DO
            {
                // Type 4 selects the first item and sets TrigerChDataType to 1 whatever its
                // previous value, and no commit handler is attached.
                this.comboBox_TrigerDataType.SelectionChangeCommitted -=
                    new System.EventHandler(this.ComboBox_TrigerDataType_SelectionChangeCommitted);

                string[] items = DriveOscilloscope.DataX.DriveOscHelper.GetTrigerDiDoDataTypeItems();
                comboBox_TrigerDataType.Items.Clear();
                comboBox_TrigerDataType.Items.AddRange(items);
                this.comboBox_TrigerDataType.SelectedIndex = 0;
                trigerSetup.TrigerChDataType = 1;
            }

            this.comboBox_TrigerDataType.MouseEnter +=
                new System.EventHandler(this.ComboBox_TrigerDataType_MouseEnter);

            return;
        }

        private void ComboBox_TrigerDataType_MouseEnter(object sender, System.EventArgs e)
        {
            if (!this.comboBox_TrigerDataType.Focused)
            {
                this.comboBox_TrigerDataType.Focus();
            }
        }
        #endregion
    }
}
