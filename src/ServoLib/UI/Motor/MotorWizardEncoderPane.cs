/*
 * Fills the encoder fields from the wizard's buffers and writes them back through the
 * MotorWizardParamText Get and Set helpers, keyed by parameter number and subindex. The encoder
 * offset takes its own path: LoadParameters parses it into theWizardData.EncoderOffset,
 * EncoderOffset_Show displays that field, and EncoderOffset_CheckAndUpdate parses the box into it
 * and into the Pn1629 buffer. The servo-on, pole alignment and stop buttons only raise events; the
 * host does the drive work, reports back through the SON_ and Status_ methods, and locks the
 * action buttons with CommStart_Update and CommEnd_Update. Attach must come before any load or
 * check, which otherwise return early.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IXRANEX.ProductInfo.Drive;
using ServoLib.Data;
using ServoLib.Language;

namespace ServoLib.UI.Motor
{
    /// <summary>
    /// Wizard page 2: encoder type, multi-turn bits, resolution, drive UVW sequence and the
    /// encoder offset, with servo-on and pole alignment. "Next" checks the fields into the wizard
    /// buffers (Pn1605.1, Pn1605.2, Pn1607, Pn1601.2) and the offset into the wizard data and Pn1629.
    /// </summary>
    public partial class MotorWizardEncoderPane : UserControl
    {
        /// <summary>
        /// Null until Attach; they are passed unchanged to every buffer read and write.
        /// </summary>
        AxisInfo theAxisInfo = null;
        DriveInfo theDrvInfo = null;
        MotorWizardData theWizardData = null;

        /// <summary>
        /// Raised by the three buttons with the pane as sender; a click with no handler attached
        /// does nothing.
        /// </summary>
        public event EventHandler<EventArgs> ToggleSon;
        public event EventHandler<EventArgs> MagneticPoleAlignStart;
        public event EventHandler<EventArgs> MagneticPoleAlignStop;

        public MotorWizardEncoderPane()
        {
            InitializeComponent();

            LoadUiText();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            pictureBox_Warning.Image = Resource.Warning_48x48;
            // The list comes from EncoderHelper, and with the drop-down-list style the user can
            // pick only these entries, so a loaded code is shown only if its display text is one
            // of them.
            comboBox_EncoderType.Items.AddRange(EncoderHelper.EncoderTypeItems());
        }

        public void Attach(DriveInfo drvInfo, MotorWizardData wizardData, AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;
            theDrvInfo = drvInfo;
            theWizardData = wizardData;
        }

        private void LoadUiText()
        {
            label_EncoderType.Text = GetCommonString("MotorWizardEncoder_EncoderType");
            label_MultiturnDigits.Text = GetCommonString("MotorWizardEncoder_MultiturnDigits");
            label_UnitMultiturnDigits.Text = GetCommonString("MotorWizardEncoder_UintMultiturnDigits");
            label_EncoderResolution.Text = GetCommonString("MotorWizardEncoder_EncoderResolution");
            label_UnitEncoderResolution.Text = GetCommonString("MotorWizardEncoder_UnitEncoderResolution");
            label_DrvUVW.Text = GetCommonString("MotorWizardEncoder_DrvUVW");
            label_MagneticPoleOffset.Text = GetCommonString("MotorWizardEncoder_MagneticPoleOffset");
            label_UnitPoleOffset.Text = GetCommonString("MotorWizardEncoder_UnitPoleOffset");
            button_SonControl.Text = GetCommonString("MotorWizardEncoder_EnableOnOff");
            label_Son.Text = GetCommonString("MotorWizardEncoder_SwitchDrvEnable");
            button_PoleAlignment.Text = GetCommonString("MotorWizardEncoder_PoleAlignment");
            button_Stop.Text = GetCommonString("MotorWizardEncoder_Stop");
            label_Message.Text = GetCommonString("MotorWizardEncoder_OperationTips");
            label_Warning.Text = GetCommonString("MotorWizardEncoder_SafeTips");
        }

        /// <summary>
        /// Shows the values read from the drive (read buffers and the offset).
        /// </summary>
        public void LoadParameters()
        {
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null) return;

            ushort encoderType;
            string text = GetParamText(1605u, 1);
            // A buffer text that is not a 16-bit unsigned number clears the selection instead of
            // throwing; for example, "3" becomes EncoderHelper's display text for code 3.
            comboBox_EncoderType.SelectedItem = UInt16.TryParse(text, out encoderType) ? EncoderHelper.EncoderTypeText(encoderType) : null;
            textBox_MultiturnDigits.Text = GetParamText(1605u, 2);
            textBox_EncoderResolution.Text = GetParamText(1607u, 0);
            textBox_DrvUVW.Text = GetParamText(1601u, 2);
            // The motor data read (or an import) puts Pn1629 then Pn1630 in this buffer: the low
            // word first, the order in which the writer sends EncoderOffset back.
            uint offset;
            // A text that does not parse leaves EncoderOffset at its previous value, which is then
            // what the box shows.
            if (UInt32.TryParse(GetParamText(1629u, 0), out offset))
            {
                theWizardData.EncoderOffset = offset;
            }
            // Also clears any orange mark left on the offset box by an earlier failed check.
            EncoderOffset_Show();
        }

        /// <summary>
        /// Every field is checked, so all wrong ones are marked in one pass.
        /// </summary>
        public bool EncoderParameters_CheckAndUpdate()
        {
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null) return false;

            // The &= operator never short-circuits, so each Mark call runs and a later field is
            // still checked after an earlier one fails.
            bool ok = true;
            ushort encoderType = EncoderHelper.EncoderTypeValue(comboBox_EncoderType.SelectedIndex);
            // The helper's code 0 counts as no valid choice: && then skips the write, so the
            // buffer keeps its old value and the list turns orange.
            ok &= Mark(comboBox_EncoderType, encoderType != 0 && SetParamText(1605u, 1, encoderType.ToString()));
            ok &= Mark(textBox_MultiturnDigits, SetParamText(1605u, 2, textBox_MultiturnDigits.Text));
            ok &= Mark(textBox_EncoderResolution, SetParamText(1607u, 0, textBox_EncoderResolution.Text));
            ok &= Mark(textBox_DrvUVW, SetParamText(1601u, 2, textBox_DrvUVW.Text));

            if (!ok)
            {
                Status_ShowErrorMessage(GetCommonString("OperationTips_ParamVerifyError"));
            }
            return ok;
        }

        public bool EncoderOffset_CheckAndUpdate()
        {
            if (theWizardData == null) return false;

            uint offset;
            // Trim allows surrounding spaces; a negative number, a fraction or anything above
            // 4294967295 fails the parse.
            bool ok = UInt32.TryParse(textBox_MagneticPoleOffset.Text.Trim(), out offset);
            Mark(textBox_MagneticPoleOffset, ok);
            if (ok)
            {
                // The offset goes to both the wizard data and the Pn1629 buffer; the returned
                // result reflects only the parse, not the buffer write.
                theWizardData.EncoderOffset = offset;
                SetParamText(1629u, 0, offset.ToString());
            }
            else
            {
                // EncoderOffset keeps its previous value, and the box stays orange until a later
                // check passes or EncoderOffset_Show runs.
                Status_ShowErrorMessage(GetCommonString("OperationTips_ParamVerifyError"));
            }
            return ok;
        }

        public void EncoderOffset_Show()
        {
            if (theWizardData == null) return;
            textBox_MagneticPoleOffset.Text = theWizardData.EncoderOffset.ToString();
            textBox_MagneticPoleOffset.BackColor = Color.White;
        }

        public void CommStart_Update()
        {
            // button_Stop is not touched here, so it stays clickable during communication.
            button_SonControl.Enabled = false;
            button_PoleAlignment.Enabled = false;
        }

        public void CommEnd_Update()
        {
            button_SonControl.Enabled = true;
            button_PoleAlignment.Enabled = true;
        }

        /// <summary>
        /// The SON_ methods colour the strip beside the servo-on button; the Status_ methods below
        /// colour the bottom message strip.
        /// </summary>
        public void SON_ShowNormalMessage(string message)
        {
            ShowMessage(label_Son, message, Color.LightGray, Color.Black);
        }

        public void SON_ShowActiveMessage(string message)
        {
            ShowMessage(label_Son, message, Color.DarkGreen, Color.White);
        }

        public void SON_ShowWarningMessage(string message)
        {
            ShowMessage(label_Son, message, Color.DarkOrange, Color.White);
        }

        public void SON_ShowErrorMessage(string message)
        {
            ShowMessage(label_Son, message, Color.Red, Color.White);
        }

        public void Status_ShowOKMessage(string message)
        {
            ShowMessage(label_Message, message, Color.DarkGreen, Color.White);
        }

        public void Status_ShowErrorMessage(string message)
        {
            ShowMessage(label_Message, message, Color.Red, Color.White);
        }

        public void Status_ShowWarningMessage(string message)
        {
            ShowMessage(label_Message, message, Color.DarkOrange, Color.White);
        }

        public void Status_ShowNormalMessage(string message)
        {
            ShowMessage(label_Message, message, Color.LightGray, Color.Black);
        }

        private void ShowMessage(Label label, string message, Color backColor, Color foreColor)
        {
            label.BackColor = backColor;
            label.ForeColor = foreColor;
            label.Text = message;
        }

        /// <summary>
        /// Returns its input unchanged, so a check can be marked and folded into a result in one
        /// expression.
        /// </summary>
        private bool Mark(Control control, bool ok)
        {
            control.BackColor = ok ? Color.White : Color.Orange;
            return ok;
        }

        /// <summary>
        /// Every buffer access goes through these two helpers, using the pane's three attached
        /// objects.
        /// </summary>
        private string GetParamText(uint pn, uint subidx)
        {
            return MotorWizardParamText.Get(theDrvInfo, theWizardData, theAxisInfo, pn, subidx);
        }

        private bool SetParamText(uint pn, uint subidx, string text)
        {
            return MotorWizardParamText.Set(theDrvInfo, theWizardData, theAxisInfo, pn, subidx, text);
        }

        private void button_SonControl_Click(object sender, EventArgs e)
        {
            // Only forwards the click; any drive command is left to the handler.
            if (ToggleSon != null)
            {
                ToggleSon(this, e);
            }
        }

        private void button_PoleAlignment_Click(object sender, EventArgs e)
        {
            if (MagneticPoleAlignStart != null)
            {
                MagneticPoleAlignStart(this, e);
            }
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            if (MagneticPoleAlignStop != null)
            {
                MagneticPoleAlignStop(this, e);
            }
        }

        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
