namespace ServoLib.UI
{
    partial class AlarmMonitorForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.Panel panel_Operation;
        private System.Windows.Forms.Button button_ClearHistory;
        private System.Windows.Forms.Button button_ConfirmAlarm;
        private System.Windows.Forms.Button button_StartMonitor;
        private System.Windows.Forms.Button button_StopMonitor;
        private ProgressPane theProgressBar;
        private System.Windows.Forms.SplitContainer splitContainer_Alarm;
        private SourceGrid.Grid grid_Monitor;
        private System.Windows.Forms.RichTextBox richTextBox_AlarmInfo;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Operation = new System.Windows.Forms.Panel();
            this.button_ClearHistory = new System.Windows.Forms.Button();
            this.button_ConfirmAlarm = new System.Windows.Forms.Button();
            this.button_StartMonitor = new System.Windows.Forms.Button();
            this.button_StopMonitor = new System.Windows.Forms.Button();
            this.theProgressBar = new ProgressPane();
            this.splitContainer_Alarm = new System.Windows.Forms.SplitContainer();
            this.grid_Monitor = new SourceGrid.Grid();
            this.richTextBox_AlarmInfo = new System.Windows.Forms.RichTextBox();
            this.tlp_Client.SuspendLayout();
            this.panel_Operation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Alarm)).BeginInit();
            this.splitContainer_Alarm.Panel1.SuspendLayout();
            this.splitContainer_Alarm.Panel2.SuspendLayout();
            this.splitContainer_Alarm.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.panel_Operation, 0, 0);
            this.tlp_Client.Controls.Add(this.theProgressBar, 0, 1);
            this.tlp_Client.Controls.Add(this.splitContainer_Alarm, 1, 0);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 2;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(784, 561);
            this.tlp_Client.TabIndex = 3;
            // 
            // panel_Operation
            // 
            this.panel_Operation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Operation.Controls.Add(this.button_ClearHistory);
            this.panel_Operation.Controls.Add(this.button_ConfirmAlarm);
            this.panel_Operation.Controls.Add(this.button_StartMonitor);
            this.panel_Operation.Controls.Add(this.button_StopMonitor);
            this.panel_Operation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Operation.Location = new System.Drawing.Point(3, 3);
            this.panel_Operation.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.panel_Operation.Name = "panel_Operation";
            this.panel_Operation.Size = new System.Drawing.Size(174, 520);
            this.panel_Operation.TabIndex = 4;
            // 
            // button_ClearHistory
            // 
            this.button_ClearHistory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_ClearHistory.Location = new System.Drawing.Point(14, 160);
            this.button_ClearHistory.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_ClearHistory.Name = "button_ClearHistory";
            this.button_ClearHistory.Size = new System.Drawing.Size(140, 29);
            this.button_ClearHistory.TabIndex = 4;
            this.button_ClearHistory.Text = "清除报警历史";
            this.button_ClearHistory.UseVisualStyleBackColor = true;
            this.button_ClearHistory.Click += new System.EventHandler(this.button_ClearHistory_Click);
            // 
            // button_ConfirmAlarm
            // 
            this.button_ConfirmAlarm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_ConfirmAlarm.Location = new System.Drawing.Point(14, 120);
            this.button_ConfirmAlarm.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_ConfirmAlarm.Name = "button_ConfirmAlarm";
            this.button_ConfirmAlarm.Size = new System.Drawing.Size(140, 29);
            this.button_ConfirmAlarm.TabIndex = 2;
            this.button_ConfirmAlarm.Text = "确认当前报警";
            this.button_ConfirmAlarm.UseVisualStyleBackColor = true;
            this.button_ConfirmAlarm.Click += new System.EventHandler(this.button_ConfirmAlarm_Click);
            // 
            // button_StartMonitor
            // 
            this.button_StartMonitor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_StartMonitor.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.button_StopMonitor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_StopMonitor.Location = new System.Drawing.Point(14, 60);
            this.button_StopMonitor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
            this.theProgressBar.Location = new System.Drawing.Point(3, 528);
            this.theProgressBar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.theProgressBar.Name = "theProgressBar";
            this.theProgressBar.Size = new System.Drawing.Size(778, 33);
            this.theProgressBar.TabIndex = 5;
            // 
            // splitContainer_Alarm
            // 
            this.splitContainer_Alarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Alarm.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer_Alarm.Location = new System.Drawing.Point(183, 3);
            this.splitContainer_Alarm.Name = "splitContainer_Alarm";
            this.splitContainer_Alarm.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Alarm.Panel1
            // 
            this.splitContainer_Alarm.Panel1.Controls.Add(this.grid_Monitor);
            // 
            // splitContainer_Alarm.Panel2
            // 
            this.splitContainer_Alarm.Panel2.Controls.Add(this.richTextBox_AlarmInfo);
            this.splitContainer_Alarm.Size = new System.Drawing.Size(598, 519);
            this.splitContainer_Alarm.SplitterDistance = 300;
            this.splitContainer_Alarm.TabIndex = 6;
            // 
            // grid_Monitor
            // 
            this.grid_Monitor.ColumnsCount = 6;
            this.grid_Monitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Monitor.EnableSort = false;
            this.grid_Monitor.Location = new System.Drawing.Point(0, 0);
            this.grid_Monitor.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.grid_Monitor.Name = "grid_Monitor";
            this.grid_Monitor.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Monitor.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_Monitor.Size = new System.Drawing.Size(598, 300);
            this.grid_Monitor.TabIndex = 3;
            this.grid_Monitor.TabStop = true;
            this.grid_Monitor.ToolTipText = "";
            // 
            // richTextBox_AlarmInfo
            // 
            this.richTextBox_AlarmInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_AlarmInfo.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_AlarmInfo.Name = "richTextBox_AlarmInfo";
            this.richTextBox_AlarmInfo.ReadOnly = true;
            this.richTextBox_AlarmInfo.Size = new System.Drawing.Size(598, 215);
            this.richTextBox_AlarmInfo.TabIndex = 0;
            this.richTextBox_AlarmInfo.Text = "";
            // 
            // AlarmMonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "AlarmMonitorForm";
            this.Text = "AlarmMonitorForm";
            this.tlp_Client.ResumeLayout(false);
            this.panel_Operation.ResumeLayout(false);
            this.splitContainer_Alarm.Panel1.ResumeLayout(false);
            this.splitContainer_Alarm.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Alarm)).EndInit();
            this.splitContainer_Alarm.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
