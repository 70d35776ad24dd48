namespace ServoLib.UI.Scope
{
    partial class UcScopeControlPane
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
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_SampleSettings = new System.Windows.Forms.GroupBox();
            this.textBox_MinSampleCycleTime = new System.Windows.Forms.TextBox();
            this.label_MinSampleCycleTime = new System.Windows.Forms.Label();
            this.label_SampleCycleTotalUnit = new System.Windows.Forms.Label();
            this.label_SampleCycleUnit = new System.Windows.Forms.Label();
            this.textBox_SampleCycleTotal = new System.Windows.Forms.TextBox();
            this.button_ReadMinSampleCycle = new System.Windows.Forms.Button();
            this.label_SampleCycleTotal = new System.Windows.Forms.Label();
            this.label_SampleTimeSetMode = new System.Windows.Forms.Label();
            this.comboBox_SampleTimeSetMode = new System.Windows.Forms.ComboBox();
            this.comboBox_SampleCycle = new System.Windows.Forms.ComboBox();
            this.label_SampleCycle = new System.Windows.Forms.Label();
            this.label_ChannelsCount = new System.Windows.Forms.Label();
            this.comboBox_ChannelsCount = new System.Windows.Forms.ComboBox();
            this.groupBox_TriggerSettings = new System.Windows.Forms.GroupBox();
            this.label_TrigerPnAddr = new System.Windows.Forms.Label();
            this.comboBox_TrigerPnAddr = new System.Windows.Forms.ComboBox();
            this.comboBox_TrigerValue = new System.Windows.Forms.ComboBox();
            this.checkBox_SaveSampleDataToFlash = new System.Windows.Forms.CheckBox();
            this.comboBox_TrigerDataType = new System.Windows.Forms.ComboBox();
            this.label_TrigerDataType = new System.Windows.Forms.Label();
            this.label_TrigerValue = new System.Windows.Forms.Label();
            this.label_TrigerCondition = new System.Windows.Forms.Label();
            this.comboBox_TrigerCondition = new System.Windows.Forms.ComboBox();
            this.label_TrigerCHIndex = new System.Windows.Forms.Label();
            this.comboBox_TrigerCHIndex = new System.Windows.Forms.ComboBox();
            this.label_TrigerDelay = new System.Windows.Forms.Label();
            this.comboBox_TrigerDelay = new System.Windows.Forms.ComboBox();
            this.label_TrigerType = new System.Windows.Forms.Label();
            this.comboBox_TrigerType = new System.Windows.Forms.ComboBox();
            this.groupBox_RunControl = new System.Windows.Forms.GroupBox();
            this.button_Abort = new System.Windows.Forms.Button();
            this.button_DirectlyReadSampleData = new System.Windows.Forms.Button();
            this.button_ManualTriger = new System.Windows.Forms.Button();
            this.button_Stop = new System.Windows.Forms.Button();
            this.button_Run = new System.Windows.Forms.Button();
            this.groupBox_SampleSettings.SuspendLayout();
            this.groupBox_TriggerSettings.SuspendLayout();
            this.groupBox_RunControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_SampleSettings
            // 
            this.groupBox_SampleSettings.Controls.Add(this.textBox_MinSampleCycleTime);
            this.groupBox_SampleSettings.Controls.Add(this.label_MinSampleCycleTime);
            this.groupBox_SampleSettings.Controls.Add(this.label_SampleCycleTotalUnit);
            this.groupBox_SampleSettings.Controls.Add(this.label_SampleCycleUnit);
            this.groupBox_SampleSettings.Controls.Add(this.textBox_SampleCycleTotal);
            this.groupBox_SampleSettings.Controls.Add(this.button_ReadMinSampleCycle);
            this.groupBox_SampleSettings.Controls.Add(this.label_SampleCycleTotal);
            this.groupBox_SampleSettings.Controls.Add(this.label_SampleTimeSetMode);
            this.groupBox_SampleSettings.Controls.Add(this.comboBox_SampleTimeSetMode);
            this.groupBox_SampleSettings.Controls.Add(this.comboBox_SampleCycle);
            this.groupBox_SampleSettings.Controls.Add(this.label_SampleCycle);
            this.groupBox_SampleSettings.Controls.Add(this.label_ChannelsCount);
            this.groupBox_SampleSettings.Controls.Add(this.comboBox_ChannelsCount);
            this.groupBox_SampleSettings.Location = new System.Drawing.Point(3, 3);
            this.groupBox_SampleSettings.Name = "groupBox_SampleSettings";
            this.groupBox_SampleSettings.Size = new System.Drawing.Size(300, 240);
            this.groupBox_SampleSettings.TabIndex = 0;
            this.groupBox_SampleSettings.TabStop = false;
            this.groupBox_SampleSettings.Text = "采样设置";
            // 
            // textBox_MinSampleCycleTime
            // 
            this.textBox_MinSampleCycleTime.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_MinSampleCycleTime.Location = new System.Drawing.Point(136, 146);
            this.textBox_MinSampleCycleTime.Name = "textBox_MinSampleCycleTime";
            this.textBox_MinSampleCycleTime.ReadOnly = true;
            this.textBox_MinSampleCycleTime.Size = new System.Drawing.Size(88, 23);
            this.textBox_MinSampleCycleTime.TabIndex = 52;
            this.textBox_MinSampleCycleTime.Text = "点击读取...";
            // 
            // label_MinSampleCycleTime
            // 
            this.label_MinSampleCycleTime.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MinSampleCycleTime.Location = new System.Drawing.Point(24, 145);
            this.label_MinSampleCycleTime.Name = "label_MinSampleCycleTime";
            this.label_MinSampleCycleTime.Size = new System.Drawing.Size(106, 22);
            this.label_MinSampleCycleTime.TabIndex = 51;
            this.label_MinSampleCycleTime.Text = "伺服控制周期";
            this.label_MinSampleCycleTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_SampleCycleTotalUnit
            // 
            this.label_SampleCycleTotalUnit.BackColor = System.Drawing.Color.Transparent;
            this.label_SampleCycleTotalUnit.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SampleCycleTotalUnit.Location = new System.Drawing.Point(229, 103);
            this.label_SampleCycleTotalUnit.Name = "label_SampleCycleTotalUnit";
            this.label_SampleCycleTotalUnit.Size = new System.Drawing.Size(45, 22);
            this.label_SampleCycleTotalUnit.TabIndex = 50;
            this.label_SampleCycleTotalUnit.Text = "毫秒";
            this.label_SampleCycleTotalUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SampleCycleUnit
            // 
            this.label_SampleCycleUnit.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SampleCycleUnit.Location = new System.Drawing.Point(229, 76);
            this.label_SampleCycleUnit.Name = "label_SampleCycleUnit";
            this.label_SampleCycleUnit.Size = new System.Drawing.Size(45, 22);
            this.label_SampleCycleUnit.TabIndex = 49;
            this.label_SampleCycleUnit.Text = "毫秒";
            this.label_SampleCycleUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_SampleCycleTotal
            // 
            this.textBox_SampleCycleTotal.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_SampleCycleTotal.Location = new System.Drawing.Point(136, 103);
            this.textBox_SampleCycleTotal.Name = "textBox_SampleCycleTotal";
            this.textBox_SampleCycleTotal.ReadOnly = true;
            this.textBox_SampleCycleTotal.Size = new System.Drawing.Size(88, 23);
            this.textBox_SampleCycleTotal.TabIndex = 48;
            // 
            // button_ReadMinSampleCycle
            // 
            this.button_ReadMinSampleCycle.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ReadMinSampleCycle.Location = new System.Drawing.Point(230, 145);
            this.button_ReadMinSampleCycle.Name = "button_ReadMinSampleCycle";
            this.button_ReadMinSampleCycle.Size = new System.Drawing.Size(52, 26);
            this.button_ReadMinSampleCycle.TabIndex = 43;
            this.button_ReadMinSampleCycle.Text = "读取";
            this.button_ReadMinSampleCycle.UseVisualStyleBackColor = true;
            // 
            // label_SampleCycleTotal
            // 
            this.label_SampleCycleTotal.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SampleCycleTotal.Location = new System.Drawing.Point(24, 103);
            this.label_SampleCycleTotal.Name = "label_SampleCycleTotal";
            this.label_SampleCycleTotal.Size = new System.Drawing.Size(106, 22);
            this.label_SampleCycleTotal.TabIndex = 47;
            this.label_SampleCycleTotal.Text = "采样总长时间";
            this.label_SampleCycleTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_SampleTimeSetMode
            // 
            this.label_SampleTimeSetMode.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SampleTimeSetMode.Location = new System.Drawing.Point(17, 48);
            this.label_SampleTimeSetMode.Name = "label_SampleTimeSetMode";
            this.label_SampleTimeSetMode.Size = new System.Drawing.Size(113, 22);
            this.label_SampleTimeSetMode.TabIndex = 46;
            this.label_SampleTimeSetMode.Text = "时间设定方式";
            this.label_SampleTimeSetMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_SampleTimeSetMode
            // 
            this.comboBox_SampleTimeSetMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SampleTimeSetMode.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_SampleTimeSetMode.FormattingEnabled = true;
            this.comboBox_SampleTimeSetMode.Location = new System.Drawing.Point(136, 47);
            this.comboBox_SampleTimeSetMode.Name = "comboBox_SampleTimeSetMode";
            this.comboBox_SampleTimeSetMode.Size = new System.Drawing.Size(145, 25);
            this.comboBox_SampleTimeSetMode.TabIndex = 41;
            // 
            // comboBox_SampleCycle
            // 
            this.comboBox_SampleCycle.DropDownHeight = 120;
            this.comboBox_SampleCycle.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_SampleCycle.FormattingEnabled = true;
            this.comboBox_SampleCycle.IntegralHeight = false;
            this.comboBox_SampleCycle.Location = new System.Drawing.Point(136, 75);
            this.comboBox_SampleCycle.MaxDropDownItems = 10;
            this.comboBox_SampleCycle.Name = "comboBox_SampleCycle";
            this.comboBox_SampleCycle.Size = new System.Drawing.Size(88, 25);
            this.comboBox_SampleCycle.TabIndex = 42;
            // 
            // label_SampleCycle
            // 
            this.label_SampleCycle.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SampleCycle.Location = new System.Drawing.Point(20, 75);
            this.label_SampleCycle.Name = "label_SampleCycle";
            this.label_SampleCycle.Size = new System.Drawing.Size(109, 22);
            this.label_SampleCycle.TabIndex = 45;
            this.label_SampleCycle.Text = "采样间隔时间";
            this.label_SampleCycle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ChannelsCount
            // 
            this.label_ChannelsCount.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ChannelsCount.Location = new System.Drawing.Point(17, 19);
            this.label_ChannelsCount.Name = "label_ChannelsCount";
            this.label_ChannelsCount.Size = new System.Drawing.Size(113, 22);
            this.label_ChannelsCount.TabIndex = 44;
            this.label_ChannelsCount.Text = "采样通道数量";
            this.label_ChannelsCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_ChannelsCount
            // 
            this.comboBox_ChannelsCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ChannelsCount.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ChannelsCount.FormattingEnabled = true;
            this.comboBox_ChannelsCount.Location = new System.Drawing.Point(136, 19);
            this.comboBox_ChannelsCount.Name = "comboBox_ChannelsCount";
            this.comboBox_ChannelsCount.Size = new System.Drawing.Size(88, 25);
            this.comboBox_ChannelsCount.TabIndex = 40;
            // 
            // groupBox_TriggerSettings
            // 
            this.groupBox_TriggerSettings.Controls.Add(this.label_TrigerPnAddr);
            this.groupBox_TriggerSettings.Controls.Add(this.comboBox_TrigerPnAddr);
            this.groupBox_TriggerSettings.Controls.Add(this.comboBox_TrigerValue);
            this.groupBox_TriggerSettings.Controls.Add(this.comboBox_TrigerDataType);
            this.groupBox_TriggerSettings.Controls.Add(this.label_TrigerDataType);
            this.groupBox_TriggerSettings.Controls.Add(this.label_TrigerValue);
            this.groupBox_TriggerSettings.Controls.Add(this.label_TrigerCondition);
            this.groupBox_TriggerSettings.Controls.Add(this.comboBox_TrigerCondition);
            this.groupBox_TriggerSettings.Controls.Add(this.label_TrigerCHIndex);
            this.groupBox_TriggerSettings.Controls.Add(this.comboBox_TrigerCHIndex);
            this.groupBox_TriggerSettings.Controls.Add(this.label_TrigerDelay);
            this.groupBox_TriggerSettings.Controls.Add(this.comboBox_TrigerDelay);
            this.groupBox_TriggerSettings.Controls.Add(this.label_TrigerType);
            this.groupBox_TriggerSettings.Controls.Add(this.comboBox_TrigerType);
            this.groupBox_TriggerSettings.Location = new System.Drawing.Point(309, 3);
            this.groupBox_TriggerSettings.Name = "groupBox_TriggerSettings";
            this.groupBox_TriggerSettings.Size = new System.Drawing.Size(300, 240);
            this.groupBox_TriggerSettings.TabIndex = 1;
            this.groupBox_TriggerSettings.TabStop = false;
            this.groupBox_TriggerSettings.Text = "触发设置";
            // 
            // label_TrigerPnAddr
            // 
            this.label_TrigerPnAddr.Location = new System.Drawing.Point(17, 78);
            this.label_TrigerPnAddr.Name = "label_TrigerPnAddr";
            this.label_TrigerPnAddr.Size = new System.Drawing.Size(110, 22);
            this.label_TrigerPnAddr.TabIndex = 41;
            this.label_TrigerPnAddr.Text = "触发Pn编号";
            this.label_TrigerPnAddr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_TrigerPnAddr
            // 
            this.comboBox_TrigerPnAddr.FormattingEnabled = true;
            this.comboBox_TrigerPnAddr.Location = new System.Drawing.Point(133, 77);
            this.comboBox_TrigerPnAddr.Name = "comboBox_TrigerPnAddr";
            this.comboBox_TrigerPnAddr.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerPnAddr.TabIndex = 29;
            // 
            // comboBox_TrigerValue
            // 
            this.comboBox_TrigerValue.FormattingEnabled = true;
            this.comboBox_TrigerValue.Location = new System.Drawing.Point(133, 168);
            this.comboBox_TrigerValue.Name = "comboBox_TrigerValue";
            this.comboBox_TrigerValue.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerValue.TabIndex = 32;
            // 
            // checkBox_SaveSampleDataToFlash
            // 
            this.checkBox_SaveSampleDataToFlash.AutoSize = true;
            this.checkBox_SaveSampleDataToFlash.Location = new System.Drawing.Point(22, 202);
            this.checkBox_SaveSampleDataToFlash.Name = "checkBox_SaveSampleDataToFlash";
            this.checkBox_SaveSampleDataToFlash.Size = new System.Drawing.Size(123, 21);
            this.checkBox_SaveSampleDataToFlash.TabIndex = 34;
            this.checkBox_SaveSampleDataToFlash.Text = "采样数据掉电保持";
            this.checkBox_SaveSampleDataToFlash.UseVisualStyleBackColor = true;
            // 
            // comboBox_TrigerDataType
            // 
            this.comboBox_TrigerDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TrigerDataType.FormattingEnabled = true;
            this.comboBox_TrigerDataType.Location = new System.Drawing.Point(133, 138);
            this.comboBox_TrigerDataType.Name = "comboBox_TrigerDataType";
            this.comboBox_TrigerDataType.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerDataType.TabIndex = 31;
            // 
            // label_TrigerDataType
            // 
            this.label_TrigerDataType.Location = new System.Drawing.Point(17, 139);
            this.label_TrigerDataType.Name = "label_TrigerDataType";
            this.label_TrigerDataType.Size = new System.Drawing.Size(110, 22);
            this.label_TrigerDataType.TabIndex = 40;
            this.label_TrigerDataType.Text = "触发值类型";
            this.label_TrigerDataType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_TrigerValue
            // 
            this.label_TrigerValue.Location = new System.Drawing.Point(17, 168);
            this.label_TrigerValue.Name = "label_TrigerValue";
            this.label_TrigerValue.Size = new System.Drawing.Size(110, 22);
            this.label_TrigerValue.TabIndex = 39;
            this.label_TrigerValue.Text = "触发阈值";
            this.label_TrigerValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_TrigerCondition
            // 
            this.label_TrigerCondition.Location = new System.Drawing.Point(17, 108);
            this.label_TrigerCondition.Name = "label_TrigerCondition";
            this.label_TrigerCondition.Size = new System.Drawing.Size(110, 22);
            this.label_TrigerCondition.TabIndex = 38;
            this.label_TrigerCondition.Text = "触发条件";
            this.label_TrigerCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_TrigerCondition
            // 
            this.comboBox_TrigerCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TrigerCondition.FormattingEnabled = true;
            this.comboBox_TrigerCondition.Location = new System.Drawing.Point(133, 108);
            this.comboBox_TrigerCondition.Name = "comboBox_TrigerCondition";
            this.comboBox_TrigerCondition.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerCondition.TabIndex = 30;
            // 
            // label_TrigerCHIndex
            // 
            this.label_TrigerCHIndex.Location = new System.Drawing.Point(17, 49);
            this.label_TrigerCHIndex.Name = "label_TrigerCHIndex";
            this.label_TrigerCHIndex.Size = new System.Drawing.Size(110, 22);
            this.label_TrigerCHIndex.TabIndex = 37;
            this.label_TrigerCHIndex.Text = "触发通道";
            this.label_TrigerCHIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_TrigerCHIndex
            // 
            this.comboBox_TrigerCHIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TrigerCHIndex.FormattingEnabled = true;
            this.comboBox_TrigerCHIndex.Location = new System.Drawing.Point(133, 48);
            this.comboBox_TrigerCHIndex.Name = "comboBox_TrigerCHIndex";
            this.comboBox_TrigerCHIndex.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerCHIndex.TabIndex = 28;
            // 
            // label_TrigerDelay
            // 
            this.label_TrigerDelay.Location = new System.Drawing.Point(17, 198);
            this.label_TrigerDelay.Name = "label_TrigerDelay";
            this.label_TrigerDelay.Size = new System.Drawing.Size(110, 22);
            this.label_TrigerDelay.TabIndex = 36;
            this.label_TrigerDelay.Text = "触发延迟";
            this.label_TrigerDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_TrigerDelay
            // 
            this.comboBox_TrigerDelay.DropDownHeight = 120;
            this.comboBox_TrigerDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TrigerDelay.FormattingEnabled = true;
            this.comboBox_TrigerDelay.IntegralHeight = false;
            this.comboBox_TrigerDelay.Location = new System.Drawing.Point(133, 198);
            this.comboBox_TrigerDelay.MaxDropDownItems = 10;
            this.comboBox_TrigerDelay.Name = "comboBox_TrigerDelay";
            this.comboBox_TrigerDelay.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerDelay.TabIndex = 33;
            // 
            // label_TrigerType
            // 
            this.label_TrigerType.Location = new System.Drawing.Point(17, 19);
            this.label_TrigerType.Name = "label_TrigerType";
            this.label_TrigerType.Size = new System.Drawing.Size(110, 22);
            this.label_TrigerType.TabIndex = 35;
            this.label_TrigerType.Text = "触发方式";
            this.label_TrigerType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_TrigerType
            // 
            this.comboBox_TrigerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TrigerType.FormattingEnabled = true;
            this.comboBox_TrigerType.Location = new System.Drawing.Point(133, 19);
            this.comboBox_TrigerType.Name = "comboBox_TrigerType";
            this.comboBox_TrigerType.Size = new System.Drawing.Size(140, 25);
            this.comboBox_TrigerType.TabIndex = 27;
            // 
            // groupBox_RunControl
            // 
            this.groupBox_RunControl.Controls.Add(this.button_Abort);
            this.groupBox_RunControl.Controls.Add(this.button_DirectlyReadSampleData);
            this.groupBox_RunControl.Controls.Add(this.button_ManualTriger);
            this.groupBox_RunControl.Controls.Add(this.checkBox_SaveSampleDataToFlash);
            this.groupBox_RunControl.Controls.Add(this.button_Stop);
            this.groupBox_RunControl.Controls.Add(this.button_Run);
            this.groupBox_RunControl.Location = new System.Drawing.Point(615, 3);
            this.groupBox_RunControl.Name = "groupBox_RunControl";
            this.groupBox_RunControl.Size = new System.Drawing.Size(260, 240);
            this.groupBox_RunControl.TabIndex = 2;
            this.groupBox_RunControl.TabStop = false;
            this.groupBox_RunControl.Text = "运行控制";
            // 
            // button_Abort
            // 
            this.button_Abort.Location = new System.Drawing.Point(21, 164);
            this.button_Abort.Name = "button_Abort";
            this.button_Abort.Size = new System.Drawing.Size(223, 27);
            this.button_Abort.TabIndex = 21;
            this.button_Abort.Text = "取消操作";
            this.button_Abort.UseVisualStyleBackColor = true;
            // 
            // button_DirectlyReadSampleData
            // 
            this.button_DirectlyReadSampleData.Location = new System.Drawing.Point(21, 124);
            this.button_DirectlyReadSampleData.Name = "button_DirectlyReadSampleData";
            this.button_DirectlyReadSampleData.Size = new System.Drawing.Size(223, 27);
            this.button_DirectlyReadSampleData.TabIndex = 20;
            this.button_DirectlyReadSampleData.Text = "直接读取采样数据";
            this.button_DirectlyReadSampleData.UseVisualStyleBackColor = true;
            // 
            // button_ManualTriger
            // 
            this.button_ManualTriger.Location = new System.Drawing.Point(21, 91);
            this.button_ManualTriger.Name = "button_ManualTriger";
            this.button_ManualTriger.Size = new System.Drawing.Size(223, 27);
            this.button_ManualTriger.TabIndex = 19;
            this.button_ManualTriger.Text = "手动触发";
            this.button_ManualTriger.UseVisualStyleBackColor = true;
            // 
            // button_Stop
            // 
            this.button_Stop.Location = new System.Drawing.Point(21, 52);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(223, 27);
            this.button_Stop.TabIndex = 18;
            this.button_Stop.Text = "STOP（停止数据采集）";
            this.button_Stop.UseVisualStyleBackColor = true;
            // 
            // button_Run
            // 
            this.button_Run.Location = new System.Drawing.Point(21, 19);
            this.button_Run.Name = "button_Run";
            this.button_Run.Size = new System.Drawing.Size(223, 27);
            this.button_Run.TabIndex = 17;
            this.button_Run.Text = "RUN（启动数据采集）";
            this.button_Run.UseVisualStyleBackColor = true;
            // 
            // UcScopeControlPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBox_RunControl);
            this.Controls.Add(this.groupBox_TriggerSettings);
            this.Controls.Add(this.groupBox_SampleSettings);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UcControlPane";
            this.Size = new System.Drawing.Size(922, 280);
            this.groupBox_SampleSettings.ResumeLayout(false);
            this.groupBox_SampleSettings.PerformLayout();
            this.groupBox_TriggerSettings.ResumeLayout(false);
            this.groupBox_RunControl.ResumeLayout(false);
            this.groupBox_RunControl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_SampleSettings;
        private System.Windows.Forms.TextBox textBox_MinSampleCycleTime;
        private System.Windows.Forms.Label label_MinSampleCycleTime;
        private System.Windows.Forms.Label label_SampleCycleTotalUnit;
        private System.Windows.Forms.Label label_SampleCycleUnit;
        private System.Windows.Forms.TextBox textBox_SampleCycleTotal;
        private System.Windows.Forms.Button button_ReadMinSampleCycle;
        private System.Windows.Forms.Label label_SampleCycleTotal;
        private System.Windows.Forms.Label label_SampleTimeSetMode;
        private System.Windows.Forms.ComboBox comboBox_SampleTimeSetMode;
        private System.Windows.Forms.ComboBox comboBox_SampleCycle;
        private System.Windows.Forms.Label label_SampleCycle;
        private System.Windows.Forms.Label label_ChannelsCount;
        private System.Windows.Forms.ComboBox comboBox_ChannelsCount;
        private System.Windows.Forms.GroupBox groupBox_TriggerSettings;
        private System.Windows.Forms.Label label_TrigerPnAddr;
        private System.Windows.Forms.ComboBox comboBox_TrigerPnAddr;
        private System.Windows.Forms.ComboBox comboBox_TrigerValue;
        private System.Windows.Forms.CheckBox checkBox_SaveSampleDataToFlash;
        private System.Windows.Forms.ComboBox comboBox_TrigerDataType;
        private System.Windows.Forms.Label label_TrigerDataType;
        private System.Windows.Forms.Label label_TrigerValue;
        private System.Windows.Forms.Label label_TrigerCondition;
        private System.Windows.Forms.ComboBox comboBox_TrigerCondition;
        private System.Windows.Forms.Label label_TrigerCHIndex;
        private System.Windows.Forms.ComboBox comboBox_TrigerCHIndex;
        private System.Windows.Forms.Label label_TrigerDelay;
        private System.Windows.Forms.ComboBox comboBox_TrigerDelay;
        private System.Windows.Forms.Label label_TrigerType;
        private System.Windows.Forms.ComboBox comboBox_TrigerType;
        private System.Windows.Forms.GroupBox groupBox_RunControl;
        private System.Windows.Forms.Button button_Abort;
        private System.Windows.Forms.Button button_DirectlyReadSampleData;
        private System.Windows.Forms.Button button_ManualTriger;
        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.Button button_Run;
    }
}
