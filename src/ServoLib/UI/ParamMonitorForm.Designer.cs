namespace ServoLib.UI
{
    partial class ParamMonitorForm
    {
        private delegate void AsyncMethod(DeviceComm.Drive.DrvCommWorkerEventArgs e);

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
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.grid_Monitor = new ServoLib.UI.Grid.ParamMonitorGrid();
            this.panel_Operation = new System.Windows.Forms.Panel();
            this.button_StartMonitor = new System.Windows.Forms.Button();
            this.button_StopMonitor = new System.Windows.Forms.Button();
            this.theProgressBar = new ProgressPane();
            this.tlp_Client.SuspendLayout();
            this.panel_Operation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.grid_Monitor, 1, 0);
            this.tlp_Client.Controls.Add(this.panel_Operation, 0, 0);
            this.tlp_Client.Controls.Add(this.theProgressBar, 0, 1);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tlp_Client.RowCount = 2;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(584, 262);
            this.tlp_Client.TabIndex = 3;
            // 
            // grid_Monitor
            // 
            this.grid_Monitor.Name = "grid_Monitor";
            this.grid_Monitor.ColumnsCount = 5;
            this.grid_Monitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Monitor.EnableSort = false;
            this.grid_Monitor.Location = new System.Drawing.Point(183, 3);
            this.grid_Monitor.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.grid_Monitor.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Monitor.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.grid_Monitor.Size = new System.Drawing.Size(398, 221);
            this.grid_Monitor.TabIndex = 3;
            this.grid_Monitor.TabStop = true;
            this.grid_Monitor.ToolTipText = "";
            // 
            // panel_Operation
            // 
            this.panel_Operation.Name = "panel_Operation";
            this.panel_Operation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Operation.Controls.Add(this.button_StartMonitor);
            this.panel_Operation.Controls.Add(this.button_StopMonitor);
            this.panel_Operation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Operation.Location = new System.Drawing.Point(3, 3);
            this.panel_Operation.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.panel_Operation.Size = new System.Drawing.Size(174, 221);
            this.panel_Operation.TabIndex = 4;
            // 
            // button_StartMonitor
            // 
            this.button_StartMonitor.Name = "button_StartMonitor";
            this.button_StartMonitor.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_StartMonitor.Location = new System.Drawing.Point(14, 20);
            this.button_StartMonitor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_StartMonitor.Size = new System.Drawing.Size(140, 29);
            this.button_StartMonitor.TabIndex = 0;
            this.button_StartMonitor.Text = "启动监视";
            this.button_StartMonitor.UseVisualStyleBackColor = true;
            this.button_StartMonitor.Click += new System.EventHandler(this.button_StartMonitor_Click);
            // 
            // button_StopMonitor
            // 
            this.button_StopMonitor.Name = "button_StopMonitor";
            this.button_StopMonitor.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_StopMonitor.Location = new System.Drawing.Point(14, 59);
            this.button_StopMonitor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_StopMonitor.Size = new System.Drawing.Size(140, 29);
            this.button_StopMonitor.TabIndex = 1;
            this.button_StopMonitor.Text = "停止监视";
            this.button_StopMonitor.UseVisualStyleBackColor = true;
            this.button_StopMonitor.Click += new System.EventHandler(this.button_StopMonitor_Click);
            // 
            // theProgressBar
            // 
            this.theProgressBar.Name = "theProgressBar";
            this.theProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.tlp_Client.SetColumnSpan(this.theProgressBar, 2);
            this.theProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theProgressBar.Location = new System.Drawing.Point(3, 229);
            this.theProgressBar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.theProgressBar.Size = new System.Drawing.Size(578, 33);
            this.theProgressBar.TabIndex = 5;
            // 
            // ParamMonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 262);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "ParamMonitorForm";
            this.Text = "ParamMonitorForm";
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.panel_Operation.ResumeLayout(false);
            this.panel_Operation.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private ServoLib.UI.Grid.ParamMonitorGrid grid_Monitor;
        private System.Windows.Forms.Panel panel_Operation;
        private System.Windows.Forms.Button button_StartMonitor;
        private System.Windows.Forms.Button button_StopMonitor;
        private ProgressPane theProgressBar;
    }
}

