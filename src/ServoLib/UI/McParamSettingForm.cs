/*
 * Shows a small fixed dialog with one text box and OK/Cancel buttons for editing a single value as
 * text. A caller sets ValueString, shows the form modally and reads ValueString back when the
 * result is OK. The buttons carry DialogResult values and are the accept and cancel buttons, so
 * Enter and Escape also close it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ServoLib.Language;

namespace ServoLib.UI
{
    /// <summary>
    /// MC专用参数设置窗体
    /// </summary>
    public class McParamSettingForm : Form
    {
        private TextBoxX textBoxValue;
        private ButtonX buttonOK;
        private ButtonX buttonCancel;
        private IContainer components = null;

        public McParamSettingForm()
        {
            InitializeComponent();
            this.BackColor = Color.WhiteSmoke;
            // Must run after InitializeComponent, because the controls do not exist before it; it
            // replaces the designer's fixed captions with localized strings.
            InitText();
        }

        void InitText()
        {
            this.Text = LanguageManager.GetCommonString("MCParaSet");
            buttonCancel.Text = LanguageManager.GetCommonString("Msg_Cancel");
            buttonOK.Text = LanguageManager.GetCommonString("Msg_OK");
        }

        /// <summary>
        /// 参数值字符串
        /// </summary>
        public string ValueString
        {
            get
            {
                // Returns the raw text with no parsing or validation.
                return textBoxValue.Text;
            }
            set
            {
                textBoxValue.Text = value;
            }
        }
        /// <summary>
        /// 每次显示窗口时，选中文本框内容，方便用户编辑
        /// </summary>
        private void McParamSettingForm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hide, so text is selected only when the form becomes
            // visible.
            if (this.Visible)
            {
                textBoxValue.SelectAll();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBoxValue = new TextBoxX();
            this.buttonOK = new ButtonX();
            this.buttonCancel = new ButtonX();
            this.SuspendLayout();
            // 
            // textBoxValue
            // 
            this.textBoxValue.Border.Class = "TextBoxBorder";
            this.textBoxValue.Border.CornerType = eCornerType.Square;
            this.textBoxValue.Location = new Point(9, 12);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new Size(150, 21);
            this.textBoxValue.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(163, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(60, 21);
            this.buttonOK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确定";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(225, 12);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(60, 21);
            this.buttonCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            // 
            // McParamSettingForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(296, 42);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxValue);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "McParamSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MC参数设置";
            this.VisibleChanged += new EventHandler(this.McParamSettingForm_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
