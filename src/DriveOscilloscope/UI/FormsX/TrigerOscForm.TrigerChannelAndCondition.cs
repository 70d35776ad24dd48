/*
 * Fills and handles the trigger channel, parameter address and trigger condition controls, writing
 * user choices into the run setup's `TrigerSetup`. The channel list follows the sample setup's
 * `ChannelsCount`, and the stored channel number is pulled back to 1 when it no longer fits. The
 * address is typed as "Pn" followed by a number and checked on every change. The condition list,
 * and whether the user can change it, depends on the trigger type.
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
        #region 触发通道
       
        void comboBox_TrigerChannel_Load()
        {
            if (theOscData_Active == null) return;

            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            label_TrigerCHIndex.Text = GetUiText("OSC_TrigerChannel");
            // The list is built from the current channel count, so a lower count gives a shorter
            // list.
            string[] items = DriveOscHelper.GetTrigerChannelItems(sampleSetup.ChannelsCount);
            comboBox_TrigerCHIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_TrigerCHIndex.Items.Clear();
            comboBox_TrigerCHIndex.Items.AddRange(items);

            comboBox_TrigerCHIndex.MouseEnter -= ComboBox_TrigerCHIndex_MouseEnter;
            comboBox_TrigerCHIndex.SelectionChangeCommitted -= ComboBox_TrigerCHIndex_SelectionChangeCommitted;

            // Channel numbers are 1-based while indices are 0-based. With 4 items and a stored
            // number of 6, the number is reset to 1 in the model itself, and index 0 is selected.
            if (trigerSetup.TrigerChannelNo < 1 || trigerSetup.TrigerChannelNo > items.Length)
                trigerSetup.TrigerChannelNo = 1;

            comboBox_TrigerCHIndex.SelectedIndex = trigerSetup.TrigerChannelNo - 1;

            comboBox_TrigerCHIndex.MouseEnter += ComboBox_TrigerCHIndex_MouseEnter;
            comboBox_TrigerCHIndex.SelectionChangeCommitted += ComboBox_TrigerCHIndex_SelectionChangeCommitted;
        }

        void ComboBox_TrigerCHIndex_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerCHIndex.Focused) comboBox_TrigerCHIndex.Focus();
        }

        void ComboBox_TrigerCHIndex_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null) return;
            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            // Ignores an index outside the active channel count, leaving the stored channel
            // unchanged.
            if (comboBox_TrigerCHIndex.SelectedIndex < 0 || comboBox_TrigerCHIndex.SelectedIndex >= sampleSetup.ChannelsCount)
                return;
            trigerSetup.TrigerChannelNo = comboBox_TrigerCHIndex.SelectedIndex + 1;
            TrigerCHIndexChanged_Update();
        }

        void TrigerCHIndexChanged_Update()
        {
            if (theOscData_Active == null) return;
            // The data type list is reloaded after a channel change only for trigger type 0.
            if (theOscData_Active.OscSetup_Run.TrigerSetup.TrigerType == 0)
            {
                comboBox_TrigerDataType_Load();
            }
        }
        #endregion
        #region 驱动器参数地址

        void comboBox_TrigerPnAddr_Load()
        {
            if (theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            label_TrigerPnAddr.Text = GetUiText("OSC_TrigerPnAddr");
            comboBox_TrigerPnAddr.MouseEnter -= ComboBox_TrigerPnAddr_MouseEnter;
            // `TextChanged` is detached here because setting `Text` below raises it. The address
            // is then rebuilt from the stored value, e.g. 105 shows as "Pn105".
            comboBox_TrigerPnAddr.TextChanged -= ComboBox_TrigerPnAddr_TextChanged;
            comboBox_TrigerPnAddr.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox_TrigerPnAddr.Items.Clear();
            comboBox_TrigerPnAddr.Text = "Pn" + trigerSetup.TrigerPnAddr.ToString();
            comboBox_TrigerPnAddr.MouseEnter += ComboBox_TrigerPnAddr_MouseEnter;
            comboBox_TrigerPnAddr.TextChanged += ComboBox_TrigerPnAddr_TextChanged;
        }

        void ComboBox_TrigerPnAddr_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerPnAddr.Focused) comboBox_TrigerPnAddr.Focus();
        }

        private void ComboBox_TrigerPnAddr_TextChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            // Edits are ignored unless the trigger type is 3, the only type that shows this row.
            if (trigerSetup.TrigerType != 3) return;
            string text = comboBox_TrigerPnAddr.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_TrigerPnAddr.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }
            // Requires at least one character after a two-letter prefix, and the prefix must be
            // exactly "Pn" or "pn". For example, "Pn105" stores 105. "Pn" alone is too short,
            // "PN5" fails the prefix check and "Pn70000" overflows 16 bits. Every rejected entry
            // turns the box orange and keeps the old address.
            if (text.Length < 3)
            {
                comboBox_TrigerPnAddr.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }
            string pstr = text.Substring(0, 2);
            if (pstr != "Pn" && pstr != "pn")
            {
                comboBox_TrigerPnAddr.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }
            ushort value = 0;
            if (!ushort.TryParse(text.Substring(2, text.Length - 2), out value))
            {
                comboBox_TrigerPnAddr.BackColor = System.Drawing.Color.DarkOrange;
                return;
            }
            comboBox_TrigerPnAddr.BackColor = System.Drawing.Color.White;
            trigerSetup.TrigerPnAddr = value;
        }

        #endregion
        #region 触发条件
      
        void comboBox_TrigerCondition_Load()
        {
            if (theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            label_TrigerCondition.Text = GetUiText("OSC_TrigerCondition");
            comboBox_TrigerCondition.MouseEnter -= ComboBox_TrigerCondition_MouseEnter;

            // Types 0 and 3 get the full condition list, with the stored condition selected if its
            // text is listed.
            if (trigerSetup.TrigerType == 0 ||
                trigerSetup.TrigerType == 3)
            {
                comboBox_TrigerCondition.SelectionChangeCommitted -= ComboBox_TrigerCondition_SelectionChangeCommitted;
                string[] items = DriveOscHelper.GetTrigerConditionItems();
                comboBox_TrigerCondition.Items.Clear();
                comboBox_TrigerCondition.Items.AddRange(items);
                string ss = DriveOscHelper.TrigerConditionItem(trigerSetup.TrigerCondition);
                if (comboBox_TrigerCondition.Items.Contains(ss))
                    comboBox_TrigerCondition.SelectedItem = ss;
                comboBox_TrigerCondition.SelectionChangeCommitted += ComboBox_TrigerCondition_SelectionChangeCommitted;
            }
            else if (trigerSetup.TrigerType == 4)
            {
                // For type 4, the list holds only the item for condition value 1, and the commit
                // handler stays detached. Picking it therefore never writes to the model, and the
                // stored condition is left untouched.
                comboBox_TrigerCondition.SelectionChangeCommitted -= ComboBox_TrigerCondition_SelectionChangeCommitted;
                
                string[] items = {DriveOscHelper.TrigerConditionItem(1)};
                comboBox_TrigerCondition.Items.Clear();
                comboBox_TrigerCondition.Items.AddRange(items);
              
                comboBox_TrigerCondition.SelectedIndex = 0;
            }
            comboBox_TrigerCondition.MouseEnter += ComboBox_TrigerCondition_MouseEnter;
        }

        void ComboBox_TrigerCondition_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerCondition.Focused) comboBox_TrigerCondition.Focus();
        }

        void ComboBox_TrigerCondition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBox_TrigerCondition.SelectedItem == null) return;
            string text = comboBox_TrigerCondition.SelectedItem.ToString();
            TrigerCondition_Update(text);
        }

        void TrigerCondition_Update(string item)
        {
            if (theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            // The condition is written only for trigger types 0 and 3. For any other type the
            // helper is not called and the stored condition stays as it was.
            if (trigerSetup.TrigerType == 0 || trigerSetup.TrigerType == 3)  // 通道数据或内部参数
                trigerSetup.TrigerCondition = DriveOscHelper.TrigerConditionItemValue(item);
        }
        #endregion
    }
}
