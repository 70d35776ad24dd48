/*
 * Lets the user enter an alias for a servo axis in a modal dialog. The caller presets and reads
 * the alias through AxisAlias. Apply closes the dialog with OK only if the text passes the length
 * check; otherwise the box turns red and the dialog stays open. The constructor builds the
 * controls, then replaces their designer texts with strings from LanguageManager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ServoLib;
using ServoLib.Language;


namespace ServoLib.UI
{
    public class SetupAxisAliasForm : Form
    {
        private GroupBox gbAxisAlias;
        private Button buttonClose;
        private Button buttonApply;
        private Label labelNote1;
        private GroupBox gbNote;
        private TextBox textBoxAlias;
        private Label labelNote2;

        /// <summary>
        /// Reads and writes the text box directly and keeps no copy, so after Cancel the value
        /// still holds whatever was typed.
        /// </summary>
        public String AxisAlias
        {
            get { return textBoxAlias.Text; }
            set { textBoxAlias.Text = value; }
        }

        private IContainer components = null;

        public SetupAxisAliasForm()
        {
            // Must run before InitText, which writes to the controls created here.
            InitializeComponent();
            InitText();
        }

        private void InitText()
        {
            this.Text = GetCommonString("SetAxisAlias");
            labelNote2.Text = GetCommonString("AxisAliasMaxLength8");
            gbNote.Text = GetCommonString("Note");
            labelNote1.Text = GetCommonString("SetSignificativeAlias");
            buttonApply.Text = GetCommonString("ApplySettings");
            buttonClose.Text = GetCommonString("CloseWindow");
            gbAxisAlias.Text = GetCommonString("InputAlias");
        }

        private string GetCommonString(String stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
        /// <summary>
        /// 设置轴的别名
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            string strAlias = textBoxAlias.Text;
            // An empty alias skips the length check and is accepted.
            if (String.IsNullOrEmpty(strAlias) == false)
            {
                // 检查输入别名长度
                byte[] btes = System.Text.Encoding.Unicode.GetBytes(strAlias);
                // UTF-16 uses two bytes per character, so 16 bytes is eight characters: "Axis1" is
                // 10 bytes and passes. MaxLength stops typing at eight, but text set through
                // AxisAlias is not capped by it.
                if (btes.Length > 16)
                {
                    textBoxAlias.BackColor = Color.Red;
                    // Leaving DialogResult unset keeps the dialog open, with the red box marking
                    // the error.
                    return;
                }
            }
            // Clears any red left by an earlier rejected attempt; setting DialogResult then closes
            // the modal dialog.
            textBoxAlias.BackColor = Color.White;
            this.DialogResult = DialogResult.OK;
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
        /// AcceptButton makes Enter run Apply's length check, and CancelButton makes Escape return
        /// Cancel. The Chinese texts set here are overwritten by InitText.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbAxisAlias = new GroupBox();
            this.textBoxAlias = new TextBox();
            this.buttonClose = new Button();
            this.buttonApply = new Button();
            this.labelNote1 = new Label();
            this.gbNote = new GroupBox();
            this.labelNote2 = new Label();
            this.gbAxisAlias.SuspendLayout();
            this.gbNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAxisAlias
            // 
            this.gbAxisAlias.Controls.Add(this.textBoxAlias);
            this.gbAxisAlias.Location = new Point(13, 12);
            this.gbAxisAlias.Name = "gbAxisAlias";
            this.gbAxisAlias.Size = new Size(360, 64);
            this.gbAxisAlias.TabIndex = 4;
            this.gbAxisAlias.TabStop = false;
            this.gbAxisAlias.Text = "输入轴别名";
            // 
            // textBoxAlias
            // 
            this.textBoxAlias.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxAlias.Location = new Point(10, 26);
            this.textBoxAlias.MaxLength = 8;
            this.textBoxAlias.Name = "textBoxAlias";
            this.textBoxAlias.Size = new Size(340, 26);
            this.textBoxAlias.TabIndex = 1;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(394, 49);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(100, 26);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "关闭窗口";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new Point(394, 19);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new Size(100, 26);
            this.buttonApply.TabIndex = 6;
            this.buttonApply.Text = "应用设置";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new EventHandler(this.buttonApply_Click);
            // 
            // labelNote1
            // 
            this.labelNote1.BackColor = Color.Transparent;
            this.labelNote1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelNote1.Location = new Point(6, 17);
            this.labelNote1.Name = "labelNote1";
            this.labelNote1.Size = new Size(473, 30);
            this.labelNote1.TabIndex = 1;
            this.labelNote1.Text = "A. 根据具体工程需要设置有意义的伺服轴名称，便于识别轴功能。";
            this.labelNote1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gbNote
            // 
            this.gbNote.Controls.Add(this.labelNote2);
            this.gbNote.Controls.Add(this.labelNote1);
            this.gbNote.Location = new Point(13, 83);
            this.gbNote.Name = "gbNote";
            this.gbNote.Size = new Size(485, 89);
            this.gbNote.TabIndex = 7;
            this.gbNote.TabStop = false;
            this.gbNote.Text = "说明";
            // 
            // labelNote2
            // 
            this.labelNote2.BackColor = Color.Transparent;
            this.labelNote2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelNote2.Location = new Point(6, 47);
            this.labelNote2.Name = "labelNote2";
            this.labelNote2.Size = new Size(473, 30);
            this.labelNote2.TabIndex = 2;
            this.labelNote2.Text = "B. 轴别名最大允许长度为8个字符。";
            this.labelNote2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SetupAxisAliasForm
            // 
            this.AcceptButton = this.buttonApply;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(510, 187);
            this.Controls.Add(this.gbAxisAlias);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.gbNote);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupAxisAliasForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "设置轴别名";
            this.gbAxisAlias.ResumeLayout(false);
            this.gbAxisAlias.PerformLayout();
            this.gbNote.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
