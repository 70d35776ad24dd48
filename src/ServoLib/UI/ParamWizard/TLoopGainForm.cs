/*
 * Modal dialog for a single unsigned 16-bit value, parameter Pn242. The Gain setter puts a value
 * into the text box. On OK, the text is checked through ParamCheck against parameter 242 with the
 * ParameterInfoManager given to the constructor. Either an error is shown and the box is
 * refocused, or DialogResult becomes OK and Gain returns the parsed number.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using ServoLib.Language;
using ServoLib.Device;

namespace ServoLib.UI.ParamWizard
{
    public class TLoopGainForm : System.Windows.Forms.Form
    {
        private ButtonX buttonCancel;
        private ButtonX buttonOK;
        private LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX tbValue;
        private ushort gain;


        /// <summary>
        /// Used only by Data_Check, which runs on an OK click after the constructor has assigned
        /// this field.
        /// </summary>
        private ParameterInfoManager theParamInfoManager = null;
        private System.ComponentModel.IContainer components = null;

        public TLoopGainForm(ParameterInfoManager piManager)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            Initialize();
            theParamInfoManager = piManager;
        }

        private void Initialize()
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = Resource.CustomPaneBackB;
        }

        #region 属性
        public ushort Gain
        {
            get { return gain; }
            set 
            { 
                gain = value;
                View_Update();
            }
        }
        #endregion

        #region 视图更新
        private void View_Update()
        {
            this.tbValue.Text = gain.ToString();
        }

        #endregion 

        #region OK
        /// <summary>
        /// buttonOK has no DialogResult, so the dialog closes only through the else branch; after a
        /// failed check it stays open for another try.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            if (!Data_Check())
            {
                // The form title, not a label, names the value in the error message. No
                // localization step changes it here, so it is always the designer title.
                string msg = ErrorMessage(this.Text);
                ShowErrorMessage(msg);
                SelectControl(this.tbValue);
            }
            else
                this.DialogResult = DialogResult.OK;
        }

        #region 数据检查

        private bool Data_Check()
        {
            ushort data = 0;
            if (!ParamCheck.UInt16_Check(theParamInfoManager, this.tbValue.Text, 
                242, ref data))
            {
                return false;
            }
            // Stored in the field, not through the property, so the text box is not refreshed. A
            // failed check leaves gain unchanged.
            gain = data;
            return true;
        }
        #endregion

        private void SelectControl(TextBox control)
        {
            control.Focus();
            control.SelectAll();
        }

        private string ErrorMessage(string paramName)
        {
            return "“" + paramName + "”" + LanguageManager.GetCommonString("SettingError");
        }

        private void ShowErrorMessage(string msg)
        {
            MessageService.ShowMessageBox(this, msg, MessageIcon.Error, MessageBoxButtons.OK);
        }

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Enter triggers buttonOK_Click through AcceptButton, and Esc closes with Cancel through
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
	        this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
	        this.buttonOK = new DevComponents.DotNetBar.ButtonX();
	        this.labelX1 = new DevComponents.DotNetBar.LabelX();
	        this.tbValue = new DevComponents.DotNetBar.Controls.TextBoxX();
	        this.SuspendLayout();
	        // 
	        // buttonCancel
	        // 
	        this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	        this.buttonCancel.CallBasePaintBackground = true;
	        this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
	        this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
	        this.buttonCancel.Location = new System.Drawing.Point(237, 39);
	        this.buttonCancel.Name = "buttonCancel";
	        this.buttonCancel.Size = new System.Drawing.Size(75, 23);
	        this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.buttonCancel.TabIndex = 2;
	        this.buttonCancel.Text = "取消";
	        // 
	        // buttonOK
	        // 
	        this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	        this.buttonOK.CallBasePaintBackground = true;
	        this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
	        this.buttonOK.Location = new System.Drawing.Point(237, 12);
	        this.buttonOK.Name = "buttonOK";
	        this.buttonOK.Size = new System.Drawing.Size(75, 23);
	        this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.buttonOK.TabIndex = 1;
	        this.buttonOK.Text = "写入";
	        this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
	        // 
	        // labelX1
	        // 
	        this.labelX1.AutoSize = true;
	        this.labelX1.BackColor = System.Drawing.Color.Transparent;
	        // 
	        // 
	        // 
	        this.labelX1.BackgroundStyle.Class = SimplifiedChineseParams.ParamNote_PLC852;
	        this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.labelX1.Location = new System.Drawing.Point(133, 28);
	        this.labelX1.Name = "labelX1";
	        this.labelX1.Size = new System.Drawing.Size(74, 18);
	        this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.labelX1.TabIndex = 53;
	        this.labelX1.Text = "（0-65535）";
	        // 
	        // tbValue
	        // 
	        // 
	        // 
	        // 
	        this.tbValue.Border.Class = "TextBoxBorder";
	        this.tbValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.tbValue.Location = new System.Drawing.Point(12, 26);
	        this.tbValue.Name = "tbValue";
	        this.tbValue.Size = new System.Drawing.Size(120, 21);
	        this.tbValue.TabIndex = 0;
	        // 
	        // TLoopGainForm
	        // 
	        this.AcceptButton = this.buttonOK;
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.CancelButton = this.buttonCancel;
	        this.ClientSize = new System.Drawing.Size(324, 73);
	        this.Controls.Add(this.labelX1);
	        this.Controls.Add(this.tbValue);
	        this.Controls.Add(this.buttonCancel);
	        this.Controls.Add(this.buttonOK);
	        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
	        this.MaximizeBox = false;
	        this.MinimizeBox = false;
	        this.Name = "TLoopGainForm";
	        this.ShowInTaskbar = false;
	        this.Text = "Pn242：转矩环增益";
	        this.ResumeLayout(false);
	        this.PerformLayout();

        }
        #endregion
    }
}
