namespace ServoLib.UI
{
    partial class MotorConfigPane
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_MotorInfo = new ServoLib.UI.Grid.DataGridViewX();
            this.label_Pn029Info = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_CopyToDefine = new System.Windows.Forms.Button();
            this.label_MotorLib = new System.Windows.Forms.Label();
            this.button_Import = new System.Windows.Forms.Button();
            this.label_MotorModel = new System.Windows.Forms.Label();
            this.button_Export = new System.Windows.Forms.Button();
            this.comboBox_MotorModel = new System.Windows.Forms.ComboBox();
            this.comboBox_MotorLib = new System.Windows.Forms.ComboBox();
            this.button_ReadFromDrive = new System.Windows.Forms.Button();
            this.button_WriteToDrive = new System.Windows.Forms.Button();
            this.label_Status = new System.Windows.Forms.Label();
            this.Column_ParamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ParamDefinedValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Compare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ParamDriveValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ParamNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlp_Client.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MotorInfo)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.dgv_MotorInfo, 1, 1);
            this.tlp_Client.Controls.Add(this.label_Pn029Info, 1, 0);
            this.tlp_Client.Controls.Add(this.panel1, 0, 0);
            this.tlp_Client.Controls.Add(this.label_Status, 0, 2);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 3;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(1037, 469);
            this.tlp_Client.TabIndex = 0;
            // 
            // dgv_MotorInfo
            // 
            this.dgv_MotorInfo.AllowUserToAddRows = false;
            this.dgv_MotorInfo.AllowUserToDeleteRows = false;
            this.dgv_MotorInfo.AllowUserToOrderColumns = true;
            this.dgv_MotorInfo.AllowUserToResizeRows = false;
            this.dgv_MotorInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv_MotorInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_MotorInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_ParamName,
            this.Column_ParamDefinedValue,
            this.Column_Compare,
            this.Column_ParamDriveValue,
            this.Column_ParamNote});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_MotorInfo.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_MotorInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_MotorInfo.Location = new System.Drawing.Point(202, 39);
            this.dgv_MotorInfo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 2);
            this.dgv_MotorInfo.MultiSelect = false;
            this.dgv_MotorInfo.Name = "dgv_MotorInfo";
            this.dgv_MotorInfo.RowHeadersVisible = false;
            this.dgv_MotorInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_MotorInfo.Size = new System.Drawing.Size(833, 392);
            this.dgv_MotorInfo.TabIndex = 7;
            // 
            // label_Pn029Info
            // 
            this.label_Pn029Info.AutoSize = true;
            this.label_Pn029Info.BackColor = System.Drawing.Color.Orange;
            this.label_Pn029Info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Pn029Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Pn029Info.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Pn029Info.Location = new System.Drawing.Point(202, 3);
            this.label_Pn029Info.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.label_Pn029Info.Name = "label_Pn029Info";
            this.label_Pn029Info.Size = new System.Drawing.Size(833, 30);
            this.label_Pn029Info.TabIndex = 4;
            this.label_Pn029Info.Text = "【Pn029=0】驱动器当前设定为使用电机中保存的配置数据";
            this.label_Pn029Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.button_CopyToDefine);
            this.panel1.Controls.Add(this.label_MotorLib);
            this.panel1.Controls.Add(this.button_Import);
            this.panel1.Controls.Add(this.label_MotorModel);
            this.panel1.Controls.Add(this.button_Export);
            this.panel1.Controls.Add(this.comboBox_MotorModel);
            this.panel1.Controls.Add(this.comboBox_MotorLib);
            this.panel1.Controls.Add(this.button_ReadFromDrive);
            this.panel1.Controls.Add(this.button_WriteToDrive);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.panel1.Name = "panel1";
            this.tlp_Client.SetRowSpan(this.panel1, 2);
            this.panel1.Size = new System.Drawing.Size(194, 428);
            this.panel1.TabIndex = 8;
            // 
            // button_CopyToDefine
            // 
            this.button_CopyToDefine.Location = new System.Drawing.Point(14, 232);
            this.button_CopyToDefine.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button_CopyToDefine.Name = "button_CopyToDefine";
            this.button_CopyToDefine.Size = new System.Drawing.Size(163, 26);
            this.button_CopyToDefine.TabIndex = 5;
            this.button_CopyToDefine.Text = "定义值 << 当前值";
            this.button_CopyToDefine.UseVisualStyleBackColor = true;
            this.button_CopyToDefine.Click += new System.EventHandler(this.button_CopyToDefine_Click);
            // 
            // label_MotorLib
            // 
            this.label_MotorLib.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_MotorLib.Location = new System.Drawing.Point(12, 6);
            this.label_MotorLib.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_MotorLib.Name = "label_MotorLib";
            this.label_MotorLib.Size = new System.Drawing.Size(164, 18);
            this.label_MotorLib.TabIndex = 2;
            this.label_MotorLib.Text = "选择电机库";
            // 
            // button_Import
            // 
            this.button_Import.Location = new System.Drawing.Point(14, 124);
            this.button_Import.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button_Import.Name = "button_Import";
            this.button_Import.Size = new System.Drawing.Size(163, 26);
            this.button_Import.TabIndex = 2;
            this.button_Import.Text = "导入电机数据";
            this.button_Import.UseVisualStyleBackColor = true;
            this.button_Import.Click += new System.EventHandler(this.button_Import_Click);
            // 
            // label_MotorModel
            // 
            this.label_MotorModel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_MotorModel.Location = new System.Drawing.Point(12, 59);
            this.label_MotorModel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_MotorModel.Name = "label_MotorModel";
            this.label_MotorModel.Size = new System.Drawing.Size(164, 18);
            this.label_MotorModel.TabIndex = 0;
            this.label_MotorModel.Text = "选择电机型号";
            // 
            // button_Export
            // 
            this.button_Export.Location = new System.Drawing.Point(14, 262);
            this.button_Export.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button_Export.Name = "button_Export";
            this.button_Export.Size = new System.Drawing.Size(163, 26);
            this.button_Export.TabIndex = 6;
            this.button_Export.Text = "导出电机数据";
            this.button_Export.UseVisualStyleBackColor = true;
            this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
            // 
            // comboBox_MotorModel
            // 
            this.comboBox_MotorModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MotorModel.FormattingEnabled = true;
            this.comboBox_MotorModel.Location = new System.Drawing.Point(15, 79);
            this.comboBox_MotorModel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.comboBox_MotorModel.Name = "comboBox_MotorModel";
            this.comboBox_MotorModel.Size = new System.Drawing.Size(162, 25);
            this.comboBox_MotorModel.TabIndex = 1;
            this.comboBox_MotorModel.SelectionChangeCommitted += new System.EventHandler(this.comboBox_MotorModel_SelectionChangeCommitted);
            // 
            // comboBox_MotorLib
            // 
            this.comboBox_MotorLib.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MotorLib.FormattingEnabled = true;
            this.comboBox_MotorLib.Location = new System.Drawing.Point(15, 27);
            this.comboBox_MotorLib.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.comboBox_MotorLib.Name = "comboBox_MotorLib";
            this.comboBox_MotorLib.Size = new System.Drawing.Size(162, 25);
            this.comboBox_MotorLib.TabIndex = 0;
            this.comboBox_MotorLib.SelectionChangeCommitted += new System.EventHandler(this.comboBox_MotorLib_SelectionChangeCommitted);
            // 
            // button_ReadFromDrive
            // 
            this.button_ReadFromDrive.Location = new System.Drawing.Point(14, 202);
            this.button_ReadFromDrive.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button_ReadFromDrive.Name = "button_ReadFromDrive";
            this.button_ReadFromDrive.Size = new System.Drawing.Size(163, 26);
            this.button_ReadFromDrive.TabIndex = 4;
            this.button_ReadFromDrive.Text = "读取电机数据";
            this.button_ReadFromDrive.UseVisualStyleBackColor = true;
            this.button_ReadFromDrive.Click += new System.EventHandler(this.button_ReadFromDrive_Click);
            // 
            // button_WriteToDrive
            // 
            this.button_WriteToDrive.Location = new System.Drawing.Point(14, 154);
            this.button_WriteToDrive.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button_WriteToDrive.Name = "button_WriteToDrive";
            this.button_WriteToDrive.Size = new System.Drawing.Size(163, 26);
            this.button_WriteToDrive.TabIndex = 3;
            this.button_WriteToDrive.Text = "写入电机数据";
            this.button_WriteToDrive.UseVisualStyleBackColor = true;
            this.button_WriteToDrive.Click += new System.EventHandler(this.button_WriteToDrive_Click);
            // 
            // label_Status
            // 
            this.label_Status.AutoSize = true;
            this.label_Status.BackColor = System.Drawing.Color.Transparent;
            this.tlp_Client.SetColumnSpan(this.label_Status, 2);
            this.label_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Status.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Status.Location = new System.Drawing.Point(3, 436);
            this.label_Status.Margin = new System.Windows.Forms.Padding(3, 3, 2, 1);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(1032, 32);
            this.label_Status.TabIndex = 3;
            this.label_Status.Text = " 操作流程：【选择电机型号或导入电机数据】-> 【写入电机数据】";
            this.label_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Column_ParamName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_ParamName.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_ParamName.HeaderText = "参数名称";
            this.Column_ParamName.Name = "Column_ParamName";
            this.Column_ParamName.ReadOnly = true;
            this.Column_ParamName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_ParamName.Width = 150;
            // 
            // Column_ParamDefinedValue
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_ParamDefinedValue.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_ParamDefinedValue.HeaderText = "定义值";
            this.Column_ParamDefinedValue.Name = "Column_ParamDefinedValue";
            this.Column_ParamDefinedValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_ParamDefinedValue.Width = 150;
            // 
            // Column_Compare
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Column_Compare.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_Compare.HeaderText = "比较";
            this.Column_Compare.MinimumWidth = 50;
            this.Column_Compare.Name = "Column_Compare";
            this.Column_Compare.ReadOnly = true;
            this.Column_Compare.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Compare.Width = 50;
            // 
            // Column_ParamDriveValue
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_ParamDriveValue.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column_ParamDriveValue.HeaderText = "当前值";
            this.Column_ParamDriveValue.Name = "Column_ParamDriveValue";
            this.Column_ParamDriveValue.ReadOnly = true;
            this.Column_ParamDriveValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_ParamDriveValue.Width = 150;
            // 
            // Column_ParamNote
            // 
            this.Column_ParamNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_ParamNote.HeaderText = "参数说明";
            this.Column_ParamNote.Name = "Column_ParamNote";
            this.Column_ParamNote.ReadOnly = true;
            this.Column_ParamNote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MotorConfigPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MotorConfigPane";
            this.Size = new System.Drawing.Size(1037, 469);
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MotorInfo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.Label label_MotorModel;
        private System.Windows.Forms.ComboBox comboBox_MotorModel;
        private ServoLib.UI.Grid.DataGridViewX dgv_MotorInfo;
        private System.Windows.Forms.ComboBox comboBox_MotorLib;
        private System.Windows.Forms.Label label_MotorLib;
        private System.Windows.Forms.Button button_WriteToDrive;
        private System.Windows.Forms.Button button_ReadFromDrive;
        private System.Windows.Forms.Label label_Status;
        private System.Windows.Forms.Label label_Pn029Info;
        private System.Windows.Forms.Button button_Import;
        private System.Windows.Forms.Button button_Export;
        private System.Windows.Forms.Button button_CopyToDefine;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ParamName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ParamDefinedValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Compare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ParamDriveValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ParamNote;


    }
}
