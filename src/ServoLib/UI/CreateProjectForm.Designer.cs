namespace ServoLib.UI
{
    partial class CreateProjectForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.TabControl tabControl_Mode;
        private System.Windows.Forms.TabPage tabPage_Offline;
        private System.Windows.Forms.TableLayoutPanel tlp_Offline;
        private System.Windows.Forms.Label label_Series;
        private System.Windows.Forms.ComboBox comboBox_Series;
        private System.Windows.Forms.Label label_Model;
        private System.Windows.Forms.ListBox listBox_Model;
        private System.Windows.Forms.Label label_Description;
        private System.Windows.Forms.TabPage tabPage_Online;
        private System.Windows.Forms.TableLayoutPanel tlp_Online;
        private System.Windows.Forms.FlowLayoutPanel flp_PortType;
        private System.Windows.Forms.RadioButton radioButton_SerialPort;
        private System.Windows.Forms.RadioButton radioButton_WifiToSerialPort;
        private System.Windows.Forms.Panel panel_Settings;
        private System.Windows.Forms.TableLayoutPanel tlp_Project;
        private System.Windows.Forms.Label label_ProjectName;
        private System.Windows.Forms.TextBox textBox_ProjectName;
        private System.Windows.Forms.Label label_SavePath;
        private System.Windows.Forms.TextBox textBox_SavePath;
        private System.Windows.Forms.Button button_Browse;
        private System.Windows.Forms.CheckBox checkBox_SaveAfterCreate;
        private System.Windows.Forms.Label label_Note;
        private System.Windows.Forms.TableLayoutPanel tlp_Bottom;
        private System.Windows.Forms.Button button_Create;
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
            this.tabControl_Mode = new System.Windows.Forms.TabControl();
            this.tabPage_Offline = new System.Windows.Forms.TabPage();
            this.tlp_Offline = new System.Windows.Forms.TableLayoutPanel();
            this.label_Series = new System.Windows.Forms.Label();
            this.comboBox_Series = new System.Windows.Forms.ComboBox();
            this.label_Model = new System.Windows.Forms.Label();
            this.listBox_Model = new System.Windows.Forms.ListBox();
            this.label_Description = new System.Windows.Forms.Label();
            this.tabPage_Online = new System.Windows.Forms.TabPage();
            this.tlp_Online = new System.Windows.Forms.TableLayoutPanel();
            this.flp_PortType = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_SerialPort = new System.Windows.Forms.RadioButton();
            this.radioButton_WifiToSerialPort = new System.Windows.Forms.RadioButton();
            this.panel_Settings = new System.Windows.Forms.Panel();
            this.tlp_Project = new System.Windows.Forms.TableLayoutPanel();
            this.label_ProjectName = new System.Windows.Forms.Label();
            this.textBox_ProjectName = new System.Windows.Forms.TextBox();
            this.label_SavePath = new System.Windows.Forms.Label();
            this.textBox_SavePath = new System.Windows.Forms.TextBox();
            this.button_Browse = new System.Windows.Forms.Button();
            this.checkBox_SaveAfterCreate = new System.Windows.Forms.CheckBox();
            this.label_Note = new System.Windows.Forms.Label();
            this.tlp_Bottom = new System.Windows.Forms.TableLayoutPanel();
            this.button_Create = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.tlp_Client.SuspendLayout();
            this.tabControl_Mode.SuspendLayout();
            this.tabPage_Offline.SuspendLayout();
            this.tlp_Offline.SuspendLayout();
            this.tabPage_Online.SuspendLayout();
            this.tlp_Online.SuspendLayout();
            this.flp_PortType.SuspendLayout();
            this.tlp_Project.SuspendLayout();
            this.tlp_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 1;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.tabControl_Mode, 0, 0);
            this.tlp_Client.Controls.Add(this.tlp_Project, 0, 1);
            this.tlp_Client.Controls.Add(this.label_Note, 0, 2);
            this.tlp_Client.Controls.Add(this.tlp_Bottom, 0, 3);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.Padding = new System.Windows.Forms.Padding(8);
            this.tlp_Client.RowCount = 4;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(624, 621);
            this.tlp_Client.TabIndex = 0;
            // 
            // tabControl_Mode
            // 
            this.tabControl_Mode.Controls.Add(this.tabPage_Offline);
            this.tabControl_Mode.Controls.Add(this.tabPage_Online);
            this.tabControl_Mode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Mode.Location = new System.Drawing.Point(11, 11);
            this.tabControl_Mode.Name = "tabControl_Mode";
            this.tabControl_Mode.SelectedIndex = 0;
            this.tabControl_Mode.Size = new System.Drawing.Size(602, 423);
            this.tabControl_Mode.TabIndex = 0;
            this.tabControl_Mode.SelectedIndexChanged += new System.EventHandler(this.tabControl_Mode_SelectedIndexChanged);
            // 
            // tabPage_Offline
            // 
            this.tabPage_Offline.Controls.Add(this.tlp_Offline);
            this.tabPage_Offline.Location = new System.Drawing.Point(4, 26);
            this.tabPage_Offline.Name = "tabPage_Offline";
            this.tabPage_Offline.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Offline.Size = new System.Drawing.Size(594, 393);
            this.tabPage_Offline.TabIndex = 0;
            this.tabPage_Offline.Text = "离线创建";
            this.tabPage_Offline.UseVisualStyleBackColor = true;
            // 
            // tlp_Offline
            // 
            this.tlp_Offline.ColumnCount = 2;
            this.tlp_Offline.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlp_Offline.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Offline.Controls.Add(this.label_Series, 0, 0);
            this.tlp_Offline.Controls.Add(this.comboBox_Series, 1, 0);
            this.tlp_Offline.Controls.Add(this.label_Model, 0, 1);
            this.tlp_Offline.Controls.Add(this.listBox_Model, 1, 1);
            this.tlp_Offline.Controls.Add(this.label_Description, 1, 2);
            this.tlp_Offline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Offline.Location = new System.Drawing.Point(3, 3);
            this.tlp_Offline.Name = "tlp_Offline";
            this.tlp_Offline.RowCount = 3;
            this.tlp_Offline.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlp_Offline.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Offline.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tlp_Offline.Size = new System.Drawing.Size(588, 387);
            this.tlp_Offline.TabIndex = 0;
            // 
            // label_Series
            // 
            this.label_Series.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Series.Location = new System.Drawing.Point(3, 0);
            this.label_Series.Name = "label_Series";
            this.label_Series.Size = new System.Drawing.Size(134, 34);
            this.label_Series.TabIndex = 0;
            this.label_Series.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Series
            // 
            this.comboBox_Series.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_Series.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Series.Location = new System.Drawing.Point(143, 3);
            this.comboBox_Series.Name = "comboBox_Series";
            this.comboBox_Series.Size = new System.Drawing.Size(442, 25);
            this.comboBox_Series.TabIndex = 1;
            this.comboBox_Series.SelectedIndexChanged += new System.EventHandler(this.comboBox_Series_SelectedIndexChanged);
            // 
            // label_Model
            // 
            this.label_Model.Location = new System.Drawing.Point(3, 34);
            this.label_Model.Name = "label_Model";
            this.label_Model.Size = new System.Drawing.Size(134, 28);
            this.label_Model.TabIndex = 2;
            this.label_Model.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listBox_Model
            // 
            this.listBox_Model.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_Model.IntegralHeight = false;
            this.listBox_Model.Location = new System.Drawing.Point(143, 37);
            this.listBox_Model.Name = "listBox_Model";
            this.listBox_Model.Size = new System.Drawing.Size(442, 275);
            this.listBox_Model.TabIndex = 3;
            this.listBox_Model.SelectedIndexChanged += new System.EventHandler(this.listBox_Model_SelectedIndexChanged);
            // 
            // label_Description
            // 
            this.label_Description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Description.Location = new System.Drawing.Point(143, 315);
            this.label_Description.Name = "label_Description";
            this.label_Description.Size = new System.Drawing.Size(442, 72);
            this.label_Description.TabIndex = 4;
            // 
            // tabPage_Online
            // 
            this.tabPage_Online.Controls.Add(this.tlp_Online);
            this.tabPage_Online.Location = new System.Drawing.Point(4, 26);
            this.tabPage_Online.Name = "tabPage_Online";
            this.tabPage_Online.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Online.Size = new System.Drawing.Size(594, 393);
            this.tabPage_Online.TabIndex = 1;
            this.tabPage_Online.Text = "联机创建";
            this.tabPage_Online.UseVisualStyleBackColor = true;
            // 
            // tlp_Online
            // 
            this.tlp_Online.ColumnCount = 1;
            this.tlp_Online.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Online.Controls.Add(this.flp_PortType, 0, 0);
            this.tlp_Online.Controls.Add(this.panel_Settings, 0, 1);
            this.tlp_Online.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Online.Location = new System.Drawing.Point(3, 3);
            this.tlp_Online.Name = "tlp_Online";
            this.tlp_Online.RowCount = 2;
            this.tlp_Online.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlp_Online.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Online.Size = new System.Drawing.Size(588, 387);
            this.tlp_Online.TabIndex = 0;
            // 
            // flp_PortType
            // 
            this.flp_PortType.Controls.Add(this.radioButton_SerialPort);
            this.flp_PortType.Controls.Add(this.radioButton_WifiToSerialPort);
            this.flp_PortType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_PortType.Location = new System.Drawing.Point(3, 3);
            this.flp_PortType.Name = "flp_PortType";
            this.flp_PortType.Size = new System.Drawing.Size(582, 28);
            this.flp_PortType.TabIndex = 0;
            // 
            // radioButton_SerialPort
            // 
            this.radioButton_SerialPort.AutoSize = true;
            this.radioButton_SerialPort.Location = new System.Drawing.Point(3, 3);
            this.radioButton_SerialPort.Name = "radioButton_SerialPort";
            this.radioButton_SerialPort.Size = new System.Drawing.Size(50, 21);
            this.radioButton_SerialPort.TabIndex = 0;
            this.radioButton_SerialPort.Text = "串口";
            this.radioButton_SerialPort.UseVisualStyleBackColor = true;
            this.radioButton_SerialPort.CheckedChanged += new System.EventHandler(this.radioButton_PortType_CheckedChanged);
            // 
            // radioButton_WifiToSerialPort
            // 
            this.radioButton_WifiToSerialPort.AutoSize = true;
            this.radioButton_WifiToSerialPort.Location = new System.Drawing.Point(59, 3);
            this.radioButton_WifiToSerialPort.Name = "radioButton_WifiToSerialPort";
            this.radioButton_WifiToSerialPort.Size = new System.Drawing.Size(91, 21);
            this.radioButton_WifiToSerialPort.TabIndex = 1;
            this.radioButton_WifiToSerialPort.Text = "WIFI转串口";
            this.radioButton_WifiToSerialPort.UseVisualStyleBackColor = true;
            this.radioButton_WifiToSerialPort.CheckedChanged += new System.EventHandler(this.radioButton_PortType_CheckedChanged);
            // 
            // panel_Settings
            // 
            this.panel_Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Settings.Location = new System.Drawing.Point(3, 37);
            this.panel_Settings.Name = "panel_Settings";
            this.panel_Settings.Size = new System.Drawing.Size(582, 347);
            this.panel_Settings.TabIndex = 1;
            // 
            // tlp_Project
            // 
            this.tlp_Project.ColumnCount = 3;
            this.tlp_Project.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlp_Project.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Project.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlp_Project.Controls.Add(this.label_ProjectName, 0, 0);
            this.tlp_Project.Controls.Add(this.textBox_ProjectName, 1, 0);
            this.tlp_Project.Controls.Add(this.label_SavePath, 0, 1);
            this.tlp_Project.Controls.Add(this.textBox_SavePath, 1, 1);
            this.tlp_Project.Controls.Add(this.button_Browse, 2, 1);
            this.tlp_Project.Controls.Add(this.checkBox_SaveAfterCreate, 1, 2);
            this.tlp_Project.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Project.Location = new System.Drawing.Point(11, 437);
            this.tlp_Project.Name = "tlp_Project";
            this.tlp_Project.RowCount = 3;
            this.tlp_Project.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Project.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Project.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Project.Size = new System.Drawing.Size(602, 100);
            this.tlp_Project.TabIndex = 1;
            // 
            // label_ProjectName
            // 
            this.label_ProjectName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ProjectName.Location = new System.Drawing.Point(3, 0);
            this.label_ProjectName.Name = "label_ProjectName";
            this.label_ProjectName.Size = new System.Drawing.Size(134, 32);
            this.label_ProjectName.TabIndex = 0;
            this.label_ProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_ProjectName
            // 
            this.textBox_ProjectName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_ProjectName.Location = new System.Drawing.Point(143, 3);
            this.textBox_ProjectName.Name = "textBox_ProjectName";
            this.textBox_ProjectName.Size = new System.Drawing.Size(356, 23);
            this.textBox_ProjectName.TabIndex = 1;
            // 
            // label_SavePath
            // 
            this.label_SavePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SavePath.Location = new System.Drawing.Point(3, 32);
            this.label_SavePath.Name = "label_SavePath";
            this.label_SavePath.Size = new System.Drawing.Size(134, 32);
            this.label_SavePath.TabIndex = 2;
            this.label_SavePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_SavePath
            // 
            this.textBox_SavePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_SavePath.Location = new System.Drawing.Point(143, 35);
            this.textBox_SavePath.Name = "textBox_SavePath";
            this.textBox_SavePath.Size = new System.Drawing.Size(356, 23);
            this.textBox_SavePath.TabIndex = 3;
            // 
            // button_Browse
            // 
            this.button_Browse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Browse.Location = new System.Drawing.Point(505, 35);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new System.Drawing.Size(94, 26);
            this.button_Browse.TabIndex = 4;
            this.button_Browse.Text = "浏览";
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // checkBox_SaveAfterCreate
            // 
            this.checkBox_SaveAfterCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SaveAfterCreate.Location = new System.Drawing.Point(143, 67);
            this.checkBox_SaveAfterCreate.Name = "checkBox_SaveAfterCreate";
            this.checkBox_SaveAfterCreate.Size = new System.Drawing.Size(356, 26);
            this.checkBox_SaveAfterCreate.TabIndex = 5;
            this.checkBox_SaveAfterCreate.UseVisualStyleBackColor = true;
            // 
            // label_Note
            // 
            this.label_Note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Note.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label_Note.Location = new System.Drawing.Point(11, 537);
            this.label_Note.Name = "label_Note";
            this.label_Note.Size = new System.Drawing.Size(602, 40);
            this.label_Note.TabIndex = 2;
            this.label_Note.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlp_Bottom
            // 
            this.tlp_Bottom.ColumnCount = 3;
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_Bottom.Controls.Add(this.button_Create, 1, 0);
            this.tlp_Bottom.Controls.Add(this.button_Cancel, 2, 0);
            this.tlp_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Bottom.Location = new System.Drawing.Point(8, 577);
            this.tlp_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Bottom.Name = "tlp_Bottom";
            this.tlp_Bottom.RowCount = 1;
            this.tlp_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.Size = new System.Drawing.Size(608, 36);
            this.tlp_Bottom.TabIndex = 3;
            // 
            // button_Create
            // 
            this.button_Create.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Create.Location = new System.Drawing.Point(341, 3);
            this.button_Create.Name = "button_Create";
            this.button_Create.Size = new System.Drawing.Size(144, 30);
            this.button_Create.TabIndex = 0;
            this.button_Create.Text = "创建工程";
            this.button_Create.UseVisualStyleBackColor = true;
            this.button_Create.Click += new System.EventHandler(this.button_Create_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Cancel.Location = new System.Drawing.Point(491, 3);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(114, 30);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // CreateProjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 621);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateProjectForm";
            this.ShowInTaskbar = false;
            this.tlp_Client.ResumeLayout(false);
            this.tabControl_Mode.ResumeLayout(false);
            this.tabPage_Offline.ResumeLayout(false);
            this.tlp_Offline.ResumeLayout(false);
            this.tabPage_Online.ResumeLayout(false);
            this.tlp_Online.ResumeLayout(false);
            this.flp_PortType.ResumeLayout(false);
            this.flp_PortType.PerformLayout();
            this.tlp_Project.ResumeLayout(false);
            this.tlp_Project.PerformLayout();
            this.tlp_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
