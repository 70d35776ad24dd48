namespace ServoLib.UI
{
    partial class BackupRestoreForm
    {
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
            this.label_Message = new System.Windows.Forms.Label();
            this.grid_Params = new SourceGrid.Grid();
            this.panel_Operation = new System.Windows.Forms.Panel();
            this.button_SyncToPC = new System.Windows.Forms.Button();
            this.button_Compare = new System.Windows.Forms.Button();
            this.button_SyncToDevice = new System.Windows.Forms.Button();
            this.tlp_Client.SuspendLayout();
            this.panel_Operation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.label_Message, 0, 1);
            this.tlp_Client.Controls.Add(this.grid_Params, 1, 0);
            this.tlp_Client.Controls.Add(this.panel_Operation, 0, 0);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 2;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(942, 587);
            this.tlp_Client.TabIndex = 3;
            // 
            // label_Message
            // 
            this.label_Message.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Message.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlp_Client.SetColumnSpan(this.label_Message, 2);
            this.label_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Message.Font = new System.Drawing.Font("Microsoft YaHei Light", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Message.Location = new System.Drawing.Point(3, 554);
            this.label_Message.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.label_Message.Name = "label_Message";
            this.label_Message.Padding = new System.Windows.Forms.Padding(3);
            this.label_Message.Size = new System.Drawing.Size(936, 32);
            this.label_Message.TabIndex = 1;
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grid_Params
            // 
            this.grid_Params.ColumnsCount = 6;
            this.grid_Params.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Params.EnableSort = false;
            this.grid_Params.Location = new System.Drawing.Point(183, 3);
            this.grid_Params.Name = "grid_Params";
            this.grid_Params.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Params.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Params.Size = new System.Drawing.Size(756, 545);
            this.grid_Params.TabIndex = 3;
            this.grid_Params.TabStop = true;
            this.grid_Params.ToolTipText = "";
            // 
            // panel_Operation
            // 
            this.panel_Operation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Operation.Controls.Add(this.button_SyncToPC);
            this.panel_Operation.Controls.Add(this.button_Compare);
            this.panel_Operation.Controls.Add(this.button_SyncToDevice);
            this.panel_Operation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Operation.Location = new System.Drawing.Point(3, 3);
            this.panel_Operation.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.panel_Operation.Name = "panel_Operation";
            this.panel_Operation.Size = new System.Drawing.Size(174, 546);
            this.panel_Operation.TabIndex = 4;
            // 
            // button_SyncToPC
            // 
            this.button_SyncToPC.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SyncToPC.Location = new System.Drawing.Point(14, 100);
            this.button_SyncToPC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_SyncToPC.Name = "button_SyncToPC";
            this.button_SyncToPC.Size = new System.Drawing.Size(140, 29);
            this.button_SyncToPC.TabIndex = 2;
            this.button_SyncToPC.Text = "伺服同步到电脑";
            this.button_SyncToPC.UseVisualStyleBackColor = true;
            // 
            // button_Compare
            // 
            this.button_Compare.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Compare.Location = new System.Drawing.Point(14, 20);
            this.button_Compare.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_Compare.Name = "button_Compare";
            this.button_Compare.Size = new System.Drawing.Size(140, 29);
            this.button_Compare.TabIndex = 0;
            this.button_Compare.Text = "比较参数";
            this.button_Compare.UseVisualStyleBackColor = true;
            // 
            // button_SyncToDevice
            // 
            this.button_SyncToDevice.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SyncToDevice.Location = new System.Drawing.Point(14, 60);
            this.button_SyncToDevice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_SyncToDevice.Name = "button_SyncToDevice";
            this.button_SyncToDevice.Size = new System.Drawing.Size(140, 29);
            this.button_SyncToDevice.TabIndex = 1;
            this.button_SyncToDevice.Text = "电脑同步到伺服";
            this.button_SyncToDevice.UseVisualStyleBackColor = true;
            // 
            // BackupRestoreForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 587);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "BackupRestoreForm";
            this.Text = "BackupRestoreForm";
            this.tlp_Client.ResumeLayout(false);
            this.panel_Operation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.Label label_Message;
        private SourceGrid.Grid grid_Params;
        private System.Windows.Forms.Panel panel_Operation;
        private System.Windows.Forms.Button button_Compare;
        private System.Windows.Forms.Button button_SyncToDevice;
        private System.Windows.Forms.Button button_SyncToPC;
    }
}
