namespace ServoLib.UI.ECam
{
    partial class ECamSettingForm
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
            this.superTabControl_Main = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.label_SyncEndRange = new DevComponents.DotNetBar.LabelX();
            this.label_SyncStartRange = new DevComponents.DotNetBar.LabelX();
            this.label_IdelZoneRange = new DevComponents.DotNetBar.LabelX();
            this.label_ReturnVRange = new DevComponents.DotNetBar.LabelX();
            this.checkBox_SCurveAccDec = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_LinearAccDec = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.textBox_IdleZoneWidth = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_SyncEndPhase2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_SyncStartPhase2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_SyncVelocity2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_ReturnVelocity = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_IdleZoneWidthUnit = new DevComponents.DotNetBar.LabelX();
            this.label_SyncEndPhaseUnit2 = new DevComponents.DotNetBar.LabelX();
            this.label_SyncStartPhaseUnit2 = new DevComponents.DotNetBar.LabelX();
            this.label_SyncVelocityUnit2 = new DevComponents.DotNetBar.LabelX();
            this.label_ReturnVelocityUnit = new DevComponents.DotNetBar.LabelX();
            this.label_IdleZoneWidth = new DevComponents.DotNetBar.LabelX();
            this.label_SyncEndPhase2 = new DevComponents.DotNetBar.LabelX();
            this.label_SyncStartPhase2 = new DevComponents.DotNetBar.LabelX();
            this.label_SyncVelocity2 = new DevComponents.DotNetBar.LabelX();
            this.label_ReturnVelocity = new DevComponents.DotNetBar.LabelX();
            this.superTabItem_TraceShear = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.textBox_EndSlope = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_StartSlope = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_EndSlopeUnit = new DevComponents.DotNetBar.LabelX();
            this.label_StartSlopeUnit = new DevComponents.DotNetBar.LabelX();
            this.label_EndSlope = new DevComponents.DotNetBar.LabelX();
            this.label_StartSlope = new DevComponents.DotNetBar.LabelX();
            this.checkBox_HeadTailIsSettable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_HeadTailIsContinuous = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem_Monolithic = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.label_AdjustValue1 = new DevComponents.DotNetBar.LabelX();
            this.textBox_CycleDisplacement = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_SyncEndPhase1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_SyncStartPhase1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_SyncVelocity1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_StartVelocity1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_CycleDisplacementUnit = new DevComponents.DotNetBar.LabelX();
            this.label_SyncEndPhaseUnit1 = new DevComponents.DotNetBar.LabelX();
            this.label_SyncStartPhaseUnit1 = new DevComponents.DotNetBar.LabelX();
            this.label_SyncVelocityUnit1 = new DevComponents.DotNetBar.LabelX();
            this.label_StartVelocityUnit1 = new DevComponents.DotNetBar.LabelX();
            this.label_CycleDisplacement = new DevComponents.DotNetBar.LabelX();
            this.label_SyncEndPhase1 = new DevComponents.DotNetBar.LabelX();
            this.label_SyncStartPhase1 = new DevComponents.DotNetBar.LabelX();
            this.label_SyncVelocity1 = new DevComponents.DotNetBar.LabelX();
            this.label_StartVelocity1 = new DevComponents.DotNetBar.LabelX();
            this.slider_Adjust1 = new DevComponents.DotNetBar.Controls.Slider();
            this.superTabItem_FlyingShear = new DevComponents.DotNetBar.SuperTabItem();
            this.buttonRefreshECamTable = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl_Main)).BeginInit();
            this.superTabControl_Main.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl_Main
            // 
            this.superTabControl_Main.ControlBox.CloseBox.Name = "";
            this.superTabControl_Main.ControlBox.MenuBox.Name = "";
            this.superTabControl_Main.ControlBox.Name = "";
            this.superTabControl_Main.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl_Main.ControlBox.MenuBox,
            this.superTabControl_Main.ControlBox.CloseBox});
            this.superTabControl_Main.Controls.Add(this.superTabControlPanel3);
            this.superTabControl_Main.Controls.Add(this.superTabControlPanel2);
            this.superTabControl_Main.Controls.Add(this.superTabControlPanel1);
            this.superTabControl_Main.Location = new System.Drawing.Point(5, 5);
            this.superTabControl_Main.Name = "superTabControl_Main";
            this.superTabControl_Main.ReorderTabsEnabled = false;
            this.superTabControl_Main.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl_Main.SelectedTabIndex = 0;
            this.superTabControl_Main.Size = new System.Drawing.Size(432, 316);
            this.superTabControl_Main.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl_Main.TabIndex = 0;
            this.superTabControl_Main.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem_Monolithic,
            this.superTabItem_FlyingShear,
            this.superTabItem_TraceShear});
            this.superTabControl_Main.Text = "superTabControl1";
            this.superTabControl_Main.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabControl_Main_SelectedTabChanged);
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.label_SyncEndRange);
            this.superTabControlPanel3.Controls.Add(this.label_SyncStartRange);
            this.superTabControlPanel3.Controls.Add(this.label_IdelZoneRange);
            this.superTabControlPanel3.Controls.Add(this.label_ReturnVRange);
            this.superTabControlPanel3.Controls.Add(this.checkBox_SCurveAccDec);
            this.superTabControlPanel3.Controls.Add(this.checkBox_LinearAccDec);
            this.superTabControlPanel3.Controls.Add(this.textBox_IdleZoneWidth);
            this.superTabControlPanel3.Controls.Add(this.textBox_SyncEndPhase2);
            this.superTabControlPanel3.Controls.Add(this.textBox_SyncStartPhase2);
            this.superTabControlPanel3.Controls.Add(this.textBox_SyncVelocity2);
            this.superTabControlPanel3.Controls.Add(this.textBox_ReturnVelocity);
            this.superTabControlPanel3.Controls.Add(this.label_IdleZoneWidthUnit);
            this.superTabControlPanel3.Controls.Add(this.label_SyncEndPhaseUnit2);
            this.superTabControlPanel3.Controls.Add(this.label_SyncStartPhaseUnit2);
            this.superTabControlPanel3.Controls.Add(this.label_SyncVelocityUnit2);
            this.superTabControlPanel3.Controls.Add(this.label_ReturnVelocityUnit);
            this.superTabControlPanel3.Controls.Add(this.label_IdleZoneWidth);
            this.superTabControlPanel3.Controls.Add(this.label_SyncEndPhase2);
            this.superTabControlPanel3.Controls.Add(this.label_SyncStartPhase2);
            this.superTabControlPanel3.Controls.Add(this.label_SyncVelocity2);
            this.superTabControlPanel3.Controls.Add(this.label_ReturnVelocity);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(432, 288);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.superTabItem_TraceShear;
            // 
            // label_SyncEndRange
            // 
            this.label_SyncEndRange.AutoSize = true;
            this.label_SyncEndRange.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncEndRange.BackgroundStyle.Class = "";
            this.label_SyncEndRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncEndRange.Location = new System.Drawing.Point(238, 147);
            this.label_SyncEndRange.Name = "label_SyncEndRange";
            this.label_SyncEndRange.Size = new System.Drawing.Size(99, 16);
            this.label_SyncEndRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncEndRange.TabIndex = 81;
            this.label_SyncEndRange.Text = "value_range ...";
            this.label_SyncEndRange.Visible = false;
            // 
            // label_SyncStartRange
            // 
            this.label_SyncStartRange.AutoSize = true;
            this.label_SyncStartRange.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncStartRange.BackgroundStyle.Class = "";
            this.label_SyncStartRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncStartRange.Location = new System.Drawing.Point(238, 101);
            this.label_SyncStartRange.Name = "label_SyncStartRange";
            this.label_SyncStartRange.Size = new System.Drawing.Size(99, 16);
            this.label_SyncStartRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncStartRange.TabIndex = 80;
            this.label_SyncStartRange.Text = "value_range ...";
            this.label_SyncStartRange.Visible = false;
            // 
            // label_IdelZoneRange
            // 
            this.label_IdelZoneRange.AutoSize = true;
            this.label_IdelZoneRange.BackColor = System.Drawing.Color.Transparent;
            this.label_IdelZoneRange.BackgroundStyle.Class = "";
            this.label_IdelZoneRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_IdelZoneRange.Location = new System.Drawing.Point(238, 243);
            this.label_IdelZoneRange.Name = "label_IdelZoneRange";
            this.label_IdelZoneRange.Size = new System.Drawing.Size(99, 16);
            this.label_IdelZoneRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_IdelZoneRange.TabIndex = 79;
            this.label_IdelZoneRange.Text = "value_range ...";
            // 
            // label_ReturnVRange
            // 
            this.label_ReturnVRange.AutoSize = true;
            this.label_ReturnVRange.BackColor = System.Drawing.Color.Transparent;
            this.label_ReturnVRange.BackgroundStyle.Class = "";
            this.label_ReturnVRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_ReturnVRange.Location = new System.Drawing.Point(238, 193);
            this.label_ReturnVRange.Name = "label_ReturnVRange";
            this.label_ReturnVRange.Size = new System.Drawing.Size(99, 16);
            this.label_ReturnVRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_ReturnVRange.TabIndex = 78;
            this.label_ReturnVRange.Text = "value_range ...";
            // 
            // checkBox_SCurveAccDec
            // 
            this.checkBox_SCurveAccDec.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_SCurveAccDec.BackgroundStyle.Class = "";
            this.checkBox_SCurveAccDec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_SCurveAccDec.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBox_SCurveAccDec.FocusCuesEnabled = false;
            this.checkBox_SCurveAccDec.Location = new System.Drawing.Point(254, 55);
            this.checkBox_SCurveAccDec.Name = "checkBox_SCurveAccDec";
            this.checkBox_SCurveAccDec.Size = new System.Drawing.Size(169, 40);
            this.checkBox_SCurveAccDec.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBox_SCurveAccDec.TabIndex = 7;
            this.checkBox_SCurveAccDec.Text = "S曲线加减速";
            // 
            // checkBox_LinearAccDec
            // 
            this.checkBox_LinearAccDec.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_LinearAccDec.BackgroundStyle.Class = "";
            this.checkBox_LinearAccDec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_LinearAccDec.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBox_LinearAccDec.FocusCuesEnabled = false;
            this.checkBox_LinearAccDec.Location = new System.Drawing.Point(254, 10);
            this.checkBox_LinearAccDec.Name = "checkBox_LinearAccDec";
            this.checkBox_LinearAccDec.Size = new System.Drawing.Size(169, 38);
            this.checkBox_LinearAccDec.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBox_LinearAccDec.TabIndex = 6;
            this.checkBox_LinearAccDec.Text = "直线加减速";
            // 
            // textBox_IdleZoneWidth
            // 
            this.textBox_IdleZoneWidth.Border.Class = "TextBoxBorder";
            this.textBox_IdleZoneWidth.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_IdleZoneWidth.Location = new System.Drawing.Point(19, 239);
            this.textBox_IdleZoneWidth.Name = "textBox_IdleZoneWidth";
            this.textBox_IdleZoneWidth.Size = new System.Drawing.Size(140, 21);
            this.textBox_IdleZoneWidth.TabIndex = 5;
            this.textBox_IdleZoneWidth.Enter += new System.EventHandler(this.textBox_IdleZoneWidth_Enter);
            // 
            // textBox_SyncEndPhase2
            // 
            this.textBox_SyncEndPhase2.Border.Class = "TextBoxBorder";
            this.textBox_SyncEndPhase2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_SyncEndPhase2.Location = new System.Drawing.Point(19, 143);
            this.textBox_SyncEndPhase2.Name = "textBox_SyncEndPhase2";
            this.textBox_SyncEndPhase2.Size = new System.Drawing.Size(140, 21);
            this.textBox_SyncEndPhase2.TabIndex = 2;
            // 
            // textBox_SyncStartPhase2
            // 
            this.textBox_SyncStartPhase2.Border.Class = "TextBoxBorder";
            this.textBox_SyncStartPhase2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_SyncStartPhase2.Location = new System.Drawing.Point(19, 97);
            this.textBox_SyncStartPhase2.Name = "textBox_SyncStartPhase2";
            this.textBox_SyncStartPhase2.Size = new System.Drawing.Size(140, 21);
            this.textBox_SyncStartPhase2.TabIndex = 1;
            // 
            // textBox_SyncVelocity2
            // 
            this.textBox_SyncVelocity2.Border.Class = "TextBoxBorder";
            this.textBox_SyncVelocity2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_SyncVelocity2.Location = new System.Drawing.Point(19, 50);
            this.textBox_SyncVelocity2.Name = "textBox_SyncVelocity2";
            this.textBox_SyncVelocity2.Size = new System.Drawing.Size(140, 21);
            this.textBox_SyncVelocity2.TabIndex = 0;
            // 
            // textBox_ReturnVelocity
            // 
            this.textBox_ReturnVelocity.Border.Class = "TextBoxBorder";
            this.textBox_ReturnVelocity.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_ReturnVelocity.Location = new System.Drawing.Point(19, 189);
            this.textBox_ReturnVelocity.Name = "textBox_ReturnVelocity";
            this.textBox_ReturnVelocity.Size = new System.Drawing.Size(140, 21);
            this.textBox_ReturnVelocity.TabIndex = 3;
            this.textBox_ReturnVelocity.Enter += new System.EventHandler(this.textBox_ReturnVelocity_Enter);
            // 
            // label_IdleZoneWidthUnit
            // 
            this.label_IdleZoneWidthUnit.AutoSize = true;
            this.label_IdleZoneWidthUnit.BackColor = System.Drawing.Color.Transparent;
            this.label_IdleZoneWidthUnit.BackgroundStyle.Class = "";
            this.label_IdleZoneWidthUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_IdleZoneWidthUnit.Location = new System.Drawing.Point(165, 242);
            this.label_IdleZoneWidthUnit.Name = "label_IdleZoneWidthUnit";
            this.label_IdleZoneWidthUnit.Size = new System.Drawing.Size(44, 16);
            this.label_IdleZoneWidthUnit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_IdleZoneWidthUnit.TabIndex = 77;
            this.label_IdleZoneWidthUnit.Text = "Degree";
            // 
            // label_SyncEndPhaseUnit2
            // 
            this.label_SyncEndPhaseUnit2.AutoSize = true;
            this.label_SyncEndPhaseUnit2.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncEndPhaseUnit2.BackgroundStyle.Class = "";
            this.label_SyncEndPhaseUnit2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncEndPhaseUnit2.Location = new System.Drawing.Point(165, 147);
            this.label_SyncEndPhaseUnit2.Name = "label_SyncEndPhaseUnit2";
            this.label_SyncEndPhaseUnit2.Size = new System.Drawing.Size(44, 16);
            this.label_SyncEndPhaseUnit2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncEndPhaseUnit2.TabIndex = 76;
            this.label_SyncEndPhaseUnit2.Text = "Degree";
            // 
            // label_SyncStartPhaseUnit2
            // 
            this.label_SyncStartPhaseUnit2.AutoSize = true;
            this.label_SyncStartPhaseUnit2.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncStartPhaseUnit2.BackgroundStyle.Class = "";
            this.label_SyncStartPhaseUnit2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncStartPhaseUnit2.Location = new System.Drawing.Point(165, 101);
            this.label_SyncStartPhaseUnit2.Name = "label_SyncStartPhaseUnit2";
            this.label_SyncStartPhaseUnit2.Size = new System.Drawing.Size(44, 16);
            this.label_SyncStartPhaseUnit2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncStartPhaseUnit2.TabIndex = 75;
            this.label_SyncStartPhaseUnit2.Text = "Degree";
            // 
            // label_SyncVelocityUnit2
            // 
            this.label_SyncVelocityUnit2.AutoSize = true;
            this.label_SyncVelocityUnit2.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncVelocityUnit2.BackgroundStyle.Class = "";
            this.label_SyncVelocityUnit2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncVelocityUnit2.Location = new System.Drawing.Point(165, 53);
            this.label_SyncVelocityUnit2.Name = "label_SyncVelocityUnit2";
            this.label_SyncVelocityUnit2.Size = new System.Drawing.Size(68, 16);
            this.label_SyncVelocityUnit2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncVelocityUnit2.TabIndex = 74;
            this.label_SyncVelocityUnit2.Text = "PLS/Degree";
            // 
            // label_ReturnVelocityUnit
            // 
            this.label_ReturnVelocityUnit.AutoSize = true;
            this.label_ReturnVelocityUnit.BackColor = System.Drawing.Color.Transparent;
            this.label_ReturnVelocityUnit.BackgroundStyle.Class = "";
            this.label_ReturnVelocityUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_ReturnVelocityUnit.Location = new System.Drawing.Point(165, 192);
            this.label_ReturnVelocityUnit.Name = "label_ReturnVelocityUnit";
            this.label_ReturnVelocityUnit.Size = new System.Drawing.Size(68, 16);
            this.label_ReturnVelocityUnit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_ReturnVelocityUnit.TabIndex = 73;
            this.label_ReturnVelocityUnit.Text = "PLS/Degree";
            // 
            // label_IdleZoneWidth
            // 
            this.label_IdleZoneWidth.AutoSize = true;
            this.label_IdleZoneWidth.BackColor = System.Drawing.Color.Transparent;
            this.label_IdleZoneWidth.BackgroundStyle.Class = "";
            this.label_IdleZoneWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_IdleZoneWidth.Location = new System.Drawing.Point(19, 220);
            this.label_IdleZoneWidth.Name = "label_IdleZoneWidth";
            this.label_IdleZoneWidth.Size = new System.Drawing.Size(68, 18);
            this.label_IdleZoneWidth.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_IdleZoneWidth.TabIndex = 72;
            this.label_IdleZoneWidth.Text = "等待区宽度";
            // 
            // label_SyncEndPhase2
            // 
            this.label_SyncEndPhase2.AutoSize = true;
            this.label_SyncEndPhase2.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncEndPhase2.BackgroundStyle.Class = "";
            this.label_SyncEndPhase2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncEndPhase2.Location = new System.Drawing.Point(19, 124);
            this.label_SyncEndPhase2.Name = "label_SyncEndPhase2";
            this.label_SyncEndPhase2.Size = new System.Drawing.Size(81, 18);
            this.label_SyncEndPhase2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncEndPhase2.TabIndex = 71;
            this.label_SyncEndPhase2.Text = "同步结束相位";
            // 
            // label_SyncStartPhase2
            // 
            this.label_SyncStartPhase2.AutoSize = true;
            this.label_SyncStartPhase2.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncStartPhase2.BackgroundStyle.Class = "";
            this.label_SyncStartPhase2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncStartPhase2.Location = new System.Drawing.Point(19, 78);
            this.label_SyncStartPhase2.Name = "label_SyncStartPhase2";
            this.label_SyncStartPhase2.Size = new System.Drawing.Size(81, 18);
            this.label_SyncStartPhase2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncStartPhase2.TabIndex = 70;
            this.label_SyncStartPhase2.Text = "同步开始相位";
            // 
            // label_SyncVelocity2
            // 
            this.label_SyncVelocity2.AutoSize = true;
            this.label_SyncVelocity2.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncVelocity2.BackgroundStyle.Class = "";
            this.label_SyncVelocity2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncVelocity2.Location = new System.Drawing.Point(19, 30);
            this.label_SyncVelocity2.Name = "label_SyncVelocity2";
            this.label_SyncVelocity2.Size = new System.Drawing.Size(56, 18);
            this.label_SyncVelocity2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncVelocity2.TabIndex = 69;
            this.label_SyncVelocity2.Text = "同步速度";
            // 
            // label_ReturnVelocity
            // 
            this.label_ReturnVelocity.AutoSize = true;
            this.label_ReturnVelocity.BackColor = System.Drawing.Color.Transparent;
            this.label_ReturnVelocity.BackgroundStyle.Class = "";
            this.label_ReturnVelocity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_ReturnVelocity.Location = new System.Drawing.Point(19, 170);
            this.label_ReturnVelocity.Name = "label_ReturnVelocity";
            this.label_ReturnVelocity.Size = new System.Drawing.Size(56, 18);
            this.label_ReturnVelocity.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_ReturnVelocity.TabIndex = 68;
            this.label_ReturnVelocity.Text = "返回速度";
            // 
            // superTabItem_TraceShear
            // 
            this.superTabItem_TraceShear.AttachedControl = this.superTabControlPanel3;
            this.superTabItem_TraceShear.GlobalItem = false;
            this.superTabItem_TraceShear.Name = "superTabItem_TraceShear";
            this.superTabItem_TraceShear.Text = "追剪设定";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.AutoSize = true;
            this.superTabControlPanel1.Controls.Add(this.textBox_EndSlope);
            this.superTabControlPanel1.Controls.Add(this.textBox_StartSlope);
            this.superTabControlPanel1.Controls.Add(this.label_EndSlopeUnit);
            this.superTabControlPanel1.Controls.Add(this.label_StartSlopeUnit);
            this.superTabControlPanel1.Controls.Add(this.label_EndSlope);
            this.superTabControlPanel1.Controls.Add(this.label_StartSlope);
            this.superTabControlPanel1.Controls.Add(this.checkBox_HeadTailIsSettable);
            this.superTabControlPanel1.Controls.Add(this.checkBox_HeadTailIsContinuous);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(432, 288);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItem_Monolithic;
            // 
            // textBox_EndSlope
            // 
            this.textBox_EndSlope.Border.Class = "TextBoxBorder";
            this.textBox_EndSlope.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_EndSlope.Location = new System.Drawing.Point(22, 166);
            this.textBox_EndSlope.Name = "textBox_EndSlope";
            this.textBox_EndSlope.Size = new System.Drawing.Size(120, 21);
            this.textBox_EndSlope.TabIndex = 28;
            // 
            // textBox_StartSlope
            // 
            this.textBox_StartSlope.Border.Class = "TextBoxBorder";
            this.textBox_StartSlope.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_StartSlope.Location = new System.Drawing.Point(22, 120);
            this.textBox_StartSlope.Name = "textBox_StartSlope";
            this.textBox_StartSlope.Size = new System.Drawing.Size(120, 21);
            this.textBox_StartSlope.TabIndex = 27;
            // 
            // label_EndSlopeUnit
            // 
            this.label_EndSlopeUnit.AutoSize = true;
            this.label_EndSlopeUnit.BackColor = System.Drawing.Color.Transparent;
            this.label_EndSlopeUnit.BackgroundStyle.Class = "";
            this.label_EndSlopeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_EndSlopeUnit.Location = new System.Drawing.Point(148, 169);
            this.label_EndSlopeUnit.Name = "label_EndSlopeUnit";
            this.label_EndSlopeUnit.Size = new System.Drawing.Size(68, 16);
            this.label_EndSlopeUnit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_EndSlopeUnit.TabIndex = 26;
            this.label_EndSlopeUnit.Text = "PLS/Degree";
            // 
            // label_StartSlopeUnit
            // 
            this.label_StartSlopeUnit.AutoSize = true;
            this.label_StartSlopeUnit.BackColor = System.Drawing.Color.Transparent;
            this.label_StartSlopeUnit.BackgroundStyle.Class = "";
            this.label_StartSlopeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_StartSlopeUnit.Location = new System.Drawing.Point(148, 123);
            this.label_StartSlopeUnit.Name = "label_StartSlopeUnit";
            this.label_StartSlopeUnit.Size = new System.Drawing.Size(68, 16);
            this.label_StartSlopeUnit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_StartSlopeUnit.TabIndex = 25;
            this.label_StartSlopeUnit.Text = "PLS/Degree";
            // 
            // label_EndSlope
            // 
            this.label_EndSlope.AutoSize = true;
            this.label_EndSlope.BackColor = System.Drawing.Color.Transparent;
            this.label_EndSlope.BackgroundStyle.Class = "";
            this.label_EndSlope.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_EndSlope.Location = new System.Drawing.Point(22, 147);
            this.label_EndSlope.Name = "label_EndSlope";
            this.label_EndSlope.Size = new System.Drawing.Size(56, 18);
            this.label_EndSlope.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_EndSlope.TabIndex = 24;
            this.label_EndSlope.Text = "结束斜度";
            // 
            // label_StartSlope
            // 
            this.label_StartSlope.AutoSize = true;
            this.label_StartSlope.BackColor = System.Drawing.Color.Transparent;
            this.label_StartSlope.BackgroundStyle.Class = "";
            this.label_StartSlope.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_StartSlope.Location = new System.Drawing.Point(22, 101);
            this.label_StartSlope.Name = "label_StartSlope";
            this.label_StartSlope.Size = new System.Drawing.Size(56, 18);
            this.label_StartSlope.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_StartSlope.TabIndex = 23;
            this.label_StartSlope.Text = "起始斜度";
            // 
            // checkBox_HeadTailIsSettable
            // 
            this.checkBox_HeadTailIsSettable.AutoSize = true;
            this.checkBox_HeadTailIsSettable.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_HeadTailIsSettable.BackgroundStyle.Class = "";
            this.checkBox_HeadTailIsSettable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_HeadTailIsSettable.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBox_HeadTailIsSettable.FocusCuesEnabled = false;
            this.checkBox_HeadTailIsSettable.Location = new System.Drawing.Point(22, 58);
            this.checkBox_HeadTailIsSettable.Name = "checkBox_HeadTailIsSettable";
            this.checkBox_HeadTailIsSettable.Size = new System.Drawing.Size(101, 18);
            this.checkBox_HeadTailIsSettable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBox_HeadTailIsSettable.TabIndex = 22;
            this.checkBox_HeadTailIsSettable.Text = "首尾斜度可设";
            this.checkBox_HeadTailIsSettable.CheckedChanged += new System.EventHandler(this.checkBox_HeadTailIsSettable_CheckedChanged);
            // 
            // checkBox_HeadTailIsContinuous
            // 
            this.checkBox_HeadTailIsContinuous.AutoSize = true;
            this.checkBox_HeadTailIsContinuous.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_HeadTailIsContinuous.BackgroundStyle.Class = "";
            this.checkBox_HeadTailIsContinuous.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_HeadTailIsContinuous.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBox_HeadTailIsContinuous.FocusCuesEnabled = false;
            this.checkBox_HeadTailIsContinuous.Location = new System.Drawing.Point(22, 26);
            this.checkBox_HeadTailIsContinuous.Name = "checkBox_HeadTailIsContinuous";
            this.checkBox_HeadTailIsContinuous.Size = new System.Drawing.Size(76, 18);
            this.checkBox_HeadTailIsContinuous.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBox_HeadTailIsContinuous.TabIndex = 21;
            this.checkBox_HeadTailIsContinuous.Text = "首尾连续";
            this.checkBox_HeadTailIsContinuous.CheckedChanged += new System.EventHandler(this.checkBox_HeadTailIsContinuous_CheckedChanged);
            // 
            // superTabItem_Monolithic
            // 
            this.superTabItem_Monolithic.AttachedControl = this.superTabControlPanel1;
            this.superTabItem_Monolithic.GlobalItem = false;
            this.superTabItem_Monolithic.Name = "superTabItem_Monolithic";
            this.superTabItem_Monolithic.Text = "整体式设定";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.label_AdjustValue1);
            this.superTabControlPanel2.Controls.Add(this.textBox_CycleDisplacement);
            this.superTabControlPanel2.Controls.Add(this.textBox_SyncEndPhase1);
            this.superTabControlPanel2.Controls.Add(this.textBox_SyncStartPhase1);
            this.superTabControlPanel2.Controls.Add(this.textBox_SyncVelocity1);
            this.superTabControlPanel2.Controls.Add(this.textBox_StartVelocity1);
            this.superTabControlPanel2.Controls.Add(this.label_CycleDisplacementUnit);
            this.superTabControlPanel2.Controls.Add(this.label_SyncEndPhaseUnit1);
            this.superTabControlPanel2.Controls.Add(this.label_SyncStartPhaseUnit1);
            this.superTabControlPanel2.Controls.Add(this.label_SyncVelocityUnit1);
            this.superTabControlPanel2.Controls.Add(this.label_StartVelocityUnit1);
            this.superTabControlPanel2.Controls.Add(this.label_CycleDisplacement);
            this.superTabControlPanel2.Controls.Add(this.label_SyncEndPhase1);
            this.superTabControlPanel2.Controls.Add(this.label_SyncStartPhase1);
            this.superTabControlPanel2.Controls.Add(this.label_SyncVelocity1);
            this.superTabControlPanel2.Controls.Add(this.label_StartVelocity1);
            this.superTabControlPanel2.Controls.Add(this.slider_Adjust1);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(432, 288);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.superTabItem_FlyingShear;
            // 
            // label_AdjustValue1
            // 
            this.label_AdjustValue1.BackColor = System.Drawing.Color.Transparent;
            this.label_AdjustValue1.BackgroundStyle.Class = "";
            this.label_AdjustValue1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_AdjustValue1.Location = new System.Drawing.Point(279, 29);
            this.label_AdjustValue1.Name = "label_AdjustValue1";
            this.label_AdjustValue1.Size = new System.Drawing.Size(75, 16);
            this.label_AdjustValue1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_AdjustValue1.TabIndex = 66;
            this.label_AdjustValue1.Text = "0";
            this.label_AdjustValue1.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // textBox_CycleDisplacement
            // 
            this.textBox_CycleDisplacement.Border.Class = "TextBoxBorder";
            this.textBox_CycleDisplacement.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_CycleDisplacement.Location = new System.Drawing.Point(19, 238);
            this.textBox_CycleDisplacement.Name = "textBox_CycleDisplacement";
            this.textBox_CycleDisplacement.Size = new System.Drawing.Size(140, 21);
            this.textBox_CycleDisplacement.TabIndex = 65;
            // 
            // textBox_SyncEndPhase1
            // 
            this.textBox_SyncEndPhase1.Border.Class = "TextBoxBorder";
            this.textBox_SyncEndPhase1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_SyncEndPhase1.Location = new System.Drawing.Point(19, 188);
            this.textBox_SyncEndPhase1.Name = "textBox_SyncEndPhase1";
            this.textBox_SyncEndPhase1.Size = new System.Drawing.Size(140, 21);
            this.textBox_SyncEndPhase1.TabIndex = 64;
            // 
            // textBox_SyncStartPhase1
            // 
            this.textBox_SyncStartPhase1.Border.Class = "TextBoxBorder";
            this.textBox_SyncStartPhase1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_SyncStartPhase1.Location = new System.Drawing.Point(19, 142);
            this.textBox_SyncStartPhase1.Name = "textBox_SyncStartPhase1";
            this.textBox_SyncStartPhase1.Size = new System.Drawing.Size(140, 21);
            this.textBox_SyncStartPhase1.TabIndex = 63;
            // 
            // textBox_SyncVelocity1
            // 
            this.textBox_SyncVelocity1.Border.Class = "TextBoxBorder";
            this.textBox_SyncVelocity1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_SyncVelocity1.Location = new System.Drawing.Point(19, 95);
            this.textBox_SyncVelocity1.Name = "textBox_SyncVelocity1";
            this.textBox_SyncVelocity1.Size = new System.Drawing.Size(140, 21);
            this.textBox_SyncVelocity1.TabIndex = 62;
            // 
            // textBox_StartVelocity1
            // 
            this.textBox_StartVelocity1.Border.Class = "TextBoxBorder";
            this.textBox_StartVelocity1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_StartVelocity1.Location = new System.Drawing.Point(19, 48);
            this.textBox_StartVelocity1.Name = "textBox_StartVelocity1";
            this.textBox_StartVelocity1.Size = new System.Drawing.Size(140, 21);
            this.textBox_StartVelocity1.TabIndex = 61;
            // 
            // label_CycleDisplacementUnit
            // 
            this.label_CycleDisplacementUnit.AutoSize = true;
            this.label_CycleDisplacementUnit.BackColor = System.Drawing.Color.Transparent;
            this.label_CycleDisplacementUnit.BackgroundStyle.Class = "";
            this.label_CycleDisplacementUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_CycleDisplacementUnit.Location = new System.Drawing.Point(165, 241);
            this.label_CycleDisplacementUnit.Name = "label_CycleDisplacementUnit";
            this.label_CycleDisplacementUnit.Size = new System.Drawing.Size(25, 16);
            this.label_CycleDisplacementUnit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_CycleDisplacementUnit.TabIndex = 60;
            this.label_CycleDisplacementUnit.Text = "PLS";
            // 
            // label_SyncEndPhaseUnit1
            // 
            this.label_SyncEndPhaseUnit1.AutoSize = true;
            this.label_SyncEndPhaseUnit1.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncEndPhaseUnit1.BackgroundStyle.Class = "";
            this.label_SyncEndPhaseUnit1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncEndPhaseUnit1.Location = new System.Drawing.Point(165, 191);
            this.label_SyncEndPhaseUnit1.Name = "label_SyncEndPhaseUnit1";
            this.label_SyncEndPhaseUnit1.Size = new System.Drawing.Size(44, 16);
            this.label_SyncEndPhaseUnit1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncEndPhaseUnit1.TabIndex = 59;
            this.label_SyncEndPhaseUnit1.Text = "Degree";
            // 
            // label_SyncStartPhaseUnit1
            // 
            this.label_SyncStartPhaseUnit1.AutoSize = true;
            this.label_SyncStartPhaseUnit1.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncStartPhaseUnit1.BackgroundStyle.Class = "";
            this.label_SyncStartPhaseUnit1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncStartPhaseUnit1.Location = new System.Drawing.Point(165, 145);
            this.label_SyncStartPhaseUnit1.Name = "label_SyncStartPhaseUnit1";
            this.label_SyncStartPhaseUnit1.Size = new System.Drawing.Size(44, 16);
            this.label_SyncStartPhaseUnit1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncStartPhaseUnit1.TabIndex = 58;
            this.label_SyncStartPhaseUnit1.Text = "Degree";
            // 
            // label_SyncVelocityUnit1
            // 
            this.label_SyncVelocityUnit1.AutoSize = true;
            this.label_SyncVelocityUnit1.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncVelocityUnit1.BackgroundStyle.Class = "";
            this.label_SyncVelocityUnit1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncVelocityUnit1.Location = new System.Drawing.Point(165, 97);
            this.label_SyncVelocityUnit1.Name = "label_SyncVelocityUnit1";
            this.label_SyncVelocityUnit1.Size = new System.Drawing.Size(68, 16);
            this.label_SyncVelocityUnit1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncVelocityUnit1.TabIndex = 57;
            this.label_SyncVelocityUnit1.Text = "PLS/Degree";
            // 
            // label_StartVelocityUnit1
            // 
            this.label_StartVelocityUnit1.AutoSize = true;
            this.label_StartVelocityUnit1.BackColor = System.Drawing.Color.Transparent;
            this.label_StartVelocityUnit1.BackgroundStyle.Class = "";
            this.label_StartVelocityUnit1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_StartVelocityUnit1.Location = new System.Drawing.Point(165, 51);
            this.label_StartVelocityUnit1.Name = "label_StartVelocityUnit1";
            this.label_StartVelocityUnit1.Size = new System.Drawing.Size(68, 16);
            this.label_StartVelocityUnit1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_StartVelocityUnit1.TabIndex = 56;
            this.label_StartVelocityUnit1.Text = "PLS/Degree";
            // 
            // label_CycleDisplacement
            // 
            this.label_CycleDisplacement.AutoSize = true;
            this.label_CycleDisplacement.BackColor = System.Drawing.Color.Transparent;
            this.label_CycleDisplacement.BackgroundStyle.Class = "";
            this.label_CycleDisplacement.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_CycleDisplacement.Location = new System.Drawing.Point(19, 219);
            this.label_CycleDisplacement.Name = "label_CycleDisplacement";
            this.label_CycleDisplacement.Size = new System.Drawing.Size(93, 18);
            this.label_CycleDisplacement.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_CycleDisplacement.TabIndex = 55;
            this.label_CycleDisplacement.Text = "凸轮周期位移量";
            // 
            // label_SyncEndPhase1
            // 
            this.label_SyncEndPhase1.AutoSize = true;
            this.label_SyncEndPhase1.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncEndPhase1.BackgroundStyle.Class = "";
            this.label_SyncEndPhase1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncEndPhase1.Location = new System.Drawing.Point(19, 169);
            this.label_SyncEndPhase1.Name = "label_SyncEndPhase1";
            this.label_SyncEndPhase1.Size = new System.Drawing.Size(81, 18);
            this.label_SyncEndPhase1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncEndPhase1.TabIndex = 54;
            this.label_SyncEndPhase1.Text = "同步结束相位";
            // 
            // label_SyncStartPhase1
            // 
            this.label_SyncStartPhase1.AutoSize = true;
            this.label_SyncStartPhase1.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncStartPhase1.BackgroundStyle.Class = "";
            this.label_SyncStartPhase1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncStartPhase1.Location = new System.Drawing.Point(19, 123);
            this.label_SyncStartPhase1.Name = "label_SyncStartPhase1";
            this.label_SyncStartPhase1.Size = new System.Drawing.Size(81, 18);
            this.label_SyncStartPhase1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncStartPhase1.TabIndex = 53;
            this.label_SyncStartPhase1.Text = "同步开始相位";
            // 
            // label_SyncVelocity1
            // 
            this.label_SyncVelocity1.AutoSize = true;
            this.label_SyncVelocity1.BackColor = System.Drawing.Color.Transparent;
            this.label_SyncVelocity1.BackgroundStyle.Class = "";
            this.label_SyncVelocity1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SyncVelocity1.Location = new System.Drawing.Point(19, 75);
            this.label_SyncVelocity1.Name = "label_SyncVelocity1";
            this.label_SyncVelocity1.Size = new System.Drawing.Size(56, 18);
            this.label_SyncVelocity1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_SyncVelocity1.TabIndex = 52;
            this.label_SyncVelocity1.Text = "同步速度";
            // 
            // label_StartVelocity1
            // 
            this.label_StartVelocity1.AutoSize = true;
            this.label_StartVelocity1.BackColor = System.Drawing.Color.Transparent;
            this.label_StartVelocity1.BackgroundStyle.Class = "";
            this.label_StartVelocity1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_StartVelocity1.Location = new System.Drawing.Point(19, 29);
            this.label_StartVelocity1.Name = "label_StartVelocity1";
            this.label_StartVelocity1.Size = new System.Drawing.Size(56, 18);
            this.label_StartVelocity1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.label_StartVelocity1.TabIndex = 51;
            this.label_StartVelocity1.Text = "起始速度";
            // 
            // slider_Adjust1
            // 
            this.slider_Adjust1.BackColor = System.Drawing.Color.Transparent;
            this.slider_Adjust1.BackgroundStyle.Class = "";
            this.slider_Adjust1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Adjust1.DecreaseTooltip = "减小起始速度";
            this.slider_Adjust1.FocusCuesEnabled = false;
            this.slider_Adjust1.IncreaseTooltip = "增大起始速度";
            this.slider_Adjust1.LabelVisible = false;
            this.slider_Adjust1.Location = new System.Drawing.Point(301, 48);
            this.slider_Adjust1.Minimum = -100;
            this.slider_Adjust1.Name = "slider_Adjust1";
            this.slider_Adjust1.Size = new System.Drawing.Size(30, 211);
            this.slider_Adjust1.SliderOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.slider_Adjust1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_Adjust1.TabIndex = 39;
            this.slider_Adjust1.Value = 0;
            this.slider_Adjust1.ValueChanged += new System.EventHandler(this.slider_Adjust1_ValueChanged);
            // 
            // superTabItem_FlyingShear
            // 
            this.superTabItem_FlyingShear.AttachedControl = this.superTabControlPanel2;
            this.superTabItem_FlyingShear.GlobalItem = false;
            this.superTabItem_FlyingShear.Name = "superTabItem_FlyingShear";
            this.superTabItem_FlyingShear.Text = "飞剪设定";
            // 
            // buttonRefreshECamTable
            // 
            this.buttonRefreshECamTable.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonRefreshECamTable.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonRefreshECamTable.Location = new System.Drawing.Point(5, 331);
            this.buttonRefreshECamTable.Name = "buttonRefreshECamTable";
            this.buttonRefreshECamTable.Size = new System.Drawing.Size(123, 23);
            this.buttonRefreshECamTable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonRefreshECamTable.TabIndex = 1;
            this.buttonRefreshECamTable.Text = "建立凸轮表";
            this.buttonRefreshECamTable.Tooltip = "请点击此按钮生成凸轮表数据并显示凸轮曲线。";
            this.buttonRefreshECamTable.Click += new System.EventHandler(this.buttonRefreshECamTable_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(234, 331);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确定";
            this.buttonOK.Visible = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(315, 331);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "关闭";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ECamSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 362);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonRefreshECamTable);
            this.Controls.Add(this.superTabControl_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ECamSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "设置凸轮曲线参数";
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl_Main)).EndInit();
            this.superTabControl_Main.ResumeLayout(false);
            this.superTabControl_Main.PerformLayout();
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel3.PerformLayout();
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel1.PerformLayout();
            this.superTabControlPanel2.ResumeLayout(false);
            this.superTabControlPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.SuperTabControl superTabControl_Main;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Monolithic;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_FlyingShear;
        private DevComponents.DotNetBar.ButtonX buttonRefreshECamTable;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_TraceShear;
        private DevComponents.DotNetBar.Controls.Slider slider_Adjust1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_HeadTailIsSettable;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_HeadTailIsContinuous;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_EndSlope;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_StartSlope;
        private DevComponents.DotNetBar.LabelX label_EndSlopeUnit;
        private DevComponents.DotNetBar.LabelX label_StartSlopeUnit;
        private DevComponents.DotNetBar.LabelX label_EndSlope;
        private DevComponents.DotNetBar.LabelX label_StartSlope;
        private DevComponents.DotNetBar.LabelX label_CycleDisplacementUnit;
        private DevComponents.DotNetBar.LabelX label_SyncEndPhaseUnit1;
        private DevComponents.DotNetBar.LabelX label_SyncStartPhaseUnit1;
        private DevComponents.DotNetBar.LabelX label_SyncVelocityUnit1;
        private DevComponents.DotNetBar.LabelX label_StartVelocityUnit1;
        private DevComponents.DotNetBar.LabelX label_CycleDisplacement;
        private DevComponents.DotNetBar.LabelX label_SyncEndPhase1;
        private DevComponents.DotNetBar.LabelX label_SyncStartPhase1;
        private DevComponents.DotNetBar.LabelX label_SyncVelocity1;
        private DevComponents.DotNetBar.LabelX label_StartVelocity1;
        private DevComponents.DotNetBar.LabelX label_AdjustValue1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_CycleDisplacement;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_SyncEndPhase1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_SyncStartPhase1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_SyncVelocity1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_StartVelocity1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_IdleZoneWidth;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_SyncEndPhase2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_SyncStartPhase2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_SyncVelocity2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_ReturnVelocity;
        private DevComponents.DotNetBar.LabelX label_IdleZoneWidthUnit;
        private DevComponents.DotNetBar.LabelX label_SyncEndPhaseUnit2;
        private DevComponents.DotNetBar.LabelX label_SyncStartPhaseUnit2;
        private DevComponents.DotNetBar.LabelX label_SyncVelocityUnit2;
        private DevComponents.DotNetBar.LabelX label_ReturnVelocityUnit;
        private DevComponents.DotNetBar.LabelX label_IdleZoneWidth;
        private DevComponents.DotNetBar.LabelX label_SyncEndPhase2;
        private DevComponents.DotNetBar.LabelX label_SyncStartPhase2;
        private DevComponents.DotNetBar.LabelX label_SyncVelocity2;
        private DevComponents.DotNetBar.LabelX label_ReturnVelocity;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_SCurveAccDec;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_LinearAccDec;
        private DevComponents.DotNetBar.LabelX label_IdelZoneRange;
        private DevComponents.DotNetBar.LabelX label_ReturnVRange;
        private DevComponents.DotNetBar.LabelX label_SyncEndRange;
        private DevComponents.DotNetBar.LabelX label_SyncStartRange;
    }
}
