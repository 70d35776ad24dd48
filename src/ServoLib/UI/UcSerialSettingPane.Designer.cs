namespace ServoLib.UI
{
    partial class UcSerialSettingPane
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.GroupBox groupBox_Settings;
        private System.Windows.Forms.TableLayoutPanel tlp_Settings;
        private System.Windows.Forms.Label label_PortName;
        private System.Windows.Forms.ComboBox comboBox_PortName;
        private System.Windows.Forms.Label label_Baudrate;
        private System.Windows.Forms.ComboBox comboBox_Baudrate;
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
            this.label_PortName = new System.Windows.Forms.Label();
            this.comboBox_PortName = new System.Windows.Forms.ComboBox();
            this.label_Baudrate = new System.Windows.Forms.Label();
            this.comboBox_Baudrate = new System.Windows.Forms.ComboBox();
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
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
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
            this.groupBox_Settings.Size = new System.Drawing.Size(552, 134);
            this.groupBox_Settings.TabIndex = 0;
            this.groupBox_Settings.TabStop = false;
            // 
            // tlp_Settings
            // 
            this.tlp_Settings.ColumnCount = 2;
            this.tlp_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlp_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Settings.Controls.Add(this.label_PortName, 0, 0);
            this.tlp_Settings.Controls.Add(this.comboBox_PortName, 1, 0);
            this.tlp_Settings.Controls.Add(this.label_Baudrate, 0, 1);
            this.tlp_Settings.Controls.Add(this.comboBox_Baudrate, 1, 1);
            this.tlp_Settings.Controls.Add(this.label_Timeout, 0, 2);
            this.tlp_Settings.Controls.Add(this.textBox_Timeout, 1, 2);
            this.tlp_Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Settings.Location = new System.Drawing.Point(3, 19);
            this.tlp_Settings.Name = "tlp_Settings";
            this.tlp_Settings.RowCount = 3;
            this.tlp_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Settings.Size = new System.Drawing.Size(546, 112);
            this.tlp_Settings.TabIndex = 0;
            // 
            // label_PortName
            // 
            this.label_PortName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_PortName.Location = new System.Drawing.Point(3, 3);
            this.label_PortName.Name = "label_PortName";
            this.label_PortName.Size = new System.Drawing.Size(174, 26);
            this.label_PortName.TabIndex = 0;
            this.label_PortName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_PortName
            // 
            this.comboBox_PortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PortName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_PortName.Location = new System.Drawing.Point(183, 3);
            this.comboBox_PortName.Name = "comboBox_PortName";
            this.comboBox_PortName.Size = new System.Drawing.Size(346, 26);
            this.comboBox_PortName.TabIndex = 1;
            // 
            // label_Baudrate
            // 
            this.label_Baudrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Baudrate.Location = new System.Drawing.Point(3, 35);
            this.label_Baudrate.Name = "label_Baudrate";
            this.label_Baudrate.Size = new System.Drawing.Size(174, 26);
            this.label_Baudrate.TabIndex = 2;
            this.label_Baudrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Baudrate
            // 
            this.comboBox_Baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Baudrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_Baudrate.Location = new System.Drawing.Point(183, 35);
            this.comboBox_Baudrate.Name = "comboBox_Baudrate";
            this.comboBox_Baudrate.Size = new System.Drawing.Size(346, 26);
            this.comboBox_Baudrate.TabIndex = 3;
            // 
            // label_Timeout
            // 
            this.label_Timeout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Timeout.Location = new System.Drawing.Point(3, 67);
            this.label_Timeout.Name = "label_Timeout";
            this.label_Timeout.Size = new System.Drawing.Size(174, 26);
            this.label_Timeout.TabIndex = 4;
            this.label_Timeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Timeout
            // 
            this.textBox_Timeout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Timeout.Location = new System.Drawing.Point(183, 67);
            this.textBox_Timeout.Name = "textBox_Timeout";
            this.textBox_Timeout.Size = new System.Drawing.Size(346, 26);
            this.textBox_Timeout.TabIndex = 5;
            // 
            // textBox_OutputInfo
            // 
            this.textBox_OutputInfo.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_OutputInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_OutputInfo.Location = new System.Drawing.Point(3, 143);
            this.textBox_OutputInfo.Multiline = true;
            this.textBox_OutputInfo.Name = "textBox_OutputInfo";
            this.textBox_OutputInfo.ReadOnly = true;
            this.textBox_OutputInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_OutputInfo.Size = new System.Drawing.Size(552, 145);
            this.textBox_OutputInfo.TabIndex = 1;
            // 
            // UcSerialSettingPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp_Client);
            this.Name = "UcSerialSettingPane";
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
