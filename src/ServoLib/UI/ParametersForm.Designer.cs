namespace ServoLib.UI
{
    partial class ParametersForm
    {
        // The controls are declared in ParametersForm.cs, Dispose is in ParametersForm.CustomParamsAndStatus.cs.

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Operation = new System.Windows.Forms.Panel();
            this.button_ReadNowValue = new System.Windows.Forms.Button();
            this.button_WriteSetValue = new System.Windows.Forms.Button();
            this.button_WriteActiveGroup = new System.Windows.Forms.Button();
            this.button_WriteOffline = new System.Windows.Forms.Button();
            this.button_ExportNowValue = new System.Windows.Forms.Button();
            this.button_ImportSetValue = new System.Windows.Forms.Button();
            this.button_ClearSetValue = new System.Windows.Forms.Button();
            this.button_RestoreDefault = new System.Windows.Forms.Button();
            this.groupBox_ValueFormat = new System.Windows.Forms.GroupBox();
            this.radioButton_Decimal = new System.Windows.Forms.RadioButton();
            this.radioButton_Hexadecimal = new System.Windows.Forms.RadioButton();
            this.groupBox_PnAddrFormat = new System.Windows.Forms.GroupBox();
            this.radioButton_OffsetAddr = new System.Windows.Forms.RadioButton();
            this.radioButton_AbsoluteAddr = new System.Windows.Forms.RadioButton();
            this.panel_Grid = new System.Windows.Forms.Panel();
            this.splitContainer_Grid = new System.Windows.Forms.SplitContainer();
            this.superTabControl_Parameters = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params1 = new SourceGrid.Grid();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params2 = new SourceGrid.Grid();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params3 = new SourceGrid.Grid();
            this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params4 = new SourceGrid.Grid();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params5 = new SourceGrid.Grid();
            this.superTabItem5 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params6 = new SourceGrid.Grid();
            this.superTabItem6 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params7 = new SourceGrid.Grid();
            this.superTabItem7 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tlp_CustomParameters = new System.Windows.Forms.TableLayoutPanel();
            this.panel_CustomOperation = new System.Windows.Forms.Panel();
            this.button_AddCustomParameter = new System.Windows.Forms.Button();
            this.button_ModifyCustomParameter = new System.Windows.Forms.Button();
            this.button_DeleteCustomParameter = new System.Windows.Forms.Button();
            this.button_DeleteAllCustomParameters = new System.Windows.Forms.Button();
            this.label_CustomWarning = new System.Windows.Forms.Label();
            this.grid_Params8 = new SourceGrid.Grid();
            this.superTabItem8 = new DevComponents.DotNetBar.SuperTabItem();
            this.richTextBox_ParamNote = new System.Windows.Forms.RichTextBox();
            this.theProgressBar = new ServoLib.UI.ProgressPane();
            this.tlp_Client.SuspendLayout();
            this.panel_Operation.SuspendLayout();
            this.groupBox_ValueFormat.SuspendLayout();
            this.groupBox_PnAddrFormat.SuspendLayout();
            this.panel_Grid.SuspendLayout();
            this.superTabControl_Parameters.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.superTabControlPanel6.SuspendLayout();
            this.superTabControlPanel7.SuspendLayout();
            this.superTabControlPanel8.SuspendLayout();
            this.tlp_CustomParameters.SuspendLayout();
            this.panel_CustomOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.panel_Operation, 0, 0);
            this.tlp_Client.Controls.Add(this.panel_Grid, 1, 0);
            this.tlp_Client.Controls.Add(this.theProgressBar, 0, 1);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.RowCount = 2;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(984, 562);
            this.tlp_Client.TabIndex = 0;
            this.tlp_Client.SetColumnSpan(this.theProgressBar, 2);
            // 
            // panel_Operation
            // 
            this.panel_Operation.Name = "panel_Operation";
            this.panel_Operation.AutoScroll = true;
            this.panel_Operation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Operation.Controls.Add(this.button_ReadNowValue);
            this.panel_Operation.Controls.Add(this.button_WriteSetValue);
            this.panel_Operation.Controls.Add(this.button_WriteActiveGroup);
            this.panel_Operation.Controls.Add(this.button_WriteOffline);
            this.panel_Operation.Controls.Add(this.button_ExportNowValue);
            this.panel_Operation.Controls.Add(this.button_ImportSetValue);
            this.panel_Operation.Controls.Add(this.button_ClearSetValue);
            this.panel_Operation.Controls.Add(this.button_RestoreDefault);
            this.panel_Operation.Controls.Add(this.groupBox_ValueFormat);
            this.panel_Operation.Controls.Add(this.groupBox_PnAddrFormat);
            this.panel_Operation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Operation.Location = new System.Drawing.Point(3, 3);
            this.panel_Operation.Size = new System.Drawing.Size(174, 520);
            this.panel_Operation.TabIndex = 0;
            // 
            // button_ReadNowValue
            // 
            this.button_ReadNowValue.Name = "button_ReadNowValue";
            this.button_ReadNowValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ReadNowValue.Location = new System.Drawing.Point(14, 12);
            this.button_ReadNowValue.Size = new System.Drawing.Size(144, 29);
            this.button_ReadNowValue.TabIndex = 0;
            this.button_ReadNowValue.Text = "读取全部参数";
            this.button_ReadNowValue.UseVisualStyleBackColor = true;
            this.button_ReadNowValue.Click += new System.EventHandler(this.button_ReadAll_Click);
            // 
            // button_WriteSetValue
            // 
            this.button_WriteSetValue.Name = "button_WriteSetValue";
            this.button_WriteSetValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_WriteSetValue.Location = new System.Drawing.Point(14, 50);
            this.button_WriteSetValue.Size = new System.Drawing.Size(144, 29);
            this.button_WriteSetValue.TabIndex = 1;
            this.button_WriteSetValue.Text = "写入全部参数";
            this.button_WriteSetValue.UseVisualStyleBackColor = true;
            this.button_WriteSetValue.Click += new System.EventHandler(this.button_WriteAll_Click);
            // 
            // button_WriteActiveGroup
            // 
            this.button_WriteActiveGroup.Name = "button_WriteActiveGroup";
            this.button_WriteActiveGroup.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_WriteActiveGroup.Location = new System.Drawing.Point(14, 88);
            this.button_WriteActiveGroup.Size = new System.Drawing.Size(144, 29);
            this.button_WriteActiveGroup.TabIndex = 2;
            this.button_WriteActiveGroup.Text = "写入本组参数";
            this.button_WriteActiveGroup.UseVisualStyleBackColor = true;
            this.button_WriteActiveGroup.Click += new System.EventHandler(this.button_WriteActiveGroup_Click);
            // 
            // button_WriteOffline
            // 
            this.button_WriteOffline.Name = "button_WriteOffline";
            this.button_WriteOffline.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_WriteOffline.Location = new System.Drawing.Point(14, 126);
            this.button_WriteOffline.Size = new System.Drawing.Size(144, 29);
            this.button_WriteOffline.TabIndex = 3;
            this.button_WriteOffline.Text = "离线写入";
            this.button_WriteOffline.UseVisualStyleBackColor = true;
            this.button_WriteOffline.Click += new System.EventHandler(this.button_WriteOffline_Click);
            // 
            // button_ExportNowValue
            // 
            this.button_ExportNowValue.Name = "button_ExportNowValue";
            this.button_ExportNowValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ExportNowValue.Location = new System.Drawing.Point(14, 164);
            this.button_ExportNowValue.Size = new System.Drawing.Size(144, 29);
            this.button_ExportNowValue.TabIndex = 4;
            this.button_ExportNowValue.Text = "导出参数";
            this.button_ExportNowValue.UseVisualStyleBackColor = true;
            this.button_ExportNowValue.Click += new System.EventHandler(this.button_ExportNowValue_Click);
            // 
            // button_ImportSetValue
            // 
            this.button_ImportSetValue.Name = "button_ImportSetValue";
            this.button_ImportSetValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ImportSetValue.Location = new System.Drawing.Point(14, 202);
            this.button_ImportSetValue.Size = new System.Drawing.Size(144, 29);
            this.button_ImportSetValue.TabIndex = 5;
            this.button_ImportSetValue.Text = "导入参数";
            this.button_ImportSetValue.UseVisualStyleBackColor = true;
            this.button_ImportSetValue.Click += new System.EventHandler(this.button_ImportSetValue_Click);
            // 
            // button_ClearSetValue
            // 
            this.button_ClearSetValue.Name = "button_ClearSetValue";
            this.button_ClearSetValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ClearSetValue.Location = new System.Drawing.Point(14, 240);
            this.button_ClearSetValue.Size = new System.Drawing.Size(144, 29);
            this.button_ClearSetValue.TabIndex = 6;
            this.button_ClearSetValue.Text = "清除设定值";
            this.button_ClearSetValue.UseVisualStyleBackColor = true;
            this.button_ClearSetValue.Click += new System.EventHandler(this.button_ClearSetValue_Click);
            // 
            // button_RestoreDefault
            // 
            this.button_RestoreDefault.Name = "button_RestoreDefault";
            this.button_RestoreDefault.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_RestoreDefault.Location = new System.Drawing.Point(14, 278);
            this.button_RestoreDefault.Size = new System.Drawing.Size(144, 29);
            this.button_RestoreDefault.TabIndex = 7;
            this.button_RestoreDefault.Text = "恢复出厂设置";
            this.button_RestoreDefault.UseVisualStyleBackColor = true;
            this.button_RestoreDefault.Click += new System.EventHandler(this.button_RestoreDefault_Click);
            // 
            // groupBox_ValueFormat
            // 
            this.groupBox_ValueFormat.Name = "groupBox_ValueFormat";
            this.groupBox_ValueFormat.Controls.Add(this.radioButton_Decimal);
            this.groupBox_ValueFormat.Controls.Add(this.radioButton_Hexadecimal);
            this.groupBox_ValueFormat.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_ValueFormat.Location = new System.Drawing.Point(14, 316);
            this.groupBox_ValueFormat.Size = new System.Drawing.Size(144, 76);
            this.groupBox_ValueFormat.TabIndex = 8;
            this.groupBox_ValueFormat.TabStop = false;
            this.groupBox_ValueFormat.Text = "数值显示格式";
            // 
            // radioButton_Decimal
            // 
            this.radioButton_Decimal.Name = "radioButton_Decimal";
            this.radioButton_Decimal.AutoSize = true;
            this.radioButton_Decimal.Checked = true;
            this.radioButton_Decimal.Location = new System.Drawing.Point(12, 22);
            this.radioButton_Decimal.Size = new System.Drawing.Size(60, 21);
            this.radioButton_Decimal.TabIndex = 0;
            this.radioButton_Decimal.TabStop = true;
            this.radioButton_Decimal.Text = "十进制";
            this.radioButton_Decimal.UseVisualStyleBackColor = true;
            this.radioButton_Decimal.CheckedChanged += new System.EventHandler(this.radioButton_Decimal_CheckedChanged);
            // 
            // radioButton_Hexadecimal
            // 
            this.radioButton_Hexadecimal.Name = "radioButton_Hexadecimal";
            this.radioButton_Hexadecimal.AutoSize = true;
            this.radioButton_Hexadecimal.Location = new System.Drawing.Point(12, 47);
            this.radioButton_Hexadecimal.Size = new System.Drawing.Size(72, 21);
            this.radioButton_Hexadecimal.TabIndex = 1;
            this.radioButton_Hexadecimal.Text = "十六进制";
            this.radioButton_Hexadecimal.UseVisualStyleBackColor = true;
            this.radioButton_Hexadecimal.CheckedChanged += new System.EventHandler(this.radioButton_Hexadecimal_CheckedChanged);
            // 
            // groupBox_PnAddrFormat
            // 
            this.groupBox_PnAddrFormat.Name = "groupBox_PnAddrFormat";
            this.groupBox_PnAddrFormat.Controls.Add(this.radioButton_OffsetAddr);
            this.groupBox_PnAddrFormat.Controls.Add(this.radioButton_AbsoluteAddr);
            this.groupBox_PnAddrFormat.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_PnAddrFormat.Location = new System.Drawing.Point(14, 402);
            this.groupBox_PnAddrFormat.Size = new System.Drawing.Size(144, 76);
            this.groupBox_PnAddrFormat.TabIndex = 9;
            this.groupBox_PnAddrFormat.TabStop = false;
            this.groupBox_PnAddrFormat.Text = "地址显示方式";
            this.groupBox_PnAddrFormat.Visible = false;
            // 
            // radioButton_OffsetAddr
            // 
            this.radioButton_OffsetAddr.Name = "radioButton_OffsetAddr";
            this.radioButton_OffsetAddr.AutoSize = true;
            this.radioButton_OffsetAddr.Checked = true;
            this.radioButton_OffsetAddr.Location = new System.Drawing.Point(12, 22);
            this.radioButton_OffsetAddr.Size = new System.Drawing.Size(60, 21);
            this.radioButton_OffsetAddr.TabIndex = 0;
            this.radioButton_OffsetAddr.TabStop = true;
            this.radioButton_OffsetAddr.Text = "偏移地址";
            this.radioButton_OffsetAddr.UseVisualStyleBackColor = true;
            this.radioButton_OffsetAddr.CheckedChanged += new System.EventHandler(this.radioButton_OffsetAddr_CheckedChanged);
            // 
            // radioButton_AbsoluteAddr
            // 
            this.radioButton_AbsoluteAddr.Name = "radioButton_AbsoluteAddr";
            this.radioButton_AbsoluteAddr.AutoSize = true;
            this.radioButton_AbsoluteAddr.Location = new System.Drawing.Point(12, 47);
            this.radioButton_AbsoluteAddr.Size = new System.Drawing.Size(72, 21);
            this.radioButton_AbsoluteAddr.TabIndex = 1;
            this.radioButton_AbsoluteAddr.Text = "绝对地址";
            this.radioButton_AbsoluteAddr.UseVisualStyleBackColor = true;
            this.radioButton_AbsoluteAddr.CheckedChanged += new System.EventHandler(this.radioButton_AbsoluteAddr_CheckedChanged);
            // 
            // panel_Grid
            // 
            this.panel_Grid.Name = "panel_Grid";
            this.panel_Grid.Controls.Add(this.splitContainer_Grid);
            this.panel_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Grid.Location = new System.Drawing.Point(183, 3);
            this.panel_Grid.Size = new System.Drawing.Size(798, 520);
            this.panel_Grid.TabIndex = 1;
            // 
            // splitContainer_Grid
            // 
            this.splitContainer_Grid.Name = "splitContainer_Grid";
            this.splitContainer_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Grid.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Grid.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_Grid.Panel1.Controls.Add(this.superTabControl_Parameters);
            this.splitContainer_Grid.Panel2.Controls.Add(this.richTextBox_ParamNote);
            this.splitContainer_Grid.Size = new System.Drawing.Size(798, 520);
            this.splitContainer_Grid.SplitterDistance = 420;
            this.splitContainer_Grid.TabIndex = 0;
            // 
            // superTabControl_Parameters
            // 
            this.superTabControl_Parameters.Name = "superTabControl_Parameters";
            this.superTabControl_Parameters.Controls.Add(this.superTabControlPanel1);
            this.superTabControl_Parameters.Controls.Add(this.superTabControlPanel2);
            this.superTabControl_Parameters.Controls.Add(this.superTabControlPanel3);
            this.superTabControl_Parameters.Controls.Add(this.superTabControlPanel4);
            this.superTabControl_Parameters.Controls.Add(this.superTabControlPanel5);
            this.superTabControl_Parameters.Controls.Add(this.superTabControlPanel6);
            this.superTabControl_Parameters.Controls.Add(this.superTabControlPanel7);
            this.superTabControl_Parameters.Controls.Add(this.superTabControlPanel8);
            this.superTabControl_Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl_Parameters.Location = new System.Drawing.Point(0, 0);
            this.superTabControl_Parameters.SelectedTabFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl_Parameters.SelectedTabIndex = 0;
            this.superTabControl_Parameters.Size = new System.Drawing.Size(798, 420);
            this.superTabControl_Parameters.TabFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl_Parameters.TabIndex = 0;
            this.superTabControl_Parameters.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1,
            this.superTabItem2,
            this.superTabItem3,
            this.superTabItem4,
            this.superTabItem5,
            this.superTabItem6,
            this.superTabItem7,
            this.superTabItem8});
            this.superTabControl_Parameters.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.WinMediaPlayer12;
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Controls.Add(this.grid_Params1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel1.Size = new System.Drawing.Size(798, 394);
            this.superTabControlPanel1.TabIndex = 0;
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // grid_Params1
            // 
            this.grid_Params1.Name = "grid_Params1";
            this.grid_Params1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid_Params1.ColumnsCount = 6;
            this.grid_Params1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params1.EnableSort = false;
            this.grid_Params1.Location = new System.Drawing.Point(0, 0);
            this.grid_Params1.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params1.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_Params1.Size = new System.Drawing.Size(760, 430);
            this.grid_Params1.TabIndex = 0;
            this.grid_Params1.TabStop = true;
            this.grid_Params1.ToolTipText = "";
            // 
            // superTabItem1
            // 
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Text = "superTabItem1";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Controls.Add(this.grid_Params2);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel2.Size = new System.Drawing.Size(798, 394);
            this.superTabControlPanel2.TabIndex = 1;
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // 
            // grid_Params2
            // 
            this.grid_Params2.Name = "grid_Params2";
            this.grid_Params2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid_Params2.ColumnsCount = 6;
            this.grid_Params2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params2.EnableSort = false;
            this.grid_Params2.Location = new System.Drawing.Point(0, 0);
            this.grid_Params2.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params2.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_Params2.Size = new System.Drawing.Size(760, 430);
            this.grid_Params2.TabIndex = 0;
            this.grid_Params2.TabStop = true;
            this.grid_Params2.ToolTipText = "";
            // 
            // superTabItem2
            // 
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Text = "superTabItem2";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Controls.Add(this.grid_Params3);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel3.Size = new System.Drawing.Size(798, 394);
            this.superTabControlPanel3.TabIndex = 2;
            this.superTabControlPanel3.TabItem = this.superTabItem3;
            // 
            // grid_Params3
            // 
            this.grid_Params3.Name = "grid_Params3";
            this.grid_Params3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid_Params3.ColumnsCount = 6;
            this.grid_Params3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params3.EnableSort = false;
            this.grid_Params3.Location = new System.Drawing.Point(0, 0);
            this.grid_Params3.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params3.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_Params3.Size = new System.Drawing.Size(760, 430);
            this.grid_Params3.TabIndex = 0;
            this.grid_Params3.TabStop = true;
            this.grid_Params3.ToolTipText = "";
            // 
            // superTabItem3
            // 
            this.superTabItem3.Name = "superTabItem3";
            this.superTabItem3.AttachedControl = this.superTabControlPanel3;
            this.superTabItem3.GlobalItem = false;
            this.superTabItem3.Text = "superTabItem3";
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Controls.Add(this.grid_Params4);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel4.Size = new System.Drawing.Size(798, 394);
            this.superTabControlPanel4.TabIndex = 3;
            this.superTabControlPanel4.TabItem = this.superTabItem4;
            // 
            // grid_Params4
            // 
            this.grid_Params4.Name = "grid_Params4";
            this.grid_Params4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid_Params4.ColumnsCount = 6;
            this.grid_Params4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params4.EnableSort = false;
            this.grid_Params4.Location = new System.Drawing.Point(0, 0);
            this.grid_Params4.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params4.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_Params4.Size = new System.Drawing.Size(760, 430);
            this.grid_Params4.TabIndex = 0;
            this.grid_Params4.TabStop = true;
            this.grid_Params4.ToolTipText = "";
            // 
            // superTabItem4
            // 
            this.superTabItem4.Name = "superTabItem4";
            this.superTabItem4.AttachedControl = this.superTabControlPanel4;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.Text = "superTabItem4";
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.Controls.Add(this.grid_Params5);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel5.Size = new System.Drawing.Size(798, 394);
            this.superTabControlPanel5.TabIndex = 4;
            this.superTabControlPanel5.TabItem = this.superTabItem5;
            // 
            // grid_Params5
            // 
            this.grid_Params5.Name = "grid_Params5";
            this.grid_Params5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid_Params5.ColumnsCount = 6;
            this.grid_Params5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params5.EnableSort = false;
            this.grid_Params5.Location = new System.Drawing.Point(0, 0);
            this.grid_Params5.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params5.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_Params5.Size = new System.Drawing.Size(760, 430);
            this.grid_Params5.TabIndex = 0;
            this.grid_Params5.TabStop = true;
            this.grid_Params5.ToolTipText = "";
            // 
            // superTabItem5
            // 
            this.superTabItem5.Name = "superTabItem5";
            this.superTabItem5.AttachedControl = this.superTabControlPanel5;
            this.superTabItem5.GlobalItem = false;
            this.superTabItem5.Text = "superTabItem5";
            // 
            // superTabControlPanel6
            // 
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            this.superTabControlPanel6.Controls.Add(this.grid_Params6);
            this.superTabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel6.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel6.Size = new System.Drawing.Size(798, 394);
            this.superTabControlPanel6.TabIndex = 5;
            this.superTabControlPanel6.TabItem = this.superTabItem6;
            // 
            // grid_Params6
            // 
            this.grid_Params6.Name = "grid_Params6";
            this.grid_Params6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid_Params6.ColumnsCount = 6;
            this.grid_Params6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params6.EnableSort = false;
            this.grid_Params6.Location = new System.Drawing.Point(0, 0);
            this.grid_Params6.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params6.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_Params6.Size = new System.Drawing.Size(760, 430);
            this.grid_Params6.TabIndex = 0;
            this.grid_Params6.TabStop = true;
            this.grid_Params6.ToolTipText = "";
            // 
            // superTabItem6
            // 
            this.superTabItem6.Name = "superTabItem6";
            this.superTabItem6.AttachedControl = this.superTabControlPanel6;
            this.superTabItem6.GlobalItem = false;
            this.superTabItem6.Text = "superTabItem6";
            // 
            // superTabControlPanel7
            // 
            this.superTabControlPanel7.Name = "superTabControlPanel7";
            this.superTabControlPanel7.Controls.Add(this.grid_Params7);
            this.superTabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel7.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel7.Size = new System.Drawing.Size(798, 394);
            this.superTabControlPanel7.TabIndex = 6;
            this.superTabControlPanel7.TabItem = this.superTabItem7;
            // 
            // grid_Params7
            // 
            this.grid_Params7.Name = "grid_Params7";
            this.grid_Params7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid_Params7.ColumnsCount = 6;
            this.grid_Params7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params7.EnableSort = false;
            this.grid_Params7.Location = new System.Drawing.Point(0, 0);
            this.grid_Params7.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params7.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_Params7.Size = new System.Drawing.Size(760, 430);
            this.grid_Params7.TabIndex = 0;
            this.grid_Params7.TabStop = true;
            this.grid_Params7.ToolTipText = "";
            // 
            // superTabItem7
            // 
            this.superTabItem7.Name = "superTabItem7";
            this.superTabItem7.AttachedControl = this.superTabControlPanel7;
            this.superTabItem7.GlobalItem = false;
            this.superTabItem7.Text = "superTabItem7";
            // 
            // superTabControlPanel8
            // 
            this.superTabControlPanel8.Name = "superTabControlPanel8";
            this.superTabControlPanel8.Controls.Add(this.tlp_CustomParameters);
            this.superTabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel8.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel8.Size = new System.Drawing.Size(798, 394);
            this.superTabControlPanel8.TabIndex = 7;
            this.superTabControlPanel8.TabItem = this.superTabItem8;
            // 
            // tlp_CustomParameters
            // 
            this.tlp_CustomParameters.Name = "tlp_CustomParameters";
            this.tlp_CustomParameters.ColumnCount = 1;
            this.tlp_CustomParameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_CustomParameters.Controls.Add(this.panel_CustomOperation, 0, 0);
            this.tlp_CustomParameters.Controls.Add(this.grid_Params8, 0, 1);
            this.tlp_CustomParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_CustomParameters.Location = new System.Drawing.Point(0, 0);
            this.tlp_CustomParameters.RowCount = 2;
            this.tlp_CustomParameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp_CustomParameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_CustomParameters.Size = new System.Drawing.Size(798, 394);
            this.tlp_CustomParameters.TabIndex = 0;
            // 
            // panel_CustomOperation
            // 
            this.panel_CustomOperation.Name = "panel_CustomOperation";
            this.panel_CustomOperation.Controls.Add(this.button_AddCustomParameter);
            this.panel_CustomOperation.Controls.Add(this.button_ModifyCustomParameter);
            this.panel_CustomOperation.Controls.Add(this.button_DeleteCustomParameter);
            this.panel_CustomOperation.Controls.Add(this.button_DeleteAllCustomParameters);
            this.panel_CustomOperation.Controls.Add(this.label_CustomWarning);
            this.panel_CustomOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_CustomOperation.Location = new System.Drawing.Point(3, 3);
            this.panel_CustomOperation.Size = new System.Drawing.Size(792, 34);
            this.panel_CustomOperation.TabIndex = 0;
            // 
            // button_AddCustomParameter
            // 
            this.button_AddCustomParameter.Name = "button_AddCustomParameter";
            this.button_AddCustomParameter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_AddCustomParameter.Location = new System.Drawing.Point(6, 3);
            this.button_AddCustomParameter.Size = new System.Drawing.Size(100, 28);
            this.button_AddCustomParameter.TabIndex = 0;
            this.button_AddCustomParameter.Text = "添加";
            this.button_AddCustomParameter.UseVisualStyleBackColor = true;
            this.button_AddCustomParameter.Click += new System.EventHandler(this.button_AddCustomParameter_Click);
            // 
            // button_ModifyCustomParameter
            // 
            this.button_ModifyCustomParameter.Name = "button_ModifyCustomParameter";
            this.button_ModifyCustomParameter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ModifyCustomParameter.Location = new System.Drawing.Point(112, 3);
            this.button_ModifyCustomParameter.Size = new System.Drawing.Size(100, 28);
            this.button_ModifyCustomParameter.TabIndex = 1;
            this.button_ModifyCustomParameter.Text = "修改";
            this.button_ModifyCustomParameter.UseVisualStyleBackColor = true;
            this.button_ModifyCustomParameter.Click += new System.EventHandler(this.button_ModifyCustomParameter_Click);
            // 
            // button_DeleteCustomParameter
            // 
            this.button_DeleteCustomParameter.Name = "button_DeleteCustomParameter";
            this.button_DeleteCustomParameter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_DeleteCustomParameter.Location = new System.Drawing.Point(218, 3);
            this.button_DeleteCustomParameter.Size = new System.Drawing.Size(100, 28);
            this.button_DeleteCustomParameter.TabIndex = 2;
            this.button_DeleteCustomParameter.Text = "删除";
            this.button_DeleteCustomParameter.UseVisualStyleBackColor = true;
            this.button_DeleteCustomParameter.Click += new System.EventHandler(this.button_DeleteCustomParameter_Click);
            // 
            // button_DeleteAllCustomParameters
            // 
            this.button_DeleteAllCustomParameters.Name = "button_DeleteAllCustomParameters";
            this.button_DeleteAllCustomParameters.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_DeleteAllCustomParameters.Location = new System.Drawing.Point(324, 3);
            this.button_DeleteAllCustomParameters.Size = new System.Drawing.Size(100, 28);
            this.button_DeleteAllCustomParameters.TabIndex = 3;
            this.button_DeleteAllCustomParameters.Text = "全部删除";
            this.button_DeleteAllCustomParameters.UseVisualStyleBackColor = true;
            this.button_DeleteAllCustomParameters.Click += new System.EventHandler(this.button_DeleteAllCustomParameters_Click);
            // 
            // label_CustomWarning
            // 
            this.label_CustomWarning.Name = "label_CustomWarning";
            this.label_CustomWarning.ForeColor = System.Drawing.Color.Red;
            this.label_CustomWarning.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CustomWarning.Location = new System.Drawing.Point(436, 3);
            this.label_CustomWarning.Size = new System.Drawing.Size(360, 28);
            this.label_CustomWarning.TabIndex = 4;
            this.label_CustomWarning.Text = "";
            this.label_CustomWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grid_Params8
            // 
            this.grid_Params8.Name = "grid_Params8";
            this.grid_Params8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid_Params8.ColumnsCount = 6;
            this.grid_Params8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params8.EnableSort = false;
            this.grid_Params8.Location = new System.Drawing.Point(0, 0);
            this.grid_Params8.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params8.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_Params8.Size = new System.Drawing.Size(760, 430);
            this.grid_Params8.TabIndex = 1;
            this.grid_Params8.TabStop = true;
            this.grid_Params8.ToolTipText = "";
            // 
            // superTabItem8
            // 
            this.superTabItem8.Name = "superTabItem8";
            this.superTabItem8.AttachedControl = this.superTabControlPanel8;
            this.superTabItem8.GlobalItem = false;
            this.superTabItem8.Text = "superTabItem8";
            // 
            // richTextBox_ParamNote
            // 
            this.richTextBox_ParamNote.Name = "richTextBox_ParamNote";
            this.richTextBox_ParamNote.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox_ParamNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_ParamNote.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox_ParamNote.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_ParamNote.ReadOnly = true;
            this.richTextBox_ParamNote.Size = new System.Drawing.Size(798, 96);
            this.richTextBox_ParamNote.TabIndex = 0;
            this.richTextBox_ParamNote.Text = "";
            // 
            // theProgressBar
            // 
            this.theProgressBar.Name = "theProgressBar";
            this.theProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.theProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theProgressBar.Location = new System.Drawing.Point(3, 529);
            this.theProgressBar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.theProgressBar.Size = new System.Drawing.Size(978, 33);
            this.theProgressBar.TabIndex = 2;
            // 
            // ParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.tlp_Client);
            this.Name = "ParametersForm";
            this.Text = "参数编辑";
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.panel_Operation.ResumeLayout(false);
            this.panel_Operation.PerformLayout();
            this.groupBox_ValueFormat.ResumeLayout(false);
            this.groupBox_ValueFormat.PerformLayout();
            this.groupBox_PnAddrFormat.ResumeLayout(false);
            this.groupBox_PnAddrFormat.PerformLayout();
            this.panel_Grid.ResumeLayout(false);
            this.panel_Grid.PerformLayout();
            this.superTabControl_Parameters.ResumeLayout(false);
            this.superTabControl_Parameters.PerformLayout();
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel1.PerformLayout();
            this.superTabControlPanel2.ResumeLayout(false);
            this.superTabControlPanel2.PerformLayout();
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel3.PerformLayout();
            this.superTabControlPanel4.ResumeLayout(false);
            this.superTabControlPanel4.PerformLayout();
            this.superTabControlPanel5.ResumeLayout(false);
            this.superTabControlPanel5.PerformLayout();
            this.superTabControlPanel6.ResumeLayout(false);
            this.superTabControlPanel6.PerformLayout();
            this.superTabControlPanel7.ResumeLayout(false);
            this.superTabControlPanel7.PerformLayout();
            this.superTabControlPanel8.ResumeLayout(false);
            this.superTabControlPanel8.PerformLayout();
            this.tlp_CustomParameters.ResumeLayout(false);
            this.tlp_CustomParameters.PerformLayout();
            this.panel_CustomOperation.ResumeLayout(false);
            this.panel_CustomOperation.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
