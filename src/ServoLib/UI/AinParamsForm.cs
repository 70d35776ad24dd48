/*
 * A modal dialog for editing three analog-input settings: filter time constant, bias voltage and
 * dead zone. The caller attaches a drive project, passes the three parameter addresses, fills the
 * boxes through the properties and shows the dialog. On OK, each box is checked in turn against
 * the type and limits that the project holds for its address. The first failure shows an error and
 * focuses that box. If all three pass, the text is parsed into the backing fields, which the
 * caller reads back through the properties.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ServoLib.Language;
using ServoLib.Project;
using ServoLib.Device;

namespace ServoLib.UI
{
    public partial class AinParamsForm : Form
    {
        #region 属性字段

        /// <summary>
        /// Parameter addresses given by SetParamsAddress. They key both the tooltip notes and the
        /// type/range lookup during validation, and stay 0 until set.
        /// </summary>
        uint filterCAddress;
        uint biasVAddress;
        uint deadZAddress;

        /// <summary>
        /// Set by Attach; the validation lookup reads through it, so Attach must run before the
        /// user can press OK.
        /// </summary>
        private ServoLib.Project.DriveProject srvProject = null;

        /// <summary>
        /// The last accepted values: the property setters also write them into the text boxes,
        /// while OK writes parsed text back here without touching the boxes.
        /// </summary>
        private ushort filterC;
        private short biasV;
        private ushort deadZ;

        #endregion


        #region 构造过程

        public AinParamsForm()
        {
            InitializeComponent();
            InitializeText();
        }

        public void Attach(ServoLib.Project.DriveProject srvPrj)
        {
            srvProject = srvPrj;
        }

        /// <summary>
        /// Setting this overwrites whatever text is currently in its box.
        /// </summary>
        public ushort FilterC
        {
            get { return filterC; }
            set {
                filterC = value;
                textBoxFilterC.Text = filterC.ToString();
            }
        }

        public short BiasV
        {
            get { return biasV; }
            set
            {
                biasV = value;
                textBoxBiasV.Text = biasV.ToString();
            }
        }

        public ushort DeadZ
        {
            get { return deadZ; }
            set {
                deadZ = value;
                textBoxDeadZ.Text = deadZ.ToString();
            }
        }

        /// <summary>
        /// Stores the addresses and at once looks up the note text for all three to use as
        /// tooltips.
        /// </summary>
        public void SetParamsAddress(uint filterCAddr, uint biasVAddr, uint deadZAddr)
        {
            filterCAddress = filterCAddr;
            biasVAddress = biasVAddr;
            deadZAddress = deadZAddr;
            UpdateTooltipText();
        }

        /// <summary>
        /// Focuses the box and selects all its text so typing replaces it; the check methods use
        /// these to point the user at a rejected field.
        /// </summary>
        public void SelectFilterC()
        {
            textBoxFilterC.Select();
            textBoxFilterC.SelectAll();
        }

        public void SelectBiasV()
        {
            textBoxBiasV.Select();
            textBoxBiasV.SelectAll();
        }

        public void SelectDeadZ()
        {
            textBoxDeadZ.Select();
            textBoxDeadZ.SelectAll();
        }

        #endregion


        #region 事件处理

        /// <summary>
        /// Replaces the designer captions with localized strings; the unit labels keep their
        /// designer text.
        /// </summary>
        private void InitializeText()
        {
            labelFilterC.Text = GetCommonString("AinFiltConst");
            labelBiasV.Text = GetCommonString("AinBiasVoltage");
            labelDeadZ.Text = GetCommonString("AinDeadZone");

            buttonOK.Text = GetCommonString("Msg_OK");
            buttonCancel.Text = GetCommonString("Msg_Cancel");
        }

        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }


        private void UpdateTooltipText()
        {
            SetTooltip(textBoxFilterC, GetParamNoteString(filterCAddress));
            SetTooltip(textBoxBiasV, GetParamNoteString(biasVAddress));
            SetTooltip(textBoxDeadZ, GetParamNoteString(deadZAddress));
        }

        private void SetTooltip(Control control, string text)
        {
            SuperTooltipInfo info = new SuperTooltipInfo();
            info.BodyText = text;
            superTooltip.SetSuperTooltip(control, info);
        }

        private string GetParamNoteString(uint paramAddress)
        {
            return LanguageManager.GetParamString(ParametersText.Notes[paramAddress]);
        }

        /// <summary>
        /// If any check fails, DialogResult stays unset, so the dialog stays open and the stored
        /// values are unchanged.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!CheckParam()) { return; }

            filterC = Convert.ToUInt16(textBoxFilterC.Text, 10);
            biasV   = Convert.ToInt16(textBoxBiasV.Text, 10);
            deadZ   = Convert.ToUInt16(textBoxDeadZ.Text, 10);

            // Assigning DialogResult closes the modal dialog; Cancel gets its result from the
            // designer and never runs this handler.
            this.DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Checks run in on-screen order and stop at the first failure, so only one message box
        /// appears.
        /// </summary>
        private bool CheckParam()
        {
            if (!CheckFilterC(textBoxFilterC.Text)) { return false; }
            if (!CheckBiasV(textBoxBiasV.Text)) { return false; }
            if (!CheckDeadZ(textBoxDeadZ.Text)) { return false; }
            return true;
        }


        private bool CheckFilterC(string valueString)
        {
            if (!CheckParamValueString(valueString, filterCAddress))
            {
                // The message is the field's localized label in 【】 brackets followed by the common
                // error text.
                string msg = "【" + labelFilterC.Text + "】" + GetCommonString("ParamSetError");
                ShowErrorMessage(msg);
                SelectFilterC();
                return false;
            }
            return true;
        }

        private bool CheckBiasV(string valueString)
        {
            if (!CheckParamValueString(valueString, biasVAddress))
            {
                string msg = "【" + labelBiasV.Text + "】" + GetCommonString("ParamSetError");
                ShowErrorMessage(msg);
                SelectBiasV();
                return false;
            }
            return true;
        }

        private bool CheckDeadZ(string valueString)
        {
            if (!CheckParamValueString(valueString, deadZAddress))
            {
                string msg = "【" + labelDeadZ.Text + "】" + GetCommonString("ParamSetError");
                ShowErrorMessage(msg);
                SelectDeadZ();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Empty text fails, and so does an address the project has no info for. For the two 16-bit
        /// types, the text must first parse, so "70000" or "abc" fails an unsigned field; only then
        /// is it range-checked against the parameter's MinValue and MaxValue.
        /// </summary>
        private bool CheckParamValueString(string valueString, uint paramAddress)
        {
            // 值不能为空
            if (string.IsNullOrEmpty(valueString)) { return false; }

            ParameterInfo pinfo = GetParameterInfo(paramAddress);
            if (pinfo == null) { return false; }

            // Codes compared with ParameterInfo.DataType to choose a parse.
            const byte UINT16 = 0;
            const byte INT16 = 2;

            switch (pinfo.DataType)
            {
                case INT16: // 有符号整型
                    {
                        short int16Value;
                        if (!Int16.TryParse(valueString, out int16Value)) { return false; }
                        return StringValidator.CheckValueRangeInt16(valueString, pinfo.MinValue, pinfo.MaxValue);
                    }
                case UINT16: // 16位无符号整型
                    {
                        ushort uint16Value;
                        if (!UInt16.TryParse(valueString, out uint16Value)) { return false; }
                        return StringValidator.CheckValueRangeUInt16(valueString, pinfo.MinValue, pinfo.MaxValue);
                    }
                // Any other data type code passes without a check.
                default:
                    // 其他按字符串处理
                    return true;
            }
        }

        private ParameterInfo GetParameterInfo(uint paramAddress)
        {
            return srvProject.ParamInfoMgr.Get(paramAddress);
        }

        private void ShowErrorMessage(string msg)
        {
            MessageService.ShowMessageBox(this, msg, MessageIcon.Error, MessageBoxButtons.OK);
        }

        #endregion
    }
}
