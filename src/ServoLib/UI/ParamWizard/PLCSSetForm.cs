/*
 * A modal dialog for editing two drive parameters: a signed 16-bit target speed typed into a text
 * box and a run command chosen with three radio-style check boxes. The caller sets Target and
 * RunIns before showing the dialog, and the setters copy those values into the controls. Pressing
 * the write button validates the speed through ParamCheck using the parameter manager passed to
 * the constructor. It then reads the selected run command back into the fields. Only after both
 * steps does it close with DialogResult.OK, so the caller should read Target and RunIns only when
 * that result comes back.
 */
using System;
using System.Windows.Forms;

using ServoLib.Device;
using ServoLib.Language;

namespace ServoLib.UI.ParamWizard
{
    public class PLCSSetForm : System.Windows.Forms.Form
    {
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX lbRunIns;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTarget;
        private DevComponents.DotNetBar.LabelX lbTarget;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbPR;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbNR;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbRR;
        /// <summary>
        /// Filled by the Target setter or by a successful Target_Check. Writing the field directly
        /// does not refresh the text box.
        /// </summary>
        private short target;
        private UInt16 runIns;

        /// <summary>
        /// Run-command codes held in runIns. Each code maps to exactly one check box in
        /// RunIns_View_Update and RunIns_Data_Update.
        /// </summary>
        private const UInt16 NR = 0;
        private const UInt16 PR = 1;
        private const UInt16 RR = 2;

        ParameterInfoManager theParamInfoManager = null;
        private System.ComponentModel.IContainer components = null;

        public PLCSSetForm(ParameterInfoManager piManager)
        {
            // InitializeComponent must run first, because InitText and Initialize assign to
            // controls it creates.
            InitializeComponent();
            Initialize();
            InitText();
            // Target_Check reads this manager, so the write button depends on the constructor
            // having stored it.
            theParamInfoManager = piManager;
        }

        private void InitText()
        {
            buttonOK.Text = LanguageManager.GetCommonString("Write");
            buttonCancel.Text = LanguageManager.GetCommonString("Msg_Cancel");
            this.Text = LanguageManager.GetCommonString("SLoop_PlcSpeedSet")
                      + "(" 
                      + LanguageManager.GetCommonString("ValidNow") 
                      + ")";
            chkbRR.Text = LanguageManager.GetCommonString("InversionRotate");
            chkbNR.Text = LanguageManager.GetCommonString("NoRotate");
            chkbPR.Text = LanguageManager.GetCommonString("ForwardRotate");
            // The parameter prefix is fixed text, and only the part after it is localized.
            lbTarget.Text = "Pn833：" + LanguageManager.GetCommonString("TargetSpeed");
            lbRunIns.Text = "Pn834：" + LanguageManager.GetCommonString("MC_RunCommand");
            labelX2.Text = LanguageManager.GetCommonString("PLCTargetSpeedSPeedMode");

        }
        private void Initialize()
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage
                = Resource.CustomPaneBackB;

        }
        public short Target
        {
            set
            {
                target = value;
                Target_View_Update();
            }
            get { return target; }
        }
        public UInt16 RunIns
        {
            set
            {
                runIns = value;
                // A value other than 0, 1 or 2 checks no box, and the boxes keep whatever state
                // they already had.
                RunIns_View_Update();
            }
            get { return runIns; }
        }
        private void Target_View_Update()
        {
            tbTarget.Text = target.ToString();
        }
        private void RunIns_View_Update()
        {
            switch (runIns)
            {
                case NR:
                    chkbNR.Checked = true;
                    break;
                case PR:
                    chkbPR.Checked = true;
                    break;
                case RR:
                    chkbRR.Checked = true;
                    break;
                default:
                    break;
            }
        }
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string errMsg;

            // On failure DialogResult stays unset, so the dialog remains open and focus returns to
            // the faulty text box.
            if (!Target_Check())
            {
                errMsg = ErrorMessage(lbTarget.Text);
                ShowErrorMessage(errMsg);
                SelectControl(tbTarget);
                return;
            }

            RunIns_Data_Update();
            // Setting DialogResult closes the modal dialog. The caller then reads the updated
            // fields through the properties.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Checks the boxes in the order NR, PR, RR and keeps the first one checked. If none is
        /// checked, runIns keeps its previous value.
        /// </summary>
        private void RunIns_Data_Update()
        {
            if (chkbNR.Checked)
            {
                runIns = NR;
            }
            else if (chkbPR.Checked)
            {
                runIns = PR;
            }
            else if (chkbRR.Checked)
            {
                runIns = RR;
            }
        }

        private Boolean Target_Check()
        {
            short temp = 0;

            // Parameter number 833 is passed alongside the raw text. A value is stored in target
            // only when ParamCheck accepts it.
            if (!ParamCheck.Int16_Check(theParamInfoManager, tbTarget.Text, 833u, ref temp))
            {
                return false;
            }

            target = temp;
            return true;
        }

