namespace ServoLib.UI
{
    partial class PositionDebugForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Param = new System.Windows.Forms.GroupBox();
            this.label_MotionMode = new DevComponents.DotNetBar.LabelX();
            this.comboBox_MotionMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_TargetPosition = new DevComponents.DotNetBar.LabelX();
            this.textBox_TargetPosition = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_RunSpeed = new DevComponents.DotNetBar.LabelX();
            this.textBox_RunSpeed = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_AccDecTime = new DevComponents.DotNetBar.LabelX();
            this.textBox_AccDecTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_ToggleTime = new DevComponents.DotNetBar.LabelX();
            this.textBox_ToggleTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_Run = new DevComponents.DotNetBar.ButtonX();
            this.button_Stop = new DevComponents.DotNetBar.ButtonX();
            this.label_WarnInfo = new DevComponents.DotNetBar.LabelX();
            this.theGraph = new ServoLib.UI.PositionDebugGraph();
            this.label_Message = new DevComponents.DotNetBar.LabelX();
            this.groupBox_Param.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Param
            // 
            this.groupBox_Param.Controls.Add(this.label_MotionMode);
            this.groupBox_Param.Controls.Add(this.comboBox_MotionMode);
            this.groupBox_Param.Controls.Add(this.label_TargetPosition);
            this.groupBox_Param.Controls.Add(this.textBox_TargetPosition);
            this.groupBox_Param.Controls.Add(this.label_RunSpeed);
            this.groupBox_Param.Controls.Add(this.textBox_RunSpeed);
            this.groupBox_Param.Controls.Add(this.label_AccDecTime);
            this.groupBox_Param.Controls.Add(this.textBox_AccDecTime);
            this.groupBox_Param.Controls.Add(this.label_ToggleTime);
            this.groupBox_Param.Controls.Add(this.textBox_ToggleTime);
            this.groupBox_Param.Controls.Add(this.button_Run);
            this.groupBox_Param.Controls.Add(this.button_Stop);
            this.groupBox_Param.Controls.Add(this.label_WarnInfo);
            this.groupBox_Param.TabStop = false;
            this.groupBox_Param.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Param.Size = new System.Drawing.Size(340, 300);
            this.groupBox_Param.TabIndex = 1;
            this.groupBox_Param.Text = "Position debug";
            this.groupBox_Param.Name = "groupBox_Param";
            // 
            // label_MotionMode
            // 
            this.label_MotionMode.Location = new System.Drawing.Point(10, 24);
            this.label_MotionMode.Size = new System.Drawing.Size(150, 23);
            this.label_MotionMode.TabIndex = 2;
            this.label_MotionMode.Text = "";
            this.label_MotionMode.Name = "label_MotionMode";
            // 
            // comboBox_MotionMode
            // 
            this.comboBox_MotionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MotionMode.Location = new System.Drawing.Point(165, 24);
            this.comboBox_MotionMode.Size = new System.Drawing.Size(160, 25);
            this.comboBox_MotionMode.TabIndex = 3;
            this.comboBox_MotionMode.Name = "comboBox_MotionMode";
            // 
            // label_TargetPosition
            // 
            this.label_TargetPosition.Location = new System.Drawing.Point(10, 56);
            this.label_TargetPosition.Size = new System.Drawing.Size(150, 23);
            this.label_TargetPosition.TabIndex = 4;
            this.label_TargetPosition.Text = "";
            this.label_TargetPosition.Name = "label_TargetPosition";
            // 
            // textBox_TargetPosition
            // 
            this.textBox_TargetPosition.Location = new System.Drawing.Point(165, 56);
            this.textBox_TargetPosition.Size = new System.Drawing.Size(160, 23);
            this.textBox_TargetPosition.TabIndex = 5;
            this.textBox_TargetPosition.Text = "0";
            this.textBox_TargetPosition.Name = "textBox_TargetPosition";
            // 
            // label_RunSpeed
            // 
            this.label_RunSpeed.Location = new System.Drawing.Point(10, 88);
            this.label_RunSpeed.Size = new System.Drawing.Size(150, 23);
            this.label_RunSpeed.TabIndex = 6;
            this.label_RunSpeed.Text = "";
            this.label_RunSpeed.Name = "label_RunSpeed";
            // 
            // textBox_RunSpeed
            // 
            this.textBox_RunSpeed.Location = new System.Drawing.Point(165, 88);
            this.textBox_RunSpeed.Size = new System.Drawing.Size(160, 23);
            this.textBox_RunSpeed.TabIndex = 7;
            this.textBox_RunSpeed.Text = "100";
            this.textBox_RunSpeed.Name = "textBox_RunSpeed";
            // 
            // label_AccDecTime
            // 
            this.label_AccDecTime.Location = new System.Drawing.Point(10, 120);
            this.label_AccDecTime.Size = new System.Drawing.Size(150, 23);
            this.label_AccDecTime.TabIndex = 8;
            this.label_AccDecTime.Text = "";
            this.label_AccDecTime.Name = "label_AccDecTime";
            // 
            // textBox_AccDecTime
            // 
            this.textBox_AccDecTime.Location = new System.Drawing.Point(165, 120);
            this.textBox_AccDecTime.Size = new System.Drawing.Size(160, 23);
            this.textBox_AccDecTime.TabIndex = 9;
            this.textBox_AccDecTime.Text = "100";
            this.textBox_AccDecTime.Name = "textBox_AccDecTime";
            // 
            // label_ToggleTime
            // 
            this.label_ToggleTime.Location = new System.Drawing.Point(10, 152);
            this.label_ToggleTime.Size = new System.Drawing.Size(150, 23);
            this.label_ToggleTime.TabIndex = 10;
            this.label_ToggleTime.Text = "";
            this.label_ToggleTime.Name = "label_ToggleTime";
            // 
            // textBox_ToggleTime
            // 
            this.textBox_ToggleTime.Location = new System.Drawing.Point(165, 152);
            this.textBox_ToggleTime.Size = new System.Drawing.Size(160, 23);
            this.textBox_ToggleTime.TabIndex = 11;
            this.textBox_ToggleTime.Text = "100";
            this.textBox_ToggleTime.Name = "textBox_ToggleTime";
            // 
            // button_Run
            // 
            this.button_Run.Location = new System.Drawing.Point(10, 190);
            this.button_Run.Size = new System.Drawing.Size(150, 28);
            this.button_Run.TabIndex = 12;
            this.button_Run.Text = "";
            this.button_Run.Name = "button_Run";
            // 
            // button_Stop
            // 
            this.button_Stop.Location = new System.Drawing.Point(175, 190);
            this.button_Stop.Size = new System.Drawing.Size(150, 28);
            this.button_Stop.TabIndex = 13;
            this.button_Stop.Text = "";
            this.button_Stop.Name = "button_Stop";
            // 
            // label_WarnInfo
            // 
            this.label_WarnInfo.ForeColor = System.Drawing.Color.Red;
            this.label_WarnInfo.WordWrap = true;
            this.label_WarnInfo.Location = new System.Drawing.Point(10, 228);
            this.label_WarnInfo.Size = new System.Drawing.Size(320, 64);
            this.label_WarnInfo.TabIndex = 14;
            this.label_WarnInfo.Text = "";
            this.label_WarnInfo.Name = "label_WarnInfo";
            // 
            // theGraph
            // 
            this.theGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.theGraph.Location = new System.Drawing.Point(356, 8);
            this.theGraph.Size = new System.Drawing.Size(520, 300);
            this.theGraph.TabIndex = 15;
            this.theGraph.Name = "theGraph";
            // 
            // label_Message
            // 
            this.label_Message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Message.BackColor = System.Drawing.Color.LightGray;
            this.label_Message.Location = new System.Drawing.Point(8, 316);
            this.label_Message.Size = new System.Drawing.Size(868, 28);
            this.label_Message.TabIndex = 16;
            this.label_Message.Text = "";
            this.label_Message.Name = "label_Message";
            // 
            // PositionDebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 352);
            this.Controls.Add(this.groupBox_Param);
            this.Controls.Add(this.theGraph);
            this.Controls.Add(this.label_Message);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PositionDebugForm";
            this.groupBox_Param.ResumeLayout(false);
            this.groupBox_Param.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Param;
        private DevComponents.DotNetBar.LabelX label_MotionMode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBox_MotionMode;
        private DevComponents.DotNetBar.LabelX label_TargetPosition;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_TargetPosition;
        private DevComponents.DotNetBar.LabelX label_RunSpeed;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_RunSpeed;
        private DevComponents.DotNetBar.LabelX label_AccDecTime;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_AccDecTime;
        private DevComponents.DotNetBar.LabelX label_ToggleTime;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_ToggleTime;
        private DevComponents.DotNetBar.ButtonX button_Run;
        private DevComponents.DotNetBar.ButtonX button_Stop;
        private DevComponents.DotNetBar.LabelX label_WarnInfo;
        private ServoLib.UI.PositionDebugGraph theGraph;
        private DevComponents.DotNetBar.LabelX label_Message;
    }
}
