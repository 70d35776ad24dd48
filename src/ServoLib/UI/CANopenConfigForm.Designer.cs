namespace ServoLib.UI
{
    partial class CANopenConfigForm
    {
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.Label label_Message;
        private SourceGrid.Grid grid_Config;
        private System.Windows.Forms.Panel panel_Operation;
        private System.Windows.Forms.Button button_Write;
        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.Button button_Monitor;
        private System.Windows.Forms.Button button_Export;
        private System.Windows.Forms.Button button_Import;
        private DevComponents.DotNetBar.SuperTabControl superTabControl_Config;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private SourceGrid.Grid grid_Params1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel6;
        private SourceGrid.Grid grid_Params6;
        private DevComponents.DotNetBar.SuperTabItem superTabItem6;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel7;
        private SourceGrid.Grid grid_Params7;
        private DevComponents.DotNetBar.SuperTabItem superTabItem7;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel8;
        private SourceGrid.Grid grid_Params8;
        private DevComponents.DotNetBar.SuperTabItem superTabItem8;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private SourceGrid.Grid grid_Params5;
        private DevComponents.DotNetBar.SuperTabItem superTabItem5;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private SourceGrid.Grid grid_Params4;
        private DevComponents.DotNetBar.SuperTabItem superTabItem4;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private SourceGrid.Grid grid_Params3;
        private DevComponents.DotNetBar.SuperTabItem superTabItem3;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private SourceGrid.Grid grid_Params2;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel9;
        private SourceGrid.Grid grid_Params9;
        private DevComponents.DotNetBar.SuperTabItem superTabItem9;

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
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.label_Message = new System.Windows.Forms.Label();
            this.grid_Config = new SourceGrid.Grid();
            this.superTabControl_Config = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params1 = new SourceGrid.Grid();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params6 = new SourceGrid.Grid();
            this.superTabItem6 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params7 = new SourceGrid.Grid();
            this.superTabItem7 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params8 = new SourceGrid.Grid();
            this.superTabItem8 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params5 = new SourceGrid.Grid();
            this.superTabItem5 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params4 = new SourceGrid.Grid();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params3 = new SourceGrid.Grid();
            this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params2 = new SourceGrid.Grid();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.panel_Operation = new System.Windows.Forms.Panel();
            this.button_Monitor = new System.Windows.Forms.Button();
            this.button_Export = new System.Windows.Forms.Button();
            this.button_Import = new System.Windows.Forms.Button();
            this.button_Write = new System.Windows.Forms.Button();
            this.button_Read = new System.Windows.Forms.Button();
            this.superTabItem9 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel9 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid_Params9 = new SourceGrid.Grid();
            this.tlp_Client.SuspendLayout();
            this.grid_Config.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl_Config)).BeginInit();
            this.superTabControl_Config.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel6.SuspendLayout();
            this.superTabControlPanel7.SuspendLayout();
            this.superTabControlPanel8.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.panel_Operation.SuspendLayout();
            this.superTabControlPanel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.label_Message, 0, 1);
            this.tlp_Client.Controls.Add(this.grid_Config, 1, 0);
            this.tlp_Client.Controls.Add(this.panel_Operation, 0, 0);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 2;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(1168, 522);
            this.tlp_Client.TabIndex = 3;
            // 
            // label_Message
            // 
            this.label_Message.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Message.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlp_Client.SetColumnSpan(this.label_Message, 2);
            this.label_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Message.Font = new System.Drawing.Font("Microsoft YaHei Light", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Message.Location = new System.Drawing.Point(3, 489);
            this.label_Message.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.label_Message.Name = "label_Message";
            this.label_Message.Padding = new System.Windows.Forms.Padding(3);
            this.label_Message.Size = new System.Drawing.Size(1162, 32);
            this.label_Message.TabIndex = 1;
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grid_Config
            // 
            this.grid_Config.ColumnsCount = 6;
            this.grid_Config.Controls.Add(this.superTabControl_Config);
            this.grid_Config.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Config.EnableSort = false;
            this.grid_Config.Location = new System.Drawing.Point(184, 5);
            this.grid_Config.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.grid_Config.Name = "grid_Config";
            this.grid_Config.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Config.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Config.Size = new System.Drawing.Size(980, 476);
            this.grid_Config.TabIndex = 3;
            this.grid_Config.TabStop = true;
            this.grid_Config.ToolTipText = "";
            // 
            // superTabControl_Config
            // 
            this.superTabControl_Config.CloseButtonOnTabsAlwaysDisplayed = false;
            // 
            // 
            // 
            this.superTabControl_Config.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabControl_Config.ControlBox.MenuBox.Name = "";
            this.superTabControl_Config.ControlBox.Name = "";
            this.superTabControl_Config.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl_Config.ControlBox.MenuBox,
            this.superTabControl_Config.ControlBox.CloseBox});
            this.superTabControl_Config.Controls.Add(this.superTabControlPanel9);
            this.superTabControl_Config.Controls.Add(this.superTabControlPanel8);
            this.superTabControl_Config.Controls.Add(this.superTabControlPanel7);
            this.superTabControl_Config.Controls.Add(this.superTabControlPanel6);
            this.superTabControl_Config.Controls.Add(this.superTabControlPanel5);
            this.superTabControl_Config.Controls.Add(this.superTabControlPanel4);
            this.superTabControl_Config.Controls.Add(this.superTabControlPanel3);
            this.superTabControl_Config.Controls.Add(this.superTabControlPanel2);
            this.superTabControl_Config.Controls.Add(this.superTabControlPanel1);
            this.superTabControl_Config.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl_Config.Location = new System.Drawing.Point(0, 0);
            this.superTabControl_Config.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.superTabControl_Config.Name = "superTabControl_Config";
            this.superTabControl_Config.ReorderTabsEnabled = true;
            this.superTabControl_Config.SelectedTabFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl_Config.SelectedTabIndex = 0;
            this.superTabControl_Config.Size = new System.Drawing.Size(980, 476);
            this.superTabControl_Config.TabFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl_Config.TabIndex = 5;
            this.superTabControl_Config.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1,
            this.superTabItem2,
            this.superTabItem3,
            this.superTabItem4,
            this.superTabItem5,
            this.superTabItem6,
            this.superTabItem7,
            this.superTabItem8,
            this.superTabItem9});
            this.superTabControl_Config.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.WinMediaPlayer12;
            this.superTabControl_Config.Text = "superTabControl1";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.grid_Params1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel1.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(980, 450);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // grid_Params1
            // 
            this.grid_Params1.ColumnsCount = 6;
            this.grid_Params1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params1.EnableSort = false;
            this.grid_Params1.Location = new System.Drawing.Point(0, 0);
            this.grid_Params1.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.grid_Params1.Name = "grid_Params1";
            this.grid_Params1.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params1.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Params1.Size = new System.Drawing.Size(980, 450);
            this.grid_Params1.TabIndex = 3;
            this.grid_Params1.TabStop = true;
            this.grid_Params1.ToolTipText = "";
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "superTabItem1";
            // 
            // superTabControlPanel6
            // 
            this.superTabControlPanel6.Controls.Add(this.grid_Params6);
            this.superTabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel6.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel6.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            this.superTabControlPanel6.Size = new System.Drawing.Size(980, 450);
            this.superTabControlPanel6.TabIndex = 0;
            this.superTabControlPanel6.TabItem = this.superTabItem6;
            // 
            // grid_Params6
            // 
            this.grid_Params6.ColumnsCount = 6;
            this.grid_Params6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params6.EnableSort = false;
            this.grid_Params6.Location = new System.Drawing.Point(0, 0);
            this.grid_Params6.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.grid_Params6.Name = "grid_Params6";
            this.grid_Params6.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params6.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Params6.Size = new System.Drawing.Size(980, 450);
            this.grid_Params6.TabIndex = 4;
            this.grid_Params6.TabStop = true;
            this.grid_Params6.ToolTipText = "";
            // 
            // superTabItem6
            // 
            this.superTabItem6.AttachedControl = this.superTabControlPanel6;
            this.superTabItem6.GlobalItem = false;
            this.superTabItem6.Name = "superTabItem6";
            this.superTabItem6.Text = "superTabItem6";
            // 
            // superTabControlPanel7
            // 
            this.superTabControlPanel7.Controls.Add(this.grid_Params7);
            this.superTabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel7.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel7.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.superTabControlPanel7.Name = "superTabControlPanel7";
            this.superTabControlPanel7.Size = new System.Drawing.Size(980, 450);
            this.superTabControlPanel7.TabIndex = 0;
            this.superTabControlPanel7.TabItem = this.superTabItem7;
            // 
            // grid_Params7
            // 
            this.grid_Params7.ColumnsCount = 6;
            this.grid_Params7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params7.EnableSort = false;
            this.grid_Params7.Location = new System.Drawing.Point(0, 0);
            this.grid_Params7.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.grid_Params7.Name = "grid_Params7";
            this.grid_Params7.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params7.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Params7.Size = new System.Drawing.Size(980, 450);
            this.grid_Params7.TabIndex = 4;
            this.grid_Params7.TabStop = true;
            this.grid_Params7.ToolTipText = "";
            // 
            // superTabItem7
            // 
            this.superTabItem7.AttachedControl = this.superTabControlPanel7;
            this.superTabItem7.GlobalItem = false;
            this.superTabItem7.Name = "superTabItem7";
            this.superTabItem7.Text = "superTabItem7";
            // 
            // superTabControlPanel8
            // 
            this.superTabControlPanel8.Controls.Add(this.grid_Params8);
            this.superTabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel8.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel8.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.superTabControlPanel8.Name = "superTabControlPanel8";
            this.superTabControlPanel8.Size = new System.Drawing.Size(980, 450);
            this.superTabControlPanel8.TabIndex = 0;
            this.superTabControlPanel8.TabItem = this.superTabItem8;
            // 
            // grid_Params8
            // 
            this.grid_Params8.ColumnsCount = 6;
            this.grid_Params8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params8.EnableSort = false;
            this.grid_Params8.Location = new System.Drawing.Point(0, 0);
            this.grid_Params8.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.grid_Params8.Name = "grid_Params8";
            this.grid_Params8.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params8.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Params8.Size = new System.Drawing.Size(980, 450);
            this.grid_Params8.TabIndex = 4;
            this.grid_Params8.TabStop = true;
            this.grid_Params8.ToolTipText = "";
            // 
            // superTabItem8
            // 
            this.superTabItem8.AttachedControl = this.superTabControlPanel8;
            this.superTabItem8.GlobalItem = false;
            this.superTabItem8.Name = "superTabItem8";
            this.superTabItem8.Text = "superTabItem8";
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Controls.Add(this.grid_Params5);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel5.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.Size = new System.Drawing.Size(980, 450);
            this.superTabControlPanel5.TabIndex = 0;
            this.superTabControlPanel5.TabItem = this.superTabItem5;
            // 
            // grid_Params5
            // 
            this.grid_Params5.ColumnsCount = 6;
            this.grid_Params5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params5.EnableSort = false;
            this.grid_Params5.Location = new System.Drawing.Point(0, 0);
            this.grid_Params5.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.grid_Params5.Name = "grid_Params5";
            this.grid_Params5.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params5.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Params5.Size = new System.Drawing.Size(980, 450);
            this.grid_Params5.TabIndex = 4;
            this.grid_Params5.TabStop = true;
            this.grid_Params5.ToolTipText = "";
            // 
            // superTabItem5
            // 
            this.superTabItem5.AttachedControl = this.superTabControlPanel5;
            this.superTabItem5.GlobalItem = false;
            this.superTabItem5.Name = "superTabItem5";
            this.superTabItem5.Text = "superTabItem5";
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.grid_Params4);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel4.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(980, 450);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.superTabItem4;
            // 
            // grid_Params4
            // 
            this.grid_Params4.ColumnsCount = 6;
            this.grid_Params4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params4.EnableSort = false;
            this.grid_Params4.Location = new System.Drawing.Point(0, 0);
            this.grid_Params4.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.grid_Params4.Name = "grid_Params4";
            this.grid_Params4.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params4.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Params4.Size = new System.Drawing.Size(980, 450);
            this.grid_Params4.TabIndex = 4;
            this.grid_Params4.TabStop = true;
            this.grid_Params4.ToolTipText = "";
            // 
            // superTabItem4
            // 
            this.superTabItem4.AttachedControl = this.superTabControlPanel4;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.Name = "superTabItem4";
            this.superTabItem4.Text = "superTabItem4";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.grid_Params3);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel3.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(980, 450);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.superTabItem3;
            // 
            // grid_Params3
            // 
            this.grid_Params3.ColumnsCount = 6;
            this.grid_Params3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params3.EnableSort = false;
            this.grid_Params3.Location = new System.Drawing.Point(0, 0);
            this.grid_Params3.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.grid_Params3.Name = "grid_Params3";
            this.grid_Params3.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params3.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Params3.Size = new System.Drawing.Size(980, 450);
            this.grid_Params3.TabIndex = 4;
            this.grid_Params3.TabStop = true;
            this.grid_Params3.ToolTipText = "";
            // 
            // superTabItem3
            // 
            this.superTabItem3.AttachedControl = this.superTabControlPanel3;
            this.superTabItem3.GlobalItem = false;
            this.superTabItem3.Name = "superTabItem3";
            this.superTabItem3.Text = "superTabItem3";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.grid_Params2);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel2.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(980, 450);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // 
            // grid_Params2
            // 
            this.grid_Params2.ColumnsCount = 6;
            this.grid_Params2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params2.EnableSort = false;
            this.grid_Params2.Location = new System.Drawing.Point(0, 0);
            this.grid_Params2.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.grid_Params2.Name = "grid_Params2";
            this.grid_Params2.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params2.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Params2.Size = new System.Drawing.Size(980, 450);
            this.grid_Params2.TabIndex = 4;
            this.grid_Params2.TabStop = true;
            this.grid_Params2.ToolTipText = "";
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "superTabItem2";
            // 
            // panel_Operation
            // 
            this.panel_Operation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Operation.Controls.Add(this.button_Monitor);
            this.panel_Operation.Controls.Add(this.button_Export);
            this.panel_Operation.Controls.Add(this.button_Import);
            this.panel_Operation.Controls.Add(this.button_Write);
            this.panel_Operation.Controls.Add(this.button_Read);
            this.panel_Operation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Operation.Location = new System.Drawing.Point(3, 3);
            this.panel_Operation.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.panel_Operation.Name = "panel_Operation";
            this.panel_Operation.Size = new System.Drawing.Size(174, 481);
            this.panel_Operation.TabIndex = 4;
            // 
            // button_Monitor
            // 
            this.button_Monitor.Location = new System.Drawing.Point(14, 220);
            this.button_Monitor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_Monitor.Name = "button_Monitor";
            this.button_Monitor.Size = new System.Drawing.Size(140, 29);
            this.button_Monitor.TabIndex = 7;
            this.button_Monitor.Text = "CANopen监视";
            this.button_Monitor.UseVisualStyleBackColor = true;
            this.button_Monitor.Visible = false;
            this.button_Monitor.Click += new System.EventHandler(this.button_Monitor_Click);
            // 
            // button_Export
            // 
            this.button_Export.Location = new System.Drawing.Point(14, 160);
            this.button_Export.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_Export.Name = "button_Export";
            this.button_Export.Size = new System.Drawing.Size(140, 29);
            this.button_Export.TabIndex = 6;
            this.button_Export.Text = "导出配置";
            this.button_Export.UseVisualStyleBackColor = true;
            this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
            // 
            // button_Import
            // 
            this.button_Import.Location = new System.Drawing.Point(14, 120);
            this.button_Import.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_Import.Name = "button_Import";
            this.button_Import.Size = new System.Drawing.Size(140, 29);
            this.button_Import.TabIndex = 5;
            this.button_Import.Text = "导入配置";
            this.button_Import.UseVisualStyleBackColor = true;
            this.button_Import.Click += new System.EventHandler(this.button_Import_Click);
            // 
            // button_Write
            // 
            this.button_Write.Location = new System.Drawing.Point(14, 20);
            this.button_Write.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_Write.Name = "button_Write";
            this.button_Write.Size = new System.Drawing.Size(140, 29);
            this.button_Write.TabIndex = 0;
            this.button_Write.Text = "写入配置";
            this.button_Write.UseVisualStyleBackColor = true;
            this.button_Write.Click += new System.EventHandler(this.button_Write_Click);
            // 
            // button_Read
            // 
            this.button_Read.Location = new System.Drawing.Point(14, 60);
            this.button_Read.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(140, 29);
            this.button_Read.TabIndex = 1;
            this.button_Read.Text = "读取配置";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // superTabItem9
            // 
            this.superTabItem9.AttachedControl = this.superTabControlPanel9;
            this.superTabItem9.GlobalItem = false;
            this.superTabItem9.Name = "superTabItem9";
            this.superTabItem9.Text = "superTabItem9";
            // 
            // superTabControlPanel9
            // 
            this.superTabControlPanel9.Controls.Add(this.grid_Params9);
            this.superTabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel9.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel9.Name = "superTabControlPanel9";
            this.superTabControlPanel9.Size = new System.Drawing.Size(980, 450);
            this.superTabControlPanel9.TabIndex = 0;
            this.superTabControlPanel9.TabItem = this.superTabItem9;
            // 
            // grid_Params9
            // 
            this.grid_Params9.ColumnsCount = 6;
            this.grid_Params9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params9.EnableSort = false;
            this.grid_Params9.Location = new System.Drawing.Point(0, 0);
            this.grid_Params9.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.grid_Params9.Name = "grid_Params9";
            this.grid_Params9.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params9.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Params9.Size = new System.Drawing.Size(980, 450);
            this.grid_Params9.TabIndex = 5;
            this.grid_Params9.TabStop = true;
            this.grid_Params9.ToolTipText = "";
            // 
            // CANopenConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1168, 522);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CANopenConfigForm";
            this.Text = "CANopenConfigForm";
            this.tlp_Client.ResumeLayout(false);
            this.grid_Config.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl_Config)).EndInit();
            this.superTabControl_Config.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel6.ResumeLayout(false);
            this.superTabControlPanel7.ResumeLayout(false);
            this.superTabControlPanel8.ResumeLayout(false);
            this.superTabControlPanel5.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.panel_Operation.ResumeLayout(false);
            this.superTabControlPanel9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
