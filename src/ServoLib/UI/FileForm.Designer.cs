namespace ServoLib.UI
{
    partial class FileForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.Label label_Folder;
        private System.Windows.Forms.TextBox textBox_Folder;
        private System.Windows.Forms.Button button_UpLevelFolder;
        private System.Windows.Forms.ListView listView_Files;
        private System.Windows.Forms.ColumnHeader columnHeader_Name;
        private System.Windows.Forms.ColumnHeader columnHeader_Time;
        private System.Windows.Forms.Label label_FileName;
        private System.Windows.Forms.TextBox textBox_FileName;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label_FileType;
        private System.Windows.Forms.ComboBox comboBox_FileType;
        private System.Windows.Forms.Button button_Cancel;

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
            this.label_Folder = new System.Windows.Forms.Label();
            this.textBox_Folder = new System.Windows.Forms.TextBox();
            this.button_UpLevelFolder = new System.Windows.Forms.Button();
            this.listView_Files = new System.Windows.Forms.ListView();
            this.columnHeader_Name = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Time = new System.Windows.Forms.ColumnHeader();
            this.label_FileName = new System.Windows.Forms.Label();
            this.textBox_FileName = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_FileType = new System.Windows.Forms.Label();
            this.comboBox_FileType = new System.Windows.Forms.ComboBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.tlp_Client.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 3;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlp_Client.Controls.Add(this.label_Folder, 0, 0);
            this.tlp_Client.Controls.Add(this.textBox_Folder, 1, 0);
            this.tlp_Client.Controls.Add(this.button_UpLevelFolder, 2, 0);
            this.tlp_Client.Controls.Add(this.listView_Files, 0, 1);
            this.tlp_Client.Controls.Add(this.label_FileName, 0, 2);
            this.tlp_Client.Controls.Add(this.textBox_FileName, 1, 2);
            this.tlp_Client.Controls.Add(this.button_OK, 2, 2);
            this.tlp_Client.Controls.Add(this.label_FileType, 0, 3);
            this.tlp_Client.Controls.Add(this.comboBox_FileType, 1, 3);
            this.tlp_Client.Controls.Add(this.button_Cancel, 2, 3);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.Padding = new System.Windows.Forms.Padding(6);
            this.tlp_Client.RowCount = 4;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Client.Size = new System.Drawing.Size(624, 401);
            this.tlp_Client.TabIndex = 0;
            // 
            // label_Folder
            // 
            this.label_Folder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Folder.Location = new System.Drawing.Point(9, 6);
            this.label_Folder.Name = "label_Folder";
            this.label_Folder.Size = new System.Drawing.Size(84, 32);
            this.label_Folder.TabIndex = 0;
            this.label_Folder.Text = "文件夹";
            this.label_Folder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Folder
            // 
            this.textBox_Folder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Folder.Location = new System.Drawing.Point(99, 9);
            this.textBox_Folder.Name = "textBox_Folder";
            this.textBox_Folder.Size = new System.Drawing.Size(400, 23);
            this.textBox_Folder.TabIndex = 1;
            this.textBox_Folder.ReadOnly = true;
            // 
            // button_UpLevelFolder
            // 
            this.button_UpLevelFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_UpLevelFolder.Location = new System.Drawing.Point(505, 9);
            this.button_UpLevelFolder.Name = "button_UpLevelFolder";
            this.button_UpLevelFolder.Size = new System.Drawing.Size(104, 26);
            this.button_UpLevelFolder.TabIndex = 2;
            this.button_UpLevelFolder.Text = "上一级";
            this.button_UpLevelFolder.UseVisualStyleBackColor = true;
            this.button_UpLevelFolder.Click += new System.EventHandler(this.button_UpLevelFolder_Click);
            // 
            // listView_Files
            // 
            this.listView_Files.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_Name,
            this.columnHeader_Time});
            this.tlp_Client.SetColumnSpan(this.listView_Files, 3);
            this.listView_Files.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_Files.FullRowSelect = true;
            this.listView_Files.HideSelection = false;
            this.listView_Files.Location = new System.Drawing.Point(9, 41);
            this.listView_Files.MultiSelect = false;
            this.listView_Files.Name = "listView_Files";
            this.listView_Files.Size = new System.Drawing.Size(606, 287);
            this.listView_Files.TabIndex = 3;
            this.listView_Files.UseCompatibleStateImageBehavior = false;
            this.listView_Files.View = System.Windows.Forms.View.Details;
            this.listView_Files.SelectedIndexChanged += new System.EventHandler(this.listView_Files_SelectedIndexChanged);
            this.listView_Files.DoubleClick += new System.EventHandler(this.listView_Files_DoubleClick);
            // 
            // columnHeader_Name
            // 
            this.columnHeader_Name.Text = "文件名";
            this.columnHeader_Name.Width = 420;
            // 
            // columnHeader_Time
            // 
            this.columnHeader_Time.Text = "";
            this.columnHeader_Time.Width = 150;
            // 
            // label_FileName
            // 
            this.label_FileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_FileName.Location = new System.Drawing.Point(9, 331);
            this.label_FileName.Name = "label_FileName";
            this.label_FileName.Size = new System.Drawing.Size(84, 32);
            this.label_FileName.TabIndex = 4;
            this.label_FileName.Text = "文件名";
            this.label_FileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_FileName
            // 
            this.textBox_FileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_FileName.Location = new System.Drawing.Point(99, 334);
            this.textBox_FileName.Name = "textBox_FileName";
            this.textBox_FileName.Size = new System.Drawing.Size(400, 23);
            this.textBox_FileName.TabIndex = 5;
            // 
            // button_OK
            // 
            this.button_OK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_OK.Location = new System.Drawing.Point(505, 334);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(104, 26);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // label_FileType
            // 
            this.label_FileType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_FileType.Location = new System.Drawing.Point(9, 363);
            this.label_FileType.Name = "label_FileType";
            this.label_FileType.Size = new System.Drawing.Size(84, 32);
            this.label_FileType.TabIndex = 7;
            this.label_FileType.Text = "类型";
            this.label_FileType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_FileType
            // 
            this.comboBox_FileType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_FileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FileType.Location = new System.Drawing.Point(99, 366);
            this.comboBox_FileType.Name = "comboBox_FileType";
            this.comboBox_FileType.Size = new System.Drawing.Size(400, 25);
            this.comboBox_FileType.TabIndex = 8;
            this.comboBox_FileType.SelectedIndexChanged += new System.EventHandler(this.comboBox_FileType_SelectedIndexChanged);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Cancel.Location = new System.Drawing.Point(505, 366);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(104, 26);
            this.button_Cancel.TabIndex = 9;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // FileForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(624, 401);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinimizeBox = false;
            this.Name = "FileForm";
            this.ShowInTaskbar = false;
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
