namespace ServoLib.UI.Scope
{
    partial class PositionDebugPane
    {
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
            this.groupBox_PositionParam = new System.Windows.Forms.GroupBox();
            this.label_Color1 = new System.Windows.Forms.Label();
            this.label_MotionMode = new System.Windows.Forms.Label();
            this.comboBox_MotionMode = new System.Windows.Forms.ComboBox();
            this.label_TargetPosition = new System.Windows.Forms.Label();
            this.textBox_TargetPosition = new System.Windows.Forms.TextBox();
            this.label_RunSpeed = new System.Windows.Forms.Label();
            this.label_RunNumber = new System.Windows.Forms.Label();
            this.label_ADTimeUnit = new System.Windows.Forms.Label();
            this.textBox_RunNumber = new System.Windows.Forms.TextBox();
            this.textBox_MotionToggleTime = new System.Windows.Forms.TextBox();
            this.textBox_AccDecTime = new System.Windows.Forms.TextBox();
            this.label_ToggleTime = new System.Windows.Forms.Label();
            this.label_MTTimeUnit = new System.Windows.Forms.Label();
            this.textBox_RunSpeed = new System.Windows.Forms.TextBox();
            this.label_SpeedUnit = new System.Windows.Forms.Label();
            this.label_AccDecTime = new System.Windows.Forms.Label();
            this.label_Gain1Unit = new System.Windows.Forms.Label();
            this.textBox_Gain1 = new System.Windows.Forms.TextBox();
            this.label_Gain1 = new System.Windows.Forms.Label();
            this.groupBox_PositionOpera = new System.Windows.Forms.GroupBox();
            this.checkBox_EnableAutoScope = new System.Windows.Forms.CheckBox();
            this.label_AbsolutePosition1 = new System.Windows.Forms.Label();
            this.label_AbsolutePosition2 = new System.Windows.Forms.Label();
            this.textBox_AbsolutePosition1 = new System.Windows.Forms.TextBox();
            this.button_SetAbsolutePosition2 = new System.Windows.Forms.Button();
            this.textBox_AbsolutePosition2 = new System.Windows.Forms.TextBox();
            this.button_SetAbsolutePosition1 = new System.Windows.Forms.Button();
            this.button_Run = new System.Windows.Forms.Button();
            this.button_Stop = new System.Windows.Forms.Button();
            this.label_activePosition = new System.Windows.Forms.Label();
            this.textBox_ActivePosition = new System.Windows.Forms.TextBox();
            this.groupBox_GainParameters = new System.Windows.Forms.GroupBox();
            this.checkBox_AutoWriteGain = new System.Windows.Forms.CheckBox();
            this.button_WriteGainParameters = new System.Windows.Forms.Button();
            this.groupBox_PositionParam.SuspendLayout();
            this.groupBox_PositionOpera.SuspendLayout();
            this.groupBox_GainParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_PositionParam
            // 
            this.groupBox_PositionParam.Controls.Add(this.label_Color1);
            this.groupBox_PositionParam.Controls.Add(this.label_MotionMode);
            this.groupBox_PositionParam.Controls.Add(this.comboBox_MotionMode);
            this.groupBox_PositionParam.Controls.Add(this.label_TargetPosition);
            this.groupBox_PositionParam.Controls.Add(this.textBox_TargetPosition);
            this.groupBox_PositionParam.Controls.Add(this.label_RunSpeed);
            this.groupBox_PositionParam.Controls.Add(this.label_RunNumber);
            this.groupBox_PositionParam.Controls.Add(this.label_ADTimeUnit);
            this.groupBox_PositionParam.Controls.Add(this.textBox_RunNumber);
            this.groupBox_PositionParam.Controls.Add(this.textBox_MotionToggleTime);
            this.groupBox_PositionParam.Controls.Add(this.textBox_AccDecTime);
            this.groupBox_PositionParam.Controls.Add(this.label_ToggleTime);
            this.groupBox_PositionParam.Controls.Add(this.label_MTTimeUnit);
            this.groupBox_PositionParam.Controls.Add(this.textBox_RunSpeed);
            this.groupBox_PositionParam.Controls.Add(this.label_SpeedUnit);
            this.groupBox_PositionParam.Controls.Add(this.label_AccDecTime);
            this.groupBox_PositionParam.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_PositionParam.Location = new System.Drawing.Point(208, 3);
            this.groupBox_PositionParam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_PositionParam.Name = "groupBox_PositionParam";
            this.groupBox_PositionParam.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_PositionParam.Size = new System.Drawing.Size(364, 240);
            this.groupBox_PositionParam.TabIndex = 1;
            this.groupBox_PositionParam.TabStop = false;
            this.groupBox_PositionParam.Text = "位置调试参数";
            // 
            // label_Color1
            // 
            this.label_Color1.Location = new System.Drawing.Point(309, 45);
            this.label_Color1.Name = "label_Color1";
            this.label_Color1.Size = new System.Drawing.Size(8, 25);
            this.label_Color1.TabIndex = 220;
            // 
            // label_MotionMode
            // 
            this.label_MotionMode.AutoSize = true;
            this.label_MotionMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MotionMode.Location = new System.Drawing.Point(17, 26);
            this.label_MotionMode.Name = "label_MotionMode";
            this.label_MotionMode.Size = new System.Drawing.Size(56, 17);
            this.label_MotionMode.TabIndex = 186;
            this.label_MotionMode.Text = "运动模式";
            this.label_MotionMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_MotionMode
            // 
            this.comboBox_MotionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MotionMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_MotionMode.FormattingEnabled = true;
            this.comboBox_MotionMode.Location = new System.Drawing.Point(26, 45);
            this.comboBox_MotionMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_MotionMode.Name = "comboBox_MotionMode";
            this.comboBox_MotionMode.Size = new System.Drawing.Size(277, 25);
            this.comboBox_MotionMode.TabIndex = 185;
            // 
            // label_TargetPosition
            // 
            this.label_TargetPosition.AutoSize = true;
            this.label_TargetPosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TargetPosition.Location = new System.Drawing.Point(23, 79);
            this.label_TargetPosition.Name = "label_TargetPosition";
            this.label_TargetPosition.Size = new System.Drawing.Size(56, 17);
            this.label_TargetPosition.TabIndex = 184;
            this.label_TargetPosition.Text = "目标位置";
            this.label_TargetPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_TargetPosition
            // 
            this.textBox_TargetPosition.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_TargetPosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_TargetPosition.Location = new System.Drawing.Point(26, 98);
            this.textBox_TargetPosition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_TargetPosition.Name = "textBox_TargetPosition";
            this.textBox_TargetPosition.Size = new System.Drawing.Size(105, 23);
            this.textBox_TargetPosition.TabIndex = 183;
            this.textBox_TargetPosition.Text = "0";
            // 
            // label_RunSpeed
            // 
            this.label_RunSpeed.AutoSize = true;
            this.label_RunSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RunSpeed.Location = new System.Drawing.Point(23, 129);
            this.label_RunSpeed.Name = "label_RunSpeed";
            this.label_RunSpeed.Size = new System.Drawing.Size(56, 17);
            this.label_RunSpeed.TabIndex = 175;
            this.label_RunSpeed.Text = "运行速度";
            this.label_RunSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RunNumber
            // 
            this.label_RunNumber.AutoSize = true;
            this.label_RunNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RunNumber.Location = new System.Drawing.Point(23, 179);
            this.label_RunNumber.Name = "label_RunNumber";
            this.label_RunNumber.Size = new System.Drawing.Size(56, 17);
            this.label_RunNumber.TabIndex = 182;
            this.label_RunNumber.Text = "运行次数";
            this.label_RunNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ADTimeUnit
            // 
            this.label_ADTimeUnit.AutoSize = true;
            this.label_ADTimeUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ADTimeUnit.Location = new System.Drawing.Point(311, 101);
            this.label_ADTimeUnit.Name = "label_ADTimeUnit";
            this.label_ADTimeUnit.Size = new System.Drawing.Size(25, 17);
            this.label_ADTimeUnit.TabIndex = 179;
            this.label_ADTimeUnit.Text = "ms";
            // 
            // textBox_RunNumber
            // 
            this.textBox_RunNumber.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_RunNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_RunNumber.Location = new System.Drawing.Point(26, 198);
            this.textBox_RunNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_RunNumber.Name = "textBox_RunNumber";
            this.textBox_RunNumber.Size = new System.Drawing.Size(105, 23);
            this.textBox_RunNumber.TabIndex = 181;
            this.textBox_RunNumber.Text = "0";
            // 
            // textBox_MotionToggleTime
            // 
            this.textBox_MotionToggleTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_MotionToggleTime.Location = new System.Drawing.Point(203, 149);
            this.textBox_MotionToggleTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_MotionToggleTime.Name = "textBox_MotionToggleTime";
            this.textBox_MotionToggleTime.Size = new System.Drawing.Size(105, 23);
            this.textBox_MotionToggleTime.TabIndex = 174;
            this.textBox_MotionToggleTime.Text = "100";
            // 
            // textBox_AccDecTime
            // 
            this.textBox_AccDecTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_AccDecTime.Location = new System.Drawing.Point(203, 98);
            this.textBox_AccDecTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_AccDecTime.Name = "textBox_AccDecTime";
            this.textBox_AccDecTime.Size = new System.Drawing.Size(105, 23);
            this.textBox_AccDecTime.TabIndex = 173;
            this.textBox_AccDecTime.Text = "100";
            // 
            // label_ToggleTime
            // 
            this.label_ToggleTime.AutoSize = true;
            this.label_ToggleTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ToggleTime.Location = new System.Drawing.Point(200, 128);
            this.label_ToggleTime.Name = "label_ToggleTime";
            this.label_ToggleTime.Size = new System.Drawing.Size(80, 17);
            this.label_ToggleTime.TabIndex = 177;
            this.label_ToggleTime.Text = "往返切换时间";
            this.label_ToggleTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MTTimeUnit
            // 
            this.label_MTTimeUnit.AutoSize = true;
            this.label_MTTimeUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MTTimeUnit.Location = new System.Drawing.Point(311, 152);
            this.label_MTTimeUnit.Name = "label_MTTimeUnit";
            this.label_MTTimeUnit.Size = new System.Drawing.Size(25, 17);
            this.label_MTTimeUnit.TabIndex = 180;
            this.label_MTTimeUnit.Text = "ms";
            // 
            // textBox_RunSpeed
            // 
            this.textBox_RunSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_RunSpeed.Location = new System.Drawing.Point(26, 148);
            this.textBox_RunSpeed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_RunSpeed.Name = "textBox_RunSpeed";
            this.textBox_RunSpeed.Size = new System.Drawing.Size(105, 23);
            this.textBox_RunSpeed.TabIndex = 172;
            this.textBox_RunSpeed.Text = "100";
            // 
            // label_SpeedUnit
            // 
            this.label_SpeedUnit.AutoSize = true;
            this.label_SpeedUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SpeedUnit.Location = new System.Drawing.Point(134, 151);
            this.label_SpeedUnit.Name = "label_SpeedUnit";
            this.label_SpeedUnit.Size = new System.Drawing.Size(32, 17);
            this.label_SpeedUnit.TabIndex = 178;
            this.label_SpeedUnit.Text = "rpm";
            // 
            // label_AccDecTime
            // 
            this.label_AccDecTime.AutoSize = true;
            this.label_AccDecTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AccDecTime.Location = new System.Drawing.Point(200, 77);
            this.label_AccDecTime.Name = "label_AccDecTime";
            this.label_AccDecTime.Size = new System.Drawing.Size(68, 17);
            this.label_AccDecTime.TabIndex = 176;
            this.label_AccDecTime.Text = "加减速时间";
            this.label_AccDecTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Gain1Unit
            // 
            this.label_Gain1Unit.AutoSize = true;
            this.label_Gain1Unit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Gain1Unit.Location = new System.Drawing.Point(125, 49);
            this.label_Gain1Unit.Name = "label_Gain1Unit";
            this.label_Gain1Unit.Size = new System.Drawing.Size(40, 17);
            this.label_Gain1Unit.TabIndex = 189;
            this.label_Gain1Unit.Text = "0.1Hz";
            // 
            // textBox_Gain1
            // 
            this.textBox_Gain1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Gain1.Location = new System.Drawing.Point(17, 46);
            this.textBox_Gain1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_Gain1.Name = "textBox_Gain1";
            this.textBox_Gain1.Size = new System.Drawing.Size(100, 23);
            this.textBox_Gain1.TabIndex = 187;
            this.textBox_Gain1.Text = "400";
            // 
            // label_Gain1
            // 
            this.label_Gain1.AutoSize = true;
            this.label_Gain1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Gain1.Location = new System.Drawing.Point(17, 26);
            this.label_Gain1.Name = "label_Gain1";
            this.label_Gain1.Size = new System.Drawing.Size(75, 17);
            this.label_Gain1.TabIndex = 188;
            this.label_Gain1.Text = "位置环增益1";
            this.label_Gain1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PositionOpera
            // 
            this.groupBox_PositionOpera.Controls.Add(this.checkBox_EnableAutoScope);
            this.groupBox_PositionOpera.Controls.Add(this.label_AbsolutePosition1);
            this.groupBox_PositionOpera.Controls.Add(this.label_AbsolutePosition2);
            this.groupBox_PositionOpera.Controls.Add(this.textBox_AbsolutePosition1);
            this.groupBox_PositionOpera.Controls.Add(this.button_SetAbsolutePosition2);
            this.groupBox_PositionOpera.Controls.Add(this.textBox_AbsolutePosition2);
            this.groupBox_PositionOpera.Controls.Add(this.button_SetAbsolutePosition1);
            this.groupBox_PositionOpera.Controls.Add(this.button_Run);
            this.groupBox_PositionOpera.Controls.Add(this.button_Stop);
            this.groupBox_PositionOpera.Controls.Add(this.label_activePosition);
            this.groupBox_PositionOpera.Controls.Add(this.textBox_ActivePosition);
            this.groupBox_PositionOpera.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_PositionOpera.Location = new System.Drawing.Point(578, 3);
            this.groupBox_PositionOpera.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_PositionOpera.Name = "groupBox_PositionOpera";
            this.groupBox_PositionOpera.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_PositionOpera.Size = new System.Drawing.Size(391, 240);
            this.groupBox_PositionOpera.TabIndex = 0;
            this.groupBox_PositionOpera.TabStop = false;
            this.groupBox_PositionOpera.Text = "位置调试操作";
            // 
            // checkBox_EnableAutoScope
            // 
            this.checkBox_EnableAutoScope.AutoSize = true;
            this.checkBox_EnableAutoScope.Checked = true;
            this.checkBox_EnableAutoScope.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_EnableAutoScope.Location = new System.Drawing.Point(16, 202);
            this.checkBox_EnableAutoScope.Name = "checkBox_EnableAutoScope";
            this.checkBox_EnableAutoScope.Size = new System.Drawing.Size(111, 21);
            this.checkBox_EnableAutoScope.TabIndex = 193;
            this.checkBox_EnableAutoScope.Text = "自动控制示波器";
            this.checkBox_EnableAutoScope.UseVisualStyleBackColor = true;
            // 
            // label_AbsolutePosition1
            // 
            this.label_AbsolutePosition1.AutoSize = true;
            this.label_AbsolutePosition1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AbsolutePosition1.Location = new System.Drawing.Point(14, 26);
            this.label_AbsolutePosition1.Name = "label_AbsolutePosition1";
            this.label_AbsolutePosition1.Size = new System.Drawing.Size(63, 17);
            this.label_AbsolutePosition1.TabIndex = 191;
            this.label_AbsolutePosition1.Text = "绝对位置1";
            this.label_AbsolutePosition1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_AbsolutePosition2
            // 
            this.label_AbsolutePosition2.AutoSize = true;
            this.label_AbsolutePosition2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AbsolutePosition2.Location = new System.Drawing.Point(259, 26);
            this.label_AbsolutePosition2.Name = "label_AbsolutePosition2";
            this.label_AbsolutePosition2.Size = new System.Drawing.Size(63, 17);
            this.label_AbsolutePosition2.TabIndex = 192;
            this.label_AbsolutePosition2.Text = "绝对位置2";
            this.label_AbsolutePosition2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_AbsolutePosition1
            // 
            this.textBox_AbsolutePosition1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_AbsolutePosition1.Location = new System.Drawing.Point(14, 46);
            this.textBox_AbsolutePosition1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_AbsolutePosition1.Name = "textBox_AbsolutePosition1";
            this.textBox_AbsolutePosition1.Size = new System.Drawing.Size(116, 23);
            this.textBox_AbsolutePosition1.TabIndex = 190;
            this.textBox_AbsolutePosition1.Text = "0";
            // 
            // button_SetAbsolutePosition2
            // 
            this.button_SetAbsolutePosition2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SetAbsolutePosition2.Location = new System.Drawing.Point(258, 87);
            this.button_SetAbsolutePosition2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_SetAbsolutePosition2.Name = "button_SetAbsolutePosition2";
            this.button_SetAbsolutePosition2.Size = new System.Drawing.Size(117, 30);
            this.button_SetAbsolutePosition2.TabIndex = 160;
            this.button_SetAbsolutePosition2.Text = "设为绝对位置2";
            this.button_SetAbsolutePosition2.UseVisualStyleBackColor = true;
            // 
            // textBox_AbsolutePosition2
            // 
            this.textBox_AbsolutePosition2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_AbsolutePosition2.Location = new System.Drawing.Point(259, 46);
            this.textBox_AbsolutePosition2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_AbsolutePosition2.Name = "textBox_AbsolutePosition2";
            this.textBox_AbsolutePosition2.Size = new System.Drawing.Size(116, 23);
            this.textBox_AbsolutePosition2.TabIndex = 189;
            this.textBox_AbsolutePosition2.Text = "0";
            // 
            // button_SetAbsolutePosition1
            // 
            this.button_SetAbsolutePosition1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SetAbsolutePosition1.Location = new System.Drawing.Point(14, 87);
            this.button_SetAbsolutePosition1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_SetAbsolutePosition1.Name = "button_SetAbsolutePosition1";
            this.button_SetAbsolutePosition1.Size = new System.Drawing.Size(116, 30);
            this.button_SetAbsolutePosition1.TabIndex = 161;
            this.button_SetAbsolutePosition1.Text = "设为绝对位置1";
            this.button_SetAbsolutePosition1.UseVisualStyleBackColor = true;
            // 
            // button_Run
            // 
            this.button_Run.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_Run.Location = new System.Drawing.Point(14, 148);
            this.button_Run.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Run.Name = "button_Run";
            this.button_Run.Size = new System.Drawing.Size(175, 30);
            this.button_Run.TabIndex = 158;
            this.button_Run.Text = "运行";
            this.button_Run.UseVisualStyleBackColor = true;
            // 
            // button_Stop
            // 
            this.button_Stop.Enabled = false;
            this.button_Stop.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_Stop.Location = new System.Drawing.Point(201, 148);
            this.button_Stop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(175, 30);
            this.button_Stop.TabIndex = 159;
            this.button_Stop.Text = "停止";
            this.button_Stop.UseVisualStyleBackColor = true;
            // 
            // label_activePosition
            // 
            this.label_activePosition.AutoSize = true;
            this.label_activePosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_activePosition.Location = new System.Drawing.Point(136, 26);
            this.label_activePosition.Name = "label_activePosition";
            this.label_activePosition.Size = new System.Drawing.Size(56, 17);
            this.label_activePosition.TabIndex = 188;
            this.label_activePosition.Text = "当前位置";
            this.label_activePosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_ActivePosition
            // 
            this.textBox_ActivePosition.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_ActivePosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_ActivePosition.Location = new System.Drawing.Point(136, 46);
            this.textBox_ActivePosition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_ActivePosition.Name = "textBox_ActivePosition";
            this.textBox_ActivePosition.ReadOnly = true;
            this.textBox_ActivePosition.Size = new System.Drawing.Size(116, 23);
            this.textBox_ActivePosition.TabIndex = 187;
            // 
            // groupBox_GainParameters
            // 
            this.groupBox_GainParameters.Controls.Add(this.checkBox_AutoWriteGain);
            this.groupBox_GainParameters.Controls.Add(this.button_WriteGainParameters);
            this.groupBox_GainParameters.Controls.Add(this.label_Gain1);
            this.groupBox_GainParameters.Controls.Add(this.label_Gain1Unit);
            this.groupBox_GainParameters.Controls.Add(this.textBox_Gain1);
            this.groupBox_GainParameters.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_GainParameters.Location = new System.Drawing.Point(3, 3);
            this.groupBox_GainParameters.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox_GainParameters.Name = "groupBox_GainParameters";
            this.groupBox_GainParameters.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox_GainParameters.Size = new System.Drawing.Size(200, 240);
            this.groupBox_GainParameters.TabIndex = 190;
            this.groupBox_GainParameters.TabStop = false;
            this.groupBox_GainParameters.Text = "位置环增益参数";
            // 
            // checkBox_AutoWriteGain
            // 
            this.checkBox_AutoWriteGain.AutoSize = true;
            this.checkBox_AutoWriteGain.Checked = true;
            this.checkBox_AutoWriteGain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AutoWriteGain.Location = new System.Drawing.Point(17, 146);
            this.checkBox_AutoWriteGain.Name = "checkBox_AutoWriteGain";
            this.checkBox_AutoWriteGain.Size = new System.Drawing.Size(111, 21);
            this.checkBox_AutoWriteGain.TabIndex = 227;
            this.checkBox_AutoWriteGain.Text = "调试时自动写入";
            this.checkBox_AutoWriteGain.UseVisualStyleBackColor = true;
            // 
            // button_WriteGainParameters
            // 
            this.button_WriteGainParameters.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_WriteGainParameters.Location = new System.Drawing.Point(17, 90);
            this.button_WriteGainParameters.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_WriteGainParameters.Name = "button_WriteGainParameters";
            this.button_WriteGainParameters.Size = new System.Drawing.Size(104, 30);
            this.button_WriteGainParameters.TabIndex = 190;
            this.button_WriteGainParameters.Text = "写入增益参数";
            this.button_WriteGainParameters.UseVisualStyleBackColor = true;
            // 
            // PositionDebugPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_GainParameters);
            this.Controls.Add(this.groupBox_PositionOpera);
            this.Controls.Add(this.groupBox_PositionParam);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PositionDebugPane";
            this.Size = new System.Drawing.Size(997, 276);
            this.groupBox_PositionParam.ResumeLayout(false);
            this.groupBox_PositionParam.PerformLayout();
            this.groupBox_PositionOpera.ResumeLayout(false);
            this.groupBox_PositionOpera.PerformLayout();
            this.groupBox_GainParameters.ResumeLayout(false);
            this.groupBox_GainParameters.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_PositionParam;
        public System.Windows.Forms.TextBox textBox_AbsolutePosition1;
        private System.Windows.Forms.Label label_AbsolutePosition2;
        private System.Windows.Forms.Label label_AbsolutePosition1;
        public System.Windows.Forms.TextBox textBox_AbsolutePosition2;
        private System.Windows.Forms.Label label_activePosition;
        public System.Windows.Forms.TextBox textBox_ActivePosition;
        private System.Windows.Forms.Label label_MotionMode;
        private System.Windows.Forms.ComboBox comboBox_MotionMode;
        private System.Windows.Forms.Label label_TargetPosition;
        private System.Windows.Forms.TextBox textBox_TargetPosition;
        private System.Windows.Forms.Label label_RunSpeed;
        private System.Windows.Forms.Label label_RunNumber;
        private System.Windows.Forms.Label label_ADTimeUnit;
        private System.Windows.Forms.TextBox textBox_RunNumber;
        private System.Windows.Forms.TextBox textBox_MotionToggleTime;
        private System.Windows.Forms.TextBox textBox_AccDecTime;
        private System.Windows.Forms.Label label_ToggleTime;
        private System.Windows.Forms.Label label_MTTimeUnit;
        private System.Windows.Forms.TextBox textBox_RunSpeed;
        private System.Windows.Forms.Label label_SpeedUnit;
        private System.Windows.Forms.Label label_AccDecTime;
        private System.Windows.Forms.GroupBox groupBox_PositionOpera;
        private System.Windows.Forms.Button button_SetAbsolutePosition2;
        private System.Windows.Forms.Button button_SetAbsolutePosition1;
        private System.Windows.Forms.Button button_Run;
        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.Label label_Gain1Unit;
        private System.Windows.Forms.TextBox textBox_Gain1;
        private System.Windows.Forms.Label label_Gain1;
        private System.Windows.Forms.GroupBox groupBox_GainParameters;
        private System.Windows.Forms.CheckBox checkBox_EnableAutoScope;
        private System.Windows.Forms.Button button_WriteGainParameters;
        private System.Windows.Forms.Label label_Color1;
        private System.Windows.Forms.CheckBox checkBox_AutoWriteGain;
    }
}
