namespace ServoLib.UI
{
    partial class EasyFFTForm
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
            this.groupBox_Run = new System.Windows.Forms.GroupBox();
            this.label_SafeTips = new DevComponents.DotNetBar.LabelX();
            this.label_Amplitude = new DevComponents.DotNetBar.LabelX();
            this.textBox_Amplitude = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_AmplitudeUnit = new DevComponents.DotNetBar.LabelX();
            this.label_Direction = new DevComponents.DotNetBar.LabelX();
            this.comboBox_Direction = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_Son = new DevComponents.DotNetBar.LabelX();
            this.button_ToggleSon = new DevComponents.DotNetBar.ButtonX();
            this.label_SonState = new DevComponents.DotNetBar.LabelX();
            this.label_RunAnalysis = new DevComponents.DotNetBar.LabelX();
            this.button_Run = new DevComponents.DotNetBar.ButtonX();
            this.button_Stop = new DevComponents.DotNetBar.ButtonX();
            this.label_Frequency = new DevComponents.DotNetBar.LabelX();
            this.textBox_Frequency = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_FrequencyUnit = new DevComponents.DotNetBar.LabelX();
            this.groupBox_Filter = new System.Windows.Forms.GroupBox();
            this.label_TargetFilter = new DevComponents.DotNetBar.LabelX();
            this.comboBox_TargetFilter = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_NowValue = new DevComponents.DotNetBar.LabelX();
            this.label_SetValue = new DevComponents.DotNetBar.LabelX();
            this.label_NotchHz = new DevComponents.DotNetBar.LabelX();
            this.textBox_NotchHzNow = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_NotchHzSet = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_NotchWidth = new DevComponents.DotNetBar.LabelX();
            this.textBox_NotchWidthNow = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_NotchWidthSet = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_NotchDepth = new DevComponents.DotNetBar.LabelX();
            this.textBox_NotchDepthNow = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_NotchDepthSet = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_FilterEnable = new DevComponents.DotNetBar.LabelX();
            this.checkBox_FilterEnableNow = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_FilterEnableSet = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.button_ReadFilter = new DevComponents.DotNetBar.ButtonX();
            this.button_WriteFilter = new DevComponents.DotNetBar.ButtonX();
            this.label_FilterTips = new DevComponents.DotNetBar.LabelX();
            this.theAnalyzePane = new ServoLib.UI.EasyFFTAnalyzePane();
            this.label_Message = new DevComponents.DotNetBar.LabelX();
            this.button_Exit = new DevComponents.DotNetBar.ButtonX();
            this.groupBox_Run.SuspendLayout();
            this.groupBox_Filter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Run
            // 
            this.groupBox_Run.Controls.Add(this.label_SafeTips);
            this.groupBox_Run.Controls.Add(this.label_Amplitude);
            this.groupBox_Run.Controls.Add(this.textBox_Amplitude);
            this.groupBox_Run.Controls.Add(this.label_AmplitudeUnit);
            this.groupBox_Run.Controls.Add(this.label_Direction);
            this.groupBox_Run.Controls.Add(this.comboBox_Direction);
            this.groupBox_Run.Controls.Add(this.label_Son);
            this.groupBox_Run.Controls.Add(this.button_ToggleSon);
            this.groupBox_Run.Controls.Add(this.label_SonState);
            this.groupBox_Run.Controls.Add(this.label_RunAnalysis);
            this.groupBox_Run.Controls.Add(this.button_Run);
            this.groupBox_Run.Controls.Add(this.button_Stop);
            this.groupBox_Run.Controls.Add(this.label_Frequency);
            this.groupBox_Run.Controls.Add(this.textBox_Frequency);
            this.groupBox_Run.Controls.Add(this.label_FrequencyUnit);
            this.groupBox_Run.TabStop = false;
            this.groupBox_Run.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Run.Size = new System.Drawing.Size(330, 390);
            this.groupBox_Run.TabIndex = 1;
            this.groupBox_Run.Text = "Run Mechanical Vibration Analysis";
            this.groupBox_Run.Name = "groupBox_Run";
            // 
            // label_SafeTips
            // 
            this.label_SafeTips.ForeColor = System.Drawing.Color.Red;
            this.label_SafeTips.WordWrap = true;
            this.label_SafeTips.Location = new System.Drawing.Point(10, 20);
            this.label_SafeTips.Size = new System.Drawing.Size(310, 50);
            this.label_SafeTips.TabIndex = 2;
            this.label_SafeTips.Text = "";
            this.label_SafeTips.Name = "label_SafeTips";
            // 
            // label_Amplitude
            // 
            this.label_Amplitude.Location = new System.Drawing.Point(10, 74);
            this.label_Amplitude.Size = new System.Drawing.Size(310, 23);
            this.label_Amplitude.TabIndex = 3;
            this.label_Amplitude.Text = "";
            this.label_Amplitude.Name = "label_Amplitude";
            // 
            // textBox_Amplitude
            // 
            this.textBox_Amplitude.Location = new System.Drawing.Point(10, 98);
            this.textBox_Amplitude.Size = new System.Drawing.Size(120, 23);
            this.textBox_Amplitude.TabIndex = 4;
            this.textBox_Amplitude.Text = "10";
            this.textBox_Amplitude.Name = "textBox_Amplitude";
            // 
            // label_AmplitudeUnit
            // 
            this.label_AmplitudeUnit.Location = new System.Drawing.Point(136, 98);
            this.label_AmplitudeUnit.Size = new System.Drawing.Size(184, 23);
            this.label_AmplitudeUnit.TabIndex = 5;
            this.label_AmplitudeUnit.Text = "";
            this.label_AmplitudeUnit.Name = "label_AmplitudeUnit";
            // 
            // label_Direction
            // 
            this.label_Direction.Location = new System.Drawing.Point(10, 128);
            this.label_Direction.Size = new System.Drawing.Size(310, 23);
            this.label_Direction.TabIndex = 6;
            this.label_Direction.Text = "";
            this.label_Direction.Name = "label_Direction";
            // 
            // comboBox_Direction
            // 
            this.comboBox_Direction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Direction.Location = new System.Drawing.Point(10, 152);
            this.comboBox_Direction.Size = new System.Drawing.Size(120, 25);
            this.comboBox_Direction.TabIndex = 7;
            this.comboBox_Direction.Name = "comboBox_Direction";
            // 
            // label_Son
            // 
            this.label_Son.Location = new System.Drawing.Point(10, 184);
            this.label_Son.Size = new System.Drawing.Size(310, 23);
            this.label_Son.TabIndex = 8;
            this.label_Son.Text = "";
            this.label_Son.Name = "label_Son";
            // 
            // button_ToggleSon
            // 
            this.button_ToggleSon.Location = new System.Drawing.Point(10, 208);
            this.button_ToggleSon.Size = new System.Drawing.Size(120, 28);
            this.button_ToggleSon.TabIndex = 9;
            this.button_ToggleSon.Text = "";
            this.button_ToggleSon.Name = "button_ToggleSon";
            // 
            // label_SonState
            // 
            this.label_SonState.BackColor = System.Drawing.Color.LightGray;
            this.label_SonState.Location = new System.Drawing.Point(140, 208);
            this.label_SonState.Size = new System.Drawing.Size(180, 28);
            this.label_SonState.TabIndex = 10;
            this.label_SonState.Text = "";
            this.label_SonState.Name = "label_SonState";
            // 
            // label_RunAnalysis
            // 
            this.label_RunAnalysis.Location = new System.Drawing.Point(10, 244);
            this.label_RunAnalysis.Size = new System.Drawing.Size(310, 23);
            this.label_RunAnalysis.TabIndex = 11;
            this.label_RunAnalysis.Text = "";
            this.label_RunAnalysis.Name = "label_RunAnalysis";
            // 
            // button_Run
            // 
            this.button_Run.Location = new System.Drawing.Point(10, 268);
            this.button_Run.Size = new System.Drawing.Size(120, 28);
            this.button_Run.TabIndex = 12;
            this.button_Run.Text = "";
            this.button_Run.Name = "button_Run";
            // 
            // button_Stop
            // 
            this.button_Stop.Enabled = false;
            this.button_Stop.Location = new System.Drawing.Point(140, 268);
            this.button_Stop.Size = new System.Drawing.Size(120, 28);
            this.button_Stop.TabIndex = 13;
            this.button_Stop.Text = "";
            this.button_Stop.Name = "button_Stop";
            // 
            // label_Frequency
            // 
            this.label_Frequency.Location = new System.Drawing.Point(10, 304);
            this.label_Frequency.Size = new System.Drawing.Size(310, 23);
            this.label_Frequency.TabIndex = 14;
            this.label_Frequency.Text = "";
            this.label_Frequency.Name = "label_Frequency";
            // 
            // textBox_Frequency
            // 
            this.textBox_Frequency.ReadOnly = true;
            this.textBox_Frequency.Location = new System.Drawing.Point(10, 328);
            this.textBox_Frequency.Size = new System.Drawing.Size(120, 23);
            this.textBox_Frequency.TabIndex = 15;
            this.textBox_Frequency.Text = "";
            this.textBox_Frequency.Name = "textBox_Frequency";
            // 
            // label_FrequencyUnit
            // 
            this.label_FrequencyUnit.Location = new System.Drawing.Point(136, 328);
            this.label_FrequencyUnit.Size = new System.Drawing.Size(184, 23);
            this.label_FrequencyUnit.TabIndex = 16;
            this.label_FrequencyUnit.Text = "";
            this.label_FrequencyUnit.Name = "label_FrequencyUnit";
            // 
            // groupBox_Filter
            // 
            this.groupBox_Filter.Controls.Add(this.label_TargetFilter);
            this.groupBox_Filter.Controls.Add(this.comboBox_TargetFilter);
            this.groupBox_Filter.Controls.Add(this.label_NowValue);
            this.groupBox_Filter.Controls.Add(this.label_SetValue);
            this.groupBox_Filter.Controls.Add(this.label_NotchHz);
            this.groupBox_Filter.Controls.Add(this.textBox_NotchHzNow);
            this.groupBox_Filter.Controls.Add(this.textBox_NotchHzSet);
            this.groupBox_Filter.Controls.Add(this.label_NotchWidth);
            this.groupBox_Filter.Controls.Add(this.textBox_NotchWidthNow);
            this.groupBox_Filter.Controls.Add(this.textBox_NotchWidthSet);
            this.groupBox_Filter.Controls.Add(this.label_NotchDepth);
            this.groupBox_Filter.Controls.Add(this.textBox_NotchDepthNow);
            this.groupBox_Filter.Controls.Add(this.textBox_NotchDepthSet);
            this.groupBox_Filter.Controls.Add(this.label_FilterEnable);
            this.groupBox_Filter.Controls.Add(this.checkBox_FilterEnableNow);
            this.groupBox_Filter.Controls.Add(this.checkBox_FilterEnableSet);
            this.groupBox_Filter.Controls.Add(this.button_ReadFilter);
            this.groupBox_Filter.Controls.Add(this.button_WriteFilter);
            this.groupBox_Filter.Controls.Add(this.label_FilterTips);
            this.groupBox_Filter.TabStop = false;
            this.groupBox_Filter.Location = new System.Drawing.Point(8, 404);
            this.groupBox_Filter.Size = new System.Drawing.Size(330, 300);
            this.groupBox_Filter.TabIndex = 17;
            this.groupBox_Filter.Text = "Set Notch Filter";
            this.groupBox_Filter.Name = "groupBox_Filter";
            // 
            // label_TargetFilter
            // 
            this.label_TargetFilter.Location = new System.Drawing.Point(10, 22);
            this.label_TargetFilter.Size = new System.Drawing.Size(130, 23);
            this.label_TargetFilter.TabIndex = 18;
            this.label_TargetFilter.Text = "";
            this.label_TargetFilter.Name = "label_TargetFilter";
            // 
            // comboBox_TargetFilter
            // 
            this.comboBox_TargetFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TargetFilter.Location = new System.Drawing.Point(150, 22);
            this.comboBox_TargetFilter.Size = new System.Drawing.Size(160, 25);
            this.comboBox_TargetFilter.TabIndex = 19;
            this.comboBox_TargetFilter.Name = "comboBox_TargetFilter";
            // 
            // label_NowValue
            // 
            this.label_NowValue.Location = new System.Drawing.Point(95, 52);
            this.label_NowValue.Size = new System.Drawing.Size(100, 23);
            this.label_NowValue.TabIndex = 20;
            this.label_NowValue.Text = "";
            this.label_NowValue.Name = "label_NowValue";
            // 
            // label_SetValue
            // 
            this.label_SetValue.Location = new System.Drawing.Point(205, 52);
            this.label_SetValue.Size = new System.Drawing.Size(110, 23);
            this.label_SetValue.TabIndex = 21;
            this.label_SetValue.Text = "";
            this.label_SetValue.Name = "label_SetValue";
            // 
            // label_NotchHz
            // 
            this.label_NotchHz.Location = new System.Drawing.Point(10, 78);
            this.label_NotchHz.Size = new System.Drawing.Size(80, 23);
            this.label_NotchHz.TabIndex = 22;
            this.label_NotchHz.Text = "";
            this.label_NotchHz.Name = "label_NotchHz";
            // 
            // textBox_NotchHzNow
            // 
            this.textBox_NotchHzNow.ReadOnly = true;
            this.textBox_NotchHzNow.Location = new System.Drawing.Point(95, 78);
            this.textBox_NotchHzNow.Size = new System.Drawing.Size(100, 23);
            this.textBox_NotchHzNow.TabIndex = 23;
            this.textBox_NotchHzNow.Text = "";
            this.textBox_NotchHzNow.Name = "textBox_NotchHzNow";
            // 
            // textBox_NotchHzSet
            // 
            this.textBox_NotchHzSet.Location = new System.Drawing.Point(205, 78);
            this.textBox_NotchHzSet.Size = new System.Drawing.Size(100, 23);
            this.textBox_NotchHzSet.TabIndex = 24;
            this.textBox_NotchHzSet.Text = "";
            this.textBox_NotchHzSet.Name = "textBox_NotchHzSet";
            // 
            // label_NotchWidth
            // 
            this.label_NotchWidth.Location = new System.Drawing.Point(10, 108);
            this.label_NotchWidth.Size = new System.Drawing.Size(80, 23);
            this.label_NotchWidth.TabIndex = 25;
            this.label_NotchWidth.Text = "";
            this.label_NotchWidth.Name = "label_NotchWidth";
            // 
            // textBox_NotchWidthNow
            // 
            this.textBox_NotchWidthNow.ReadOnly = true;
            this.textBox_NotchWidthNow.Location = new System.Drawing.Point(95, 108);
            this.textBox_NotchWidthNow.Size = new System.Drawing.Size(100, 23);
            this.textBox_NotchWidthNow.TabIndex = 26;
            this.textBox_NotchWidthNow.Text = "";
            this.textBox_NotchWidthNow.Name = "textBox_NotchWidthNow";
            // 
            // textBox_NotchWidthSet
            // 
            this.textBox_NotchWidthSet.Location = new System.Drawing.Point(205, 108);
            this.textBox_NotchWidthSet.Size = new System.Drawing.Size(100, 23);
            this.textBox_NotchWidthSet.TabIndex = 27;
            this.textBox_NotchWidthSet.Text = "";
            this.textBox_NotchWidthSet.Name = "textBox_NotchWidthSet";
            // 
            // label_NotchDepth
            // 
            this.label_NotchDepth.Location = new System.Drawing.Point(10, 138);
            this.label_NotchDepth.Size = new System.Drawing.Size(80, 23);
            this.label_NotchDepth.TabIndex = 28;
            this.label_NotchDepth.Text = "";
            this.label_NotchDepth.Name = "label_NotchDepth";
            // 
            // textBox_NotchDepthNow
            // 
            this.textBox_NotchDepthNow.ReadOnly = true;
            this.textBox_NotchDepthNow.Location = new System.Drawing.Point(95, 138);
            this.textBox_NotchDepthNow.Size = new System.Drawing.Size(100, 23);
            this.textBox_NotchDepthNow.TabIndex = 29;
            this.textBox_NotchDepthNow.Text = "";
            this.textBox_NotchDepthNow.Name = "textBox_NotchDepthNow";
            // 
            // textBox_NotchDepthSet
            // 
            this.textBox_NotchDepthSet.Location = new System.Drawing.Point(205, 138);
            this.textBox_NotchDepthSet.Size = new System.Drawing.Size(100, 23);
            this.textBox_NotchDepthSet.TabIndex = 30;
            this.textBox_NotchDepthSet.Text = "";
            this.textBox_NotchDepthSet.Name = "textBox_NotchDepthSet";
            // 
            // label_FilterEnable
            // 
            this.label_FilterEnable.Location = new System.Drawing.Point(10, 168);
            this.label_FilterEnable.Size = new System.Drawing.Size(80, 23);
            this.label_FilterEnable.TabIndex = 31;
            this.label_FilterEnable.Text = "";
            this.label_FilterEnable.Name = "label_FilterEnable";
            // 
            // checkBox_FilterEnableNow
            // 
            this.checkBox_FilterEnableNow.Enabled = false;
            this.checkBox_FilterEnableNow.Location = new System.Drawing.Point(95, 168);
            this.checkBox_FilterEnableNow.Size = new System.Drawing.Size(100, 23);
            this.checkBox_FilterEnableNow.TabIndex = 32;
            this.checkBox_FilterEnableNow.Text = "";
            this.checkBox_FilterEnableNow.Name = "checkBox_FilterEnableNow";
            // 
            // checkBox_FilterEnableSet
            // 
            this.checkBox_FilterEnableSet.Location = new System.Drawing.Point(205, 168);
            this.checkBox_FilterEnableSet.Size = new System.Drawing.Size(100, 23);
            this.checkBox_FilterEnableSet.TabIndex = 33;
            this.checkBox_FilterEnableSet.Text = "";
            this.checkBox_FilterEnableSet.Name = "checkBox_FilterEnableSet";
            // 
            // button_ReadFilter
            // 
            this.button_ReadFilter.Location = new System.Drawing.Point(10, 200);
            this.button_ReadFilter.Size = new System.Drawing.Size(120, 28);
            this.button_ReadFilter.TabIndex = 34;
            this.button_ReadFilter.Text = "";
            this.button_ReadFilter.Name = "button_ReadFilter";
            // 
            // button_WriteFilter
            // 
            this.button_WriteFilter.Location = new System.Drawing.Point(140, 200);
            this.button_WriteFilter.Size = new System.Drawing.Size(120, 28);
            this.button_WriteFilter.TabIndex = 35;
            this.button_WriteFilter.Text = "";
            this.button_WriteFilter.Name = "button_WriteFilter";
            // 
            // label_FilterTips
            // 
            this.label_FilterTips.WordWrap = true;
            this.label_FilterTips.Location = new System.Drawing.Point(10, 234);
            this.label_FilterTips.Size = new System.Drawing.Size(310, 58);
            this.label_FilterTips.TabIndex = 36;
            this.label_FilterTips.Text = "";
            this.label_FilterTips.Name = "label_FilterTips";
            // 
            // theAnalyzePane
            // 
            this.theAnalyzePane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.theAnalyzePane.Location = new System.Drawing.Point(346, 8);
            this.theAnalyzePane.Size = new System.Drawing.Size(642, 650);
            this.theAnalyzePane.TabIndex = 37;
            this.theAnalyzePane.Name = "theAnalyzePane";
            // 
            // label_Message
            // 
            this.label_Message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Message.BackColor = System.Drawing.Color.LightGray;
            this.label_Message.Location = new System.Drawing.Point(346, 666);
            this.label_Message.Size = new System.Drawing.Size(520, 28);
            this.label_Message.TabIndex = 38;
            this.label_Message.Text = "";
            this.label_Message.Name = "label_Message";
            // 
            // button_Exit
            // 
            this.button_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Exit.Location = new System.Drawing.Point(876, 666);
            this.button_Exit.Size = new System.Drawing.Size(112, 28);
            this.button_Exit.TabIndex = 39;
            this.button_Exit.Text = "";
            this.button_Exit.Name = "button_Exit";
            // 
            // EasyFFTForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 710);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.button_Exit);
            this.Controls.Add(this.theAnalyzePane);
            this.Controls.Add(this.groupBox_Filter);
            this.Controls.Add(this.groupBox_Run);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "EasyFFTForm";
            this.groupBox_Filter.ResumeLayout(false);
            this.groupBox_Filter.PerformLayout();
            this.groupBox_Run.ResumeLayout(false);
            this.groupBox_Run.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Run;
        private DevComponents.DotNetBar.LabelX label_SafeTips;
        private DevComponents.DotNetBar.LabelX label_Amplitude;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Amplitude;
        private DevComponents.DotNetBar.LabelX label_AmplitudeUnit;
        private DevComponents.DotNetBar.LabelX label_Direction;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBox_Direction;
        private DevComponents.DotNetBar.LabelX label_Son;
        private DevComponents.DotNetBar.ButtonX button_ToggleSon;
        private DevComponents.DotNetBar.LabelX label_SonState;
        private DevComponents.DotNetBar.LabelX label_RunAnalysis;
        private DevComponents.DotNetBar.ButtonX button_Run;
        private DevComponents.DotNetBar.ButtonX button_Stop;
        private DevComponents.DotNetBar.LabelX label_Frequency;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Frequency;
        private DevComponents.DotNetBar.LabelX label_FrequencyUnit;
        private System.Windows.Forms.GroupBox groupBox_Filter;
        private DevComponents.DotNetBar.LabelX label_TargetFilter;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBox_TargetFilter;
        private DevComponents.DotNetBar.LabelX label_NowValue;
        private DevComponents.DotNetBar.LabelX label_SetValue;
        private DevComponents.DotNetBar.LabelX label_NotchHz;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_NotchHzNow;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_NotchHzSet;
        private DevComponents.DotNetBar.LabelX label_NotchWidth;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_NotchWidthNow;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_NotchWidthSet;
        private DevComponents.DotNetBar.LabelX label_NotchDepth;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_NotchDepthNow;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_NotchDepthSet;
        private DevComponents.DotNetBar.LabelX label_FilterEnable;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_FilterEnableNow;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_FilterEnableSet;
        private DevComponents.DotNetBar.ButtonX button_ReadFilter;
        private DevComponents.DotNetBar.ButtonX button_WriteFilter;
        private DevComponents.DotNetBar.LabelX label_FilterTips;
        private ServoLib.UI.EasyFFTAnalyzePane theAnalyzePane;
        private DevComponents.DotNetBar.LabelX label_Message;
        private DevComponents.DotNetBar.ButtonX button_Exit;
    }
}
