namespace ServoLib.UI.Scope
{
    partial class SpeedDebugPane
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox_GainParameters = new System.Windows.Forms.GroupBox();
            this.groupBox_DebugParameters = new System.Windows.Forms.GroupBox();
            this.groupBox_Operation = new System.Windows.Forms.GroupBox();
            this.label_SpeedIns = new System.Windows.Forms.Label();
            this.textBox_SpeedIns = new System.Windows.Forms.TextBox();
            this.label_SpeedInsUnit = new System.Windows.Forms.Label();
            this.label_ReverseTime = new System.Windows.Forms.Label();
            this.textBox_ReverseTime = new System.Windows.Forms.TextBox();
            this.label_ReverseTimeUnit = new System.Windows.Forms.Label();
            this.label_AccDecTime = new System.Windows.Forms.Label();
            this.textBox_AccDecTime = new System.Windows.Forms.TextBox();
            this.label_AccDecTimeUnit = new System.Windows.Forms.Label();
            this.label_InitialDirection = new System.Windows.Forms.Label();
            this.comboBox_InitialDirection = new System.Windows.Forms.ComboBox();
            this.button_Start = new System.Windows.Forms.Button();
            this.button_Stop = new System.Windows.Forms.Button();
            this.checkBox_EnableAutoScope = new System.Windows.Forms.CheckBox();
            this.label_Kp = new System.Windows.Forms.Label();
            this.textBox_Kp = new System.Windows.Forms.TextBox();
            this.label_Ki = new System.Windows.Forms.Label();
            this.textBox_Ki = new System.Windows.Forms.TextBox();
            this.button_WriteGainParameters = new System.Windows.Forms.Button();
            this.checkBox_AutoWriteGain = new System.Windows.Forms.CheckBox();
            this.groupBox_GainParameters.SuspendLayout();
            this.groupBox_DebugParameters.SuspendLayout();
            this.groupBox_Operation.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_GainParameters
            // 
            this.groupBox_GainParameters.Controls.Add(this.label_Kp);
            this.groupBox_GainParameters.Controls.Add(this.textBox_Kp);
            this.groupBox_GainParameters.Controls.Add(this.label_Ki);
            this.groupBox_GainParameters.Controls.Add(this.textBox_Ki);
            this.groupBox_GainParameters.Controls.Add(this.button_WriteGainParameters);
            this.groupBox_GainParameters.Controls.Add(this.checkBox_AutoWriteGain);
            this.groupBox_GainParameters.Location = new System.Drawing.Point(3, 3);
            this.groupBox_GainParameters.Name = "groupBox_GainParameters";
            this.groupBox_GainParameters.Size = new System.Drawing.Size(200, 240);
            this.groupBox_GainParameters.TabIndex = 3;
            this.groupBox_GainParameters.TabStop = false;
            // 
            // groupBox_DebugParameters
            // 
            this.groupBox_DebugParameters.Controls.Add(this.label_SpeedIns);
            this.groupBox_DebugParameters.Controls.Add(this.textBox_SpeedIns);
            this.groupBox_DebugParameters.Controls.Add(this.label_SpeedInsUnit);
            this.groupBox_DebugParameters.Controls.Add(this.label_ReverseTime);
            this.groupBox_DebugParameters.Controls.Add(this.textBox_ReverseTime);
            this.groupBox_DebugParameters.Controls.Add(this.label_ReverseTimeUnit);
            this.groupBox_DebugParameters.Controls.Add(this.label_AccDecTime);
            this.groupBox_DebugParameters.Controls.Add(this.textBox_AccDecTime);
            this.groupBox_DebugParameters.Controls.Add(this.label_AccDecTimeUnit);
            this.groupBox_DebugParameters.Controls.Add(this.label_InitialDirection);
            this.groupBox_DebugParameters.Controls.Add(this.comboBox_InitialDirection);
            this.groupBox_DebugParameters.Location = new System.Drawing.Point(208, 3);
            this.groupBox_DebugParameters.Name = "groupBox_DebugParameters";
            this.groupBox_DebugParameters.Size = new System.Drawing.Size(200, 240);
            this.groupBox_DebugParameters.TabIndex = 1;
            this.groupBox_DebugParameters.TabStop = false;
            // 
            // groupBox_Operation
            // 
            this.groupBox_Operation.Controls.Add(this.button_Start);
            this.groupBox_Operation.Controls.Add(this.button_Stop);
            this.groupBox_Operation.Controls.Add(this.checkBox_EnableAutoScope);
            this.groupBox_Operation.Location = new System.Drawing.Point(414, 3);
            this.groupBox_Operation.Name = "groupBox_Operation";
            this.groupBox_Operation.Size = new System.Drawing.Size(200, 240);
            this.groupBox_Operation.TabIndex = 2;
            this.groupBox_Operation.TabStop = false;
            // 
            // label_SpeedIns
            // 
            this.label_SpeedIns.AutoSize = true;
            this.label_SpeedIns.Location = new System.Drawing.Point(23, 26);
            this.label_SpeedIns.Name = "label_SpeedIns";
            this.label_SpeedIns.Size = new System.Drawing.Size(56, 17);
            this.label_SpeedIns.TabIndex = 1;
            // 
            // textBox_SpeedIns
            // 
            this.textBox_SpeedIns.Location = new System.Drawing.Point(26, 46);
            this.textBox_SpeedIns.Name = "textBox_SpeedIns";
            this.textBox_SpeedIns.Size = new System.Drawing.Size(105, 23);
            this.textBox_SpeedIns.TabIndex = 2;
            // 
            // label_SpeedInsUnit
            // 
            this.label_SpeedInsUnit.AutoSize = true;
            this.label_SpeedInsUnit.Location = new System.Drawing.Point(134, 49);
            this.label_SpeedInsUnit.Name = "label_SpeedInsUnit";
            this.label_SpeedInsUnit.Size = new System.Drawing.Size(29, 17);
            this.label_SpeedInsUnit.TabIndex = 3;
            // 
            // label_ReverseTime
            // 
            this.label_ReverseTime.AutoSize = true;
            this.label_ReverseTime.Location = new System.Drawing.Point(23, 76);
            this.label_ReverseTime.Name = "label_ReverseTime";
            this.label_ReverseTime.Size = new System.Drawing.Size(56, 17);
            this.label_ReverseTime.TabIndex = 4;
            // 
            // textBox_ReverseTime
            // 
            this.textBox_ReverseTime.Location = new System.Drawing.Point(26, 96);
            this.textBox_ReverseTime.Name = "textBox_ReverseTime";
            this.textBox_ReverseTime.Size = new System.Drawing.Size(105, 23);
            this.textBox_ReverseTime.TabIndex = 5;
            // 
            // label_ReverseTimeUnit
            // 
            this.label_ReverseTimeUnit.AutoSize = true;
            this.label_ReverseTimeUnit.Location = new System.Drawing.Point(134, 99);
            this.label_ReverseTimeUnit.Name = "label_ReverseTimeUnit";
            this.label_ReverseTimeUnit.Size = new System.Drawing.Size(40, 17);
            this.label_ReverseTimeUnit.TabIndex = 6;
            // 
            // label_AccDecTime
            // 
            this.label_AccDecTime.AutoSize = true;
            this.label_AccDecTime.Location = new System.Drawing.Point(23, 126);
            this.label_AccDecTime.Name = "label_AccDecTime";
            this.label_AccDecTime.Size = new System.Drawing.Size(56, 17);
            this.label_AccDecTime.TabIndex = 7;
            // 
            // textBox_AccDecTime
            // 
            this.textBox_AccDecTime.Location = new System.Drawing.Point(26, 146);
            this.textBox_AccDecTime.Name = "textBox_AccDecTime";
            this.textBox_AccDecTime.Size = new System.Drawing.Size(105, 23);
            this.textBox_AccDecTime.TabIndex = 8;
            // 
            // label_AccDecTimeUnit
            // 
            this.label_AccDecTimeUnit.AutoSize = true;
            this.label_AccDecTimeUnit.Location = new System.Drawing.Point(134, 149);
            this.label_AccDecTimeUnit.Name = "label_AccDecTimeUnit";
            this.label_AccDecTimeUnit.Size = new System.Drawing.Size(25, 17);
            this.label_AccDecTimeUnit.TabIndex = 9;
            // 
            // label_InitialDirection
            // 
            this.label_InitialDirection.AutoSize = true;
            this.label_InitialDirection.Location = new System.Drawing.Point(23, 176);
            this.label_InitialDirection.Name = "label_InitialDirection";
            this.label_InitialDirection.Size = new System.Drawing.Size(56, 17);
            this.label_InitialDirection.TabIndex = 10;
            // 
            // comboBox_InitialDirection
            // 
            this.comboBox_InitialDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_InitialDirection.Location = new System.Drawing.Point(26, 196);
            this.comboBox_InitialDirection.Name = "comboBox_InitialDirection";
            this.comboBox_InitialDirection.Size = new System.Drawing.Size(104, 25);
            this.comboBox_InitialDirection.TabIndex = 11;
            // 
            // button_Start
            // 
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.Location = new System.Drawing.Point(24, 42);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(116, 30);
            this.button_Start.TabIndex = 1;
            // 
            // button_Stop
            // 
            this.button_Stop.Enabled = false;
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Location = new System.Drawing.Point(24, 95);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(116, 30);
            this.button_Stop.TabIndex = 2;
            // 
            // checkBox_EnableAutoScope
            // 
            this.checkBox_EnableAutoScope.AutoSize = true;
            this.checkBox_EnableAutoScope.Checked = true;
            this.checkBox_EnableAutoScope.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_EnableAutoScope.UseVisualStyleBackColor = true;
            this.checkBox_EnableAutoScope.Location = new System.Drawing.Point(26, 151);
            this.checkBox_EnableAutoScope.Name = "checkBox_EnableAutoScope";
            this.checkBox_EnableAutoScope.Size = new System.Drawing.Size(111, 21);
            this.checkBox_EnableAutoScope.TabIndex = 3;
            // 
            // label_Kp
            // 
            this.label_Kp.AutoSize = true;
            this.label_Kp.Location = new System.Drawing.Point(17, 26);
            this.label_Kp.Name = "label_Kp";
            this.label_Kp.Size = new System.Drawing.Size(72, 17);
            this.label_Kp.TabIndex = 1;
            // 
            // textBox_Kp
            // 
            this.textBox_Kp.Location = new System.Drawing.Point(17, 46);
            this.textBox_Kp.Name = "textBox_Kp";
            this.textBox_Kp.Size = new System.Drawing.Size(105, 23);
            this.textBox_Kp.TabIndex = 2;
            // 
            // label_Ki
            // 
            this.label_Ki.AutoSize = true;
            this.label_Ki.Location = new System.Drawing.Point(17, 78);
            this.label_Ki.Name = "label_Ki";
            this.label_Ki.Size = new System.Drawing.Size(67, 17);
            this.label_Ki.TabIndex = 3;
            // 
            // textBox_Ki
            // 
            this.textBox_Ki.Location = new System.Drawing.Point(17, 99);
            this.textBox_Ki.Name = "textBox_Ki";
            this.textBox_Ki.Size = new System.Drawing.Size(105, 23);
            this.textBox_Ki.TabIndex = 4;
            // 
            // button_WriteGainParameters
            // 
            this.button_WriteGainParameters.UseVisualStyleBackColor = true;
            this.button_WriteGainParameters.Location = new System.Drawing.Point(17, 142);
            this.button_WriteGainParameters.Name = "button_WriteGainParameters";
            this.button_WriteGainParameters.Size = new System.Drawing.Size(104, 30);
            this.button_WriteGainParameters.TabIndex = 5;
            // 
            // checkBox_AutoWriteGain
            // 
            this.checkBox_AutoWriteGain.AutoSize = true;
            this.checkBox_AutoWriteGain.Checked = true;
            this.checkBox_AutoWriteGain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AutoWriteGain.UseVisualStyleBackColor = true;
            this.checkBox_AutoWriteGain.Location = new System.Drawing.Point(17, 198);
            this.checkBox_AutoWriteGain.Name = "checkBox_AutoWriteGain";
            this.checkBox_AutoWriteGain.Size = new System.Drawing.Size(111, 21);
            this.checkBox_AutoWriteGain.TabIndex = 6;
            // 
            // SpeedDebugPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_GainParameters);
            this.Controls.Add(this.groupBox_DebugParameters);
            this.Controls.Add(this.groupBox_Operation);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SpeedDebugPane";
            this.Size = new System.Drawing.Size(657, 268);
            this.groupBox_GainParameters.ResumeLayout(false);
            this.groupBox_GainParameters.PerformLayout();
            this.groupBox_DebugParameters.ResumeLayout(false);
            this.groupBox_DebugParameters.PerformLayout();
            this.groupBox_Operation.ResumeLayout(false);
            this.groupBox_Operation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_GainParameters;
        private System.Windows.Forms.GroupBox groupBox_DebugParameters;
        private System.Windows.Forms.GroupBox groupBox_Operation;
        private System.Windows.Forms.Label label_SpeedIns;
        private System.Windows.Forms.TextBox textBox_SpeedIns;
        private System.Windows.Forms.Label label_SpeedInsUnit;
        private System.Windows.Forms.Label label_ReverseTime;
        private System.Windows.Forms.TextBox textBox_ReverseTime;
        private System.Windows.Forms.Label label_ReverseTimeUnit;
        private System.Windows.Forms.Label label_AccDecTime;
        private System.Windows.Forms.TextBox textBox_AccDecTime;
        private System.Windows.Forms.Label label_AccDecTimeUnit;
        private System.Windows.Forms.Label label_InitialDirection;
        private System.Windows.Forms.ComboBox comboBox_InitialDirection;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.CheckBox checkBox_EnableAutoScope;
        private System.Windows.Forms.Label label_Kp;
        private System.Windows.Forms.TextBox textBox_Kp;
        private System.Windows.Forms.Label label_Ki;
        private System.Windows.Forms.TextBox textBox_Ki;
        private System.Windows.Forms.Button button_WriteGainParameters;
        private System.Windows.Forms.CheckBox checkBox_AutoWriteGain;
    }
}
