namespace ServoLib.UI.DeviceInfo
{
    partial class DeviceInfoForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.TextBox textBox_Info;
        private System.Windows.Forms.Label label_Note;
        private System.Windows.Forms.TableLayoutPanel tlp_Bottom;
        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.Button button_SaveToFile;
        private System.Windows.Forms.Button button_Close;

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
            this.textBox_Info = new System.Windows.Forms.TextBox();
            this.label_Note = new System.Windows.Forms.Label();
            this.tlp_Bottom = new System.Windows.Forms.TableLayoutPanel();
            this.button_Read = new System.Windows.Forms.Button();
            this.button_SaveToFile = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.tlp_Client.SuspendLayout();
            this.tlp_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 1;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.textBox_Info, 0, 0);
            this.tlp_Client.Controls.Add(this.label_Note, 0, 1);
            this.tlp_Client.Controls.Add(this.tlp_Bottom, 0, 2);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.Padding = new System.Windows.Forms.Padding(10);
            this.tlp_Client.RowCount = 3;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(584, 461);
            this.tlp_Client.TabIndex = 0;
            // 
            // textBox_Info
            // 
            this.textBox_Info.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Info.Location = new System.Drawing.Point(13, 13);
            this.textBox_Info.Multiline = true;
            this.textBox_Info.Name = "textBox_Info";
            this.textBox_Info.ReadOnly = true;
            this.textBox_Info.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Info.Size = new System.Drawing.Size(558, 371);
            this.textBox_Info.TabIndex = 0;
            // 
            // label_Note
            // 
            this.label_Note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Note.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label_Note.Location = new System.Drawing.Point(13, 387);
            this.label_Note.Name = "label_Note";
            this.label_Note.Size = new System.Drawing.Size(558, 28);
            this.label_Note.TabIndex = 1;
            this.label_Note.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlp_Bottom
            // 
            this.tlp_Bottom.ColumnCount = 4;
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_Bottom.Controls.Add(this.button_Read, 0, 0);
            this.tlp_Bottom.Controls.Add(this.button_SaveToFile, 1, 0);
            this.tlp_Bottom.Controls.Add(this.button_Close, 3, 0);
            this.tlp_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Bottom.Location = new System.Drawing.Point(10, 415);
            this.tlp_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Bottom.Name = "tlp_Bottom";
            this.tlp_Bottom.RowCount = 1;
            this.tlp_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.Size = new System.Drawing.Size(564, 36);
            this.tlp_Bottom.TabIndex = 2;
            // 
            // button_Read
            // 
            this.button_Read.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Read.Location = new System.Drawing.Point(3, 3);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(144, 30);
            this.button_Read.TabIndex = 0;
            this.button_Read.Text = "读取";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // button_SaveToFile
            // 
            this.button_SaveToFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_SaveToFile.Enabled = false;
            this.button_SaveToFile.Location = new System.Drawing.Point(153, 3);
            this.button_SaveToFile.Name = "button_SaveToFile";
            this.button_SaveToFile.Size = new System.Drawing.Size(144, 30);
            this.button_SaveToFile.TabIndex = 1;
            this.button_SaveToFile.Text = "保存到文件";
            this.button_SaveToFile.UseVisualStyleBackColor = true;
            this.button_SaveToFile.Click += new System.EventHandler(this.button_SaveToFile_Click);
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Close.Location = new System.Drawing.Point(447, 3);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(114, 30);
            this.button_Close.TabIndex = 2;
            this.button_Close.Text = "关闭";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // DeviceInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinimizeBox = false;
            this.Name = "DeviceInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.tlp_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
