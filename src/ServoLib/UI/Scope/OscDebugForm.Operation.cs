/*
 * Edits the trigger settings and drives the run controls of the oscilloscope debug form. Each
 * loader copies a value from the active data's OscSetup_Run.TrigerSetup into a control with its
 * handlers detached, and each edit handler writes the user's change straight back into that same
 * trigger setup object. The trigger value combo changes its style, list and handler by TrigerType:
 * free text for types 0 and 3, and a fixed bit list for type 4. Typed values are packed into byte
 * arrays in BitConverter's machine byte order. Run and direct-read clicks pass through
 * OscSetup_CheckAndUpdate before anything starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ServoLib.UI.Scope
{
    partial class OscDebugForm
    {
        #region ComboBox TrigerPnDataType
        /// <summary>
        /// A null selection is ignored; otherwise the selected item's text is handed to the update
        /// routine.
        /// </summary>
        private void ComboBox_TrigerDataType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.comboBox_TrigerDataType.SelectedItem == null)
            {
                return;
            }

            string item = this.comboBox_TrigerDataType.SelectedItem.ToString();
            this.TrigerPnDataType_Update(item);
        }

        /// <summary>
        /// The chosen PN data type is stored only when the run trigger type is 3; for any other
        /// trigger type the selection changes nothing. TrigerPnDataTypeItemValue turns the item
        /// text into the numeric code that is stored.
        /// </summary>
        private void TrigerPnDataType_Update(string item)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            if (trigerSetup.TrigerType == 3)
            {
                UInt16 pnDataType = DriveOscilloscope.DataX.DriveOscHelper.TrigerPnDataTypeItemValue(item);
                trigerSetup.TrigerPnDataType = pnDataType;
            }
        }
        #endregion ComboBox TrigerPnDataType


        #region ComboBox TrigerPnValue
        /// <summary>
        /// Rebuilds the trigger value combo for the current trigger type. For types 0 and 3 it is
        /// an editable box whose text is decoded from the stored bytes. For type 4 it becomes a
        /// drop-down list of bit items with the stored bit selected. For any other type, the items
        /// and value handlers are left as they were; only the hover handler is refreshed and the
        /// text is emptied.
        /// </summary>
        private void comboBox_TrigerValue_Load()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            this.label_TrigerValue.Text = GetUiText("OSC_TrigerValue");
            // The hover handler is removed here and re-added after the type branch, so every path
            // ends with exactly one subscription.
            this.comboBox_TrigerValue.MouseEnter -= new EventHandler(this.ComboBox_TrigerValue_MouseEnter);

            string valueText = "";
            if (trigerSetup.TrigerType == 0) // 通道值变化触发
            {
                // Both value handlers are removed before rebuilding, and only the handler that
                // fits this type is re-attached at the end of the branch. Switching between
                // trigger types therefore leaves no handler from the previous type on the combo.
                this.comboBox_TrigerValue.TextChanged -= new EventHandler(this.ComboBox_TrigerValue_TextChanged);
                this.comboBox_TrigerValue.SelectionChangeCommitted -= new EventHandler(this.ComboBox_TrigerValue_SelectionChangeCommitted);

                this.comboBox_TrigerValue.DropDownStyle = ComboBoxStyle.DropDown;
                this.comboBox_TrigerValue.Items.Clear();
                // Octet-array and signed types are all read as a signed 32-bit integer from the
                // first four bytes, Float32 as a single-precision float, and unsigned types as an
                // unsigned 32-bit integer. Stored bytes FF FF FF FF therefore show as "-1" for
                // Int16 and as "4294967295" for UInt16. A data type matching none of these leaves
                // the text empty.
                if (trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.OctetArray16
                    || trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.OctetArray8)
                {
                    valueText = BitConverter.ToInt32(trigerSetup.TrigerChValue, 0).ToString();
                }
                else if (trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.Int32
                    || trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.Int16
                    || trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.Int8)
                {
                    valueText = BitConverter.ToInt32(trigerSetup.TrigerChValue, 0).ToString();
                }
                else if (trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.Float32)
                {
                    valueText = BitConverter.ToSingle(trigerSetup.TrigerChValue, 0).ToString();
                }
                else if (trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.UInt32
                    || trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.UInt16
                    || trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.UInt8)
                {
                    valueText = BitConverter.ToUInt32(trigerSetup.TrigerChValue, 0).ToString();
                }

                this.comboBox_TrigerValue.TextChanged += new EventHandler(this.ComboBox_TrigerValue_TextChanged);
            }
            else if (trigerSetup.TrigerType == 3) // PN 触发
            {
                this.comboBox_TrigerValue.TextChanged -= new EventHandler(this.ComboBox_TrigerValue_TextChanged);
                this.comboBox_TrigerValue.SelectionChangeCommitted -= new EventHandler(this.ComboBox_TrigerValue_SelectionChangeCommitted);

                this.comboBox_TrigerValue.DropDownStyle = ComboBoxStyle.DropDown;
                this.comboBox_TrigerValue.Items.Clear();

                // UInt16 PN values are read from the first two bytes and Int32 values from four.
                // Any other PN data type leaves the text empty.
                if (trigerSetup.TrigerPnDataType == 0) // UInt16， PN 触发
                {
                    valueText = BitConverter.ToUInt16(trigerSetup.TrigerPnValue, 0).ToString();
                }
                else if (trigerSetup.TrigerPnDataType == 1) // Int32， PN 触发
                {
                    valueText = BitConverter.ToInt32(trigerSetup.TrigerPnValue, 0).ToString();
                }
                this.comboBox_TrigerValue.TextChanged += new EventHandler(this.ComboBox_TrigerValue_TextChanged);
            }
            else if (trigerSetup.TrigerType == 4) // Di/Do 位触发
            {
                this.comboBox_TrigerValue.TextChanged -= new EventHandler(this.ComboBox_TrigerValue_TextChanged);
                this.comboBox_TrigerValue.SelectionChangeCommitted -= new EventHandler(this.ComboBox_TrigerValue_SelectionChangeCommitted);

                string[] di_do_bitItems = DriveOscilloscope.DataX.DriveOscHelper.GetDiDoBitTrigerItems();

                // DropDownList restricts entry to the listed bit items, so the value can only
                // change through SelectionChangeCommitted, the one value handler attached for this
                // type.
                this.comboBox_TrigerValue.DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboBox_TrigerValue.Items.Clear();
                this.comboBox_TrigerValue.Items.AddRange(di_do_bitItems);

                // The stored bit value is turned into its item text; if that text is not in the
                // list, nothing is selected.
                string text = DriveOscilloscope.DataX.DriveOscHelper.DiDoBitTrigerItem(trigerSetup.TrigerBitValue);
                if (this.comboBox_TrigerValue.Items.Contains(text))
                {
                    this.comboBox_TrigerValue.SelectedItem = text;
                }
                this.comboBox_TrigerValue.SelectionChangeCommitted += new EventHandler(this.ComboBox_TrigerValue_SelectionChangeCommitted);
            }

            this.comboBox_TrigerValue.MouseEnter += new EventHandler(this.ComboBox_TrigerValue_MouseEnter);
            // Type 4 skips this, since on a DropDownList an empty text would clear the selection
            // made above. For other types the TextChanged handler is already
            // attached again, so this assignment runs a parse and write-back of the same value.
            if (trigerSetup.TrigerType != 4)
            {
                this.comboBox_TrigerValue.Text = valueText;
            }
        }

        /// <summary>
        /// Focuses the value combo when the pointer enters it, like the other combos of this form.
        /// </summary>
        private void ComboBox_TrigerValue_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_TrigerValue.Focused)
            {
                this.comboBox_TrigerValue.Focus();
            }
        }

        /// <summary>
        /// Validates and stores the typed trigger value on every text change. Empty or whitespace
        /// text, or text that fails to parse or is out of range, turns the combo DarkOrange and
        /// leaves the stored bytes unchanged. A good value turns it White and overwrites the
        /// channel or PN value bytes. Trigger types other than 0 and 3 return without any change.
        /// </summary>
        private void ComboBox_TrigerValue_TextChanged(object sender, EventArgs e)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            if (trigerSetup.TrigerType == 0) // 通道值变化触发
            {
                string text = this.comboBox_TrigerValue.Text;
                if (string.IsNullOrWhiteSpace(text))
                {
                    this.comboBox_TrigerValue.BackColor = System.Drawing.Color.DarkOrange;
                    return;
                }

                // The octet-array types are parsed as unsigned 32-bit and stored as four bytes,
                // the same width that every channel branch below writes.
                if (trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.OctetArray16
                    || trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.OctetArray8) // UInt32
                {
                    UInt32 value = 0;
                    if (!DriveOscilloscope.UI.FormsX.ValueTextHelper.TryParse(text, out value))
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.DarkOrange;
                    }
                    else
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.White;
                        // UInt32
                        byte[] bytes = BitConverter.GetBytes(value);
                        Array.Copy(bytes, trigerSetup.TrigerChValue, 4);
                    }
                }
                else if (trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.Int32) // Int32
                {
                    int value = 0;
                    if (!DriveOscilloscope.UI.FormsX.ValueTextHelper.TryParse(text, out value))
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.DarkOrange;
                    }
                    else
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.White;
                        byte[] bytes = BitConverter.GetBytes(value);
                        Array.Copy(bytes, trigerSetup.TrigerChValue, 4);
                    }
                }
                else if (trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.Float32) // Float32
                {
                    float value = 0;
                    // Float32 uses float.TryParse with the current culture, unlike the integer
                    // branches, which go through ValueTextHelper.TryParse.
                    if (!float.TryParse(text, out value))
                    {
                        // 出错
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.DarkOrange;
                    }
                    else
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.White;
                        byte[] bytes = BitConverter.GetBytes(value);
                        Array.Copy(bytes, trigerSetup.TrigerChValue, 4);
                    }
                }
                else if (trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.UInt32) // UInt32
                {
                    UInt32 value = 0;
                    if (!DriveOscilloscope.UI.FormsX.ValueTextHelper.TryParse(text, out value))
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.DarkOrange;
                    }
                    else
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.White;
                        byte[] bytes = BitConverter.GetBytes(value);
                        Array.Copy(bytes, trigerSetup.TrigerChValue, 4);
                    }
                }
                else if (trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.Int16)
                {
                    // Values narrower than 32 bits are widened before packing, so four bytes are
                    // always written. For example, "-5" as Int16 becomes Int32 -5, stored as FB FF
                    // FF FF on a little-endian machine, with the sign extended into the upper
                    // bytes.
                    Int16 value = 0;
                    if (!DriveOscilloscope.UI.FormsX.ValueTextHelper.TryParse(text, out value))
                    {
                        // 出错
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.DarkOrange;
                    }
                    else
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.White;
                        // Int32
                        Int32 v = value;
                        byte[] bytes = BitConverter.GetBytes(v);
                        Array.Copy(bytes, trigerSetup.TrigerChValue, 4);
                    }
                }
                else if (trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.UInt16) // UInt16
                {
                    // Unsigned values are zero-extended to UInt32, so 65535 is stored as FF FF 00
                    // 00 on a little-endian machine.
                    UInt16 value = 0;
                    if (!DriveOscilloscope.UI.FormsX.ValueTextHelper.TryParse(text, out value))
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.DarkOrange;
                    }
                    else
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.White;
                        // UInt32
                        UInt32 v = value;
                        byte[] bytes = BitConverter.GetBytes(v);
                        Array.Copy(bytes, trigerSetup.TrigerChValue, 4);
                    }
                }
                else if (trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.UInt8)
                {
                    // UInt8 text is parsed as UInt16 and then range-checked. "255" is accepted,
                    // but "300" parses as 300, exceeds Byte.MaxValue and is rejected.
                    UInt16 value = 0;
                    if (!DriveOscilloscope.UI.FormsX.ValueTextHelper.TryParse(text, out value) || value > Byte.MaxValue)
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.DarkOrange;
                    }
                    else
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.White;
                        // UInt32
                        UInt32 v = value;
                        byte[] bytes = BitConverter.GetBytes(v);
                        Array.Copy(bytes, trigerSetup.TrigerChValue, 4);
                    }
                }
                else if (trigerSetup.TrigerChDataType == (byte)DriveOscilloscope.DataX.DriveOscChDataType.Int8)
                {
                    // Int8 text is parsed as Int16 and must lie between -128 and 127. "-129"
                    // parses but fails the range test, while "-128" is sign-extended to Int32 and
                    // stored.
                    Int16 value = 0;
                    if (!DriveOscilloscope.UI.FormsX.ValueTextHelper.TryParse(text, out value) || (value < SByte.MinValue || value > SByte.MaxValue))
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.DarkOrange;
                    }
                    else
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.White;
                        // Int32
                        Int32 v = value;
                        byte[] bytes = BitConverter.GetBytes(v);
                        Array.Copy(bytes, trigerSetup.TrigerChValue, 4);
                    }
                }
            }
            else if (trigerSetup.TrigerType == 3)
            {
                string text = this.comboBox_TrigerValue.Text;
                if (string.IsNullOrWhiteSpace(text))
                {
                    this.comboBox_TrigerValue.BackColor = System.Drawing.Color.DarkOrange;
                    return;
                }
                // PN values use the framework parsers directly. For UInt16, all four bytes are
                // cleared first so the upper two are zero after the two-byte copy; 1000 becomes E8
                // 03 00 00 on a little-endian machine. Non-numeric or out-of-range text returns
                // early after the box is coloured.
                if (trigerSetup.TrigerPnDataType == 0) // UInt16
                {
                    UInt16 value = 0;
                    if (!UInt16.TryParse(text, out value))
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.DarkOrange;
                        return;
                    }
                    this.comboBox_TrigerValue.BackColor = System.Drawing.Color.White;
                    byte[] bytes = BitConverter.GetBytes(value); // 2 bytes
                    Array.Clear(trigerSetup.TrigerPnValue, 0, 4);
                    Array.Copy(bytes, trigerSetup.TrigerPnValue, 2); // 实际使用前2字节
                }
                else if (trigerSetup.TrigerPnDataType == 1) // Int32
                {
                    // Int32 overwrites all four bytes, so no clearing is needed.
                    Int32 value = 0;
                    if (!Int32.TryParse(text, out value))
                    {
                        this.comboBox_TrigerValue.BackColor = System.Drawing.Color.DarkOrange;
                        return;
                    }
                    this.comboBox_TrigerValue.BackColor = System.Drawing.Color.White;
                    byte[] bytes = BitConverter.GetBytes(value); // 4 bytes
                    Array.Copy(bytes, trigerSetup.TrigerPnValue, 4);
                }

            }
        }

        /// <summary>
        /// Only the Di/Do bit trigger, type 4, reacts to a committed selection. The active data is
        /// passed to TrigerDiDoBitValue_CheckAndUpdate, and when that returns false, the current
        /// theOscSetup_CheckErrorMessage is shown.
        /// </summary>
        private void ComboBox_TrigerValue_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            if (trigerSetup.TrigerType == 4) // Di/Do 位触发
            {
                // 检查设置有效性
                bool result = this.TrigerDiDoBitValue_CheckAndUpdate(theOscData_Active);
                if (!result)
                {
                    // 输出错误提示信息到状态栏
                    this.Status_ShowErrorInfo(theOscSetup_CheckErrorMessage);
                }

            }
        }
        #endregion ComboBox TrigerPnValue


        #region ComboBox TrigerDelay
        /// <summary>
        /// Fills the delay list and selects the item matching the stored delay, formed as the
        /// number plus a percent sign, so a TrigerDelay of 50 looks for "50%". If no item has that
        /// text, the combo is left with nothing selected after the Clear.
        /// </summary>
        private void comboBox_TrigerDelay_Load()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            this.label_TrigerDelay.Text = GetUiText("OSC_TrigerDelay");
            this.comboBox_TrigerDelay.MouseEnter -= new EventHandler(this.ComboBox_TrigerDelay_MouseEnter);
            this.comboBox_TrigerDelay.SelectionChangeCommitted -= new EventHandler(this.ComboBox_TrigerDelay_SelectionChangeCommitted);

            string[] delayItems = DriveOscilloscope.DataX.DriveOscHelper.GetTrigerDelayItems();
            this.comboBox_TrigerDelay.Items.Clear();
            this.comboBox_TrigerDelay.Items.AddRange(delayItems);

            string valueText = trigerSetup.TrigerDelay.ToString() + "%";
            if (this.comboBox_TrigerDelay.Items.Contains(valueText))
            {
                this.comboBox_TrigerDelay.SelectedItem = valueText;
            }
            this.comboBox_TrigerDelay.MouseEnter += new EventHandler(this.ComboBox_TrigerDelay_MouseEnter);
            this.comboBox_TrigerDelay.SelectionChangeCommitted += new EventHandler(this.ComboBox_TrigerDelay_SelectionChangeCommitted);
        }

        private void ComboBox_TrigerDelay_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_TrigerDelay.Focused)
            {
                this.comboBox_TrigerDelay.Focus();
            }
        }

        /// <summary>
        /// A null selection returns without change. Otherwise TrigerDelayItemValue turns the item
        /// text into the byte stored as TrigerDelay.
        /// </summary>
        private void ComboBox_TrigerDelay_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            if (this.comboBox_TrigerDelay.SelectedItem == null)
            {
                return;
            }

            string item = this.comboBox_TrigerDelay.SelectedItem.ToString();
            byte value = DriveOscilloscope.DataX.DriveOscHelper.TrigerDelayItemValue(item);
            trigerSetup.TrigerDelay = value;
        }
        #endregion ComboBox TrigerDelay

        #region CheckBox_SaveSampleDataToFlash
        /// <summary>
        /// Copies EnabledSaveSampleDataToFlash into the check box with its handler detached, so
        /// loading does not write the flag back. After that, every user toggle stores Checked
        /// directly.
        /// </summary>
        private void checkBox_SaveSampleDataToFlash_Load()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            this.checkBox_SaveSampleDataToFlash.Text = GetUiText("OSC_SaveSampleDataToFlash");
            this.checkBox_SaveSampleDataToFlash.CheckedChanged -= new EventHandler(this.CheckBox_SaveSampleDataToFlash_CheckedChanged);

            this.checkBox_SaveSampleDataToFlash.Checked = trigerSetup.EnabledSaveSampleDataToFlash;
            this.checkBox_SaveSampleDataToFlash.CheckedChanged += new EventHandler(this.CheckBox_SaveSampleDataToFlash_CheckedChanged);
        }

        private void CheckBox_SaveSampleDataToFlash_CheckedChanged(object sender, EventArgs e)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            trigerSetup.EnabledSaveSampleDataToFlash = this.checkBox_SaveSampleDataToFlash.Checked;
        }
        #endregion CheckBox_SaveSampleDataToFlash


        #region Expandable Panel RunOperation
        /// <summary>
        /// Sets the initial run-control state: Run and direct-read are enabled, while Stop, manual
        /// trigger and abort start disabled. Each click handler is removed before it is added, so
        /// repeated loads keep exactly one subscription per button.
        /// </summary>
        private void expandablePanel_RunOperation_Load()
        {
            this.button_Run.Text = GetUiText("OSC_Run");
            this.button_Run.Click -= new EventHandler(this.Button_Run_Click);
            this.button_Run.Click += new EventHandler(this.Button_Run_Click);
            this.button_Run.Enabled = true;

            this.button_Stop.Text = GetUiText("OSC_Stop");
            this.button_Stop.Click -= new EventHandler(this.Button_Stop_Click);
            this.button_Stop.Click += new EventHandler(this.Button_Stop_Click);
            this.button_Stop.Enabled = false;

            this.button_ManualTriger.Text = GetUiText("OSC_ManualTriger");
            this.button_ManualTriger.Click -= new EventHandler(this.Button_ManualTriger_Click);
            this.button_ManualTriger.Click += new EventHandler(this.Button_ManualTriger_Click);
            this.button_ManualTriger.Enabled = false;

            this.button_DirectlyReadSampleData.Text = GetUiText("OSC_DirectlyReadSampleData");
            this.button_DirectlyReadSampleData.Click -= new EventHandler(this.Button_DirectlyReadSampleData_Click);
            this.button_DirectlyReadSampleData.Click += new EventHandler(this.Button_DirectlyReadSampleData_Click);
            this.button_DirectlyReadSampleData.Enabled = true;

            this.button_Abort.Text = GetUiText("OSC_AbortOperation");
            this.button_Abort.Click -= new EventHandler(this.Button_Abort_Click);
            this.button_Abort.Click += new EventHandler(this.Button_Abort_Click);
            this.button_Abort.Enabled = false;

            this.expandablePanel_RunOperation.TitleText = GetUiText("OSC_RunControl");
            this.expandablePanel_RunOperation.Expanded = true;
        }

        #region Operation Button Events
        /// <summary>
        /// Run starts only after OscSetup_CheckAndUpdate accepts the active data, and the OK status
        /// is written before OscRun_Start is called. On failure nothing starts, and the check's
        /// error message is shown instead.
        /// </summary>
        private void Button_Run_Click(object sender, EventArgs e)
        {
            // 检查和更新设置数据
            bool res = this.OscSetup_CheckAndUpdate(this.theOscData_Active);
            if (res)
            {
                string status = GetUiText("OSC_ParametersCheckOK");
                this.Status_ShowNormalInfo(status);

                this.OscRun_Start();
            }
            else
            {
                // 输出错误提示信息到状态栏
                this.Status_ShowErrorInfo(this.theOscSetup_CheckErrorMessage);
            }
        }

        /// <summary>
        /// Stop calls OscRun_StopSample, a different routine from the OscRun_Stop used by the abort
        /// button.
        /// </summary>
        private void Button_Stop_Click(object sender, EventArgs e)
        {
            this.OscRun_StopSample();
        }

        private void Button_ManualTriger_Click(object sender, EventArgs e)
        {
            this.OscRun_ManualTriger();
        }

        /// <summary>
        /// Goes through the same setup check as Run, then calls OscDirectlyReadData_Start instead
        /// of OscRun_Start.
        /// </summary>
        private void Button_DirectlyReadSampleData_Click(object sender, EventArgs e)
        {
            // 检查和更新设置数据
            bool res = this.OscSetup_CheckAndUpdate(this.theOscData_Active);
            if (res)
            {
                string status = GetUiText("OSC_ParametersCheckOK");
                this.Status_ShowNormalInfo(status);

                this.OscDirectlyReadData_Start();
            }
            else
            {
                // 输出错误提示信息到状态栏
                this.Status_ShowErrorInfo(this.theOscSetup_CheckErrorMessage);
            }
        }

        /// <summary>
        /// Abort calls both stop routines, first the run stop and then the direct-read stop,
        /// without checking which one is in progress.
        /// </summary>
        private void Button_Abort_Click(object sender, EventArgs e)
        {
            OscRun_Stop();
            OscDirectlyReadData_Stop();
        }
        #endregion Operation Button Events
        #endregion Expandable Panel RunOperation
    }
}
