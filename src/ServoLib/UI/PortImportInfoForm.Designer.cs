namespace ServoLib.UI
{
    partial class PortImportInfoForm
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
            this.label_CompareResult = new System.Windows.Forms.Label();
            this.label_RightDeviceInfo = new System.Windows.Forms.Label();
            this.grid_Left = new SourceGrid.Grid();
            this.grid_Right = new SourceGrid.Grid();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.label_Exit = new System.Windows.Forms.Label();
            this.label_ContinueToImport = new System.Windows.Forms.Label();
            this.button_Exit = new System.Windows.Forms.Button();
            this.button_ContinueToImport = new System.Windows.Forms.Button();
            this.label_LeftCaption = new System.Windows.Forms.Label();
            this.label_RightCaption = new System.Windows.Forms.Label();
            this.label_LeftDeviceInfo = new System.Windows.Forms.Label();
            this.tlp_Client.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Client.Controls.Add(this.label_CompareResult, 0, 3);
            this.tlp_Client.Controls.Add(this.label_RightDeviceInfo, 1, 1);
            this.tlp_Client.Controls.Add(this.grid_Left, 0, 2);
            this.tlp_Client.Controls.Add(this.grid_Right, 1, 2);
            this.tlp_Client.Controls.Add(this.panel_Bottom, 0, 4);
            this.tlp_Client.Controls.Add(this.label_LeftCaption, 0, 0);
            this.tlp_Client.Controls.Add(this.label_RightCaption, 1, 0);
            this.tlp_Client.Controls.Add(this.label_LeftDeviceInfo, 0, 1);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 5;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_Client.Size = new System.Drawing.Size(982, 562);
            this.tlp_Client.TabIndex = 1;
            // 
            // label_CompareResult
            // 
            this.label_CompareResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlp_Client.SetColumnSpan(this.label_CompareResult, 2);
            this.label_CompareResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CompareResult.Font = new System.Drawing.Font("Microsoft YaHei", 10.8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CompareResult.Location = new System.Drawing.Point(3, 397);
            this.label_CompareResult.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.label_CompareResult.Name = "label_CompareResult";
            this.label_CompareResult.Size = new System.Drawing.Size(976, 44);
            this.label_CompareResult.TabIndex = 4;
            this.label_CompareResult.Text = "此处显示比较结果：机型是否一致，端子配置是否一致";
            this.label_CompareResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RightDeviceInfo
            // 
            this.label_RightDeviceInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_RightDeviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_RightDeviceInfo.Font = new System.Drawing.Font("Microsoft YaHei", 10.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RightDeviceInfo.Location = new System.Drawing.Point(494, 36);
            this.label_RightDeviceInfo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.label_RightDeviceInfo.Name = "label_RightDeviceInfo";
            this.label_RightDeviceInfo.Size = new System.Drawing.Size(485, 47);
            this.label_RightDeviceInfo.TabIndex = 10;
            this.label_RightDeviceInfo.Text = "导入数据的机型信息...";
            this.label_RightDeviceInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grid_Left
            // 
            this.grid_Left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid_Left.ColumnsCount = 6;
            this.grid_Left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Left.EnableSort = false;
            this.grid_Left.Location = new System.Drawing.Point(3, 84);
            this.grid_Left.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grid_Left.Name = "grid_Left";
            this.grid_Left.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Left.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Left.Size = new System.Drawing.Size(485, 307);
            this.grid_Left.TabIndex = 4;
            this.grid_Left.TabStop = true;
            this.grid_Left.ToolTipText = "";
            // 
            // grid_Right
            // 
            this.grid_Right.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid_Right.ColumnsCount = 6;
            this.grid_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Right.EnableSort = false;
            this.grid_Right.Location = new System.Drawing.Point(494, 84);
            this.grid_Right.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grid_Right.Name = "grid_Right";
            this.grid_Right.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Right.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Right.Size = new System.Drawing.Size(485, 307);
            this.grid_Right.TabIndex = 5;
            this.grid_Right.TabStop = true;
            this.grid_Right.ToolTipText = "";
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlp_Client.SetColumnSpan(this.panel_Bottom, 2);
            this.panel_Bottom.Controls.Add(this.label_Exit);
            this.panel_Bottom.Controls.Add(this.label_ContinueToImport);
            this.panel_Bottom.Controls.Add(this.button_Exit);
            this.panel_Bottom.Controls.Add(this.button_ContinueToImport);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Bottom.Location = new System.Drawing.Point(3, 442);
            this.panel_Bottom.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(976, 115);
            this.panel_Bottom.TabIndex = 6;
            // 
            // label_Exit
            // 
            this.label_Exit.AutoSize = true;
            this.label_Exit.Font = new System.Drawing.Font("Microsoft YaHei", 10.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Exit.Location = new System.Drawing.Point(233, 66);
            this.label_Exit.Name = "label_Exit";
            this.label_Exit.Size = new System.Drawing.Size(55, 20);
            this.label_Exit.TabIndex = 4;
            this.label_Exit.Text = "退出 ...";
            this.label_Exit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ContinueToImport
            // 
            this.label_ContinueToImport.AutoSize = true;
            this.label_ContinueToImport.Font = new System.Drawing.Font("Microsoft YaHei", 10.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ContinueToImport.Location = new System.Drawing.Point(233, 29);
            this.label_ContinueToImport.Name = "label_ContinueToImport";
            this.label_ContinueToImport.Size = new System.Drawing.Size(369, 20);
            this.label_ContinueToImport.TabIndex = 3;
            this.label_ContinueToImport.Text = "忽略差异，根据工程机型的端子定义导入端子配置数据";
            this.label_ContinueToImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_Exit
            // 
            this.button_Exit.Font = new System.Drawing.Font("Microsoft YaHei", 10.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Exit.Location = new System.Drawing.Point(21, 61);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(200, 32);
            this.button_Exit.TabIndex = 1;
            this.button_Exit.Text = "退出";
            this.button_Exit.UseVisualStyleBackColor = true;
            this.button_Exit.Click += new System.EventHandler(this.button_Exit_Click);
            // 
            // button_ContinueToImport
            // 
            this.button_ContinueToImport.Font = new System.Drawing.Font("Microsoft YaHei", 10.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ContinueToImport.Location = new System.Drawing.Point(21, 22);
            this.button_ContinueToImport.Name = "button_ContinueToImport";
            this.button_ContinueToImport.Size = new System.Drawing.Size(200, 32);
            this.button_ContinueToImport.TabIndex = 0;
            this.button_ContinueToImport.Text = "继续导入";
            this.button_ContinueToImport.UseVisualStyleBackColor = true;
            this.button_ContinueToImport.Click += new System.EventHandler(this.button_ContinueToImport_Click);
            // 
            // label_LeftCaption
            // 
            this.label_LeftCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_LeftCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_LeftCaption.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LeftCaption.Location = new System.Drawing.Point(3, 3);
            this.label_LeftCaption.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.label_LeftCaption.Name = "label_LeftCaption";
            this.label_LeftCaption.Size = new System.Drawing.Size(485, 32);
            this.label_LeftCaption.TabIndex = 7;
            this.label_LeftCaption.Text = "< 工程中端子配置 >";
            this.label_LeftCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RightCaption
            // 
            this.label_RightCaption.AutoSize = true;
            this.label_RightCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_RightCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_RightCaption.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RightCaption.Location = new System.Drawing.Point(494, 3);
            this.label_RightCaption.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.label_RightCaption.Name = "label_RightCaption";
            this.label_RightCaption.Size = new System.Drawing.Size(485, 32);
            this.label_RightCaption.TabIndex = 8;
            this.label_RightCaption.Text = "< 文件中端子配置 >";
            this.label_RightCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LeftDeviceInfo
            // 
            this.label_LeftDeviceInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_LeftDeviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_LeftDeviceInfo.Font = new System.Drawing.Font("Microsoft YaHei", 10.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LeftDeviceInfo.Location = new System.Drawing.Point(3, 36);
            this.label_LeftDeviceInfo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.label_LeftDeviceInfo.Name = "label_LeftDeviceInfo";
            this.label_LeftDeviceInfo.Size = new System.Drawing.Size(485, 47);
            this.label_LeftDeviceInfo.TabIndex = 9;
            this.label_LeftDeviceInfo.Text = "工程配置的机型信息...";
            this.label_LeftDeviceInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PortImportInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 562);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "PortImportInfoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "导入端子配置：验证、比较、导入预览";
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.Label label_CompareResult;
        private System.Windows.Forms.Label label_RightDeviceInfo;
        private SourceGrid.Grid grid_Left;
        private SourceGrid.Grid grid_Right;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.Label label_Exit;
        private System.Windows.Forms.Label label_ContinueToImport;
        private System.Windows.Forms.Button button_Exit;
        private System.Windows.Forms.Button button_ContinueToImport;
        private System.Windows.Forms.Label label_LeftCaption;
        private System.Windows.Forms.Label label_RightCaption;
        private System.Windows.Forms.Label label_LeftDeviceInfo;
    }
}
