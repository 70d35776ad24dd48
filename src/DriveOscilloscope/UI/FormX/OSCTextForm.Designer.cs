namespace DriveOscilloscope.UI.FormX
{
    partial class OSCTextForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.expandablePanel_OscChannels = new DevComponents.DotNetBar.ExpandablePanel();
            this.expandablePanel_CH1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.label_CH1_Indicator = new System.Windows.Forms.Label();
            this.checkBox_CH1_CurveVisible = new System.Windows.Forms.CheckBox();
            this.label_CH1_Scale = new System.Windows.Forms.Label();
            this.comboBox_CH1_Scale = new System.Windows.Forms.ComboBox();
            this.label_CH1_Offset = new System.Windows.Forms.Label();
            this.comboBox_CH1_Offset = new System.Windows.Forms.ComboBox();
            this.comboBox_CH1_DataSource = new System.Windows.Forms.ComboBox();
            this.expandablePanel_CH8 = new DevComponents.DotNetBar.ExpandablePanel();
            this.label_CH8_Indicator = new System.Windows.Forms.Label();
            this.checkBox_CH8_CurveVisible = new System.Windows.Forms.CheckBox();
            this.label_CH8_Scale = new System.Windows.Forms.Label();
            this.comboBox_CH8_Scale = new System.Windows.Forms.ComboBox();
            this.label_CH8_Offset = new System.Windows.Forms.Label();
            this.comboBox_CH8_Offset = new System.Windows.Forms.ComboBox();
            this.comboBox_CH8_DataSource = new System.Windows.Forms.ComboBox();
            this.expandablePanel_CH7 = new DevComponents.DotNetBar.ExpandablePanel();
            this.label_CH7_Indicator = new System.Windows.Forms.Label();
            this.checkBox_CH7_CurveVisible = new System.Windows.Forms.CheckBox();
            this.label_CH7_Scale = new System.Windows.Forms.Label();
            this.comboBox_CH7_Scale = new System.Windows.Forms.ComboBox();
            this.label_CH7_Offset = new System.Windows.Forms.Label();
            this.comboBox_CH7_Offset = new System.Windows.Forms.ComboBox();
            this.comboBox_CH7_DataSource = new System.Windows.Forms.ComboBox();
            this.expandablePanel_CH6 = new DevComponents.DotNetBar.ExpandablePanel();
            this.label_CH6_Indicator = new System.Windows.Forms.Label();
            this.checkBox_CH6_CurveVisible = new System.Windows.Forms.CheckBox();
            this.label_CH6_Scale = new System.Windows.Forms.Label();
            this.comboBox_CH6_Scale = new System.Windows.Forms.ComboBox();
            this.label_CH6_Offset = new System.Windows.Forms.Label();
            this.comboBox_CH6_Offset = new System.Windows.Forms.ComboBox();
            this.comboBox_CH6_DataSource = new System.Windows.Forms.ComboBox();
            this.expandablePanel_CH5 = new DevComponents.DotNetBar.ExpandablePanel();
            this.label_CH5_Indicator = new System.Windows.Forms.Label();
            this.checkBox_CH5_CurveVisible = new System.Windows.Forms.CheckBox();
            this.label_CH5_Scale = new System.Windows.Forms.Label();
            this.comboBox_CH5_Scale = new System.Windows.Forms.ComboBox();
            this.label_CH5_Offset = new System.Windows.Forms.Label();
            this.comboBox_CH5_Offset = new System.Windows.Forms.ComboBox();
            this.comboBox_CH5_DataSource = new System.Windows.Forms.ComboBox();
            this.expandablePanel_CH4 = new DevComponents.DotNetBar.ExpandablePanel();
            this.label_CH4_Indicator = new System.Windows.Forms.Label();
            this.checkBox_CH4_CurveVisible = new System.Windows.Forms.CheckBox();
            this.label_CH4_Scale = new System.Windows.Forms.Label();
            this.comboBox_CH4_Scale = new System.Windows.Forms.ComboBox();
            this.label_CH4_Offset = new System.Windows.Forms.Label();
            this.comboBox_CH4_Offset = new System.Windows.Forms.ComboBox();
            this.comboBox_CH4_DataSource = new System.Windows.Forms.ComboBox();
            this.expandablePanel_CH3 = new DevComponents.DotNetBar.ExpandablePanel();
            this.label_CH3_Indicator = new System.Windows.Forms.Label();
            this.checkBox_CH3_CurveVisible = new System.Windows.Forms.CheckBox();
            this.label_CH3_Scale = new System.Windows.Forms.Label();
            this.comboBox_CH3_Scale = new System.Windows.Forms.ComboBox();
            this.label_CH3_Offset = new System.Windows.Forms.Label();
            this.comboBox_CH3_Offset = new System.Windows.Forms.ComboBox();
            this.comboBox_CH3_DataSource = new System.Windows.Forms.ComboBox();
            this.expandablePanel_CH2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.label_CH2_Indicator = new System.Windows.Forms.Label();
            this.checkBox_CH2_CurveVisible = new System.Windows.Forms.CheckBox();
            this.label_CH2_Scale = new System.Windows.Forms.Label();
            this.comboBox_CH2_Scale = new System.Windows.Forms.ComboBox();
            this.label_CH2_Offset = new System.Windows.Forms.Label();
            this.comboBox_CH2_Offset = new System.Windows.Forms.ComboBox();
            this.comboBox_CH2_DataSource = new System.Windows.Forms.ComboBox();
            this.expandablePanel_OscChannels.SuspendLayout();
            this.expandablePanel_CH1.SuspendLayout();
            this.expandablePanel_CH8.SuspendLayout();
            this.expandablePanel_CH7.SuspendLayout();
            this.expandablePanel_CH6.SuspendLayout();
            this.expandablePanel_CH5.SuspendLayout();
            this.expandablePanel_CH4.SuspendLayout();
            this.expandablePanel_CH3.SuspendLayout();
            this.expandablePanel_CH2.SuspendLayout();
            this.SuspendLayout();
            // 
            // expandablePanel_OscChannels
            // 
            // 
            // 
            // 
            this.expandablePanel_OscChannels.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_OscChannels.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_OscChannels.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_OscChannels.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_OscChannels.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_OscChannels.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_OscChannels.Style.GradientAngle = 90;
            this.expandablePanel_OscChannels.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_OscChannels.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_OscChannels.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_OscChannels.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_OscChannels.TitleStyle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.expandablePanel_OscChannels.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_OscChannels.TitleStyle.GradientAngle = 90;
            this.expandablePanel_OscChannels.AnimationTime = 10;
            this.expandablePanel_OscChannels.AutoScroll = true;
            this.expandablePanel_OscChannels.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel_OscChannels.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.expandablePanel_OscChannels.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_OscChannels.Controls.Add(this.expandablePanel_CH8);
            this.expandablePanel_OscChannels.Controls.Add(this.expandablePanel_CH7);
            this.expandablePanel_OscChannels.Controls.Add(this.expandablePanel_CH6);
            this.expandablePanel_OscChannels.Controls.Add(this.expandablePanel_CH5);
            this.expandablePanel_OscChannels.Controls.Add(this.expandablePanel_CH4);
            this.expandablePanel_OscChannels.Controls.Add(this.expandablePanel_CH3);
            this.expandablePanel_OscChannels.Controls.Add(this.expandablePanel_CH2);
            this.expandablePanel_OscChannels.Controls.Add(this.expandablePanel_CH1);
            this.expandablePanel_OscChannels.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_OscChannels.Expanded = false;
            this.expandablePanel_OscChannels.ExpandedBounds = new System.Drawing.Rectangle(12, 12, 326, 208);
            this.expandablePanel_OscChannels.ExpandOnTitleClick = true;
            this.expandablePanel_OscChannels.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.expandablePanel_OscChannels.Location = new System.Drawing.Point(12, 12);
            this.expandablePanel_OscChannels.Name = "expandablePanel_OscChannels";
            this.expandablePanel_OscChannels.Size = new System.Drawing.Size(31, 208);
            this.expandablePanel_OscChannels.TabIndex = 1;
            this.expandablePanel_OscChannels.TitleHeight = 31;
            this.expandablePanel_OscChannels.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_OscChannels.TitleText = "通道";
            // 
            // expandablePanel_CH8
            // 
            // 
            // 
            // 
            this.expandablePanel_CH8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH8.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH8.Style.GradientAngle = 90;
            this.expandablePanel_CH8.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH8.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH8.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH8.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH8.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH8.TitleStyle.GradientAngle = 90;
            this.expandablePanel_CH8.AnimationTime = 10;
            this.expandablePanel_CH8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_CH8.Controls.Add(this.label_CH8_Indicator);
            this.expandablePanel_CH8.Controls.Add(this.checkBox_CH8_CurveVisible);
            this.expandablePanel_CH8.Controls.Add(this.label_CH8_Scale);
            this.expandablePanel_CH8.Controls.Add(this.comboBox_CH8_Scale);
            this.expandablePanel_CH8.Controls.Add(this.label_CH8_Offset);
            this.expandablePanel_CH8.Controls.Add(this.comboBox_CH8_Offset);
            this.expandablePanel_CH8.Controls.Add(this.comboBox_CH8_DataSource);
            this.expandablePanel_CH8.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_CH8.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_CH8.Expanded = false;
            this.expandablePanel_CH8.ExpandedBounds = new System.Drawing.Rectangle(0, 185, 326, 157);
            this.expandablePanel_CH8.ExpandOnTitleClick = true;
            this.expandablePanel_CH8.Location = new System.Drawing.Point(0, 185);
            this.expandablePanel_CH8.Name = "expandablePanel_CH8";
            this.expandablePanel_CH8.Size = new System.Drawing.Size(31, 22);
            this.expandablePanel_CH8.TabIndex = 8;
            this.expandablePanel_CH8.TitleHeight = 22;
            this.expandablePanel_CH8.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH8.TitleText = "通道8";
            // 
            // label_CH8_Indicator
            // 
            this.label_CH8_Indicator.BackColor = System.Drawing.Color.Fuchsia;
            this.label_CH8_Indicator.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CH8_Indicator.ForeColor = System.Drawing.Color.White;
            this.label_CH8_Indicator.Location = new System.Drawing.Point(3, 24);
            this.label_CH8_Indicator.Name = "label_CH8_Indicator";
            this.label_CH8_Indicator.Size = new System.Drawing.Size(35, 130);
            this.label_CH8_Indicator.TabIndex = 18;
            this.label_CH8_Indicator.Text = "CH8";
            this.label_CH8_Indicator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_CH8_CurveVisible
            // 
            this.checkBox_CH8_CurveVisible.Location = new System.Drawing.Point(52, 126);
            this.checkBox_CH8_CurveVisible.Name = "checkBox_CH8_CurveVisible";
            this.checkBox_CH8_CurveVisible.Size = new System.Drawing.Size(196, 20);
            this.checkBox_CH8_CurveVisible.TabIndex = 31;
            this.checkBox_CH8_CurveVisible.Text = "隐藏数据曲线";
            this.checkBox_CH8_CurveVisible.UseVisualStyleBackColor = true;
            // 
            // label_CH8_Scale
            // 
            this.label_CH8_Scale.Location = new System.Drawing.Point(44, 94);
            this.label_CH8_Scale.Name = "label_CH8_Scale";
            this.label_CH8_Scale.Size = new System.Drawing.Size(64, 17);
            this.label_CH8_Scale.TabIndex = 16;
            this.label_CH8_Scale.Text = "显示比例";
            this.label_CH8_Scale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH8_Scale
            // 
            this.comboBox_CH8_Scale.DropDownHeight = 120;
            this.comboBox_CH8_Scale.FormattingEnabled = true;
            this.comboBox_CH8_Scale.IntegralHeight = false;
            this.comboBox_CH8_Scale.Location = new System.Drawing.Point(111, 92);
            this.comboBox_CH8_Scale.MaxDropDownItems = 10;
            this.comboBox_CH8_Scale.Name = "comboBox_CH8_Scale";
            this.comboBox_CH8_Scale.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH8_Scale.TabIndex = 30;
            // 
            // label_CH8_Offset
            // 
            this.label_CH8_Offset.Location = new System.Drawing.Point(41, 65);
            this.label_CH8_Offset.Name = "label_CH8_Offset";
            this.label_CH8_Offset.Size = new System.Drawing.Size(67, 17);
            this.label_CH8_Offset.TabIndex = 14;
            this.label_CH8_Offset.Text = "显示偏移";
            this.label_CH8_Offset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH8_Offset
            // 
            this.comboBox_CH8_Offset.DropDownHeight = 120;
            this.comboBox_CH8_Offset.FormattingEnabled = true;
            this.comboBox_CH8_Offset.IntegralHeight = false;
            this.comboBox_CH8_Offset.Location = new System.Drawing.Point(111, 63);
            this.comboBox_CH8_Offset.MaxDropDownItems = 10;
            this.comboBox_CH8_Offset.Name = "comboBox_CH8_Offset";
            this.comboBox_CH8_Offset.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH8_Offset.TabIndex = 29;
            // 
            // comboBox_CH8_DataSource
            // 
            this.comboBox_CH8_DataSource.DropDownHeight = 120;
            this.comboBox_CH8_DataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CH8_DataSource.FormattingEnabled = true;
            this.comboBox_CH8_DataSource.IntegralHeight = false;
            this.comboBox_CH8_DataSource.Location = new System.Drawing.Point(51, 34);
            this.comboBox_CH8_DataSource.MaxDropDownItems = 10;
            this.comboBox_CH8_DataSource.Name = "comboBox_CH8_DataSource";
            this.comboBox_CH8_DataSource.Size = new System.Drawing.Size(200, 25);
            this.comboBox_CH8_DataSource.TabIndex = 28;
            // 
            // expandablePanel_CH7
            // 
            // 
            // 
            // 
            this.expandablePanel_CH7.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH7.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH7.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH7.Style.GradientAngle = 90;
            this.expandablePanel_CH7.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH7.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH7.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH7.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH7.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH7.TitleStyle.GradientAngle = 90;
            this.expandablePanel_CH7.AnimationTime = 10;
            this.expandablePanel_CH7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_CH7.Controls.Add(this.label_CH7_Indicator);
            this.expandablePanel_CH7.Controls.Add(this.checkBox_CH7_CurveVisible);
            this.expandablePanel_CH7.Controls.Add(this.label_CH7_Scale);
            this.expandablePanel_CH7.Controls.Add(this.comboBox_CH7_Scale);
            this.expandablePanel_CH7.Controls.Add(this.label_CH7_Offset);
            this.expandablePanel_CH7.Controls.Add(this.comboBox_CH7_Offset);
            this.expandablePanel_CH7.Controls.Add(this.comboBox_CH7_DataSource);
            this.expandablePanel_CH7.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_CH7.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_CH7.Expanded = false;
            this.expandablePanel_CH7.ExpandedBounds = new System.Drawing.Rectangle(0, 163, 326, 157);
            this.expandablePanel_CH7.ExpandOnTitleClick = true;
            this.expandablePanel_CH7.Location = new System.Drawing.Point(0, 163);
            this.expandablePanel_CH7.Name = "expandablePanel_CH7";
            this.expandablePanel_CH7.Size = new System.Drawing.Size(31, 22);
            this.expandablePanel_CH7.TabIndex = 7;
            this.expandablePanel_CH7.TitleHeight = 22;
            this.expandablePanel_CH7.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH7.TitleText = "通道7";
            // 
            // label_CH7_Indicator
            // 
            this.label_CH7_Indicator.BackColor = System.Drawing.Color.Fuchsia;
            this.label_CH7_Indicator.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CH7_Indicator.ForeColor = System.Drawing.Color.White;
            this.label_CH7_Indicator.Location = new System.Drawing.Point(3, 24);
            this.label_CH7_Indicator.Name = "label_CH7_Indicator";
            this.label_CH7_Indicator.Size = new System.Drawing.Size(35, 130);
            this.label_CH7_Indicator.TabIndex = 18;
            this.label_CH7_Indicator.Text = "CH7";
            this.label_CH7_Indicator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_CH7_CurveVisible
            // 
            this.checkBox_CH7_CurveVisible.Location = new System.Drawing.Point(52, 126);
            this.checkBox_CH7_CurveVisible.Name = "checkBox_CH7_CurveVisible";
            this.checkBox_CH7_CurveVisible.Size = new System.Drawing.Size(196, 20);
            this.checkBox_CH7_CurveVisible.TabIndex = 27;
            this.checkBox_CH7_CurveVisible.Text = "隐藏数据曲线";
            this.checkBox_CH7_CurveVisible.UseVisualStyleBackColor = true;
            // 
            // label_CH7_Scale
            // 
            this.label_CH7_Scale.Location = new System.Drawing.Point(44, 94);
            this.label_CH7_Scale.Name = "label_CH7_Scale";
            this.label_CH7_Scale.Size = new System.Drawing.Size(64, 17);
            this.label_CH7_Scale.TabIndex = 16;
            this.label_CH7_Scale.Text = "显示比例";
            this.label_CH7_Scale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH7_Scale
            // 
            this.comboBox_CH7_Scale.DropDownHeight = 120;
            this.comboBox_CH7_Scale.FormattingEnabled = true;
            this.comboBox_CH7_Scale.IntegralHeight = false;
            this.comboBox_CH7_Scale.Location = new System.Drawing.Point(111, 92);
            this.comboBox_CH7_Scale.MaxDropDownItems = 10;
            this.comboBox_CH7_Scale.Name = "comboBox_CH7_Scale";
            this.comboBox_CH7_Scale.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH7_Scale.TabIndex = 26;
            // 
            // label_CH7_Offset
            // 
            this.label_CH7_Offset.Location = new System.Drawing.Point(41, 65);
            this.label_CH7_Offset.Name = "label_CH7_Offset";
            this.label_CH7_Offset.Size = new System.Drawing.Size(67, 17);
            this.label_CH7_Offset.TabIndex = 14;
            this.label_CH7_Offset.Text = "显示偏移";
            this.label_CH7_Offset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH7_Offset
            // 
            this.comboBox_CH7_Offset.DropDownHeight = 120;
            this.comboBox_CH7_Offset.FormattingEnabled = true;
            this.comboBox_CH7_Offset.IntegralHeight = false;
            this.comboBox_CH7_Offset.Location = new System.Drawing.Point(111, 63);
            this.comboBox_CH7_Offset.MaxDropDownItems = 10;
            this.comboBox_CH7_Offset.Name = "comboBox_CH7_Offset";
            this.comboBox_CH7_Offset.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH7_Offset.TabIndex = 25;
            // 
            // comboBox_CH7_DataSource
            // 
            this.comboBox_CH7_DataSource.DropDownHeight = 120;
            this.comboBox_CH7_DataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CH7_DataSource.FormattingEnabled = true;
            this.comboBox_CH7_DataSource.IntegralHeight = false;
            this.comboBox_CH7_DataSource.Location = new System.Drawing.Point(51, 34);
            this.comboBox_CH7_DataSource.MaxDropDownItems = 10;
            this.comboBox_CH7_DataSource.Name = "comboBox_CH7_DataSource";
            this.comboBox_CH7_DataSource.Size = new System.Drawing.Size(200, 25);
            this.comboBox_CH7_DataSource.TabIndex = 24;
            // 
            // expandablePanel_CH6
            // 
            // 
            // 
            // 
            this.expandablePanel_CH6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH6.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH6.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH6.Style.GradientAngle = 90;
            this.expandablePanel_CH6.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH6.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH6.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH6.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH6.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH6.TitleStyle.GradientAngle = 90;
            this.expandablePanel_CH6.AnimationTime = 10;
            this.expandablePanel_CH6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_CH6.Controls.Add(this.label_CH6_Indicator);
            this.expandablePanel_CH6.Controls.Add(this.checkBox_CH6_CurveVisible);
            this.expandablePanel_CH6.Controls.Add(this.label_CH6_Scale);
            this.expandablePanel_CH6.Controls.Add(this.comboBox_CH6_Scale);
            this.expandablePanel_CH6.Controls.Add(this.label_CH6_Offset);
            this.expandablePanel_CH6.Controls.Add(this.comboBox_CH6_Offset);
            this.expandablePanel_CH6.Controls.Add(this.comboBox_CH6_DataSource);
            this.expandablePanel_CH6.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_CH6.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_CH6.Expanded = false;
            this.expandablePanel_CH6.ExpandedBounds = new System.Drawing.Rectangle(0, 141, 309, 157);
            this.expandablePanel_CH6.ExpandOnTitleClick = true;
            this.expandablePanel_CH6.Location = new System.Drawing.Point(0, 141);
            this.expandablePanel_CH6.Name = "expandablePanel_CH6";
            this.expandablePanel_CH6.Size = new System.Drawing.Size(31, 22);
            this.expandablePanel_CH6.TabIndex = 6;
            this.expandablePanel_CH6.TitleHeight = 22;
            this.expandablePanel_CH6.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH6.TitleText = "通道6";
            // 
            // label_CH6_Indicator
            // 
            this.label_CH6_Indicator.BackColor = System.Drawing.Color.Fuchsia;
            this.label_CH6_Indicator.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CH6_Indicator.ForeColor = System.Drawing.Color.White;
            this.label_CH6_Indicator.Location = new System.Drawing.Point(3, 24);
            this.label_CH6_Indicator.Name = "label_CH6_Indicator";
            this.label_CH6_Indicator.Size = new System.Drawing.Size(35, 130);
            this.label_CH6_Indicator.TabIndex = 18;
            this.label_CH6_Indicator.Text = "CH6";
            this.label_CH6_Indicator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_CH6_CurveVisible
            // 
            this.checkBox_CH6_CurveVisible.Location = new System.Drawing.Point(52, 126);
            this.checkBox_CH6_CurveVisible.Name = "checkBox_CH6_CurveVisible";
            this.checkBox_CH6_CurveVisible.Size = new System.Drawing.Size(196, 20);
            this.checkBox_CH6_CurveVisible.TabIndex = 23;
            this.checkBox_CH6_CurveVisible.Text = "隐藏数据曲线";
            this.checkBox_CH6_CurveVisible.UseVisualStyleBackColor = true;
            // 
            // label_CH6_Scale
            // 
            this.label_CH6_Scale.Location = new System.Drawing.Point(44, 94);
            this.label_CH6_Scale.Name = "label_CH6_Scale";
            this.label_CH6_Scale.Size = new System.Drawing.Size(64, 17);
            this.label_CH6_Scale.TabIndex = 16;
            this.label_CH6_Scale.Text = "显示比例";
            this.label_CH6_Scale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH6_Scale
            // 
            this.comboBox_CH6_Scale.DropDownHeight = 120;
            this.comboBox_CH6_Scale.FormattingEnabled = true;
            this.comboBox_CH6_Scale.IntegralHeight = false;
            this.comboBox_CH6_Scale.Location = new System.Drawing.Point(111, 92);
            this.comboBox_CH6_Scale.MaxDropDownItems = 10;
            this.comboBox_CH6_Scale.Name = "comboBox_CH6_Scale";
            this.comboBox_CH6_Scale.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH6_Scale.TabIndex = 22;
            // 
            // label_CH6_Offset
            // 
            this.label_CH6_Offset.Location = new System.Drawing.Point(41, 65);
            this.label_CH6_Offset.Name = "label_CH6_Offset";
            this.label_CH6_Offset.Size = new System.Drawing.Size(67, 17);
            this.label_CH6_Offset.TabIndex = 14;
            this.label_CH6_Offset.Text = "显示偏移";
            this.label_CH6_Offset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH6_Offset
            // 
            this.comboBox_CH6_Offset.DropDownHeight = 120;
            this.comboBox_CH6_Offset.FormattingEnabled = true;
            this.comboBox_CH6_Offset.IntegralHeight = false;
            this.comboBox_CH6_Offset.Location = new System.Drawing.Point(111, 63);
            this.comboBox_CH6_Offset.MaxDropDownItems = 10;
            this.comboBox_CH6_Offset.Name = "comboBox_CH6_Offset";
            this.comboBox_CH6_Offset.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH6_Offset.TabIndex = 21;
            // 
            // comboBox_CH6_DataSource
            // 
            this.comboBox_CH6_DataSource.DropDownHeight = 120;
            this.comboBox_CH6_DataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CH6_DataSource.FormattingEnabled = true;
            this.comboBox_CH6_DataSource.IntegralHeight = false;
            this.comboBox_CH6_DataSource.Location = new System.Drawing.Point(51, 34);
            this.comboBox_CH6_DataSource.MaxDropDownItems = 10;
            this.comboBox_CH6_DataSource.Name = "comboBox_CH6_DataSource";
            this.comboBox_CH6_DataSource.Size = new System.Drawing.Size(200, 25);
            this.comboBox_CH6_DataSource.TabIndex = 20;
            // 
            // expandablePanel_CH5
            // 
            // 
            // 
            // 
            this.expandablePanel_CH5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH5.Style.GradientAngle = 90;
            this.expandablePanel_CH5.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH5.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH5.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH5.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH5.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH5.TitleStyle.GradientAngle = 90;
            this.expandablePanel_CH5.AnimationTime = 10;
            this.expandablePanel_CH5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_CH5.Controls.Add(this.label_CH5_Indicator);
            this.expandablePanel_CH5.Controls.Add(this.checkBox_CH5_CurveVisible);
            this.expandablePanel_CH5.Controls.Add(this.label_CH5_Scale);
            this.expandablePanel_CH5.Controls.Add(this.comboBox_CH5_Scale);
            this.expandablePanel_CH5.Controls.Add(this.label_CH5_Offset);
            this.expandablePanel_CH5.Controls.Add(this.comboBox_CH5_Offset);
            this.expandablePanel_CH5.Controls.Add(this.comboBox_CH5_DataSource);
            this.expandablePanel_CH5.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_CH5.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_CH5.Expanded = false;
            this.expandablePanel_CH5.ExpandedBounds = new System.Drawing.Rectangle(0, 119, 309, 157);
            this.expandablePanel_CH5.ExpandOnTitleClick = true;
            this.expandablePanel_CH5.Location = new System.Drawing.Point(0, 119);
            this.expandablePanel_CH5.Name = "expandablePanel_CH5";
            this.expandablePanel_CH5.Size = new System.Drawing.Size(31, 22);
            this.expandablePanel_CH5.TabIndex = 5;
            this.expandablePanel_CH5.TitleHeight = 22;
            this.expandablePanel_CH5.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH5.TitleText = "通道5";
            // 
            // label_CH5_Indicator
            // 
            this.label_CH5_Indicator.BackColor = System.Drawing.Color.Fuchsia;
            this.label_CH5_Indicator.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CH5_Indicator.ForeColor = System.Drawing.Color.White;
            this.label_CH5_Indicator.Location = new System.Drawing.Point(3, 24);
            this.label_CH5_Indicator.Name = "label_CH5_Indicator";
            this.label_CH5_Indicator.Size = new System.Drawing.Size(35, 130);
            this.label_CH5_Indicator.TabIndex = 18;
            this.label_CH5_Indicator.Text = "CH5";
            this.label_CH5_Indicator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_CH5_CurveVisible
            // 
            this.checkBox_CH5_CurveVisible.Location = new System.Drawing.Point(52, 126);
            this.checkBox_CH5_CurveVisible.Name = "checkBox_CH5_CurveVisible";
            this.checkBox_CH5_CurveVisible.Size = new System.Drawing.Size(199, 20);
            this.checkBox_CH5_CurveVisible.TabIndex = 19;
            this.checkBox_CH5_CurveVisible.Text = "隐藏数据曲线";
            this.checkBox_CH5_CurveVisible.UseVisualStyleBackColor = true;
            // 
            // label_CH5_Scale
            // 
            this.label_CH5_Scale.Location = new System.Drawing.Point(44, 94);
            this.label_CH5_Scale.Name = "label_CH5_Scale";
            this.label_CH5_Scale.Size = new System.Drawing.Size(64, 17);
            this.label_CH5_Scale.TabIndex = 16;
            this.label_CH5_Scale.Text = "显示比例";
            this.label_CH5_Scale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH5_Scale
            // 
            this.comboBox_CH5_Scale.DropDownHeight = 120;
            this.comboBox_CH5_Scale.FormattingEnabled = true;
            this.comboBox_CH5_Scale.IntegralHeight = false;
            this.comboBox_CH5_Scale.Location = new System.Drawing.Point(111, 92);
            this.comboBox_CH5_Scale.MaxDropDownItems = 10;
            this.comboBox_CH5_Scale.Name = "comboBox_CH5_Scale";
            this.comboBox_CH5_Scale.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH5_Scale.TabIndex = 18;
            // 
            // label_CH5_Offset
            // 
            this.label_CH5_Offset.Location = new System.Drawing.Point(41, 65);
            this.label_CH5_Offset.Name = "label_CH5_Offset";
            this.label_CH5_Offset.Size = new System.Drawing.Size(67, 17);
            this.label_CH5_Offset.TabIndex = 14;
            this.label_CH5_Offset.Text = "显示偏移";
            this.label_CH5_Offset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH5_Offset
            // 
            this.comboBox_CH5_Offset.DropDownHeight = 120;
            this.comboBox_CH5_Offset.FormattingEnabled = true;
            this.comboBox_CH5_Offset.IntegralHeight = false;
            this.comboBox_CH5_Offset.Location = new System.Drawing.Point(111, 63);
            this.comboBox_CH5_Offset.MaxDropDownItems = 10;
            this.comboBox_CH5_Offset.Name = "comboBox_CH5_Offset";
            this.comboBox_CH5_Offset.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH5_Offset.TabIndex = 17;
            // 
            // comboBox_CH5_DataSource
            // 
            this.comboBox_CH5_DataSource.DropDownHeight = 120;
            this.comboBox_CH5_DataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CH5_DataSource.FormattingEnabled = true;
            this.comboBox_CH5_DataSource.IntegralHeight = false;
            this.comboBox_CH5_DataSource.Location = new System.Drawing.Point(51, 34);
            this.comboBox_CH5_DataSource.MaxDropDownItems = 10;
            this.comboBox_CH5_DataSource.Name = "comboBox_CH5_DataSource";
            this.comboBox_CH5_DataSource.Size = new System.Drawing.Size(200, 25);
            this.comboBox_CH5_DataSource.TabIndex = 16;
            // 
            // expandablePanel_CH4
            // 
            // 
            // 
            // 
            this.expandablePanel_CH4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH4.Style.GradientAngle = 90;
            this.expandablePanel_CH4.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH4.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH4.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH4.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH4.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH4.TitleStyle.GradientAngle = 90;
            this.expandablePanel_CH4.AnimationTime = 10;
            this.expandablePanel_CH4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_CH4.Controls.Add(this.label_CH4_Indicator);
            this.expandablePanel_CH4.Controls.Add(this.checkBox_CH4_CurveVisible);
            this.expandablePanel_CH4.Controls.Add(this.label_CH4_Scale);
            this.expandablePanel_CH4.Controls.Add(this.comboBox_CH4_Scale);
            this.expandablePanel_CH4.Controls.Add(this.label_CH4_Offset);
            this.expandablePanel_CH4.Controls.Add(this.comboBox_CH4_Offset);
            this.expandablePanel_CH4.Controls.Add(this.comboBox_CH4_DataSource);
            this.expandablePanel_CH4.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_CH4.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_CH4.Expanded = false;
            this.expandablePanel_CH4.ExpandedBounds = new System.Drawing.Rectangle(0, 97, 309, 157);
            this.expandablePanel_CH4.ExpandOnTitleClick = true;
            this.expandablePanel_CH4.Location = new System.Drawing.Point(0, 97);
            this.expandablePanel_CH4.Name = "expandablePanel_CH4";
            this.expandablePanel_CH4.Size = new System.Drawing.Size(31, 22);
            this.expandablePanel_CH4.TabIndex = 4;
            this.expandablePanel_CH4.TitleHeight = 22;
            this.expandablePanel_CH4.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH4.TitleText = "通道4";
            // 
            // label_CH4_Indicator
            // 
            this.label_CH4_Indicator.BackColor = System.Drawing.Color.Fuchsia;
            this.label_CH4_Indicator.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CH4_Indicator.ForeColor = System.Drawing.Color.White;
            this.label_CH4_Indicator.Location = new System.Drawing.Point(3, 24);
            this.label_CH4_Indicator.Name = "label_CH4_Indicator";
            this.label_CH4_Indicator.Size = new System.Drawing.Size(35, 130);
            this.label_CH4_Indicator.TabIndex = 18;
            this.label_CH4_Indicator.Text = "CH4";
            this.label_CH4_Indicator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_CH4_CurveVisible
            // 
            this.checkBox_CH4_CurveVisible.Location = new System.Drawing.Point(52, 126);
            this.checkBox_CH4_CurveVisible.Name = "checkBox_CH4_CurveVisible";
            this.checkBox_CH4_CurveVisible.Size = new System.Drawing.Size(199, 20);
            this.checkBox_CH4_CurveVisible.TabIndex = 15;
            this.checkBox_CH4_CurveVisible.Text = "隐藏数据曲线";
            this.checkBox_CH4_CurveVisible.UseVisualStyleBackColor = true;
            // 
            // label_CH4_Scale
            // 
            this.label_CH4_Scale.Location = new System.Drawing.Point(45, 94);
            this.label_CH4_Scale.Name = "label_CH4_Scale";
            this.label_CH4_Scale.Size = new System.Drawing.Size(63, 17);
            this.label_CH4_Scale.TabIndex = 16;
            this.label_CH4_Scale.Text = "显示比例";
            this.label_CH4_Scale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH4_Scale
            // 
            this.comboBox_CH4_Scale.DropDownHeight = 120;
            this.comboBox_CH4_Scale.FormattingEnabled = true;
            this.comboBox_CH4_Scale.IntegralHeight = false;
            this.comboBox_CH4_Scale.Location = new System.Drawing.Point(111, 92);
            this.comboBox_CH4_Scale.MaxDropDownItems = 10;
            this.comboBox_CH4_Scale.Name = "comboBox_CH4_Scale";
            this.comboBox_CH4_Scale.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH4_Scale.TabIndex = 14;
            // 
            // label_CH4_Offset
            // 
            this.label_CH4_Offset.Location = new System.Drawing.Point(45, 65);
            this.label_CH4_Offset.Name = "label_CH4_Offset";
            this.label_CH4_Offset.Size = new System.Drawing.Size(63, 17);
            this.label_CH4_Offset.TabIndex = 14;
            this.label_CH4_Offset.Text = "显示偏移";
            this.label_CH4_Offset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH4_Offset
            // 
            this.comboBox_CH4_Offset.DropDownHeight = 120;
            this.comboBox_CH4_Offset.FormattingEnabled = true;
            this.comboBox_CH4_Offset.IntegralHeight = false;
            this.comboBox_CH4_Offset.Location = new System.Drawing.Point(111, 63);
            this.comboBox_CH4_Offset.MaxDropDownItems = 10;
            this.comboBox_CH4_Offset.Name = "comboBox_CH4_Offset";
            this.comboBox_CH4_Offset.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH4_Offset.TabIndex = 13;
            // 
            // comboBox_CH4_DataSource
            // 
            this.comboBox_CH4_DataSource.DropDownHeight = 120;
            this.comboBox_CH4_DataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CH4_DataSource.FormattingEnabled = true;
            this.comboBox_CH4_DataSource.IntegralHeight = false;
            this.comboBox_CH4_DataSource.Location = new System.Drawing.Point(51, 34);
            this.comboBox_CH4_DataSource.MaxDropDownItems = 10;
            this.comboBox_CH4_DataSource.Name = "comboBox_CH4_DataSource";
            this.comboBox_CH4_DataSource.Size = new System.Drawing.Size(200, 25);
            this.comboBox_CH4_DataSource.TabIndex = 12;
            // 
            // expandablePanel_CH3
            // 
            // 
            // 
            // 
            this.expandablePanel_CH3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH3.Style.GradientAngle = 90;
            this.expandablePanel_CH3.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH3.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH3.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH3.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH3.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH3.TitleStyle.GradientAngle = 90;
            this.expandablePanel_CH3.AnimationTime = 10;
            this.expandablePanel_CH3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_CH3.Controls.Add(this.label_CH3_Indicator);
            this.expandablePanel_CH3.Controls.Add(this.checkBox_CH3_CurveVisible);
            this.expandablePanel_CH3.Controls.Add(this.label_CH3_Scale);
            this.expandablePanel_CH3.Controls.Add(this.comboBox_CH3_Scale);
            this.expandablePanel_CH3.Controls.Add(this.label_CH3_Offset);
            this.expandablePanel_CH3.Controls.Add(this.comboBox_CH3_Offset);
            this.expandablePanel_CH3.Controls.Add(this.comboBox_CH3_DataSource);
            this.expandablePanel_CH3.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_CH3.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_CH3.Expanded = false;
            this.expandablePanel_CH3.ExpandedBounds = new System.Drawing.Rectangle(0, 75, 309, 157);
            this.expandablePanel_CH3.ExpandOnTitleClick = true;
            this.expandablePanel_CH3.Location = new System.Drawing.Point(0, 75);
            this.expandablePanel_CH3.Name = "expandablePanel_CH3";
            this.expandablePanel_CH3.Size = new System.Drawing.Size(31, 22);
            this.expandablePanel_CH3.TabIndex = 3;
            this.expandablePanel_CH3.TitleHeight = 22;
            this.expandablePanel_CH3.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH3.TitleText = "通道3";
            // 
            // label_CH3_Indicator
            // 
            this.label_CH3_Indicator.BackColor = System.Drawing.Color.Fuchsia;
            this.label_CH3_Indicator.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CH3_Indicator.ForeColor = System.Drawing.Color.White;
            this.label_CH3_Indicator.Location = new System.Drawing.Point(3, 24);
            this.label_CH3_Indicator.Name = "label_CH3_Indicator";
            this.label_CH3_Indicator.Size = new System.Drawing.Size(35, 130);
            this.label_CH3_Indicator.TabIndex = 18;
            this.label_CH3_Indicator.Text = "CH3";
            this.label_CH3_Indicator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_CH3_CurveVisible
            // 
            this.checkBox_CH3_CurveVisible.Location = new System.Drawing.Point(52, 126);
            this.checkBox_CH3_CurveVisible.Name = "checkBox_CH3_CurveVisible";
            this.checkBox_CH3_CurveVisible.Size = new System.Drawing.Size(196, 20);
            this.checkBox_CH3_CurveVisible.TabIndex = 11;
            this.checkBox_CH3_CurveVisible.Text = "隐藏数据曲线";
            this.checkBox_CH3_CurveVisible.UseVisualStyleBackColor = true;
            // 
            // label_CH3_Scale
            // 
            this.label_CH3_Scale.Location = new System.Drawing.Point(42, 94);
            this.label_CH3_Scale.Name = "label_CH3_Scale";
            this.label_CH3_Scale.Size = new System.Drawing.Size(67, 17);
            this.label_CH3_Scale.TabIndex = 16;
            this.label_CH3_Scale.Text = "显示比例";
            this.label_CH3_Scale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH3_Scale
            // 
            this.comboBox_CH3_Scale.DropDownHeight = 120;
            this.comboBox_CH3_Scale.FormattingEnabled = true;
            this.comboBox_CH3_Scale.IntegralHeight = false;
            this.comboBox_CH3_Scale.Location = new System.Drawing.Point(111, 92);
            this.comboBox_CH3_Scale.MaxDropDownItems = 10;
            this.comboBox_CH3_Scale.Name = "comboBox_CH3_Scale";
            this.comboBox_CH3_Scale.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH3_Scale.TabIndex = 10;
            // 
            // label_CH3_Offset
            // 
            this.label_CH3_Offset.Location = new System.Drawing.Point(42, 65);
            this.label_CH3_Offset.Name = "label_CH3_Offset";
            this.label_CH3_Offset.Size = new System.Drawing.Size(67, 17);
            this.label_CH3_Offset.TabIndex = 14;
            this.label_CH3_Offset.Text = "显示偏移";
            this.label_CH3_Offset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH3_Offset
            // 
            this.comboBox_CH3_Offset.DropDownHeight = 120;
            this.comboBox_CH3_Offset.FormattingEnabled = true;
            this.comboBox_CH3_Offset.IntegralHeight = false;
            this.comboBox_CH3_Offset.Location = new System.Drawing.Point(111, 63);
            this.comboBox_CH3_Offset.MaxDropDownItems = 10;
            this.comboBox_CH3_Offset.Name = "comboBox_CH3_Offset";
            this.comboBox_CH3_Offset.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH3_Offset.TabIndex = 9;
            // 
            // comboBox_CH3_DataSource
            // 
            this.comboBox_CH3_DataSource.DropDownHeight = 120;
            this.comboBox_CH3_DataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CH3_DataSource.FormattingEnabled = true;
            this.comboBox_CH3_DataSource.IntegralHeight = false;
            this.comboBox_CH3_DataSource.Location = new System.Drawing.Point(51, 34);
            this.comboBox_CH3_DataSource.MaxDropDownItems = 10;
            this.comboBox_CH3_DataSource.Name = "comboBox_CH3_DataSource";
            this.comboBox_CH3_DataSource.Size = new System.Drawing.Size(200, 25);
            this.comboBox_CH3_DataSource.TabIndex = 8;
            // 
            // expandablePanel_CH2
            // 
            // 
            // 
            // 
            this.expandablePanel_CH2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH2.Style.GradientAngle = 90;
            this.expandablePanel_CH2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH2.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH2.TitleStyle.GradientAngle = 90;
            this.expandablePanel_CH2.AnimationTime = 10;
            this.expandablePanel_CH2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_CH2.Controls.Add(this.label_CH2_Indicator);
            this.expandablePanel_CH2.Controls.Add(this.checkBox_CH2_CurveVisible);
            this.expandablePanel_CH2.Controls.Add(this.label_CH2_Scale);
            this.expandablePanel_CH2.Controls.Add(this.comboBox_CH2_Scale);
            this.expandablePanel_CH2.Controls.Add(this.label_CH2_Offset);
            this.expandablePanel_CH2.Controls.Add(this.comboBox_CH2_Offset);
            this.expandablePanel_CH2.Controls.Add(this.comboBox_CH2_DataSource);
            this.expandablePanel_CH2.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_CH2.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_CH2.Expanded = false;
            this.expandablePanel_CH2.ExpandedBounds = new System.Drawing.Rectangle(0, 53, 309, 157);
            this.expandablePanel_CH2.ExpandOnTitleClick = true;
            this.expandablePanel_CH2.Location = new System.Drawing.Point(0, 53);
            this.expandablePanel_CH2.Name = "expandablePanel_CH2";
            this.expandablePanel_CH2.Size = new System.Drawing.Size(31, 22);
            this.expandablePanel_CH2.TabIndex = 2;
            this.expandablePanel_CH2.TitleHeight = 22;
            this.expandablePanel_CH2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH2.TitleText = "通道2";
            // 
            // label_CH2_Indicator
            // 
            this.label_CH2_Indicator.BackColor = System.Drawing.Color.Fuchsia;
            this.label_CH2_Indicator.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CH2_Indicator.ForeColor = System.Drawing.Color.White;
            this.label_CH2_Indicator.Location = new System.Drawing.Point(3, 24);
            this.label_CH2_Indicator.Name = "label_CH2_Indicator";
            this.label_CH2_Indicator.Size = new System.Drawing.Size(35, 130);
            this.label_CH2_Indicator.TabIndex = 18;
            this.label_CH2_Indicator.Text = "CH2";
            this.label_CH2_Indicator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_CH2_CurveVisible
            // 
            this.checkBox_CH2_CurveVisible.Location = new System.Drawing.Point(52, 126);
            this.checkBox_CH2_CurveVisible.Name = "checkBox_CH2_CurveVisible";
            this.checkBox_CH2_CurveVisible.Size = new System.Drawing.Size(199, 20);
            this.checkBox_CH2_CurveVisible.TabIndex = 7;
            this.checkBox_CH2_CurveVisible.Text = "隐藏数据曲线";
            this.checkBox_CH2_CurveVisible.UseVisualStyleBackColor = true;
            // 
            // label_CH2_Scale
            // 
            this.label_CH2_Scale.Location = new System.Drawing.Point(44, 94);
            this.label_CH2_Scale.Name = "label_CH2_Scale";
            this.label_CH2_Scale.Size = new System.Drawing.Size(64, 17);
            this.label_CH2_Scale.TabIndex = 16;
            this.label_CH2_Scale.Text = "显示比例";
            this.label_CH2_Scale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH2_Scale
            // 
            this.comboBox_CH2_Scale.DropDownHeight = 120;
            this.comboBox_CH2_Scale.FormattingEnabled = true;
            this.comboBox_CH2_Scale.IntegralHeight = false;
            this.comboBox_CH2_Scale.Location = new System.Drawing.Point(111, 92);
            this.comboBox_CH2_Scale.MaxDropDownItems = 10;
            this.comboBox_CH2_Scale.Name = "comboBox_CH2_Scale";
            this.comboBox_CH2_Scale.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH2_Scale.TabIndex = 6;
            // 
            // label_CH2_Offset
            // 
            this.label_CH2_Offset.Location = new System.Drawing.Point(41, 65);
            this.label_CH2_Offset.Name = "label_CH2_Offset";
            this.label_CH2_Offset.Size = new System.Drawing.Size(67, 17);
            this.label_CH2_Offset.TabIndex = 14;
            this.label_CH2_Offset.Text = "显示偏移";
            this.label_CH2_Offset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH2_Offset
            // 
            this.comboBox_CH2_Offset.DropDownHeight = 120;
            this.comboBox_CH2_Offset.FormattingEnabled = true;
            this.comboBox_CH2_Offset.IntegralHeight = false;
            this.comboBox_CH2_Offset.Location = new System.Drawing.Point(111, 63);
            this.comboBox_CH2_Offset.MaxDropDownItems = 10;
            this.comboBox_CH2_Offset.Name = "comboBox_CH2_Offset";
            this.comboBox_CH2_Offset.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH2_Offset.TabIndex = 5;
            // 
            // comboBox_CH2_DataSource
            // 
            this.comboBox_CH2_DataSource.DropDownHeight = 120;
            this.comboBox_CH2_DataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CH2_DataSource.FormattingEnabled = true;
            this.comboBox_CH2_DataSource.IntegralHeight = false;
            this.comboBox_CH2_DataSource.Location = new System.Drawing.Point(51, 34);
            this.comboBox_CH2_DataSource.MaxDropDownItems = 10;
            this.comboBox_CH2_DataSource.Name = "comboBox_CH2_DataSource";
            this.comboBox_CH2_DataSource.Size = new System.Drawing.Size(200, 25);
            this.comboBox_CH2_DataSource.TabIndex = 4;
            // 
            // expandablePanel_CH1
            // 
            // 
            // 
            // 
            this.expandablePanel_CH1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH1.Style.GradientAngle = 90;
            this.expandablePanel_CH1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH1.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH1.TitleStyle.GradientAngle = 90;
            this.expandablePanel_CH1.AnimationTime = 10;
            this.expandablePanel_CH1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_CH1.Controls.Add(this.label_CH1_Indicator);
            this.expandablePanel_CH1.Controls.Add(this.checkBox_CH1_CurveVisible);
            this.expandablePanel_CH1.Controls.Add(this.label_CH1_Scale);
            this.expandablePanel_CH1.Controls.Add(this.comboBox_CH1_Scale);
            this.expandablePanel_CH1.Controls.Add(this.label_CH1_Offset);
            this.expandablePanel_CH1.Controls.Add(this.comboBox_CH1_Offset);
            this.expandablePanel_CH1.Controls.Add(this.comboBox_CH1_DataSource);
            this.expandablePanel_CH1.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_CH1.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_CH1.Expanded = false;
            this.expandablePanel_CH1.ExpandedBounds = new System.Drawing.Rectangle(0, 31, 309, 157);
            this.expandablePanel_CH1.ExpandOnTitleClick = true;
            this.expandablePanel_CH1.Location = new System.Drawing.Point(0, 31);
            this.expandablePanel_CH1.Name = "expandablePanel_CH1";
            this.expandablePanel_CH1.Size = new System.Drawing.Size(31, 22);
            this.expandablePanel_CH1.TabIndex = 1;
            this.expandablePanel_CH1.TitleHeight = 22;
            this.expandablePanel_CH1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH1.TitleText = "通道1";
            // 
            // label_CH1_Indicator
            // 
            this.label_CH1_Indicator.BackColor = System.Drawing.Color.Fuchsia;
            this.label_CH1_Indicator.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CH1_Indicator.ForeColor = System.Drawing.Color.White;
            this.label_CH1_Indicator.Location = new System.Drawing.Point(3, 24);
            this.label_CH1_Indicator.Name = "label_CH1_Indicator";
            this.label_CH1_Indicator.Size = new System.Drawing.Size(35, 130);
            this.label_CH1_Indicator.TabIndex = 18;
            this.label_CH1_Indicator.Text = "CH1";
            this.label_CH1_Indicator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_CH1_CurveVisible
            // 
            this.checkBox_CH1_CurveVisible.Location = new System.Drawing.Point(52, 124);
            this.checkBox_CH1_CurveVisible.Name = "checkBox_CH1_CurveVisible";
            this.checkBox_CH1_CurveVisible.Size = new System.Drawing.Size(189, 20);
            this.checkBox_CH1_CurveVisible.TabIndex = 3;
            this.checkBox_CH1_CurveVisible.Text = "隐藏数据曲线";
            this.checkBox_CH1_CurveVisible.UseVisualStyleBackColor = true;
            // 
            // label_CH1_Scale
            // 
            this.label_CH1_Scale.Location = new System.Drawing.Point(41, 92);
            this.label_CH1_Scale.Name = "label_CH1_Scale";
            this.label_CH1_Scale.Size = new System.Drawing.Size(67, 27);
            this.label_CH1_Scale.TabIndex = 16;
            this.label_CH1_Scale.Text = "显示比例";
            this.label_CH1_Scale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH1_Scale
            // 
            this.comboBox_CH1_Scale.DropDownHeight = 120;
            this.comboBox_CH1_Scale.FormattingEnabled = true;
            this.comboBox_CH1_Scale.IntegralHeight = false;
            this.comboBox_CH1_Scale.Location = new System.Drawing.Point(111, 92);
            this.comboBox_CH1_Scale.MaxDropDownItems = 10;
            this.comboBox_CH1_Scale.Name = "comboBox_CH1_Scale";
            this.comboBox_CH1_Scale.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH1_Scale.TabIndex = 2;
            // 
            // label_CH1_Offset
            // 
            this.label_CH1_Offset.Location = new System.Drawing.Point(41, 63);
            this.label_CH1_Offset.Name = "label_CH1_Offset";
            this.label_CH1_Offset.Size = new System.Drawing.Size(67, 27);
            this.label_CH1_Offset.TabIndex = 14;
            this.label_CH1_Offset.Text = "显示偏移";
            this.label_CH1_Offset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_CH1_Offset
            // 
            this.comboBox_CH1_Offset.DropDownHeight = 120;
            this.comboBox_CH1_Offset.FormattingEnabled = true;
            this.comboBox_CH1_Offset.IntegralHeight = false;
            this.comboBox_CH1_Offset.Location = new System.Drawing.Point(111, 63);
            this.comboBox_CH1_Offset.MaxDropDownItems = 10;
            this.comboBox_CH1_Offset.Name = "comboBox_CH1_Offset";
            this.comboBox_CH1_Offset.Size = new System.Drawing.Size(140, 25);
            this.comboBox_CH1_Offset.TabIndex = 1;
            // 
            // comboBox_CH1_DataSource
            // 
            this.comboBox_CH1_DataSource.DropDownHeight = 120;
            this.comboBox_CH1_DataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CH1_DataSource.DropDownWidth = 120;
            this.comboBox_CH1_DataSource.FormattingEnabled = true;
            this.comboBox_CH1_DataSource.IntegralHeight = false;
            this.comboBox_CH1_DataSource.Location = new System.Drawing.Point(51, 34);
            this.comboBox_CH1_DataSource.MaxDropDownItems = 10;
            this.comboBox_CH1_DataSource.Name = "comboBox_CH1_DataSource";
            this.comboBox_CH1_DataSource.Size = new System.Drawing.Size(200, 25);
            this.comboBox_CH1_DataSource.TabIndex = 0;
            // 
            // OSCTextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.expandablePanel_OscChannels);
            this.Name = "OSCTextForm";
            this.Text = "OSCTextForm";
            this.expandablePanel_OscChannels.ResumeLayout(false);
            this.expandablePanel_CH1.ResumeLayout(false);
            this.expandablePanel_CH8.ResumeLayout(false);
            this.expandablePanel_CH7.ResumeLayout(false);
            this.expandablePanel_CH6.ResumeLayout(false);
            this.expandablePanel_CH5.ResumeLayout(false);
            this.expandablePanel_CH4.ResumeLayout(false);
            this.expandablePanel_CH3.ResumeLayout(false);
            this.expandablePanel_CH2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_OscChannels;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH8;
        private System.Windows.Forms.Label label_CH8_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH8_CurveVisible;
        private System.Windows.Forms.Label label_CH8_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH8_Scale;
        private System.Windows.Forms.Label label_CH8_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH8_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH8_DataSource;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH7;
        private System.Windows.Forms.Label label_CH7_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH7_CurveVisible;
        private System.Windows.Forms.Label label_CH7_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH7_Scale;
        private System.Windows.Forms.Label label_CH7_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH7_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH7_DataSource;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH6;
        private System.Windows.Forms.Label label_CH6_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH6_CurveVisible;
        private System.Windows.Forms.Label label_CH6_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH6_Scale;
        private System.Windows.Forms.Label label_CH6_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH6_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH6_DataSource;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH5;
        private System.Windows.Forms.Label label_CH5_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH5_CurveVisible;
        private System.Windows.Forms.Label label_CH5_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH5_Scale;
        private System.Windows.Forms.Label label_CH5_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH5_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH5_DataSource;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH4;
        private System.Windows.Forms.Label label_CH4_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH4_CurveVisible;
        private System.Windows.Forms.Label label_CH4_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH4_Scale;
        private System.Windows.Forms.Label label_CH4_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH4_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH4_DataSource;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH3;
        private System.Windows.Forms.Label label_CH3_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH3_CurveVisible;
        private System.Windows.Forms.Label label_CH3_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH3_Scale;
        private System.Windows.Forms.Label label_CH3_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH3_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH3_DataSource;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH2;
        private System.Windows.Forms.Label label_CH2_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH2_CurveVisible;
        private System.Windows.Forms.Label label_CH2_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH2_Scale;
        private System.Windows.Forms.Label label_CH2_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH2_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH2_DataSource;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH1;
        private System.Windows.Forms.Label label_CH1_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH1_CurveVisible;
        private System.Windows.Forms.Label label_CH1_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH1_Scale;
        private System.Windows.Forms.Label label_CH1_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH1_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH1_DataSource;
    }
}
