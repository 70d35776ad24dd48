/*
 * Edits one motor-block value on a wizard page. Attach stores the drive, wizard data and axis, and
 * relabels the field from the parameter's description. LoadParameters copies the value from the
 * wizard buffers into the text box, and DriveParameters_CheckAndUpdate writes the typed text back
 * and marks the result. CommStart_Update and CommEnd_Update lock and unlock the box around
 * communication, while the Status_ methods recolour the message strip at the bottom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.MotorLib;
using ServoLib.Data;

namespace ServoLib.UI.Motor
{
    /// <summary>
    /// Wizard page 3: the drive's current loop output, Pn1601.1 of the motor block. Its name and
    /// the allowed codes come from the motor description.
    /// </summary>
    public partial class MotorWizardDrivePane : UserControl
    {
        /// <summary>
        /// All three stay null until Attach; until each is set, the load and check methods return
        /// early, the check with false.
        /// </summary>
        AxisInfo theAxisInfo = null;
        DriveInfo theDrvInfo = null;
        MotorWizardData theWizardData = null;

        public MotorWizardDrivePane()
        {
            InitializeComponent();
            // Paints into an off-screen buffer during WM_PAINT, which avoids flicker when the
            // labels are recoloured.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public void Attach(DriveInfo drvInfo, MotorWizardData wizardData, AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;
            theDrvInfo = drvInfo;
            theWizardData = wizardData;

            MotorParam param = MotorWizardParamText.GetParam(theDrvInfo, theWizardData, theAxisInfo, 1601u, 1);
            // If no description is found, the designer's label text stays and the note stays
            // empty.
            if (param != null)
            {
                label_CarryFrequency.Text = param.Text;
                label_CarryFrequencyNote.Text = param.Note;
            }
        }

        public void LoadParameters()
        {
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null) return;

            textBox_CarryFrequency.Text = MotorWizardParamText.Get(theDrvInfo, theWizardData, theAxisInfo, 1601u, 1);
        }

        public bool DriveParameters_CheckAndUpdate()
        {
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null) return false;

            bool ok = MotorWizardParamText.Set(theDrvInfo, theWizardData, theAxisInfo, 1601u, 1, textBox_CarryFrequency.Text);
            // Orange marks a refused value and stays until a later check passes; a failure also
            // puts an error in the message strip.
            textBox_CarryFrequency.BackColor = ok ? Color.White : Color.Orange;
            if (!ok)
            {
                Status_ShowErrorMessage(ServoLib.Language.LanguageManager.GetCommonString("OperationTips_ParamVerifyError"));
            }
            return ok;
        }

        public void CommStart_Update()
        {
            // Only the text box is locked; the message strip can still be updated during
            // communication.
            textBox_CarryFrequency.Enabled = false;
        }

        public void CommEnd_Update()
        {
            textBox_CarryFrequency.Enabled = true;
        }

        public void Status_ShowOKMessage(string message)
        {
            ShowMessage(message, Color.DarkGreen, Color.White);
        }

        public void Status_ShowErrorMessage(string message)
        {
            ShowMessage(message, Color.Red, Color.White);
        }

        public void Status_ShowWarningMessage(string message)
        {
            ShowMessage(message, Color.DarkOrange, Color.White);
        }

        public void Status_ShowNormalMessage(string message)
        {
            ShowMessage(message, Color.LightGray, Color.Black);
        }

        private void ShowMessage(string message, Color backColor, Color foreColor)
        {
            label_Message.BackColor = backColor;
            label_Message.ForeColor = foreColor;
            label_Message.Text = message;
        }
    }
}
