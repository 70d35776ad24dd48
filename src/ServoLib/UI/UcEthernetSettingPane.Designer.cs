namespace ServoLib.UI
{
    partial class UcEthernetSettingPane
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.GroupBox groupBox_Settings;
        private System.Windows.Forms.TableLayoutPanel tlp_Settings;
        private System.Windows.Forms.Label label_NicName;
        private System.Windows.Forms.ComboBox comboBox_NicName;
        private System.Windows.Forms.Label label_RemoteIpAddress;
        private System.Windows.Forms.TextBox textBox_RemoteIpAddress;
        private System.Windows.Forms.Label label_RemotePortNo;
        private System.Windows.Forms.TextBox textBox_RemotePortNo;
        private System.Windows.Forms.Label label_Timeout;
        private System.Windows.Forms.TextBox textBox_Timeout;
        private System.Windows.Forms.TextBox textBox_OutputInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_Settings = new System.Windows.Forms.GroupBox();
            this.tlp_Settings = new System.Windows.Forms.TableLayoutPanel();
            this.label_NicName = new System.Windows.Forms.Label();
            this.comboBox_NicName = new System.Windows.Forms.ComboBox();
            this.label_RemoteIpAddress = new System.Windows.Forms.Label();
            this.textBox_RemoteIpAddress = new System.Windows.Forms.TextBox();
            this.label_RemotePortNo = new System.Windows.Forms.Label();
            this.textBox_RemotePortNo = new System.Windows.Forms.TextBox();
            this.label_Timeout = new System.Windows.Forms.Label();
            this.textBox_Timeout = new System.Windows.Forms.TextBox();
            this.textBox_OutputInfo = new System.Windows.Forms.TextBox();
            this.tlp_Client.SuspendLayout();
            this.groupBox_Settings.SuspendLayout();
            this.tlp_Settings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 1;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.groupBox_Settings, 0, 0);
            this.tlp_Client.Controls.Add(this.textBox_OutputInfo, 0, 1);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 2;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Size = new System.Drawing.Size(558, 291);
            this.tlp_Client.TabIndex = 0;
            // 
            // groupBox_Settings
            // 
            this.groupBox_Settings.Controls.Add(this.tlp_Settings);
            this.groupBox_Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Settings.Location = new System.Drawing.Point(3, 3);
            this.groupBox_Settings.Name = "groupBox_Settings";
            this.groupBox_Settings.Size = new System.Drawing.Size(552, 166);
            this.groupBox_Settings.TabIndex = 0;
            this.groupBox_Settings.TabStop = false;
            // 
            // tlp_Settings
            // 
            this.tlp_Settings.ColumnCount = 2;
            this.tlp_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlp_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Settings.Controls.Add(this.label_NicName, 0, 0);
            this.tlp_Settings.Controls.Add(this.comboBox_NicName, 1, 0);
            this.tlp_Settings.Controls.Add(this.label_RemoteIpAddress, 0, 1);
            this.tlp_Settings.Controls.Add(this.textBox_RemoteIpAddress, 1, 1);
            this.tlp_Settings.Controls.Add(this.label_RemotePortNo, 0, 2);
            this.tlp_Settings.Controls.Add(this.textBox_RemotePortNo, 1, 2);
            this.tlp_Settings.Controls.Add(this.label_Timeout, 0, 3);
            this.tlp_Settings.Controls.Add(this.textBox_Timeout, 1, 3);
            this.tlp_Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Settings.Location = new System.Drawing.Point(3, 19);
            this.tlp_Settings.Name = "tlp_Settings";
            this.tlp_Settings.RowCount = 4;
            this.tlp_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Settings.Size = new System.Drawing.Size(546, 144);
            this.tlp_Settings.TabIndex = 0;
            // 
            // label_NicName
            // 
            this.label_NicName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_NicName.Location = new System.Drawing.Point(3, 3);
            this.label_NicName.Name = "label_NicName";
            this.label_NicName.Size = new System.Drawing.Size(174, 26);
            this.label_NicName.TabIndex = 0;
            this.label_NicName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_NicName
            // 
            this.comboBox_NicName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NicName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_NicName.Location = new System.Drawing.Point(183, 3);
            this.comboBox_NicName.Name = "comboBox_NicName";
            this.comboBox_NicName.Size = new System.Drawing.Size(346, 26);
            this.comboBox_NicName.TabIndex = 1;
            // 
            // label_RemoteIpAddress
            // 
            this.label_RemoteIpAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_RemoteIpAddress.Location = new System.Drawing.Point(3, 35);
            this.label_RemoteIpAddress.Name = "label_RemoteIpAddress";
            this.label_RemoteIpAddress.Size = new System.Drawing.Size(174, 26);
            this.label_RemoteIpAddress.TabIndex = 2;
            this.label_RemoteIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_RemoteIpAddress
            // 
            this.textBox_RemoteIpAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_RemoteIpAddress.Location = new System.Drawing.Point(183, 35);
            this.textBox_RemoteIpAddress.Name = "textBox_RemoteIpAddress";
            this.textBox_RemoteIpAddress.Size = new System.Drawing.Size(346, 26);
            this.textBox_RemoteIpAddress.TabIndex = 3;
            // 
            // label_RemotePortNo
            // 
            this.label_RemotePortNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_RemotePortNo.Location = new System.Drawing.Point(3, 67);
            this.label_RemotePortNo.Name = "label_RemotePortNo";
            this.label_RemotePortNo.Size = new System.Drawing.Size(174, 26);
            this.label_RemotePortNo.TabIndex = 4;
            this.label_RemotePortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_RemotePortNo
            // 
            this.textBox_RemotePortNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_RemotePortNo.Location = new System.Drawing.Point(183, 67);
            this.textBox_RemotePortNo.Name = "textBox_RemotePortNo";
            this.textBox_RemotePortNo.Size = new System.Drawing.Size(346, 26);
            this.textBox_RemotePortNo.TabIndex = 5;
            // 
            // label_Timeout
            // 
            this.label_Timeout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Timeout.Location = new System.Drawing.Point(3, 99);
            this.label_Timeout.Name = "label_Timeout";
            this.label_Timeout.Size = new System.Drawing.Size(174, 26);
            this.label_Timeout.TabIndex = 6;
            this.label_Timeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Timeout
            // 
            this.textBox_Timeout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Timeout.Location = new System.Drawing.Point(183, 99);
            this.textBox_Timeout.Name = "textBox_Timeout";
            this.textBox_Timeout.Size = new System.Drawing.Size(346, 26);
            this.textBox_Timeout.TabIndex = 7;
            // 
            // textBox_OutputInfo
            // 
            this.textBox_OutputInfo.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_OutputInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_OutputInfo.Location = new System.Drawing.Point(3, 175);
            this.textBox_OutputInfo.Multiline = true;
            this.textBox_OutputInfo.Name = "textBox_OutputInfo";
            this.textBox_OutputInfo.ReadOnly = true;
            this.textBox_OutputInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_OutputInfo.Size = new System.Drawing.Size(552, 113);
            this.textBox_OutputInfo.TabIndex = 1;
            // 
            // UcEthernetSettingPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp_Client);
            this.Name = "UcEthernetSettingPane";
            this.Size = new System.Drawing.Size(558, 291);
            this.tlp_Settings.ResumeLayout(false);
            this.groupBox_Settings.ResumeLayout(false);
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
