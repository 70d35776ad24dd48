namespace ServoLib.UI.Scope
{
    public partial class OscDebugForm
    {
        /// <summary>
        /// 初始化 示波器 相关控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonItem_XCursors = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ShowXCursors = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_HideXCursors = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_LockXCursors = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_UnlockXCursors = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_TrigerLine = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ShowTrigerLine = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_HideTrigerLine = new DevComponents.DotNetBar.ButtonItem();
            this.label_ChannelsCount = new System.Windows.Forms.Label();
            this.buttonItem_ClearAllCurves = new DevComponents.DotNetBar.ButtonItem();
            this.label_SampleCycle = new System.Windows.Forms.Label();
            this.buttonItem_ResetCurvesView = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Import = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Export = new DevComponents.DotNetBar.ButtonItem();
            this.label_CH2_Indicator = new System.Windows.Forms.Label();
            this.expandablePanel_CH1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.label_CH1_Indicator = new System.Windows.Forms.Label();
            this.checkBox_CH1_CurveVisible = new System.Windows.Forms.CheckBox();
            this.label_CH1_Scale = new System.Windows.Forms.Label();
            this.comboBox_CH1_Scale = new System.Windows.Forms.ComboBox();
            this.label_CH1_Offset = new System.Windows.Forms.Label();
            this.comboBox_CH1_Offset = new System.Windows.Forms.ComboBox();
            this.comboBox_CH1_DataSource = new System.Windows.Forms.ComboBox();
            this.buttonItem_DataCursor = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ShowDataCursor = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_HideDataCursor = new DevComponents.DotNetBar.ButtonItem();
            this.expandablePanel_OscControl = new DevComponents.DotNetBar.ExpandablePanel();
            this.expandablePanel_RunOperation = new DevComponents.DotNetBar.ExpandablePanel();
            this.button_Abort = new System.Windows.Forms.Button();
            this.button_DirectlyReadSampleData = new System.Windows.Forms.Button();
            this.button_ManualTriger = new System.Windows.Forms.Button();
            this.button_Stop = new System.Windows.Forms.Button();
            this.button_Run = new System.Windows.Forms.Button();
            this.expandablePanel_TrigerParams = new DevComponents.DotNetBar.ExpandablePanel();
            this.label_TrigerPnAddr = new System.Windows.Forms.Label();
            this.comboBox_TrigerPnAddr = new System.Windows.Forms.ComboBox();
            this.comboBox_TrigerValue = new System.Windows.Forms.ComboBox();
            this.checkBox_SaveSampleDataToFlash = new System.Windows.Forms.CheckBox();
            this.comboBox_TrigerDataType = new System.Windows.Forms.ComboBox();
            this.label_TrigerDataType = new System.Windows.Forms.Label();
            this.label_TrigerValue = new System.Windows.Forms.Label();
            this.label_TrigerCondition = new System.Windows.Forms.Label();
            this.comboBox_TrigerCondition = new System.Windows.Forms.ComboBox();
            this.label_TrigerCHIndex = new System.Windows.Forms.Label();
            this.comboBox_TrigerCHIndex = new System.Windows.Forms.ComboBox();
            this.label_TrigerDelay = new System.Windows.Forms.Label();
            this.comboBox_TrigerDelay = new System.Windows.Forms.ComboBox();
            this.label_TrigerType = new System.Windows.Forms.Label();
            this.comboBox_TrigerType = new System.Windows.Forms.ComboBox();
            this.expandablePanel_SampleParams = new DevComponents.DotNetBar.ExpandablePanel();
            this.textBox_MinSampleCycleTime = new System.Windows.Forms.TextBox();
            this.label_MinSampleCycleTime = new System.Windows.Forms.Label();
            this.label_SampleCycleTotalUnit = new System.Windows.Forms.Label();
            this.label_SampleCycleUnit = new System.Windows.Forms.Label();
            this.textBox_SampleCycleTotal = new System.Windows.Forms.TextBox();
            this.button_ReadMinSampleCycle = new System.Windows.Forms.Button();
            this.label_SampleCycleTotal = new System.Windows.Forms.Label();
            this.label_SampleTimeSetMode = new System.Windows.Forms.Label();
            this.comboBox_SampleTimeSetMode = new System.Windows.Forms.ComboBox();
            this.comboBox_SampleCycle = new System.Windows.Forms.ComboBox();
            this.comboBox_ChannelsCount = new System.Windows.Forms.ComboBox();
            this.bar_Tools = new DevComponents.DotNetBar.Bar();
            this.buttonItem_ResetAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Print = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_HistoryCompare = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_EnableHistoryCompare = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_DisableHistoryCompare = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_YCursors = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ShowYCursors = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_HideYCursors = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_LockYCursors = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_UnlockYCursors = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_XUnit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_XUnit_ms = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_XUnit_Cycle = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Setup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Help = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ViewWatch = new DevComponents.DotNetBar.ButtonItem();
            this.checkBox_CH2_CurveVisible = new System.Windows.Forms.CheckBox();
            this.styleManager_Client = new DevComponents.DotNetBar.StyleManager(this.components);
            this.label_CH2_Scale = new System.Windows.Forms.Label();
            this.label_CH6_Indicator = new System.Windows.Forms.Label();
            this.checkBox_CH6_CurveVisible = new System.Windows.Forms.CheckBox();
            this.label_CH6_Scale = new System.Windows.Forms.Label();
            this.comboBox_CH6_Scale = new System.Windows.Forms.ComboBox();
            this.label_CH6_Offset = new System.Windows.Forms.Label();
            this.comboBox_CH6_Offset = new System.Windows.Forms.ComboBox();
            this.comboBox_CH6_DataSource = new System.Windows.Forms.ComboBox();
            this.expandablePanel_CH6 = new DevComponents.DotNetBar.ExpandablePanel();
            this.label_CH7_Indicator = new System.Windows.Forms.Label();
            this.expandablePanel_CH7 = new DevComponents.DotNetBar.ExpandablePanel();
            this.checkBox_CH7_CurveVisible = new System.Windows.Forms.CheckBox();
            this.label_CH7_Scale = new System.Windows.Forms.Label();
            this.comboBox_CH7_Scale = new System.Windows.Forms.ComboBox();
            this.label_CH7_Offset = new System.Windows.Forms.Label();
            this.comboBox_CH7_Offset = new System.Windows.Forms.ComboBox();
            this.comboBox_CH7_DataSource = new System.Windows.Forms.ComboBox();
            this.comboBox_CH8_DataSource = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel_Client = new System.Windows.Forms.TableLayoutPanel();
            this.expandablePanel_Debug = new DevComponents.DotNetBar.ExpandablePanel();
            this.tableLayoutPanel_Debug = new System.Windows.Forms.TableLayoutPanel();
            this.superTabControl_Debug = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel_TorqueDebug = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.ucTorqueDebugPane = new TorqueDebugPane();
            this.superTabItem_TorqueDebug = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel_PositionDebug = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.ucPositionDebugPane = new PositionDebugPane();
            this.superTabItem_PositionDebug = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel_JogDebug = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.ucJogDebugPane = new JogDebugPane();
            this.superTabItem_JogDebug = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel_SpeedDebug = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.ucSpeedDebugPane = new SpeedDebugPane();
            this.superTabItem_VelocityDebug = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.groupBox_CommParamGroup = new System.Windows.Forms.GroupBox();
            this.label_ParamGroup = new System.Windows.Forms.Label();
            this.button_UseParamGroup = new System.Windows.Forms.Button();
            this.comboBox_ParamGroup = new System.Windows.Forms.ComboBox();
            this.superTabItem_ParamGroup = new DevComponents.DotNetBar.SuperTabItem();
            this.tableLayoutPanel_Graph = new System.Windows.Forms.TableLayoutPanel();
            this.theGraphPane = new DriveOscilloscope.UI.PanesX.OscTrigerGraphPane();
            this.expandablePanel_OscChannels = new DevComponents.DotNetBar.ExpandablePanel();
            this.expandablePanel_CH8 = new DevComponents.DotNetBar.ExpandablePanel();
            this.label_CH8_Indicator = new System.Windows.Forms.Label();
            this.checkBox_CH8_CurveVisible = new System.Windows.Forms.CheckBox();
            this.label_CH8_Scale = new System.Windows.Forms.Label();
            this.comboBox_CH8_Scale = new System.Windows.Forms.ComboBox();
            this.label_CH8_Offset = new System.Windows.Forms.Label();
            this.comboBox_CH8_Offset = new System.Windows.Forms.ComboBox();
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
            this.comboBox_CH2_Scale = new System.Windows.Forms.ComboBox();
            this.label_CH2_Offset = new System.Windows.Forms.Label();
            this.comboBox_CH2_Offset = new System.Windows.Forms.ComboBox();
            this.comboBox_CH2_DataSource = new System.Windows.Forms.ComboBox();
            this.button_AddDataSource = new System.Windows.Forms.Button();
            this.theProgressBar = new DriveOscilloscope.UI.PanesX.ProgressPane();
            this.superTooltip_Oscilloscope = new DevComponents.DotNetBar.SuperTooltip();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.speedDebugPane1 = new SpeedDebugPane();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.expandablePanel_CH1.SuspendLayout();
            this.expandablePanel_OscControl.SuspendLayout();
            this.expandablePanel_RunOperation.SuspendLayout();
            this.expandablePanel_TrigerParams.SuspendLayout();
            this.expandablePanel_SampleParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar_Tools)).BeginInit();
            this.expandablePanel_CH6.SuspendLayout();
            this.expandablePanel_CH7.SuspendLayout();
            this.tableLayoutPanel_Client.SuspendLayout();
            this.expandablePanel_Debug.SuspendLayout();
            this.tableLayoutPanel_Debug.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl_Debug)).BeginInit();
            this.superTabControl_Debug.SuspendLayout();
            this.superTabControlPanel_TorqueDebug.SuspendLayout();
            this.superTabControlPanel_PositionDebug.SuspendLayout();
            this.superTabControlPanel_JogDebug.SuspendLayout();
            this.superTabControlPanel_SpeedDebug.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.groupBox_CommParamGroup.SuspendLayout();
            this.tableLayoutPanel_Graph.SuspendLayout();
            this.expandablePanel_OscChannels.SuspendLayout();
            this.expandablePanel_CH8.SuspendLayout();
            this.expandablePanel_CH5.SuspendLayout();
            this.expandablePanel_CH4.SuspendLayout();
            this.expandablePanel_CH3.SuspendLayout();
            this.expandablePanel_CH2.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonItem_XCursors
            // 
            this.buttonItem_XCursors.Name = "buttonItem_XCursors";
            this.buttonItem_XCursors.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_ShowXCursors,
            this.buttonItem_HideXCursors,
            this.buttonItem_LockXCursors,
            this.buttonItem_UnlockXCursors});
            this.buttonItem_XCursors.Text = "水平测量游标";
            // 
            // buttonItem_ShowXCursors
            // 
            this.buttonItem_ShowXCursors.Name = "buttonItem_ShowXCursors";
            this.buttonItem_ShowXCursors.Text = "显示";
            // 
            // buttonItem_HideXCursors
            // 
            this.buttonItem_HideXCursors.Name = "buttonItem_HideXCursors";
            this.buttonItem_HideXCursors.Text = "隐藏";
            // 
            // buttonItem_LockXCursors
            // 
            this.buttonItem_LockXCursors.BeginGroup = true;
            this.buttonItem_LockXCursors.Name = "buttonItem_LockXCursors";
            this.buttonItem_LockXCursors.Text = "锁定X1-X2";
            // 
            // buttonItem_UnlockXCursors
            // 
            this.buttonItem_UnlockXCursors.Name = "buttonItem_UnlockXCursors";
            this.buttonItem_UnlockXCursors.Text = "解锁X1-X2";
            // 
            // buttonItem_TrigerLine
            // 
            this.buttonItem_TrigerLine.BeginGroup = true;
            this.buttonItem_TrigerLine.Name = "buttonItem_TrigerLine";
            this.buttonItem_TrigerLine.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_ShowTrigerLine,
            this.buttonItem_HideTrigerLine});
            this.buttonItem_TrigerLine.Text = "触发线";
            // 
            // buttonItem_ShowTrigerLine
            // 
            this.buttonItem_ShowTrigerLine.Name = "buttonItem_ShowTrigerLine";
            this.buttonItem_ShowTrigerLine.Text = "显示";
            // 
            // buttonItem_HideTrigerLine
            // 
            this.buttonItem_HideTrigerLine.Name = "buttonItem_HideTrigerLine";
            this.buttonItem_HideTrigerLine.Text = "隐藏";
            // 
            // label_ChannelsCount
            // 
            this.label_ChannelsCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ChannelsCount.Location = new System.Drawing.Point(3, 39);
            this.label_ChannelsCount.Name = "label_ChannelsCount";
            this.label_ChannelsCount.Size = new System.Drawing.Size(113, 22);
            this.label_ChannelsCount.TabIndex = 14;
            this.label_ChannelsCount.Text = "采样通道数量";
            this.label_ChannelsCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonItem_ClearAllCurves
            // 
            this.buttonItem_ClearAllCurves.Name = "buttonItem_ClearAllCurves";
            this.buttonItem_ClearAllCurves.Text = "清除全部曲线";
            // 
            // label_SampleCycle
            // 
            this.label_SampleCycle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SampleCycle.Location = new System.Drawing.Point(6, 113);
            this.label_SampleCycle.Name = "label_SampleCycle";
            this.label_SampleCycle.Size = new System.Drawing.Size(109, 17);
            this.label_SampleCycle.TabIndex = 15;
            this.label_SampleCycle.Text = "采样间隔时间";
            this.label_SampleCycle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonItem_ResetCurvesView
            // 
            this.buttonItem_ResetCurvesView.BeginGroup = true;
            this.buttonItem_ResetCurvesView.Name = "buttonItem_ResetCurvesView";
            this.buttonItem_ResetCurvesView.Text = "复位全部曲线";
            // 
            // buttonItem_Import
            // 
            this.buttonItem_Import.BeginGroup = true;
            this.buttonItem_Import.Name = "buttonItem_Import";
            this.buttonItem_Import.Text = "导入";
            // 
            // buttonItem_Export
            // 
            this.buttonItem_Export.Name = "buttonItem_Export";
            this.buttonItem_Export.Text = "导出";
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
            // expandablePanel_CH1
            // 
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
            this.expandablePanel_CH1.ExpandOnTitleClick = true;
            this.expandablePanel_CH1.Location = new System.Drawing.Point(0, 54);
            this.expandablePanel_CH1.Name = "expandablePanel_CH1";
            this.expandablePanel_CH1.Size = new System.Drawing.Size(253, 157);
            this.expandablePanel_CH1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH1.Style.GradientAngle = 90;
            this.expandablePanel_CH1.TabIndex = 1;
            this.expandablePanel_CH1.TitleHeight = 22;
            this.expandablePanel_CH1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH1.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH1.TitleStyle.GradientAngle = 90;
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
            // buttonItem_DataCursor
            // 
            this.buttonItem_DataCursor.Name = "buttonItem_DataCursor";
            this.buttonItem_DataCursor.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_ShowDataCursor,
            this.buttonItem_HideDataCursor});
            this.buttonItem_DataCursor.Text = "数据游标";
            // 
            // buttonItem_ShowDataCursor
            // 
            this.buttonItem_ShowDataCursor.Name = "buttonItem_ShowDataCursor";
            this.buttonItem_ShowDataCursor.Text = "显示";
            // 
            // buttonItem_HideDataCursor
            // 
            this.buttonItem_HideDataCursor.Name = "buttonItem_HideDataCursor";
            this.buttonItem_HideDataCursor.Text = "隐藏";
            // 
            // expandablePanel_OscControl
            // 
            this.expandablePanel_OscControl.AnimationTime = 10;
            this.expandablePanel_OscControl.AutoScroll = true;
            this.expandablePanel_OscControl.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel_OscControl.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
            this.expandablePanel_OscControl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_OscControl.Controls.Add(this.expandablePanel_RunOperation);
            this.expandablePanel_OscControl.Controls.Add(this.expandablePanel_TrigerParams);
            this.expandablePanel_OscControl.Controls.Add(this.expandablePanel_SampleParams);
            this.expandablePanel_OscControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandablePanel_OscControl.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_OscControl.ExpandOnTitleClick = true;
            this.expandablePanel_OscControl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.expandablePanel_OscControl.Location = new System.Drawing.Point(974, 3);
            this.expandablePanel_OscControl.Name = "expandablePanel_OscControl";
            this.expandablePanel_OscControl.Size = new System.Drawing.Size(300, 327);
            this.expandablePanel_OscControl.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_OscControl.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_OscControl.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_OscControl.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_OscControl.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_OscControl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_OscControl.Style.GradientAngle = 90;
            this.expandablePanel_OscControl.TabIndex = 1;
            this.expandablePanel_OscControl.TitleHeight = 31;
            this.expandablePanel_OscControl.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_OscControl.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_OscControl.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_OscControl.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_OscControl.TitleStyle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.expandablePanel_OscControl.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_OscControl.TitleStyle.GradientAngle = 90;
            this.expandablePanel_OscControl.TitleText = "控制";
            // 
            // expandablePanel_RunOperation
            // 
            this.expandablePanel_RunOperation.AnimationTime = 10;
            this.expandablePanel_RunOperation.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel_RunOperation.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_RunOperation.Controls.Add(this.button_Abort);
            this.expandablePanel_RunOperation.Controls.Add(this.button_DirectlyReadSampleData);
            this.expandablePanel_RunOperation.Controls.Add(this.button_ManualTriger);
            this.expandablePanel_RunOperation.Controls.Add(this.button_Stop);
            this.expandablePanel_RunOperation.Controls.Add(this.button_Run);
            this.expandablePanel_RunOperation.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_RunOperation.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_RunOperation.ExpandOnTitleClick = true;
            this.expandablePanel_RunOperation.Location = new System.Drawing.Point(0, 75);
            this.expandablePanel_RunOperation.Name = "expandablePanel_RunOperation";
            this.expandablePanel_RunOperation.Size = new System.Drawing.Size(300, 210);
            this.expandablePanel_RunOperation.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_RunOperation.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_RunOperation.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_RunOperation.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_RunOperation.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_RunOperation.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_RunOperation.Style.GradientAngle = 90;
            this.expandablePanel_RunOperation.TabIndex = 4;
            this.expandablePanel_RunOperation.TitleHeight = 22;
            this.expandablePanel_RunOperation.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_RunOperation.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_RunOperation.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_RunOperation.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_RunOperation.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_RunOperation.TitleStyle.GradientAngle = 90;
            this.expandablePanel_RunOperation.TitleText = "运行控制";
            // 
            // button_Abort
            // 
            this.button_Abort.Location = new System.Drawing.Point(37, 167);
            this.button_Abort.Name = "button_Abort";
            this.button_Abort.Size = new System.Drawing.Size(223, 27);
            this.button_Abort.TabIndex = 16;
            this.button_Abort.Text = "取消操作";
            this.button_Abort.UseVisualStyleBackColor = true;
            // 
            // button_DirectlyReadSampleData
            // 
            this.button_DirectlyReadSampleData.Location = new System.Drawing.Point(37, 134);
            this.button_DirectlyReadSampleData.Name = "button_DirectlyReadSampleData";
            this.button_DirectlyReadSampleData.Size = new System.Drawing.Size(223, 27);
            this.button_DirectlyReadSampleData.TabIndex = 15;
            this.button_DirectlyReadSampleData.Text = "直接读取采样数据";
            this.button_DirectlyReadSampleData.UseVisualStyleBackColor = true;
            // 
            // button_ManualTriger
            // 
            this.button_ManualTriger.Location = new System.Drawing.Point(37, 102);
            this.button_ManualTriger.Name = "button_ManualTriger";
            this.button_ManualTriger.Size = new System.Drawing.Size(223, 27);
            this.button_ManualTriger.TabIndex = 14;
            this.button_ManualTriger.Text = "手动触发";
            this.button_ManualTriger.UseVisualStyleBackColor = true;
            // 
            // button_Stop
            // 
            this.button_Stop.Location = new System.Drawing.Point(37, 70);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(223, 27);
            this.button_Stop.TabIndex = 13;
            this.button_Stop.Text = "STOP（停止数据采集）";
            this.button_Stop.UseVisualStyleBackColor = true;
            // 
            // button_Run
            // 
            this.button_Run.Location = new System.Drawing.Point(37, 37);
            this.button_Run.Name = "button_Run";
            this.button_Run.Size = new System.Drawing.Size(223, 27);
            this.button_Run.TabIndex = 12;
            this.button_Run.Text = "RUN（启动数据采集）";
            this.button_Run.UseVisualStyleBackColor = true;
            // 
            // expandablePanel_TrigerParams
            // 
            this.expandablePanel_TrigerParams.AnimationTime = 10;
            this.expandablePanel_TrigerParams.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel_TrigerParams.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_TrigerParams.Controls.Add(this.label_TrigerPnAddr);
            this.expandablePanel_TrigerParams.Controls.Add(this.comboBox_TrigerPnAddr);
            this.expandablePanel_TrigerParams.Controls.Add(this.comboBox_TrigerValue);
            this.expandablePanel_TrigerParams.Controls.Add(this.checkBox_SaveSampleDataToFlash);
            this.expandablePanel_TrigerParams.Controls.Add(this.comboBox_TrigerDataType);
            this.expandablePanel_TrigerParams.Controls.Add(this.label_TrigerDataType);
            this.expandablePanel_TrigerParams.Controls.Add(this.label_TrigerValue);
            this.expandablePanel_TrigerParams.Controls.Add(this.label_TrigerCondition);
            this.expandablePanel_TrigerParams.Controls.Add(this.comboBox_TrigerCondition);
            this.expandablePanel_TrigerParams.Controls.Add(this.label_TrigerCHIndex);
            this.expandablePanel_TrigerParams.Controls.Add(this.comboBox_TrigerCHIndex);
            this.expandablePanel_TrigerParams.Controls.Add(this.label_TrigerDelay);
            this.expandablePanel_TrigerParams.Controls.Add(this.comboBox_TrigerDelay);
            this.expandablePanel_TrigerParams.Controls.Add(this.label_TrigerType);
            this.expandablePanel_TrigerParams.Controls.Add(this.comboBox_TrigerType);
            this.expandablePanel_TrigerParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_TrigerParams.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_TrigerParams.Expanded = false;
            this.expandablePanel_TrigerParams.ExpandedBounds = new System.Drawing.Rectangle(0, 53, 300, 289);
            this.expandablePanel_TrigerParams.ExpandOnTitleClick = true;
            this.expandablePanel_TrigerParams.Location = new System.Drawing.Point(0, 53);
            this.expandablePanel_TrigerParams.Name = "expandablePanel_TrigerParams";
            this.expandablePanel_TrigerParams.Size = new System.Drawing.Size(300, 22);
            this.expandablePanel_TrigerParams.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_TrigerParams.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_TrigerParams.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_TrigerParams.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_TrigerParams.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_TrigerParams.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_TrigerParams.Style.GradientAngle = 90;
            this.expandablePanel_TrigerParams.TabIndex = 3;
            this.expandablePanel_TrigerParams.TitleHeight = 22;
            this.expandablePanel_TrigerParams.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_TrigerParams.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_TrigerParams.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_TrigerParams.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_TrigerParams.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_TrigerParams.TitleStyle.GradientAngle = 90;
            this.expandablePanel_TrigerParams.TitleText = "触发设置";
            // 
            // label_TrigerPnAddr
            // 
            this.label_TrigerPnAddr.Location = new System.Drawing.Point(6, 98);
            this.label_TrigerPnAddr.Name = "label_TrigerPnAddr";
            this.label_TrigerPnAddr.Size = new System.Drawing.Size(110, 22);
            this.label_TrigerPnAddr.TabIndex = 26;
            this.label_TrigerPnAddr.Text = "触发Pn编号";
            this.label_TrigerPnAddr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_TrigerPnAddr
            // 
            this.comboBox_TrigerPnAddr.FormattingEnabled = true;
            this.comboBox_TrigerPnAddr.Location = new System.Drawing.Point(122, 95);
            this.comboBox_TrigerPnAddr.Name = "comboBox_TrigerPnAddr";
            this.comboBox_TrigerPnAddr.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerPnAddr.TabIndex = 3;
            // 
            // comboBox_TrigerValue
            // 
            this.comboBox_TrigerValue.FormattingEnabled = true;
            this.comboBox_TrigerValue.Location = new System.Drawing.Point(122, 186);
            this.comboBox_TrigerValue.Name = "comboBox_TrigerValue";
            this.comboBox_TrigerValue.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerValue.TabIndex = 6;
            // 
            // checkBox_SaveSampleDataToFlash
            // 
            this.checkBox_SaveSampleDataToFlash.AutoSize = true;
            this.checkBox_SaveSampleDataToFlash.Location = new System.Drawing.Point(122, 255);
            this.checkBox_SaveSampleDataToFlash.Name = "checkBox_SaveSampleDataToFlash";
            this.checkBox_SaveSampleDataToFlash.Size = new System.Drawing.Size(123, 21);
            this.checkBox_SaveSampleDataToFlash.TabIndex = 8;
            this.checkBox_SaveSampleDataToFlash.Text = "采样数据掉电保持";
            this.checkBox_SaveSampleDataToFlash.UseVisualStyleBackColor = true;
            // 
            // comboBox_TrigerDataType
            // 
            this.comboBox_TrigerDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TrigerDataType.FormattingEnabled = true;
            this.comboBox_TrigerDataType.Location = new System.Drawing.Point(122, 156);
            this.comboBox_TrigerDataType.Name = "comboBox_TrigerDataType";
            this.comboBox_TrigerDataType.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerDataType.TabIndex = 5;
            // 
            // label_TrigerDataType
            // 
            this.label_TrigerDataType.Location = new System.Drawing.Point(6, 156);
            this.label_TrigerDataType.Name = "label_TrigerDataType";
            this.label_TrigerDataType.Size = new System.Drawing.Size(110, 25);
            this.label_TrigerDataType.TabIndex = 24;
            this.label_TrigerDataType.Text = "触发值类型";
            this.label_TrigerDataType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_TrigerValue
            // 
            this.label_TrigerValue.Location = new System.Drawing.Point(6, 186);
            this.label_TrigerValue.Name = "label_TrigerValue";
            this.label_TrigerValue.Size = new System.Drawing.Size(110, 25);
            this.label_TrigerValue.TabIndex = 23;
            this.label_TrigerValue.Text = "触发阈值";
            this.label_TrigerValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_TrigerCondition
            // 
            this.label_TrigerCondition.Location = new System.Drawing.Point(6, 128);
            this.label_TrigerCondition.Name = "label_TrigerCondition";
            this.label_TrigerCondition.Size = new System.Drawing.Size(110, 23);
            this.label_TrigerCondition.TabIndex = 22;
            this.label_TrigerCondition.Text = "触发条件";
            this.label_TrigerCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_TrigerCondition
            // 
            this.comboBox_TrigerCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TrigerCondition.FormattingEnabled = true;
            this.comboBox_TrigerCondition.Location = new System.Drawing.Point(122, 126);
            this.comboBox_TrigerCondition.Name = "comboBox_TrigerCondition";
            this.comboBox_TrigerCondition.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerCondition.TabIndex = 4;
            // 
            // label_TrigerCHIndex
            // 
            this.label_TrigerCHIndex.Location = new System.Drawing.Point(6, 66);
            this.label_TrigerCHIndex.Name = "label_TrigerCHIndex";
            this.label_TrigerCHIndex.Size = new System.Drawing.Size(110, 25);
            this.label_TrigerCHIndex.TabIndex = 20;
            this.label_TrigerCHIndex.Text = "触发通道";
            this.label_TrigerCHIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_TrigerCHIndex
            // 
            this.comboBox_TrigerCHIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TrigerCHIndex.FormattingEnabled = true;
            this.comboBox_TrigerCHIndex.Location = new System.Drawing.Point(122, 66);
            this.comboBox_TrigerCHIndex.Name = "comboBox_TrigerCHIndex";
            this.comboBox_TrigerCHIndex.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerCHIndex.TabIndex = 1;
            // 
            // label_TrigerDelay
            // 
            this.label_TrigerDelay.Location = new System.Drawing.Point(6, 216);
            this.label_TrigerDelay.Name = "label_TrigerDelay";
            this.label_TrigerDelay.Size = new System.Drawing.Size(110, 25);
            this.label_TrigerDelay.TabIndex = 18;
            this.label_TrigerDelay.Text = "触发延迟";
            this.label_TrigerDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_TrigerDelay
            // 
            this.comboBox_TrigerDelay.DropDownHeight = 120;
            this.comboBox_TrigerDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TrigerDelay.FormattingEnabled = true;
            this.comboBox_TrigerDelay.IntegralHeight = false;
            this.comboBox_TrigerDelay.Location = new System.Drawing.Point(122, 216);
            this.comboBox_TrigerDelay.MaxDropDownItems = 10;
            this.comboBox_TrigerDelay.Name = "comboBox_TrigerDelay";
            this.comboBox_TrigerDelay.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerDelay.TabIndex = 7;
            // 
            // label_TrigerType
            // 
            this.label_TrigerType.Location = new System.Drawing.Point(6, 37);
            this.label_TrigerType.Name = "label_TrigerType";
            this.label_TrigerType.Size = new System.Drawing.Size(110, 25);
            this.label_TrigerType.TabIndex = 16;
            this.label_TrigerType.Text = "触发方式";
            this.label_TrigerType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_TrigerType
            // 
            this.comboBox_TrigerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TrigerType.FormattingEnabled = true;
            this.comboBox_TrigerType.Location = new System.Drawing.Point(122, 37);
            this.comboBox_TrigerType.Name = "comboBox_TrigerType";
            this.comboBox_TrigerType.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerType.TabIndex = 0;
            // 
            // expandablePanel_SampleParams
            // 
            this.expandablePanel_SampleParams.AnimationTime = 10;
            this.expandablePanel_SampleParams.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel_SampleParams.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_SampleParams.Controls.Add(this.textBox_MinSampleCycleTime);
            this.expandablePanel_SampleParams.Controls.Add(this.label_MinSampleCycleTime);
            this.expandablePanel_SampleParams.Controls.Add(this.label_SampleCycleTotalUnit);
            this.expandablePanel_SampleParams.Controls.Add(this.label_SampleCycleUnit);
            this.expandablePanel_SampleParams.Controls.Add(this.textBox_SampleCycleTotal);
            this.expandablePanel_SampleParams.Controls.Add(this.button_ReadMinSampleCycle);
            this.expandablePanel_SampleParams.Controls.Add(this.label_SampleCycleTotal);
            this.expandablePanel_SampleParams.Controls.Add(this.label_SampleTimeSetMode);
            this.expandablePanel_SampleParams.Controls.Add(this.comboBox_SampleTimeSetMode);
            this.expandablePanel_SampleParams.Controls.Add(this.comboBox_SampleCycle);
            this.expandablePanel_SampleParams.Controls.Add(this.label_SampleCycle);
            this.expandablePanel_SampleParams.Controls.Add(this.label_ChannelsCount);
            this.expandablePanel_SampleParams.Controls.Add(this.comboBox_ChannelsCount);
            this.expandablePanel_SampleParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_SampleParams.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_SampleParams.Expanded = false;
            this.expandablePanel_SampleParams.ExpandedBounds = new System.Drawing.Rectangle(0, 31, 283, 218);
            this.expandablePanel_SampleParams.ExpandOnTitleClick = true;
            this.expandablePanel_SampleParams.Location = new System.Drawing.Point(0, 31);
            this.expandablePanel_SampleParams.Name = "expandablePanel_SampleParams";
            this.expandablePanel_SampleParams.Size = new System.Drawing.Size(300, 22);
            this.expandablePanel_SampleParams.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_SampleParams.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_SampleParams.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_SampleParams.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_SampleParams.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_SampleParams.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_SampleParams.Style.GradientAngle = 90;
            this.expandablePanel_SampleParams.TabIndex = 2;
            this.expandablePanel_SampleParams.TitleHeight = 22;
            this.expandablePanel_SampleParams.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_SampleParams.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_SampleParams.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_SampleParams.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_SampleParams.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_SampleParams.TitleStyle.GradientAngle = 90;
            this.expandablePanel_SampleParams.TitleText = "采样设置";
            // 
            // textBox_MinSampleCycleTime
            // 
            this.textBox_MinSampleCycleTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_MinSampleCycleTime.Location = new System.Drawing.Point(122, 177);
            this.textBox_MinSampleCycleTime.Name = "textBox_MinSampleCycleTime";
            this.textBox_MinSampleCycleTime.ReadOnly = true;
            this.textBox_MinSampleCycleTime.Size = new System.Drawing.Size(88, 23);
            this.textBox_MinSampleCycleTime.TabIndex = 39;
            this.textBox_MinSampleCycleTime.Text = "点击读取...";
            // 
            // label_MinSampleCycleTime
            // 
            this.label_MinSampleCycleTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MinSampleCycleTime.Location = new System.Drawing.Point(10, 178);
            this.label_MinSampleCycleTime.Name = "label_MinSampleCycleTime";
            this.label_MinSampleCycleTime.Size = new System.Drawing.Size(106, 20);
            this.label_MinSampleCycleTime.TabIndex = 38;
            this.label_MinSampleCycleTime.Text = "伺服控制周期";
            this.label_MinSampleCycleTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_SampleCycleTotalUnit
            // 
            this.label_SampleCycleTotalUnit.BackColor = System.Drawing.Color.Transparent;
            this.label_SampleCycleTotalUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SampleCycleTotalUnit.Location = new System.Drawing.Point(215, 142);
            this.label_SampleCycleTotalUnit.Name = "label_SampleCycleTotalUnit";
            this.label_SampleCycleTotalUnit.Size = new System.Drawing.Size(45, 17);
            this.label_SampleCycleTotalUnit.TabIndex = 37;
            this.label_SampleCycleTotalUnit.Text = "毫秒";
            this.label_SampleCycleTotalUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SampleCycleUnit
            // 
            this.label_SampleCycleUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SampleCycleUnit.Location = new System.Drawing.Point(215, 113);
            this.label_SampleCycleUnit.Name = "label_SampleCycleUnit";
            this.label_SampleCycleUnit.Size = new System.Drawing.Size(45, 17);
            this.label_SampleCycleUnit.TabIndex = 36;
            this.label_SampleCycleUnit.Text = "毫秒";
            this.label_SampleCycleUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_SampleCycleTotal
            // 
            this.textBox_SampleCycleTotal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_SampleCycleTotal.Location = new System.Drawing.Point(122, 139);
            this.textBox_SampleCycleTotal.Name = "textBox_SampleCycleTotal";
            this.textBox_SampleCycleTotal.ReadOnly = true;
            this.textBox_SampleCycleTotal.Size = new System.Drawing.Size(88, 23);
            this.textBox_SampleCycleTotal.TabIndex = 35;
            // 
            // button_ReadMinSampleCycle
            // 
            this.button_ReadMinSampleCycle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ReadMinSampleCycle.Location = new System.Drawing.Point(210, 175);
            this.button_ReadMinSampleCycle.Name = "button_ReadMinSampleCycle";
            this.button_ReadMinSampleCycle.Size = new System.Drawing.Size(52, 25);
            this.button_ReadMinSampleCycle.TabIndex = 4;
            this.button_ReadMinSampleCycle.Text = "读取";
            this.button_ReadMinSampleCycle.UseVisualStyleBackColor = true;
            // 
            // label_SampleCycleTotal
            // 
            this.label_SampleCycleTotal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SampleCycleTotal.Location = new System.Drawing.Point(10, 142);
            this.label_SampleCycleTotal.Name = "label_SampleCycleTotal";
            this.label_SampleCycleTotal.Size = new System.Drawing.Size(106, 17);
            this.label_SampleCycleTotal.TabIndex = 32;
            this.label_SampleCycleTotal.Text = "采样总长时间";
            this.label_SampleCycleTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_SampleTimeSetMode
            // 
            this.label_SampleTimeSetMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SampleTimeSetMode.Location = new System.Drawing.Point(3, 78);
            this.label_SampleTimeSetMode.Name = "label_SampleTimeSetMode";
            this.label_SampleTimeSetMode.Size = new System.Drawing.Size(113, 25);
            this.label_SampleTimeSetMode.TabIndex = 29;
            this.label_SampleTimeSetMode.Text = "时间设定方式";
            this.label_SampleTimeSetMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_SampleTimeSetMode
            // 
            this.comboBox_SampleTimeSetMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SampleTimeSetMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_SampleTimeSetMode.FormattingEnabled = true;
            this.comboBox_SampleTimeSetMode.Location = new System.Drawing.Point(122, 78);
            this.comboBox_SampleTimeSetMode.Name = "comboBox_SampleTimeSetMode";
            this.comboBox_SampleTimeSetMode.Size = new System.Drawing.Size(140, 25);
            this.comboBox_SampleTimeSetMode.TabIndex = 1;
            // 
            // comboBox_SampleCycle
            // 
            this.comboBox_SampleCycle.DropDownHeight = 120;
            this.comboBox_SampleCycle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_SampleCycle.FormattingEnabled = true;
            this.comboBox_SampleCycle.IntegralHeight = false;
            this.comboBox_SampleCycle.Location = new System.Drawing.Point(122, 109);
            this.comboBox_SampleCycle.MaxDropDownItems = 10;
            this.comboBox_SampleCycle.Name = "comboBox_SampleCycle";
            this.comboBox_SampleCycle.Size = new System.Drawing.Size(88, 25);
            this.comboBox_SampleCycle.TabIndex = 2;
            // 
            // comboBox_ChannelsCount
            // 
            this.comboBox_ChannelsCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ChannelsCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ChannelsCount.FormattingEnabled = true;
            this.comboBox_ChannelsCount.Location = new System.Drawing.Point(122, 38);
            this.comboBox_ChannelsCount.Name = "comboBox_ChannelsCount";
            this.comboBox_ChannelsCount.Size = new System.Drawing.Size(88, 25);
            this.comboBox_ChannelsCount.TabIndex = 0;
            // 
            // bar_Tools
            // 
            this.bar_Tools.AccessibleDescription = "DotNetBar Bar (bar_Tools)";
            this.bar_Tools.AccessibleName = "DotNetBar Bar";
            this.bar_Tools.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.bar_Tools.AntiAlias = true;
            this.bar_Tools.CanAutoHide = false;
            this.bar_Tools.CanCustomize = false;
            this.bar_Tools.CanUndock = false;
            this.bar_Tools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bar_Tools.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.bar_Tools.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar_Tools.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bar_Tools.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_ResetAll,
            this.buttonItem_Import,
            this.buttonItem_Export,
            this.buttonItem_Print,
            this.buttonItem_ResetCurvesView,
            this.buttonItem_ClearAllCurves,
            this.buttonItem_HistoryCompare,
            this.buttonItem_TrigerLine,
            this.buttonItem_DataCursor,
            this.buttonItem_XCursors,
            this.buttonItem_YCursors,
            this.buttonItem_XUnit,
            this.buttonItem_Setup,
            this.buttonItem_Help,
            this.buttonItem_ViewWatch});
            this.bar_Tools.Location = new System.Drawing.Point(3, 3);
            this.bar_Tools.MenuBar = true;
            this.bar_Tools.Name = "bar_Tools";
            this.bar_Tools.RoundCorners = false;
            this.bar_Tools.Size = new System.Drawing.Size(1271, 30);
            this.bar_Tools.Stretch = true;
            this.bar_Tools.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar_Tools.TabIndex = 2;
            this.bar_Tools.TabStop = false;
            this.bar_Tools.Text = "bar_Tools";
            // 
            // buttonItem_ResetAll
            // 
            this.buttonItem_ResetAll.BeginGroup = true;
            this.buttonItem_ResetAll.Name = "buttonItem_ResetAll";
            this.buttonItem_ResetAll.Text = "全部恢复默认";
            this.buttonItem_ResetAll.Visible = false;
            // 
            // buttonItem_Print
            // 
            this.buttonItem_Print.Name = "buttonItem_Print";
            this.buttonItem_Print.Text = "打印";
            this.buttonItem_Print.Visible = false;
            // 
            // buttonItem_HistoryCompare
            // 
            this.buttonItem_HistoryCompare.Name = "buttonItem_HistoryCompare";
            this.buttonItem_HistoryCompare.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_EnableHistoryCompare,
            this.buttonItem_DisableHistoryCompare});
            this.buttonItem_HistoryCompare.Text = "历史曲线对比";
            this.buttonItem_HistoryCompare.Visible = false;
            // 
            // buttonItem_EnableHistoryCompare
            // 
            this.buttonItem_EnableHistoryCompare.Name = "buttonItem_EnableHistoryCompare";
            this.buttonItem_EnableHistoryCompare.Text = "启用";
            // 
            // buttonItem_DisableHistoryCompare
            // 
            this.buttonItem_DisableHistoryCompare.Name = "buttonItem_DisableHistoryCompare";
            this.buttonItem_DisableHistoryCompare.Text = "禁用";
            // 
            // buttonItem_YCursors
            // 
            this.buttonItem_YCursors.Name = "buttonItem_YCursors";
            this.buttonItem_YCursors.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_ShowYCursors,
            this.buttonItem_HideYCursors,
            this.buttonItem_LockYCursors,
            this.buttonItem_UnlockYCursors});
            this.buttonItem_YCursors.Text = "垂直测量游标";
            // 
            // buttonItem_ShowYCursors
            // 
            this.buttonItem_ShowYCursors.Name = "buttonItem_ShowYCursors";
            this.buttonItem_ShowYCursors.Text = "显示";
            // 
            // buttonItem_HideYCursors
            // 
            this.buttonItem_HideYCursors.Name = "buttonItem_HideYCursors";
            this.buttonItem_HideYCursors.Text = "隐藏";
            // 
            // buttonItem_LockYCursors
            // 
            this.buttonItem_LockYCursors.BeginGroup = true;
            this.buttonItem_LockYCursors.Name = "buttonItem_LockYCursors";
            this.buttonItem_LockYCursors.Text = "锁定Y1-Y2";
            // 
            // buttonItem_UnlockYCursors
            // 
            this.buttonItem_UnlockYCursors.Name = "buttonItem_UnlockYCursors";
            this.buttonItem_UnlockYCursors.Text = "解锁Y1-Y2";
            // 
            // buttonItem_XUnit
            // 
            this.buttonItem_XUnit.Name = "buttonItem_XUnit";
            this.buttonItem_XUnit.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_XUnit_ms,
            this.buttonItem_XUnit_Cycle});
            this.buttonItem_XUnit.Text = "X轴显示单位";
            // 
            // buttonItem_XUnit_ms
            // 
            this.buttonItem_XUnit_ms.Name = "buttonItem_XUnit_ms";
            this.buttonItem_XUnit_ms.Text = "以毫秒(ms)为单位";
            // 
            // buttonItem_XUnit_Cycle
            // 
            this.buttonItem_XUnit_Cycle.Name = "buttonItem_XUnit_Cycle";
            this.buttonItem_XUnit_Cycle.Text = "以伺服控制周期为单位";
            // 
            // buttonItem_Setup
            // 
            this.buttonItem_Setup.BeginGroup = true;
            this.buttonItem_Setup.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonItem_Setup.Name = "buttonItem_Setup";
            this.buttonItem_Setup.Text = "设置";
            this.buttonItem_Setup.Visible = false;
            // 
            // buttonItem_Help
            // 
            this.buttonItem_Help.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonItem_Help.Name = "buttonItem_Help";
            this.buttonItem_Help.Text = "帮助";
            this.buttonItem_Help.Visible = false;
            // 
            // buttonItem_ViewWatch
            // 
            this.buttonItem_ViewWatch.Name = "buttonItem_ViewWatch";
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
            // styleManager_Client
            // 
            this.styleManager_Client.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2010Silver;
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
            // expandablePanel_CH6
            // 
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
            this.expandablePanel_CH6.ExpandedBounds = new System.Drawing.Rectangle(0, 141, 270, 157);
            this.expandablePanel_CH6.ExpandOnTitleClick = true;
            this.expandablePanel_CH6.Location = new System.Drawing.Point(0, 299);
            this.expandablePanel_CH6.Name = "expandablePanel_CH6";
            this.expandablePanel_CH6.Size = new System.Drawing.Size(253, 22);
            this.expandablePanel_CH6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH6.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH6.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH6.Style.GradientAngle = 90;
            this.expandablePanel_CH6.TabIndex = 6;
            this.expandablePanel_CH6.TitleHeight = 22;
            this.expandablePanel_CH6.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH6.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH6.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH6.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH6.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH6.TitleStyle.GradientAngle = 90;
            this.expandablePanel_CH6.TitleText = "通道6";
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
            // expandablePanel_CH7
            // 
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
            this.expandablePanel_CH7.ExpandedBounds = new System.Drawing.Rectangle(0, 163, 270, 157);
            this.expandablePanel_CH7.ExpandOnTitleClick = true;
            this.expandablePanel_CH7.Location = new System.Drawing.Point(0, 321);
            this.expandablePanel_CH7.Name = "expandablePanel_CH7";
            this.expandablePanel_CH7.Size = new System.Drawing.Size(253, 22);
            this.expandablePanel_CH7.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH7.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH7.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH7.Style.GradientAngle = 90;
            this.expandablePanel_CH7.TabIndex = 7;
            this.expandablePanel_CH7.TitleHeight = 22;
            this.expandablePanel_CH7.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH7.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH7.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH7.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH7.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH7.TitleStyle.GradientAngle = 90;
            this.expandablePanel_CH7.TitleText = "通道7";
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
            // tableLayoutPanel_Client
            // 
            this.tableLayoutPanel_Client.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_Client.ColumnCount = 1;
            this.tableLayoutPanel_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Client.Controls.Add(this.expandablePanel_Debug, 0, 2);
            this.tableLayoutPanel_Client.Controls.Add(this.bar_Tools, 0, 0);
            this.tableLayoutPanel_Client.Controls.Add(this.tableLayoutPanel_Graph, 0, 1);
            this.tableLayoutPanel_Client.Controls.Add(this.theProgressBar, 0, 3);
            this.tableLayoutPanel_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Client.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Client.Name = "tableLayoutPanel_Client";
            this.tableLayoutPanel_Client.RowCount = 4;
            this.tableLayoutPanel_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Client.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel_Client.Size = new System.Drawing.Size(1277, 718);
            this.tableLayoutPanel_Client.TabIndex = 1;
            // 
            // expandablePanel_Debug
            // 
            this.expandablePanel_Debug.AnimationTime = 10;
            this.expandablePanel_Debug.AutoScroll = true;
            this.expandablePanel_Debug.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel_Debug.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.BottomToTop;
            this.expandablePanel_Debug.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_Debug.Controls.Add(this.tableLayoutPanel_Debug);
            this.expandablePanel_Debug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandablePanel_Debug.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_Debug.ExpandOnTitleClick = true;
            this.expandablePanel_Debug.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.expandablePanel_Debug.Location = new System.Drawing.Point(1, 364);
            this.expandablePanel_Debug.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.expandablePanel_Debug.Name = "expandablePanel_Debug";
            this.expandablePanel_Debug.Size = new System.Drawing.Size(1273, 315);
            this.expandablePanel_Debug.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_Debug.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_Debug.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_Debug.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_Debug.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_Debug.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_Debug.Style.GradientAngle = 90;
            this.expandablePanel_Debug.TabIndex = 9;
            this.expandablePanel_Debug.TitleHeight = 31;
            this.expandablePanel_Debug.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_Debug.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_Debug.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_Debug.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_Debug.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_Debug.TitleStyle.GradientAngle = 90;
            this.expandablePanel_Debug.TitleText = "转矩环调试";
            // 
            // tableLayoutPanel_Debug
            // 
            this.tableLayoutPanel_Debug.ColumnCount = 2;
            this.tableLayoutPanel_Debug.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.77778F));
            this.tableLayoutPanel_Debug.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.tableLayoutPanel_Debug.Controls.Add(this.superTabControl_Debug, 0, 0);
            this.tableLayoutPanel_Debug.Controls.Add(this.superTabControl1, 1, 0);
            this.tableLayoutPanel_Debug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Debug.Location = new System.Drawing.Point(0, 31);
            this.tableLayoutPanel_Debug.Name = "tableLayoutPanel_Debug";
            this.tableLayoutPanel_Debug.RowCount = 1;
            this.tableLayoutPanel_Debug.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Debug.Size = new System.Drawing.Size(1273, 284);
            this.tableLayoutPanel_Debug.TabIndex = 10;
            // 
            // superTabControl_Debug
            // 
            this.superTabControl_Debug.CloseButtonOnTabsAlwaysDisplayed = false;
            // 
            // superTabControl_Debug.ControlBox
            // 
            this.superTabControl_Debug.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabControl_Debug.ControlBox.MenuBox.Name = "";
            this.superTabControl_Debug.ControlBox.Name = "";
            this.superTabControl_Debug.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl_Debug.ControlBox.MenuBox,
            this.superTabControl_Debug.ControlBox.CloseBox});
            this.superTabControl_Debug.Controls.Add(this.superTabControlPanel_TorqueDebug);
            this.superTabControl_Debug.Controls.Add(this.superTabControlPanel_PositionDebug);
            this.superTabControl_Debug.Controls.Add(this.superTabControlPanel_JogDebug);
            this.superTabControl_Debug.Controls.Add(this.superTabControlPanel_SpeedDebug);
            this.superTabControl_Debug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl_Debug.Location = new System.Drawing.Point(3, 3);
            this.superTabControl_Debug.Name = "superTabControl_Debug";
            this.superTabControl_Debug.Padding = new System.Windows.Forms.Padding(3);
            this.superTabControl_Debug.ReorderTabsEnabled = true;
            this.superTabControl_Debug.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl_Debug.SelectedTabIndex = 0;
            this.superTabControl_Debug.Size = new System.Drawing.Size(984, 278);
            this.superTabControl_Debug.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Right;
            this.superTabControl_Debug.TabFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl_Debug.TabIndex = 8;
            this.superTabControl_Debug.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem_TorqueDebug,
            this.superTabItem_VelocityDebug,
            this.superTabItem_PositionDebug,
            this.superTabItem_JogDebug});
            this.superTabControl_Debug.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2008Document;
            this.superTabControl_Debug.Text = "Curves";
            // 
            // superTabControlPanel_TorqueDebug
            // 
            this.superTabControlPanel_TorqueDebug.Controls.Add(this.ucTorqueDebugPane);
            this.superTabControlPanel_TorqueDebug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel_TorqueDebug.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel_TorqueDebug.Name = "superTabControlPanel_TorqueDebug";
            this.superTabControlPanel_TorqueDebug.Padding = new System.Windows.Forms.Padding(1);
            this.superTabControlPanel_TorqueDebug.Size = new System.Drawing.Size(984, 245);
            this.superTabControlPanel_TorqueDebug.TabIndex = 0;
            this.superTabControlPanel_TorqueDebug.TabItem = this.superTabItem_TorqueDebug;
            // 
            // ucTorqueDebugPane
            // 
            this.ucTorqueDebugPane.AutoScroll = true;
            this.ucTorqueDebugPane.BackColor = System.Drawing.SystemColors.Control;
            this.ucTorqueDebugPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTorqueDebugPane.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucTorqueDebugPane.Location = new System.Drawing.Point(1, 1);
            this.ucTorqueDebugPane.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucTorqueDebugPane.Name = "ucTorqueDebugPane";
            this.ucTorqueDebugPane.Size = new System.Drawing.Size(982, 243);
            this.ucTorqueDebugPane.TabIndex = 0;
            // 
            // superTabItem_TorqueDebug
            // 
            this.superTabItem_TorqueDebug.AttachedControl = this.superTabControlPanel_TorqueDebug;
            this.superTabItem_TorqueDebug.GlobalItem = false;
            this.superTabItem_TorqueDebug.Name = "superTabItem_TorqueDebug";
            this.superTabItem_TorqueDebug.Text = "转矩环调试";
            // 
            // superTabControlPanel_PositionDebug
            // 
            this.superTabControlPanel_PositionDebug.Controls.Add(this.ucPositionDebugPane);
            this.superTabControlPanel_PositionDebug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel_PositionDebug.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel_PositionDebug.Name = "superTabControlPanel_PositionDebug";
            this.superTabControlPanel_PositionDebug.Padding = new System.Windows.Forms.Padding(1);
            this.superTabControlPanel_PositionDebug.Size = new System.Drawing.Size(984, 245);
            this.superTabControlPanel_PositionDebug.TabIndex = 0;
            this.superTabControlPanel_PositionDebug.TabItem = this.superTabItem_PositionDebug;
            // 
            // ucPositionDebugPane
            // 
            this.ucPositionDebugPane.AutoScroll = true;
            this.ucPositionDebugPane.BackColor = System.Drawing.SystemColors.Control;
            this.ucPositionDebugPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPositionDebugPane.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucPositionDebugPane.Location = new System.Drawing.Point(1, 1);
            this.ucPositionDebugPane.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucPositionDebugPane.Name = "ucPositionDebugPane";
            this.ucPositionDebugPane.Size = new System.Drawing.Size(982, 243);
            this.ucPositionDebugPane.TabIndex = 0;
            // 
            // superTabItem_PositionDebug
            // 
            this.superTabItem_PositionDebug.AttachedControl = this.superTabControlPanel_PositionDebug;
            this.superTabItem_PositionDebug.GlobalItem = false;
            this.superTabItem_PositionDebug.Name = "superTabItem_PositionDebug";
            this.superTabItem_PositionDebug.Text = "位置环调试";
            // 
            // superTabControlPanel_JogDebug
            // 
            this.superTabControlPanel_JogDebug.Controls.Add(this.ucJogDebugPane);
            this.superTabControlPanel_JogDebug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel_JogDebug.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel_JogDebug.Name = "superTabControlPanel_JogDebug";
            this.superTabControlPanel_JogDebug.Padding = new System.Windows.Forms.Padding(1);
            this.superTabControlPanel_JogDebug.Size = new System.Drawing.Size(984, 245);
            this.superTabControlPanel_JogDebug.TabIndex = 0;
            this.superTabControlPanel_JogDebug.TabItem = this.superTabItem_JogDebug;
            // 
            // ucJogDebugPane
            // 
            this.ucJogDebugPane.AutoScroll = true;
            this.ucJogDebugPane.BackColor = System.Drawing.SystemColors.Control;
            this.ucJogDebugPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucJogDebugPane.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucJogDebugPane.Location = new System.Drawing.Point(1, 1);
            this.ucJogDebugPane.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucJogDebugPane.Name = "ucJogDebugPane";
            this.ucJogDebugPane.Size = new System.Drawing.Size(982, 243);
            this.ucJogDebugPane.TabIndex = 0;
            // 
            // superTabItem_JogDebug
            // 
            this.superTabItem_JogDebug.AttachedControl = this.superTabControlPanel_JogDebug;
            this.superTabItem_JogDebug.GlobalItem = false;
            this.superTabItem_JogDebug.Name = "superTabItem_JogDebug";
            this.superTabItem_JogDebug.Text = "点动调试";
            // 
            // superTabControlPanel_SpeedDebug
            // 
            this.superTabControlPanel_SpeedDebug.Controls.Add(this.ucSpeedDebugPane);
            this.superTabControlPanel_SpeedDebug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel_SpeedDebug.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel_SpeedDebug.Name = "superTabControlPanel_SpeedDebug";
            this.superTabControlPanel_SpeedDebug.Padding = new System.Windows.Forms.Padding(1);
            this.superTabControlPanel_SpeedDebug.Size = new System.Drawing.Size(984, 245);
            this.superTabControlPanel_SpeedDebug.TabIndex = 0;
            this.superTabControlPanel_SpeedDebug.TabItem = this.superTabItem_VelocityDebug;
            // 
            // ucSpeedDebugPane
            // 
            this.ucSpeedDebugPane.AutoScroll = true;
            this.ucSpeedDebugPane.BackColor = System.Drawing.SystemColors.Control;
            this.ucSpeedDebugPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSpeedDebugPane.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucSpeedDebugPane.Location = new System.Drawing.Point(1, 1);
            this.ucSpeedDebugPane.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucSpeedDebugPane.Name = "ucSpeedDebugPane";
            this.ucSpeedDebugPane.Size = new System.Drawing.Size(982, 243);
            this.ucSpeedDebugPane.TabIndex = 0;
            // 
            // superTabItem_VelocityDebug
            // 
            this.superTabItem_VelocityDebug.AttachedControl = this.superTabControlPanel_SpeedDebug;
            this.superTabItem_VelocityDebug.GlobalItem = false;
            this.superTabItem_VelocityDebug.Name = "superTabItem_VelocityDebug";
            this.superTabItem_VelocityDebug.Text = "速度环调试";
            // 
            // superTabControl1
            // 
            this.superTabControl1.CloseButtonOnTabsAlwaysDisplayed = false;
            // 
            // superTabControl1.ControlBox
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(993, 3);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.Padding = new System.Windows.Forms.Padding(3);
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(277, 278);
            this.superTabControl1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Right;
            this.superTabControl1.TabFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl1.TabIndex = 9;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem_ParamGroup});
            this.superTabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2008Document;
            this.superTabControl1.Text = "Curves";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.groupBox_CommParamGroup);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.superTabControlPanel1.Size = new System.Drawing.Size(277, 250);
            this.superTabControlPanel1.TabIndex = 0;
            this.superTabControlPanel1.TabItem = this.superTabItem_ParamGroup;
            // 
            // groupBox_CommParamGroup
            // 
            this.groupBox_CommParamGroup.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox_CommParamGroup.Controls.Add(this.label_ParamGroup);
            this.groupBox_CommParamGroup.Controls.Add(this.button_UseParamGroup);
            this.groupBox_CommParamGroup.Controls.Add(this.comboBox_ParamGroup);
            this.groupBox_CommParamGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_CommParamGroup.Location = new System.Drawing.Point(1, 1);
            this.groupBox_CommParamGroup.Margin = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.groupBox_CommParamGroup.Name = "groupBox_CommParamGroup";
            this.groupBox_CommParamGroup.Size = new System.Drawing.Size(275, 248);
            this.groupBox_CommParamGroup.TabIndex = 9;
            this.groupBox_CommParamGroup.TabStop = false;
            this.groupBox_CommParamGroup.Text = "示波器常用参数组合";
            // 
            // label_ParamGroup
            // 
            this.label_ParamGroup.Location = new System.Drawing.Point(23, 29);
            this.label_ParamGroup.Name = "label_ParamGroup";
            this.label_ParamGroup.Size = new System.Drawing.Size(120, 23);
            this.label_ParamGroup.TabIndex = 2;
            this.label_ParamGroup.Text = "参数组合";
            this.label_ParamGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_UseParamGroup
            // 
            this.button_UseParamGroup.Location = new System.Drawing.Point(26, 103);
            this.button_UseParamGroup.Name = "button_UseParamGroup";
            this.button_UseParamGroup.Size = new System.Drawing.Size(133, 32);
            this.button_UseParamGroup.TabIndex = 1;
            this.button_UseParamGroup.Text = "使用参数组合";
            this.button_UseParamGroup.UseVisualStyleBackColor = true;
            // 
            // comboBox_ParamGroup
            // 
            this.comboBox_ParamGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParamGroup.FormattingEnabled = true;
            this.comboBox_ParamGroup.Location = new System.Drawing.Point(26, 55);
            this.comboBox_ParamGroup.Name = "comboBox_ParamGroup";
            this.comboBox_ParamGroup.Size = new System.Drawing.Size(168, 25);
            this.comboBox_ParamGroup.TabIndex = 0;
            // 
            // superTabItem_ParamGroup
            // 
            this.superTabItem_ParamGroup.AttachedControl = this.superTabControlPanel1;
            this.superTabItem_ParamGroup.GlobalItem = false;
            this.superTabItem_ParamGroup.Name = "superTabItem_ParamGroup";
            this.superTabItem_ParamGroup.Text = "参数组合";
            // 
            // tableLayoutPanel_Graph
            // 
            this.tableLayoutPanel_Graph.ColumnCount = 3;
            this.tableLayoutPanel_Graph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Graph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Graph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Graph.Controls.Add(this.theGraphPane, 1, 0);
            this.tableLayoutPanel_Graph.Controls.Add(this.expandablePanel_OscControl, 2, 0);
            this.tableLayoutPanel_Graph.Controls.Add(this.expandablePanel_OscChannels, 0, 0);
            this.tableLayoutPanel_Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Graph.Location = new System.Drawing.Point(0, 28);
            this.tableLayoutPanel_Graph.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Graph.Name = "tableLayoutPanel_Graph";
            this.tableLayoutPanel_Graph.RowCount = 1;
            this.tableLayoutPanel_Graph.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Graph.Size = new System.Drawing.Size(1277, 333);
            this.tableLayoutPanel_Graph.TabIndex = 5;
            // 
            // theGraphPane
            // 
            this.theGraphPane.AutoScroll = true;
            this.theGraphPane.BackColor = System.Drawing.Color.Transparent;
            this.theGraphPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theGraphPane.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.theGraphPane.Location = new System.Drawing.Point(276, 3);
            this.theGraphPane.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.theGraphPane.Name = "theGraphPane";
            this.theGraphPane.Size = new System.Drawing.Size(695, 327);
            this.theGraphPane.TabIndex = 3;
            // 
            // expandablePanel_OscChannels
            // 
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
            this.expandablePanel_OscChannels.Controls.Add(this.button_AddDataSource);
            this.expandablePanel_OscChannels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandablePanel_OscChannels.ExpandButtonAlignment = DevComponents.DotNetBar.eTitleButtonAlignment.Left;
            this.expandablePanel_OscChannels.ExpandOnTitleClick = true;
            this.expandablePanel_OscChannels.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.expandablePanel_OscChannels.Location = new System.Drawing.Point(3, 3);
            this.expandablePanel_OscChannels.Name = "expandablePanel_OscChannels";
            this.expandablePanel_OscChannels.Size = new System.Drawing.Size(270, 327);
            this.expandablePanel_OscChannels.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_OscChannels.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_OscChannels.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_OscChannels.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_OscChannels.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_OscChannels.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_OscChannels.Style.GradientAngle = 90;
            this.expandablePanel_OscChannels.TabIndex = 0;
            this.expandablePanel_OscChannels.TitleHeight = 31;
            this.expandablePanel_OscChannels.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_OscChannels.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_OscChannels.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_OscChannels.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_OscChannels.TitleStyle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.expandablePanel_OscChannels.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_OscChannels.TitleStyle.GradientAngle = 90;
            this.expandablePanel_OscChannels.TitleText = "通道";
            // 
            // expandablePanel_CH8
            // 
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
            this.expandablePanel_CH8.ExpandedBounds = new System.Drawing.Rectangle(0, 320, 270, 157);
            this.expandablePanel_CH8.ExpandOnTitleClick = true;
            this.expandablePanel_CH8.Location = new System.Drawing.Point(0, 343);
            this.expandablePanel_CH8.Name = "expandablePanel_CH8";
            this.expandablePanel_CH8.Size = new System.Drawing.Size(253, 22);
            this.expandablePanel_CH8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH8.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH8.Style.GradientAngle = 90;
            this.expandablePanel_CH8.TabIndex = 8;
            this.expandablePanel_CH8.TitleHeight = 22;
            this.expandablePanel_CH8.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH8.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH8.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH8.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH8.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH8.TitleStyle.GradientAngle = 90;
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
            // expandablePanel_CH5
            // 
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
            this.expandablePanel_CH5.ExpandedBounds = new System.Drawing.Rectangle(0, 119, 270, 157);
            this.expandablePanel_CH5.ExpandOnTitleClick = true;
            this.expandablePanel_CH5.Location = new System.Drawing.Point(0, 277);
            this.expandablePanel_CH5.Name = "expandablePanel_CH5";
            this.expandablePanel_CH5.Size = new System.Drawing.Size(253, 22);
            this.expandablePanel_CH5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH5.Style.GradientAngle = 90;
            this.expandablePanel_CH5.TabIndex = 5;
            this.expandablePanel_CH5.TitleHeight = 22;
            this.expandablePanel_CH5.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH5.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH5.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH5.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH5.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH5.TitleStyle.GradientAngle = 90;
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
            this.expandablePanel_CH4.ExpandedBounds = new System.Drawing.Rectangle(0, 97, 270, 157);
            this.expandablePanel_CH4.ExpandOnTitleClick = true;
            this.expandablePanel_CH4.Location = new System.Drawing.Point(0, 255);
            this.expandablePanel_CH4.Name = "expandablePanel_CH4";
            this.expandablePanel_CH4.Size = new System.Drawing.Size(253, 22);
            this.expandablePanel_CH4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH4.Style.GradientAngle = 90;
            this.expandablePanel_CH4.TabIndex = 4;
            this.expandablePanel_CH4.TitleHeight = 22;
            this.expandablePanel_CH4.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH4.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH4.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH4.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH4.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH4.TitleStyle.GradientAngle = 90;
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
            this.expandablePanel_CH3.ExpandedBounds = new System.Drawing.Rectangle(0, 75, 270, 157);
            this.expandablePanel_CH3.ExpandOnTitleClick = true;
            this.expandablePanel_CH3.Location = new System.Drawing.Point(0, 233);
            this.expandablePanel_CH3.Name = "expandablePanel_CH3";
            this.expandablePanel_CH3.Size = new System.Drawing.Size(253, 22);
            this.expandablePanel_CH3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH3.Style.GradientAngle = 90;
            this.expandablePanel_CH3.TabIndex = 3;
            this.expandablePanel_CH3.TitleHeight = 22;
            this.expandablePanel_CH3.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH3.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH3.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH3.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH3.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH3.TitleStyle.GradientAngle = 90;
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
            this.expandablePanel_CH2.ExpandedBounds = new System.Drawing.Rectangle(0, 53, 270, 157);
            this.expandablePanel_CH2.ExpandOnTitleClick = true;
            this.expandablePanel_CH2.Location = new System.Drawing.Point(0, 211);
            this.expandablePanel_CH2.Name = "expandablePanel_CH2";
            this.expandablePanel_CH2.Size = new System.Drawing.Size(253, 22);
            this.expandablePanel_CH2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_CH2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_CH2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel_CH2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel_CH2.Style.GradientAngle = 90;
            this.expandablePanel_CH2.TabIndex = 2;
            this.expandablePanel_CH2.TitleHeight = 22;
            this.expandablePanel_CH2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel_CH2.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel_CH2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_CH2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel_CH2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel_CH2.TitleStyle.GradientAngle = 90;
            this.expandablePanel_CH2.TitleText = "通道2";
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
            // button_AddDataSource
            // 
            this.button_AddDataSource.BackColor = System.Drawing.SystemColors.Control;
            this.button_AddDataSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_AddDataSource.Location = new System.Drawing.Point(0, 31);
            this.button_AddDataSource.Margin = new System.Windows.Forms.Padding(0);
            this.button_AddDataSource.Name = "button_AddDataSource";
            this.button_AddDataSource.Size = new System.Drawing.Size(253, 23);
            this.button_AddDataSource.TabIndex = 9;
            this.button_AddDataSource.Text = "添加数据源";
            this.button_AddDataSource.UseVisualStyleBackColor = false;
            // 
            // theProgressBar
            // 
            this.theProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.theProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theProgressBar.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.theProgressBar.Location = new System.Drawing.Point(3, 685);
            this.theProgressBar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.theProgressBar.Name = "theProgressBar";
            this.theProgressBar.Size = new System.Drawing.Size(1271, 33);
            this.theProgressBar.TabIndex = 6;
            // 
            // superTooltip_Oscilloscope
            // 
            this.superTooltip_Oscilloscope.DefaultFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTooltip_Oscilloscope.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.superTooltip_Oscilloscope.PositionBelowControl = false;
            // 
            // superTabItem1
            // 
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "点动调试";
            // 
            // superTabItem2
            // 
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "转矩环调试";
            // 
            // superTabItem3
            // 
            this.superTabItem3.GlobalItem = false;
            this.superTabItem3.Name = "superTabItem3";
            this.superTabItem3.Text = "位置环调试";
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.speedDebugPane1);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.superTabControlPanel4.Size = new System.Drawing.Size(1012, 278);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.superTabItem4;
            // 
            // speedDebugPane1
            // 
            this.speedDebugPane1.AutoScroll = true;
            this.speedDebugPane1.BackColor = System.Drawing.SystemColors.Control;
            this.speedDebugPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.speedDebugPane1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.speedDebugPane1.Location = new System.Drawing.Point(1, 1);
            this.speedDebugPane1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.speedDebugPane1.Name = "speedDebugPane1";
            this.speedDebugPane1.Size = new System.Drawing.Size(1010, 276);
            this.speedDebugPane1.TabIndex = 0;
            // 
            // superTabItem4
            // 
            this.superTabItem4.AttachedControl = this.superTabControlPanel4;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.Name = "superTabItem4";
            this.superTabItem4.Text = "速度环调试";
            // 
            // OscDebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1277, 718);
            this.Controls.Add(this.tableLayoutPanel_Client);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OscDebugForm";
            this.Text = "示波器（触发模式）";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrigerOscForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.TrigerOscForm_VisibleChanged);
            this.expandablePanel_CH1.ResumeLayout(false);
            this.expandablePanel_OscControl.ResumeLayout(false);
            this.expandablePanel_RunOperation.ResumeLayout(false);
            this.expandablePanel_TrigerParams.ResumeLayout(false);
            this.expandablePanel_TrigerParams.PerformLayout();
            this.expandablePanel_SampleParams.ResumeLayout(false);
            this.expandablePanel_SampleParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar_Tools)).EndInit();
            this.expandablePanel_CH6.ResumeLayout(false);
            this.expandablePanel_CH7.ResumeLayout(false);
            this.tableLayoutPanel_Client.ResumeLayout(false);
            this.expandablePanel_Debug.ResumeLayout(false);
            this.tableLayoutPanel_Debug.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl_Debug)).EndInit();
            this.superTabControl_Debug.ResumeLayout(false);
            this.superTabControlPanel_TorqueDebug.ResumeLayout(false);
            this.superTabControlPanel_PositionDebug.ResumeLayout(false);
            this.superTabControlPanel_JogDebug.ResumeLayout(false);
            this.superTabControlPanel_SpeedDebug.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.groupBox_CommParamGroup.ResumeLayout(false);
            this.tableLayoutPanel_Graph.ResumeLayout(false);
            this.expandablePanel_OscChannels.ResumeLayout(false);
            this.expandablePanel_CH8.ResumeLayout(false);
            this.expandablePanel_CH5.ResumeLayout(false);
            this.expandablePanel_CH4.ResumeLayout(false);
            this.expandablePanel_CH3.ResumeLayout(false);
            this.expandablePanel_CH2.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
