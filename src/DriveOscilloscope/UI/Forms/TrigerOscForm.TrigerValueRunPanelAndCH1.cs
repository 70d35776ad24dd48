/*
 * Builds and handles the trigger value, trigger delay, save-to-flash, run-control and channel
 * panels of the form, copying values between WinForms controls and the active oscilloscope data in
 * theOscData_Active. Most load methods detach a control's change handlers, fill the control from
 * the current setup, then reattach the handlers, so loading does not write back through them. The
 * handlers later parse user input and store it. Acquisition settings such as the trigger, the
 * channel data source and the enabled flags come from OscSetup_Run, while colour, vertical offset,
 * scale and curve visibility come from OscSetup_Data, and changes to those three redraw the graph
 * through graphPane_Show. Invalid text turns a box DarkOrange and keeps the stored value; valid
 * text turns it White.
 */
using DevComponents.DotNetBar;
using DriveOscilloscope.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DriveOscilloscope.UI.Forms
{
    public partial class TrigerOscForm : Form
    {
        /// <summary>
        /// Shows the stored trigger value in comboBox_TrigerValue in a form set by the trigger
        /// type. ContinuousSampleData and PnDataHitBounds get a free-text number decoded from the
        /// setup's raw byte arrays, and DiDoBitValue gets a fixed item list. The method returns
        /// without any change when no active data is set.
        /// </summary>
        private void comboBox_TrigerValue_Load()
        {
            if (theOscData_Active == null)
            {
                return;
            }

            DriveOscTrigerSetup setup = theOscData_Active.OscSetup_Run.TrigerSetup;

            label_TrigerValue.Text = GetUiText("OSC_TrigerValue");

            // MouseEnter is removed here and added again near the end, so repeated loads leave a
            // single subscription.
            comboBox_TrigerValue.MouseEnter -= ComboBox_TrigerValue_MouseEnter;

            String strTrigerValue = "";
            if (setup.TrigerType == (int)DriveOscTrigerType.ContinuousSampleData)
            {
                // Both change handlers are removed before the style, items and value change, so
                // clearing the list cannot write a value back into the setup.
                comboBox_TrigerValue.TextChanged -= ComboBox_TrigerValue_TextChanged;
                comboBox_TrigerValue.SelectionChangeCommitted -= ComboBox_TrigerValue_SelectionChangeCommitted;

                comboBox_TrigerValue.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox_TrigerValue.Items.Clear();

                // The trigger channel's data type decides how the first four bytes of
                // TrigerChValue are read, in the machine's byte order. Example: E8 03 00 00 on a
                // little-endian machine shows as 1000 for the two integer branches. Any other data
                // type leaves the text empty.
                if (setup.TrigerChDataType ==  (int)DriveOscChParam.DATATYPE_U16INBIT ||
                    setup.TrigerChDataType == (int)DriveOscChParam.DATATYPE_BOOLINBIT)
                {
                    uint ui32temp = BitConverter.ToUInt32(setup.TrigerChValue, 0);
                    strTrigerValue = ui32temp.ToString();
                }
                else if (setup.TrigerChDataType == (int)DriveOscChParam.DATATYPE_S32)
                {
                    int int32temp = BitConverter.ToInt32(setup.TrigerChValue, 0);
                    strTrigerValue = int32temp.ToString();
                }
                else if(setup.TrigerChDataType == (int)DriveOscChParam.DATATYPE_F32)
                {
                    float floatTemp = BitConverter.ToSingle(setup.TrigerChValue, 0);
                    strTrigerValue = floatTemp.ToString();
                }

                // Only TextChanged is attached again in free-text mode. SelectionChangeCommitted
                // stays off because the list is empty.
                comboBox_TrigerValue.TextChanged += ComboBox_TrigerValue_TextChanged;
            }
            else if (setup.TrigerType == (int)DriveOscTrigerType.PnDataHitBounds)
            {
                comboBox_TrigerValue.TextChanged -= ComboBox_TrigerValue_TextChanged;
                comboBox_TrigerValue.SelectionChangeCommitted -= ComboBox_TrigerValue_SelectionChangeCommitted;

                comboBox_TrigerValue.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox_TrigerValue.Items.Clear();

                // For S16 only the first two bytes of TrigerPnValue are read, as an unsigned
                // 16-bit number. S32 reads four bytes as a signed integer, and any other Pn data
                // type leaves the text empty.
                if (setup.TrigerPnDataType == (int)DriveOscPnDataType.S16)
                {
                    UInt16 u16temp = BitConverter.ToUInt16(setup.TrigerPnValue, 0);
                    strTrigerValue = u16temp.ToString();
                }
                else if (setup.TrigerPnDataType == (int)DriveOscPnDataType.S32)
                {
                    int int32temp = BitConverter.ToInt32(setup.TrigerPnValue, 0);
                    strTrigerValue = int32temp.ToString();
                }
                comboBox_TrigerValue.TextChanged += ComboBox_TrigerValue_TextChanged;
            }
            else if (setup.TrigerType == (int)DriveOscTrigerType.DiDoBitValue)
            {
                comboBox_TrigerValue.TextChanged -= ComboBox_TrigerValue_TextChanged;
                comboBox_TrigerValue.SelectionChangeCommitted -= ComboBox_TrigerValue_SelectionChangeCommitted;

                string[] items = DriveOscHelper.GetDiDoBitTrigerItems();
                // DropDownList limits the choice to the helper's items. The stored TrigerBitValue
                // is turned into its item text and selected only when that text is one of the
                // items.
                comboBox_TrigerValue.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox_TrigerValue.Items.Clear();
                comboBox_TrigerValue.Items.AddRange(items);

                strTrigerValue = DriveOscHelper.DiDoBitTrigerItem(setup.TrigerBitValue);
                if (comboBox_TrigerValue.Items.Contains(strTrigerValue))
                {
                    comboBox_TrigerValue.SelectedItem = strTrigerValue;
                }
                // In this mode a change is applied when the user commits a selection, not when the
                // text changes.
                comboBox_TrigerValue.SelectionChangeCommitted += ComboBox_TrigerValue_SelectionChangeCommitted;
            }

            comboBox_TrigerValue.MouseEnter += ComboBox_TrigerValue_MouseEnter;

            // Text is set after the handlers are attached again. In the two free-text modes, a
            // changed text therefore runs ComboBox_TrigerValue_TextChanged, which parses the shown
            // value and writes it back into the byte array. For any other trigger type only
            // MouseEnter is refreshed, the items and style stay as they were, and the text becomes
            // empty.
            comboBox_TrigerValue.Text = strTrigerValue;  
        }

        /// <summary>
        /// Gives the combo box focus as soon as the pointer enters it, so it takes input without a
        /// click. Every combo box in this form part uses the same pattern.
        /// </summary>
        private void ComboBox_TrigerValue_MouseEnter(object sender, EventArgs e)
        {
            if (comboBox_TrigerValue.Focused == false)
            {
                comboBox_TrigerValue.Focus();
            }
        }

        /// <summary>
        /// Parses the edited trigger value and stores it as raw bytes in the active trigger setup,
        /// with the parser and byte width chosen by trigger type and data type. Empty or unparsable
        /// text turns the box DarkOrange and returns, so the last valid bytes stay in place.
        /// Trigger types other than the two free-text ones, including DiDoBitValue, are ignored
        /// here.
        /// </summary>
        private void ComboBox_TrigerValue_TextChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }

            DriveOscTrigerSetup setup = theOscData_Active.OscSetup_Run.TrigerSetup;

            if (setup.TrigerType == (int)DriveOscTrigerType.ContinuousSampleData)
            {                
                string strValue = comboBox_TrigerValue.Text;
                if (String.IsNullOrWhiteSpace(strValue))  //检查是否为空
                {
                    comboBox_TrigerValue.BackColor = Color.DarkOrange;
                    return;
                }

                if (setup.TrigerChDataType == (int)DriveOscChParam.DATATYPE_U16INBIT ||
                    setup.TrigerChDataType == (int)DriveOscChParam.DATATYPE_BOOLINBIT)
                {
                    uint ui32temp = 0;
                    // The two integer channel types use ValueTextHelper.TryParse, while F32 uses
                    // float.TryParse with the current culture's number format.
                    if (!ValueTextHelper.TryParse(strValue, out ui32temp))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }

                    comboBox_TrigerValue.BackColor = Color.White;

                    // The four bytes overwrite the start of TrigerChValue, which must hold at
                    // least four bytes. Example: 1000 becomes E8 03 00 00 on a little-endian
                    // machine.
                    byte[] bytestemp = BitConverter.GetBytes(ui32temp);
                    Array.Copy(bytestemp, setup.TrigerChValue, 4);
                }
                else if (setup.TrigerChDataType == (int)DriveOscChParam.DATATYPE_S32)
                {
                    int int32temp = 0;
                    if (!ValueTextHelper.TryParse(strValue, out int32temp))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }

                    comboBox_TrigerValue.BackColor = Color.White;

                    byte[] bytestemp = BitConverter.GetBytes(int32temp);
                    Array.Copy(bytestemp, setup.TrigerChValue, 4);
                }
                else if (setup.TrigerChDataType == (int)DriveOscChParam.DATATYPE_F32)
                {
                    float floatTemp = 0;
                    if (!float.TryParse(strValue, out floatTemp))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }

                    comboBox_TrigerValue.BackColor = Color.White;

                    // A float also fills exactly four bytes, so all three channel data types share
                    // the same four-byte slot.
                    byte[] bytestemp = BitConverter.GetBytes(floatTemp);
                    Array.Copy(bytestemp, setup.TrigerChValue, 4);
                }
            }
            else if (setup.TrigerType == (int)DriveOscTrigerType.PnDataHitBounds)
            {
                string strValue = comboBox_TrigerValue.Text;
                if (String.IsNullOrWhiteSpace(strValue))  //检查是否为空
                {
                    comboBox_TrigerValue.BackColor = Color.DarkOrange;
                    return;
                }

                if (setup.TrigerPnDataType == (int)DriveOscPnDataType.S16)
                {
                    UInt16 u16temp = 0;
                    // UInt16.TryParse accepts only 0 to 65535, so a negative number or anything
                    // above that range is rejected as invalid.
                    if (!UInt16.TryParse(strValue, out u16temp))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }

                    comboBox_TrigerValue.BackColor = Color.White;

                    byte[] bytestemp = BitConverter.GetBytes(u16temp);
                    // All four bytes are cleared before the two new bytes are written, so an S16
                    // value never keeps the upper half of an earlier S32 value. TrigerPnValue must
                    // hold at least four bytes. Example: 300 gives 2C 01 00 00 on a little-endian
                    // machine.
                    Array.Clear(setup.TrigerPnValue, 0, 4);
                    Array.Copy(bytestemp, setup.TrigerPnValue, 2);
                }
                else if (setup.TrigerPnDataType == (int)DriveOscPnDataType.S32)
                {
                    int int32temp = 0;
                    if (!int.TryParse(strValue, out int32temp))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }

                    comboBox_TrigerValue.BackColor = Color.White;

                    byte[] bytestemp = BitConverter.GetBytes(int32temp);
                    // S32 overwrites all four bytes directly, so no clear is needed first.
                    Array.Copy(bytestemp, setup.TrigerPnValue, 4);
                }
            }
        }

        /// <summary>
        /// For DiDoBitValue triggers, TrigerDiDoBitValue_CheckAndUpdate checks and applies a
        /// committed selection. On failure the text held in theOscSetup_CheckErrorMessage is shown
        /// as an error status. Other trigger types do nothing here.
        /// </summary>
        private void ComboBox_TrigerValue_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }

            if (theOscData_Active.OscSetup_Run.TrigerSetup.TrigerType == (int)DriveOscTrigerType.DiDoBitValue)
            {
                if (TrigerDiDoBitValue_CheckAndUpdate(theOscData_Active) == false)
                {
                    Status_ShowErrorInfo(theOscSetup_CheckErrorMessage);
                }
            }
        }

        /// <summary>
        /// Fills the trigger delay list from the helper and selects the entry that matches the
        /// stored delay, written as the number followed by a percent sign. Example: TrigerDelay 25
        /// looks for the item "25%". If no item matches, nothing is selected, because the list has
        /// just been cleared.
        /// </summary>
        private void comboBox_TrigerDelay_Load()
        {
            if (theOscData_Active == null)
            {
                return;
            }

            DriveOscTrigerSetup setup = theOscData_Active.OscSetup_Run.TrigerSetup;

            label_TrigerDelay.Text = GetUiText("OSC_TrigerDelay");

            comboBox_TrigerDelay.MouseEnter -= ComboBox_TrigerDelay_MouseEnter;
            comboBox_TrigerDelay.SelectionChangeCommitted -= ComboBox_TrigerDelay_SelectionChangeCommitted;

            string[] items = DriveOscHelper.GetTrigerDelayItems();
            comboBox_TrigerDelay.Items.Clear();
            comboBox_TrigerDelay.Items.AddRange(items);

            String strTrigerDelay = setup.TrigerDelay.ToString() + "%";

            if (comboBox_TrigerDelay.Items.Contains(strTrigerDelay))
            {
                comboBox_TrigerDelay.SelectedItem = strTrigerDelay;
            }

            comboBox_TrigerDelay.MouseEnter += ComboBox_TrigerDelay_MouseEnter;
            comboBox_TrigerDelay.SelectionChangeCommitted += ComboBox_TrigerDelay_SelectionChangeCommitted;
        }

        private void ComboBox_TrigerDelay_MouseEnter(object sender, EventArgs e)
        {
            if (comboBox_TrigerDelay.Focused == false)
            {
                comboBox_TrigerDelay.Focus();
            }
        }

        /// <summary>
        /// Turns the chosen item text back into a number with TrigerDelayItemValue and stores it. A
        /// null selection leaves the delay unchanged.
        /// </summary>
        private void ComboBox_TrigerDelay_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }

            DriveOscTrigerSetup setup = theOscData_Active.OscSetup_Run.TrigerSetup;

            if (comboBox_TrigerDelay.SelectedItem == null)
            {
                return;
            }

            String strTrigerDelay = comboBox_TrigerDelay.SelectedItem.ToString();
            setup.TrigerDelay = DriveOscHelper.TrigerDelayItemValue(strTrigerDelay);
        }

        /// <summary>
        /// Shows the save-to-flash flag from the run trigger setup. CheckedChanged is detached
        /// while Checked is set, so loading does not write the same value back.
        /// </summary>
        private void checkBox_SaveSampleDataToFlash_Load()
        {
            if (theOscData_Active == null)
            {
                return;
            }

            DriveOscTrigerSetup setup = theOscData_Active.OscSetup_Run.TrigerSetup;

            checkBox_SaveSampleDataToFlash.Text = GetUiText("OSC_SaveSampleDataToFlash");

            checkBox_SaveSampleDataToFlash.CheckedChanged -= this.CheckBox_SaveSampleDataToFlash_CheckedChanged;
            checkBox_SaveSampleDataToFlash.Checked = setup.EnabledSaveSampleDataToFlash;
            checkBox_SaveSampleDataToFlash.CheckedChanged += this.CheckBox_SaveSampleDataToFlash_CheckedChanged;
        }

        /// <summary>
        /// Copies the check state straight into the active run trigger setup.
        /// </summary>
        private void CheckBox_SaveSampleDataToFlash_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }

            theOscData_Active.OscSetup_Run.TrigerSetup.EnabledSaveSampleDataToFlash = checkBox_SaveSampleDataToFlash.Checked;
        }

        /// <summary>
        /// Sets the caption of each run-control button and wires its Click handler, removing the
        /// handler before adding it so repeated loads leave a single subscription. Run and direct
        /// read start enabled, while Stop, manual trigger and Abort start disabled.
        /// </summary>
        private void expandablePanel_RunOperation_Load()
        {
            button_Run.Text = GetUiText("OSC_Run");
            button_Run.Click -= Button_Run_Click;
            button_Run.Click += Button_Run_Click;
            button_Run.Enabled = true;

            button_Stop.Text = GetUiText("OSC_Stop");
            button_Stop.Click -= Button_Stop_Click;
            button_Stop.Click += Button_Stop_Click;
            button_Stop.Enabled = false;

            button_ManualTriger.Text = GetUiText("OSC_ManualTriger");
            button_ManualTriger.Click -= Button_ManualTriger_Click;
            button_ManualTriger.Click += Button_ManualTriger_Click;
            button_ManualTriger.Enabled = false;

            button_DirectlyReadSampleData.Text = GetUiText("OSC_DirectlyReadSampleData");
            button_DirectlyReadSampleData.Click -= Button_DirectlyReadSampleData_Click;
            button_DirectlyReadSampleData.Click += Button_DirectlyReadSampleData_Click;
            button_DirectlyReadSampleData.Enabled = true;

            button_Abort.Text = GetUiText("OSC_AbortOperation");
            button_Abort.Click -= Button_Abort_Click;
            button_Abort.Click += Button_Abort_Click;
            button_Abort.Enabled = false;

            expandablePanel_RunOperation.TitleText = GetUiText("OSC_RunControl");
            expandablePanel_RunOperation.Expanded = true;
        }

        /// <summary>
        /// Validates the active data with OscSetup_CheckAndUpdate first and starts a run only if
        /// the check passes, reporting success as a normal status. On failure it shows
        /// theOscSetup_CheckErrorMessage and starts nothing.
        /// </summary>
        private void Button_Run_Click(object sender, EventArgs e)
        {
            if (OscSetup_CheckAndUpdate(theOscData_Active) == true)
            {
                String sttOK = GetUiText("OSC_ParametersCheckOK");
                Status_ShowNormalInfo(sttOK);

                OscRun_Start();
            }
            else
            {
                Status_ShowErrorInfo(theOscSetup_CheckErrorMessage);
            }
        }

        private void Button_Stop_Click(object sender, EventArgs e)
        {
            OscRun_StopSample();
        }
 
        private void Button_ManualTriger_Click(object sender, EventArgs e)
        {
            OscRun_ManualTriger();
        }

        /// <summary>
        /// Uses the same check-then-start order as Run, but starts a direct read of sample data
        /// instead of a run.
        /// </summary>
        private void Button_DirectlyReadSampleData_Click(object sender, EventArgs e)
        {
            if (OscSetup_CheckAndUpdate(theOscData_Active) == true)
            {
                String sttOK = GetUiText("OSC_ParametersCheckOK");
                Status_ShowNormalInfo(sttOK);

                OscDirectlyReadData_Start();
            }
            else
            {
                Status_ShowErrorInfo(theOscSetup_CheckErrorMessage);
            }
        }

        /// <summary>
        /// Calls the run stop first and then the direct-read stop, so both operations are asked to
        /// end.
        /// </summary>
        private void Button_Abort_Click(object sender, EventArgs e)
        {
            OscRun_Stop();
            OscDirectlyReadData_Stop();
        }

        /// <summary>
        /// Loads all eight channel panels first, then sets each panel's enabled and expanded state
        /// from the run setup, and finally hooks the outer panel so the state update runs again on
        /// expand.
        /// </summary>
        private void expandablePanel_OscChannels_Load()
        {
            expandablePanel_CH1_Load();
            expandablePanel_CH2_Load();
            expandablePanel_CH3_Load();
            expandablePanel_CH4_Load();
            expandablePanel_CH5_Load();
            expandablePanel_CH6_Load();
            expandablePanel_CH7_Load();
            expandablePanel_CH8_Load();
            ChannelsCountChanged_UpdateChannelsPane();

            expandablePanel_OscChannels.TitleText = GetUiText("OSC_Channel");
            expandablePanel_OscChannels.ExpandedChanged += ExpandablePanel_OscChannels_ExpandedChanged;
        }

        /// <summary>
        /// Reapplies the channel states only when the outer panel opens. Collapsing it does
        /// nothing.
        /// </summary>
        private void ExpandablePanel_OscChannels_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue == true)
            {
                ChannelsCountChanged_UpdateChannelsPane();
            }
        }

        /// <summary>
        /// Channel indexes 0 to 7 map to panels CH1 to CH8. A panel is enabled and expanded exactly
        /// when its channel in OscSetup_Run is enabled, so a disabled channel is also collapsed. A
        /// null channel leaves its panel untouched.
        /// </summary>
        private void ChannelsCountChanged_UpdateChannelsPane()
        {
            if (theOscData_Active == null)
            {
                return;
            }

            DriveOscChannelsSetup channelsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;
            DriveOscChannel channel = null;

            int chIdx = 0;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                expandablePanel_CH1.Enabled = channel.Enabled;
                expandablePanel_CH1.Expanded = channel.Enabled;
            }

            chIdx = 1;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                expandablePanel_CH2.Enabled = channel.Enabled;
                expandablePanel_CH2.Expanded = channel.Enabled;
            }

            chIdx = 2;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                expandablePanel_CH3.Enabled = channel.Enabled;
                expandablePanel_CH3.Expanded = channel.Enabled;
            }

            chIdx = 3;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                expandablePanel_CH4.Enabled = channel.Enabled;
                expandablePanel_CH4.Expanded = channel.Enabled;
            }

            chIdx = 4;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                expandablePanel_CH5.Enabled = channel.Enabled;
                expandablePanel_CH5.Expanded = channel.Enabled;
            }

            chIdx = 5;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                expandablePanel_CH6.Enabled = channel.Enabled;
                expandablePanel_CH6.Expanded = channel.Enabled;
            }

            chIdx = 6;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                expandablePanel_CH7.Enabled = channel.Enabled;
                expandablePanel_CH7.Expanded = channel.Enabled;
            }

            chIdx = 7;
            channel = channelsSetup.GetChannel(chIdx);
            if (channel != null)
            {
                expandablePanel_CH8.Enabled = channel.Enabled;
                expandablePanel_CH8.Expanded = channel.Enabled;
            }
        }

        /// <summary>
        /// Rewrites the offset and scale text of all eight channels from OscSetup_Data. Each reload
        /// method detaches TextChanged around its write, so this neither stores values nor redraws.
        /// The method reads theOscData_Active without a null check, so it must only be called when
        /// active data is set.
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
        /// Reloads the offset text of one channel by zero-based index, with 0 to 7 mapping to CH1
        /// to CH8. Another index that still yields a channel matches no case and changes nothing.
        /// </summary>
        private void channelsPane_ReloadChannelYOffset(int chIdx)
        {
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (ch == null)
            {
                return;
            }

            switch (chIdx)
            {
                case 0:
                    {
                        ComboxBox_CH1_Offset_ReloadText(ch);
                    }
                    break;

                case 1:
                    {
                        ComboxBox_CH2_Offset_ReloadText(ch);
                    }
                    break;

                case 2:
                    {
                        ComboxBox_CH3_Offset_ReloadText(ch);
                    }
                    break;

                case 3:
                    {
                        ComboxBox_CH4_Offset_ReloadText(ch);
                    }
                    break;

                case 4:
                    {
                        ComboxBox_CH5_Offset_ReloadText(ch);
                    }
                    break;

                case 5:
                    {
                        ComboxBox_CH6_Offset_ReloadText(ch);
                    }
                    break;

                case 6:
                    {
                        ComboxBox_CH7_Offset_ReloadText(ch);
                    }
                    break;

                case 7:
                    {
                        ComboxBox_CH8_Offset_ReloadText(ch);
                    }
                    break;
            }
        }

        /// <summary>
        /// Uses the same index-to-panel mapping as channelsPane_ReloadChannelYOffset, but reloads
        /// the scale text.
        /// </summary>
        private void channelsPane_ReloadChannelYScale(int chIdx)
        {
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (ch == null)
            {
                return;
            }

            switch (chIdx)
            {
                case 0:
                    {
                        ComboxBox_CH1_Scale_ReloadText(ch);
                    }
                    break;

                case 1:
                    {
                        ComboxBox_CH2_Scale_ReloadText(ch);
                    }
                    break;

                case 2:
                    {
                        ComboxBox_CH3_Scale_ReloadText(ch);
                    }
                    break;

                case 3:
                    {
                        ComboxBox_CH4_Scale_ReloadText(ch);
                    }
                    break;

                case 4:
                    {
                        ComboxBox_CH5_Scale_ReloadText(ch);
                    }
                    break;

                case 5:
                    {
                        ComboxBox_CH6_Scale_ReloadText(ch);
                    }
                    break;

                case 6:
                    {
                        ComboxBox_CH7_Scale_ReloadText(ch);
                    }
                    break;

                case 7:
                    {
                        ComboxBox_CH8_Scale_ReloadText(ch);
                    }
                    break;
            }
        }


        /// <summary>
        /// Loads the CH1 panel in two parts. The data source list comes from ChParamManager, with
        /// the run setup's source selected. The display controls (colour indicator, offset, scale,
        /// curve check box) come from the data setup. If the data-setup channel is missing, the
        /// method returns after the data source part and leaves the display controls and the title
        /// as they were.
        /// </summary>
        private void expandablePanel_CH1_Load()
        {
            if (theOscData_Active == null)
            {
                return;
            }

            int chIdx = 0;
            DriveOscChParamManager chParamManager = theOscData_Active.ChParamManager;
            DriveOscChannel channel = theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(chIdx);
            if (channel == null)
            {
                return;
            }

            comboBox_CH1_DataSource.MouseEnter -= new EventHandler(ComboBox_CH1_DataSource_MouseEnter);
            comboBox_CH1_DataSource.SelectionChangeCommitted -= ComboBox_CH1_DataSource_SelectionChangeCommitted;

            string[] items = chParamManager.GetChParamTextItems();
            comboBox_CH1_DataSource.Items.Clear();
            comboBox_CH1_DataSource.Items.AddRange(items);

            // ChParamIndex gives the list position of the channel's DataSourceId. A negative
            // result leaves no item selected after the Clear.
            int srcIdx =chParamManager.ChParamIndex(channel.DataSourceId);
            if (srcIdx >= 0)
            {
                comboBox_CH1_DataSource.SelectedIndex = srcIdx;
            }

            comboBox_CH1_DataSource.MouseEnter += new EventHandler(ComboBox_CH1_DataSource_MouseEnter);
            comboBox_CH1_DataSource.SelectionChangeCommitted += ComboBox_CH1_DataSource_SelectionChangeCommitted;


            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (ch == null)
            {
                return;
            }

            // The indicator label takes the channel's curve colour, with black text on it.
            label_CH1_Indicator.BackColor = ch.ChColor;
            label_CH1_Indicator.ForeColor = Color.Black;

            label_CH1_Offset.Text = GetUiText("OSC_CH_VericalOffset");
            comboBox_CH1_Offset.MouseEnter -= new EventHandler(ComboBox_CH1_Offset_MouseEnter);
            comboBox_CH1_Offset.TextChanged -= new EventHandler(ComboBox_CH1_Offset_TextChanged);

            items = DriveOscHelper.GetChannelYOffsetItems();
            comboBox_CH1_Offset.Items.Clear();
            comboBox_CH1_Offset.Items.AddRange(items);

            // Positive offsets get a leading plus sign, so 5 shows as "+5", 0 as "0" and -3 as
            // "-3". int.TryParse in the text handler accepts the plus sign, so the text parses
            // back to the same number.
            String strOffset = ch.YOffset.ToString();
            if (ch.YOffset > 0)
            {
                strOffset = "+" + strOffset;
            }
            comboBox_CH1_Offset.Text = strOffset;

            comboBox_CH1_Offset.MouseEnter += new EventHandler(ComboBox_CH1_Offset_MouseEnter);
            comboBox_CH1_Offset.TextChanged += new EventHandler(ComboBox_CH1_Offset_TextChanged);

            label_CH1_Scale.Text = GetUiText("OSC_CH_VericalScale"); ;
            comboBox_CH1_Scale.MouseEnter -= new EventHandler(ComboBox_CH1_Scale_MouseEnter);
            comboBox_CH1_Scale.TextChanged -= new EventHandler(ComboBox_CH1_Scale_TextChanged);

            items = DriveOscHelper.GetChannelYScaleItems();
            comboBox_CH1_Scale.Items.Clear();
            comboBox_CH1_Scale.Items.AddRange(items);

            comboBox_CH1_Scale.Text = ch.YScale.ToString();

            comboBox_CH1_Scale.MouseEnter += new EventHandler(ComboBox_CH1_Scale_MouseEnter);
            comboBox_CH1_Scale.TextChanged += new EventHandler(ComboBox_CH1_Scale_TextChanged);

            checkBox_CH1_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            checkBox_CH1_CurveVisible.CheckedChanged -= new EventHandler(CheckBox_CH1_CurveVisible_CheckedChanged);
            // The box is checked when the curve is hidden. Checked is the inverse of
            // CurveIsVisible here and in CheckBox_CH1_CurveVisible_CheckedChanged.
            checkBox_CH1_CurveVisible.Checked = !ch.CurveIsVisible;
            checkBox_CH1_CurveVisible.CheckedChanged += new EventHandler(CheckBox_CH1_CurveVisible_CheckedChanged);

            expandablePanel_CH1_LoadTitleText();
        }

        /// <summary>
        /// Builds the panel title from the channel caption and the number 1. When a data source is
        /// selected, its text is added after a separator.
        /// </summary>
        private void expandablePanel_CH1_LoadTitleText()
        {
            String str = GetUiText("OSC_CH_Channel") + "1";
            expandablePanel_CH1.TitleText = str;
            if (comboBox_CH1_DataSource.SelectedItem != null)
            {
                expandablePanel_CH1.TitleText = str + "： " + comboBox_CH1_DataSource.SelectedItem.ToString();
            }
        }

        private void ComboBox_CH1_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (comboBox_CH1_DataSource.Focused == false)
            {
                comboBox_CH1_DataSource.Focus();
            }
        }

        private void ComboBox_CH1_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (comboBox_CH1_Offset.Focused == false)
            {
                comboBox_CH1_Offset.Focus();
            }
        }

        private void ComboBox_CH1_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (comboBox_CH1_Scale.Focused == false)
            {
                comboBox_CH1_Scale.Focus();
            }
        }

        /// <summary>
        /// Stores the chosen parameter's U32ID as CH1's data source in the run setup and refreshes
        /// the title. If GetChParamByIdx returns null, or the run channel is missing, nothing
        /// changes.
        /// </summary>
        private void ComboBox_CH1_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }

            DriveOscChParamManager chParamManager = theOscData_Active.ChParamManager;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup channelsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;

            int chParamIdx = comboBox_CH1_DataSource.SelectedIndex;
            DriveOscChParam chParam = chParamManager.GetChParamByIdx(chParamIdx);
            if (chParam == null)
            {
                return;
            }

            int chIdx = 0;
            DriveOscChannel ch = channelsSetup.GetChannel(chIdx);
            if (ch == null)
            {
                return;
            }

            ch.DataSourceId = chParam.U32ID;

            expandablePanel_CH1_LoadTitleText();
            // TrigerChannelNo counts from 1 while chIdx counts from 0, so CH1 matches
            // TrigerChannelNo 1. When CH1 is the trigger channel, the trigger data type follows
            // the new source and the trigger data type combo is reloaded.
            if (trigerSetup.TrigerChannelNo == chIdx + 1)
            {
                trigerSetup.TrigerChDataType = chParam.DataType;
                comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Writes the offset text in the same plus-sign format as the load, with TextChanged
        /// detached so the write neither stores a value nor redraws.
        /// </summary>
        private void ComboxBox_CH1_Offset_ReloadText(DriveOscChannel ch)
        {
            comboBox_CH1_Offset.TextChanged -= new EventHandler(ComboBox_CH1_Offset_TextChanged);

            String strOffset = ch.YOffset.ToString();
            if (ch.YOffset > 0)
            {
                strOffset = "+" + strOffset;
            }
            comboBox_CH1_Offset.Text = strOffset;

            comboBox_CH1_Offset.TextChanged += new EventHandler(ComboBox_CH1_Offset_TextChanged);
        }

        /// <summary>
        /// Parses the typed offset as a decimal integer, stores it as CH1's YOffset in the data
        /// setup, and redraws the graph. Empty or non-integer text, such as "1.5", turns the box
        /// DarkOrange and keeps the previous offset.
        /// </summary>
        private void ComboBox_CH1_Offset_TextChanged(object sender, EventArgs e)
        {
            string strOffset = comboBox_CH1_Offset.Text;
            if (String.IsNullOrWhiteSpace(strOffset))  //检查是否为空
            {
                comboBox_CH1_Offset.BackColor = Color.DarkOrange;
                return;
            }

            int offset = 0;
            if (!int.TryParse(strOffset, out offset))  //检查10进制输入是否正确
            {
                comboBox_CH1_Offset.BackColor = Color.DarkOrange;
                return;
            }

            comboBox_CH1_Offset.BackColor = Color.White;

            int chIdx = 0;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (ch != null)
            {
                ch.YOffset = offset;
                graphPane_Show();
            }
        }

        /// <summary>
        /// Only a positive scale is written. A stored scale of zero or below leaves the current
        /// text in place.
        /// </summary>
        private void ComboxBox_CH1_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0)
            {
                comboBox_CH1_Scale.TextChanged -= new EventHandler(ComboBox_CH1_Scale_TextChanged);
                comboBox_CH1_Scale.Text = ch.YScale.ToString();
                comboBox_CH1_Scale.TextChanged += new EventHandler(ComboBox_CH1_Scale_TextChanged);
            }
        }

        /// <summary>
        /// Parses the typed scale with float.TryParse and stores it as CH1's YScale in the data
        /// setup, then redraws the graph. Empty or unparsable text turns the box DarkOrange and
        /// keeps the old scale.
        /// </summary>
        private void ComboBox_CH1_Scale_TextChanged(object sender, EventArgs e)
        {
            string strScale = comboBox_CH1_Scale.Text;
            if (String.IsNullOrWhiteSpace(strScale))  //检查是否为空
            {
                comboBox_CH1_Scale.BackColor = Color.DarkOrange;
                return;
            }

            float scale = 0;
            if (!float.TryParse(strScale, out scale))  //检查10进制输入是否正确
            {
                comboBox_CH1_Scale.BackColor = Color.DarkOrange;
                return;
            }

            // Any value below 1e-12, which includes zero and all negatives, is rejected like bad
            // text. Example: "0.5" is stored and redrawn, while "0" or "-2" turn the box
            // DarkOrange.
            if (scale < 0.000000000001)
            {
                comboBox_CH1_Scale.BackColor = Color.DarkOrange;
                return;
            }

            comboBox_CH1_Scale.BackColor = Color.White;

            int chIdx = 0;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (ch != null)
            {
                ch.YScale = scale;
                graphPane_Show();
            }
        }

        /// <summary>
        /// Stores the inverse of the check state as CurveIsVisible and redraws, matching the
        /// inverted mapping used when the panel loads.
        /// </summary>
        private void CheckBox_CH1_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }

            int chIdx = 0;
            DriveOscChannel ch = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (ch != null)
            {
                ch.CurveIsVisible = !checkBox_CH1_CurveVisible.Checked;
                graphPane_Show();
            }
        }
    }
}
