namespace ServoLib.UI.Scope
{
    partial class UcScopeChannelsPane
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.grid_Channels = new SourceGrid.Grid();
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_Client.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid_Channels
            // 
            this.tlp_Client.SetColumnSpan(this.grid_Channels, 3);
            this.grid_Channels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Channels.EnableSort = false;
            this.grid_Channels.Location = new System.Drawing.Point(3, 3);
            this.grid_Channels.Name = "grid_Channels";
            this.grid_Channels.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Channels.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Channels.Size = new System.Drawing.Size(1158, 274);
            this.grid_Channels.TabIndex = 0;
            this.grid_Channels.TabStop = true;
            this.grid_Channels.ToolTipText = "";
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 3;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.grid_Channels, 0, 0);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 1;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_Client.Size = new System.Drawing.Size(1164, 280);
            this.tlp_Client.TabIndex = 1;
            // 
            // UcScopeChannelsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UcScopeChannelsPane";
            this.Size = new System.Drawing.Size(1164, 280);
            this.tlp_Client.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private SourceGrid.Grid grid_Channels;
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
    }
}
