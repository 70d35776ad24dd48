namespace ServoLib.UI.Motor
{
    partial class MotorWizardDrivePane
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label_CarryFrequency = new System.Windows.Forms.Label();
            this.textBox_CarryFrequency = new System.Windows.Forms.TextBox();
            this.label_CarryFrequencyNote = new System.Windows.Forms.Label();
            this.label_Message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_CarryFrequency
            // 
            this.label_CarryFrequency.Name = "label_CarryFrequency";
            this.label_CarryFrequency.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CarryFrequency.Location = new System.Drawing.Point(20, 24);
            this.label_CarryFrequency.Size = new System.Drawing.Size(200, 20);
            this.label_CarryFrequency.TabIndex = 0;
            this.label_CarryFrequency.Text = "电流环频率";
            this.label_CarryFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_CarryFrequency
            // 
            this.textBox_CarryFrequency.Name = "textBox_CarryFrequency";
            this.textBox_CarryFrequency.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_CarryFrequency.Location = new System.Drawing.Point(230, 22);
            this.textBox_CarryFrequency.Size = new System.Drawing.Size(120, 23);
            this.textBox_CarryFrequency.TabIndex = 1;
            // 
            // label_CarryFrequencyNote
            // 
            this.label_CarryFrequencyNote.Name = "label_CarryFrequencyNote";
            this.label_CarryFrequencyNote.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CarryFrequencyNote.Location = new System.Drawing.Point(20, 58);
            this.label_CarryFrequencyNote.Size = new System.Drawing.Size(560, 40);
            this.label_CarryFrequencyNote.TabIndex = 2;
            this.label_CarryFrequencyNote.Text = "";
            this.label_CarryFrequencyNote.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // label_Message
            // 
            this.label_Message.Name = "label_Message";
            this.label_Message.BackColor = System.Drawing.Color.LightGray;
            this.label_Message.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Message.Location = new System.Drawing.Point(20, 310);
            this.label_Message.Size = new System.Drawing.Size(560, 40);
            this.label_Message.TabIndex = 3;
            this.label_Message.Text = "";
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MotorWizardDrivePane
            // 
            this.Controls.Add(this.label_CarryFrequency);
            this.Controls.Add(this.textBox_CarryFrequency);
            this.Controls.Add(this.label_CarryFrequencyNote);
            this.Controls.Add(this.label_Message);
            this.Name = "MotorWizardDrivePane";
            this.Size = new System.Drawing.Size(680, 370);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_CarryFrequency;
        private System.Windows.Forms.TextBox textBox_CarryFrequency;
        private System.Windows.Forms.Label label_CarryFrequencyNote;
        private System.Windows.Forms.Label label_Message;
    }
}
