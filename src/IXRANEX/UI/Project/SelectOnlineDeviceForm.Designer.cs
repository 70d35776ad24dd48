namespace IXRANEX.UI.Project
{
    partial class SelectOnlineDeviceForm
    {
        
        private System.ComponentModel.IContainer components = null;
        
        
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.Label label_TitleNote;
        private System.Windows.Forms.TableLayoutPanel tlp_Bottom;
        private System.Windows.Forms.Button button_Create;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_BottomNote;
        private SourceGrid.Grid grid_DriveInfo;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.label_TitleNote = new System.Windows.Forms.Label();
            this.tlp_Bottom = new System.Windows.Forms.TableLayoutPanel();
            this.button_Create = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_BottomNote = new System.Windows.Forms.Label();
            this.grid_DriveInfo = new SourceGrid.Grid();
            this.tlp_Client.SuspendLayout();
            this.tlp_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.BackColor = System.Drawing.Color.Transparent;
            this.tlp_Client.ColumnCount = 3;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_Client.Controls.Add(this.label_TitleNote, 1, 0);
            this.tlp_Client.Controls.Add(this.tlp_Bottom, 1, 3);
            this.tlp_Client.Controls.Add(this.label_BottomNote, 1, 2);
            this.tlp_Client.Controls.Add(this.grid_DriveInfo, 1, 1);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 5;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlp_Client.Size = new System.Drawing.Size(964, 261);
            this.tlp_Client.TabIndex = 0;
            // 
            // label_TitleNote
            // 
            this.label_TitleNote.AutoSize = true;
            this.label_TitleNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_TitleNote.Location = new System.Drawing.Point(13, 3);
            this.label_TitleNote.Margin = new System.Windows.Forms.Padding(3);
            this.label_TitleNote.Name = "label_TitleNote";
            this.label_TitleNote.Size = new System.Drawing.Size(938, 26);
            this.label_TitleNote.TabIndex = 1;
            this.label_TitleNote.Text = "请选择一个伺服创建工程";
            this.label_TitleNote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tlp_Bottom
            // 
            this.tlp_Bottom.ColumnCount = 3;
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlp_Bottom.Controls.Add(this.button_Create, 0, 0);
            this.tlp_Bottom.Controls.Add(this.button_Cancel, 2, 0);
            this.tlp_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Bottom.Location = new System.Drawing.Point(10, 214);
            this.tlp_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Bottom.Name = "tlp_Bottom";
            this.tlp_Bottom.RowCount = 1;
            this.tlp_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.Size = new System.Drawing.Size(944, 32);
            this.tlp_Bottom.TabIndex = 2;
            // 
            // button_Create
            // 
            this.button_Create.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Create.Location = new System.Drawing.Point(2, 1);
            this.button_Create.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.button_Create.Name = "button_Create";
            this.button_Create.Size = new System.Drawing.Size(157, 30);
            this.button_Create.TabIndex = 0;
            this.button_Create.Text = "创建工程";
            this.button_Create.UseVisualStyleBackColor = true;
            this.button_Create.Click += new System.EventHandler(this.button_Create_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Cancel.Location = new System.Drawing.Point(785, 1);
            this.button_Cancel.Margin = new System.Windows.Forms.Padding(1, 1, 2, 1);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(157, 30);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label_BottomNote
            // 
            this.label_BottomNote.AutoSize = true;
            this.label_BottomNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BottomNote.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BottomNote.Location = new System.Drawing.Point(13, 185);
            this.label_BottomNote.Margin = new System.Windows.Forms.Padding(3);
            this.label_BottomNote.Name = "label_BottomNote";
            this.label_BottomNote.Size = new System.Drawing.Size(938, 26);
            this.label_BottomNote.TabIndex = 4;
            this.label_BottomNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grid_DriveInfo
            // 
            this.grid_DriveInfo.BackColor = System.Drawing.Color.White;
            this.grid_DriveInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid_DriveInfo.ColumnsCount = 6;
            this.grid_DriveInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_DriveInfo.EnableSort = false;
            this.grid_DriveInfo.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grid_DriveInfo.Location = new System.Drawing.Point(13, 32);
            this.grid_DriveInfo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grid_DriveInfo.Name = "grid_DriveInfo";
            this.grid_DriveInfo.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_DriveInfo.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_DriveInfo.Size = new System.Drawing.Size(938, 147);
            this.grid_DriveInfo.TabIndex = 6;
            this.grid_DriveInfo.TabStop = true;
            this.grid_DriveInfo.ToolTipText = "";
            // 
            // SelectOnlineDeviceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 261);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "SelectOnlineDeviceForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "选择目标设备";
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.tlp_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
