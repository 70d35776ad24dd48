namespace ServoLib.UI
{
    partial class DigitalIoSettingPane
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
            this.checkBoxEDI0 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxEDI1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxEDI3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxEDI2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxEDI5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxEDI4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxEDO5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxEDO4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxEDO3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxEDO2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxEDO1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxEDO0 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDI5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDI4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDI3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDI2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDI1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDI0 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDI11 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDI10 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDI9 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDI8 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDI7 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDI6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDO7 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDO6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDO5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDO4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDO3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDO2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDO1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDO0 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // 
            // checkBoxEDI0
            // 
            this.checkBoxEDI0.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEDI0.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxEDI0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEDI0.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxEDI0.FocusCuesEnabled = false;
            this.checkBoxEDI0.Location = new System.Drawing.Point(23, 3);
            this.checkBoxEDI0.Name = "checkBoxEDI0";
            this.checkBoxEDI0.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEDI0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEDI0.TabIndex = 0;
            this.checkBoxEDI0.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxEDI0.CheckedChanged += new System.EventHandler(this.checkBoxEDI0_CheckedChanged);
            // 
            // checkBoxEDI1
            // 
            this.checkBoxEDI1.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEDI1.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxEDI1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEDI1.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxEDI1.FocusCuesEnabled = false;
            this.checkBoxEDI1.Location = new System.Drawing.Point(23, 29);
            this.checkBoxEDI1.Name = "checkBoxEDI1";
            this.checkBoxEDI1.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEDI1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEDI1.TabIndex = 1;
            this.checkBoxEDI1.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxEDI1.CheckedChanged += new System.EventHandler(this.checkBoxEDI1_CheckedChanged);
            // 
            // checkBoxEDI3
            // 
            this.checkBoxEDI3.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEDI3.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxEDI3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEDI3.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxEDI3.FocusCuesEnabled = false;
            this.checkBoxEDI3.Location = new System.Drawing.Point(23, 81);
            this.checkBoxEDI3.Name = "checkBoxEDI3";
            this.checkBoxEDI3.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEDI3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEDI3.TabIndex = 3;
            this.checkBoxEDI3.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxEDI3.CheckedChanged += new System.EventHandler(this.checkBoxEDI3_CheckedChanged);
            // 
            // checkBoxEDI2
            // 
            this.checkBoxEDI2.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEDI2.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxEDI2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEDI2.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxEDI2.FocusCuesEnabled = false;
            this.checkBoxEDI2.Location = new System.Drawing.Point(23, 55);
            this.checkBoxEDI2.Name = "checkBoxEDI2";
            this.checkBoxEDI2.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEDI2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEDI2.TabIndex = 2;
            this.checkBoxEDI2.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxEDI2.CheckedChanged += new System.EventHandler(this.checkBoxEDI2_CheckedChanged);
            // 
            // checkBoxEDI5
            // 
            this.checkBoxEDI5.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEDI5.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxEDI5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEDI5.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxEDI5.FocusCuesEnabled = false;
            this.checkBoxEDI5.Location = new System.Drawing.Point(23, 133);
            this.checkBoxEDI5.Name = "checkBoxEDI5";
            this.checkBoxEDI5.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEDI5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEDI5.TabIndex = 5;
            this.checkBoxEDI5.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxEDI5.CheckedChanged += new System.EventHandler(this.checkBoxEDI5_CheckedChanged);
            // 
            // checkBoxEDI4
            // 
            this.checkBoxEDI4.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEDI4.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxEDI4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEDI4.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxEDI4.FocusCuesEnabled = false;
            this.checkBoxEDI4.Location = new System.Drawing.Point(23, 107);
            this.checkBoxEDI4.Name = "checkBoxEDI4";
            this.checkBoxEDI4.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEDI4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEDI4.TabIndex = 4;
            this.checkBoxEDI4.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxEDI4.CheckedChanged += new System.EventHandler(this.checkBoxEDI4_CheckedChanged);
            // 
            // checkBoxEDO5
            // 
            this.checkBoxEDO5.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEDO5.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxEDO5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEDO5.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxEDO5.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxEDO5.FocusCuesEnabled = false;
            this.checkBoxEDO5.Location = new System.Drawing.Point(81, 133);
            this.checkBoxEDO5.Name = "checkBoxEDO5";
            this.checkBoxEDO5.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEDO5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEDO5.TabIndex = 11;
            this.checkBoxEDO5.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxEDO5.CheckedChanged += new System.EventHandler(this.checkBoxEDO5_CheckedChanged);
            // 
            // checkBoxEDO4
            // 
            this.checkBoxEDO4.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEDO4.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxEDO4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEDO4.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxEDO4.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxEDO4.FocusCuesEnabled = false;
            this.checkBoxEDO4.Location = new System.Drawing.Point(81, 107);
            this.checkBoxEDO4.Name = "checkBoxEDO4";
            this.checkBoxEDO4.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEDO4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEDO4.TabIndex = 10;
            this.checkBoxEDO4.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxEDO4.CheckedChanged += new System.EventHandler(this.checkBoxEDO4_CheckedChanged);
            // 
            // checkBoxEDO3
            // 
            this.checkBoxEDO3.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEDO3.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxEDO3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEDO3.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxEDO3.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxEDO3.FocusCuesEnabled = false;
            this.checkBoxEDO3.Location = new System.Drawing.Point(81, 81);
            this.checkBoxEDO3.Name = "checkBoxEDO3";
            this.checkBoxEDO3.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEDO3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEDO3.TabIndex = 9;
            this.checkBoxEDO3.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxEDO3.CheckedChanged += new System.EventHandler(this.checkBoxEDO3_CheckedChanged);
            // 
            // checkBoxEDO2
            // 
            this.checkBoxEDO2.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEDO2.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxEDO2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEDO2.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxEDO2.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxEDO2.FocusCuesEnabled = false;
            this.checkBoxEDO2.Location = new System.Drawing.Point(81, 55);
            this.checkBoxEDO2.Name = "checkBoxEDO2";
            this.checkBoxEDO2.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEDO2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEDO2.TabIndex = 8;
            this.checkBoxEDO2.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxEDO2.CheckedChanged += new System.EventHandler(this.checkBoxEDO2_CheckedChanged);
            // 
            // checkBoxEDO1
            // 
            this.checkBoxEDO1.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEDO1.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxEDO1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEDO1.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxEDO1.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxEDO1.FocusCuesEnabled = false;
            this.checkBoxEDO1.Location = new System.Drawing.Point(81, 29);
            this.checkBoxEDO1.Name = "checkBoxEDO1";
            this.checkBoxEDO1.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEDO1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEDO1.TabIndex = 7;
            this.checkBoxEDO1.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxEDO1.CheckedChanged += new System.EventHandler(this.checkBoxEDO1_CheckedChanged);
            // 
            // checkBoxEDO0
            // 
            this.checkBoxEDO0.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEDO0.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxEDO0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEDO0.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxEDO0.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxEDO0.FocusCuesEnabled = false;
            this.checkBoxEDO0.Location = new System.Drawing.Point(81, 3);
            this.checkBoxEDO0.Name = "checkBoxEDO0";
            this.checkBoxEDO0.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEDO0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEDO0.TabIndex = 6;
            this.checkBoxEDO0.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxEDO0.CheckedChanged += new System.EventHandler(this.checkBoxEDO0_CheckedChanged);
            // 
            // checkBoxDI5
            // 
            this.checkBoxDI5.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDI5.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDI5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDI5.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDI5.FocusCuesEnabled = false;
            this.checkBoxDI5.Location = new System.Drawing.Point(149, 133);
            this.checkBoxDI5.Name = "checkBoxDI5";
            this.checkBoxDI5.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDI5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDI5.TabIndex = 17;
            this.checkBoxDI5.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDI5.CheckedChanged += new System.EventHandler(this.checkBoxDI5_CheckedChanged);
            // 
            // checkBoxDI4
            // 
            this.checkBoxDI4.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDI4.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDI4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDI4.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDI4.FocusCuesEnabled = false;
            this.checkBoxDI4.Location = new System.Drawing.Point(149, 107);
            this.checkBoxDI4.Name = "checkBoxDI4";
            this.checkBoxDI4.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDI4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDI4.TabIndex = 16;
            this.checkBoxDI4.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDI4.CheckedChanged += new System.EventHandler(this.checkBoxDI4_CheckedChanged);
            // 
            // checkBoxDI3
            // 
            this.checkBoxDI3.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDI3.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDI3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDI3.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDI3.FocusCuesEnabled = false;
            this.checkBoxDI3.Location = new System.Drawing.Point(149, 81);
            this.checkBoxDI3.Name = "checkBoxDI3";
            this.checkBoxDI3.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDI3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDI3.TabIndex = 15;
            this.checkBoxDI3.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDI3.CheckedChanged += new System.EventHandler(this.checkBoxDI3_CheckedChanged);
            // 
            // checkBoxDI2
            // 
            this.checkBoxDI2.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDI2.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDI2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDI2.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDI2.FocusCuesEnabled = false;
            this.checkBoxDI2.Location = new System.Drawing.Point(149, 55);
            this.checkBoxDI2.Name = "checkBoxDI2";
            this.checkBoxDI2.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDI2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDI2.TabIndex = 14;
            this.checkBoxDI2.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDI2.CheckedChanged += new System.EventHandler(this.checkBoxDI2_CheckedChanged);
            // 
            // checkBoxDI1
            // 
            this.checkBoxDI1.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDI1.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDI1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDI1.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDI1.FocusCuesEnabled = false;
            this.checkBoxDI1.Location = new System.Drawing.Point(149, 29);
            this.checkBoxDI1.Name = "checkBoxDI1";
            this.checkBoxDI1.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDI1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDI1.TabIndex = 13;
            this.checkBoxDI1.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDI1.CheckedChanged += new System.EventHandler(this.checkBoxDI1_CheckedChanged);
            // 
            // checkBoxDI0
            // 
            this.checkBoxDI0.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDI0.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDI0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDI0.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDI0.FocusCuesEnabled = false;
            this.checkBoxDI0.Location = new System.Drawing.Point(149, 3);
            this.checkBoxDI0.Name = "checkBoxDI0";
            this.checkBoxDI0.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDI0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDI0.TabIndex = 12;
            this.checkBoxDI0.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDI0.CheckedChanged += new System.EventHandler(this.checkBoxDI0_CheckedChanged);
            // 
            // checkBoxDI11
            // 
            this.checkBoxDI11.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDI11.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDI11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDI11.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDI11.FocusCuesEnabled = false;
            this.checkBoxDI11.Location = new System.Drawing.Point(149, 293);
            this.checkBoxDI11.Name = "checkBoxDI11";
            this.checkBoxDI11.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDI11.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDI11.TabIndex = 23;
            this.checkBoxDI11.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDI11.CheckedChanged += new System.EventHandler(this.checkBoxDI11_CheckedChanged);
            // 
            // checkBoxDI10
            // 
            this.checkBoxDI10.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDI10.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDI10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDI10.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDI10.FocusCuesEnabled = false;
            this.checkBoxDI10.Location = new System.Drawing.Point(149, 267);
            this.checkBoxDI10.Name = "checkBoxDI10";
            this.checkBoxDI10.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDI10.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDI10.TabIndex = 22;
            this.checkBoxDI10.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDI10.CheckedChanged += new System.EventHandler(this.checkBoxDI10_CheckedChanged);
            // 
            // checkBoxDI9
            // 
            this.checkBoxDI9.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDI9.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDI9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDI9.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDI9.FocusCuesEnabled = false;
            this.checkBoxDI9.Location = new System.Drawing.Point(149, 241);
            this.checkBoxDI9.Name = "checkBoxDI9";
            this.checkBoxDI9.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDI9.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDI9.TabIndex = 21;
            this.checkBoxDI9.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDI9.CheckedChanged += new System.EventHandler(this.checkBoxDI9_CheckedChanged);
            // 
            // checkBoxDI8
            // 
            this.checkBoxDI8.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDI8.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDI8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDI8.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDI8.FocusCuesEnabled = false;
            this.checkBoxDI8.Location = new System.Drawing.Point(149, 215);
            this.checkBoxDI8.Name = "checkBoxDI8";
            this.checkBoxDI8.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDI8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDI8.TabIndex = 20;
            this.checkBoxDI8.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDI8.CheckedChanged += new System.EventHandler(this.checkBoxDI8_CheckedChanged);
            // 
            // checkBoxDI7
            // 
            this.checkBoxDI7.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDI7.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDI7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDI7.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDI7.FocusCuesEnabled = false;
            this.checkBoxDI7.Location = new System.Drawing.Point(149, 189);
            this.checkBoxDI7.Name = "checkBoxDI7";
            this.checkBoxDI7.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDI7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDI7.TabIndex = 19;
            this.checkBoxDI7.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDI7.CheckedChanged += new System.EventHandler(this.checkBoxDI7_CheckedChanged);
            // 
            // checkBoxDI6
            // 
            this.checkBoxDI6.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDI6.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDI6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDI6.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDI6.FocusCuesEnabled = false;
            this.checkBoxDI6.Location = new System.Drawing.Point(149, 163);
            this.checkBoxDI6.Name = "checkBoxDI6";
            this.checkBoxDI6.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDI6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDI6.TabIndex = 18;
            this.checkBoxDI6.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDI6.CheckedChanged += new System.EventHandler(this.checkBoxDI6_CheckedChanged);
            // 
            // checkBoxDO7
            // 
            this.checkBoxDO7.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDO7.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDO7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDO7.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxDO7.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDO7.FocusCuesEnabled = false;
            this.checkBoxDO7.Location = new System.Drawing.Point(212, 189);
            this.checkBoxDO7.Name = "checkBoxDO7";
            this.checkBoxDO7.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDO7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDO7.TabIndex = 31;
            this.checkBoxDO7.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDO7.CheckedChanged += new System.EventHandler(this.checkBoxDO7_CheckedChanged);
            // 
            // checkBoxDO6
            // 
            this.checkBoxDO6.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDO6.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDO6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDO6.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxDO6.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDO6.FocusCuesEnabled = false;
            this.checkBoxDO6.Location = new System.Drawing.Point(212, 163);
            this.checkBoxDO6.Name = "checkBoxDO6";
            this.checkBoxDO6.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDO6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDO6.TabIndex = 30;
            this.checkBoxDO6.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDO6.CheckedChanged += new System.EventHandler(this.checkBoxDO6_CheckedChanged);
            // 
            // checkBoxDO5
            // 
            this.checkBoxDO5.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDO5.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDO5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDO5.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxDO5.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDO5.FocusCuesEnabled = false;
            this.checkBoxDO5.Location = new System.Drawing.Point(212, 133);
            this.checkBoxDO5.Name = "checkBoxDO5";
            this.checkBoxDO5.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDO5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDO5.TabIndex = 29;
            this.checkBoxDO5.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDO5.CheckedChanged += new System.EventHandler(this.checkBoxDO5_CheckedChanged);
            // 
            // checkBoxDO4
            // 
            this.checkBoxDO4.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDO4.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDO4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDO4.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxDO4.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDO4.FocusCuesEnabled = false;
            this.checkBoxDO4.Location = new System.Drawing.Point(212, 107);
            this.checkBoxDO4.Name = "checkBoxDO4";
            this.checkBoxDO4.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDO4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDO4.TabIndex = 28;
            this.checkBoxDO4.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDO4.CheckedChanged += new System.EventHandler(this.checkBoxDO4_CheckedChanged);
            // 
            // checkBoxDO3
            // 
            this.checkBoxDO3.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDO3.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDO3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDO3.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxDO3.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDO3.FocusCuesEnabled = false;
            this.checkBoxDO3.Location = new System.Drawing.Point(212, 81);
            this.checkBoxDO3.Name = "checkBoxDO3";
            this.checkBoxDO3.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDO3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDO3.TabIndex = 27;
            this.checkBoxDO3.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDO3.CheckedChanged += new System.EventHandler(this.checkBoxDO3_CheckedChanged);
            // 
            // checkBoxDO2
            // 
            this.checkBoxDO2.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDO2.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDO2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDO2.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxDO2.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDO2.FocusCuesEnabled = false;
            this.checkBoxDO2.Location = new System.Drawing.Point(212, 55);
            this.checkBoxDO2.Name = "checkBoxDO2";
            this.checkBoxDO2.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDO2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDO2.TabIndex = 26;
            this.checkBoxDO2.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDO2.CheckedChanged += new System.EventHandler(this.checkBoxDO2_CheckedChanged);
            // 
            // checkBoxDO1
            // 
            this.checkBoxDO1.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDO1.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDO1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDO1.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxDO1.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDO1.FocusCuesEnabled = false;
            this.checkBoxDO1.Location = new System.Drawing.Point(212, 29);
            this.checkBoxDO1.Name = "checkBoxDO1";
            this.checkBoxDO1.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDO1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDO1.TabIndex = 25;
            this.checkBoxDO1.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDO1.CheckedChanged += new System.EventHandler(this.checkBoxDO1_CheckedChanged);
            // 
            // checkBoxDO0
            // 
            this.checkBoxDO0.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDO0.BackgroundStyle.Class = Language.SimplifiedChineseParams.ParamNote_PLC852;
            this.checkBoxDO0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDO0.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxDO0.CheckSignSize = new System.Drawing.Size(12, 12);
            this.checkBoxDO0.FocusCuesEnabled = false;
            this.checkBoxDO0.Location = new System.Drawing.Point(212, 3);
            this.checkBoxDO0.Name = "checkBoxDO0";
            this.checkBoxDO0.Size = new System.Drawing.Size(24, 24);
            this.checkBoxDO0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDO0.TabIndex = 24;
            this.checkBoxDO0.TextColor = System.Drawing.Color.SteelBlue;
            this.checkBoxDO0.CheckedChanged += new System.EventHandler(this.checkBoxDO0_CheckedChanged);
            // 
            // DigitalIoSettingPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxDO7);
            this.Controls.Add(this.checkBoxDO6);
            this.Controls.Add(this.checkBoxDO5);
            this.Controls.Add(this.checkBoxDO4);
            this.Controls.Add(this.checkBoxDO3);
            this.Controls.Add(this.checkBoxDO2);
            this.Controls.Add(this.checkBoxDO1);
            this.Controls.Add(this.checkBoxDO0);
            this.Controls.Add(this.checkBoxDI11);
            this.Controls.Add(this.checkBoxDI10);
            this.Controls.Add(this.checkBoxDI9);
            this.Controls.Add(this.checkBoxDI8);
            this.Controls.Add(this.checkBoxDI7);
            this.Controls.Add(this.checkBoxDI6);
            this.Controls.Add(this.checkBoxDI5);
            this.Controls.Add(this.checkBoxDI4);
            this.Controls.Add(this.checkBoxDI3);
            this.Controls.Add(this.checkBoxDI2);
            this.Controls.Add(this.checkBoxDI1);
            this.Controls.Add(this.checkBoxDI0);
            this.Controls.Add(this.checkBoxEDO5);
            this.Controls.Add(this.checkBoxEDO4);
            this.Controls.Add(this.checkBoxEDO3);
            this.Controls.Add(this.checkBoxEDO2);
            this.Controls.Add(this.checkBoxEDO1);
            this.Controls.Add(this.checkBoxEDO0);
            this.Controls.Add(this.checkBoxEDI5);
            this.Controls.Add(this.checkBoxEDI4);
            this.Controls.Add(this.checkBoxEDI3);
            this.Controls.Add(this.checkBoxEDI2);
            this.Controls.Add(this.checkBoxEDI1);
            this.Controls.Add(this.checkBoxEDI0);
            this.Name = "DigitalIoSettingPane";
            this.Size = new System.Drawing.Size(271, 319);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DigitalIoSettingChart_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DigitalIoSettingPane_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DigitalIoSettingPane_MouseDown);
            this.SizeChanged += new System.EventHandler(this.DigitalIoSettingChart_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEDI0;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEDI1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEDI3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEDI2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEDI5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEDI4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEDO5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEDO4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEDO3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEDO2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEDO1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEDO0;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDI5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDI4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDI3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDI2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDI1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDI0;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDI11;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDI10;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDI9;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDI8;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDI7;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDI6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDO7;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDO6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDO5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDO4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDO3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDO2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDO1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDO0;
    }
}
