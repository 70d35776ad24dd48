namespace ServoLib.UI
{
    partial class DriveHotRebootForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose and not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Message = new System.Windows.Forms.Label();
            this.label_Warning = new System.Windows.Forms.Label();
            this.pictureBox_Warning = new System.Windows.Forms.PictureBox();
            this.button_Reboot = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Message
            // 
            this.label_Message.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Message.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Message.Location = new System.Drawing.Point(12, 138);
            this.label_Message.Name = "label_Message";
            this.label_Message.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.label_Message.Size = new System.Drawing.Size(642, 32);
            this.label_Message.TabIndex = 89;
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Warning
            // 
            this.label_Warning.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Warning.Location = new System.Drawing.Point(63, 12);
            this.label_Warning.Name = "label_Warning";
            this.label_Warning.Size = new System.Drawing.Size(590, 48);
            this.label_Warning.TabIndex = 88;
            this.label_Warning.Text = "安全提示：驱动器重启过程中电机将失去动力，重启前请确保机械安全！";
            this.label_Warning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_Warning
            // 
            this.pictureBox_Warning.Location = new System.Drawing.Point(12, 12);
            this.pictureBox_Warning.Name = "pictureBox_Warning";
            this.pictureBox_Warning.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_Warning.TabIndex = 87;
            this.pictureBox_Warning.TabStop = false;
            // 
            // button_Reboot
            // 
            this.button_Reboot.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Reboot.Location = new System.Drawing.Point(11, 83);
            this.button_Reboot.Name = "button_Reboot";
            this.button_Reboot.Size = new System.Drawing.Size(200, 34);
            this.button_Reboot.TabIndex = 90;
            this.button_Reboot.Text = "驱动器热重启";
            this.button_Reboot.UseVisualStyleBackColor = true;
            this.button_Reboot.Click += new System.EventHandler(this.button_Reboot_Click);
            // 
            // DriveHotRebootForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 182);
            this.Controls.Add(this.button_Reboot);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.label_Warning);
            this.Controls.Add(this.pictureBox_Warning);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DriveHotRebootForm";
            this.ShowInTaskbar = false;
            this.Text = "驱动器热重启";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DriveHotRebootForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.Label label_Warning;
        private System.Windows.Forms.PictureBox pictureBox_Warning;
        private System.Windows.Forms.Button button_Reboot;
    }
}
