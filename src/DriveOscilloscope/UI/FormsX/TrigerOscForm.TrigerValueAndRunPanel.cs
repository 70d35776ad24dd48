using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DriveOscilloscope.DataX;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace DriveOscilloscope.UI.FormsX
{
    public  partial class TrigerOscForm : Form
    {
        /// <summary>
        /// 触发数据类型选择
        /// </summary>
        private void comboBox_TrigerDataType_Load()
        {
            // Without an active oscilloscope data set there is no setup to read or write, so the
            // combo box keeps whatever items and label it showed before.
            if (theOscData_Active == null)
            {
                return;
            }
            DriveOscChParamManager theChParamManager_Data = theOscData_Active.ChParamManager;
            DriveOscTrigerSetup theOscTrigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup theOscChannelsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;
            label_TrigerDataType.Text = this.GetUiText("OSC_TrigerDataType");
            // MouseEnter is removed here and added back at the end of the method, so calling this
            // load repeatedly leaves exactly one subscription instead of stacking duplicate
            // handlers.
            comboBox_TrigerDataType.MouseEnter -= ComboBox_TrigerDataType_MouseEnter;
            // Only three trigger types are handled; for any other TrigerType value the items stay
            // as they were and only the label and MouseEnter wiring are refreshed.
            if (theOscTrigerSetup.TrigerType == DriveOscTrigerSetup.TrigerType_Channel)
            {
                // In channel mode SelectionChangeCommitted is detached and not reattached, so a
                // user pick in this combo box is never written back; the single item shown comes
                // from the trigger channel's data source.
                comboBox_TrigerDataType.SelectionChangeCommitted -= ComboBox_TrigerDataType_SelectionChangeCommitted;
                comboBox_TrigerDataType.Items.Clear();
                // TrigerChannelNo is one-based while GetChannel takes a zero-based index, so
                // trigger channel number 3 looks up index 2.
                int theChIdx = theOscTrigerSetup.TrigerChannelNo - 1;
                DriveOscChannel theTrigerChannel = theOscChannelsSetup.GetChannel(theChIdx); 
                if (theTrigerChannel != null)
                {
                    // The channel's DataSourceId selects the parameter definition; if either the
                    // channel or the parameter is missing, the list stays empty and
                    // TrigerChDataType keeps its previous value.
                    DriveOscChParam theChParam = theChParamManager_Data.GetChParamByU32Id(theTrigerChannel.DataSourceId);
                    if (theChParam != null)
                    {
                        string thisItem = DriveOscHelper.TrigerChannelDataTypeItem(theChParam.DataType);
                        comboBox_TrigerDataType.Items.Add(thisItem);
                        comboBox_TrigerDataType.SelectedItem = thisItem;
                        // Copies the parameter's data type into the setup so that the value load
                        // and the value TextChanged handler decode and parse TrigerChValue with
                        // that same type.
                        theOscTrigerSetup.TrigerChDataType = theChParam.DataType;
                    }
                }
            }
            else if (theOscTrigerSetup.TrigerType == DriveOscTrigerSetup.TrigerType_Pn)
            {
                // Pn mode is the only branch that reattaches SelectionChangeCommitted, so only
                // here can the user change the data type; the handler is detached first so the
                // refill ends with one subscription.
                comboBox_TrigerDataType.SelectionChangeCommitted -= ComboBox_TrigerDataType_SelectionChangeCommitted;
                string[] theItems = DriveOscHelper.GetTrigerPnDataTypeItems();
                comboBox_TrigerDataType.Items.Clear();
                comboBox_TrigerDataType.Items.AddRange(theItems);
                string thisItem_TrigerDataType = DriveOscHelper.TrigerPnDataTypeItem(theOscTrigerSetup.TrigerPnDataType);
                // If the stored Pn data type maps to text that is not among the helper's items, no
                // item is selected after the Clear.
                if (comboBox_TrigerDataType.Items.Contains(thisItem_TrigerDataType))
                {
                    comboBox_TrigerDataType.SelectedItem = thisItem_TrigerDataType;
                }
                comboBox_TrigerDataType.SelectionChangeCommitted += ComboBox_TrigerDataType_SelectionChangeCommitted; 
            }
            else if (theOscTrigerSetup.TrigerType == DriveOscTrigerSetup.TrigerType_Di_Do)
            {
                // DI/DO mode shows a fixed list, always selects its first item and forces
                // TrigerChDataType to I32 whatever type was stored before; the commit handler is
                // not reattached, so picks here are not written back.
                comboBox_TrigerDataType.SelectionChangeCommitted -= ComboBox_TrigerDataType_SelectionChangeCommitted;
                String[] theItems = DriveOscHelper.GetTrigerDiDoDataTypeItems();
                comboBox_TrigerDataType.Items.Clear();
                comboBox_TrigerDataType.Items.AddRange(theItems);
                comboBox_TrigerDataType.SelectedIndex = 0;
                theOscTrigerSetup.TrigerChDataType = DriveOscTrigerSetup.TrigerDataType_I32;
            }
            comboBox_TrigerDataType.MouseEnter += ComboBox_TrigerDataType_MouseEnter;
        }
        /// <summary>
        /// Attached only by comboBox_TrigerDataType_Load; the value and delay combo boxes use the
        /// same hover-focus pattern with their own handlers.
        /// </summary>
        private void ComboBox_TrigerDataType_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerDataType.Focused)//防止ComboBox的下拉菜单失去焦点（在添加数据过程中菜单会消失，所以进行此判断）
            {
                comboBox_TrigerDataType.Focus();
            }
        }
        /// <summary>
        /// Attached only in the Pn branch of the data type load, and TrigerPnDataType_Update checks
        /// the trigger type again, so a selection in other modes changes nothing.
        /// </summary>
        private void ComboBox_TrigerDataType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBox_TrigerDataType.SelectedItem == null)
            {
                return;
            }
            String thisItem = comboBox_TrigerDataType.SelectedItem.ToString();
            TrigerPnDataType_Update(thisItem);
        }
        /// <summary>
        /// Converts the chosen item text back into a Pn data type through the helper; the type
        /// check means that in channel or DI/DO mode the call leaves the setup unchanged.
        /// </summary>
        private void TrigerPnDataType_Update(string item)
        {
            if (theOscData_Active == null)
            {
                return;
            }
            DriveOscTrigerSetup theOscTrigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            if (theOscTrigerSetup.TrigerType == DriveOscTrigerSetup.TrigerType_Pn)
            {
                theOscTrigerSetup.TrigerPnDataType = DriveOscHelper.TrigerPnDataTypeItemValue(item);
            }
        }

        /// <summary>
        /// Shows the stored trigger value as text by decoding the raw setup bytes according to the
        /// trigger type and data type, and chooses an editable or list-only style for the combo
        /// box.
        /// </summary>
        private void comboBox_TrigerValue_Load()
        {
            if (theOscData_Active == null)
            {
                return;
            }
            DriveOscTrigerSetup theOscTrigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            label_TrigerValue.Text = this.GetUiText("OSC_TrigerValue");
            comboBox_TrigerValue.MouseEnter -= ComboBox_TrigerValue_MouseEnter;
            // Starts empty so that a trigger type or data type matched by no branch below ends
            // with empty text when it is assigned at the end of the method.
            String thisItem_Value = "";
            if (theOscTrigerSetup.TrigerType == DriveOscTrigerSetup.TrigerType_Channel)
            {
                // Both value handlers are detached at the start of every branch so that each load
                // ends with at most one subscription per handler, whatever mode was active before.
                comboBox_TrigerValue.TextChanged -= ComboBox_TrigerValue_TextChanged;
                comboBox_TrigerValue.SelectionChangeCommitted -= ComboBox_TrigerValue_SelectionChangeCommitted;
                comboBox_TrigerValue.DropDownStyle = ComboBoxStyle.DropDown; //文本可编辑
                comboBox_TrigerValue.Items.Clear();
                // Pulse and Square values are decoded and shown as signed 32-bit integers.
                if (theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_Pulse||
                    theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_Square)
                {
                    // Reads the first four bytes of TrigerChValue in BitConverter's byte order,
                    // the same order GetBytes uses when the TextChanged handler stores the value;
                    // four bytes of 0xFF show as -1.
                    int iValue = BitConverter.ToInt32(theOscTrigerSetup.TrigerChValue, 0);
                    thisItem_Value = iValue.ToString();
                }
                else if (theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_I32 ||
                    theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_I8||
                    theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_I16)
                {
                    // The TextChanged handler sign-extends I8 and I16 to 32 bits before storing,
                    // so reading all four bytes as Int32 restores them; for example -5 stored as
                    // I16 reads back as -5.
                    int iValue = BitConverter.ToInt32(theOscTrigerSetup.TrigerChValue, 0);
                    thisItem_Value = iValue.ToString();
                }
                else if (theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_Float)
                {
                    // The float text uses current-culture formatting, matching the float.TryParse
                    // call that stores the value.
                    float fValue = BitConverter.ToSingle(theOscTrigerSetup.TrigerChValue, 0);
                    thisItem_Value = fValue.ToString();
                }
                else if (theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_U32 ||
                    theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_U8 ||
                    theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_U16)
                {
                    // U8 and U16 are zero-extended to 32 bits when stored, so ToUInt32 returns
                    // them unchanged; for example 200 stored as U8 reads back as 200.
                    uint uValue = BitConverter.ToUInt32(theOscTrigerSetup.TrigerChValue, 0);
                    thisItem_Value = uValue.ToString();
                }
                // TextChanged is reattached here, before the text is assigned at the end of the
                // method, so that assignment runs the handler, which parses the decoded text,
                // writes it back into TrigerChValue and sets the background colour.
                comboBox_TrigerValue.TextChanged += ComboBox_TrigerValue_TextChanged;
            }
            else if (theOscTrigerSetup.TrigerType == DriveOscTrigerSetup.TrigerType_Pn)
            {
                comboBox_TrigerValue.TextChanged -= ComboBox_TrigerValue_TextChanged;
                comboBox_TrigerValue.SelectionChangeCommitted -= ComboBox_TrigerValue_SelectionChangeCommitted;
                comboBox_TrigerValue.DropDownStyle = ComboBoxStyle.DropDown; //文本可编辑
                comboBox_TrigerValue.Items.Clear();
                // The Hex Pn value occupies two bytes and is shown with ushort.ToString, which
                // gives decimal digits rather than hexadecimal.
                if (theOscTrigerSetup.TrigerPnDataType == DriveOscTrigerSetup.TrigerPnDataType_Hex)
                {
                    ushort value_U16 = BitConverter.ToUInt16(theOscTrigerSetup.TrigerPnValue, 0);
                    thisItem_Value = value_U16.ToString();
                }
                else if (theOscTrigerSetup.TrigerPnDataType == DriveOscTrigerSetup.TrigerPnDataType_I32)
                {
                    // I32 Pn values use all four bytes of TrigerPnValue.
                    int value_I32 = BitConverter.ToInt32(theOscTrigerSetup.TrigerPnValue, 0);
                    thisItem_Value = value_I32.ToString();
                }
                comboBox_TrigerValue.TextChanged += ComboBox_TrigerValue_TextChanged;
            }
            else if (theOscTrigerSetup.TrigerType == DriveOscTrigerSetup.TrigerType_Di_Do)
            {
                // DI/DO mode uses a list-only combo box with fixed bit items, so no TextChanged is
                // attached and values are taken from selection commits instead.
                comboBox_TrigerValue.TextChanged -= ComboBox_TrigerValue_TextChanged;
                comboBox_TrigerValue.SelectionChangeCommitted -= ComboBox_TrigerValue_SelectionChangeCommitted;
                string[] theItems = DriveOscHelper.GetDiDoBitTrigerItems();
                comboBox_TrigerValue.DropDownStyle = ComboBoxStyle.DropDownList; //文本不可编辑
                comboBox_TrigerValue.Items.Clear();
                comboBox_TrigerValue.Items.AddRange(theItems);
                // Converts the stored bit value into its display item; it is selected only if the
                // helper's list contains it.
                thisItem_Value = DriveOscHelper.DiDoBitTrigerItem(theOscTrigerSetup.TrigerBitValue);
                if (comboBox_TrigerValue.Items.Contains(thisItem_Value))
                {
                    comboBox_TrigerValue.SelectedItem = thisItem_Value;
                }
                // Only DI/DO mode reattaches SelectionChangeCommitted, whose handler validates the
                // chosen bit value against the whole setup.
                comboBox_TrigerValue.SelectionChangeCommitted += ComboBox_TrigerValue_SelectionChangeCommitted;
            }
            comboBox_TrigerValue.MouseEnter += ComboBox_TrigerValue_MouseEnter;
            // Assigned after the style switch, so the editable modes show the decoded number even
            // though their Items list is empty.
            comboBox_TrigerValue.Text = thisItem_Value;
        }
        private void ComboBox_TrigerValue_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerValue.Focused)//防止ComboBox的下拉菜单失去焦点（在添加数据过程中菜单会消失，所以进行此判断）
            {
                comboBox_TrigerValue.Focus();
            }
        }
        /// <summary>
        /// Validates typed text against the current data type: blank or unparsable text turns the
        /// box DarkOrange and leaves the stored bytes untouched, while valid text turns it White
        /// and overwrites the value bytes in place.
        /// </summary>
        private void ComboBox_TrigerValue_TextChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }
            DriveOscTrigerSetup theOscTrigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            if (theOscTrigerSetup.TrigerType == DriveOscTrigerSetup.TrigerType_Channel)
            {
                String thisItem_Value = comboBox_TrigerValue.Text;
                // Blank text is rejected before any parsing, so clearing the box keeps the
                // previously stored value.
                if (String.IsNullOrWhiteSpace(thisItem_Value))
                {
                    comboBox_TrigerValue.BackColor = Color.DarkOrange;
                    return;
                }
                if (theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_Pulse ||
                    theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_Square)
                {
                    // Pulse and Square are parsed as unsigned 32-bit through ValueTextHelper,
                    // while the load decodes these same four bytes as Int32.
                    UInt32 uintValue = 0;
                    if (!ValueTextHelper.TryParse(thisItem_Value, out uintValue))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    comboBox_TrigerValue.BackColor = Color.White;
                    // Copies exactly four bytes into the existing TrigerChValue array, which must
                    // hold at least four; the array object in the setup is kept and only its
                    // contents change.
                    Array.Copy(BitConverter.GetBytes(uintValue),theOscTrigerSetup.TrigerChValue,4);
                }
                else if (theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_I32)
                {
                    Int32 iintValue = 0;
                    if (!ValueTextHelper.TryParse(thisItem_Value, out iintValue))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    comboBox_TrigerValue.BackColor = Color.White;
                    Array.Copy(BitConverter.GetBytes(iintValue), theOscTrigerSetup.TrigerChValue, 4);
                }
                else if (theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_Float)
                {
                    float fValue = 0;
                    // Float uses float.TryParse with the current culture rather than
                    // ValueTextHelper, so the decimal separator follows culture settings.
                    if (!float.TryParse(thisItem_Value, out fValue))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    comboBox_TrigerValue.BackColor = Color.White;
                    Array.Copy(BitConverter.GetBytes(fValue), theOscTrigerSetup.TrigerChValue, 4);
                }
                else if (theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_U32)
                {
                    uint uintValue = 0;
                    if (!ValueTextHelper.TryParse(thisItem_Value, out uintValue))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    comboBox_TrigerValue.BackColor = Color.White;
                    Array.Copy(BitConverter.GetBytes(uintValue), theOscTrigerSetup.TrigerChValue, 4);
                }
                else if (theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_I16)
                {
                    // I16 is parsed as Int16, so text outside -32768..32767, such as 40000, fails
                    // the parse and turns the box orange.
                    Int16 iintValue = 0;
                    if (!ValueTextHelper.TryParse(thisItem_Value, out iintValue))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    comboBox_TrigerValue.BackColor = Color.White;
     
                    // Casting to Int32 sign-extends before storing, so -2 becomes four bytes whose
                    // Int32 reading in the load is again -2.
                    unchecked
                    {
                        Array.Copy(BitConverter.GetBytes((Int32)iintValue), theOscTrigerSetup.TrigerChValue, 4);
                    }
                }
                else if (theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_U16)
                {
                    UInt16 uintValue = 0;
                    if (!ValueTextHelper.TryParse(thisItem_Value, out uintValue))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    comboBox_TrigerValue.BackColor = Color.White;
                    unchecked
                    {
                        // Casting to UInt32 zero-extends, so 65535 is stored with its upper two
                        // bytes zero.
                        Array.Copy(BitConverter.GetBytes((UInt32)uintValue), theOscTrigerSetup.TrigerChValue, 4);
                    }
                }
                else if (theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_U8)
                {
                    // U8 is parsed as UInt16 and then range-checked, so 255 is stored, 256 parses
                    // but fails the 0xff check, and 70000 fails the parse itself.
                    UInt16 uintValue = 0;
                    if (!ValueTextHelper.TryParse(thisItem_Value, out uintValue))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    if (uintValue > 0xff)
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    comboBox_TrigerValue.BackColor = Color.White;
                    unchecked
                    {
                        Array.Copy(BitConverter.GetBytes((UInt32)uintValue), theOscTrigerSetup.TrigerChValue, 4);
                    }
                }
                else if (theOscTrigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_I8)
                {
                    // I8 is parsed as Int16 and then checked against the sbyte range, so -128 and
                    // 127 are accepted while -129 parses but is rejected below.
                    Int16 iintValue = 0;
                    if (!ValueTextHelper.TryParse(thisItem_Value, out iintValue))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    if (iintValue < SByte.MinValue|| iintValue > SByte.MaxValue)
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    comboBox_TrigerValue.BackColor = Color.White;
                    unchecked
                    {
                        // The widening cast sign-extends, so -1 is stored as four 0xFF bytes and
                        // reads back as -1 through the Int32 decode in the load.
                        Array.Copy(BitConverter.GetBytes((Int32)iintValue), theOscTrigerSetup.TrigerChValue, 4);
                    }
                }
            }
            else if (theOscTrigerSetup.TrigerType == DriveOscTrigerSetup.TrigerType_Pn)
            {
                // The Pn value follows the same blank-text and colour rules as the channel value,
                // but writes into TrigerPnValue.
                String thisItem_Value = comboBox_TrigerValue.Text;
                if (String.IsNullOrWhiteSpace(thisItem_Value))
                {
                    comboBox_TrigerValue.BackColor = Color.DarkOrange;
                    return;
                }
                // UInt16.TryParse with default styles accepts decimal digits only, so text such as
                // "26" is stored while "1A" fails and turns the box orange.
                if (theOscTrigerSetup.TrigerPnDataType == DriveOscTrigerSetup.TrigerPnDataType_Hex)
                {
                    UInt16 uintValue = 0;
                    if (!UInt16.TryParse(thisItem_Value, out uintValue))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    comboBox_TrigerValue.BackColor = Color.White;
                    byte[] buffer_u16 = BitConverter.GetBytes(uintValue);
                    // All four bytes are cleared before the two-byte copy, so the upper two bytes
                    // are zero and nothing from an earlier I32 value survives.
                    Array.Clear(theOscTrigerSetup.TrigerPnValue, 0, 4);
                    Array.Copy(buffer_u16, theOscTrigerSetup.TrigerPnValue, 2);
                }
                else if (theOscTrigerSetup.TrigerPnDataType == DriveOscTrigerSetup.TrigerPnDataType_I32)
                {
                    Int32 intValue = 0;
                    if (!int.TryParse(thisItem_Value, out intValue))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    comboBox_TrigerValue.BackColor = Color.White;
                    // I32 Pn values are parsed with int.TryParse and fill all four bytes of
                    // TrigerPnValue.
                    Array.Copy(BitConverter.GetBytes(intValue), theOscTrigerSetup.TrigerPnValue, 4);
                }
                
            }
        }
        /// <summary>
        /// Acts only in DI/DO mode: TrigerDiDoBitValue_CheckAndUpdate validates the selection, and
        /// on failure the text in theOscSetup_CheckErrorMessage is shown in the status area.
        /// </summary>
        private void ComboBox_TrigerValue_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }
            if (theOscData_Active.OscSetup_Run.TrigerSetup.TrigerType == DriveOscTrigerSetup.TrigerType_Di_Do)//DIDO
            {
                if (!TrigerDiDoBitValue_CheckAndUpdate(theOscData_Active))
                {
                    this.Status_ShowErrorInfo(theOscSetup_CheckErrorMessage);
                }
            }
        }
        /// <summary>
        /// Fills the delay list from the helper and selects the item matching the stored
        /// TrigerDelay, formatted as its number followed by a percent sign.
        /// </summary>
        private void comboBox_TrigerDelay_Load()
        {
            if (theOscData_Active == null)
            {
                return;
            }
            DriveOscTrigerSetup theOscTrigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            label_TrigerDelay.Text = this.GetUiText("OSC_TrigerDelay");
            comboBox_TrigerDelay.MouseEnter -= ComboBox_TrigerDelay_MouseEnter;
            comboBox_TrigerDelay.SelectionChangeCommitted -= ComboBox_TrigerDelay_SelectionChangeCommitted;
            string[] theItems = DriveOscHelper.GetTrigerDelayItems();
            comboBox_TrigerDelay.Items.Clear();
            comboBox_TrigerDelay.Items.AddRange(theItems);
            // For example a stored delay of 50 produces "50%"; a value with no matching item
            // leaves the combo box without a selection.
            String thisItem = theOscTrigerSetup.TrigerDelay.ToString() + "%";
            if (comboBox_TrigerDelay.Items.Contains(thisItem))
            {
                comboBox_TrigerDelay.SelectedItem = thisItem;
            }
            comboBox_TrigerDelay.MouseEnter += ComboBox_TrigerDelay_MouseEnter;
            // Both handlers are attached only after the items and selection are set, and were
            // detached first, so each load leaves one subscription of each.
            comboBox_TrigerDelay.SelectionChangeCommitted += ComboBox_TrigerDelay_SelectionChangeCommitted;
        }
        private void ComboBox_TrigerDelay_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerDelay.Focused)//防止ComboBox的下拉菜单失去焦点（在添加数据过程中菜单会消失，所以进行此判断）
            {
                comboBox_TrigerDelay.Focus();
            }
        }
        /// <summary>
        /// Converts the selected item text back into a delay value through the helper; a null
        /// selection is ignored and the stored delay is kept.
        /// </summary>
        private void ComboBox_TrigerDelay_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }
            DriveOscTrigerSetup theOscTrigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            if (comboBox_TrigerDelay.SelectedItem == null)
            {
                return;
            }
            String thisItem = comboBox_TrigerDelay.SelectedItem.ToString();
            theOscTrigerSetup.TrigerDelay = DriveOscHelper.TrigerDelayItemValue(thisItem);
        }
        /// <summary>
        /// Shows the stored save-to-flash flag; CheckedChanged is detached while Checked is set so
        /// that loading the value does not run the handler that writes it back.
        /// </summary>
        private void checkBox_SaveSampleDataToFlash_Load()
        {
            if (theOscData_Active == null)
            {
                return;
            }
            DriveOscTrigerSetup theOscTrigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            checkBox_SaveSampleDataToFlash.Text = this.GetUiText("OSC_SaveSampleDataToFlash");
            checkBox_SaveSampleDataToFlash.CheckedChanged -= CheckBox_SaveSampleDataToFlash_CheckedChanged;
            checkBox_SaveSampleDataToFlash.Checked = theOscTrigerSetup.EnabledSaveSampleDataToFlash;
            checkBox_SaveSampleDataToFlash.CheckedChanged += CheckBox_SaveSampleDataToFlash_CheckedChanged; 
        }
        /// <summary>
        /// Copies the check box state straight into the trigger setup on every toggle.
        /// </summary>
        private void CheckBox_SaveSampleDataToFlash_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }
            DriveOscTrigerSetup theOscTrigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            theOscTrigerSetup.EnabledSaveSampleDataToFlash = checkBox_SaveSampleDataToFlash.Checked;
        }
        /// <summary>
        /// Puts the run-control buttons into their idle state, with Run and direct read enabled and
        /// Stop, manual trigger and Abort disabled; each Click handler is removed before being
        /// added so repeated loads keep one subscription.
        /// </summary>
        private void expandablePanel_RunOperation_Load()
        {
            button_Run.Text = this.GetUiText("OSC_Run");
            button_Run.Click -= Button_Run_Click;
            button_Run.Click += Button_Run_Click;
            button_Run.Enabled = true;
            button_Stop.Text = this.GetUiText("OSC_Stop");
            button_Stop.Click -= Button_Stop_Click;
            button_Stop.Click += Button_Stop_Click;
            button_Stop.Enabled = false;
            button_ManualTriger.Text = this.GetUiText("OSC_ManualTriger");
            button_ManualTriger.Click -= Button_ManualTriger_Click;
            button_ManualTriger.Click += Button_ManualTriger_Click;
            button_ManualTriger.Enabled = false;
            button_DirectlyReadSampleData.Text = this.GetUiText("OSC_DirectlyReadSampleData");
            button_DirectlyReadSampleData.Click -= Button_DirectlyReadSampleData_Click;
            button_DirectlyReadSampleData.Click += Button_DirectlyReadSampleData_Click;
            button_DirectlyReadSampleData.Enabled = true;
            button_Abort.Text = this.GetUiText("OSC_AbortOperation");
            button_Abort.Click -= Button_Abort_Click;
            button_Abort.Click += Button_Abort_Click;
            button_Abort.Enabled = false;
            expandablePanel_RunOperation.TitleText = this.GetUiText("OSC_RunControl");
            expandablePanel_RunOperation.Expanded = true;
        }
        /// <summary>
        /// The whole setup is validated first; on failure the error message is shown and no run
        /// starts, on success an OK status is shown before OscRun_Start.
        /// </summary>
        private void Button_Run_Click(object sender, EventArgs e)
        {
            if (OscSetup_CheckAndUpdate(theOscData_Active))
            {
                string info_OK = this.GetUiText("OSC_ParametersCheckOK");
                this.Status_ShowNormalInfo(info_OK);
                OscRun_Start();
            }
            else
            {
                this.Status_ShowErrorInfo(theOscSetup_CheckErrorMessage);
            }
        }
        /// <summary>
        /// Routes the Stop button to OscRun_StopSample.
        /// </summary>
        private void Button_Stop_Click(object sender, EventArgs e)
        {
            OscRun_StopSample();
        }
        /// <summary>
        /// Routes the manual trigger button to OscRun_ManualTriger.
        /// </summary>
        private void Button_ManualTriger_Click(object sender, EventArgs e)
        {
            OscRun_ManualTriger();
        }
        /// <summary>
        /// Uses the same validation gate as Run, but starts a direct read of sample data instead of
        /// a triggered run.
        /// </summary>
        private void Button_DirectlyReadSampleData_Click(object sender, EventArgs e)
        {
            if (OscSetup_CheckAndUpdate(theOscData_Active))
            {
                string info_OK = this.GetUiText("OSC_ParametersCheckOK");
                this.Status_ShowNormalInfo(info_OK);
                OscDirectlyReadData_Start();
            }
            else
            {
                this.Status_ShowErrorInfo(theOscSetup_CheckErrorMessage);
            }
        }
        /// <summary>
        /// Calls both stop methods, so one button covers both a triggered run and a direct read.
        /// </summary>
        private void Button_Abort_Click(object sender, EventArgs e)
        {
            OscRun_Stop();
            OscDirectlyReadData_Stop();
        }
        /// <summary>
        /// Loads the eight channel panels, syncs their enabled and expanded state with the channel
        /// setup, and attaches the outer panel's ExpandedChanged handler with no detach step first.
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
            expandablePanel_OscChannels.TitleText = this.GetUiText("OSC_Channel");
            expandablePanel_OscChannels.ExpandedChanged += ExpandablePanel_OscChannels_ExpandedChanged;
        }
        /// <summary>
        /// Re-syncs the channel panels only when the outer panel opens; collapsing it does nothing.
        /// </summary>
        private void ExpandablePanel_OscChannels_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue)
            {
                ChannelsCountChanged_UpdateChannelsPane();
            }
        }
        /// <summary>
        /// 根据示波器参数更新显示通道界面
        /// </summary>
        private void ChannelsCountChanged_UpdateChannelsPane()
        {
            // Without active data the channel panels keep their current enabled and expanded
            // states.
            if (theOscData_Active == null)
            {
                return;
            }
            DriveOscSampleSetup theOscSampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscChannelsSetup theOscChannelsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;
            //通道0
            DriveOscChannel thisOscChannel = null;
            // Indices 0 to 7 map to panels CH1 to CH8; Enabled and Expanded both follow the
            // channel's Enabled flag, so a disabled channel is greyed out and collapsed, and a
            // missing channel leaves its panel untouched.
            int theChIdx = 0;
            thisOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (thisOscChannel != null)
            {  
                expandablePanel_CH1.Enabled = thisOscChannel.Enabled;
                expandablePanel_CH1.Expanded = thisOscChannel.Enabled;
            }
            //通道1
            theChIdx = 1;
            thisOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (thisOscChannel != null)
            {  
                expandablePanel_CH2.Enabled = thisOscChannel.Enabled;
                expandablePanel_CH2.Expanded = thisOscChannel.Enabled;
            }
            //通道2
            theChIdx = 2;
            thisOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (thisOscChannel != null)
            {  
                expandablePanel_CH3.Enabled = thisOscChannel.Enabled;
                expandablePanel_CH3.Expanded = thisOscChannel.Enabled;
            }
            //通道3
            theChIdx = 3;
            thisOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (thisOscChannel != null)
            {  
                expandablePanel_CH4.Enabled = thisOscChannel.Enabled;
                expandablePanel_CH4.Expanded = thisOscChannel.Enabled;
            }
            //通道4
            theChIdx = 4;
            thisOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (thisOscChannel != null)
            {  
                expandablePanel_CH5.Enabled = thisOscChannel.Enabled;
                expandablePanel_CH5.Expanded = thisOscChannel.Enabled;
            }
            //通道5
            theChIdx = 5;
            thisOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (thisOscChannel != null)
            {  
                expandablePanel_CH6.Enabled = thisOscChannel.Enabled;
                expandablePanel_CH6.Expanded = thisOscChannel.Enabled;
            }
            //通道6
            theChIdx = 6;
            thisOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (thisOscChannel != null)
            {  
                expandablePanel_CH7.Enabled = thisOscChannel.Enabled;
                expandablePanel_CH7.Expanded = thisOscChannel.Enabled;
            }
            //通道7
            theChIdx = 7;
            thisOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (thisOscChannel != null)
            {  
                expandablePanel_CH8.Enabled = thisOscChannel.Enabled;
                expandablePanel_CH8.Expanded = thisOscChannel.Enabled;
            }
        }
        /// <summary>
        /// Reloads offset and scale text for all eight channels from OscSetup_Data rather than
        /// OscSetup_Run; unlike the other methods here it has no null guard, so theOscData_Active
        /// must be set before calling it.
        /// </summary>
        private void channelsPane_ReloadChannelsYOffsetYScale()
        {
            // Indices 0 to 7 map to the CH1 to CH8 reload methods; a channel for which GetChannel
            // returns null is skipped.
            DriveOscChannelsSetup theOscChannelsSetup = theOscData_Active.OscSetup_Data.ChannelsSetup;

            //通道0
            int theChIdx = 0;
            DriveOscChannel theOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (theOscChannel != null)
            {
                ComboxBox_CH1_Offset_ReloadText(theOscChannel);
                ComboxBox_CH1_Scale_ReloadText(theOscChannel);
            }
            //通道1
            theChIdx = 1;
            theOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (theOscChannel != null)
            {
                ComboxBox_CH2_Offset_ReloadText(theOscChannel);
                ComboxBox_CH2_Scale_ReloadText(theOscChannel);
            }
            //通道2
            theChIdx = 2;
            theOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (theOscChannel != null)
            {
                ComboxBox_CH3_Offset_ReloadText(theOscChannel);
                ComboxBox_CH3_Scale_ReloadText(theOscChannel);
            }
            //通道3
            theChIdx = 3;
            theOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (theOscChannel != null)
            {
                ComboxBox_CH4_Offset_ReloadText(theOscChannel);
                ComboxBox_CH4_Scale_ReloadText(theOscChannel);
            }
            //通道4
            theChIdx = 4;
            theOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (theOscChannel != null)
            {
                ComboxBox_CH5_Offset_ReloadText(theOscChannel);
                ComboxBox_CH5_Scale_ReloadText(theOscChannel);
            }
            //通道5
            theChIdx = 5;
            theOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (theOscChannel != null)
            {
                ComboxBox_CH6_Offset_ReloadText(theOscChannel);
                ComboxBox_CH6_Scale_ReloadText(theOscChannel);
            }
            //通道6
            theChIdx = 6;
            theOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (theOscChannel != null)
            {
                ComboxBox_CH7_Offset_ReloadText(theOscChannel);
                ComboxBox_CH7_Scale_ReloadText(theOscChannel);
            }
            //通道7
            theChIdx = 7;
            theOscChannel = theOscChannelsSetup.GetChannel(theChIdx);
            if (theOscChannel != null)
            {
                ComboxBox_CH8_Offset_ReloadText(theOscChannel);
                ComboxBox_CH8_Scale_ReloadText(theOscChannel);
            }
        }
        /// <summary>
        /// Reloads only the offset text of one channel from OscSetup_Data; an index outside 0 to 7,
        /// or a channel GetChannel does not return, changes nothing.
        /// </summary>
        private void channelsPane_ReloadChannelYOffset(int chIdx)
        {
            DriveOscChannel theChannel = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (theChannel == null)
            {
                return;
            }
            switch (chIdx)
            {
                case 0:
                    ComboxBox_CH1_Offset_ReloadText(theChannel);
                    break;
                case 1:
                    ComboxBox_CH2_Offset_ReloadText(theChannel);
                    break;
                case 2:
                    ComboxBox_CH3_Offset_ReloadText(theChannel);
                    break;
                case 3:
                    ComboxBox_CH4_Offset_ReloadText(theChannel);
                    break;
                case 4:
                    ComboxBox_CH5_Offset_ReloadText(theChannel);
                    break;
                case 5:
                    ComboxBox_CH6_Offset_ReloadText(theChannel);
                    break;
                case 6:
                    ComboxBox_CH7_Offset_ReloadText(theChannel);
                    break;
                case 7:
                    ComboxBox_CH8_Offset_ReloadText(theChannel);
                    break;
            }
        }
        /// <summary>
        /// Works like the single-channel offset reload but refreshes the scale text, with the same
        /// index mapping and the same no-op for missing channels or indices outside 0 to 7.
        /// </summary>
        private void channelsPane_ReloadChannelYScale(int chIdx)
        {
            DriveOscChannel theChannel = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (theChannel == null)
            {
                return;
            }
            switch (chIdx)
            {
                case 0:
                    ComboxBox_CH1_Scale_ReloadText(theChannel);
                    break;
                case 1:
                    ComboxBox_CH2_Scale_ReloadText(theChannel);
                    break;
                case 2:
                    ComboxBox_CH3_Scale_ReloadText(theChannel);
                    break;
                case 3:
                    ComboxBox_CH4_Scale_ReloadText(theChannel);
                    break;
                case 4:
                    ComboxBox_CH5_Scale_ReloadText(theChannel);
                    break;
                case 5:
                    ComboxBox_CH6_Scale_ReloadText(theChannel);
                    break;
                case 6:
                    ComboxBox_CH7_Scale_ReloadText(theChannel);
                    break;
                case 7:
                    ComboxBox_CH8_Scale_ReloadText(theChannel);
                    break;
            }
        }
    }
 }