        private void SelectControl(TextBox control)
        {
            control.Focus();
            control.SelectAll();
        }
        private string ErrorMessage(string paramName)
        {
            // Wraps the name in curly quotes before the localized suffix, so label text "Pn833：X"
            // becomes "“Pn833：X”" followed by the error text.
            return "“" + paramName + "”" + LanguageManager.GetCommonString("SettingError");
        }
        private void ShowErrorMessage(string msg)
        {
            MessageService.ShowMessageBox(this,
                msg,
                MessageIcon.Error,
                MessageBoxButtons.OK);
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Chinese captions set here are defaults, and InitText replaces them. Cancel closes
        /// the dialog without validation through its DialogResult, and Enter triggers
        /// buttonOK_Click through AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.lbRunIns = new DevComponents.DotNetBar.LabelX();
            this.tbTarget = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbTarget = new DevComponents.DotNetBar.LabelX();
            this.chkbPR = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbNR = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.chkbRR = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // labelX2
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(17, 64);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(346, 28);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 29;
            this.labelX2.Text = "PLC速度给定模式下的目标运行速度，范围：0～6000，单位RPM";
            this.labelX2.WordWrap = true;
            // lbRunIns
            this.lbRunIns.AutoSize = true;
            this.lbRunIns.BackColor = System.Drawing.Color.Transparent;
            this.lbRunIns.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.lbRunIns.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbRunIns.Location = new System.Drawing.Point(17, 109);
            this.lbRunIns.Name = "lbRunIns";
            this.lbRunIns.Size = new System.Drawing.Size(99, 18);
            this.lbRunIns.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbRunIns.TabIndex = 28;
            this.lbRunIns.Text = "Pn834：运行指令";
            // tbTarget
            this.tbTarget.Border.Class = "TextBoxBorder";
            this.tbTarget.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbTarget.Location = new System.Drawing.Point(17, 37);
            this.tbTarget.Name = "tbTarget";
            this.tbTarget.Size = new System.Drawing.Size(120, 21);
            this.tbTarget.TabIndex = 0;
            // lbTarget
            this.lbTarget.AutoSize = true;
            this.lbTarget.BackColor = System.Drawing.Color.Transparent;
            this.lbTarget.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.lbTarget.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbTarget.Location = new System.Drawing.Point(17, 18);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(99, 18);
            this.lbTarget.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbTarget.TabIndex = 25;
            this.lbTarget.Text = "Pn833：目标速度";
            // chkbPR
            this.chkbPR.AutoSize = true;
            this.chkbPR.BackColor = System.Drawing.Color.Transparent;
            this.chkbPR.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.chkbPR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkbPR.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbPR.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkbPR.FocusCuesEnabled = false;
            this.chkbPR.Location = new System.Drawing.Point(143, 135);
            this.chkbPR.Name = "chkbPR";
            this.chkbPR.Size = new System.Drawing.Size(81, 20);
            this.chkbPR.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbPR.TabIndex = 2;
            this.chkbPR.Text = "正向旋转";
            // chkbNR
            this.chkbNR.AutoSize = true;
            this.chkbNR.BackColor = System.Drawing.Color.Transparent;
            this.chkbNR.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.chkbNR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkbNR.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbNR.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkbNR.FocusCuesEnabled = false;
            this.chkbNR.Location = new System.Drawing.Point(14, 135);
            this.chkbNR.Name = "chkbNR";
            this.chkbNR.Size = new System.Drawing.Size(69, 20);
            this.chkbNR.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbNR.TabIndex = 1;
            this.chkbNR.Text = "不旋转";
            // buttonCancel
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(393, 45);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "取消";
            // buttonOK
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(393, 18);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "写入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // chkbRR
            this.chkbRR.AutoSize = true;
            this.chkbRR.BackColor = System.Drawing.Color.Transparent;
            this.chkbRR.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.chkbRR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkbRR.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbRR.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkbRR.FocusCuesEnabled = false;
            this.chkbRR.Location = new System.Drawing.Point(281, 135);
            this.chkbRR.Name = "chkbRR";
            this.chkbRR.Size = new System.Drawing.Size(81, 20);
            this.chkbRR.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbRR.TabIndex = 3;
            this.chkbRR.Text = "反向旋转";
            // PLCSSetForm
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 172);
            this.Controls.Add(this.chkbRR);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.lbRunIns);
            this.Controls.Add(this.tbTarget);
            this.Controls.Add(this.lbTarget);
            this.Controls.Add(this.chkbPR);
            this.Controls.Add(this.chkbNR);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PLCSSetForm";
            this.ShowInTaskbar = false;
            this.Text = "PLC速度给定（立即生效）";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
