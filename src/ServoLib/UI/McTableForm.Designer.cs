namespace ServoLib.UI
{
    using ServoLib.UI.Grid;
    using ServoLib.DataX;
    using ServoLib.Project;
    using ServoLib.UI.LanguageX;

    public partial class McTableForm
    {
        // 错误文本
        string theErrorMessage = "";

        // 驱动项目
        DriveProject theDrvProj = null;
        // 驱动器信息
        IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo = null;
        // 伺服轴
        uint theDbusSn = 0;
        // 定位指令表
        McTableData theMcTable = null;

        // Grid - SelectedRowIdx
        int grid_SelectedRowIdx = -1;
        // Grid - CellView
        SourceGrid.Cells.Views.Cell gridCellView_Enable = new SourceGrid.Cells.Views.Cell();
        SourceGrid.Cells.Views.Cell gridCellView_Disable = new SourceGrid.Cells.Views.Cell();
        SourceGrid.Cells.Views.Cell gridCellView_Active = new SourceGrid.Cells.Views.Cell();

        // 监视 - 暂停计数器
        int theMonitorUpdatePauseCounter = 0;
        // 监视 - 更新计数器
        int theMonitorUpdateCounter = 0;

        // 定位指令表 - 监视线程
        McTableMonitorWorker theMonitorWorker = null;
        // 定位指令表 - 读取线程
        McTableReadWorker theReadWorker = null;
        // 定位指令表 - 写入线程
        McTableWriteWorker theWriteWorker = null;

        /// <summary>
        /// UI更新-委托
        /// </summary>
        /// <param name="e"></param>
        private delegate void AsyncMethod(DeviceComm.Drive.DrvCommWorkerEventArgs e);

        #region //创建和释放

        /// <summary>
        /// 构造方法
        /// </summary>
        public McTableForm()
        {
            InitializeComponent();

            // 初始化
            Initialize();
        }

        #endregion


        #region //变量定义

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            panel_Operation = new System.Windows.Forms.Panel();
            button_UserManual = new System.Windows.Forms.Button();
            button_Read = new System.Windows.Forms.Button();
            button_Write = new System.Windows.Forms.Button();
            button_Export = new System.Windows.Forms.Button();
            button_Import = new System.Windows.Forms.Button();
            button_RunMonitor = new System.Windows.Forms.Button();
            button_StopMonitor = new System.Windows.Forms.Button();
            theProgressBar = new ServoLib.UI.ProgressPane();
            tlp_McTable = new System.Windows.Forms.TableLayoutPanel();
            grid = new SourceGrid.Grid();
            panel_Debug = new System.Windows.Forms.Panel();
            textBox_ActiveSpeed = new System.Windows.Forms.TextBox();
            label_ActivePosition = new System.Windows.Forms.Label();
            label_ActiveInsIdx = new System.Windows.Forms.Label();
            textBox_ActiveInsIdx = new System.Windows.Forms.TextBox();
            textBox_ActivePosition = new System.Windows.Forms.TextBox();
            label_ActiveSpeed = new System.Windows.Forms.Label();
            panel_McTable = new System.Windows.Forms.Panel();
            button_ClearIns = new System.Windows.Forms.Button();
            button_MoveUpIns = new System.Windows.Forms.Button();
            button_MoveDownIns = new System.Windows.Forms.Button();
            tlp_Client.SuspendLayout();
            panel_Operation.SuspendLayout();
            tlp_McTable.SuspendLayout();
            panel_Debug.SuspendLayout();
            panel_McTable.SuspendLayout();
            SuspendLayout();
            // 
            // tlp_Client
            // 
            tlp_Client.ColumnCount = 2;
            tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlp_Client.Controls.Add(panel_Operation, 0, 0);
            tlp_Client.Controls.Add(theProgressBar, 0, 1);
            tlp_Client.Controls.Add(tlp_McTable, 1, 0);
            tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            tlp_Client.Location = new System.Drawing.Point(0, 0);
            tlp_Client.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            tlp_Client.Name = "tlp_Client";
            tlp_Client.RowCount = 2;
            tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            tlp_Client.Size = new System.Drawing.Size(1040, 634);
            tlp_Client.TabIndex = 5;
            // 
            // panel_Operation
            // 
            panel_Operation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel_Operation.Controls.Add(button_UserManual);
            panel_Operation.Controls.Add(button_Read);
            panel_Operation.Controls.Add(button_Write);
            panel_Operation.Controls.Add(button_Export);
            panel_Operation.Controls.Add(button_Import);
            panel_Operation.Controls.Add(button_RunMonitor);
            panel_Operation.Controls.Add(button_StopMonitor);
            panel_Operation.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_Operation.Location = new System.Drawing.Point(3, 3);
            panel_Operation.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            panel_Operation.Name = "panel_Operation";
            panel_Operation.Size = new System.Drawing.Size(148, 593);
            panel_Operation.TabIndex = 4;
            // 
            // button_UserManual
            // 
            button_UserManual.Location = new System.Drawing.Point(14, 287);
            button_UserManual.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            button_UserManual.Name = "button_UserManual";
            button_UserManual.Size = new System.Drawing.Size(116, 29);
            button_UserManual.TabIndex = 8;
            button_UserManual.Text = "使用说明";
            button_UserManual.UseVisualStyleBackColor = true;
            button_UserManual.Click += button_UserManual_Click;
            // 
            // button_Read
            // 
            button_Read.Location = new System.Drawing.Point(14, 101);
            button_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            button_Read.Name = "button_Read";
            button_Read.Size = new System.Drawing.Size(116, 29);
            button_Read.TabIndex = 4;
            button_Read.Text = "读取指令表";
            button_Read.UseVisualStyleBackColor = true;
            button_Read.Click += button_Read_Click;
            // 
            // button_Write
            // 
            button_Write.Location = new System.Drawing.Point(14, 133);
            button_Write.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            button_Write.Name = "button_Write";
            button_Write.Size = new System.Drawing.Size(116, 29);
            button_Write.TabIndex = 5;
            button_Write.Text = "写入指令表";
            button_Write.UseVisualStyleBackColor = true;
            button_Write.Click += button_Write_Click;
            // 
            // button_Export
            // 
            button_Export.Location = new System.Drawing.Point(14, 192);
            button_Export.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            button_Export.Name = "button_Export";
            button_Export.Size = new System.Drawing.Size(116, 29);
            button_Export.TabIndex = 6;
            button_Export.Text = "导出";
            button_Export.UseVisualStyleBackColor = true;
            button_Export.Click += button_Export_Click;
            // 
            // button_Import
            // 
            button_Import.Location = new System.Drawing.Point(14, 224);
            button_Import.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            button_Import.Name = "button_Import";
            button_Import.Size = new System.Drawing.Size(116, 29);
            button_Import.TabIndex = 7;
            button_Import.Text = "导入";
            button_Import.UseVisualStyleBackColor = true;
            button_Import.Click += button_Import_Click;
            // 
            // button_RunMonitor
            // 
            button_RunMonitor.Location = new System.Drawing.Point(14, 15);
            button_RunMonitor.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            button_RunMonitor.Name = "button_RunMonitor";
            button_RunMonitor.Size = new System.Drawing.Size(116, 29);
            button_RunMonitor.TabIndex = 0;
            button_RunMonitor.Text = "启动监视";
            button_RunMonitor.UseVisualStyleBackColor = true;
            button_RunMonitor.Click += button_RunMonitor_Click;
            // 
            // button_StopMonitor
            // 
            button_StopMonitor.Location = new System.Drawing.Point(14, 47);
            button_StopMonitor.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            button_StopMonitor.Name = "button_StopMonitor";
            button_StopMonitor.Size = new System.Drawing.Size(116, 29);
            button_StopMonitor.TabIndex = 1;
            button_StopMonitor.Text = "停止监视";
            button_StopMonitor.UseVisualStyleBackColor = true;
            button_StopMonitor.Click += button_StopMonitor_Click;
            // 
            // theProgressBar
            // 
            theProgressBar.BackColor = System.Drawing.Color.Transparent;
            tlp_Client.SetColumnSpan(theProgressBar, 2);
            theProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            theProgressBar.Location = new System.Drawing.Point(3, 602);
            theProgressBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            theProgressBar.Name = "theProgressBar";
            theProgressBar.Size = new System.Drawing.Size(1034, 28);
            theProgressBar.TabIndex = 6;
            // 
            // tlp_McTable
            // 
            tlp_McTable.ColumnCount = 2;
            tlp_McTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlp_McTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            tlp_McTable.Controls.Add(grid, 0, 1);
            tlp_McTable.Controls.Add(panel_Debug, 0, 0);
            tlp_McTable.Controls.Add(panel_McTable, 1, 1);
            tlp_McTable.Dock = System.Windows.Forms.DockStyle.Fill;
            tlp_McTable.Location = new System.Drawing.Point(157, 3);
            tlp_McTable.Name = "tlp_McTable";
            tlp_McTable.RowCount = 2;
            tlp_McTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            tlp_McTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlp_McTable.Size = new System.Drawing.Size(880, 592);
            tlp_McTable.TabIndex = 7;
            // 
            // grid
            // 
            grid.ColumnsCount = 6;
            grid.Dock = System.Windows.Forms.DockStyle.Fill;
            grid.EnableSort = false;
            grid.Location = new System.Drawing.Point(0, 200);
            grid.Margin = new System.Windows.Forms.Padding(0);
            grid.Name = "grid";
            grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            grid.SelectionMode = SourceGrid.GridSelectionMode.Row;
            grid.Size = new System.Drawing.Size(750, 392);
            grid.TabIndex = 5;
            grid.TabStop = true;
            grid.ToolTipText = "";
            // 
            // panel_Debug
            // 
            panel_Debug.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tlp_McTable.SetColumnSpan(panel_Debug, 2);
            panel_Debug.Controls.Add(textBox_ActiveSpeed);
            panel_Debug.Controls.Add(label_ActivePosition);
            panel_Debug.Controls.Add(label_ActiveInsIdx);
            panel_Debug.Controls.Add(textBox_ActiveInsIdx);
            panel_Debug.Controls.Add(textBox_ActivePosition);
            panel_Debug.Controls.Add(label_ActiveSpeed);
            panel_Debug.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_Debug.Location = new System.Drawing.Point(0, 0);
            panel_Debug.Margin = new System.Windows.Forms.Padding(0);
            panel_Debug.Name = "panel_Debug";
            panel_Debug.Size = new System.Drawing.Size(880, 200);
            panel_Debug.TabIndex = 0;
            // 
            // textBox_ActiveSpeed
            // 
            textBox_ActiveSpeed.Location = new System.Drawing.Point(28, 76);
            textBox_ActiveSpeed.Name = "textBox_ActiveSpeed";
            textBox_ActiveSpeed.ReadOnly = true;
            textBox_ActiveSpeed.Size = new System.Drawing.Size(100, 23);
            textBox_ActiveSpeed.TabIndex = 27;
            // 
            // label_ActivePosition
            // 
            label_ActivePosition.AutoSize = true;
            label_ActivePosition.Location = new System.Drawing.Point(131, 34);
            label_ActivePosition.Name = "label_ActivePosition";
            label_ActivePosition.Size = new System.Drawing.Size(195, 17);
            label_ActivePosition.TabIndex = 28;
            label_ActivePosition.Text = "当前位置PLS（对象字典6064-00）";
            // 
            // label_ActiveInsIdx
            // 
            label_ActiveInsIdx.AutoSize = true;
            label_ActiveInsIdx.Location = new System.Drawing.Point(131, 126);
            label_ActiveInsIdx.Name = "label_ActiveInsIdx";
            label_ActiveInsIdx.Size = new System.Drawing.Size(199, 17);
            label_ActiveInsIdx.TabIndex = 14;
            label_ActiveInsIdx.Text = "当前运行段号（对象字典200E-01）";
            // 
            // textBox_ActiveInsIdx
            // 
            textBox_ActiveInsIdx.Location = new System.Drawing.Point(28, 122);
            textBox_ActiveInsIdx.Name = "textBox_ActiveInsIdx";
            textBox_ActiveInsIdx.ReadOnly = true;
            textBox_ActiveInsIdx.Size = new System.Drawing.Size(100, 23);
            textBox_ActiveInsIdx.TabIndex = 13;
            // 
            // textBox_ActivePosition
            // 
            textBox_ActivePosition.Location = new System.Drawing.Point(28, 30);
            textBox_ActivePosition.Name = "textBox_ActivePosition";
            textBox_ActivePosition.ReadOnly = true;
            textBox_ActivePosition.Size = new System.Drawing.Size(100, 23);
            textBox_ActivePosition.TabIndex = 9;
            // 
            // label_ActiveSpeed
            // 
            label_ActiveSpeed.AutoSize = true;
            label_ActiveSpeed.Location = new System.Drawing.Point(131, 80);
            label_ActiveSpeed.Name = "label_ActiveSpeed";
            label_ActiveSpeed.Size = new System.Drawing.Size(208, 17);
            label_ActiveSpeed.TabIndex = 11;
            label_ActiveSpeed.Text = "当前速度PLS/S（对象字典606C-00）";
            // 
            // panel_McTable
            // 
            panel_McTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel_McTable.Controls.Add(button_ClearIns);
            panel_McTable.Controls.Add(button_MoveUpIns);
            panel_McTable.Controls.Add(button_MoveDownIns);
            panel_McTable.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_McTable.Location = new System.Drawing.Point(750, 200);
            panel_McTable.Margin = new System.Windows.Forms.Padding(0);
            panel_McTable.Name = "panel_McTable";
            panel_McTable.Size = new System.Drawing.Size(130, 392);
            panel_McTable.TabIndex = 1;
            // 
            // button_ClearIns
            // 
            button_ClearIns.Location = new System.Drawing.Point(20, 127);
            button_ClearIns.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            button_ClearIns.Name = "button_ClearIns";
            button_ClearIns.Size = new System.Drawing.Size(100, 29);
            button_ClearIns.TabIndex = 11;
            button_ClearIns.Text = "清除指令";
            button_ClearIns.UseVisualStyleBackColor = true;
            button_ClearIns.Click += button_ClearIns_Click;
            // 
            // button_MoveUpIns
            // 
            button_MoveUpIns.Location = new System.Drawing.Point(20, 29);
            button_MoveUpIns.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            button_MoveUpIns.Name = "button_MoveUpIns";
            button_MoveUpIns.Size = new System.Drawing.Size(100, 29);
            button_MoveUpIns.TabIndex = 9;
            button_MoveUpIns.Text = "上移指令";
            button_MoveUpIns.UseVisualStyleBackColor = true;
            button_MoveUpIns.Click += buttonMoveUpIns_Click;
            // 
            // button_MoveDownIns
            // 
            button_MoveDownIns.Location = new System.Drawing.Point(20, 68);
            button_MoveDownIns.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            button_MoveDownIns.Name = "button_MoveDownIns";
            button_MoveDownIns.Size = new System.Drawing.Size(100, 29);
            button_MoveDownIns.TabIndex = 10;
            button_MoveDownIns.Text = "下移指令";
            button_MoveDownIns.UseVisualStyleBackColor = true;
            button_MoveDownIns.Click += buttonMoveDownIns_Click;
            // 
            // McTableForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(1040, 634);
            Controls.Add(tlp_Client);
            Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "McTableForm";
            Text = "定位指令表";
            tlp_Client.ResumeLayout(false);
            panel_Operation.ResumeLayout(false);
            tlp_McTable.ResumeLayout(false);
            panel_Debug.ResumeLayout(false);
            panel_Debug.PerformLayout();
            panel_McTable.ResumeLayout(false);
            ResumeLayout(false);
        }
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.Panel panel_Operation;
        private System.Windows.Forms.Button button_Export;
        private System.Windows.Forms.Button button_Import;
        private System.Windows.Forms.Button button_RunMonitor;
        private System.Windows.Forms.Button button_StopMonitor;
        private System.Windows.Forms.TableLayoutPanel tlp_McTable;
        private System.Windows.Forms.Panel panel_McTable;
        #endregion
        private System.Windows.Forms.Button button_MoveUpIns;
        private System.Windows.Forms.Button button_MoveDownIns;
        private SourceGrid.Grid grid;
        private System.Windows.Forms.Button button_ClearIns;
        private System.Windows.Forms.Button button_UserManual;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_Debug;
        private System.Windows.Forms.TextBox textBox_ActiveSpeed;
        private System.Windows.Forms.Label label_ActivePosition;
        private System.Windows.Forms.Label label_ActiveInsIdx;
        private System.Windows.Forms.TextBox textBox_ActiveInsIdx;
        private System.Windows.Forms.TextBox textBox_ActivePosition;
        private System.Windows.Forms.Label label_ActiveSpeed;
        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.Button button_Write;
        private ProgressPane theProgressBar;
        #endregion
    }
}
