/*
 * A modal dialog that edits one unsigned 16-bit parameter value, named in its title as Pn243. The
 * caller sets IGain, which fills the text box, then shows the form. Pressing the write button, or
 * Enter, runs Data_Check, which passes the text to ParamCheck.UInt16_Check with the manager given
 * to the constructor. On success the parsed value is stored and the dialog closes with OK. On
 * failure an error box appears and the text is selected for retyping.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using ServoLib.Language;
using ServoLib.Device;

namespace ServoLib.UI.ParamWizard
{
    public class TLoopIGainForm : Form
    {
        /// <summary>
        /// Stored by the constructor and read only in Data_Check, where it is handed to
        /// ParamCheck.UInt16_Check.
        /// </summary>
        private ParameterInfoManager theParamInfoManager = null;
        
        /// <summary>
        /// Holds the last accepted value. It changes only through the IGain setter or a passing
        /// Data_Check, so after Cancel the caller still reads the prior value.
        /// </summary>
        private ushort iGain;
        private LabelX labelX1;
        private TextBoxX tbValue;
        private ButtonX buttonCancel;
        private ButtonX buttonOK;
        private System.ComponentModel.IContainer components = null;

        public TLoopIGainForm(ParameterInfoManager piManager)
        {
            this.InitializeComponent();
            this.Initialize();

            this.theParamInfoManager = piManager;
        }

        private void Initialize()
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = Resource.CustomPaneBackB;
        }

        public ushort IGain
        {
            get { return iGain; }
            // Setting the gain also rewrites the text box, so the dialog opens showing the current
            // value.
            set { iGain = value; View_Update(); }
        }

        private void View_Update()
        {
            this.tbValue.Text = iGain.ToString();
        }

        #region 事件处理程序 - - - - - - - - - - - - - - -

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // buttonOK has no DialogResult of its own, so the dialog stays open until the entered
            // value passes the check.
            if (!Data_Check())
            {
                // The form title names the parameter in the error message.
                string msg = ErrorMessage(this.Text);
                ShowErrorMessage(msg);
                SelectControl(this.tbValue);
            }
            else
                DialogResult = DialogResult.OK;
        }

        #endregion End of 事件处理程序 - - - - - - - - - - - - - - -
        

        #region 成员方法 - - - - - - - - - - - - - - -

        // 数据检查
        private bool Data_Check()
        {
            // Starts at zero and is copied to iGain only when the check returns true.
            ushort data = 0;
            // 243u matches the Pn243 in the dialog title; the check uses the manager passed to the
            // constructor.
            if (!ParamCheck.UInt16_Check(this.theParamInfoManager, 
                this.tbValue.Text, 243u, ref data))
            {
                // On failure the previously held gain is kept.
                return false;
            }
            // The field is written directly rather than through IGain, so the text box is left as
            // the user typed it.
            iGain = data;

            return true;
        }
        // 选择控件的内容
        private void SelectControl(TextBox control)
        {
            // Focus comes first so that SelectAll highlights the entry in the active box, letting
            // the user type over the rejected value.
            control.Focus();
            control.SelectAll();
        }
        // 错误信息
        private string ErrorMessage(string paramName)
        {
            // With the title set in InitializeComponent, the message is that whole title in
            // quotes, followed by the shared SettingError text.
            return "“" + paramName + "”" + LanguageManager.GetCommonString("SettingError");
        }
        // 显示错误信息
        private void ShowErrorMessage(string msg)
        {
            MessageService.ShowMessageBox(
                this, msg, MessageIcon.Error, MessageBoxButtons.OK);
        }

        #endregion End of 成员方法 - - - - - - - - - - - - - - -

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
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
        /// AcceptButton routes Enter to buttonOK. CancelButton routes Escape to buttonCancel, whose
        /// DialogResult.Cancel closes the form without any check.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tbValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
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
            this.labelX1.TabIndex = 57;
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
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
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
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(237, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "写入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // TLoopIGainForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(327, 73);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TLoopIGainForm";
            this.ShowInTaskbar = false;
            this.Text = "Pn243：转矩环积分增益";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows 窗体设计器生成的代码

    }
}
