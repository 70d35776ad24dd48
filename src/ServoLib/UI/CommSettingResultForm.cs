/*
 * A dialog that reports a communication test result. Callers write two status lines with ShowNote1
 * (green) and ShowNote2 (red), then show the form. Each button sets DialogResult, to OK or Cancel;
 * on a form opened with ShowDialog this closes it and returns that value. The constructor builds
 * the controls and then replaces the designer captions with strings looked up by key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ServoLib.UI
{
    public class CommSettingResultForm : Form
    {
        private IContainer components = null;
        private TableLayoutPanel tlp_Client;
        private Label label_Note1;
        private TableLayoutPanel tlp_Bottom;
        private Button button_CreateNewProject;
        private Button button_Cancel;
        private Label label_BottomNote;
        private Label label1;
        private Label label_Note2;

        /// <summary>
        /// Each call replaces the label's text, so only the last message shows.
        /// </summary>
        public void ShowNote1(string message)
        {
            this.label_Note1.ForeColor = Color.DarkGreen;
            this.label_Note1.Text = message;
        }

        public void ShowNote2(string message)
        {
            this.label_Note2.ForeColor = Color.Red;
            this.label_Note2.Text = message;
        }

        public CommSettingResultForm()
        {
            // InitializeComponent must run first: LoadUiText writes to label and button fields
            // that stay null until it creates them.
            this.InitializeComponent();
            this.LoadUiText();
        }

        private void LoadUiText()
        {
            this.Text = GetUiText("CommSetting_CommTestResult");
            this.label_BottomNote.Text = GetUiText("CommSetting_CreateNewProjectNote");
            this.button_CreateNewProject.Text = GetUiText("CommSetting_CreateNewProject");
            this.button_Cancel.Text = GetUiText("CommSettting_Cancel");
        }

        /// <summary>
        /// Each key is passed unchanged to the shared common-string lookup, so a renamed key must
        /// also be renamed there.
        /// </summary>
        private string GetUiText(string name)
        {
            return Language.LanguageManager.GetCommonString(name);
        }

        private void button_Create_Click(Object sender, EventArgs e)
        {
            // OK from this button, versus Cancel from the other, is how the caller tells "create
            // new project" apart from dismissal.
            this.DialogResult = DialogResult.OK;
        }

        private void button_Cancel_Click(Object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing &&
                this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.label_Note1 = new System.Windows.Forms.Label();
            this.tlp_Bottom = new System.Windows.Forms.TableLayoutPanel();
            this.button_CreateNewProject = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_BottomNote = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Note2 = new System.Windows.Forms.Label();
            this.tlp_Client.SuspendLayout();
            this.tlp_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.BackColor = System.Drawing.Color.Transparent;
            this.tlp_Client.ColumnCount = 3;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_Client.Controls.Add(this.label1, 0, 5);
            this.tlp_Client.Controls.Add(this.label_Note1, 1, 1);
            this.tlp_Client.Controls.Add(this.tlp_Bottom, 1, 4);
            this.tlp_Client.Controls.Add(this.label_BottomNote, 1, 3);
            this.tlp_Client.Controls.Add(this.label_Note2, 1, 2);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 6;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_Client.Size = new System.Drawing.Size(737, 145);
            this.tlp_Client.TabIndex = 0;
            // 
            // label_Note1
            // 
            this.label_Note1.AutoSize = true;
            this.label_Note1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Note1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Note1.Location = new System.Drawing.Point(13, 13);
            this.label_Note1.Margin = new System.Windows.Forms.Padding(3);
            this.label_Note1.Name = "label_Note1";
            this.label_Note1.Size = new System.Drawing.Size(711, 18);
            this.label_Note1.TabIndex = 1;
            this.label_Note1.Text = "note1";
            this.label_Note1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlp_Bottom
            // 
            this.tlp_Bottom.ColumnCount = 3;
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlp_Bottom.Controls.Add(this.button_CreateNewProject, 0, 0);
            this.tlp_Bottom.Controls.Add(this.button_Cancel, 2, 0);
            this.tlp_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Bottom.Location = new System.Drawing.Point(10, 103);
            this.tlp_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Bottom.Name = "tlp_Bottom";
            this.tlp_Bottom.RowCount = 1;
            this.tlp_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.Size = new System.Drawing.Size(717, 32);
            this.tlp_Bottom.TabIndex = 2;
            // 
            // button_CreateNewProject
            // 
            this.button_CreateNewProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_CreateNewProject.Location = new System.Drawing.Point(2, 1);
            this.button_CreateNewProject.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.button_CreateNewProject.Name = "button_CreateNewProject";
            this.button_CreateNewProject.Size = new System.Drawing.Size(157, 30);
            this.button_CreateNewProject.TabIndex = 0;
            this.button_CreateNewProject.Text = "创建新工程";
            this.button_CreateNewProject.UseVisualStyleBackColor = true;
            this.button_CreateNewProject.Click += new System.EventHandler(this.button_Create_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Cancel.Location = new System.Drawing.Point(558, 1);
            this.button_Cancel.Margin = new System.Windows.Forms.Padding(1, 1, 2, 1);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(157, 30);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label_BottomNote
            // 
            this.label_BottomNote.AutoSize = true;
            this.label_BottomNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BottomNote.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BottomNote.Location = new System.Drawing.Point(13, 61);
            this.label_BottomNote.Margin = new System.Windows.Forms.Padding(3);
            this.label_BottomNote.Name = "label_BottomNote";
            this.label_BottomNote.Size = new System.Drawing.Size(711, 39);
            this.label_BottomNote.TabIndex = 4;
            this.label_BottomNote.Text = "点击“创建新工程”按钮，在线创建与连接的设备型号一致的工程。";
            this.label_BottomNote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(3, 138);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(4, 4);
            this.label1.TabIndex = 5;
            this.label1.Text = "点击“创建新工程”按钮，创建与连接的设备型号一致的工程。";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Note2
            // 
            this.label_Note2.AutoSize = true;
            this.label_Note2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Note2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Note2.Location = new System.Drawing.Point(13, 37);
            this.label_Note2.Margin = new System.Windows.Forms.Padding(3);
            this.label_Note2.Name = "label_Note2";
            this.label_Note2.Size = new System.Drawing.Size(711, 18);
            this.label_Note2.TabIndex = 6;
            this.label_Note2.Text = "note2";
            this.label_Note2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CommSettingResultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 145);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CommSettingResultForm";
            this.ShowInTaskbar = false;
            this.Text = "通信测试结果";
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.tlp_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
