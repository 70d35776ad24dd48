namespace ServoLib.UI.ParamWizard
{
    partial class AccDecSForm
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
            this.lbAccDecType = new DevComponents.DotNetBar.LabelX();
            this.chkbLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbNA = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbCurve = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.lbAccTimeConst1 = new DevComponents.DotNetBar.LabelX();
            this.tbATC1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.tbDTC1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbDecTimeConst1 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.tbDTC2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbDecTimeConst2 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.tbATC2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbAccTimeConst2 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.tbS2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbS2 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.tbS1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbS1 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lbAccDecType
            // 
            this.lbAccDecType.AutoSize = true;
            this.lbAccDecType.BackColor = System.Drawing.Color.Transparent;
            this.lbAccDecType.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.lbAccDecType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAccDecType.Location = new System.Drawing.Point(14, 17);
            this.lbAccDecType.Name = "lbAccDecType";
            this.lbAccDecType.Size = new System.Drawing.Size(112, 18);
            this.lbAccDecType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbAccDecType.TabIndex = 31;
            this.lbAccDecType.Text = "Pn419：加减速方式";
            // 
            // chkbLine
            // 
            this.chkbLine.AutoSize = true;
            this.chkbLine.BackColor = System.Drawing.Color.Transparent;
            this.chkbLine.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.chkbLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkbLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbLine.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkbLine.FocusCuesEnabled = false;
            this.chkbLine.Location = new System.Drawing.Point(96, 43);
            this.chkbLine.Name = "chkbLine";
            this.chkbLine.Size = new System.Drawing.Size(93, 20);
            this.chkbLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbLine.TabIndex = 1;
            this.chkbLine.Text = "直线加减速";
            // 
            // chkbNA
            // 
            this.chkbNA.AutoSize = true;
            this.chkbNA.BackColor = System.Drawing.Color.Transparent;
            this.chkbNA.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.chkbNA.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkbNA.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbNA.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkbNA.FocusCuesEnabled = false;
            this.chkbNA.Location = new System.Drawing.Point(11, 43);
            this.chkbNA.Name = "chkbNA";
            this.chkbNA.Size = new System.Drawing.Size(69, 20);
            this.chkbNA.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbNA.TabIndex = 0;
            this.chkbNA.Text = "不使用";
            // 
            // chkbCurve
            // 
            this.chkbCurve.AutoSize = true;
            this.chkbCurve.BackColor = System.Drawing.Color.Transparent;
            this.chkbCurve.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.chkbCurve.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkbCurve.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbCurve.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkbCurve.FocusCuesEnabled = false;
            this.chkbCurve.Location = new System.Drawing.Point(335, 43);
            this.chkbCurve.Name = "chkbCurve";
            this.chkbCurve.Size = new System.Drawing.Size(99, 20);
            this.chkbCurve.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbCurve.TabIndex = 2;
            this.chkbCurve.Text = "S曲线加减速";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(592, 44);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "取消";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(592, 17);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "写入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // lbAccTimeConst1
            // 
            this.lbAccTimeConst1.AutoSize = true;
            this.lbAccTimeConst1.BackColor = System.Drawing.Color.Transparent;
            this.lbAccTimeConst1.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.lbAccTimeConst1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAccTimeConst1.Location = new System.Drawing.Point(13, 94);
            this.lbAccTimeConst1.Name = "lbAccTimeConst1";
            this.lbAccTimeConst1.Size = new System.Drawing.Size(130, 18);
            this.lbAccTimeConst1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbAccTimeConst1.TabIndex = 48;
            this.lbAccTimeConst1.Text = "Pn420：加速时间常数1";
            // 
            // tbATC1
            // 
            // 
            // 
            // 
            this.tbATC1.Border.Class = "TextBoxBorder";
            this.tbATC1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbATC1.Location = new System.Drawing.Point(14, 113);
            this.tbATC1.Name = "tbATC1";
            this.tbATC1.Size = new System.Drawing.Size(125, 21);
            this.tbATC1.TabIndex = 3;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(140, 115);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(112, 18);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 50;
            this.labelX1.Text = "（0-50000）（mS）";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(411, 115);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(112, 18);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 53;
            this.labelX2.Text = "（0-50000）（mS）";
            // 
            // tbDTC1
            // 
            // 
            // 
            // 
            this.tbDTC1.Border.Class = "TextBoxBorder";
            this.tbDTC1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbDTC1.Location = new System.Drawing.Point(285, 113);
            this.tbDTC1.Name = "tbDTC1";
            this.tbDTC1.Size = new System.Drawing.Size(125, 21);
            this.tbDTC1.TabIndex = 4;
            // 
            // lbDecTimeConst1
            // 
            this.lbDecTimeConst1.AutoSize = true;
            this.lbDecTimeConst1.BackColor = System.Drawing.Color.Transparent;
            this.lbDecTimeConst1.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.lbDecTimeConst1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbDecTimeConst1.Location = new System.Drawing.Point(284, 94);
            this.lbDecTimeConst1.Name = "lbDecTimeConst1";
            this.lbDecTimeConst1.Size = new System.Drawing.Size(130, 18);
            this.lbDecTimeConst1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbDecTimeConst1.TabIndex = 51;
            this.lbDecTimeConst1.Text = "Pn421：减速时间常数1";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(411, 181);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(112, 18);
            this.labelX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX4.TabIndex = 59;
            this.labelX4.Text = "（0-50000）（mS）";
            // 
            // tbDTC2
            // 
            // 
            // 
            // 
            this.tbDTC2.Border.Class = "TextBoxBorder";
            this.tbDTC2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbDTC2.Location = new System.Drawing.Point(285, 179);
            this.tbDTC2.Name = "tbDTC2";
            this.tbDTC2.Size = new System.Drawing.Size(125, 21);
            this.tbDTC2.TabIndex = 6;
            // 
            // lbDecTimeConst2
            // 
            this.lbDecTimeConst2.AutoSize = true;
            this.lbDecTimeConst2.BackColor = System.Drawing.Color.Transparent;
            this.lbDecTimeConst2.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.lbDecTimeConst2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbDecTimeConst2.Location = new System.Drawing.Point(284, 160);
            this.lbDecTimeConst2.Name = "lbDecTimeConst2";
            this.lbDecTimeConst2.Size = new System.Drawing.Size(130, 18);
            this.lbDecTimeConst2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbDecTimeConst2.TabIndex = 57;
            this.lbDecTimeConst2.Text = "Pn423：减速时间常数2";
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(140, 181);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(112, 18);
            this.labelX6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX6.TabIndex = 56;
            this.labelX6.Text = "（0-50000）（mS）";
            // 
            // tbATC2
            // 
            // 
            // 
            // 
            this.tbATC2.Border.Class = "TextBoxBorder";
            this.tbATC2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbATC2.Location = new System.Drawing.Point(14, 179);
            this.tbATC2.Name = "tbATC2";
            this.tbATC2.Size = new System.Drawing.Size(125, 21);
            this.tbATC2.TabIndex = 5;
            // 
            // lbAccTimeConst2
            // 
            this.lbAccTimeConst2.AutoSize = true;
            this.lbAccTimeConst2.BackColor = System.Drawing.Color.Transparent;
            this.lbAccTimeConst2.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.lbAccTimeConst2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAccTimeConst2.Location = new System.Drawing.Point(13, 160);
            this.lbAccTimeConst2.Name = "lbAccTimeConst2";
            this.lbAccTimeConst2.Size = new System.Drawing.Size(130, 18);
            this.lbAccTimeConst2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbAccTimeConst2.TabIndex = 54;
            this.lbAccTimeConst2.Text = "Pn422：加速时间常数2";
            // 
            // labelX8
            // 
            this.labelX8.AutoSize = true;
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(410, 246);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(124, 18);
            this.labelX8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX8.TabIndex = 65;
            this.labelX8.Text = "（100-500）（0.1%）";
            // 
            // tbS2
            // 
            // 
            // 
            // 
            this.tbS2.Border.Class = "TextBoxBorder";
            this.tbS2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbS2.Location = new System.Drawing.Point(284, 244);
            this.tbS2.Name = "tbS2";
            this.tbS2.Size = new System.Drawing.Size(125, 21);
            this.tbS2.TabIndex = 8;
            // 
            // lbS2
            // 
            this.lbS2.AutoSize = true;
            this.lbS2.BackColor = System.Drawing.Color.Transparent;
            this.lbS2.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.lbS2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbS2.Location = new System.Drawing.Point(283, 225);
            this.lbS2.Name = "lbS2";
            this.lbS2.Size = new System.Drawing.Size(124, 18);
            this.lbS2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbS2.TabIndex = 63;
            this.lbS2.Text = "Pn425：S曲线段比例2";
            // 
            // labelX10
            // 
            this.labelX10.AutoSize = true;
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(139, 246);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(124, 18);
            this.labelX10.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX10.TabIndex = 62;
            this.labelX10.Text = "（100-500）（0.1%）";
            // 
            // tbS1
            // 
            // 
            // 
            // 
            this.tbS1.Border.Class = "TextBoxBorder";
            this.tbS1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbS1.Location = new System.Drawing.Point(13, 244);
            this.tbS1.Name = "tbS1";
            this.tbS1.Size = new System.Drawing.Size(125, 21);
            this.tbS1.TabIndex = 7;
            // 
            // lbS1
            // 
            this.lbS1.AutoSize = true;
            this.lbS1.BackColor = System.Drawing.Color.Transparent;
            this.lbS1.BackgroundStyle.Class = Language.SimplifiedChineseParams.AL_Name_32;
            this.lbS1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbS1.Location = new System.Drawing.Point(12, 225);
            this.lbS1.Name = "lbS1";
            this.lbS1.Size = new System.Drawing.Size(124, 18);
            this.lbS1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbS1.TabIndex = 60;
            this.lbS1.Text = "Pn424：S曲线段比例1";
            // 
            // AccDecSForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(679, 302);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.tbS2);
            this.Controls.Add(this.lbS2);
            this.Controls.Add(this.labelX10);
            this.Controls.Add(this.tbS1);
            this.Controls.Add(this.lbS1);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.tbDTC2);
            this.Controls.Add(this.lbDecTimeConst2);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.tbATC2);
            this.Controls.Add(this.lbAccTimeConst2);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.tbDTC1);
            this.Controls.Add(this.lbDecTimeConst1);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.tbATC1);
            this.Controls.Add(this.lbAccTimeConst1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.chkbCurve);
            this.Controls.Add(this.lbAccDecType);
            this.Controls.Add(this.chkbLine);
            this.Controls.Add(this.chkbNA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccDecSForm";
            this.ShowInTaskbar = false;
            this.Text = "加减速相关参数（立即生效）";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private DevComponents.DotNetBar.LabelX lbAccDecType;
 
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbLine;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbNA;
   
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbCurve;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
  
        private DevComponents.DotNetBar.LabelX lbAccTimeConst1;
        private DevComponents.DotNetBar.Controls.TextBoxX tbATC1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX tbDTC1;
        private DevComponents.DotNetBar.LabelX lbDecTimeConst1;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX tbDTC2;
        private DevComponents.DotNetBar.LabelX lbDecTimeConst2;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX tbATC2;
        private DevComponents.DotNetBar.LabelX lbAccTimeConst2;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX tbS2;
        private DevComponents.DotNetBar.LabelX lbS2;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.TextBoxX tbS1;
        private DevComponents.DotNetBar.LabelX lbS1;

    }
}
