namespace ServoLib.UI
{
    partial class MotorLibForm
    {
        /// <summary>
        /// 设计器必需的变量。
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpClient = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_Operation = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox_MotorLibPath = new System.Windows.Forms.GroupBox();
            this.tlp_LibPath = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_MotorLibPathList = new System.Windows.Forms.ComboBox();
            this.button_EditMotorLibPath = new System.Windows.Forms.Button();
            this.groupBox_MotorLib = new System.Windows.Forms.GroupBox();
            this.advTree_MotorLib = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.groupBox_Motor = new System.Windows.Forms.GroupBox();
            this.dgv_MotorInfo = new ServoLib.UI.Grid.DataGridViewX();
            this.Column_ParamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ParamDefinedValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ParamNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.richTextBox_Output = new System.Windows.Forms.RichTextBox();
            this.tlpClient.SuspendLayout();
            this.groupBox_Operation.SuspendLayout();
            this.groupBox_MotorLibPath.SuspendLayout();
            this.tlp_LibPath.SuspendLayout();
            this.groupBox_MotorLib.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_MotorLib)).BeginInit();
            this.groupBox_Motor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MotorInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpClient
            // 
            this.tlpClient.ColumnCount = 3;
            this.tlpClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpClient.Controls.Add(this.groupBox_Operation, 0, 1);
            this.tlpClient.Controls.Add(this.groupBox_MotorLibPath, 0, 0);
            this.tlpClient.Controls.Add(this.groupBox_MotorLib, 1, 1);
            this.tlpClient.Controls.Add(this.groupBox_Motor, 2, 1);
            this.tlpClient.Controls.Add(this.richTextBox_Output, 0, 2);
            this.tlpClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpClient.Location = new System.Drawing.Point(5, 5);
            this.tlpClient.Name = "tlpClient";
            this.tlpClient.RowCount = 3;
            this.tlpClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tlpClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpClient.Size = new System.Drawing.Size(1241, 758);
            this.tlpClient.TabIndex = 0;
            // 
            // groupBox_Operation
            // 
            this.groupBox_Operation.Controls.Add(this.button5);
            this.groupBox_Operation.Controls.Add(this.button6);
            this.groupBox_Operation.Controls.Add(this.button7);
            this.groupBox_Operation.Controls.Add(this.button4);
            this.groupBox_Operation.Controls.Add(this.button3);
            this.groupBox_Operation.Controls.Add(this.button2);
            this.groupBox_Operation.Controls.Add(this.button1);
            this.groupBox_Operation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Operation.Location = new System.Drawing.Point(3, 64);
            this.groupBox_Operation.Name = "groupBox_Operation";
            this.groupBox_Operation.Size = new System.Drawing.Size(194, 531);
            this.groupBox_Operation.TabIndex = 3;
            this.groupBox_Operation.TabStop = false;
            this.groupBox_Operation.Text = "操作";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(7, 297);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(180, 27);
            this.button5.TabIndex = 7;
            this.button5.Text = "删除电机 ...";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(7, 247);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(180, 27);
            this.button6.TabIndex = 6;
            this.button6.Text = "导出电机 ...";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(7, 214);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(180, 27);
            this.button7.TabIndex = 5;
            this.button7.Text = "导入电机 ...";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(7, 140);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(180, 27);
            this.button4.TabIndex = 3;
            this.button4.Text = "删除电机库 ...";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(7, 88);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(180, 27);
            this.button3.TabIndex = 2;
            this.button3.Text = "导出电机库 ...";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(7, 55);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(180, 27);
            this.button2.TabIndex = 1;
            this.button2.Text = "导入电机库 ...";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(7, 22);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(180, 27);
            this.button1.TabIndex = 0;
            this.button1.Text = "创建电机库 ...";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // groupBox_MotorLibPath
            // 
            this.tlpClient.SetColumnSpan(this.groupBox_MotorLibPath, 3);
            this.groupBox_MotorLibPath.Controls.Add(this.tlp_LibPath);
            this.groupBox_MotorLibPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_MotorLibPath.Location = new System.Drawing.Point(3, 3);
            this.groupBox_MotorLibPath.Name = "groupBox_MotorLibPath";
            this.groupBox_MotorLibPath.Padding = new System.Windows.Forms.Padding(5, 3, 5, 5);
            this.groupBox_MotorLibPath.Size = new System.Drawing.Size(1235, 55);
            this.groupBox_MotorLibPath.TabIndex = 0;
            this.groupBox_MotorLibPath.TabStop = false;
            this.groupBox_MotorLibPath.Text = "电机库存储路径";
            // 
            // tlp_LibPath
            // 
            this.tlp_LibPath.ColumnCount = 2;
            this.tlp_LibPath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_LibPath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_LibPath.Controls.Add(this.comboBox_MotorLibPathList, 0, 0);
            this.tlp_LibPath.Controls.Add(this.button_EditMotorLibPath, 1, 0);
            this.tlp_LibPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_LibPath.Location = new System.Drawing.Point(5, 19);
            this.tlp_LibPath.Name = "tlp_LibPath";
            this.tlp_LibPath.RowCount = 1;
            this.tlp_LibPath.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_LibPath.Size = new System.Drawing.Size(1225, 31);
            this.tlp_LibPath.TabIndex = 0;
            // 
            // comboBox_MotorLibPathList
            // 
            this.comboBox_MotorLibPathList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_MotorLibPathList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MotorLibPathList.FormattingEnabled = true;
            this.comboBox_MotorLibPathList.Location = new System.Drawing.Point(3, 3);
            this.comboBox_MotorLibPathList.Name = "comboBox_MotorLibPathList";
            this.comboBox_MotorLibPathList.Size = new System.Drawing.Size(1099, 25);
            this.comboBox_MotorLibPathList.TabIndex = 0;
            // 
            // button_EditMotorLibPath
            // 
            this.button_EditMotorLibPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_EditMotorLibPath.Location = new System.Drawing.Point(1108, 2);
            this.button_EditMotorLibPath.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_EditMotorLibPath.Name = "button_EditMotorLibPath";
            this.button_EditMotorLibPath.Size = new System.Drawing.Size(114, 27);
            this.button_EditMotorLibPath.TabIndex = 1;
            this.button_EditMotorLibPath.Text = "设置 ...";
            this.button_EditMotorLibPath.UseVisualStyleBackColor = true;
            // 
            // groupBox_MotorLib
            // 
            this.groupBox_MotorLib.Controls.Add(this.advTree_MotorLib);
            this.groupBox_MotorLib.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_MotorLib.Location = new System.Drawing.Point(203, 64);
            this.groupBox_MotorLib.Name = "groupBox_MotorLib";
            this.groupBox_MotorLib.Padding = new System.Windows.Forms.Padding(5, 5, 5, 6);
            this.groupBox_MotorLib.Size = new System.Drawing.Size(514, 531);
            this.groupBox_MotorLib.TabIndex = 1;
            this.groupBox_MotorLib.TabStop = false;
            this.groupBox_MotorLib.Text = "电机库概览";
            // 
            // advTree_MotorLib
            // 
            this.advTree_MotorLib.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_MotorLib.AllowDrop = true;
            this.advTree_MotorLib.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advTree_MotorLib.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_MotorLib.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree_MotorLib.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTree_MotorLib.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree_MotorLib.Location = new System.Drawing.Point(5, 21);
            this.advTree_MotorLib.Name = "advTree_MotorLib";
            this.advTree_MotorLib.NodesConnector = this.nodeConnector1;
            this.advTree_MotorLib.NodeStyle = this.elementStyle1;
            this.advTree_MotorLib.PathSeparator = ";";
            this.advTree_MotorLib.Size = new System.Drawing.Size(504, 504);
            this.advTree_MotorLib.Styles.Add(this.elementStyle1);
            this.advTree_MotorLib.TabIndex = 0;
            this.advTree_MotorLib.Text = "advTree_MotorLib";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Class = "";
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // groupBox_Motor
            // 
            this.groupBox_Motor.Controls.Add(this.dgv_MotorInfo);
            this.groupBox_Motor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Motor.Location = new System.Drawing.Point(723, 64);
            this.groupBox_Motor.Name = "groupBox_Motor";
            this.groupBox_Motor.Size = new System.Drawing.Size(515, 531);
            this.groupBox_Motor.TabIndex = 2;
            this.groupBox_Motor.TabStop = false;
            this.groupBox_Motor.Text = "电机概览";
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
            this.Column_ParamNote});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_MotorInfo.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_MotorInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_MotorInfo.Location = new System.Drawing.Point(3, 19);
            this.dgv_MotorInfo.MultiSelect = false;
            this.dgv_MotorInfo.Name = "dgv_MotorInfo";
            this.dgv_MotorInfo.RowHeadersVisible = false;
            this.dgv_MotorInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_MotorInfo.Size = new System.Drawing.Size(509, 509);
            this.dgv_MotorInfo.TabIndex = 2;
            // 
            // Column_ParamName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_ParamName.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_ParamName.HeaderText = "参数名称";
            this.Column_ParamName.Name = "Column_ParamName";
            this.Column_ParamName.ReadOnly = true;
            this.Column_ParamName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_ParamName.Width = 180;
            // 
            // Column_ParamDefinedValue
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_ParamDefinedValue.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_ParamDefinedValue.HeaderText = "定义值";
            this.Column_ParamDefinedValue.Name = "Column_ParamDefinedValue";
            this.Column_ParamDefinedValue.ReadOnly = true;
            this.Column_ParamDefinedValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_ParamDefinedValue.Width = 150;
            // 
            // Column_ParamNote
            // 
            this.Column_ParamNote.HeaderText = "参数说明";
            this.Column_ParamNote.Name = "Column_ParamNote";
            this.Column_ParamNote.ReadOnly = true;
            this.Column_ParamNote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_ParamNote.Width = 500;
            // 
            // richTextBox_Output
            // 
            this.tlpClient.SetColumnSpan(this.richTextBox_Output, 3);
            this.richTextBox_Output.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_Output.Location = new System.Drawing.Point(3, 601);
            this.richTextBox_Output.Name = "richTextBox_Output";
            this.richTextBox_Output.Size = new System.Drawing.Size(1235, 154);
            this.richTextBox_Output.TabIndex = 4;
            this.richTextBox_Output.Text = "";
            // 
            // MotorLibForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1251, 768);
            this.Controls.Add(this.tlpClient);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "MotorLibForm";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowInTaskbar = false;
            this.Text = "电机库管理器";
            this.tlpClient.ResumeLayout(false);
            this.groupBox_Operation.ResumeLayout(false);
            this.groupBox_MotorLibPath.ResumeLayout(false);
            this.tlp_LibPath.ResumeLayout(false);
            this.groupBox_MotorLib.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTree_MotorLib)).EndInit();
            this.groupBox_Motor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MotorInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpClient;
        private System.Windows.Forms.GroupBox groupBox_MotorLibPath;
        private System.Windows.Forms.TableLayoutPanel tlp_LibPath;
        private System.Windows.Forms.ComboBox comboBox_MotorLibPathList;
        private System.Windows.Forms.Button button_EditMotorLibPath;
        private System.Windows.Forms.GroupBox groupBox_Operation;
        private System.Windows.Forms.GroupBox groupBox_MotorLib;
        private System.Windows.Forms.GroupBox groupBox_Motor;
        private DevComponents.AdvTree.AdvTree advTree_MotorLib;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private UI.Grid.DataGridViewX dgv_MotorInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ParamName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ParamDefinedValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ParamNote;
        private System.Windows.Forms.RichTextBox richTextBox_Output;

    }
}
