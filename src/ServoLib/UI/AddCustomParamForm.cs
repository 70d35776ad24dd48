/*
 * Lets a user enter or edit one custom drive parameter (Pn address, name, data type, default,
 * minimum and maximum values, unit, attribute, P/S/T flags and note) and checks it. Each field's
 * *_CheckAndUpdate method reads its control, writes the parsed result into the shared
 * theParamInfoBuffer, colours the control and can post a message in label_OperationNote. Change
 * events run these checks one at a time, and the main button runs them all in a fixed order.
 * Attach must come before any address check, because those checks read the axis base and the
 * existing parameters it stores. On success an event is raised and DialogResult becomes OK, after
 * which GetNewParamInfo and GetOldParamInfo copy the buffers out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;


using ServoLib.Language;
using ServoLib.DataX;
using ServoLib.Data;


namespace ServoLib.UI
{
    /// <summary>
    /// 添加定制参数窗口类。
    /// </summary>
    public partial class AddCustomParamForm : Form
    {
        /// <summary>
        /// Decimal integer with an optional sign, e.g. "+1234" or "-5". It is tested before the hex
        /// patterns, so text made only of digits is always read as decimal and never as hex.
        /// </summary>
        private const string regex_integer_pattern = @"^[+-]?[0-9]+$";
        /// <summary>
        /// Hex with a lowercase "0x" prefix, e.g. "0x1A2b". "0X1A" matches none of the patterns and
        /// ends in the input-error branch.
        /// </summary>
        private const string regex_0x_hex_pattern = @"^0x[0-9A-Fa-f]+$";
        /// <summary>
        /// Hex in the "16#" notation, e.g. "16#FF". The three-character prefix is cut off before
        /// conversion.
        /// </summary>
        private const string regex_16_hex_pattern = @"^16#[0-9A-Fa-f]+$";
        /// <summary>
        /// Hex with a trailing "H" (this pattern) or "h" (next pattern), e.g. "1234FFFFH" or "ffh".
        /// Only the last character is cut off before conversion, so "12H" is hex 0x12 while "12" is
        /// decimal twelve.
        /// </summary>
        private const string regex_hex_H_pattern = @"^[0-9A-Fa-f]+H$";
        private const string regex_hex_h_pattern = @"^[0-9A-Fa-f]+h$";
        /// <summary>
        /// Plain decimal real number, used only for the FLOAT type. It takes an optional sign, then
        /// digits with an optional fraction or a bare fraction, e.g. "-3", "1.5" or ".25".
        /// Exponents such as "1e3" and a trailing point such as "1." do not match, and floats have
        /// no hex notation.
        /// </summary>
        private const string regex_float_pattern = @"^[+-]?([0-9]+(\.[0-9]+)?|\.[0-9]+)$";

        /// <summary>
        /// warnColor marks a field that failed its check, and normalColor restores it. Some
        /// branches below write the literals Color.DarkOrange and Color.White instead of these
        /// fields; the literals equal the fields' initial values.
        /// </summary>
        private Color warnColor = Color.DarkOrange;
        private Color normalColor = Color.White;
        /// <summary>
        /// errorColor and successColor are used only as the note label's background, by
        /// ShowErrorOperationNote and ShowSuccessOperationNote.
        /// </summary>
        private Color errorColor = Color.Red;
        private Color successColor = Color.DarkGreen;

        /// <summary>
        /// Axis whose PnAddrBase sets the usable address windows. Attach sets it, and every range
        /// and collision check reads it.
        /// </summary>
        private AxisInfo theAxisInfo = null;
        /// <summary>
        /// Drive description whose PnInfoMgr is asked for a standard parameter at a given address
        /// during the collision checks. Attach sets it.
        /// </summary>
        private IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo = null;
        /// <summary>
        /// Existing custom parameters, queried with GetCustomParamInfo during the collision checks.
        /// Attach sets it.
        /// </summary>
        private ParamEditorDataX theParamsData = null;

        /// <summary>
        /// Working copy that each *_CheckAndUpdate method writes into when its field passes.
        /// GetNewParamInfo hands it out, and the value checks read its DataType to decide how to
        /// parse.
        /// </summary>
        private CustomParamInfo theParamInfoBuffer = new CustomParamInfo();
        /// <summary>
        /// Snapshot of the parameter as passed to LoadParamInfo. The checks never write to it, so
        /// the edit-mode collision test can compare against the address the parameter held before,
        /// and GetOldParamInfo can return it.
        /// </summary>
        private CustomParamInfo theParamInfoBuffer_Load = new CustomParamInfo();

        // 工作模式：0-添加自定义参数；1-编辑自定义参数；
        private int workmode = 0;


        /// <summary>
        /// Raised by the main button after every check passes and before DialogResult is set.
        /// AddCustomParameter is raised in add mode and ModifyCustomParameter otherwise. A handler
        /// can call GetNewParamInfo to read the result.
        /// </summary>
        public event EventHandler AddCustomParameter;
        public event EventHandler ModifyCustomParameter;


        /// <summary>
        /// InitializeComponent must run first, because Initialize writes to the controls it creates
        /// and subscribes to their events.
        /// </summary>
        public AddCustomParamForm()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Texts and defaults are loaded before the change handlers are subscribed. Filling the
        /// controls at startup therefore runs no check, colours no field and leaves the note label
        /// alone.
        /// </summary>
        private void Initialize()
        {
            LoadUiText();
            LoadDefaultParamInfo();

            // From here on, every user edit re-validates just that field and refreshes the buffer
            // and the note label straight away.
            textBox_PnAddress.TextChanged += new EventHandler(textBox_PnAddress_TextChanged);
            textBox_ParamName.TextChanged += new EventHandler(textBox_ParamName_TextChanged);
            // SelectionChangeCommitted fires on a user selection only, not when code sets
            // SelectedItem. ShowParamInfo choosing a type therefore does not run
            // DataType_CheckAndUpdate.
            comboBox_DataType.SelectionChangeCommitted += new EventHandler(comboBox_DataType_SelectionChangeCommitted);
            textBox_DefaultValue.TextChanged += new EventHandler(textBox_DefaultValue_TextChanged);
            textBox_MinValue.TextChanged += new EventHandler(textBox_MinValue_TextChanged);
            textBox_MaxValue.TextChanged += new EventHandler(textBox_MaxValue_TextChanged);
            textBox_ParamUnit.TextChanged += new EventHandler(textBox_ParamUnit_TextChanged);
            comboBox_ParamAttribute.SelectionChangeCommitted += new EventHandler(comboBox_ParamAttribute_SelectionChangeCommitted);
            checkBox_PMode.CheckedChanged += new EventHandler(checkBox_PMode_CheckedChanged);
            checkBox_SMode.CheckedChanged += new EventHandler(checkBox_SMode_CheckedChanged);
            checkBox_TMode.CheckedChanged += new EventHandler(checkBox_TMode_CheckedChanged);
            richTextBox_ParamNote.TextChanged += new EventHandler(richTextBox_ParamNote_TextChanged);
        }

        /// <summary>
        /// Replaces the designer's texts with strings looked up by key through GetUiText, clears
        /// the input boxes and fills both drop-down lists. It leaves the title and button labelled
        /// for add mode.
        /// </summary>
        private void LoadUiText()
        {
            this.Text = GetUiText("AddCustomParam_Title");

            label_PnAddress.Text = GetUiText("AddCustomParam_PnAddr");
            textBox_PnAddress.Text = "";
            label_PnAddressNote.Text = GetUiText("AddCustomParam_PnAddrNote");

            label_ParamName.Text = GetUiText("AddCustomParam_Name");
            textBox_ParamName.Text = "";
            label_ParamNameNote.Text = GetUiText("AddCustomParam_NameNote");

            label_DataType.Text = GetUiText("AddCustomParam_DataType");
            // The item texts come from CustomParamHelper and are mapped back to type codes with
            // DataTypeItemValue. ShowParamInfo can therefore preselect only a type whose text
            // appears in this list.
            string[] dataTxts = CustomParamHelper.GetDataTypeTextItems();
            comboBox_DataType.Items.Clear();
            comboBox_DataType.Items.AddRange(dataTxts);
            label_DataTypeNote.Text = GetUiText("AddCustomParam_DataTypeNote");

            label_DefaultValue.Text = GetUiText("AddCustomParam_DefaultValue");
            textBox_DefaultValue.Text = "";
            label_DefaultValueNote.Text = GetUiText("AddCustomParam_DefaultValueNote");

            label_MinValue.Text = GetUiText("AddCustomParam_MinValue");
            textBox_MinValue.Text = "";
            label_MinValueNote.Text = GetUiText("AddCustomParam_MinValueNote");

            label_MaxValue.Text = GetUiText("AddCustomParam_MaxValue");
            textBox_MaxValue.Text = "";
            label_MaxValueNote.Text = GetUiText("AddCustomParam_MaxValueNote");

            label_ParamUnit.Text = GetUiText("AddCustomParam_Unit");
            textBox_ParamUnit.Text = "";
            label_ParamUnitNote.Text = GetUiText("AddCustomParam_UnitNote");

            label_ParamAttribute.Text = GetUiText("AddCustomParam_Effect");
            // The effective-time attribute makes the same round trip, through AttributeItemValue
            // and AttributeItemText.
            string[] attrTxts = CustomParamHelper.GetAttributeTextItems();
            comboBox_ParamAttribute.Items.Clear();
            comboBox_ParamAttribute.Items.AddRange(attrTxts);
            label_ParamAttributeNote.Text = GetUiText("AddCustomParam_EffectNote");

            checkBox_PMode.Text = GetUiText("AddCustomParam_PModeActive");
            checkBox_SMode.Text = GetUiText("AddCustomParam_SModeActive");
            checkBox_TMode.Text = GetUiText("AddCustomParam_TModeActive");

            label_ParamNote.Text = GetUiText("AddCustomParam_ParamNote");
            label_ParamNoteNote.Text = GetUiText("AddCustomParam_ParamNoteNote");
            richTextBox_ParamNote.Clear();

            label_OperationNote.Text = GetUiText("AddCustomParam_DefaultOpNote");
            button_AddParameter.Text = GetUiText("AddCustomParam_AddParameter");
            button_Close.Text = GetUiText("AddCustomParam_CloseForm");
        }

        /// <summary>
        /// Fills the buffer with a starting parameter: address 0, the unsigned 16-bit type,
        /// BINARY_FORMAT for all three values, maximum 65535, immediate effect and all three modes
        /// enabled; it then shows that parameter. DefaultValue and MinValue are not written here
        /// and keep whatever a new CustomParamInfo holds.
        /// </summary>
        private void LoadDefaultParamInfo()
        {
            theParamInfoBuffer.Address = UInt16.MinValue;
            theParamInfoBuffer.NameText = "";
            theParamInfoBuffer.DataType = CustomParamHelper.USIGNED_DATATYPE;
            theParamInfoBuffer.DefaultValueFormat = CustomParamHelper.BINARY_FORMAT;
            theParamInfoBuffer.MinValueFormat = CustomParamHelper.BINARY_FORMAT;
            theParamInfoBuffer.MaxValueFormat = CustomParamHelper.BINARY_FORMAT;
            // UInt16.MaxValue becomes the bytes 0xFF 0xFF. Only the first two bytes of MaxValue
            // are overwritten, which are the two bytes the unsigned type is later read back from.
            UInt16 maxValue = UInt16.MaxValue;
            byte[] maxValueBytes = BitConverter.GetBytes(maxValue);
            Array.Copy(maxValueBytes, theParamInfoBuffer.MaxValue, 2);
            theParamInfoBuffer.UnitText = "";
            theParamInfoBuffer.EffectiveTime = CustomParamHelper.IMMEDIATELY_EFFECT;
            theParamInfoBuffer.P = true;
            theParamInfoBuffer.S = true;
            theParamInfoBuffer.T = true;
            theParamInfoBuffer.NoteText = "";
            richTextBox_ParamNote.Clear();

            // Runs before any handler is subscribed, so the controls are filled without
            // validation.
            ShowParamInfo(theParamInfoBuffer);

            // 初始输入“Pn”前缀。
            textBox_PnAddress.Text = "Pn";
            // Puts the caret after the two-character prefix, so typing continues with the number.
            // "Pn" alone is shorter than the three characters the format check requires, but no
            // check runs at this point.
            textBox_PnAddress.SelectionStart = 2;
        }

        /// <summary>
        /// Routes the edit by workmode. The add-mode and edit-mode address checks run the same
        /// format and range steps, so a keystroke only parses and stores the address and never
        /// tests for collisions.
        /// </summary>
        private void textBox_PnAddress_TextChanged(object sender, EventArgs e)
        {
            if (workmode == 0)
            {
                AddParameter_PnAddress_CheckAndUpdate(true);
            }
            else if (workmode == 1)
            {
                ModifyParameter_PnAddress_CheckAndUpdate(true);
            }
        }

        /// <summary>
        /// Each keystroke stores the trimmed name, or flags the field when it is blank.
        /// </summary>
        private void textBox_ParamName_TextChanged(object sender, EventArgs e)
        {
            ParamName_CheckAndUpdate(true);
        }

        /// <summary>
        /// Only the type code is updated; the value boxes are not re-parsed. The stored default,
        /// minimum and maximum bytes stay as they were parsed under the previous type until those
        /// boxes change or the main button re-runs their checks.
        /// </summary>
        private void comboBox_DataType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DataType_CheckAndUpdate(true);
        }

        /// <summary>
        /// The default is parsed first, and the relation check runs only if that parse succeeds,
        /// because the relation check reads the stored bytes. The minimum and maximum it compares
        /// against are whatever was last parsed from their boxes.
        /// </summary>
        private void textBox_DefaultValue_TextChanged(object sender, EventArgs e)
        {
            if(!DefaultValue_CheckAndUpdate(true))
            {
                return;
            }
            if(!ParamValueRelation_CheckAndUpdate(true))
            {
                return;
            }
        }

        /// <summary>
        /// Same two-step order for the minimum. A relation failure recolours the box that the first
        /// step had just set back to normal.
        /// </summary>
        private void textBox_MinValue_TextChanged(object sender, EventArgs e)
        {
            if (!MinValue_CheckAndUpdate(true))
            {
                return;
            }
            if (!ParamValueRelation_CheckAndUpdate(true))
            {
                return;
            }
        }

        /// <summary>
        /// Same two-step order for the maximum.
        /// </summary>
        private void textBox_MaxValue_TextChanged(object sender, EventArgs e)
        {
            if (!MaxValue_CheckAndUpdate(true))
            {
                return;
            }
            if (!ParamValueRelation_CheckAndUpdate(true))
            {
                return;
            }
        }

        /// <summary>
        /// The unit check always passes; it only copies the trimmed text into the buffer.
        /// </summary>
        private void textBox_ParamUnit_TextChanged(object sender, EventArgs e)
        {
            ParamUnit_CheckAndUpdate(true);
        }

        private void comboBox_ParamAttribute_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ParamAttribute_CheckAndUpdate(true);
        }

        /// <summary>
        /// Every mode box re-evaluates all three flags, and the clicked box's text becomes the
        /// message prefix. Unticking the last ticked box produces the at-least-one-mode warning.
        /// </summary>
        private void checkBox_PMode_CheckedChanged(object sender, EventArgs e)
        {
            PST_CheckAndUpdate(checkBox_PMode.Text, true);
        }

        private void checkBox_SMode_CheckedChanged(object sender, EventArgs e)
        {
            PST_CheckAndUpdate(checkBox_SMode.Text, true);
        }

        private void checkBox_TMode_CheckedChanged(object sender, EventArgs e)
        {
            PST_CheckAndUpdate(checkBox_TMode.Text, true);
        }

        /// <summary>
        /// Stores the trimmed note, or flags the box when it is blank.
        /// </summary>
        private void richTextBox_ParamNote_TextChanged(object sender, EventArgs e)
        {
            ParamNote_CheckAndUpdate(true);
        }

        /// <summary>
        /// Runs every check again with messages on and stops at the first failure, so the note
        /// label shows that field's warning. The address must be parsed before the collision test
        /// reads theParamInfoBuffer.Address. The data type must be stored before the collision test
        /// (one register or two) and before the values are parsed. The three values must be parsed
        /// before their relation is compared.
        /// </summary>
        private void button_AddParameter_Click(object sender, EventArgs e)
        {
            if (workmode == 0)
            {
                bool showOperationNote = true;
                if(!AddParameter_PnAddress_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if (!ParamName_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if (!DataType_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                // Runs after DataType_CheckAndUpdate because DINT, UDINT and FLOAT parameters
                // occupy both the address and the next one, which widens the test.
                if (!AddParameter_PnAddress_CheckCollision(showOperationNote))
                {
                    return;
                }
                if (!DefaultValue_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if (!MinValue_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if(!MaxValue_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                // Compares default, minimum and maximum as the chosen type. For SIGNED, the stored
                // bytes 0xFF 0xFF read as -1 rather than 65535.
                if(!ParamValueRelation_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if(!ParamUnit_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if (!ParamAttribute_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if(!PST_CheckAndUpdate("P/S/T", showOperationNote))
                {
                    return;
                }
                if (!ParamNote_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                // Each passing check has already posted its own success message; this final
                // message replaces it.
                string successNote = GetUiText("AddCustomParam_GlobalCheckOK");
                ShowSuccessOperationNote(successNote);

                // Passes the button's own EventArgs on; the subscriber reads the data through
                // GetNewParamInfo.
                if (AddCustomParameter != null)
                {
                    AddCustomParameter.Invoke(this, e);
                }

                // When the form is shown with ShowDialog, setting DialogResult closes it and
                // becomes ShowDialog's return value.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Any workmode other than 0 takes this branch. It runs the same sequence, but the
                // collision test ignores the slot the parameter occupied when it was loaded, and
                // ModifyCustomParameter is raised instead.
                bool showOperationNote = true;
                if (!ModifyParameter_PnAddress_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if (!ParamName_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if (!DataType_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if (!ModifyParameter_PnAddress_CheckCollision(showOperationNote))
                {
                    return;
                }
                if (!DefaultValue_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if (!MinValue_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if (!MaxValue_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if (!ParamValueRelation_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if (!ParamUnit_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if (!ParamAttribute_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                if (!PST_CheckAndUpdate("P/S/T", showOperationNote))
                {
                    return;
                }
                if (!ParamNote_CheckAndUpdate(showOperationNote))
                {
                    return;
                }
                string successNote = GetUiText("AddCustomParam_GlobalCheckOK");
                ShowSuccessOperationNote(successNote);

                if (ModifyCustomParameter != null)
                {
                    ModifyCustomParameter.Invoke(this, e);
                }

                this.DialogResult = DialogResult.OK;
            }

        }

        /// <summary>
        /// Cancel ends the dialog without raising either event. The buffer keeps whatever the field
        /// handlers have already written into it.
        /// </summary>
        private void button_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Requires at least three characters that begin with "Pn" or "pn"; mixed forms such as
        /// "PN" fail. Only the shape is tested here, and PnAddress_CheckRangeAndUpdate checks the
        /// number after the prefix. With showOperationNote false, only the field colour changes.
        /// </summary>
        private bool PnAddress_CheckFormat(bool showOperationNote)
        {
            string operationMsg = "";
            string pnAddrText = textBox_PnAddress.Text;
            if (string.IsNullOrWhiteSpace(pnAddrText))
            {
                textBox_PnAddress.BackColor = warnColor;
                if (showOperationNote)
                {
                    // 操作提示： 参数编号Pnxxxx格式错误。
                    operationMsg = label_PnAddress.Text + "： " + GetUiText("AddCustomParam_PnAddrFormatError");
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }
            else if (pnAddrText.Length < 3)
            {
                // Example: "Pn" and "P7" are too short and land here.
                textBox_PnAddress.BackColor = warnColor;
                if (showOperationNote)
                {
                    // 操作提示： 参数编号Pnxxxx格式错误。
                    operationMsg = label_PnAddress.Text + "： " + GetUiText("AddCustomParam_PnAddrFormatError");
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }
            else
            {
                // The first two characters are compared exactly. "pn12" passes, while "PN12"
                // fails, and so does " Pn12" because of its leading space.
                string pnFlag = pnAddrText.Substring(0, 2);
                if (pnFlag != "Pn" && pnFlag != "pn")
                {
                    textBox_PnAddress.BackColor = warnColor;
                    if (showOperationNote)
                    {
                        // 操作提示： 参数编号Pnxxxx格式错误。
                        operationMsg = label_PnAddress.Text + "： " + GetUiText("AddCustomParam_PnAddrFormatError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    return false;
                }
                else
                {
                    textBox_PnAddress.BackColor = normalColor;
                    return true;
                }
            }
        }

        /// <summary>
        /// Parses the digits after the prefix as a decimal UInt16 and accepts the value only if it
        /// lies in one of the axis windows; on success it stores the address in the buffer. It
        /// reads theAxisInfo.PnAddrBase first, so Attach must already have been called.
        /// </summary>
        private bool PnAddress_CheckRangeAndUpdate(bool showOperationNote)
        {
            UInt16 AxisPnAddrBase = theAxisInfo.PnAddrBase;
            // With a base of 2000, the message lists Pn2000-Pn2999 and Pn3100-Pn3199. The sums use
            // int arithmetic, so they do not wrap at 65535.
            string pnAddressNote = GetUiText("AddCustomParam_PnAddrError") + ": " + "Pn" + AxisPnAddrBase.ToString() + "-Pn" + (999 + AxisPnAddrBase).ToString() + ", " + "Pn" + (1100 + AxisPnAddrBase).ToString() + "-Pn" + (1199 + AxisPnAddrBase).ToString();
            string operationMsg = "";

            string pnAddrText = textBox_PnAddress.Text;
            pnAddrText = pnAddrText.Trim();
            // Drops the two prefix characters that PnAddress_CheckFormat has already checked;
            // "Pn2005" gives "2005".
            string pnAddrOffsetText = pnAddrText.Substring(2, pnAddrText.Length - 2);
            UInt16 parsedValue = 0;
            // Fails for non-digits and for values above 65535, e.g. "Pn70000". Both cases get the
            // same range message.
            if (!UInt16.TryParse(pnAddrOffsetText, out parsedValue))
            {
                textBox_PnAddress.BackColor = warnColor;
                if (showOperationNote)
                {
                    // 操作提示： 参数编号Pnxxxx超出当前轴可用范围。
                    operationMsg = label_PnAddress.Text + "： " + pnAddressNote;
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }

            // Example with base 0: Pn500 and Pn1150 pass, while Pn1050 and Pn1200 fail.
            if (!PnAddrSupportCustom(parsedValue))
            {
                textBox_PnAddress.BackColor = warnColor;
                if (showOperationNote)
                {
                    // 操作提示： 参数编号Pnxxxx超出当前轴可用范围。
                    operationMsg = label_PnAddress.Text + "： " + pnAddressNote;
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }

            // Only a parsed, in-window address is stored, so a failed keystroke leaves the
            // previous valid address in the buffer.
            theParamInfoBuffer.Address = parsedValue;

            textBox_PnAddress.BackColor = normalColor;
            if (showOperationNote)
            {
                operationMsg = label_PnAddress.Text + "： " + GetUiText("AddCustomParam_DataApplied");
                ShowSuccessOperationNote(operationMsg);
            }
            return true;
        }

        /// <summary>
        /// Returns true when the address lies in base..base+999 or in base+1100..base+1199, bounds
        /// included, and false when no axis is attached. The comparisons are promoted to int, so
        /// adding to the base does not wrap.
        /// </summary>
        private bool PnAddrSupportCustom(UInt16 pnAddr)
        {
            if (theAxisInfo == null)
            {
                return false;
            }
            if (pnAddr < theAxisInfo.PnAddrBase || pnAddr > (999 + theAxisInfo.PnAddrBase))
            {
                // Reached only when the address lies outside the lower window. With base 100,
                // Pn1250 is tested against 1200..1299 and passes.
                return pnAddr >= (1100 + theAxisInfo.PnAddrBase) && pnAddr <= (1199 + theAxisInfo.PnAddrBase);
            }

            return true;
        }

        /// <summary>
        /// The format check runs first because the range step takes Substring(2) and relies on the
        /// text having at least three characters.
        /// </summary>
        private bool AddParameter_PnAddress_CheckAndUpdate(bool showOperationNote)
        {
            if(!PnAddress_CheckFormat(showOperationNote))
            {
                return false;
            }
            if(!PnAddress_CheckRangeAndUpdate(showOperationNote))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects an address already used by a standard drive parameter or by another custom
        /// parameter, including overlaps through two-register types. An existing DINT, UDINT or
        /// FLOAT at address-1 also occupies this address, and a new two-register parameter also
        /// needs address+1 to be free. It reads the buffer's Address and DataType, so the address
        /// and type checks must run first.
        /// </summary>
        private bool AddParameter_PnAddress_CheckCollision(bool showOperationNote)
        {
            // Without attached data, the address is refused silently: no colour change and no
            // message.
            if (theDrvInfo == null || theParamsData == null || theAxisInfo == null)
            {
                return false;
            }

            UInt16 AxisPnAddrBase = theAxisInfo.PnAddrBase;
            string pnAddressNote = GetUiText("AddCustomParam_PnAddrError") + ": " + "Pn" + AxisPnAddrBase.ToString() + "-Pn" + (999 + AxisPnAddrBase).ToString() + ", " + "Pn" + (1100 + AxisPnAddrBase).ToString() + "-Pn" + (1199 + AxisPnAddrBase).ToString();
            string operationMsg = "";

            IXRANEX.ProductInfo.Drive.PnInfo tmpPnInfo = null;

            UInt16 pnAddress = theParamInfoBuffer.Address;
            UInt32 pnDataType = theParamInfoBuffer.DataType;
            // Only the two-register types are tested here. The switch has no other cases, so
            // 16-bit types skip straight to the lookups.
            switch (pnDataType)
            {
                case CustomParamHelper.DINT_DATATYPE:
                case CustomParamHelper.UDINT_DATATYPE:
                case CustomParamHelper.FLOAT_DATATYPE:
                    {
                        // Example with base 0: a UDINT at Pn1199 would also need Pn1200, which
                        // exceeds 1199, so it is rejected. At Pn1198 it passes.
                        if (pnAddress + 1 > (1199 + theAxisInfo.PnAddrBase))
                        {
                            if (showOperationNote)
                            {
                                // 操作提示： 参数编号Pnxxxx超出当前轴可用范围。参数占用两个寄存器，没有超出主值。
                                operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                                ShowWarningOperationNote(operationMsg);
                            }
                            textBox_PnAddress.BackColor = warnColor;
                            return false;
                        }
                        else
                        {
                            break;
                        }
                    }
            }

            // A standard parameter already at this address rules it out, whatever its type.
            tmpPnInfo = theDrvInfo.PnInfoMgr.GetPnInfo(pnAddress);
            if (tmpPnInfo != null)
            {
                if (showOperationNote)
                {
                    // 操作提示： 参数编号Pnxxxx被占用，占用参数为标准参数。
                    operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                    ShowWarningOperationNote(operationMsg);
                }
                textBox_PnAddress.BackColor = warnColor;
                return false;
            }
            else
            {
                // The cast wraps to 65535 when pnAddress is 0. A standard 16-bit parameter at
                // address-1 does not overlap and falls through.
                tmpPnInfo = theDrvInfo.PnInfoMgr.GetPnInfo((UInt16)(pnAddress - 1));
                if (tmpPnInfo != null)
                {
                    switch (tmpPnInfo.DataType)
                    {
                        case CustomParamHelper.DINT_DATATYPE:
                        case CustomParamHelper.UDINT_DATATYPE:
                        case CustomParamHelper.FLOAT_DATATYPE:
                            {
                                if (showOperationNote)
                                {
                                    // 操作提示： 参数编号Pnxxxx被占用，占用参数为标准参数。
                                    operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                                    ShowWarningOperationNote(operationMsg);
                                }
                                textBox_PnAddress.BackColor = warnColor;
                                return false;
                            }
                    }
                }
                // Example: a new DINT at Pn300 is rejected if any standard parameter sits at
                // Pn301.
                switch (pnDataType)
                {
                    case CustomParamHelper.DINT_DATATYPE:
                    case CustomParamHelper.UDINT_DATATYPE:
                    case CustomParamHelper.FLOAT_DATATYPE:
                        {
                            tmpPnInfo = theDrvInfo.PnInfoMgr.GetPnInfo((UInt16)(pnAddress + 1));
                            if (tmpPnInfo != null)
                            {
                                if (showOperationNote)
                                {
                                    // 操作提示： 参数编号Pnxxxx被占用，占用参数为标准参数。
                                    operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                                    ShowWarningOperationNote(operationMsg);
                                }
                                textBox_PnAddress.BackColor = warnColor;
                                return false;
                            }
                            else
                            {
                                break;
                            }
                        }
                }

                CustomParamInfo customParamInfo = null;

                // Repeats the same three tests against the custom parameters already defined: one
                // at the same address, a two-register one just below, and, for a two-register new
                // parameter, anything just above.
                customParamInfo = theParamsData.GetCustomParamInfo(pnAddress);
                if(customParamInfo != null)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 参数编号Pnxxxx被占用，占用参数为自定义参数。
                        operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_PnAddress.BackColor = warnColor;
                    return false;
                }
                else
                {
                    customParamInfo = theParamsData.GetCustomParamInfo((UInt16)(pnAddress - 1));
                    if (customParamInfo != null)
                    {
                        switch (customParamInfo.DataType)
                        {
                            case CustomParamHelper.DINT_DATATYPE:
                            case CustomParamHelper.UDINT_DATATYPE:
                            case CustomParamHelper.FLOAT_DATATYPE:
                                {
                                    if (showOperationNote)
                                    {
                                        // 操作提示： 参数编号Pnxxxx被占用，占用参数为自定义参数。
                                        operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                                        ShowWarningOperationNote(operationMsg);
                                    }
                                    textBox_PnAddress.BackColor = warnColor;
                                    return false;
                                }
                        }
                    }
                    switch (pnDataType)
                    {
                        case CustomParamHelper.DINT_DATATYPE:
                        case CustomParamHelper.UDINT_DATATYPE:
                        case CustomParamHelper.FLOAT_DATATYPE:
                            {
                                customParamInfo = theParamsData.GetCustomParamInfo((UInt16)(pnAddress + 1));
                                if (customParamInfo != null)
                                {
                                    if (showOperationNote)
                                    {
                                        // 操作提示： 参数编号Pnxxxx被占用，占用参数为自定义参数。
                                        operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                                        ShowWarningOperationNote(operationMsg);
                                    }
                                    textBox_PnAddress.BackColor = warnColor;
                                    return false;
                                }
                                break;
                            }
                    }
                }
            }

            // All tests passed, so the field returns to the normal colour. No success message is
            // posted here; the next check in the button sequence posts its own.
            textBox_PnAddress.BackColor = normalColor;
            return true;
        }

        /// <summary>
        /// Same steps as the add-mode address check; only the collision test differs between the
        /// two modes.
        /// </summary>
        private bool ModifyParameter_PnAddress_CheckAndUpdate(bool showOperationNote)
        {
            if (!PnAddress_CheckFormat(showOperationNote))
            {
                return false;
            }
            if (!PnAddress_CheckRangeAndUpdate(showOperationNote))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the same tests as AddParameter_PnAddress_CheckCollision, but excuses each hit whose
        /// occupied address equals the address the parameter held when it was loaded. The edited
        /// parameter is therefore never blocked by its own old slot.
        /// </summary>
        private bool ModifyParameter_PnAddress_CheckCollision(bool showOperationNote)
        {
            if (theDrvInfo == null || theParamsData == null)
            {
                return false;
            }

            UInt16 AxisPnAddrBase = theAxisInfo.PnAddrBase;
            string pnAddressNote = GetUiText("AddCustomParam_PnAddrError") + ": " + "Pn" + AxisPnAddrBase.ToString() + "-Pn" + (999 + AxisPnAddrBase).ToString() + ", " + "Pn" + (1100 + AxisPnAddrBase).ToString() + "-Pn" + (1199 + AxisPnAddrBase).ToString();
            string operationMsg = "";

            IXRANEX.ProductInfo.Drive.PnInfo tmpPnInfo = null;
            CustomParamInfo tmpCusParamInfo = null;

            UInt16 pnAddress = theParamInfoBuffer.Address;
            UInt32 pnDataType = theParamInfoBuffer.DataType;
            // Address and type as passed to LoadParamInfo. In add mode they come from a freshly
            // constructed CustomParamInfo.
            UInt16 pnAddress_Previous = theParamInfoBuffer_Load.Address;
            UInt32 pnDataType_Previous = theParamInfoBuffer_Load.DataType;

            switch (pnDataType)
            {
                case CustomParamHelper.DINT_DATATYPE:
                case CustomParamHelper.UDINT_DATATYPE:
                case CustomParamHelper.FLOAT_DATATYPE:
                    {
                        // The second register must stay within the upper range derived from the
                        // axis base.
                        if (pnAddress + 1 > (1199 + theAxisInfo.PnAddrBase))
                        {
                            if (showOperationNote)
                            {
                                // 操作提示： 参数编号Pnxxxx超出当前轴可用范围。参数占用两个寄存器，没有超出主值。
                                operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                                ShowWarningOperationNote(operationMsg);
                            }
                            textBox_PnAddress.BackColor = warnColor;
                            return false;
                        }
                        break;
                    }
            }

            tmpPnInfo = theDrvInfo.PnInfoMgr.GetPnInfo(pnAddress);
            if (tmpPnInfo != null)
            {
                // Example: editing a parameter at Pn200 without moving it. A table entry at 200 is
                // allowed because 200 equals the previous address.
                if (pnAddress != pnAddress_Previous)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 参数编号Pnxxxx被占用，占用参数为标准参数。
                        operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_PnAddress.BackColor = warnColor;
                    return false;
                }
            }
            // The neighbour tests still run after the own-address test has been excused.
            tmpPnInfo = theDrvInfo.PnInfoMgr.GetPnInfo((UInt16)(pnAddress - 1));
            if (tmpPnInfo != null)
            {
                switch (tmpPnInfo.DataType)
                {
                    case CustomParamHelper.DINT_DATATYPE:
                    case CustomParamHelper.UDINT_DATATYPE:
                    case CustomParamHelper.FLOAT_DATATYPE:
                        {
                            // Example: a DINT loaded at Pn200 and moved to Pn201 finds an entry at
                            // 200. Since 200 equals the previous address, the move is allowed.
                            if (pnAddress - 1 != pnAddress_Previous)
                            {
                                if (showOperationNote)
                                {
                                    // 操作提示： 参数编号Pnxxxx被占用，占用参数为标准参数。
                                    operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                                    ShowWarningOperationNote(operationMsg);
                                }
                                textBox_PnAddress.BackColor = warnColor;
                                return false;
                            }
                            break;
                        }
                }
            }
            // For a two-register type, address+1 must be free unless it is the old address, e.g. a
            // DINT moved from Pn201 down to Pn200.
            switch (pnDataType)
            {
                case CustomParamHelper.DINT_DATATYPE:
                case CustomParamHelper.UDINT_DATATYPE:
                case CustomParamHelper.FLOAT_DATATYPE:
                    {
                        tmpPnInfo = theDrvInfo.PnInfoMgr.GetPnInfo((UInt16)(pnAddress + 1));
                        if (tmpPnInfo != null)
                        {
                            if (pnAddress + 1 != pnAddress_Previous)
                            {
                                if (showOperationNote)
                                {
                                    // 操作提示： 参数编号Pnxxxx被占用，占用参数为标准参数。
                                    operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                                    ShowWarningOperationNote(operationMsg);
                                }
                                textBox_PnAddress.BackColor = warnColor;
                                return false;
                            }
                        }
                        break;
                    }
            }

            // Same three tests against the custom parameter list. Comparing against
            // pnAddress_Previous keeps an entry at the old address from blocking the edit.
            tmpCusParamInfo = theParamsData.GetCustomParamInfo(pnAddress);
            if (tmpCusParamInfo != null)
            {
                if (pnAddress != pnAddress_Previous)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 参数编号Pnxxxx被占用，占用参数为自定义参数。
                        operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_PnAddress.BackColor = warnColor;
                    return false;
                }
            }
            tmpCusParamInfo = theParamsData.GetCustomParamInfo((UInt16)(pnAddress - 1));
            if (tmpCusParamInfo != null)
            {
                switch (tmpCusParamInfo.DataType)
                {
                    case CustomParamHelper.DINT_DATATYPE:
                    case CustomParamHelper.UDINT_DATATYPE:
                    case CustomParamHelper.FLOAT_DATATYPE:
                        {
                            if (pnAddress - 1 != pnAddress_Previous)
                            {
                                if (showOperationNote)
                                {
                                    // 操作提示： 参数编号Pnxxxx被占用，占用参数为自定义参数。
                                    operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                                    ShowWarningOperationNote(operationMsg);
                                }
                                textBox_PnAddress.BackColor = warnColor;
                                return false;
                            }
                            break;
                        }
                }
            }
            switch (pnDataType)
            {
                case CustomParamHelper.DINT_DATATYPE:
                case CustomParamHelper.UDINT_DATATYPE:
                case CustomParamHelper.FLOAT_DATATYPE:
                    {
                        tmpCusParamInfo = theParamsData.GetCustomParamInfo((UInt16)(pnAddress + 1));
                        if (tmpCusParamInfo != null)
                        {
                            if (pnAddress + 1 != pnAddress_Previous)
                            {
                                if (showOperationNote)
                                {
                                    // 操作提示： 参数编号Pnxxxx被占用，占用参数为自定义参数。
                                    operationMsg = label_PnAddress.Text + ": " + pnAddressNote;
                                    ShowWarningOperationNote(operationMsg);
                                }
                                textBox_PnAddress.BackColor = warnColor;
                                return false;
                            }
                        }
                        break;
                    }
            }

            // On success only the field colour is reset; the note label keeps whatever the last
            // check posted.
            textBox_PnAddress.BackColor = normalColor;
            return true;
        }

        /// <summary>
        /// Trims before testing, so a name made only of spaces fails, and the buffer keeps the
        /// trimmed text rather than the box text. The text box's MaxLength enforces the length cap,
        /// not this method.
        /// </summary>
        private bool ParamName_CheckAndUpdate(bool showOperationNote)
        {
            // 参数功能名称。
            //     必填项，且不超过64个字符。

            string operationMsg = "";

            string paramNameText = textBox_ParamName.Text;
            paramNameText = paramNameText.Trim();
            if (string.IsNullOrWhiteSpace(paramNameText))
            {
                textBox_ParamName.BackColor = warnColor;
                if (showOperationNote)
                {
                    // 操作提示： 参数名称未设置。
                    operationMsg = label_ParamName.Text + "： " + GetUiText("AddCustomParam_ParamNameNA");
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }
            else
            {
                theParamInfoBuffer.NameText = paramNameText;
                textBox_ParamName.BackColor = normalColor;
                if (showOperationNote)
                {
                    operationMsg = label_ParamName.Text + "： " + GetUiText("AddCustomParam_DataApplied");
                    ShowSuccessOperationNote(operationMsg);
                }
                return true;
            }
        }

        /// <summary>
        /// The combo box is a DropDownList, so SelectedItem is either null or one of the helper's
        /// texts. The text is mapped back to a type code, and this field is never coloured.
        /// </summary>
        private bool DataType_CheckAndUpdate(bool showOperationNote)
        {
            // 参数数据类型。
            //     必填项，且为下拉选择项。

            string operationMsg = "";

            if (comboBox_DataType.SelectedItem == null)
            {
                if (showOperationNote)
                {
                    // 操作提示： 数据类型未设置。
                    operationMsg = label_DataType.Text + "： " + GetUiText("AddCustomParam_DataTypeNA");
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }
            else
            {
                string dataTypeItemText = comboBox_DataType.SelectedItem.ToString();
                theParamInfoBuffer.DataType = CustomParamHelper.DataTypeItemValue(dataTypeItemText);
                if (showOperationNote)
                {
                    operationMsg = label_DataType.Text + "： " + GetUiText("AddCustomParam_DataApplied");
                    ShowSuccessOperationNote(operationMsg);
                }
                return true;
            }
        }

        /// <summary>
        /// An empty or blank box fails here. Anything else goes to ParamValue_CheckAndUpdate with
        /// this box, its label text for messages and the buffer's DefaultValue array.
        /// </summary>
        private bool DefaultValue_CheckAndUpdate(bool showOperationNote)
        {
            // 参数默认值。
            //     必填项，支持十进制/十六进制格式。
            // 有符号整型
            // 十进制表示：[+/-]dddddd，例如：+1234。
            // 十六进制表示：[0x|16#|H/h]hhh，例如：0x1234FFFF，16#1234FFFF，1234FFFFH。

            string operationMsg = "";

            string valueText = textBox_DefaultValue.Text;
            valueText = valueText.Trim();
            if (string.IsNullOrWhiteSpace(valueText))
            {
                textBox_DefaultValue.BackColor = Color.DarkOrange;
                if (showOperationNote)
                {
                    // 操作提示： 参数设置未输入。
                    operationMsg = label_DefaultValue.Text + "： " + GetUiText("AddCustomParam_ValueNA");
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }
            else
            {
                UInt32 valueFormat = 0;
                // ParamValue_CheckAndUpdate writes the bytes straight into
                // theParamInfoBuffer.DefaultValue and reports the notation used through
                // valueFormat.
                if (!ParamValue_CheckAndUpdate(textBox_DefaultValue, valueText, label_DefaultValue.Text, theParamInfoBuffer.DefaultValue, ref valueFormat, showOperationNote))
                {
                    return false;
                }
                // The format is stored only after a successful parse, so a failed edit leaves both
                // the old bytes and the old format in place.
                theParamInfoBuffer.DefaultValueFormat = valueFormat;
                return true;
            }
        }

        /// <summary>
        /// Same steps as the default value, targeting MinValue and MinValueFormat.
        /// </summary>
        private bool MinValue_CheckAndUpdate(bool showOperationNote)
        {
            // 参数最小值。
            //     必填项，支持十进制/十六进制格式。
            // 有符号整型
            // 十进制表示：[+/-]dddddd，例如：+1234。
            // 十六进制表示：[0x|16#|H/h]hhh，例如：0x1234FFFF，16#1234FFFF，1234FFFFH。

            string operationMsg = "";

            string valueText = textBox_MinValue.Text;
            valueText = valueText.Trim();
            if (string.IsNullOrWhiteSpace(valueText))
            {
                textBox_MinValue.BackColor = Color.DarkOrange;
                if (showOperationNote)
                {
                    // 操作提示： 参数设置未输入。
                    operationMsg = label_MinValue.Text + "： " + GetUiText("AddCustomParam_ValueNA");
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }
            else
            {
                UInt32 valueFormat = 0;
                if (!ParamValue_CheckAndUpdate(textBox_MinValue, valueText, label_MinValue.Text, theParamInfoBuffer.MinValue, ref valueFormat, showOperationNote))
                {
                    return false;
                }
                theParamInfoBuffer.MinValueFormat = valueFormat;
                return true;
            }
        }

        /// <summary>
        /// Same steps, targeting MaxValue and MaxValueFormat.
        /// </summary>
        private bool MaxValue_CheckAndUpdate(bool showOperationNote)
        {
            // 参数最大值。
            //     必填项，支持十进制/十六进制格式。
            // 有符号整型
            // 十进制表示：[+/-]dddddd，例如：+1234。
            // 十六进制表示：[0x|16#|H/h]hhh，例如：0x1234FFFF，16#1234FFFF，1234FFFFH。

            string operationMsg = "";

            string valueText = textBox_MaxValue.Text;
            valueText = valueText.Trim();
            if (string.IsNullOrWhiteSpace(valueText))
            {
                textBox_MaxValue.BackColor = Color.DarkOrange;
                if (showOperationNote)
                {
                    // 操作提示： 参数设置未输入。
                    operationMsg = label_MaxValue.Text + "： " + GetUiText("AddCustomParam_ValueNA");
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }
            else
            {
                UInt32 valueFormat = 0;
                if (!ParamValue_CheckAndUpdate(textBox_MaxValue, valueText, label_MaxValue.Text, theParamInfoBuffer.MaxValue, ref valueFormat, showOperationNote))
                {
                    return false;
                }
                theParamInfoBuffer.MaxValueFormat = valueFormat;
                return true;
            }
        }

        /// <summary>
        /// 多参数统一验证。
        /// </summary>
        /// <param name="valueText">参数值字符串。</param>
        /// <param name="valueBuffer">参数值缓存区。</param>
        /// <param name="valueFormat">参数输入格式。</param>
        /// <param name="showOperationNote">是否显示错误提示。</param>
        /// <returns>校验成功返回 true，校验失败返回 false。</returns>
        private bool ParamValue_CheckAndUpdate(TextBox textBox, string valueText, string valueName, byte[] valueBuffer, ref UInt32 valueFormat, bool showOperationNote)
        {
            string operationMsg = "";

            // The parser is chosen by theParamInfoBuffer.DataType, so the type must be stored
            // before values are checked. 16-bit types accept decimal and the three hex notations
            // and write two bytes. 32-bit integer types do the same with four bytes. FLOAT accepts
            // decimal only and writes four bytes. The bytes are in BitConverter's machine order,
            // which is the order ParamValueRelation_CheckAndUpdate reads them back in. Decimal
            // input sets BINARY_FORMAT and hex input sets HEX_FORMAT.
            if (theParamInfoBuffer.DataType == CustomParamHelper.USIGNED_DATATYPE)
            {
                if (Regex.IsMatch(valueText, regex_integer_pattern))
                {
                    UInt16 parsedValue = 0;
                    // Default integer parsing is used, so "+5" is accepted while "-1" and "65536"
                    // fail even though they matched the pattern.
                    if (!UInt16.TryParse(valueText, out parsedValue))
                    {
                        textBox.BackColor = Color.DarkOrange;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError");
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                    else
                    {
                        valueFormat = CustomParamHelper.BINARY_FORMAT;
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        // Only the first two bytes of the target array are overwritten; any later
                        // bytes keep their old contents.
                        Array.Copy(tmpBytes, valueBuffer, 2);
                        textBox.BackColor = Color.White;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                }
                else if (Regex.IsMatch(valueText, regex_0x_hex_pattern))
                {
                    // Strips "0x"; "0x00FF" leaves "00FF", which is 255.
                    string parsedValueText = valueText.Substring(2, valueText.Length - 2);
                    try
                    {
                        // Convert.ToUInt16 with base 16 throws on overflow, e.g. for "10000". The
                        // catch turns that into a warning that carries the exception message.
                        UInt16 parsedValue = Convert.ToUInt16(parsedValueText, 16);
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 2);
                        valueFormat = CustomParamHelper.HEX_FORMAT;
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                    catch(Exception deter)
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError") + "-" + deter.Message;
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                }
                else if (Regex.IsMatch(valueText, regex_16_hex_pattern))
                {
                    // Strips "16#"; "16#FF" leaves "FF", which is 255.
                    string parsedValueText = valueText.Substring(3, valueText.Length - 3);
                    try
                    {
                        UInt16 parsedValue = Convert.ToUInt16(parsedValueText, 16);
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 2);
                        valueFormat = CustomParamHelper.HEX_FORMAT;
                        textBox.BackColor = Color.White;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                    catch (Exception deter)
                    {
                        textBox.BackColor = Color.DarkOrange;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError") + "-" + deter.Message;
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                }
                else if (Regex.IsMatch(valueText, regex_hex_H_pattern) || Regex.IsMatch(valueText, regex_hex_h_pattern))
                {
                    // Strips the trailing H or h; "ABCDH" leaves "ABCD", which is 43981.
                    string parsedValueText = valueText.Substring(0, valueText.Length - 1);
                    try
                    {
                        UInt16 parsedValue = Convert.ToUInt16(parsedValueText, 16);
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 2);
                        valueFormat = CustomParamHelper.HEX_FORMAT;
                        textBox.BackColor = Color.White;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                    catch (Exception deter)
                    {
                        textBox.BackColor = Color.DarkOrange;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError") + "-" + deter.Message;
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                }
                else
                {
                    // Input that matches no notation, e.g. "12.5" or "0X10", fails for the
                    // unsigned 16-bit type.
                    textBox.BackColor = Color.DarkOrange;
                    if (showOperationNote)
                    {
                        // 操作提示： 数据输入错误，请输入正确数据。
                        operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    return false;
                }
            }
            else if (theParamInfoBuffer.DataType == CustomParamHelper.SIGNED_DATATYPE)
            {
                // Signed 16-bit decimal range is -32768..32767. "32768" matches the pattern but
                // fails TryParse.
                if (Regex.IsMatch(valueText, regex_integer_pattern))
                {
                    Int16 parsedValue = 0;
                    if (!Int16.TryParse(valueText, out parsedValue))
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError");
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                    else
                    {
                        valueFormat = CustomParamHelper.BINARY_FORMAT;
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 2);
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                }
                else if (Regex.IsMatch(valueText, regex_0x_hex_pattern))
                {
                    string parsedValueText = valueText.Substring(2, valueText.Length - 2);
                    try
                    {
                        // Hex text is read as a 16-bit two's-complement pattern, so "FFFF" gives
                        // -1 and "8000" gives -32768. A value too wide for 16 bits, such as
                        // "10000", throws and is caught.
                        Int16 parsedValue = Convert.ToInt16(parsedValueText, 16);
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 2);
                        valueFormat = CustomParamHelper.HEX_FORMAT;
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                    catch (Exception deter)
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError") + "-" + deter.Message;
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                }
                else if (Regex.IsMatch(valueText, regex_16_hex_pattern))
                {
                    string parsedValueText = valueText.Substring(3, valueText.Length - 3);
                    try
                    {
                        Int16 parsedValue = Convert.ToInt16(parsedValueText, 16);
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 2);
                        valueFormat = CustomParamHelper.HEX_FORMAT;
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                    catch (Exception deter)
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError") + "-" + deter.Message;
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                }
                else if (Regex.IsMatch(valueText, regex_hex_H_pattern) || Regex.IsMatch(valueText, regex_hex_h_pattern))
                {
                    string parsedValueText = valueText.Substring(0, valueText.Length - 1);
                    try
                    {
                        Int16 parsedValue = Convert.ToInt16(parsedValueText, 16);
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 2);
                        valueFormat = CustomParamHelper.HEX_FORMAT;
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                    catch (Exception deter)
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError") + "-" + deter.Message;
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                }
                else
                {
                    // Fallback for the signed type when no notation matches.
                    textBox.BackColor = warnColor;
                    if (showOperationNote)
                    {
                        // 操作提示： 数据输入错误，请输入正确数据。
                        operationMsg = valueName + "： " + GetUiText("");
                        ShowWarningOperationNote(operationMsg);
                    }
                    return false;
                }
            }
            else if (theParamInfoBuffer.DataType == CustomParamHelper.UDINT_DATATYPE)
            {
                // Unsigned 32-bit takes the same notations and writes four bytes; the decimal
                // range is 0..4294967295.
                if (Regex.IsMatch(valueText, regex_integer_pattern))
                {
                    UInt32 parsedValue = 0;
                    if (!UInt32.TryParse(valueText, out parsedValue))
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError");
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                    else
                    {
                        valueFormat = CustomParamHelper.BINARY_FORMAT;
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 4);
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                }
                else if (Regex.IsMatch(valueText, regex_0x_hex_pattern))
                {
                    string parsedValueText = valueText.Substring(2, valueText.Length - 2);
                    try
                    {
                        // "0xFFFFFFFF" gives 4294967295, and a value too wide for 32 bits throws
                        // and is caught.
                        UInt32 parsedValue = Convert.ToUInt32(parsedValueText, 16);
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 4);
                        valueFormat = CustomParamHelper.HEX_FORMAT;
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                    catch (Exception deter)
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError") + "-" + deter.Message;
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                }
                else if (Regex.IsMatch(valueText, regex_16_hex_pattern))
                {
                    string parsedValueText = valueText.Substring(3, valueText.Length - 3);
                    try
                    {
                        UInt32 parsedValue = Convert.ToUInt32(parsedValueText, 16);
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 4);
                        valueFormat = CustomParamHelper.HEX_FORMAT;
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                    catch (Exception deter)
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError") + "-" + deter.Message;
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                }
                else if (Regex.IsMatch(valueText, regex_hex_H_pattern) || Regex.IsMatch(valueText, regex_hex_h_pattern))
                {
                    string parsedValueText = valueText.Substring(0, valueText.Length - 1);
                    try
                    {
                        UInt32 parsedValue = Convert.ToUInt32(parsedValueText, 16);
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 4);
                        valueFormat = CustomParamHelper.HEX_FORMAT;
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                    catch (Exception deter)
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError") + "-" + deter.Message;
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                }
                else
                {
                    textBox.BackColor = warnColor;
                    if (showOperationNote)
                    {
                        // 操作提示： 数据输入错误，请输入正确数据。
                        operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    return false;
                }
            }
            else if (theParamInfoBuffer.DataType == CustomParamHelper.DINT_DATATYPE)
            {
                // Signed 32-bit decimal range is -2147483648..2147483647.
                if (Regex.IsMatch(valueText, regex_integer_pattern))
                {
                    Int32 parsedValue = 0;
                    if (!Int32.TryParse(valueText, out parsedValue))
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError");
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                    else
                    {
                        valueFormat = CustomParamHelper.BINARY_FORMAT;
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 4);
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                }
                else if (Regex.IsMatch(valueText, regex_0x_hex_pattern))
                {
                    string parsedValueText = valueText.Substring(2, valueText.Length - 2);
                    try
                    {
                        // As with Int16, hex is read as a bit pattern: "FFFFFFFF" gives -1 and
                        // "80000000" gives -2147483648.
                        Int32 parsedValue = Convert.ToInt32(parsedValueText, 16);
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 4);
                        valueFormat = CustomParamHelper.HEX_FORMAT;
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                    catch (Exception deter)
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError") + "-" + deter.Message;
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                }
                else if (Regex.IsMatch(valueText, regex_16_hex_pattern))
                {
                    string parsedValueText = valueText.Substring(3, valueText.Length - 3);
                    try
                    {
                        Int32 parsedValue = Convert.ToInt32(parsedValueText, 16);
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 4);
                        valueFormat = CustomParamHelper.HEX_FORMAT;
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                    catch (Exception deter)
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError") + "-" + deter.Message;
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                }
                else if (Regex.IsMatch(valueText, regex_hex_H_pattern) || Regex.IsMatch(valueText, regex_hex_h_pattern))
                {
                    string parsedValueText = valueText.Substring(0, valueText.Length - 1);
                    try
                    {
                        Int32 parsedValue = Convert.ToInt32(parsedValueText, 16);
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 4);
                        valueFormat = CustomParamHelper.HEX_FORMAT;
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                    catch (Exception deter)
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError") + "-" + deter.Message;
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                }
                else
                {
                    textBox.BackColor = warnColor;
                    if (showOperationNote)
                    {
                        // 操作提示： 数据输入错误，请输入正确数据。
                        operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    return false;
                }
            }
            else if (theParamInfoBuffer.DataType == CustomParamHelper.FLOAT_DATATYPE)
            {
                // FLOAT accepts only the decimal pattern, and the invariant culture is used; hex
                // notations fall to the else branch.
                if (Regex.IsMatch(valueText, regex_float_pattern))
                {
                    Single parsedValue = 0;
                    // Parsed with the invariant culture, so '.' is always the decimal separator.
                    if (!Single.TryParse(valueText, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedValue))
                    {
                        textBox.BackColor = warnColor;
                        if (showOperationNote)
                        {
                            // 操作提示： 数据输入错误，请输入正确数据。
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError");
                            ShowWarningOperationNote(operationMsg);
                        }
                        return false;
                    }
                    else
                    {
                        // Stored as the four bytes of an IEEE single, so a value such as 0.1 is
                        // kept at single precision.
                        valueFormat = CustomParamHelper.BINARY_FORMAT;
                        byte[] tmpBytes = BitConverter.GetBytes(parsedValue);
                        Array.Copy(tmpBytes, valueBuffer, 4);
                        textBox.BackColor = normalColor;
                        if (showOperationNote)
                        {
                            operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataApplied");
                            ShowSuccessOperationNote(operationMsg);
                        }
                        return true;
                    }
                }
                else
                {
                    textBox.BackColor = warnColor;
                    if (showOperationNote)
                    {
                        // 操作提示： 数据输入错误，请输入正确数据。
                        operationMsg = valueName + "： " + GetUiText("AddCustomParam_ValueInputError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    return false;
                }
            }
            else
            {
                // A type code matching none of the five branches: the message reports the data
                // type as not set.
                textBox.BackColor = warnColor;
                if (showOperationNote)
                {
                    // 操作提示： 数据类型未设置。
                    operationMsg = valueName + "： " + GetUiText("AddCustomParam_DataTypeNA");
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the three stored values back as the current type and requires min &lt;= max and
        /// min &lt;= default &lt;= max. The tests run in that order, stop at the first failure and
        /// colour only the two boxes involved. Success resets all three boxes but posts no message.
        /// Because the buffer is used, a box whose latest text failed to parse is compared by its
        /// last good value.
        /// </summary>
        private bool ParamValueRelation_CheckAndUpdate(bool showOperationNote)
        {
            string operationMsg = "";

            if (theParamInfoBuffer.DataType == CustomParamHelper.USIGNED_DATATYPE)
            {
                UInt16 defaultValue = BitConverter.ToUInt16(theParamInfoBuffer.DefaultValue, 0);
                UInt16 minValue = BitConverter.ToUInt16(theParamInfoBuffer.MinValue, 0);
                UInt16 maxValue = BitConverter.ToUInt16(theParamInfoBuffer.MaxValue, 0);
                // Example: min 10 and max 5 fail here before the default is looked at.
                if (minValue > maxValue)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_MinMaxValueError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_MinValue.BackColor = warnColor;
                    textBox_MaxValue.BackColor = warnColor;
                    return false;
                }
                else if (defaultValue < minValue)
                {
                    // Example: min 10, max 100 and default 5 fail here, colouring the default and
                    // minimum boxes.
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_DefaultValueRangeError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_DefaultValue.BackColor = warnColor;
                    textBox_MinValue.BackColor = warnColor;
                    return false;
                }
                else if (defaultValue > maxValue)
                {
                    // Example: min 0, max 100 and default 150 pass the earlier tests and fail
                    // here, colouring the default and maximum boxes.
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_DefaultValueRangeError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_DefaultValue.BackColor = warnColor;
                    textBox_MaxValue.BackColor = warnColor;
                    return false;
                }
                else
                {
                    // All three boxes are cleared together, which also removes orange left by an
                    // earlier relation failure on a box that was not retyped.
                    textBox_DefaultValue.BackColor = normalColor;
                    textBox_MinValue.BackColor = normalColor;
                    textBox_MaxValue.BackColor = normalColor;
                    return true;
                }
            }
            else if (theParamInfoBuffer.DataType == CustomParamHelper.SIGNED_DATATYPE)
            {
                // Same tests on signed 16-bit values. The bytes 0xFF 0xFF mean -1 here but 65535
                // in the unsigned branch, which is why the type decides the comparison.
                Int16 defaultValue = BitConverter.ToInt16(theParamInfoBuffer.DefaultValue, 0);
                Int16 minValue = BitConverter.ToInt16(theParamInfoBuffer.MinValue, 0);
                Int16 maxValue = BitConverter.ToInt16(theParamInfoBuffer.MaxValue, 0);
                if (minValue > maxValue)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_MinMaxValueError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_MinValue.BackColor = warnColor;
                    textBox_MaxValue.BackColor = warnColor;
                    return false;
                }
                else if (defaultValue < minValue)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_DefaultValueRangeError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_DefaultValue.BackColor = warnColor;
                    textBox_MinValue.BackColor = warnColor;
                    return false;
                }
                else if (defaultValue > maxValue)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_DefaultValueRangeError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_DefaultValue.BackColor = warnColor;
                    textBox_MaxValue.BackColor = warnColor;
                    return false;
                }
                else
                {
                    textBox_DefaultValue.BackColor = normalColor;
                    textBox_MinValue.BackColor = normalColor;
                    textBox_MaxValue.BackColor = normalColor;
                    return true;
                }
            }
            else if (theParamInfoBuffer.DataType == CustomParamHelper.UDINT_DATATYPE)
            {
                // Same tests on unsigned 32-bit values read from four bytes.
                UInt32 defaultValue = BitConverter.ToUInt32(theParamInfoBuffer.DefaultValue, 0);
                UInt32 minValue = BitConverter.ToUInt32(theParamInfoBuffer.MinValue, 0);
                UInt32 maxValue = BitConverter.ToUInt32(theParamInfoBuffer.MaxValue, 0);
                if (minValue > maxValue)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_MinMaxValueError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_MinValue.BackColor = warnColor;
                    textBox_MaxValue.BackColor = warnColor;
                    return false;
                }
                else if (defaultValue < minValue)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_DefaultValueRangeError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_DefaultValue.BackColor = warnColor;
                    textBox_MinValue.BackColor = warnColor;
                    return false;
                }
                else if (defaultValue > maxValue)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_DefaultValueRangeError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_DefaultValue.BackColor = warnColor;
                    textBox_MaxValue.BackColor = warnColor;
                    return false;
                }
                else
                {
                    textBox_DefaultValue.BackColor = normalColor;
                    textBox_MinValue.BackColor = normalColor;
                    textBox_MaxValue.BackColor = normalColor;
                    return true;
                }
            }
            else if (theParamInfoBuffer.DataType == CustomParamHelper.DINT_DATATYPE)
            {
                // Same tests on signed 32-bit values.
                Int32 defaultValue = BitConverter.ToInt32(theParamInfoBuffer.DefaultValue, 0);
                Int32 minValue = BitConverter.ToInt32(theParamInfoBuffer.MinValue, 0);
                Int32 maxValue = BitConverter.ToInt32(theParamInfoBuffer.MaxValue, 0);
                if (minValue > maxValue)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_MinMaxValueError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_MinValue.BackColor = warnColor;
                    textBox_MaxValue.BackColor = warnColor;
                    return false;
                }
                else if (defaultValue < minValue)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_DefaultValueRangeError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_DefaultValue.BackColor = warnColor;
                    textBox_MinValue.BackColor = warnColor;
                    return false;
                }
                else if (defaultValue > maxValue)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_DefaultValueRangeError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_DefaultValue.BackColor = warnColor;
                    textBox_MaxValue.BackColor = warnColor;
                    return false;
                }
                else
                {
                    textBox_DefaultValue.BackColor = normalColor;
                    textBox_MinValue.BackColor = normalColor;
                    textBox_MaxValue.BackColor = normalColor;
                    return true;
                }
            }
            else if (theParamInfoBuffer.DataType == CustomParamHelper.FLOAT_DATATYPE)
            {
                // Same tests on single-precision values.
                Single defaultValue = BitConverter.ToSingle(theParamInfoBuffer.DefaultValue, 0);
                Single minValue = BitConverter.ToSingle(theParamInfoBuffer.MinValue, 0);
                Single maxValue = BitConverter.ToSingle(theParamInfoBuffer.MaxValue, 0);
                if (minValue > maxValue)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_MinMaxValueError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_MinValue.BackColor = warnColor;
                    textBox_MaxValue.BackColor = warnColor;
                    return false;
                }
                else if (defaultValue < minValue)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_DefaultValueRangeError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_DefaultValue.BackColor = warnColor;
                    textBox_MinValue.BackColor = warnColor;
                    return false;
                }
                else if (defaultValue > maxValue)
                {
                    if (showOperationNote)
                    {
                        // 操作提示： 当前输入数据违反了参数约束。
                        operationMsg = GetUiText("AddCustomParam_DefaultValueRangeError");
                        ShowWarningOperationNote(operationMsg);
                    }
                    textBox_DefaultValue.BackColor = warnColor;
                    textBox_MaxValue.BackColor = warnColor;
                    return false;
                }
                else
                {
                    textBox_DefaultValue.BackColor = normalColor;
                    textBox_MinValue.BackColor = normalColor;
                    textBox_MaxValue.BackColor = normalColor;
                    return true;
                }
            }
            else
            {
                // Unknown type code: no box colour changes, only the message.
                if (showOperationNote)
                {
                    // 操作提示： 数据类型未设置。
                    operationMsg = GetUiText("AddCustomParam_DataTypeNA");
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }
        }

        /// <summary>
        /// Never fails. The trimmed text, possibly empty, is stored, and the text box's MaxLength
        /// applies the length cap.
        /// </summary>
        private bool ParamUnit_CheckAndUpdate(bool showOperationNote)
        {
            // 参数单位。
            //     选填项，最大支持32个字符。

         
            string operationMsg = "";

            string paramUnitText = textBox_ParamUnit.Text;
            paramUnitText = paramUnitText.Trim();
            theParamInfoBuffer.UnitText = paramUnitText;

            if (showOperationNote)
            {
                operationMsg = label_ParamUnit.Text + "： " + GetUiText("AddCustomParam_DataApplied");
                ShowSuccessOperationNote(operationMsg);
            }
            return true;
        }

        /// <summary>
        /// Maps the selected text back to a code with AttributeItemValue and stores it as
        /// EffectiveTime. It fails only when nothing is selected, and it sets no field colour.
        /// </summary>
        private bool ParamAttribute_CheckAndUpdate(bool showOperationNote)
        {
            // 参数属性。
            //     必填项，且为下拉选择项！！！。

            string operationMsg = "";

            if (comboBox_ParamAttribute.SelectedItem == null)
            {
                if (showOperationNote)
                {
                    // 操作提示： 参数属性未设置。
                    operationMsg = label_ParamAttribute.Text + "：" + GetUiText("AddCustomParam_ParamAttributeNA");
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }
            else
            {
                string attrTxt = comboBox_ParamAttribute.SelectedItem.ToString();
                theParamInfoBuffer.EffectiveTime = CustomParamHelper.AttributeItemValue(attrTxt);
                if (showOperationNote)
                {
                    operationMsg = label_ParamAttribute.Text + "： " + GetUiText("AddCustomParam_DataApplied");
                    ShowSuccessOperationNote(operationMsg);
                }
                return true;
            }
        }

        /// <summary>
        /// Copies all three check boxes into the buffer every time, whichever one changed.
        /// paramName only prefixes the success message: it is a check box text from the change
        /// handlers, or "P/S/T" from the main button.
        /// </summary>
        private bool PST_CheckAndUpdate(string paramName, bool showOperationNote)
        {
            // P-S-T三种工作模式下的有效性情况。
            //     必填项，至少一种模式有效。

            string operationMsg = "";

            theParamInfoBuffer.P = (checkBox_PMode.Checked) ? true : false;
            theParamInfoBuffer.S = (checkBox_SMode.Checked) ? true : false;
            theParamInfoBuffer.T = (checkBox_TMode.Checked) ? true : false;
            if ((theParamInfoBuffer.P == false) &&
                (theParamInfoBuffer.S == false) &&
                (theParamInfoBuffer.T == false))
            {
                // The warning leaves the check boxes uncoloured.
                if (showOperationNote)
                {
                    operationMsg = GetUiText("AddCustomParam_PSTNaError");
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }
            else
            {
                if (showOperationNote)
                {
                    operationMsg = paramName + "：" + GetUiText("AddCustomParam_DataApplied");
                    ShowSuccessOperationNote(operationMsg);
                }
                return true;
            }
        }

        /// <summary>
        /// Trims before testing and storing, and blank text turns the box orange. The rich text
        /// box's MaxLength applies the length cap, not this method.
        /// </summary>
        private bool ParamNote_CheckAndUpdate(bool showOperationNote)
        {
            // 参数说明。
            //     必填项，最大支持256个字符。  

            string operationMsg = "";

            string paramNoteText = richTextBox_ParamNote.Text;
            paramNoteText = paramNoteText.Trim();
            if (string.IsNullOrWhiteSpace(paramNoteText))
            {
                richTextBox_ParamNote.BackColor = warnColor;
                if (showOperationNote)
                {
                    // 操作提示： 参数说明未输入。
                    operationMsg = label_ParamNote.Text + "：" + GetUiText("AddCustomParam_ParamNoteNA");
                    ShowWarningOperationNote(operationMsg);
                }
                return false;
            }
            else
            {
                theParamInfoBuffer.NoteText = paramNoteText;
                richTextBox_ParamNote.BackColor = normalColor;
                if (showOperationNote)
                {
                    operationMsg = label_ParamNote.Text + "： " + GetUiText("AddCustomParam_DataApplied");
                    ShowSuccessOperationNote(operationMsg);
                }
                return true;
            }
        }

        /// <summary>
        /// Stores the axis, drive info and custom-parameter data used by the range and collision
        /// checks, and shows the allowed address windows in the note label. axisInfo is
        /// dereferenced here, so it must not be null.
        /// </summary>
        public void Attach(IXRANEX.ProductInfo.Drive.DriveInfo drvInfo, ParamEditorDataX data, AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;
            theDrvInfo = drvInfo;
            theParamsData = data;

            UInt16 AxisPnAddrBase = axisInfo.PnAddrBase;
            // With a base of 0, the label shows the range text followed by "Pn0-Pn999,
            // Pn1100-Pn1199".
            label_OperationNote.Text = GetUiText("AddCustomParam_PnAddrRange") + ": " + "Pn" + AxisPnAddrBase.ToString() + "-Pn" + (999 + AxisPnAddrBase).ToString() + ", " + "Pn" + (1100 + AxisPnAddrBase).ToString() + "-Pn" + (1199 + AxisPnAddrBase).ToString();
        }

        /// <summary>
        /// Routes address edits and the main button to the add-mode checks, which reject any
        /// occupied slot, and sets the title and button text for adding.
        /// </summary>
        public void SetAddMode()
        {
            workmode = 0;
            this.Text = GetUiText("AddCustomParam_Title");
            button_AddParameter.Text = GetUiText("AddCustomParam_AddParameter");
        }

        /// <summary>
        /// Routes address edits and the main button to the edit-mode checks, which compare against
        /// theParamInfoBuffer_Load. Their result therefore depends on what LoadParamInfo stored
        /// there.
        /// </summary>
        public void SetModifyMode()
        {
            workmode = 1;
            this.Text = GetUiText("ModifyCustomParam_Title");
            button_AddParameter.Text = GetUiText("AddCustomParam_ModifyParameter");
        }

        /// <summary>
        /// Copies the working buffer into the caller's object via CopyTo. The buffer holds the last
        /// value of each field that passed its check.
        /// </summary>
        public void GetNewParamInfo(CustomParamInfo paramInfo)
        {
            if (theParamInfoBuffer != null)
            {
                theParamInfoBuffer.CopyTo(paramInfo);
            }
        }

        /// <summary>
        /// Ignores null. Otherwise copies the parameter into both the working buffer and the
        /// snapshot, then fills the controls. Any box whose text changes fires its handler, which
        /// re-parses that field back into the working buffer under the current workmode.
        /// </summary>
        public void LoadParamInfo(CustomParamInfo paramInfo)
        {
            if (paramInfo != null)
            {
                // The type is in the buffer before ShowParamInfo sets the value boxes, so their
                // handlers parse the values as the loaded type.
                paramInfo.CopyTo(theParamInfoBuffer);
                paramInfo.CopyTo(theParamInfoBuffer_Load);
                ShowParamInfo(theParamInfoBuffer);
            }
        }

        /// <summary>
        /// Copies the snapshot taken by LoadParamInfo; before any load it holds a freshly
        /// constructed CustomParamInfo.
        /// </summary>
        public void GetOldParamInfo(CustomParamInfo paramInfo)
        {
            if (theParamInfoBuffer_Load != null)
            {
                theParamInfoBuffer_Load.CopyTo(paramInfo);
            }
        }

        /// <summary>
        /// Writes each field of paramInfo into its control through CustomParamHelper's text
        /// conversions. Each drop-down falls back to its first item when the helper's text is not
        /// in the list.
        /// </summary>
        private void ShowParamInfo(CustomParamInfo paramInfo)
        {
            // 显示参数地址。
            textBox_PnAddress.Text = CustomParamHelper.PnNameText(paramInfo.Address);

            // 显示参数名称。
            if (string.IsNullOrWhiteSpace(paramInfo.NameText))
            {
                textBox_ParamName.Text = "";
            }
            else
            {
                textBox_ParamName.Text = paramInfo.NameText;
            }

            // 显示参数数据类型。
            string dataTypeText = CustomParamHelper.DataTypeItemText(paramInfo.DataType);
            // Setting SelectedItem from code does not raise SelectionChangeCommitted, so the
            // stored type is not re-read from the combo here.
            if (comboBox_DataType.Items.Contains(dataTypeText))
            {
                comboBox_DataType.SelectedItem = dataTypeText;
            }
            else
            {
                // Falls back to the first item in the list; this does not change the buffer's
                // DataType.
                comboBox_DataType.SelectedIndex = 0;
            }

            // 显示参数默认值。
            textBox_DefaultValue.Text = CustomParamHelper.ParamValueText(paramInfo.DefaultValue, paramInfo.DataType, paramInfo.DefaultValueFormat);

            // 显示参数最小值。
            textBox_MinValue.Text = CustomParamHelper.ParamValueText(paramInfo.MinValue, paramInfo.DataType, paramInfo.MinValueFormat);
           
            // 显示参数最大值。
            textBox_MaxValue.Text = CustomParamHelper.ParamValueText(paramInfo.MaxValue, paramInfo.DataType, paramInfo.MaxValueFormat);
            
            // 显示参数单位。
            if (string.IsNullOrWhiteSpace(paramInfo.UnitText))
            {
                textBox_ParamUnit.Text = "";
            }
            else
            {
                textBox_ParamUnit.Text = paramInfo.UnitText;
            }

            // 显示参数属性。
            string attrTxt = CustomParamHelper.AttributeItemText(paramInfo.EffectiveTime);
            if (comboBox_ParamAttribute.Items.Contains(attrTxt))
            {
                comboBox_ParamAttribute.SelectedItem = attrTxt;
            }
            else
            {
                comboBox_ParamAttribute.SelectedIndex = 0;
            }

            // 显示P-S-T工作模式下的有效性情况。
            checkBox_PMode.Checked = paramInfo.P;
            // Each check box raises CheckedChanged only if its state actually changes. Once
            // handlers are subscribed, each such change reruns the three-flag check.
            checkBox_SMode.Checked = paramInfo.S;
            checkBox_TMode.Checked = paramInfo.T;
            
            // 显示参数说明。
            richTextBox_ParamNote.Clear();
            if (!string.IsNullOrWhiteSpace(paramInfo.NoteText))
            {
                // The note is split at '\n' and the pieces are appended back to back, so the '\n'
                // characters themselves are not written into the box.
                string[] noteLines = paramInfo.NoteText.Split(new char[] { '\n'});
                if (noteLines != null)
                {
                    if (noteLines.Length > 0)
                    {
                        foreach(var noteLine in noteLines)
                        {
                            richTextBox_ParamNote.AppendText(noteLine);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Plain style that blends the note label into the form background.
        /// </summary>
        private void ShowNormalOperationNote(string message)
        {
            label_OperationNote.Text = message;
            label_OperationNote.BackColor = this.BackColor;
            label_OperationNote.ForeColor = Color.Black;
        }

        /// <summary>
        /// Orange background with white text, used both for a failed check and for a field that is
        /// merely empty.
        /// </summary>
        private void ShowWarningOperationNote(string message)
        {
            label_OperationNote.Text = message;
            label_OperationNote.BackColor = warnColor;
            label_OperationNote.ForeColor = Color.White;
        }

        /// <summary>
        /// Red-background variant of the note style.
        /// </summary>
        private void ShowErrorOperationNote(string message)
        {
            label_OperationNote.Text = message;
            label_OperationNote.BackColor = errorColor;
            label_OperationNote.ForeColor = Color.White;
        }

        /// <summary>
        /// Green background with white text. Every passing check with messages on calls this, so
        /// the last check to run decides what is shown.
        /// </summary>
        private void ShowSuccessOperationNote(string message)
        {
            label_OperationNote.Text = message;
            label_OperationNote.BackColor = successColor;
            label_OperationNote.ForeColor = Color.White;
        }

        /// <summary>
        /// Every visible text is looked up by key through LanguageManager.GetCommonString, so
        /// changing a key here changes which resource string appears.
        /// </summary>
        private string GetUiText(string name)
        {
            return LanguageManager.GetCommonString(name);
        }
    }
}
