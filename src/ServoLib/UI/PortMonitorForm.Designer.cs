using System.Windows.Forms;

namespace ServoLib.UI
{
    partial class PortMonitorForm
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
        /// 设计器支持所需的方法 - 不要/
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.grid_Port = new SourceGrid.Grid();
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
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.grid_Port, 1, 0);
            this.tlp_Client.Controls.Add(this.panel_Operation, 0, 0);
            this.tlp_Client.Controls.Add(this.theProgressBar, 0, 1);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 2;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlp_Client.Size = new System.Drawing.Size(584, 262);
            this.tlp_Client.TabIndex = 1;
            // 
            // grid_Port
            // 
            this.grid_Port.ColumnsCount = 6;
            this.grid_Port.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Port.EnableSort = false;
            this.grid_Port.Location = new System.Drawing.Point(183, 3);
            this.grid_Port.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.grid_Port.Name = "grid_Port";
            this.grid_Port.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Port.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_Port.Size = new System.Drawing.Size(398, 221);
            this.grid_Port.TabIndex = 3;
            this.grid_Port.TabStop = true;
            this.grid_Port.ToolTipText = "";
            // 
            // panel_Operation
            // 
            this.panel_Operation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Operation.Controls.Add(this.button_StartMonitor);
            this.panel_Operation.Controls.Add(this.button_StopMonitor);
            this.panel_Operation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Operation.Location = new System.Drawing.Point(3, 3);
            this.panel_Operation.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.panel_Operation.Name = "panel_Operation";
            this.panel_Operation.Size = new System.Drawing.Size(174, 221);
            this.panel_Operation.TabIndex = 4;
            // 
            // button_StartMonitor
            // 
            this.button_StartMonitor.Location = new System.Drawing.Point(14, 20);
            this.button_StartMonitor.Name = "button_StartMonitor";
            this.button_StartMonitor.Size = new System.Drawing.Size(140, 29);
            this.button_StartMonitor.TabIndex = 0;
            this.button_StartMonitor.Text = "启动监视";
            this.button_StartMonitor.UseVisualStyleBackColor = true;
            this.button_StartMonitor.Click += new System.EventHandler(this.button_StartMonitor_Click);
            // 
            // button_StopMonitor
            // 
            this.button_StopMonitor.Enabled = false;
            this.button_StopMonitor.Location = new System.Drawing.Point(14, 60);
            this.button_StopMonitor.Name = "button_StopMonitor";
            this.button_StopMonitor.Size = new System.Drawing.Size(140, 29);
            this.button_StopMonitor.TabIndex = 1;
            this.button_StopMonitor.Text = "停止监视";
            this.button_StopMonitor.UseVisualStyleBackColor = true;
            this.button_StopMonitor.Click += new System.EventHandler(this.button_StopMonitor_Click);
            // 
            // theProgressBar
            // 
            this.theProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.tlp_Client.SetColumnSpan(this.theProgressBar, 2);
            this.theProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theProgressBar.Font = new System.Drawing.Font("Microsoft YaHei", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.theProgressBar.Location = new System.Drawing.Point(3, 229);
            this.theProgressBar.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.theProgressBar.Name = "theProgressBar";
            this.theProgressBar.Size = new System.Drawing.Size(578, 33);
            this.theProgressBar.TabIndex = 5;
            // 
            // PortMonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(584, 262);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "PortMonitorForm";
            this.Text = "PortMonitorForm";
            this.tlp_Client.ResumeLayout(false);
            this.panel_Operation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region >>>> 成员

        private TableLayoutPanel tlp_Client;

        private SourceGrid.Grid grid_Port;
        private System.Windows.Forms.Panel panel_Operation;
        private System.Windows.Forms.Button button_StartMonitor;
        private System.Windows.Forms.Button button_StopMonitor;
        private ProgressPane theProgressBar;

        #endregion
    }
}
