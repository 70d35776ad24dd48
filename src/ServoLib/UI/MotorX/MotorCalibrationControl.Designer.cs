namespace ServoLib.UI.MotorX
{
    partial class MotorCalibrationControl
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Buttons = new System.Windows.Forms.Panel();
            this.button_Start = new System.Windows.Forms.Button();
            this.button_Stop = new System.Windows.Forms.Button();
            this.label_Split1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_Param = new System.Windows.Forms.GroupBox();
            this.label_VectorIntensity = new System.Windows.Forms.Label();
            this.textBox_VectorIntensity = new System.Windows.Forms.TextBox();
            this.checkBox_DirectionIdentification = new System.Windows.Forms.CheckBox();
            this.label_MagneticPoleOffset = new System.Windows.Forms.Label();
            this.textBox_MagneticPoleOffset = new System.Windows.Forms.TextBox();
            this.groupBox_Monitor = new System.Windows.Forms.GroupBox();
            this.label_SingleTurnAbs = new System.Windows.Forms.Label();
            this.textBox_SingleTurnAbs = new System.Windows.Forms.TextBox();
            this.label_EncoderTurns = new System.Windows.Forms.Label();
            this.textBox_EncoderTurns = new System.Windows.Forms.TextBox();
            this.label_HallState = new System.Windows.Forms.Label();
            this.textBox_HallState = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.graph_Calibration1 = new ServoLib.UI.MotorX.Graph_Calibration();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_Buttons.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_Param.SuspendLayout();
            this.groupBox_Monitor.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 420F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel_Buttons, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Split1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(850, 400);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.SetColumnSpan(this.panel_Buttons, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.label_Split1, 2);
            // 
            // panel_Buttons
            // 
            this.panel_Buttons.Controls.Add(this.button_Stop);
            this.panel_Buttons.Controls.Add(this.button_Start);
            this.panel_Buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Buttons.Location = new System.Drawing.Point(3, 3);
            this.panel_Buttons.Name = "panel_Buttons";
            this.panel_Buttons.Size = new System.Drawing.Size(844, 64);
            this.panel_Buttons.TabIndex = 0;
            // 
            // button_Start
            // 
            this.button_Start.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Start.Location = new System.Drawing.Point(156, 19);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(130, 33);
            this.button_Start.TabIndex = 0;
            this.button_Start.Text = "一键校准";
            this.button_Start.UseVisualStyleBackColor = true;
            // 
            // button_Stop
            // 
            this.button_Stop.Enabled = false;
            this.button_Stop.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Stop.Location = new System.Drawing.Point(306, 19);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(130, 33);
            this.button_Stop.TabIndex = 1;
            this.button_Stop.Text = "停止";
            this.button_Stop.UseVisualStyleBackColor = true;
            // 
            // label_Split1
            // 
            this.label_Split1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Split1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Split1.Location = new System.Drawing.Point(0, 70);
            this.label_Split1.Margin = new System.Windows.Forms.Padding(0);
            this.label_Split1.Name = "label_Split1";
            this.label_Split1.Size = new System.Drawing.Size(850, 3);
            this.label_Split1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.groupBox_Monitor);
            this.panel1.Controls.Add(this.groupBox_Param);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(414, 321);
            this.panel1.TabIndex = 2;
            // 
            // groupBox_Param
            // 
            this.groupBox_Param.Controls.Add(this.label_VectorIntensity);
            this.groupBox_Param.Controls.Add(this.textBox_VectorIntensity);
            this.groupBox_Param.Controls.Add(this.checkBox_DirectionIdentification);
            this.groupBox_Param.Controls.Add(this.label_MagneticPoleOffset);
            this.groupBox_Param.Controls.Add(this.textBox_MagneticPoleOffset);
            this.groupBox_Param.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_Param.Location = new System.Drawing.Point(3, 9);
            this.groupBox_Param.Name = "groupBox_Param";
            this.groupBox_Param.Size = new System.Drawing.Size(402, 140);
            this.groupBox_Param.TabIndex = 0;
            this.groupBox_Param.TabStop = false;
            this.groupBox_Param.Text = "校准";
            // 
            // label_VectorIntensity
            // 
            this.label_VectorIntensity.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_VectorIntensity.Location = new System.Drawing.Point(6, 27);
            this.label_VectorIntensity.Name = "label_VectorIntensity";
            this.label_VectorIntensity.Size = new System.Drawing.Size(140, 20);
            this.label_VectorIntensity.TabIndex = 0;
            this.label_VectorIntensity.Text = "矢量幅值";
            this.label_VectorIntensity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_VectorIntensity
            // 
            this.textBox_VectorIntensity.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_VectorIntensity.Location = new System.Drawing.Point(153, 25);
            this.textBox_VectorIntensity.Name = "textBox_VectorIntensity";
            this.textBox_VectorIntensity.Size = new System.Drawing.Size(112, 23);
            this.textBox_VectorIntensity.TabIndex = 1;
            this.textBox_VectorIntensity.Text = "12";
            // 
            // checkBox_DirectionIdentification
            // 
            this.checkBox_DirectionIdentification.AutoSize = true;
            this.checkBox_DirectionIdentification.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_DirectionIdentification.Location = new System.Drawing.Point(20, 62);
            this.checkBox_DirectionIdentification.Name = "checkBox_DirectionIdentification";
            this.checkBox_DirectionIdentification.Size = new System.Drawing.Size(150, 21);
            this.checkBox_DirectionIdentification.TabIndex = 2;
            this.checkBox_DirectionIdentification.Text = "方向识别";
            this.checkBox_DirectionIdentification.UseVisualStyleBackColor = true;
            // 
            // label_MagneticPoleOffset
            // 
            this.label_MagneticPoleOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MagneticPoleOffset.Location = new System.Drawing.Point(6, 99);
            this.label_MagneticPoleOffset.Name = "label_MagneticPoleOffset";
            this.label_MagneticPoleOffset.Size = new System.Drawing.Size(140, 20);
            this.label_MagneticPoleOffset.TabIndex = 3;
            this.label_MagneticPoleOffset.Text = "磁极偏置";
            this.label_MagneticPoleOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_MagneticPoleOffset
            // 
            this.textBox_MagneticPoleOffset.ReadOnly = true;
            this.textBox_MagneticPoleOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_MagneticPoleOffset.Location = new System.Drawing.Point(153, 97);
            this.textBox_MagneticPoleOffset.Name = "textBox_MagneticPoleOffset";
            this.textBox_MagneticPoleOffset.Size = new System.Drawing.Size(112, 23);
            this.textBox_MagneticPoleOffset.TabIndex = 4;
            // 
            // groupBox_Monitor
            // 
            this.groupBox_Monitor.Controls.Add(this.label_SingleTurnAbs);
            this.groupBox_Monitor.Controls.Add(this.textBox_SingleTurnAbs);
            this.groupBox_Monitor.Controls.Add(this.label_EncoderTurns);
            this.groupBox_Monitor.Controls.Add(this.textBox_EncoderTurns);
            this.groupBox_Monitor.Controls.Add(this.label_HallState);
            this.groupBox_Monitor.Controls.Add(this.textBox_HallState);
            this.groupBox_Monitor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_Monitor.Location = new System.Drawing.Point(3, 159);
            this.groupBox_Monitor.Name = "groupBox_Monitor";
            this.groupBox_Monitor.Size = new System.Drawing.Size(402, 135);
            this.groupBox_Monitor.TabIndex = 1;
            this.groupBox_Monitor.TabStop = false;
            this.groupBox_Monitor.Text = "监视";
            // 
            // label_SingleTurnAbs
            // 
            this.label_SingleTurnAbs.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SingleTurnAbs.Location = new System.Drawing.Point(6, 27);
            this.label_SingleTurnAbs.Name = "label_SingleTurnAbs";
            this.label_SingleTurnAbs.Size = new System.Drawing.Size(140, 20);
            this.label_SingleTurnAbs.TabIndex = 0;
            this.label_SingleTurnAbs.Text = "单圈绝对值";
            this.label_SingleTurnAbs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_SingleTurnAbs
            // 
            this.textBox_SingleTurnAbs.ReadOnly = true;
            this.textBox_SingleTurnAbs.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_SingleTurnAbs.Location = new System.Drawing.Point(153, 25);
            this.textBox_SingleTurnAbs.Name = "textBox_SingleTurnAbs";
            this.textBox_SingleTurnAbs.Size = new System.Drawing.Size(112, 23);
            this.textBox_SingleTurnAbs.TabIndex = 1;
            // 
            // label_EncoderTurns
            // 
            this.label_EncoderTurns.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_EncoderTurns.Location = new System.Drawing.Point(6, 63);
            this.label_EncoderTurns.Name = "label_EncoderTurns";
            this.label_EncoderTurns.Size = new System.Drawing.Size(140, 20);
            this.label_EncoderTurns.TabIndex = 2;
            this.label_EncoderTurns.Text = "编码器圈数";
            this.label_EncoderTurns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_EncoderTurns
            // 
            this.textBox_EncoderTurns.ReadOnly = true;
            this.textBox_EncoderTurns.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_EncoderTurns.Location = new System.Drawing.Point(153, 61);
            this.textBox_EncoderTurns.Name = "textBox_EncoderTurns";
            this.textBox_EncoderTurns.Size = new System.Drawing.Size(112, 23);
            this.textBox_EncoderTurns.TabIndex = 3;
            // 
            // label_HallState
            // 
            this.label_HallState.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_HallState.Location = new System.Drawing.Point(6, 99);
            this.label_HallState.Name = "label_HallState";
            this.label_HallState.Size = new System.Drawing.Size(140, 20);
            this.label_HallState.TabIndex = 4;
            this.label_HallState.Text = "霍尔状态";
            this.label_HallState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_HallState
            // 
            this.textBox_HallState.ReadOnly = true;
            this.textBox_HallState.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_HallState.Location = new System.Drawing.Point(153, 97);
            this.textBox_HallState.Name = "textBox_HallState";
            this.textBox_HallState.Size = new System.Drawing.Size(112, 23);
            this.textBox_HallState.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.graph_Calibration1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(423, 76);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(424, 321);
            this.panel2.TabIndex = 3;
            // 
            // graph_Calibration1
            // 
            this.graph_Calibration1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph_Calibration1.Location = new System.Drawing.Point(0, 0);
            this.graph_Calibration1.Name = "graph_Calibration1";
            this.graph_Calibration1.Size = new System.Drawing.Size(424, 321);
            this.graph_Calibration1.TabIndex = 0;
            // 
            // MotorCalibrationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MotorCalibrationControl";
            this.Size = new System.Drawing.Size(850, 400);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_Buttons.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_Param.ResumeLayout(false);
            this.groupBox_Param.PerformLayout();
            this.groupBox_Monitor.ResumeLayout(false);
            this.groupBox_Monitor.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_Buttons;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.Label label_Split1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox_Param;
        private System.Windows.Forms.Label label_VectorIntensity;
        private System.Windows.Forms.TextBox textBox_VectorIntensity;
        private System.Windows.Forms.CheckBox checkBox_DirectionIdentification;
        private System.Windows.Forms.Label label_MagneticPoleOffset;
        private System.Windows.Forms.TextBox textBox_MagneticPoleOffset;
        private System.Windows.Forms.GroupBox groupBox_Monitor;
        private System.Windows.Forms.Label label_SingleTurnAbs;
        private System.Windows.Forms.TextBox textBox_SingleTurnAbs;
        private System.Windows.Forms.Label label_EncoderTurns;
        private System.Windows.Forms.TextBox textBox_EncoderTurns;
        private System.Windows.Forms.Label label_HallState;
        private System.Windows.Forms.TextBox textBox_HallState;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolTip toolTip1;
        public ServoLib.UI.MotorX.Graph_Calibration graph_Calibration1;
    }
}
