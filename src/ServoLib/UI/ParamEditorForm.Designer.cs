namespace ServoLib.UI
{
    partial class ParamEditorForm
    {
        // The controls are declared in ParamEditorForm.cs, Dispose is in ParamEditorForm.ChecksTextsAndMessages.cs.

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanelClient = new System.Windows.Forms.TableLayoutPanel();
            this.barParamEditorTool = new DevComponents.DotNetBar.Bar();
            this.buttonItemReadAllParams = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemWriteAllParams = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemWriteAGroupParams = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemResetDevice = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemClearAllSettingValue = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemClearAGroupSettingValue = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemExport = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemImport = new DevComponents.DotNetBar.ButtonItem();
            this.superTabControlParams = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvSystemParams = new DataGridViewEx();
            this.ColumnSysParamsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnP0Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnP0CurrentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnP0SettingValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnP0Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSysParamsP = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnSysParamsS = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnSysParamT = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnP0Property = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnP0MinValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnP0DefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnP0MaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnP0Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.superTabItemSystemParams = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvGainFilterParams = new DataGridViewEx();
            this.ColumnGainFiltName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGainFiltP = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnGainFiltS = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnGainFiltT = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.superTabItemGainFilterParams = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvModeParams = new DataGridViewEx();
            this.ColumnCtrlModeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCtrlModeP = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnCtrlModeS = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnCtrlModeT = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.superTabItemModeParams = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvPortParams = new DataGridViewEx();
            this.ColumnPortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPortP = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnPortS = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnPortT = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.superTabItemPortParams = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvPLCParams = new DataGridViewEx();
            this.ColumnPlcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPlcP = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnPlcS = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnPlcT = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.superTabItemPLCParams = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvEcatParams = new DataGridViewEx();
            this.dataGridViewTextBoxColumn47 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn48 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn49 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn51 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn52 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn53 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn54 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn55 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn56 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.superTabItem_EcatParameters = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvCustomParams = new DataGridViewEx();
            this.dataGridViewTextBoxColumn37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn43 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn44 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn45 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn46 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.superTabItem_RobotParams = new DevComponents.DotNetBar.SuperTabItem();
            this.progressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.bgWorkerReadAllParameters = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerReadAGroupParameters = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerWriteAllParameters = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerWriteAGroupParameters = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanelClient.SuspendLayout();
            this.superTabControlParams.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.superTabControlPanel7.SuspendLayout();
            this.superTabControlPanel8.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelClient
            // 
            this.tableLayoutPanelClient.Name = "tableLayoutPanelClient";
            this.tableLayoutPanelClient.ColumnCount = 1;
            this.tableLayoutPanelClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelClient.Controls.Add(this.barParamEditorTool, 0, 0);
            this.tableLayoutPanelClient.Controls.Add(this.superTabControlParams, 0, 1);
            this.tableLayoutPanelClient.Controls.Add(this.progressBar, 0, 2);
            this.tableLayoutPanelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelClient.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelClient.RowCount = 3;
            this.tableLayoutPanelClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelClient.Size = new System.Drawing.Size(984, 562);
            this.tableLayoutPanelClient.TabIndex = 0;
            // 
            // barParamEditorTool
            // 
            this.barParamEditorTool.Name = "barParamEditorTool";
            this.barParamEditorTool.AntiAlias = true;
            this.barParamEditorTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barParamEditorTool.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.barParamEditorTool.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemReadAllParams,
            this.buttonItemWriteAllParams,
            this.buttonItemWriteAGroupParams,
            this.buttonItemResetDevice,
            this.buttonItemClearAllSettingValue,
            this.buttonItemClearAGroupSettingValue,
            this.buttonItemExport,
            this.buttonItemImport});
            this.barParamEditorTool.Location = new System.Drawing.Point(3, 3);
            this.barParamEditorTool.Size = new System.Drawing.Size(978, 22);
            this.barParamEditorTool.Stretch = true;
            this.barParamEditorTool.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barParamEditorTool.TabIndex = 0;
            this.barParamEditorTool.TabStop = false;
            // 
            // buttonItemReadAllParams
            // 
            this.buttonItemReadAllParams.Name = "buttonItemReadAllParams";
            this.buttonItemReadAllParams.Text = "读取全部参数";
            this.buttonItemReadAllParams.Click += new System.EventHandler(this.buttonItemReadAllParameters_Click);
            // 
            // buttonItemWriteAllParams
            // 
            this.buttonItemWriteAllParams.Name = "buttonItemWriteAllParams";
            this.buttonItemWriteAllParams.Text = "写入全部参数";
            this.buttonItemWriteAllParams.Click += new System.EventHandler(this.buttonItemWriteAllParameters_Click);
            // 
            // buttonItemWriteAGroupParams
            // 
            this.buttonItemWriteAGroupParams.Name = "buttonItemWriteAGroupParams";
            this.buttonItemWriteAGroupParams.Text = "写入本组参数";
            this.buttonItemWriteAGroupParams.Click += new System.EventHandler(this.buttonItemWriteAGroupParameters_Click);
            // 
            // buttonItemResetDevice
            // 
            this.buttonItemResetDevice.Name = "buttonItemResetDevice";
            this.buttonItemResetDevice.Text = "恢复出厂设置";
            this.buttonItemResetDevice.Click += new System.EventHandler(this.buttonItemReset_Click);
            // 
            // buttonItemClearAllSettingValue
            // 
            this.buttonItemClearAllSettingValue.Name = "buttonItemClearAllSettingValue";
            this.buttonItemClearAllSettingValue.BeginGroup = true;
            this.buttonItemClearAllSettingValue.Text = "清除全部设定值";
            this.buttonItemClearAllSettingValue.Click += new System.EventHandler(this.buttonItemClearAllSettingValue_Click);
            // 
            // buttonItemClearAGroupSettingValue
            // 
            this.buttonItemClearAGroupSettingValue.Name = "buttonItemClearAGroupSettingValue";
            this.buttonItemClearAGroupSettingValue.Text = "清除本组设定值";
            this.buttonItemClearAGroupSettingValue.Click += new System.EventHandler(this.buttonItemClearAGroupSettingValue_Click);
            // 
            // buttonItemExport
            // 
            this.buttonItemExport.Name = "buttonItemExport";
            this.buttonItemExport.BeginGroup = true;
            this.buttonItemExport.Text = "导出";
            this.buttonItemExport.Click += new System.EventHandler(this.buttonItemExport_Click);
            // 
            // buttonItemImport
            // 
            this.buttonItemImport.Name = "buttonItemImport";
            this.buttonItemImport.Text = "导入";
            this.buttonItemImport.Click += new System.EventHandler(this.buttonItemImport_Click);
            // 
            // superTabControlParams
            // 
            this.superTabControlParams.Name = "superTabControlParams";
            this.superTabControlParams.Controls.Add(this.superTabControlPanel1);
            this.superTabControlParams.Controls.Add(this.superTabControlPanel3);
            this.superTabControlParams.Controls.Add(this.superTabControlPanel5);
            this.superTabControlParams.Controls.Add(this.superTabControlPanel7);
            this.superTabControlParams.Controls.Add(this.superTabControlPanel8);
            this.superTabControlParams.Controls.Add(this.superTabControlPanel4);
            this.superTabControlParams.Controls.Add(this.superTabControlPanel2);
            this.superTabControlParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlParams.Location = new System.Drawing.Point(3, 31);
            this.superTabControlParams.SelectedTabFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControlParams.SelectedTabIndex = 0;
            this.superTabControlParams.Size = new System.Drawing.Size(978, 504);
            this.superTabControlParams.TabFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControlParams.TabIndex = 1;
            this.superTabControlParams.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItemSystemParams,
            this.superTabItemGainFilterParams,
            this.superTabItemModeParams,
            this.superTabItemPortParams,
            this.superTabItemPLCParams,
            this.superTabItem_EcatParameters,
            this.superTabItem_RobotParams});
            this.superTabControlParams.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.WinMediaPlayer12;
            this.superTabControlParams.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabControlParams_SelectedTabChanged);
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Controls.Add(this.dgvSystemParams);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel1.Size = new System.Drawing.Size(978, 478);
            this.superTabControlPanel1.TabIndex = 0;
            this.superTabControlPanel1.TabItem = this.superTabItemSystemParams;
            // 
            // dgvSystemParams
            // 
            this.dgvSystemParams.Name = "dgvSystemParams";
            this.dgvSystemParams.AllowUserToAddRows = false;
            this.dgvSystemParams.AllowUserToDeleteRows = false;
            this.dgvSystemParams.AllowUserToResizeRows = false;
            this.dgvSystemParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSystemParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSysParamsName,
            this.ColumnP0Address,
            this.ColumnP0CurrentValue,
            this.ColumnP0SettingValue,
            this.ColumnP0Unit,
            this.ColumnSysParamsP,
            this.ColumnSysParamsS,
            this.ColumnSysParamT,
            this.ColumnP0Property,
            this.ColumnP0MinValue,
            this.ColumnP0DefaultValue,
            this.ColumnP0MaxValue,
            this.ColumnP0Note});
            this.dgvSystemParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSystemParams.Location = new System.Drawing.Point(0, 0);
            this.dgvSystemParams.RowHeadersVisible = false;
            this.dgvSystemParams.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvSystemParams.Size = new System.Drawing.Size(978, 478);
            this.dgvSystemParams.TabIndex = 0;
            this.dgvSystemParams.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvSystemParams_CellBeginEdit);
            this.dgvSystemParams.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSystemParams_CellEndEdit);
            this.dgvSystemParams.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSystemParams_CellMouseClick);
            this.dgvSystemParams.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSystemParams_CellMouseDoubleClick);
            this.dgvSystemParams.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSystemParams_KeyDown);
            // 
            // ColumnSysParamsName
            // 
            this.ColumnSysParamsName.Name = "ColumnSysParamsName";
            this.ColumnSysParamsName.HeaderText = "参数名称";
            this.ColumnSysParamsName.ReadOnly = true;
            this.ColumnSysParamsName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSysParamsName.Width = 160;
            // 
            // ColumnP0Address
            // 
            this.ColumnP0Address.Name = "ColumnP0Address";
            this.ColumnP0Address.HeaderText = "地址";
            this.ColumnP0Address.ReadOnly = true;
            this.ColumnP0Address.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnP0Address.Width = 70;
            // 
            // ColumnP0CurrentValue
            // 
            this.ColumnP0CurrentValue.Name = "ColumnP0CurrentValue";
            this.ColumnP0CurrentValue.HeaderText = "当前值";
            this.ColumnP0CurrentValue.ReadOnly = true;
            this.ColumnP0CurrentValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnP0CurrentValue.Width = 90;
            // 
            // ColumnP0SettingValue
            // 
            this.ColumnP0SettingValue.Name = "ColumnP0SettingValue";
            this.ColumnP0SettingValue.HeaderText = "设定值";
            this.ColumnP0SettingValue.ReadOnly = true;
            this.ColumnP0SettingValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnP0SettingValue.Width = 90;
            // 
            // ColumnP0Unit
            // 
            this.ColumnP0Unit.Name = "ColumnP0Unit";
            this.ColumnP0Unit.HeaderText = "单位";
            this.ColumnP0Unit.ReadOnly = true;
            this.ColumnP0Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnP0Unit.Width = 60;
            // 
            // ColumnSysParamsP
            // 
            this.ColumnSysParamsP.Name = "ColumnSysParamsP";
            this.ColumnSysParamsP.HeaderText = "P";
            this.ColumnSysParamsP.ReadOnly = true;
            this.ColumnSysParamsP.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnSysParamsP.Width = 24;
            // 
            // ColumnSysParamsS
            // 
            this.ColumnSysParamsS.Name = "ColumnSysParamsS";
            this.ColumnSysParamsS.HeaderText = "S";
            this.ColumnSysParamsS.ReadOnly = true;
            this.ColumnSysParamsS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnSysParamsS.Width = 24;
            // 
            // ColumnSysParamT
            // 
            this.ColumnSysParamT.Name = "ColumnSysParamT";
            this.ColumnSysParamT.HeaderText = "T";
            this.ColumnSysParamT.ReadOnly = true;
            this.ColumnSysParamT.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnSysParamT.Width = 24;
            // 
            // ColumnP0Property
            // 
            this.ColumnP0Property.Name = "ColumnP0Property";
            this.ColumnP0Property.HeaderText = "属性";
            this.ColumnP0Property.ReadOnly = true;
            this.ColumnP0Property.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnP0Property.Width = 80;
            // 
            // ColumnP0MinValue
            // 
            this.ColumnP0MinValue.Name = "ColumnP0MinValue";
            this.ColumnP0MinValue.HeaderText = "最小值";
            this.ColumnP0MinValue.ReadOnly = true;
            this.ColumnP0MinValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnP0MinValue.Width = 80;
            // 
            // ColumnP0DefaultValue
            // 
            this.ColumnP0DefaultValue.Name = "ColumnP0DefaultValue";
            this.ColumnP0DefaultValue.HeaderText = "默认值";
            this.ColumnP0DefaultValue.ReadOnly = true;
            this.ColumnP0DefaultValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnP0DefaultValue.Width = 80;
            // 
            // ColumnP0MaxValue
            // 
            this.ColumnP0MaxValue.Name = "ColumnP0MaxValue";
            this.ColumnP0MaxValue.HeaderText = "最大值";
            this.ColumnP0MaxValue.ReadOnly = true;
            this.ColumnP0MaxValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnP0MaxValue.Width = 80;
            // 
            // ColumnP0Note
            // 
            this.ColumnP0Note.Name = "ColumnP0Note";
            this.ColumnP0Note.HeaderText = "说明";
            this.ColumnP0Note.ReadOnly = true;
            this.ColumnP0Note.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnP0Note.Width = 300;
            this.ColumnP0Note.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // superTabItemSystemParams
            // 
            this.superTabItemSystemParams.Name = "superTabItemSystemParams";
            this.superTabItemSystemParams.AttachedControl = this.superTabControlPanel1;
            this.superTabItemSystemParams.GlobalItem = false;
            this.superTabItemSystemParams.Text = "superTabItemSystemParams";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Controls.Add(this.dgvGainFilterParams);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel3.Size = new System.Drawing.Size(978, 478);
            this.superTabControlPanel3.TabIndex = 1;
            this.superTabControlPanel3.TabItem = this.superTabItemGainFilterParams;
            // 
            // dgvGainFilterParams
            // 
            this.dgvGainFilterParams.Name = "dgvGainFilterParams";
            this.dgvGainFilterParams.AllowUserToAddRows = false;
            this.dgvGainFilterParams.AllowUserToDeleteRows = false;
            this.dgvGainFilterParams.AllowUserToResizeRows = false;
            this.dgvGainFilterParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGainFilterParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnGainFiltName,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn5,
            this.ColumnGainFiltP,
            this.ColumnGainFiltS,
            this.ColumnGainFiltT,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9});
            this.dgvGainFilterParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGainFilterParams.Location = new System.Drawing.Point(0, 0);
            this.dgvGainFilterParams.RowHeadersVisible = false;
            this.dgvGainFilterParams.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvGainFilterParams.Size = new System.Drawing.Size(978, 478);
            this.dgvGainFilterParams.TabIndex = 0;
            this.dgvGainFilterParams.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvGainParams_CellBeginEdit);
            this.dgvGainFilterParams.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGainParams_CellEndEdit);
            this.dgvGainFilterParams.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGainParams_CellMouseClick);
            this.dgvGainFilterParams.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGainParams_CellMouseDoubleClick);
            this.dgvGainFilterParams.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvGainFilterParams_KeyDown);
            // 
            // ColumnGainFiltName
            // 
            this.ColumnGainFiltName.Name = "ColumnGainFiltName";
            this.ColumnGainFiltName.HeaderText = "参数名称";
            this.ColumnGainFiltName.ReadOnly = true;
            this.ColumnGainFiltName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnGainFiltName.Width = 160;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.HeaderText = "地址";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 70;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.HeaderText = "当前值";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 90;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.HeaderText = "设定值";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 90;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.HeaderText = "单位";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 60;
            // 
            // ColumnGainFiltP
            // 
            this.ColumnGainFiltP.Name = "ColumnGainFiltP";
            this.ColumnGainFiltP.HeaderText = "P";
            this.ColumnGainFiltP.ReadOnly = true;
            this.ColumnGainFiltP.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnGainFiltP.Width = 24;
            // 
            // ColumnGainFiltS
            // 
            this.ColumnGainFiltS.Name = "ColumnGainFiltS";
            this.ColumnGainFiltS.HeaderText = "S";
            this.ColumnGainFiltS.ReadOnly = true;
            this.ColumnGainFiltS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnGainFiltS.Width = 24;
            // 
            // ColumnGainFiltT
            // 
            this.ColumnGainFiltT.Name = "ColumnGainFiltT";
            this.ColumnGainFiltT.HeaderText = "T";
            this.ColumnGainFiltT.ReadOnly = true;
            this.ColumnGainFiltT.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnGainFiltT.Width = 24;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.HeaderText = "属性";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 80;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.HeaderText = "最小值";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 80;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.HeaderText = "默认值";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Width = 80;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.HeaderText = "最大值";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn8.Width = 80;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.HeaderText = "说明";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn9.Width = 300;
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // superTabItemGainFilterParams
            // 
            this.superTabItemGainFilterParams.Name = "superTabItemGainFilterParams";
            this.superTabItemGainFilterParams.AttachedControl = this.superTabControlPanel3;
            this.superTabItemGainFilterParams.GlobalItem = false;
            this.superTabItemGainFilterParams.Text = "superTabItemGainFilterParams";
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.Controls.Add(this.dgvModeParams);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel5.Size = new System.Drawing.Size(978, 478);
            this.superTabControlPanel5.TabIndex = 2;
            this.superTabControlPanel5.TabItem = this.superTabItemModeParams;
            // 
            // dgvModeParams
            // 
            this.dgvModeParams.Name = "dgvModeParams";
            this.dgvModeParams.AllowUserToAddRows = false;
            this.dgvModeParams.AllowUserToDeleteRows = false;
            this.dgvModeParams.AllowUserToResizeRows = false;
            this.dgvModeParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvModeParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCtrlModeName,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn14,
            this.ColumnCtrlModeP,
            this.ColumnCtrlModeS,
            this.ColumnCtrlModeT,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18});
            this.dgvModeParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvModeParams.Location = new System.Drawing.Point(0, 0);
            this.dgvModeParams.RowHeadersVisible = false;
            this.dgvModeParams.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvModeParams.Size = new System.Drawing.Size(978, 478);
            this.dgvModeParams.TabIndex = 0;
            this.dgvModeParams.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvModeParams_CellBeginEdit);
            this.dgvModeParams.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvModeParams_CellEndEdit);
            this.dgvModeParams.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvModeParams_CellMouseClick);
            this.dgvModeParams.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvModeParams_CellMouseDoubleClick);
            this.dgvModeParams.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvModeParams_KeyDown);
            // 
            // ColumnCtrlModeName
            // 
            this.ColumnCtrlModeName.Name = "ColumnCtrlModeName";
            this.ColumnCtrlModeName.HeaderText = "参数名称";
            this.ColumnCtrlModeName.ReadOnly = true;
            this.ColumnCtrlModeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnCtrlModeName.Width = 160;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.HeaderText = "地址";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn10.Width = 70;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.HeaderText = "当前值";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn11.Width = 90;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.HeaderText = "设定值";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn12.Width = 90;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.HeaderText = "单位";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn14.Width = 60;
            // 
            // ColumnCtrlModeP
            // 
            this.ColumnCtrlModeP.Name = "ColumnCtrlModeP";
            this.ColumnCtrlModeP.HeaderText = "P";
            this.ColumnCtrlModeP.ReadOnly = true;
            this.ColumnCtrlModeP.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnCtrlModeP.Width = 24;
            // 
            // ColumnCtrlModeS
            // 
            this.ColumnCtrlModeS.Name = "ColumnCtrlModeS";
            this.ColumnCtrlModeS.HeaderText = "S";
            this.ColumnCtrlModeS.ReadOnly = true;
            this.ColumnCtrlModeS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnCtrlModeS.Width = 24;
            // 
            // ColumnCtrlModeT
            // 
            this.ColumnCtrlModeT.Name = "ColumnCtrlModeT";
            this.ColumnCtrlModeT.HeaderText = "T";
            this.ColumnCtrlModeT.ReadOnly = true;
            this.ColumnCtrlModeT.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnCtrlModeT.Width = 24;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.HeaderText = "属性";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn13.Width = 80;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.HeaderText = "最小值";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn15.Width = 80;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.HeaderText = "默认值";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn16.Width = 80;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.HeaderText = "最大值";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn17.Width = 80;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.HeaderText = "说明";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn18.Width = 300;
            this.dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // superTabItemModeParams
            // 
            this.superTabItemModeParams.Name = "superTabItemModeParams";
            this.superTabItemModeParams.AttachedControl = this.superTabControlPanel5;
            this.superTabItemModeParams.GlobalItem = false;
            this.superTabItemModeParams.Text = "superTabItemModeParams";
            // 
            // superTabControlPanel7
            // 
            this.superTabControlPanel7.Name = "superTabControlPanel7";
            this.superTabControlPanel7.Controls.Add(this.dgvPortParams);
            this.superTabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel7.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel7.Size = new System.Drawing.Size(978, 478);
            this.superTabControlPanel7.TabIndex = 3;
            this.superTabControlPanel7.TabItem = this.superTabItemPortParams;
            // 
            // dgvPortParams
            // 
            this.dgvPortParams.Name = "dgvPortParams";
            this.dgvPortParams.AllowUserToAddRows = false;
            this.dgvPortParams.AllowUserToDeleteRows = false;
            this.dgvPortParams.AllowUserToResizeRows = false;
            this.dgvPortParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPortParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnPortName,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn23,
            this.ColumnPortP,
            this.ColumnPortS,
            this.ColumnPortT,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewTextBoxColumn26,
            this.dataGridViewTextBoxColumn27});
            this.dgvPortParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPortParams.Location = new System.Drawing.Point(0, 0);
            this.dgvPortParams.RowHeadersVisible = false;
            this.dgvPortParams.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPortParams.Size = new System.Drawing.Size(978, 478);
            this.dgvPortParams.TabIndex = 0;
            this.dgvPortParams.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvPortParams_CellBeginEdit);
            this.dgvPortParams.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPortParams_CellEndEdit);
            this.dgvPortParams.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPortParams_CellMouseClick);
            this.dgvPortParams.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPortParams_CellMouseDoubleClick);
            this.dgvPortParams.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPortParams_KeyDown);
            // 
            // ColumnPortName
            // 
            this.ColumnPortName.Name = "ColumnPortName";
            this.ColumnPortName.HeaderText = "参数名称";
            this.ColumnPortName.ReadOnly = true;
            this.ColumnPortName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnPortName.Width = 160;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.HeaderText = "地址";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn19.Width = 70;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.HeaderText = "当前值";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn20.Width = 90;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.HeaderText = "设定值";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn21.Width = 90;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.HeaderText = "单位";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn23.Width = 60;
            // 
            // ColumnPortP
            // 
            this.ColumnPortP.Name = "ColumnPortP";
            this.ColumnPortP.HeaderText = "P";
            this.ColumnPortP.ReadOnly = true;
            this.ColumnPortP.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPortP.Width = 24;
            // 
            // ColumnPortS
            // 
            this.ColumnPortS.Name = "ColumnPortS";
            this.ColumnPortS.HeaderText = "S";
            this.ColumnPortS.ReadOnly = true;
            this.ColumnPortS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPortS.Width = 24;
            // 
            // ColumnPortT
            // 
            this.ColumnPortT.Name = "ColumnPortT";
            this.ColumnPortT.HeaderText = "T";
            this.ColumnPortT.ReadOnly = true;
            this.ColumnPortT.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPortT.Width = 24;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.HeaderText = "属性";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn22.Width = 80;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.HeaderText = "最小值";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            this.dataGridViewTextBoxColumn24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn24.Width = 80;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.HeaderText = "默认值";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            this.dataGridViewTextBoxColumn25.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn25.Width = 80;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.HeaderText = "最大值";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            this.dataGridViewTextBoxColumn26.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn26.Width = 80;
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.HeaderText = "说明";
            this.dataGridViewTextBoxColumn27.ReadOnly = true;
            this.dataGridViewTextBoxColumn27.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn27.Width = 300;
            this.dataGridViewTextBoxColumn27.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // superTabItemPortParams
            // 
            this.superTabItemPortParams.Name = "superTabItemPortParams";
            this.superTabItemPortParams.AttachedControl = this.superTabControlPanel7;
            this.superTabItemPortParams.GlobalItem = false;
            this.superTabItemPortParams.Text = "superTabItemPortParams";
            // 
            // superTabControlPanel8
            // 
            this.superTabControlPanel8.Name = "superTabControlPanel8";
            this.superTabControlPanel8.Controls.Add(this.dgvPLCParams);
            this.superTabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel8.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel8.Size = new System.Drawing.Size(978, 478);
            this.superTabControlPanel8.TabIndex = 4;
            this.superTabControlPanel8.TabItem = this.superTabItemPLCParams;
            // 
            // dgvPLCParams
            // 
            this.dgvPLCParams.Name = "dgvPLCParams";
            this.dgvPLCParams.AllowUserToAddRows = false;
            this.dgvPLCParams.AllowUserToDeleteRows = false;
            this.dgvPLCParams.AllowUserToResizeRows = false;
            this.dgvPLCParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPLCParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnPlcName,
            this.dataGridViewTextBoxColumn28,
            this.dataGridViewTextBoxColumn29,
            this.dataGridViewTextBoxColumn30,
            this.dataGridViewTextBoxColumn32,
            this.ColumnPlcP,
            this.ColumnPlcS,
            this.ColumnPlcT,
            this.dataGridViewTextBoxColumn31,
            this.dataGridViewTextBoxColumn33,
            this.dataGridViewTextBoxColumn34,
            this.dataGridViewTextBoxColumn35,
            this.dataGridViewTextBoxColumn36});
            this.dgvPLCParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPLCParams.Location = new System.Drawing.Point(0, 0);
            this.dgvPLCParams.RowHeadersVisible = false;
            this.dgvPLCParams.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPLCParams.Size = new System.Drawing.Size(978, 478);
            this.dgvPLCParams.TabIndex = 0;
            this.dgvPLCParams.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvPLCParams_CellBeginEdit);
            this.dgvPLCParams.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPLCParams_CellEndEdit);
            this.dgvPLCParams.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPLCParams_CellMouseClick);
            this.dgvPLCParams.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPLCParams_CellMouseDoubleClick);
            this.dgvPLCParams.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPLCParams_KeyDown);
            // 
            // ColumnPlcName
            // 
            this.ColumnPlcName.Name = "ColumnPlcName";
            this.ColumnPlcName.HeaderText = "参数名称";
            this.ColumnPlcName.ReadOnly = true;
            this.ColumnPlcName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnPlcName.Width = 160;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.HeaderText = "地址";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            this.dataGridViewTextBoxColumn28.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn28.Width = 70;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.HeaderText = "当前值";
            this.dataGridViewTextBoxColumn29.ReadOnly = true;
            this.dataGridViewTextBoxColumn29.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn29.Width = 90;
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.HeaderText = "设定值";
            this.dataGridViewTextBoxColumn30.ReadOnly = true;
            this.dataGridViewTextBoxColumn30.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn30.Width = 90;
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.HeaderText = "单位";
            this.dataGridViewTextBoxColumn32.ReadOnly = true;
            this.dataGridViewTextBoxColumn32.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn32.Width = 60;
            // 
            // ColumnPlcP
            // 
            this.ColumnPlcP.Name = "ColumnPlcP";
            this.ColumnPlcP.HeaderText = "P";
            this.ColumnPlcP.ReadOnly = true;
            this.ColumnPlcP.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPlcP.Width = 24;
            // 
            // ColumnPlcS
            // 
            this.ColumnPlcS.Name = "ColumnPlcS";
            this.ColumnPlcS.HeaderText = "S";
            this.ColumnPlcS.ReadOnly = true;
            this.ColumnPlcS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPlcS.Width = 24;
            // 
            // ColumnPlcT
            // 
            this.ColumnPlcT.Name = "ColumnPlcT";
            this.ColumnPlcT.HeaderText = "T";
            this.ColumnPlcT.ReadOnly = true;
            this.ColumnPlcT.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPlcT.Width = 24;
            // 
            // dataGridViewTextBoxColumn31
            // 
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.HeaderText = "属性";
            this.dataGridViewTextBoxColumn31.ReadOnly = true;
            this.dataGridViewTextBoxColumn31.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn31.Width = 80;
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.HeaderText = "最小值";
            this.dataGridViewTextBoxColumn33.ReadOnly = true;
            this.dataGridViewTextBoxColumn33.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn33.Width = 80;
            // 
            // dataGridViewTextBoxColumn34
            // 
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            this.dataGridViewTextBoxColumn34.HeaderText = "默认值";
            this.dataGridViewTextBoxColumn34.ReadOnly = true;
            this.dataGridViewTextBoxColumn34.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn34.Width = 80;
            // 
            // dataGridViewTextBoxColumn35
            // 
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            this.dataGridViewTextBoxColumn35.HeaderText = "最大值";
            this.dataGridViewTextBoxColumn35.ReadOnly = true;
            this.dataGridViewTextBoxColumn35.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn35.Width = 80;
            // 
            // dataGridViewTextBoxColumn36
            // 
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.HeaderText = "说明";
            this.dataGridViewTextBoxColumn36.ReadOnly = true;
            this.dataGridViewTextBoxColumn36.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn36.Width = 300;
            this.dataGridViewTextBoxColumn36.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // superTabItemPLCParams
            // 
            this.superTabItemPLCParams.Name = "superTabItemPLCParams";
            this.superTabItemPLCParams.AttachedControl = this.superTabControlPanel8;
            this.superTabItemPLCParams.GlobalItem = false;
            this.superTabItemPLCParams.Text = "superTabItemPLCParams";
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Controls.Add(this.dgvEcatParams);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel4.Size = new System.Drawing.Size(978, 478);
            this.superTabControlPanel4.TabIndex = 5;
            this.superTabControlPanel4.TabItem = this.superTabItem_EcatParameters;
            // 
            // dgvEcatParams
            // 
            this.dgvEcatParams.Name = "dgvEcatParams";
            this.dgvEcatParams.AllowUserToAddRows = false;
            this.dgvEcatParams.AllowUserToDeleteRows = false;
            this.dgvEcatParams.AllowUserToResizeRows = false;
            this.dgvEcatParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEcatParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn47,
            this.dataGridViewTextBoxColumn48,
            this.dataGridViewTextBoxColumn49,
            this.dataGridViewTextBoxColumn50,
            this.dataGridViewTextBoxColumn51,
            this.dataGridViewImageColumn4,
            this.dataGridViewImageColumn5,
            this.dataGridViewImageColumn6,
            this.dataGridViewTextBoxColumn52,
            this.dataGridViewTextBoxColumn53,
            this.dataGridViewTextBoxColumn54,
            this.dataGridViewTextBoxColumn55,
            this.dataGridViewTextBoxColumn56});
            this.dgvEcatParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEcatParams.Location = new System.Drawing.Point(0, 0);
            this.dgvEcatParams.RowHeadersVisible = false;
            this.dgvEcatParams.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvEcatParams.Size = new System.Drawing.Size(978, 478);
            this.dgvEcatParams.TabIndex = 0;
            this.dgvEcatParams.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEcatParams_CellBeginEdit);
            this.dgvEcatParams.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEcatParams_CellEndEdit);
            this.dgvEcatParams.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvEcatParams_CellMouseClick);
            this.dgvEcatParams.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvEcatParams_CellMouseDoubleClick);
            this.dgvEcatParams.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvEcatParams_KeyDown);
            // 
            // dataGridViewTextBoxColumn47
            // 
            this.dataGridViewTextBoxColumn47.Name = "dataGridViewTextBoxColumn47";
            this.dataGridViewTextBoxColumn47.HeaderText = "参数名称";
            this.dataGridViewTextBoxColumn47.ReadOnly = true;
            this.dataGridViewTextBoxColumn47.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn47.Width = 160;
            // 
            // dataGridViewTextBoxColumn48
            // 
            this.dataGridViewTextBoxColumn48.Name = "dataGridViewTextBoxColumn48";
            this.dataGridViewTextBoxColumn48.HeaderText = "地址";
            this.dataGridViewTextBoxColumn48.ReadOnly = true;
            this.dataGridViewTextBoxColumn48.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn48.Width = 70;
            // 
            // dataGridViewTextBoxColumn49
            // 
            this.dataGridViewTextBoxColumn49.Name = "dataGridViewTextBoxColumn49";
            this.dataGridViewTextBoxColumn49.HeaderText = "当前值";
            this.dataGridViewTextBoxColumn49.ReadOnly = true;
            this.dataGridViewTextBoxColumn49.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn49.Width = 90;
            // 
            // dataGridViewTextBoxColumn50
            // 
            this.dataGridViewTextBoxColumn50.Name = "dataGridViewTextBoxColumn50";
            this.dataGridViewTextBoxColumn50.HeaderText = "设定值";
            this.dataGridViewTextBoxColumn50.ReadOnly = true;
            this.dataGridViewTextBoxColumn50.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn50.Width = 90;
            // 
            // dataGridViewTextBoxColumn51
            // 
            this.dataGridViewTextBoxColumn51.Name = "dataGridViewTextBoxColumn51";
            this.dataGridViewTextBoxColumn51.HeaderText = "单位";
            this.dataGridViewTextBoxColumn51.ReadOnly = true;
            this.dataGridViewTextBoxColumn51.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn51.Width = 60;
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.HeaderText = "P";
            this.dataGridViewImageColumn4.ReadOnly = true;
            this.dataGridViewImageColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn4.Width = 24;
            // 
            // dataGridViewImageColumn5
            // 
            this.dataGridViewImageColumn5.Name = "dataGridViewImageColumn5";
            this.dataGridViewImageColumn5.HeaderText = "S";
            this.dataGridViewImageColumn5.ReadOnly = true;
            this.dataGridViewImageColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn5.Width = 24;
            // 
            // dataGridViewImageColumn6
            // 
            this.dataGridViewImageColumn6.Name = "dataGridViewImageColumn6";
            this.dataGridViewImageColumn6.HeaderText = "T";
            this.dataGridViewImageColumn6.ReadOnly = true;
            this.dataGridViewImageColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn6.Width = 24;
            // 
            // dataGridViewTextBoxColumn52
            // 
            this.dataGridViewTextBoxColumn52.Name = "dataGridViewTextBoxColumn52";
            this.dataGridViewTextBoxColumn52.HeaderText = "属性";
            this.dataGridViewTextBoxColumn52.ReadOnly = true;
            this.dataGridViewTextBoxColumn52.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn52.Width = 80;
            // 
            // dataGridViewTextBoxColumn53
            // 
            this.dataGridViewTextBoxColumn53.Name = "dataGridViewTextBoxColumn53";
            this.dataGridViewTextBoxColumn53.HeaderText = "最小值";
            this.dataGridViewTextBoxColumn53.ReadOnly = true;
            this.dataGridViewTextBoxColumn53.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn53.Width = 80;
            // 
            // dataGridViewTextBoxColumn54
            // 
            this.dataGridViewTextBoxColumn54.Name = "dataGridViewTextBoxColumn54";
            this.dataGridViewTextBoxColumn54.HeaderText = "默认值";
            this.dataGridViewTextBoxColumn54.ReadOnly = true;
            this.dataGridViewTextBoxColumn54.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn54.Width = 80;
            // 
            // dataGridViewTextBoxColumn55
            // 
            this.dataGridViewTextBoxColumn55.Name = "dataGridViewTextBoxColumn55";
            this.dataGridViewTextBoxColumn55.HeaderText = "最大值";
            this.dataGridViewTextBoxColumn55.ReadOnly = true;
            this.dataGridViewTextBoxColumn55.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn55.Width = 80;
            // 
            // dataGridViewTextBoxColumn56
            // 
            this.dataGridViewTextBoxColumn56.Name = "dataGridViewTextBoxColumn56";
            this.dataGridViewTextBoxColumn56.HeaderText = "说明";
            this.dataGridViewTextBoxColumn56.ReadOnly = true;
            this.dataGridViewTextBoxColumn56.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn56.Width = 300;
            this.dataGridViewTextBoxColumn56.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // superTabItem_EcatParameters
            // 
            this.superTabItem_EcatParameters.Name = "superTabItem_EcatParameters";
            this.superTabItem_EcatParameters.AttachedControl = this.superTabControlPanel4;
            this.superTabItem_EcatParameters.GlobalItem = false;
            this.superTabItem_EcatParameters.Text = "superTabItem_EcatParameters";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Controls.Add(this.dgvCustomParams);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel2.Size = new System.Drawing.Size(978, 478);
            this.superTabControlPanel2.TabIndex = 6;
            this.superTabControlPanel2.TabItem = this.superTabItem_RobotParams;
            // 
            // dgvCustomParams
            // 
            this.dgvCustomParams.Name = "dgvCustomParams";
            this.dgvCustomParams.AllowUserToAddRows = false;
            this.dgvCustomParams.AllowUserToDeleteRows = false;
            this.dgvCustomParams.AllowUserToResizeRows = false;
            this.dgvCustomParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustomParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn37,
            this.dataGridViewTextBoxColumn38,
            this.dataGridViewTextBoxColumn39,
            this.dataGridViewTextBoxColumn40,
            this.dataGridViewTextBoxColumn41,
            this.dataGridViewImageColumn1,
            this.dataGridViewImageColumn2,
            this.dataGridViewImageColumn3,
            this.dataGridViewTextBoxColumn42,
            this.dataGridViewTextBoxColumn43,
            this.dataGridViewTextBoxColumn44,
            this.dataGridViewTextBoxColumn45,
            this.dataGridViewTextBoxColumn46});
            this.dgvCustomParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustomParams.Location = new System.Drawing.Point(0, 0);
            this.dgvCustomParams.RowHeadersVisible = false;
            this.dgvCustomParams.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvCustomParams.Size = new System.Drawing.Size(978, 478);
            this.dgvCustomParams.TabIndex = 0;
            this.dgvCustomParams.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvRobotParams_CellBeginEdit);
            this.dgvCustomParams.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRobotParams_CellEndEdit);
            this.dgvCustomParams.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRobotParams_CellMouseClick);
            this.dgvCustomParams.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRobotParams_CellMouseDoubleClick);
            this.dgvCustomParams.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvRobotParams_KeyDown);
            // 
            // dataGridViewTextBoxColumn37
            // 
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            this.dataGridViewTextBoxColumn37.HeaderText = "参数名称";
            this.dataGridViewTextBoxColumn37.ReadOnly = true;
            this.dataGridViewTextBoxColumn37.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn37.Width = 160;
            // 
            // dataGridViewTextBoxColumn38
            // 
            this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            this.dataGridViewTextBoxColumn38.HeaderText = "地址";
            this.dataGridViewTextBoxColumn38.ReadOnly = true;
            this.dataGridViewTextBoxColumn38.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn38.Width = 70;
            // 
            // dataGridViewTextBoxColumn39
            // 
            this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
            this.dataGridViewTextBoxColumn39.HeaderText = "当前值";
            this.dataGridViewTextBoxColumn39.ReadOnly = true;
            this.dataGridViewTextBoxColumn39.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn39.Width = 90;
            // 
            // dataGridViewTextBoxColumn40
            // 
            this.dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
            this.dataGridViewTextBoxColumn40.HeaderText = "设定值";
            this.dataGridViewTextBoxColumn40.ReadOnly = true;
            this.dataGridViewTextBoxColumn40.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn40.Width = 90;
            // 
            // dataGridViewTextBoxColumn41
            // 
            this.dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
            this.dataGridViewTextBoxColumn41.HeaderText = "单位";
            this.dataGridViewTextBoxColumn41.ReadOnly = true;
            this.dataGridViewTextBoxColumn41.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn41.Width = 60;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.HeaderText = "P";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn1.Width = 24;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.HeaderText = "S";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn2.Width = 24;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.HeaderText = "T";
            this.dataGridViewImageColumn3.ReadOnly = true;
            this.dataGridViewImageColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn3.Width = 24;
            // 
            // dataGridViewTextBoxColumn42
            // 
            this.dataGridViewTextBoxColumn42.Name = "dataGridViewTextBoxColumn42";
            this.dataGridViewTextBoxColumn42.HeaderText = "属性";
            this.dataGridViewTextBoxColumn42.ReadOnly = true;
            this.dataGridViewTextBoxColumn42.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn42.Width = 80;
            // 
            // dataGridViewTextBoxColumn43
            // 
            this.dataGridViewTextBoxColumn43.Name = "dataGridViewTextBoxColumn43";
            this.dataGridViewTextBoxColumn43.HeaderText = "最小值";
            this.dataGridViewTextBoxColumn43.ReadOnly = true;
            this.dataGridViewTextBoxColumn43.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn43.Width = 80;
            // 
            // dataGridViewTextBoxColumn44
            // 
            this.dataGridViewTextBoxColumn44.Name = "dataGridViewTextBoxColumn44";
            this.dataGridViewTextBoxColumn44.HeaderText = "默认值";
            this.dataGridViewTextBoxColumn44.ReadOnly = true;
            this.dataGridViewTextBoxColumn44.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn44.Width = 80;
            // 
            // dataGridViewTextBoxColumn45
            // 
            this.dataGridViewTextBoxColumn45.Name = "dataGridViewTextBoxColumn45";
            this.dataGridViewTextBoxColumn45.HeaderText = "最大值";
            this.dataGridViewTextBoxColumn45.ReadOnly = true;
            this.dataGridViewTextBoxColumn45.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn45.Width = 80;
            // 
            // dataGridViewTextBoxColumn46
            // 
            this.dataGridViewTextBoxColumn46.Name = "dataGridViewTextBoxColumn46";
            this.dataGridViewTextBoxColumn46.HeaderText = "说明";
            this.dataGridViewTextBoxColumn46.ReadOnly = true;
            this.dataGridViewTextBoxColumn46.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn46.Width = 300;
            this.dataGridViewTextBoxColumn46.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // superTabItem_RobotParams
            // 
            this.superTabItem_RobotParams.Name = "superTabItem_RobotParams";
            this.superTabItem_RobotParams.AttachedControl = this.superTabControlPanel2;
            this.superTabItem_RobotParams.GlobalItem = false;
            this.superTabItem_RobotParams.Text = "superTabItem_RobotParams";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar.Location = new System.Drawing.Point(3, 541);
            this.progressBar.Size = new System.Drawing.Size(978, 18);
            this.progressBar.TabIndex = 2;
            this.progressBar.TextVisible = true;
            // 
            // bgWorkerReadAllParameters
            // 
            this.bgWorkerReadAllParameters.WorkerSupportsCancellation = true;
            this.bgWorkerReadAllParameters.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerReadAllParameters_DoWork);
            this.bgWorkerReadAllParameters.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerReadAllParameters_RunWorkerCompleted);
            // 
            // bgWorkerReadAGroupParameters
            // 
            this.bgWorkerReadAGroupParameters.WorkerSupportsCancellation = true;
            this.bgWorkerReadAGroupParameters.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerReadAGroupParameters_DoWork);
            this.bgWorkerReadAGroupParameters.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerReadAGroupParameters_RunWorkerCompleted);
            // 
            // bgWorkerWriteAllParameters
            // 
            this.bgWorkerWriteAllParameters.WorkerSupportsCancellation = true;
            this.bgWorkerWriteAllParameters.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerWriteAllParameters_DoWork);
            this.bgWorkerWriteAllParameters.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerWriteAllParameters_RunWorkerCompleted);
            // 
            // bgWorkerWriteAGroupParameters
            // 
            this.bgWorkerWriteAGroupParameters.WorkerSupportsCancellation = true;
            this.bgWorkerWriteAGroupParameters.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerWriteAGroupParameters_DoWork);
            this.bgWorkerWriteAGroupParameters.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerWriteAGroupParameters_RunWorkerCompleted);
            // 
            // ParamEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.tableLayoutPanelClient);
            this.Name = "ParamEditorForm";
            this.Text = "参数编辑";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ParamEditorForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.ParamEditorForm_VisibleChanged);
            this.tableLayoutPanelClient.ResumeLayout(false);
            this.tableLayoutPanelClient.PerformLayout();
            this.superTabControlParams.ResumeLayout(false);
            this.superTabControlParams.PerformLayout();
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel1.PerformLayout();
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel3.PerformLayout();
            this.superTabControlPanel5.ResumeLayout(false);
            this.superTabControlPanel5.PerformLayout();
            this.superTabControlPanel7.ResumeLayout(false);
            this.superTabControlPanel7.PerformLayout();
            this.superTabControlPanel8.ResumeLayout(false);
            this.superTabControlPanel8.PerformLayout();
            this.superTabControlPanel4.ResumeLayout(false);
            this.superTabControlPanel4.PerformLayout();
            this.superTabControlPanel2.ResumeLayout(false);
            this.superTabControlPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
