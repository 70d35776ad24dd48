/*
 * Two modal WinForms dialogs let the user edit servo parameters as text: one takes the position
 * loop gains Pn202 and Pn203, the other takes the Pn205 feedforward filter time constant. Each
 * constructor runs in the same order: it builds the designer controls, sets a stretched background
 * image, loads the localized texts, and then stores the parameter info manager. The caller sets
 * the value properties, which copy the numbers into the text boxes, and then shows the dialog.
 * When the write button is pressed, each box is parsed and checked through ParamCheck.UInt16_Check
 * with that parameter's number. A failure shows an error box and keeps the dialog open, while
 * success stores the values and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

using ServoLib.Device;
using ServoLib.Language;

namespace ServoLib.UI.ParamWizard
{
    /// <summary>
    /// Dialog for the two position loop gains, Pn202 and Pn203. The caller fills Gain1 and Gain2,
    /// shows it modally, and reads them back after an OK result.
    /// </summary>
    public class PLoopGainForm : System.Windows.Forms.Form
    {
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX tbGain2;
        private DevComponents.DotNetBar.LabelX lbGain2;
        /// <summary>
        /// buttonCancel gets DialogResult Cancel in the designer and is also the form's
        /// CancelButton, so a click or Esc closes the dialog without checking either box.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.Controls.TextBoxX tbGain1;
        private DevComponents.DotNetBar.LabelX lbGain1;
        /// <summary>
        /// labelX11 and labelX3 show the range hints beside the boxes. InitText never sets them, so
        /// they keep their designer text in every language.
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX3;

        /// <summary>
        /// Both fields start at 0. They are overwritten by the caller through the properties and
        /// again by a successful check.
        /// </summary>
        private ushort gain1 = 0;
        private ushort gain2 = 0;
        private ParameterInfoManager theParamInfoManager = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// piManager is not used here; it is passed to ParamCheck each time a box is checked.
        /// </summary>
        public PLoopGainForm(ParameterInfoManager piManager)
        {
            InitializeComponent();
            Initialize();
            // This must run after InitializeComponent so the localized strings replace the
            // designer's fixed text.
            InitText();
            // The manager is read only when OK is clicked, so it can be stored after the controls
            // are built.
            theParamInfoManager = piManager;
        }

        private void InitText()
        {
            this.Text = ServoLib.Language.LanguageManager.GetCommonString("PLoop_PosLoopGain") + "(" + ServoLib.Language.LanguageManager.GetCommonString("ValidNow") + ")";
            // This label text also serves as the parameter name in the error message, so changing
            // it changes that message.
            this.lbGain1.Text = "Pn202：" + ServoLib.Language.LanguageManager.GetCommonString("PLoop_PosLoopGain") + " 1";
            this.buttonOK.Text = ServoLib.Language.LanguageManager.GetCommonString("Write");
            this.buttonCancel.Text = ServoLib.Language.LanguageManager.GetCommonString("Msg_Cancel");
            this.lbGain2.Text = "Pn203：(" + ServoLib.Language.LanguageManager.GetCommonString("GainSwitch") + ")" + ServoLib.Language.LanguageManager.GetCommonString("PLoop_PosLoopGain") + " 2";
            this.labelX7.Text = ServoLib.Language.LanguageManager.GetCommonString("SetPLoopGain");
            this.labelX2.Text = ServoLib.Language.LanguageManager.GetCommonString("IncreaseSetCauseVibration");
        }

        private void Initialize()
        {
            // Stretch scales the shared background image to the fixed dialog size instead of
            // tiling it.
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = ServoLib.Resource.CustomPaneBackB;
        }

        public ushort Gain1
        {
            get { return this.gain1; }
            // Setting the property also refreshes the text box. The text box is parsed back only
            // when OK is clicked.
            set { this.gain1 = value; this.Gain1_View_Update(); }
        }

        public ushort Gain2
        {
            get { return this.gain2; }
            set { this.gain2 = value; this.Gain2_View_Update(); }
        }

        private void Gain1_View_Update()
        {
            // The value is written as plain decimal text, so a gain of 400 shows as "400".
            this.tbGain1.Text = this.gain1.ToString();
        }

        private void Gain2_View_Update()
        {
            this.tbGain2.Text = this.gain2.ToString();
        }

        /// <summary>
        /// This handler also runs on Enter, because buttonOK is the form's AcceptButton. buttonOK
        /// has no DialogResult of its own, so only the assignment in the last branch closes the
        /// dialog.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Gain 1 is checked first. If it fails, Gain 2 is not checked, and the dialog stays
            // open because DialogResult is left unset.
            if (this.Gain1_Check() == false)
            {                
                // The label text, which begins with "Pn202：", names the field in the message.
                string msg = this.ErrorMessage(this.lbGain1.Text);
                this.ShowErrorMessage(msg);
                this.SelectControl(this.tbGain1);
            }
            else if (this.Gain2_Check() == false)
            {
                string msg = this.ErrorMessage(this.lbGain2.Text);
                this.ShowErrorMessage(msg);
                this.SelectControl(this.tbGain2);
            }
            else
            {
                // Setting DialogResult closes the modal dialog. By then both fields hold the
                // parsed values.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns true only when UInt16_Check accepts tbGain1's text for parameter 202. On failure
        /// gain1 keeps its previous value.
        /// </summary>
        private bool Gain1_Check()
        {
            ushort value = 0;
            // The number passed must match the parameter in the label (202 for Pn202). The range
            // comes from the manager's parameter info, not from the hint label.
            if (ParamCheck.UInt16_Check(theParamInfoManager, this.tbGain1.Text, 202, ref value) == false)
            {
                return false;
            }
            else
            {
                // This writes the field rather than the property, so the text box keeps what the
                // user typed. If Gain 2 then fails, gain1 still holds the new value.
                this.gain1 = value;
                return true;
            }
        }

        /// <summary>
        /// Works like Gain1_Check but for tbGain2 and parameter 203. It is reached only after Gain
        /// 1 has passed.
        /// </summary>
        private bool Gain2_Check()
        {
            ushort value = 0;
            if (ParamCheck.UInt16_Check(theParamInfoManager, this.tbGain2.Text, 203, ref value) == false)
            {
                return false;
            }
            else
            {
                this.gain2 = value;
                return true;
            }
        }

        private void SelectControl(TextBox control)
        {
            // Focus, then select all, so the next keystrokes replace the rejected entry.
            control.Focus();
            control.SelectAll();
        }

        /// <summary>
        /// The message is the name in curly quotes followed directly by the localized SettingError
        /// text, with no space between them.
        /// </summary>
        private string ErrorMessage(string paramName)
        {
            return "“" + paramName + "”" + ServoLib.Language.LanguageManager.GetCommonString("SettingError");
        }

        private void ShowErrorMessage(string msg)
        {
            // The box offers only an OK button. After it closes, the click handler moves focus
            // back to the rejected text box.
            MessageService.ShowMessageBox(this, msg, MessageIcon.Error, MessageBoxButtons.OK);
        }

        /// <summary>
        /// The components container is disposed only when disposing is true and it exists.
        /// base.Dispose handles the rest of the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.tbGain2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbGain2 = new DevComponents.DotNetBar.LabelX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.tbGain1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbGain1 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.Class = global::ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 157);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(378, 28);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX2.TabIndex = 26;
            this.labelX2.Text = "增大设定值响应性虽然提高，容易发生振动和噪音";
            this.labelX2.WordWrap = true;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.BackgroundStyle.Class = global::ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(12, 119);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(378, 28);
            this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX7.TabIndex = 25;
            this.labelX7.Text = "设定位置环的增益，提高对负载变化的位置响应性时设定，";
            this.labelX7.WordWrap = true;
            // 
            // tbGain2
            // 
            this.tbGain2.Border.Class = "TextBoxBorder";
            this.tbGain2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbGain2.Location = new System.Drawing.Point(12, 81);
            this.tbGain2.Name = "tbGain2";
            this.tbGain2.Size = new System.Drawing.Size(120, 21);
            this.tbGain2.TabIndex = 1;
            // 
            // lbGain2
            // 
            this.lbGain2.AutoSize = true;
            this.lbGain2.BackColor = System.Drawing.Color.Transparent;
            this.lbGain2.BackgroundStyle.Class = global::ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.lbGain2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbGain2.Location = new System.Drawing.Point(12, 61);
            this.lbGain2.Name = "lbGain2";
            this.lbGain2.Size = new System.Drawing.Size(280, 18);
            this.lbGain2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.lbGain2.TabIndex = 23;
            this.lbGain2.Text = "Pn203：(增益切换)位置环增益2";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(315, 41);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(315, 14);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "写入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tbGain1
            // 
            this.tbGain1.Border.Class = "TextBoxBorder";
            this.tbGain1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbGain1.Location = new System.Drawing.Point(12, 34);
            this.tbGain1.Name = "tbGain1";
            this.tbGain1.Size = new System.Drawing.Size(120, 21);
            this.tbGain1.TabIndex = 0;
            // 
            // lbGain1
            // 
            this.lbGain1.AutoSize = true;
            this.lbGain1.BackColor = System.Drawing.Color.Transparent;
            this.lbGain1.BackgroundStyle.Class = global::ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.lbGain1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbGain1.Location = new System.Drawing.Point(12, 14);
            this.lbGain1.Name = "lbGain1";
            this.lbGain1.Size = new System.Drawing.Size(118, 18);
            this.lbGain1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.lbGain1.TabIndex = 27;
            this.lbGain1.Text = "Pn202：位置环增益1";
            // 
            // labelX11
            // 
            this.labelX11.AutoSize = true;
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.BackgroundStyle.Class = global::ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(133, 37);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(74, 18);
            this.labelX11.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX11.TabIndex = 32;
            this.labelX11.Text = "（1-20000）";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.Class = global::ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(133, 83);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(74, 18);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX3.TabIndex = 33;
            this.labelX3.Text = "（1-20000）";
            // 
            // PLoopGainForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(400, 205);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX11);
            this.Controls.Add(this.tbGain1);
            this.Controls.Add(this.lbGain1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.tbGain2);
            this.Controls.Add(this.lbGain2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PLoopGainForm";
            this.ShowInTaskbar = false;
            this.Text = "位置环增益（立即生效）";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    /// <summary>
    /// Dialog for Pn205, the position feedforward filter time constant.
    /// </summary>
    public class PosInsFFFilterForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// labelX7 shows the parameter name and unit. labelX11 shows the range hint, which InitText
        /// leaves at its designer text.
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX tbValue;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.LabelX labelX11;

        /// <summary>
        /// Starts at 0. The PosInsFFFilter setter and a successful Data_Check both write it.
        /// </summary>
        private uint posInsFFFilter = 0;
        private ParameterInfoManager theParamInfoManager = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Uses the same build order as PLoopGainForm. The manager is needed only later, by
        /// Data_Check.
        /// </summary>
        public PosInsFFFilterForm(ParameterInfoManager piManager)
        {
            InitializeComponent();
            Initialize();
            InitText();
            theParamInfoManager = piManager;
        }

        private void InitText()
        {
            // Unlike the gain dialog, this title begins with the parameter number, and the error
            // message reuses the title as the field name.
            this.Text = "Pn205：" + ServoLib.Language.LanguageManager.GetCommonString("PLoop_PosInsFFFilter") + "(" + ServoLib.Language.LanguageManager.GetCommonString("ValidNow") + ")";
            this.buttonOK.Text = ServoLib.Language.LanguageManager.GetCommonString("Write");
            this.buttonCancel.Text = ServoLib.Language.LanguageManager.GetCommonString("Msg_Cancel");
            // The unit is 0.25 ms, so an entered 8 means 2 ms.
            this.labelX7.Text = ServoLib.Language.LanguageManager.GetCommonString("PLoop_PosInsFFFilter") + ", " + ServoLib.Language.LanguageManager.GetCommonString("ParamUnit") + " 0.25mS";
        }

        private void Initialize()
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = ServoLib.Resource.CustomPaneBackB;
        }

        public uint PosInsFFFilter
        {
            get { return this.posInsFFFilter; }
            // Like the gain properties, the setter refreshes tbValue. The box is parsed back only
            // when the write button is pressed.
            set { this.posInsFFFilter = value; this.View_Update(); }
        }

        private void View_Update()
        {
            this.tbValue.Text = this.posInsFFFilter.ToString();
        }

        /// <summary>
        /// Enter also lands here through AcceptButton. Cancel and Esc close the dialog with a
        /// Cancel result through the designer's DialogResult and CancelButton, without any check.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.Data_Check() == false)
            {
                // The window title, which begins with "Pn205：", is used as the parameter name in
                // the message.
                string msg = this.ErrorMessage(this.Text);
                this.ShowErrorMessage(msg);
                // Focusing and selecting the whole entry lets the next keystrokes replace the
                // rejected value.
                this.SelectControl(this.tbValue);
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns true only when UInt16_Check accepts tbValue's text for parameter 205. On failure
        /// posInsFFFilter keeps its previous value.
        /// </summary>
        private bool Data_Check()
        {
            ushort value = 0;
            // The value is checked as 16-bit, so through OK the stored uint never exceeds 65535.
            // The property setter itself accepts any uint.
            if (ParamCheck.UInt16_Check(theParamInfoManager, this.tbValue.Text, 205, ref value) == false)
            {
                return false;
            }
            else
            {
                // The ushort widens to uint implicitly. For example, an entered 8 is stored as 8,
                // which is 2 ms at 0.25 ms per step.
                this.posInsFFFilter = value;
                return true;
            }
        }

        private void SelectControl(TextBox control)
        {
            control.Focus();
            control.SelectAll();
        }

        private string ErrorMessage(string paramName)
        {
            // The message is built the same way as in PLoopGainForm: the quoted name followed by
            // the localized SettingError text.
            return "“" + paramName + "”" + ServoLib.Language.LanguageManager.GetCommonString("SettingError");
        }

        private void ShowErrorMessage(string msg)
        {
            MessageService.ShowMessageBox(this, msg, MessageIcon.Error, MessageBoxButtons.OK);
        }

        /// <summary>
        /// The components container is disposed only when disposing is true and it exists.
        /// base.Dispose handles the rest of the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.tbValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.BackgroundStyle.Class = global::ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(13, 47);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(244, 28);
            this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX7.TabIndex = 30;
            this.labelX7.Text = "位置前馈滤波时间常数，单位0.25mS";
            this.labelX7.WordWrap = true;
            // 
            // tbValue
            // 
            this.tbValue.Border.Class = "TextBoxBorder";
            this.tbValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbValue.Location = new System.Drawing.Point(15, 17);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(120, 21);
            this.tbValue.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(277, 42);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(277, 15);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "写入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelX11
            // 
            this.labelX11.AutoSize = true;
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.BackgroundStyle.Class = global::ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(137, 20);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(74, 18);
            this.labelX11.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX11.TabIndex = 31;
            this.labelX11.Text = "（0-65535）";
            // 
            // PosInsFFFilterForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(454, 79);
            this.Controls.Add(this.labelX11);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosInsFFFilterForm";
            this.ShowInTaskbar = false;
            this.Text = "Pn205：位置指令前馈滤波时间常数（立即生效）";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
