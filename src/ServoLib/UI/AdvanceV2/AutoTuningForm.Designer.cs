namespace ServoLib.UI.AdvanceV2
{
    partial class AutoTuningForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.groupBox_Setting = new System.Windows.Forms.GroupBox();
            this.label_MechanicalType = new DevComponents.DotNetBar.LabelX();
            this.comboBox_MechanicalType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_MovingDistance = new DevComponents.DotNetBar.LabelX();
            this.textBox_MovingDistance = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_MovingDistanceUnit = new DevComponents.DotNetBar.LabelX();
            this.label_PositionStrength = new DevComponents.DotNetBar.LabelX();
            this.textBox_PositionStrength = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_PositionStrengthUnit = new DevComponents.DotNetBar.LabelX();
            this.checkBox_EnableNotchFilter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_EnableManualInpRange = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.textBox_ManualInpRange = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_InpRangeNote = new DevComponents.DotNetBar.LabelX();
            this.label_OperationTips = new DevComponents.DotNetBar.LabelX();
            this.groupBox_Run = new System.Windows.Forms.GroupBox();
            this.label_SafeTips = new DevComponents.DotNetBar.LabelX();
            this.button_Run = new DevComponents.DotNetBar.ButtonX();
            this.button_Stop = new DevComponents.DotNetBar.ButtonX();
            this.label_Progress = new DevComponents.DotNetBar.LabelX();
            this.label_Message = new DevComponents.DotNetBar.LabelX();
            this.button_Exit = new DevComponents.DotNetBar.ButtonX();
            this.groupBox_Setting.SuspendLayout();
            this.groupBox_Run.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Setting
            // 
            this.groupBox_Setting.Controls.Add(this.label_MechanicalType);
            this.groupBox_Setting.Controls.Add(this.comboBox_MechanicalType);
            this.groupBox_Setting.Controls.Add(this.label_MovingDistance);
            this.groupBox_Setting.Controls.Add(this.textBox_MovingDistance);
            this.groupBox_Setting.Controls.Add(this.label_MovingDistanceUnit);
            this.groupBox_Setting.Controls.Add(this.label_PositionStrength);
            this.groupBox_Setting.Controls.Add(this.textBox_PositionStrength);
            this.groupBox_Setting.Controls.Add(this.label_PositionStrengthUnit);
            this.groupBox_Setting.Controls.Add(this.checkBox_EnableNotchFilter);
            this.groupBox_Setting.Controls.Add(this.checkBox_EnableManualInpRange);
            this.groupBox_Setting.Controls.Add(this.textBox_ManualInpRange);
            this.groupBox_Setting.Controls.Add(this.label_InpRangeNote);
            this.groupBox_Setting.Controls.Add(this.label_OperationTips);
            this.groupBox_Setting.TabStop = false;
            this.groupBox_Setting.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Setting.Size = new System.Drawing.Size(460, 330);
            this.groupBox_Setting.TabIndex = 1;
            this.groupBox_Setting.Text = "Auto tuning";
            this.groupBox_Setting.Name = "groupBox_Setting";
            // 
            // label_MechanicalType
            // 
            this.label_MechanicalType.Location = new System.Drawing.Point(10, 24);
            this.label_MechanicalType.Size = new System.Drawing.Size(200, 23);
            this.label_MechanicalType.TabIndex = 2;
            this.label_MechanicalType.Text = "";
            this.label_MechanicalType.Name = "label_MechanicalType";
            // 
            // comboBox_MechanicalType
            // 
            this.comboBox_MechanicalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MechanicalType.Location = new System.Drawing.Point(220, 24);
            this.comboBox_MechanicalType.Size = new System.Drawing.Size(200, 25);
            this.comboBox_MechanicalType.TabIndex = 3;
            this.comboBox_MechanicalType.Name = "comboBox_MechanicalType";
            // 
            // label_MovingDistance
            // 
            this.label_MovingDistance.Location = new System.Drawing.Point(10, 56);
            this.label_MovingDistance.Size = new System.Drawing.Size(200, 23);
            this.label_MovingDistance.TabIndex = 4;
            this.label_MovingDistance.Text = "";
            this.label_MovingDistance.Name = "label_MovingDistance";
            // 
            // textBox_MovingDistance
            // 
            this.textBox_MovingDistance.Location = new System.Drawing.Point(220, 56);
            this.textBox_MovingDistance.Size = new System.Drawing.Size(100, 23);
            this.textBox_MovingDistance.TabIndex = 5;
            this.textBox_MovingDistance.Text = "";
            this.textBox_MovingDistance.Name = "textBox_MovingDistance";
            // 
            // label_MovingDistanceUnit
            // 
            this.label_MovingDistanceUnit.Location = new System.Drawing.Point(325, 56);
            this.label_MovingDistanceUnit.Size = new System.Drawing.Size(125, 23);
            this.label_MovingDistanceUnit.TabIndex = 6;
            this.label_MovingDistanceUnit.Text = "";
            this.label_MovingDistanceUnit.Name = "label_MovingDistanceUnit";
            // 
            // label_PositionStrength
            // 
            this.label_PositionStrength.Location = new System.Drawing.Point(10, 88);
            this.label_PositionStrength.Size = new System.Drawing.Size(200, 23);
            this.label_PositionStrength.TabIndex = 7;
            this.label_PositionStrength.Text = "";
            this.label_PositionStrength.Name = "label_PositionStrength";
            // 
            // textBox_PositionStrength
            // 
            this.textBox_PositionStrength.Location = new System.Drawing.Point(220, 88);
            this.textBox_PositionStrength.Size = new System.Drawing.Size(100, 23);
            this.textBox_PositionStrength.TabIndex = 8;
            this.textBox_PositionStrength.Text = "";
            this.textBox_PositionStrength.Name = "textBox_PositionStrength";
            // 
            // label_PositionStrengthUnit
            // 
            this.label_PositionStrengthUnit.Location = new System.Drawing.Point(325, 88);
            this.label_PositionStrengthUnit.Size = new System.Drawing.Size(125, 23);
            this.label_PositionStrengthUnit.TabIndex = 9;
            this.label_PositionStrengthUnit.Text = "";
            this.label_PositionStrengthUnit.Name = "label_PositionStrengthUnit";
            // 
            // checkBox_EnableNotchFilter
            // 
            this.checkBox_EnableNotchFilter.Location = new System.Drawing.Point(10, 120);
            this.checkBox_EnableNotchFilter.Size = new System.Drawing.Size(420, 23);
            this.checkBox_EnableNotchFilter.TabIndex = 10;
            this.checkBox_EnableNotchFilter.Text = "";
            this.checkBox_EnableNotchFilter.Name = "checkBox_EnableNotchFilter";
            // 
            // checkBox_EnableManualInpRange
            // 
            this.checkBox_EnableManualInpRange.Location = new System.Drawing.Point(10, 152);
            this.checkBox_EnableManualInpRange.Size = new System.Drawing.Size(200, 23);
            this.checkBox_EnableManualInpRange.TabIndex = 11;
            this.checkBox_EnableManualInpRange.Text = "";
            this.checkBox_EnableManualInpRange.Name = "checkBox_EnableManualInpRange";
            // 
            // textBox_ManualInpRange
            // 
            this.textBox_ManualInpRange.Location = new System.Drawing.Point(220, 152);
            this.textBox_ManualInpRange.Size = new System.Drawing.Size(100, 23);
            this.textBox_ManualInpRange.TabIndex = 12;
            this.textBox_ManualInpRange.Text = "";
            this.textBox_ManualInpRange.Name = "textBox_ManualInpRange";
            // 
            // label_InpRangeNote
            // 
            this.label_InpRangeNote.WordWrap = true;
            this.label_InpRangeNote.Location = new System.Drawing.Point(10, 184);
            this.label_InpRangeNote.Size = new System.Drawing.Size(440, 40);
            this.label_InpRangeNote.TabIndex = 13;
            this.label_InpRangeNote.Text = "";
            this.label_InpRangeNote.Name = "label_InpRangeNote";
            // 
            // label_OperationTips
            // 
            this.label_OperationTips.WordWrap = true;
            this.label_OperationTips.Location = new System.Drawing.Point(10, 228);
            this.label_OperationTips.Size = new System.Drawing.Size(440, 72);
            this.label_OperationTips.TabIndex = 14;
            this.label_OperationTips.Text = "";
            this.label_OperationTips.Name = "label_OperationTips";
            // 
            // groupBox_Run
            // 
            this.groupBox_Run.Controls.Add(this.label_SafeTips);
            this.groupBox_Run.Controls.Add(this.button_Run);
            this.groupBox_Run.Controls.Add(this.button_Stop);
            this.groupBox_Run.Controls.Add(this.label_Progress);
            this.groupBox_Run.TabStop = false;
            this.groupBox_Run.Location = new System.Drawing.Point(476, 8);
            this.groupBox_Run.Size = new System.Drawing.Size(300, 330);
            this.groupBox_Run.TabIndex = 15;
            this.groupBox_Run.Text = "Run";
            this.groupBox_Run.Name = "groupBox_Run";
            // 
            // label_SafeTips
            // 
            this.label_SafeTips.ForeColor = System.Drawing.Color.Red;
            this.label_SafeTips.WordWrap = true;
            this.label_SafeTips.Location = new System.Drawing.Point(10, 24);
            this.label_SafeTips.Size = new System.Drawing.Size(280, 120);
            this.label_SafeTips.TabIndex = 16;
            this.label_SafeTips.Text = "";
            this.label_SafeTips.Name = "label_SafeTips";
            // 
            // button_Run
            // 
            this.button_Run.Location = new System.Drawing.Point(10, 160);
            this.button_Run.Size = new System.Drawing.Size(130, 28);
            this.button_Run.TabIndex = 17;
            this.button_Run.Text = "";
            this.button_Run.Name = "button_Run";
            // 
            // button_Stop
            // 
            this.button_Stop.Enabled = false;
            this.button_Stop.Location = new System.Drawing.Point(150, 160);
            this.button_Stop.Size = new System.Drawing.Size(130, 28);
            this.button_Stop.TabIndex = 18;
            this.button_Stop.Text = "";
            this.button_Stop.Name = "button_Stop";
            // 
            // label_Progress
            // 
            this.label_Progress.WordWrap = true;
            this.label_Progress.Location = new System.Drawing.Point(10, 200);
            this.label_Progress.Size = new System.Drawing.Size(280, 46);
            this.label_Progress.TabIndex = 19;
            this.label_Progress.Text = "";
            this.label_Progress.Name = "label_Progress";
            // 
            // label_Message
            // 
            this.label_Message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Message.BackColor = System.Drawing.Color.LightGray;
            this.label_Message.Location = new System.Drawing.Point(8, 346);
            this.label_Message.Size = new System.Drawing.Size(648, 28);
            this.label_Message.TabIndex = 20;
            this.label_Message.Text = "";
            this.label_Message.Name = "label_Message";
            // 
            // button_Exit
            // 
            this.button_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Exit.Location = new System.Drawing.Point(664, 346);
            this.button_Exit.Size = new System.Drawing.Size(112, 28);
            this.button_Exit.TabIndex = 21;
            this.button_Exit.Text = "";
            this.button_Exit.Name = "button_Exit";
            // 
            // AutoTuningForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 382);
            this.Controls.Add(this.groupBox_Setting);
            this.Controls.Add(this.groupBox_Run);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.button_Exit);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "AutoTuningForm";
            this.groupBox_Run.ResumeLayout(false);
            this.groupBox_Run.PerformLayout();
            this.groupBox_Setting.ResumeLayout(false);
            this.groupBox_Setting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Setting;
        private DevComponents.DotNetBar.LabelX label_MechanicalType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBox_MechanicalType;
        private DevComponents.DotNetBar.LabelX label_MovingDistance;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_MovingDistance;
        private DevComponents.DotNetBar.LabelX label_MovingDistanceUnit;
        private DevComponents.DotNetBar.LabelX label_PositionStrength;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_PositionStrength;
        private DevComponents.DotNetBar.LabelX label_PositionStrengthUnit;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_EnableNotchFilter;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_EnableManualInpRange;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_ManualInpRange;
        private DevComponents.DotNetBar.LabelX label_InpRangeNote;
        private DevComponents.DotNetBar.LabelX label_OperationTips;
        private System.Windows.Forms.GroupBox groupBox_Run;
        private DevComponents.DotNetBar.LabelX label_SafeTips;
        private DevComponents.DotNetBar.ButtonX button_Run;
        private DevComponents.DotNetBar.ButtonX button_Stop;
        private DevComponents.DotNetBar.LabelX label_Progress;
        private DevComponents.DotNetBar.LabelX label_Message;
        private DevComponents.DotNetBar.ButtonX button_Exit;
    }
}
