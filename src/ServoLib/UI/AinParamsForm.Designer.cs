namespace ServoLib.UI
{
    partial class AinParamsForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.labelFilterC = new DevComponents.DotNetBar.LabelX();
            this.labelBiasV = new DevComponents.DotNetBar.LabelX();
            this.labelDeadZ = new DevComponents.DotNetBar.LabelX();
            this.textBoxFilterC = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxBiasV = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxDeadZ = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelDeadZUnit = new DevComponents.DotNetBar.LabelX();
            this.labelBiasVUnit = new DevComponents.DotNetBar.LabelX();
            this.labelFilterCUnit = new DevComponents.DotNetBar.LabelX();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(277, 48);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(65, 22);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(277, 76);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(65, 22);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "取消";
            // 
            // labelFilterC
            // 
            this.labelFilterC.AutoSize = true;
            this.labelFilterC.BackgroundStyle.Class = "";
            this.labelFilterC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelFilterC.Location = new System.Drawing.Point(12, 18);
            this.labelFilterC.Name = "labelFilterC";
            this.labelFilterC.Size = new System.Drawing.Size(81, 18);
            this.labelFilterC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelFilterC.TabIndex = 2;
            this.labelFilterC.Text = "滤波时间常数";
            // 
            // labelBiasV
            // 
            this.labelBiasV.AutoSize = true;
            this.labelBiasV.BackgroundStyle.Class = "";
            this.labelBiasV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelBiasV.Location = new System.Drawing.Point(12, 48);
            this.labelBiasV.Name = "labelBiasV";
            this.labelBiasV.Size = new System.Drawing.Size(56, 18);
            this.labelBiasV.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelBiasV.TabIndex = 3;
            this.labelBiasV.Text = "偏置电压";
            // 
            // labelDeadZ
            // 
            this.labelDeadZ.AutoSize = true;
            this.labelDeadZ.BackgroundStyle.Class = "";
            this.labelDeadZ.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDeadZ.Location = new System.Drawing.Point(12, 77);
            this.labelDeadZ.Name = "labelDeadZ";
            this.labelDeadZ.Size = new System.Drawing.Size(56, 18);
            this.labelDeadZ.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelDeadZ.TabIndex = 4;
            this.labelDeadZ.Text = "死区范围";
            // 
            // textBoxFilterC
            // 
            this.textBoxFilterC.Border.Class = "TextBoxBorder";
            this.textBoxFilterC.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxFilterC.Location = new System.Drawing.Point(135, 17);
            this.textBoxFilterC.MaxLength = 6;
            this.textBoxFilterC.Name = "textBoxFilterC";
            this.textBoxFilterC.Size = new System.Drawing.Size(80, 21);
            this.textBoxFilterC.TabIndex = 5;
            // 
            // textBoxBiasV
            // 
            this.textBoxBiasV.Border.Class = "TextBoxBorder";
            this.textBoxBiasV.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxBiasV.Location = new System.Drawing.Point(135, 47);
            this.textBoxBiasV.MaxLength = 6;
            this.textBoxBiasV.Name = "textBoxBiasV";
            this.textBoxBiasV.Size = new System.Drawing.Size(80, 21);
            this.textBoxBiasV.TabIndex = 6;
            // 
            // textBoxDeadZ
            // 
            this.textBoxDeadZ.Border.Class = "TextBoxBorder";
            this.textBoxDeadZ.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxDeadZ.Location = new System.Drawing.Point(135, 76);
            this.textBoxDeadZ.MaxLength = 6;
            this.textBoxDeadZ.Name = "textBoxDeadZ";
            this.textBoxDeadZ.Size = new System.Drawing.Size(80, 21);
            this.textBoxDeadZ.TabIndex = 7;
            // 
            // labelDeadZUnit
            // 
            this.labelDeadZUnit.AutoSize = true;
            this.labelDeadZUnit.BackgroundStyle.Class = "";
            this.labelDeadZUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDeadZUnit.Location = new System.Drawing.Point(219, 79);
            this.labelDeadZUnit.Name = "labelDeadZUnit";
            this.labelDeadZUnit.Size = new System.Drawing.Size(19, 16);
            this.labelDeadZUnit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelDeadZUnit.TabIndex = 10;
            this.labelDeadZUnit.Text = "mV";
            // 
            // labelBiasVUnit
            // 
            this.labelBiasVUnit.AutoSize = true;
            this.labelBiasVUnit.BackgroundStyle.Class = "";
            this.labelBiasVUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelBiasVUnit.Location = new System.Drawing.Point(219, 50);
            this.labelBiasVUnit.Name = "labelBiasVUnit";
            this.labelBiasVUnit.Size = new System.Drawing.Size(19, 16);
            this.labelBiasVUnit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelBiasVUnit.TabIndex = 9;
            this.labelBiasVUnit.Text = "mV";
            // 
            // labelFilterCUnit
            // 
            this.labelFilterCUnit.AutoSize = true;
            this.labelFilterCUnit.BackgroundStyle.Class = "";
            this.labelFilterCUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelFilterCUnit.Location = new System.Drawing.Point(220, 20);
            this.labelFilterCUnit.Name = "labelFilterCUnit";
            this.labelFilterCUnit.Size = new System.Drawing.Size(44, 16);
            this.labelFilterCUnit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelFilterCUnit.TabIndex = 8;
            this.labelFilterCUnit.Text = "0.25mS";
            // 
            // superTooltip
            // 
            this.superTooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip.MinimumTooltipSize = new System.Drawing.Size(0, 0);
            // 
            // AinParamsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(355, 112);
            this.Controls.Add(this.labelDeadZUnit);
            this.Controls.Add(this.labelBiasVUnit);
            this.Controls.Add(this.labelFilterCUnit);
            this.Controls.Add(this.textBoxDeadZ);
            this.Controls.Add(this.textBoxBiasV);
            this.Controls.Add(this.textBoxFilterC);
            this.Controls.Add(this.labelDeadZ);
            this.Controls.Add(this.labelBiasV);
            this.Controls.Add(this.labelFilterC);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AinParamsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "AinParamsForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.LabelX labelFilterC;
        private DevComponents.DotNetBar.LabelX labelBiasV;
        private DevComponents.DotNetBar.LabelX labelDeadZ;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxFilterC;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxBiasV;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxDeadZ;
        private DevComponents.DotNetBar.LabelX labelDeadZUnit;
        private DevComponents.DotNetBar.LabelX labelBiasVUnit;
        private DevComponents.DotNetBar.LabelX labelFilterCUnit;
        private DevComponents.DotNetBar.SuperTooltip superTooltip;
    }
}
