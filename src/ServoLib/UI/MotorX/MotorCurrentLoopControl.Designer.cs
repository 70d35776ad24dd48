namespace ServoLib.UI.MotorX
{
    partial class MotorCurrentLoopControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_Split1 = new System.Windows.Forms.Label();
            this.label_Split2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_OpenScope = new System.Windows.Forms.Button();
            this.button_SaveToMotorLib = new System.Windows.Forms.Button();
            this.button_Run = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_TestParam = new System.Windows.Forms.GroupBox();
            this.label_OutputMode = new System.Windows.Forms.Label();
            this.textBox_TargetTorque = new System.Windows.Forms.TextBox();
            this.label_Percentage = new System.Windows.Forms.Label();
            this.label_OutputTime = new System.Windows.Forms.Label();
            this.label_Unit = new System.Windows.Forms.Label();
            this.comboBox_OutputMode = new System.Windows.Forms.ComboBox();
            this.label_TargetTorque = new System.Windows.Forms.Label();
            this.textBox_OutputTime = new System.Windows.Forms.TextBox();
            this.groupBox_Kpki = new System.Windows.Forms.GroupBox();
            this.label_Kp = new System.Windows.Forms.Label();
            this.textBox_Ki = new System.Windows.Forms.TextBox();
            this.textBox_Kp = new System.Windows.Forms.TextBox();
            this.label_Ki = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.graph_CurrentLoop1 = new ServoLib.UI.MotorX.Graph_CurrentLoop();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_TestParam.SuspendLayout();
            this.groupBox_Kpki.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 420F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label_Split1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_Split2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(850, 400);
            this.tableLayoutPanel1.TabIndex = 37;
            // 
            // label_Split1
            // 
            this.label_Split1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel1.SetColumnSpan(this.label_Split1, 2);
            this.label_Split1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Split1.Location = new System.Drawing.Point(0, 397);
            this.label_Split1.Margin = new System.Windows.Forms.Padding(0);
            this.label_Split1.Name = "label_Split1";
            this.label_Split1.Size = new System.Drawing.Size(850, 3);
            this.label_Split1.TabIndex = 15;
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
            this.label_Split2.TabIndex = 14;
            // 
            // panel3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel3, 2);
            this.panel3.Controls.Add(this.button_OpenScope);
            this.panel3.Controls.Add(this.button_SaveToMotorLib);
            this.panel3.Controls.Add(this.button_Run);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(844, 64);
            this.panel3.TabIndex = 3;
            // 
            // button_OpenScope
            // 
            this.button_OpenScope.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_OpenScope.Location = new System.Drawing.Point(296, 19);
            this.button_OpenScope.Name = "button_OpenScope";
            this.button_OpenScope.Size = new System.Drawing.Size(109, 33);
            this.button_OpenScope.TabIndex = 41;
            this.button_OpenScope.Text = "打开示波器";
            this.button_OpenScope.UseVisualStyleBackColor = true;
            // 
            // button_SaveToMotorLib
            // 
            this.button_SaveToMotorLib.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SaveToMotorLib.Location = new System.Drawing.Point(441, 19);
            this.button_SaveToMotorLib.Name = "button_SaveToMotorLib";
            this.button_SaveToMotorLib.Size = new System.Drawing.Size(157, 33);
            this.button_SaveToMotorLib.TabIndex = 40;
            this.button_SaveToMotorLib.Text = "保存整定参数到电机库";
            this.button_SaveToMotorLib.UseVisualStyleBackColor = true;
            this.button_SaveToMotorLib.Visible = false;
            // 
            // button_Run
            // 
            this.button_Run.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Run.Location = new System.Drawing.Point(156, 19);
            this.button_Run.Name = "button_Run";
            this.button_Run.Size = new System.Drawing.Size(109, 33);
            this.button_Run.TabIndex = 39;
            this.button_Run.Text = "运行";
            this.button_Run.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.groupBox_TestParam);
            this.panel1.Controls.Add(this.groupBox_Kpki);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(414, 318);
            this.panel1.TabIndex = 0;
            // 
            // groupBox_TestParam
            // 
            this.groupBox_TestParam.Controls.Add(this.label_OutputMode);
            this.groupBox_TestParam.Controls.Add(this.textBox_TargetTorque);
            this.groupBox_TestParam.Controls.Add(this.label_Percentage);
            this.groupBox_TestParam.Controls.Add(this.label_OutputTime);
            this.groupBox_TestParam.Controls.Add(this.label_Unit);
            this.groupBox_TestParam.Controls.Add(this.comboBox_OutputMode);
            this.groupBox_TestParam.Controls.Add(this.label_TargetTorque);
            this.groupBox_TestParam.Controls.Add(this.textBox_OutputTime);
            this.groupBox_TestParam.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_TestParam.Location = new System.Drawing.Point(3, 9);
            this.groupBox_TestParam.Name = "groupBox_TestParam";
            this.groupBox_TestParam.Size = new System.Drawing.Size(402, 162);
            this.groupBox_TestParam.TabIndex = 54;
            this.groupBox_TestParam.TabStop = false;
            this.groupBox_TestParam.Text = "测试参数";
            // 
            // label_OutputMode
            // 
            this.label_OutputMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_OutputMode.Location = new System.Drawing.Point(13, 21);
            this.label_OutputMode.Name = "label_OutputMode";
            this.label_OutputMode.Size = new System.Drawing.Size(133, 20);
            this.label_OutputMode.TabIndex = 40;
            this.label_OutputMode.Text = "测试电流脉冲输出模式";
            this.label_OutputMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_TargetTorque
            // 
            this.textBox_TargetTorque.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_TargetTorque.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_TargetTorque.Location = new System.Drawing.Point(153, 63);
            this.textBox_TargetTorque.Name = "textBox_TargetTorque";
            this.textBox_TargetTorque.Size = new System.Drawing.Size(112, 23);
            this.textBox_TargetTorque.TabIndex = 37;
            this.textBox_TargetTorque.Text = "100";
            // 
            // label_Percentage
            // 
            this.label_Percentage.AutoSize = true;
            this.label_Percentage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Percentage.Location = new System.Drawing.Point(272, 69);
            this.label_Percentage.Name = "label_Percentage";
            this.label_Percentage.Size = new System.Drawing.Size(19, 17);
            this.label_Percentage.TabIndex = 52;
            this.label_Percentage.Text = "%";
            // 
            // label_OutputTime
            // 
            this.label_OutputTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_OutputTime.Location = new System.Drawing.Point(12, 108);
            this.label_OutputTime.Name = "label_OutputTime";
            this.label_OutputTime.Size = new System.Drawing.Size(133, 20);
            this.label_OutputTime.TabIndex = 34;
            this.label_OutputTime.Text = "测试电流脉冲输出持续时间";
            this.label_OutputTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit
            // 
            this.label_Unit.AutoSize = true;
            this.label_Unit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit.Location = new System.Drawing.Point(271, 111);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(22, 17);
            this.label_Unit.TabIndex = 51;
            this.label_Unit.Text = "μs";
            // 
            // comboBox_OutputMode
            // 
            this.comboBox_OutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OutputMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_OutputMode.FormattingEnabled = true;
            this.comboBox_OutputMode.Location = new System.Drawing.Point(153, 19);
            this.comboBox_OutputMode.Name = "comboBox_OutputMode";
            this.comboBox_OutputMode.Size = new System.Drawing.Size(231, 25);
            this.comboBox_OutputMode.TabIndex = 39;
            // 
            // label_TargetTorque
            // 
            this.label_TargetTorque.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TargetTorque.Location = new System.Drawing.Point(12, 64);
            this.label_TargetTorque.Name = "label_TargetTorque";
            this.label_TargetTorque.Size = new System.Drawing.Size(133, 20);
            this.label_TargetTorque.TabIndex = 36;
            this.label_TargetTorque.Text = "测试输出转矩";
            this.label_TargetTorque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_OutputTime
            // 
            this.textBox_OutputTime.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_OutputTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_OutputTime.Location = new System.Drawing.Point(153, 107);
            this.textBox_OutputTime.Name = "textBox_OutputTime";
            this.textBox_OutputTime.Size = new System.Drawing.Size(112, 23);
            this.textBox_OutputTime.TabIndex = 35;
            this.textBox_OutputTime.Text = "1000";
            // 
            // groupBox_Kpki
            // 
            this.groupBox_Kpki.Controls.Add(this.label_Kp);
            this.groupBox_Kpki.Controls.Add(this.textBox_Ki);
            this.groupBox_Kpki.Controls.Add(this.textBox_Kp);
            this.groupBox_Kpki.Controls.Add(this.label_Ki);
            this.groupBox_Kpki.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_Kpki.Location = new System.Drawing.Point(3, 184);
            this.groupBox_Kpki.Name = "groupBox_Kpki";
            this.groupBox_Kpki.Size = new System.Drawing.Size(402, 110);
            this.groupBox_Kpki.TabIndex = 53;
            this.groupBox_Kpki.TabStop = false;
            this.groupBox_Kpki.Text = "增益参数";
            // 
            // label_Kp
            // 
            this.label_Kp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Kp.Location = new System.Drawing.Point(12, 21);
            this.label_Kp.Name = "label_Kp";
            this.label_Kp.Size = new System.Drawing.Size(133, 20);
            this.label_Kp.TabIndex = 32;
            this.label_Kp.Text = "电流环比例增益（Kp）";
            this.label_Kp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Ki
            // 
            this.textBox_Ki.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Ki.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Ki.Location = new System.Drawing.Point(153, 64);
            this.textBox_Ki.Name = "textBox_Ki";
            this.textBox_Ki.Size = new System.Drawing.Size(112, 23);
            this.textBox_Ki.TabIndex = 27;
            // 
            // textBox_Kp
            // 
            this.textBox_Kp.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Kp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Kp.Location = new System.Drawing.Point(153, 20);
            this.textBox_Kp.Name = "textBox_Kp";
            this.textBox_Kp.Size = new System.Drawing.Size(112, 23);
            this.textBox_Kp.TabIndex = 33;
            // 
            // label_Ki
            // 
            this.label_Ki.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Ki.Location = new System.Drawing.Point(12, 65);
            this.label_Ki.Name = "label_Ki";
            this.label_Ki.Size = new System.Drawing.Size(133, 20);
            this.label_Ki.TabIndex = 26;
            this.label_Ki.Text = "电流环积分增益（Ki）";
            this.label_Ki.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.graph_CurrentLoop1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(423, 76);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(424, 318);
            this.panel2.TabIndex = 2;
            // 
            // graph_CurrentLoop1
            // 
            this.graph_CurrentLoop1.AutoScroll = true;
            this.graph_CurrentLoop1.AutoScrollMinSize = new System.Drawing.Size(400, 440);
            this.graph_CurrentLoop1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph_CurrentLoop1.Location = new System.Drawing.Point(0, 0);
            this.graph_CurrentLoop1.Name = "graph_CurrentLoop1";
            this.graph_CurrentLoop1.Size = new System.Drawing.Size(424, 318);
            this.graph_CurrentLoop1.TabIndex = 0;
            // 
            // MotorCurrentLoopControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MotorCurrentLoopControl";
            this.Size = new System.Drawing.Size(850, 400);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_TestParam.ResumeLayout(false);
            this.groupBox_TestParam.PerformLayout();
            this.groupBox_Kpki.ResumeLayout(false);
            this.groupBox_Kpki.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_Split1;
        private System.Windows.Forms.Label label_Split2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button_OpenScope;
        private System.Windows.Forms.Button button_SaveToMotorLib;
        private System.Windows.Forms.Button button_Run;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_Kp;
        private System.Windows.Forms.Label label_Ki;
        private System.Windows.Forms.TextBox textBox_Kp;
        private System.Windows.Forms.TextBox textBox_Ki;
        private System.Windows.Forms.Label label_OutputMode;
        private System.Windows.Forms.ComboBox comboBox_OutputMode;
        private System.Windows.Forms.Label label_TargetTorque;
        private System.Windows.Forms.Label label_OutputTime;
        private System.Windows.Forms.TextBox textBox_TargetTorque;
        private System.Windows.Forms.TextBox textBox_OutputTime;
        private System.Windows.Forms.Label label_Unit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_Percentage;
        private Graph_CurrentLoop graph_CurrentLoop1;
        private System.Windows.Forms.GroupBox groupBox_TestParam;
        private System.Windows.Forms.GroupBox groupBox_Kpki;
    }
}
