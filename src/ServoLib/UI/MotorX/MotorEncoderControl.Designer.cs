namespace ServoLib.UI.MotorX
{
    partial class MotorEncoderControl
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

        private void InitializeComponent()
        {
            this.comboBox_CodeFormat = new System.Windows.Forms.ComboBox();
            this.label_CodeFormat = new System.Windows.Forms.Label();
            this.textBox_EncoderTurnBitNumber = new System.Windows.Forms.TextBox();
            this.label_ClockFrequency = new System.Windows.Forms.Label();
            this.label_EncoderTurnBitNumber = new System.Windows.Forms.Label();
            this.textBox_EncoderSingleTurnBitNumber = new System.Windows.Forms.TextBox();
            this.label_EncoderSingleTurnBitNumber = new System.Windows.Forms.Label();
            this.comboBox_ClockFrequency = new System.Windows.Forms.ComboBox();
            this.textBox_EncoderResolution = new System.Windows.Forms.TextBox();
            this.label_EncoderResolution = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_Split1 = new System.Windows.Forms.Label();
            this.label_Split2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.graph_Encoder = new Graph_Encoder();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_ShowTerminal = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label_EncoderType = new System.Windows.Forms.Label();
            this.comboBox_EncoderType = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox_help = new System.Windows.Forms.PictureBox();
            this.checkBox_EnableHALLSelfLearn = new System.Windows.Forms.CheckBox();
            this.comboBox_Resolution = new System.Windows.Forms.ComboBox();
            this.label_Unit1_2 = new System.Windows.Forms.Label();
            this.label_Resolution = new System.Windows.Forms.Label();
            this.checkBox_MultiSingleWatch = new System.Windows.Forms.CheckBox();
            this.label_Unit3_2 = new System.Windows.Forms.Label();
            this.label_EncoderTurnBitNumber2 = new System.Windows.Forms.Label();
            this.textBox_EncoderTurnBitNumber2 = new System.Windows.Forms.TextBox();
            this.label_Unit2_2 = new System.Windows.Forms.Label();
            this.comboBox_EncoderSingleTurnBitNumber2 = new System.Windows.Forms.ComboBox();
            this.label_EncoderSingleTurnBitNumber2 = new System.Windows.Forms.Label();
            this.label_Unit6 = new System.Windows.Forms.Label();
            this.comboBox_ExcitationFrequency = new System.Windows.Forms.ComboBox();
            this.label_ExcitationFrequency = new System.Windows.Forms.Label();
            this.label_Unit5 = new System.Windows.Forms.Label();
            this.label_Unit4 = new System.Windows.Forms.Label();
            this.label_Unit3 = new System.Windows.Forms.Label();
            this.label_Unit2 = new System.Windows.Forms.Label();
            this.label_Unit1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox_CodeFormat
            // 
            this.comboBox_CodeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CodeFormat.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_CodeFormat.FormattingEnabled = true;
            this.comboBox_CodeFormat.Items.AddRange(new object[] {
            "二进制",
            "格雷码"});
            this.comboBox_CodeFormat.Location = new System.Drawing.Point(156, 248);
            this.comboBox_CodeFormat.Name = "comboBox_CodeFormat";
            this.comboBox_CodeFormat.Size = new System.Drawing.Size(112, 25);
            this.comboBox_CodeFormat.TabIndex = 15;
            // 
            // label_CodeFormat
            // 
            this.label_CodeFormat.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CodeFormat.Location = new System.Drawing.Point(30, 247);
            this.label_CodeFormat.Name = "label_CodeFormat";
            this.label_CodeFormat.Size = new System.Drawing.Size(120, 20);
            this.label_CodeFormat.TabIndex = 5;
            this.label_CodeFormat.Text = "编码格式";
            this.label_CodeFormat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_EncoderTurnBitNumber
            // 
            this.textBox_EncoderTurnBitNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_EncoderTurnBitNumber.Location = new System.Drawing.Point(156, 116);
            this.textBox_EncoderTurnBitNumber.Name = "textBox_EncoderTurnBitNumber";
            this.textBox_EncoderTurnBitNumber.Size = new System.Drawing.Size(112, 23);
            this.textBox_EncoderTurnBitNumber.TabIndex = 13;
            this.textBox_EncoderTurnBitNumber.Text = "16";
            // 
            // label_ClockFrequency
            // 
            this.label_ClockFrequency.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ClockFrequency.Location = new System.Drawing.Point(30, 203);
            this.label_ClockFrequency.Name = "label_ClockFrequency";
            this.label_ClockFrequency.Size = new System.Drawing.Size(120, 20);
            this.label_ClockFrequency.TabIndex = 4;
            this.label_ClockFrequency.Text = "时钟频率";
            this.label_ClockFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_EncoderTurnBitNumber
            // 
            this.label_EncoderTurnBitNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_EncoderTurnBitNumber.Location = new System.Drawing.Point(30, 115);
            this.label_EncoderTurnBitNumber.Name = "label_EncoderTurnBitNumber";
            this.label_EncoderTurnBitNumber.Size = new System.Drawing.Size(120, 20);
            this.label_EncoderTurnBitNumber.TabIndex = 3;
            this.label_EncoderTurnBitNumber.Text = "多圈位数";
            this.label_EncoderTurnBitNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_EncoderSingleTurnBitNumber
            // 
            this.textBox_EncoderSingleTurnBitNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_EncoderSingleTurnBitNumber.Location = new System.Drawing.Point(156, 72);
            this.textBox_EncoderSingleTurnBitNumber.Name = "textBox_EncoderSingleTurnBitNumber";
            this.textBox_EncoderSingleTurnBitNumber.Size = new System.Drawing.Size(112, 23);
            this.textBox_EncoderSingleTurnBitNumber.TabIndex = 12;
            this.textBox_EncoderSingleTurnBitNumber.Text = "23";
            // 
            // label_EncoderSingleTurnBitNumber
            // 
            this.label_EncoderSingleTurnBitNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_EncoderSingleTurnBitNumber.Location = new System.Drawing.Point(30, 71);
            this.label_EncoderSingleTurnBitNumber.Name = "label_EncoderSingleTurnBitNumber";
            this.label_EncoderSingleTurnBitNumber.Size = new System.Drawing.Size(120, 20);
            this.label_EncoderSingleTurnBitNumber.TabIndex = 2;
            this.label_EncoderSingleTurnBitNumber.Text = "单圈位数";
            this.label_EncoderSingleTurnBitNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_ClockFrequency
            // 
            this.comboBox_ClockFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ClockFrequency.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ClockFrequency.FormattingEnabled = true;
            this.comboBox_ClockFrequency.Items.AddRange(new object[] {
            "100K",
            "200K",
            "500K",
            "1M",
            "2M",
            "2.5M"});
            this.comboBox_ClockFrequency.Location = new System.Drawing.Point(156, 204);
            this.comboBox_ClockFrequency.Name = "comboBox_ClockFrequency";
            this.comboBox_ClockFrequency.Size = new System.Drawing.Size(112, 25);
            this.comboBox_ClockFrequency.TabIndex = 14;
            // 
            // textBox_EncoderResolution
            // 
            this.textBox_EncoderResolution.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_EncoderResolution.Location = new System.Drawing.Point(156, 28);
            this.textBox_EncoderResolution.Name = "textBox_EncoderResolution";
            this.textBox_EncoderResolution.Size = new System.Drawing.Size(112, 23);
            this.textBox_EncoderResolution.TabIndex = 11;
            this.textBox_EncoderResolution.Text = "8388608";
            // 
            // label_EncoderResolution
            // 
            this.label_EncoderResolution.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_EncoderResolution.Location = new System.Drawing.Point(30, 27);
            this.label_EncoderResolution.Name = "label_EncoderResolution";
            this.label_EncoderResolution.Size = new System.Drawing.Size(120, 20);
            this.label_EncoderResolution.TabIndex = 1;
            this.label_EncoderResolution.Text = "编码器分辨率";
            this.label_EncoderResolution.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 370F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label_Split1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_Split2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(850, 560);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // label_Split1
            // 
            this.label_Split1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel1.SetColumnSpan(this.label_Split1, 2);
            this.label_Split1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Split1.Location = new System.Drawing.Point(0, 557);
            this.label_Split1.Margin = new System.Windows.Forms.Padding(0);
            this.label_Split1.Name = "label_Split1";
            this.label_Split1.Size = new System.Drawing.Size(850, 3);
            this.label_Split1.TabIndex = 14;
            // 
            // label_Split2
            // 
            this.label_Split2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel1.SetColumnSpan(this.label_Split2, 2);
            this.label_Split2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Split2.Location = new System.Drawing.Point(0, 70);
            this.label_Split2.Margin = new System.Windows.Forms.Padding(0);
            this.label_Split2.Name = "label_Split2";
            this.label_Split2.Size = new System.Drawing.Size(850, 3);
            this.label_Split2.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.graph_Encoder);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(373, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(474, 478);
            this.panel1.TabIndex = 0;
            // 
            // graph_Encoder
            // 
            this.graph_Encoder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph_Encoder.Location = new System.Drawing.Point(0, 0);
            this.graph_Encoder.Name = "graph_Encoder";
            this.graph_Encoder.Size = new System.Drawing.Size(474, 478);
            this.graph_Encoder.TabIndex = 0;
            // 
            // panel2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.button_ShowTerminal);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label_EncoderType);
            this.panel2.Controls.Add(this.comboBox_EncoderType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(844, 64);
            this.panel2.TabIndex = 1;
            // 
            // button_ShowTerminal
            // 
            this.button_ShowTerminal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ShowTerminal.Location = new System.Drawing.Point(395, 17);
            this.button_ShowTerminal.Name = "button_ShowTerminal";
            this.button_ShowTerminal.Size = new System.Drawing.Size(139, 33);
            this.button_ShowTerminal.TabIndex = 49;
            this.button_ShowTerminal.Text = "弹窗显示端子信息";
            this.button_ShowTerminal.UseVisualStyleBackColor = true;
            this.button_ShowTerminal.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Location = new System.Drawing.Point(362, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 25);
            this.label1.TabIndex = 48;
            // 
            // label_EncoderType
            // 
            this.label_EncoderType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_EncoderType.Location = new System.Drawing.Point(60, 23);
            this.label_EncoderType.Name = "label_EncoderType";
            this.label_EncoderType.Size = new System.Drawing.Size(90, 20);
            this.label_EncoderType.TabIndex = 27;
            this.label_EncoderType.Text = "编码器类型";
            this.label_EncoderType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_EncoderType
            // 
            this.comboBox_EncoderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EncoderType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_EncoderType.FormattingEnabled = true;
            this.comboBox_EncoderType.Items.AddRange(new object[] {
            "增量全线编码器",
            "多摩川单圈",
            "多摩川多圈",
            "瑞鹰单圈",
            "科力尔多圈",
            "增量省线编码器",
            "增量无HALL编码器",
            "增量单端HALL编码器",
            "BISS-C",
            "SSI",
            "EnDat",
            "Nikon",
            "旋变"});
            this.comboBox_EncoderType.Location = new System.Drawing.Point(156, 24);
            this.comboBox_EncoderType.Name = "comboBox_EncoderType";
            this.comboBox_EncoderType.Size = new System.Drawing.Size(200, 25);
            this.comboBox_EncoderType.TabIndex = 26;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.pictureBox_help);
            this.panel3.Controls.Add(this.checkBox_EnableHALLSelfLearn);
            this.panel3.Controls.Add(this.comboBox_Resolution);
            this.panel3.Controls.Add(this.label_Unit1_2);
            this.panel3.Controls.Add(this.label_Resolution);
            this.panel3.Controls.Add(this.checkBox_MultiSingleWatch);
            this.panel3.Controls.Add(this.label_Unit3_2);
            this.panel3.Controls.Add(this.label_EncoderTurnBitNumber2);
            this.panel3.Controls.Add(this.textBox_EncoderTurnBitNumber2);
            this.panel3.Controls.Add(this.label_Unit2_2);
            this.panel3.Controls.Add(this.comboBox_EncoderSingleTurnBitNumber2);
            this.panel3.Controls.Add(this.label_EncoderSingleTurnBitNumber2);
            this.panel3.Controls.Add(this.label_Unit6);
            this.panel3.Controls.Add(this.comboBox_ExcitationFrequency);
            this.panel3.Controls.Add(this.label_ExcitationFrequency);
            this.panel3.Controls.Add(this.label_Unit5);
            this.panel3.Controls.Add(this.label_Unit4);
            this.panel3.Controls.Add(this.label_Unit3);
            this.panel3.Controls.Add(this.label_Unit2);
            this.panel3.Controls.Add(this.label_Unit1);
            this.panel3.Controls.Add(this.label_EncoderResolution);
            this.panel3.Controls.Add(this.textBox_EncoderResolution);
            this.panel3.Controls.Add(this.label_EncoderSingleTurnBitNumber);
            this.panel3.Controls.Add(this.textBox_EncoderSingleTurnBitNumber);
            this.panel3.Controls.Add(this.comboBox_ClockFrequency);
            this.panel3.Controls.Add(this.label_EncoderTurnBitNumber);
            this.panel3.Controls.Add(this.comboBox_CodeFormat);
            this.panel3.Controls.Add(this.label_ClockFrequency);
            this.panel3.Controls.Add(this.label_CodeFormat);
            this.panel3.Controls.Add(this.textBox_EncoderTurnBitNumber);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 76);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(364, 478);
            this.panel3.TabIndex = 2;
            // 
            // pictureBox_help
            // 
            this.pictureBox_help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_help.Location = new System.Drawing.Point(279, 450);
            this.pictureBox_help.Name = "pictureBox_help";
            this.pictureBox_help.Size = new System.Drawing.Size(18, 18);
            this.pictureBox_help.TabIndex = 45;
            this.pictureBox_help.TabStop = false;
            this.pictureBox_help.Visible = false;
            // 
            // checkBox_EnableHALLSelfLearn
            // 
            this.checkBox_EnableHALLSelfLearn.AutoSize = true;
            this.checkBox_EnableHALLSelfLearn.Checked = true;
            this.checkBox_EnableHALLSelfLearn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_EnableHALLSelfLearn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_EnableHALLSelfLearn.Location = new System.Drawing.Point(156, 447);
            this.checkBox_EnableHALLSelfLearn.Name = "checkBox_EnableHALLSelfLearn";
            this.checkBox_EnableHALLSelfLearn.Size = new System.Drawing.Size(116, 21);
            this.checkBox_EnableHALLSelfLearn.TabIndex = 38;
            this.checkBox_EnableHALLSelfLearn.Text = "使能HALL自学习";
            this.checkBox_EnableHALLSelfLearn.UseVisualStyleBackColor = true;
            this.checkBox_EnableHALLSelfLearn.Visible = false;
            // 
            // comboBox_Resolution
            // 
            this.comboBox_Resolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Resolution.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_Resolution.FormattingEnabled = true;
            this.comboBox_Resolution.Items.AddRange(new object[] {
            "二进制",
            "格雷码"});
            this.comboBox_Resolution.Location = new System.Drawing.Point(156, 380);
            this.comboBox_Resolution.Name = "comboBox_Resolution";
            this.comboBox_Resolution.Size = new System.Drawing.Size(112, 25);
            this.comboBox_Resolution.TabIndex = 37;
            // 
            // label_Unit1_2
            // 
            this.label_Unit1_2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit1_2.Location = new System.Drawing.Point(274, 386);
            this.label_Unit1_2.Name = "label_Unit1_2";
            this.label_Unit1_2.Size = new System.Drawing.Size(28, 17);
            this.label_Unit1_2.TabIndex = 36;
            this.label_Unit1_2.Text = "PLS";
            // 
            // label_Resolution
            // 
            this.label_Resolution.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Resolution.Location = new System.Drawing.Point(30, 379);
            this.label_Resolution.Name = "label_Resolution";
            this.label_Resolution.Size = new System.Drawing.Size(120, 20);
            this.label_Resolution.TabIndex = 34;
            this.label_Resolution.Text = "编码器分辨率";
            this.label_Resolution.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_MultiSingleWatch
            // 
            this.checkBox_MultiSingleWatch.AutoSize = true;
            this.checkBox_MultiSingleWatch.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_MultiSingleWatch.Location = new System.Drawing.Point(156, 420);
            this.checkBox_MultiSingleWatch.Name = "checkBox_MultiSingleWatch";
            this.checkBox_MultiSingleWatch.Size = new System.Drawing.Size(75, 21);
            this.checkBox_MultiSingleWatch.TabIndex = 33;
            this.checkBox_MultiSingleWatch.Text = "多圈开关";
            this.checkBox_MultiSingleWatch.UseVisualStyleBackColor = true;
            this.checkBox_MultiSingleWatch.Visible = false;
            // 
            // label_Unit3_2
            // 
            this.label_Unit3_2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit3_2.Location = new System.Drawing.Point(274, 342);
            this.label_Unit3_2.Name = "label_Unit3_2";
            this.label_Unit3_2.Size = new System.Drawing.Size(23, 17);
            this.label_Unit3_2.TabIndex = 32;
            this.label_Unit3_2.Text = "位";
            // 
            // label_EncoderTurnBitNumber2
            // 
            this.label_EncoderTurnBitNumber2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_EncoderTurnBitNumber2.Location = new System.Drawing.Point(30, 335);
            this.label_EncoderTurnBitNumber2.Name = "label_EncoderTurnBitNumber2";
            this.label_EncoderTurnBitNumber2.Size = new System.Drawing.Size(120, 20);
            this.label_EncoderTurnBitNumber2.TabIndex = 30;
            this.label_EncoderTurnBitNumber2.Text = "多圈位数-勾选显示";
            this.label_EncoderTurnBitNumber2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_EncoderTurnBitNumber2
            // 
            this.textBox_EncoderTurnBitNumber2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_EncoderTurnBitNumber2.Location = new System.Drawing.Point(156, 336);
            this.textBox_EncoderTurnBitNumber2.Name = "textBox_EncoderTurnBitNumber2";
            this.textBox_EncoderTurnBitNumber2.Size = new System.Drawing.Size(112, 23);
            this.textBox_EncoderTurnBitNumber2.TabIndex = 31;
            this.textBox_EncoderTurnBitNumber2.Text = "16";
            // 
            // label_Unit2_2
            // 
            this.label_Unit2_2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit2_2.Location = new System.Drawing.Point(274, 166);
            this.label_Unit2_2.Name = "label_Unit2_2";
            this.label_Unit2_2.Size = new System.Drawing.Size(23, 17);
            this.label_Unit2_2.TabIndex = 29;
            // 
            // comboBox_EncoderSingleTurnBitNumber2
            // 
            this.comboBox_EncoderSingleTurnBitNumber2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EncoderSingleTurnBitNumber2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_EncoderSingleTurnBitNumber2.FormattingEnabled = true;
            this.comboBox_EncoderSingleTurnBitNumber2.Items.AddRange(new object[] {
            "100K",
            "200K",
            "500K",
            "1M",
            "2M",
            "2.5M"});
            this.comboBox_EncoderSingleTurnBitNumber2.Location = new System.Drawing.Point(156, 160);
            this.comboBox_EncoderSingleTurnBitNumber2.Name = "comboBox_EncoderSingleTurnBitNumber2";
            this.comboBox_EncoderSingleTurnBitNumber2.Size = new System.Drawing.Size(112, 25);
            this.comboBox_EncoderSingleTurnBitNumber2.TabIndex = 28;
            // 
            // label_EncoderSingleTurnBitNumber2
            // 
            this.label_EncoderSingleTurnBitNumber2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_EncoderSingleTurnBitNumber2.Location = new System.Drawing.Point(30, 159);
            this.label_EncoderSingleTurnBitNumber2.Name = "label_EncoderSingleTurnBitNumber2";
            this.label_EncoderSingleTurnBitNumber2.Size = new System.Drawing.Size(120, 20);
            this.label_EncoderSingleTurnBitNumber2.TabIndex = 27;
            this.label_EncoderSingleTurnBitNumber2.Text = "单圈位数-可选 ";
            this.label_EncoderSingleTurnBitNumber2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit6
            // 
            this.label_Unit6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit6.Location = new System.Drawing.Point(274, 298);
            this.label_Unit6.Name = "label_Unit6";
            this.label_Unit6.Size = new System.Drawing.Size(10, 25);
            this.label_Unit6.TabIndex = 26;
            // 
            // comboBox_ExcitationFrequency
            // 
            this.comboBox_ExcitationFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ExcitationFrequency.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ExcitationFrequency.FormattingEnabled = true;
            this.comboBox_ExcitationFrequency.Items.AddRange(new object[] {
            "二进制",
            "格雷码"});
            this.comboBox_ExcitationFrequency.Location = new System.Drawing.Point(156, 292);
            this.comboBox_ExcitationFrequency.Name = "comboBox_ExcitationFrequency";
            this.comboBox_ExcitationFrequency.Size = new System.Drawing.Size(112, 25);
            this.comboBox_ExcitationFrequency.TabIndex = 16;
            // 
            // label_ExcitationFrequency
            // 
            this.label_ExcitationFrequency.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ExcitationFrequency.Location = new System.Drawing.Point(20, 291);
            this.label_ExcitationFrequency.Name = "label_ExcitationFrequency";
            this.label_ExcitationFrequency.Size = new System.Drawing.Size(130, 20);
            this.label_ExcitationFrequency.TabIndex = 6;
            this.label_ExcitationFrequency.Text = "激励频率";
            this.label_ExcitationFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit5
            // 
            this.label_Unit5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit5.Location = new System.Drawing.Point(274, 254);
            this.label_Unit5.Name = "label_Unit5";
            this.label_Unit5.Size = new System.Drawing.Size(10, 25);
            this.label_Unit5.TabIndex = 25;
            // 
            // label_Unit4
            // 
            this.label_Unit4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit4.Location = new System.Drawing.Point(274, 210);
            this.label_Unit4.Name = "label_Unit4";
            this.label_Unit4.Size = new System.Drawing.Size(10, 25);
            this.label_Unit4.TabIndex = 24;
            // 
            // label_Unit3
            // 
            this.label_Unit3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit3.Location = new System.Drawing.Point(274, 122);
            this.label_Unit3.Name = "label_Unit3";
            this.label_Unit3.Size = new System.Drawing.Size(23, 17);
            this.label_Unit3.TabIndex = 23;
            this.label_Unit3.Text = "位";
            // 
            // label_Unit2
            // 
            this.label_Unit2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit2.Location = new System.Drawing.Point(274, 78);
            this.label_Unit2.Name = "label_Unit2";
            this.label_Unit2.Size = new System.Drawing.Size(23, 17);
            this.label_Unit2.TabIndex = 22;
            this.label_Unit2.Text = "位";
            // 
            // label_Unit1
            // 
            this.label_Unit1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit1.Location = new System.Drawing.Point(274, 34);
            this.label_Unit1.Name = "label_Unit1";
            this.label_Unit1.Size = new System.Drawing.Size(28, 17);
            this.label_Unit1.TabIndex = 21;
            this.label_Unit1.Text = "PLS";
            // 
            // MotorEncoderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MotorEncoderControl";
            this.Size = new System.Drawing.Size(850, 560);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox comboBox_CodeFormat;
        private System.Windows.Forms.Label label_CodeFormat;
        private System.Windows.Forms.TextBox textBox_EncoderTurnBitNumber;
        private System.Windows.Forms.Label label_ClockFrequency;
        private System.Windows.Forms.Label label_EncoderTurnBitNumber;
        private System.Windows.Forms.TextBox textBox_EncoderSingleTurnBitNumber;
        private System.Windows.Forms.Label label_EncoderSingleTurnBitNumber;
        private System.Windows.Forms.ComboBox comboBox_ClockFrequency;
        private System.Windows.Forms.TextBox textBox_EncoderResolution;
        private System.Windows.Forms.Label label_EncoderResolution;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label_EncoderType;
        private System.Windows.Forms.ComboBox comboBox_EncoderType;
        private System.Windows.Forms.Label label_Split1;
        private System.Windows.Forms.Label label_Split2;
        private Graph_Encoder graph_Encoder;
        private System.Windows.Forms.Label label_Unit2;
        private System.Windows.Forms.Label label_Unit1;
        private System.Windows.Forms.Label label_Unit3;
        private System.Windows.Forms.Label label_Unit5;
        private System.Windows.Forms.Label label_Unit4;
        private System.Windows.Forms.ComboBox comboBox_ExcitationFrequency;
        private System.Windows.Forms.Label label_ExcitationFrequency;
        private System.Windows.Forms.Label label_Unit6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_ShowTerminal;
        private System.Windows.Forms.Label label_Unit3_2;
        private System.Windows.Forms.Label label_EncoderTurnBitNumber2;
        private System.Windows.Forms.TextBox textBox_EncoderTurnBitNumber2;
        private System.Windows.Forms.Label label_Unit2_2;
        private System.Windows.Forms.ComboBox comboBox_EncoderSingleTurnBitNumber2;
        private System.Windows.Forms.Label label_EncoderSingleTurnBitNumber2;
        private System.Windows.Forms.CheckBox checkBox_MultiSingleWatch;
        private System.Windows.Forms.ComboBox comboBox_Resolution;
        private System.Windows.Forms.Label label_Unit1_2;
        private System.Windows.Forms.Label label_Resolution;
        private System.Windows.Forms.CheckBox checkBox_EnableHALLSelfLearn;
        private System.Windows.Forms.PictureBox pictureBox_help;
    }
}
