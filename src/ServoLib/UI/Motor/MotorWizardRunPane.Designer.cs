namespace ServoLib.UI.Motor
{
    partial class MotorWizardRunPane
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源则为true，否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Warning = new System.Windows.Forms.Label();
            this.pictureBox_Warning = new System.Windows.Forms.PictureBox();
            this.label_Message = new System.Windows.Forms.Label();
            this.button_Stop = new System.Windows.Forms.Button();
            this.button_Run = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_Torque = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_InitDirection = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_ToggleTime = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_SonNote = new System.Windows.Forms.Label();
            this.button_SonControl = new System.Windows.Forms.Button();
            this.label_InitDirectionErrorFlag = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Warning
            // 
            this.label_Warning.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Warning.Location = new System.Drawing.Point(57, 3);
            this.label_Warning.Name = "label_Warning";
            this.label_Warning.Size = new System.Drawing.Size(578, 48);
            this.label_Warning.TabIndex = 80;
            this.label_Warning.Text = "安全提示：为保证操作过程安全，请准备好急停按钮等保护措施！";
            this.label_Warning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_Warning
            // 
            this.pictureBox_Warning.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_Warning.Name = "pictureBox_Warning";
            this.pictureBox_Warning.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_Warning.TabIndex = 79;
            this.pictureBox_Warning.TabStop = false;
            // 
            // label_Message
            // 
            this.label_Message.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Message.Location = new System.Drawing.Point(4, 349);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(632, 27);
            this.label_Message.TabIndex = 59;
            this.label_Message.Text = "操作提示：输入调试参数后，点击“运行”，观察电机运行是否正常。";
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_Stop
            // 
            this.button_Stop.Location = new System.Drawing.Point(3, 314);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(175, 27);
            this.button_Stop.TabIndex = 5;
            this.button_Stop.Text = "停止";
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
            // 
            // button_Run
            // 
            this.button_Run.Location = new System.Drawing.Point(3, 282);
            this.button_Run.Name = "button_Run";
            this.button_Run.Size = new System.Drawing.Size(175, 27);
            this.button_Run.TabIndex = 4;
            this.button_Run.Text = "试运行";
            this.button_Run.UseVisualStyleBackColor = true;
            this.button_Run.Click += new System.EventHandler(this.button_Run_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(179, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(456, 21);
            this.label5.TabIndex = 56;
            this.label5.Text = "单位：1%";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Torque
            // 
            this.textBox_Torque.Location = new System.Drawing.Point(3, 130);
            this.textBox_Torque.Name = "textBox_Torque";
            this.textBox_Torque.Size = new System.Drawing.Size(176, 23);
            this.textBox_Torque.TabIndex = 1;
            this.textBox_Torque.Text = "10";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(-1, 154);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(597, 22);
            this.label6.TabIndex = 54;
            this.label6.Text = "转矩输出翻转时间";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_InitDirection
            // 
            this.comboBox_InitDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_InitDirection.FormattingEnabled = true;
            this.comboBox_InitDirection.Location = new System.Drawing.Point(3, 230);
            this.comboBox_InitDirection.Name = "comboBox_InitDirection";
            this.comboBox_InitDirection.Size = new System.Drawing.Size(176, 25);
            this.comboBox_InitDirection.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(179, 180);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(456, 21);
            this.label3.TabIndex = 52;
            this.label3.Text = "单位：0.03125ms，设为0时转矩输出方向不自动翻转";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_ToggleTime
            // 
            this.textBox_ToggleTime.Location = new System.Drawing.Point(3, 179);
            this.textBox_ToggleTime.Name = "textBox_ToggleTime";
            this.textBox_ToggleTime.Size = new System.Drawing.Size(176, 23);
            this.textBox_ToggleTime.TabIndex = 2;
            this.textBox_ToggleTime.Text = "0";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(-1, 203);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(597, 24);
            this.label4.TabIndex = 50;
            this.label4.Text = "初始转矩输出方向";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(-1, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(597, 22);
            this.label1.TabIndex = 49;
            this.label1.Text = "试运行输出转矩";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SonNote
            // 
            this.label_SonNote.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SonNote.Location = new System.Drawing.Point(183, 62);
            this.label_SonNote.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.label_SonNote.Name = "label_SonNote";
            this.label_SonNote.Size = new System.Drawing.Size(452, 26);
            this.label_SonNote.TabIndex = 82;
            this.label_SonNote.Text = "点击此按钮切换使能状态";
            this.label_SonNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_SonControl
            // 
            this.button_SonControl.Location = new System.Drawing.Point(3, 61);
            this.button_SonControl.Name = "button_SonControl";
            this.button_SonControl.Size = new System.Drawing.Size(175, 27);
            this.button_SonControl.TabIndex = 0;
            this.button_SonControl.Text = "使能ON/OFF";
            this.button_SonControl.UseVisualStyleBackColor = true;
            this.button_SonControl.Click += new System.EventHandler(this.button_SonControl_Click);
            // 
            // label_InitDirectionErrorFlag
            // 
            this.label_InitDirectionErrorFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_InitDirectionErrorFlag.Location = new System.Drawing.Point(183, 230);
            this.label_InitDirectionErrorFlag.Name = "label_InitDirectionErrorFlag";
            this.label_InitDirectionErrorFlag.Size = new System.Drawing.Size(9, 24);
            this.label_InitDirectionErrorFlag.TabIndex = 83;
            this.label_InitDirectionErrorFlag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MotorWizardRunPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_InitDirectionErrorFlag);
            this.Controls.Add(this.label_SonNote);
            this.Controls.Add(this.button_SonControl);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.button_Stop);
            this.Controls.Add(this.label_Warning);
            this.Controls.Add(this.button_Run);
            this.Controls.Add(this.pictureBox_Warning);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Torque);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox_ToggleTime);
            this.Controls.Add(this.comboBox_InitDirection);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MotorWizardRunPane";
            this.Size = new System.Drawing.Size(667, 446);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Warning;
        private System.Windows.Forms.PictureBox pictureBox_Warning;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_Torque;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_InitDirection;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_ToggleTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.Button button_Run;
        private System.Windows.Forms.Label label_SonNote;
        private System.Windows.Forms.Button button_SonControl;
        private System.Windows.Forms.Label label_InitDirectionErrorFlag;
    }
}
