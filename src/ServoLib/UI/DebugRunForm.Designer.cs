namespace ServoLib.UI
{
    partial class DebugRunForm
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
            this.superTabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelJogSpeedUnit = new DevComponents.DotNetBar.LabelX();
            this.comboBoxJogDirection = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.buttonStopJog = new DevComponents.DotNetBar.ButtonX();
            this.buttonStartJog = new DevComponents.DotNetBar.ButtonX();
            this.labelJogDirection = new DevComponents.DotNetBar.LabelX();
            this.textBoxJogSpeed = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelJogSpeed = new DevComponents.DotNetBar.LabelX();
            this.superTabItemJog = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelSpeedLoop = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelAccDecTimeUnitS = new DevComponents.DotNetBar.LabelX();
            this.textBoxAccDecTimeS = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelAccDecTimeS = new DevComponents.DotNetBar.LabelX();
            this.comboBoxInitialDirectionS = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.buttonGainSettingS = new DevComponents.DotNetBar.ButtonX();
            this.buttonStopS = new DevComponents.DotNetBar.ButtonX();
            this.buttonStartS = new DevComponents.DotNetBar.ButtonX();
            this.labelInitialDirectionS = new DevComponents.DotNetBar.LabelX();
            this.labelReverseTimeUnitS = new DevComponents.DotNetBar.LabelX();
            this.textBoxReverseTimeS = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelReverseTimeS = new DevComponents.DotNetBar.LabelX();
            this.labelSpeedInsUnitS = new DevComponents.DotNetBar.LabelX();
            this.textBoxSpeedInsS = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelSpeedInsS = new DevComponents.DotNetBar.LabelX();
            this.superTabItemSpeedLoop = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelTorqueLoop = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.comboBoxInitialDirectionT = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.buttonGainSettingT = new DevComponents.DotNetBar.ButtonX();
            this.buttonStopT = new DevComponents.DotNetBar.ButtonX();
            this.buttonStartT = new DevComponents.DotNetBar.ButtonX();
            this.labelInitialDirectionT = new DevComponents.DotNetBar.LabelX();
            this.labelReverseTimeUnitT = new DevComponents.DotNetBar.LabelX();
            this.textBoxReverseTimeT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelReverseTimeT = new DevComponents.DotNetBar.LabelX();
            this.labelTorqueInsUnitT = new DevComponents.DotNetBar.LabelX();
            this.textBoxTorqueInsT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelTorqueInsT = new DevComponents.DotNetBar.LabelX();
            this.superTabItemTorqueLoop = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.buttonStopPolesAlign = new DevComponents.DotNetBar.ButtonX();
            this.buttonStartPolesAlign = new DevComponents.DotNetBar.ButtonX();
            this.superTabItemPolesAlign = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.doForcePane = new DoForcePane();
            this.buttonDigitalIoMonitor = new DevComponents.DotNetBar.ButtonX();
            this.buttonStopDoForce = new DevComponents.DotNetBar.ButtonX();
            this.buttonStartDoForce = new DevComponents.DotNetBar.ButtonX();
            this.superTabItemDoForce = new DevComponents.DotNetBar.SuperTabItem();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.tableLayoutPanelClient = new System.Windows.Forms.TableLayoutPanel();
            this.debugStatePane = new DebugStatePane();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).BeginInit();
            this.superTabControl.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanelSpeedLoop.SuspendLayout();
            this.superTabControlPanelTorqueLoop.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.tableLayoutPanelClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // 
            // 
            this.superTabControl.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabControl.ControlBox.MenuBox.Name = "";
            this.superTabControl.ControlBox.Name = "";
            this.superTabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl.ControlBox.MenuBox,
            this.superTabControl.ControlBox.CloseBox});
            this.superTabControl.Controls.Add(this.superTabControlPanel5);
            this.superTabControl.Controls.Add(this.superTabControlPanelTorqueLoop);
            this.superTabControl.Controls.Add(this.superTabControlPanelSpeedLoop);
            this.superTabControl.Controls.Add(this.superTabControlPanel1);
            this.superTabControl.Controls.Add(this.superTabControlPanel4);
            this.superTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl.Location = new System.Drawing.Point(3, 3);
            this.superTabControl.Name = "superTabControl";
            this.superTabControl.ReorderTabsEnabled = false;
            this.superTabControl.SelectedTabFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl.SelectedTabIndex = 0;
            this.superTabControl.Size = new System.Drawing.Size(578, 313);
            this.superTabControl.TabFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl.TabIndex = 0;
            this.superTabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItemTorqueLoop,
            this.superTabItemSpeedLoop,
            this.superTabItemJog,
            this.superTabItemPolesAlign,
            this.superTabItemDoForce});
            this.superTabControl.Text = "superTabControl";
            this.superTabControl.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabControl_SelectedTabChanged);
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.labelJogSpeedUnit);
            this.superTabControlPanel1.Controls.Add(this.comboBoxJogDirection);
            this.superTabControlPanel1.Controls.Add(this.buttonStopJog);
            this.superTabControlPanel1.Controls.Add(this.buttonStartJog);
            this.superTabControlPanel1.Controls.Add(this.labelJogDirection);
            this.superTabControlPanel1.Controls.Add(this.textBoxJogSpeed);
            this.superTabControlPanel1.Controls.Add(this.labelJogSpeed);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(578, 285);
            this.superTabControlPanel1.TabIndex = 0;
            this.superTabControlPanel1.TabItem = this.superTabItemJog;
            // 
            // labelJogSpeedUnit
            // 
            this.labelJogSpeedUnit.AutoSize = true;
            // 
            // 
            // 
            this.labelJogSpeedUnit.BackgroundStyle.Class = "";
            this.labelJogSpeedUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelJogSpeedUnit.BackColor = System.Drawing.Color.Transparent;
            this.labelJogSpeedUnit.Location = new System.Drawing.Point(365, 78);
            this.labelJogSpeedUnit.Name = "labelJogSpeedUnit";
            this.labelJogSpeedUnit.Size = new System.Drawing.Size(25, 16);
            this.labelJogSpeedUnit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelJogSpeedUnit.TabIndex = 27;
            this.labelJogSpeedUnit.Text = "RPM";
            // 
            // comboBoxJogDirection
            // 
            this.comboBoxJogDirection.DisplayMember = "Text";
            this.comboBoxJogDirection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxJogDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJogDirection.FormattingEnabled = true;
            this.comboBoxJogDirection.ItemHeight = 15;
            this.comboBoxJogDirection.Location = new System.Drawing.Point(237, 118);
            this.comboBoxJogDirection.Name = "comboBoxJogDirection";
            this.comboBoxJogDirection.Size = new System.Drawing.Size(138, 21);
            this.comboBoxJogDirection.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxJogDirection.TabIndex = 1;
            this.comboBoxJogDirection.SelectionChangeCommitted += new System.EventHandler(this.comboBoxJogDirection_SelectionChangeCommitted);
            // 
            // buttonStopJog
            // 
            this.buttonStopJog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStopJog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonStopJog.Location = new System.Drawing.Point(317, 175);
            this.buttonStopJog.Name = "buttonStopJog";
            this.buttonStopJog.Size = new System.Drawing.Size(75, 23);
            this.buttonStopJog.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonStopJog.TabIndex = 3;
            this.buttonStopJog.Text = "停止";
            this.buttonStopJog.Click += new System.EventHandler(this.buttonStopJog_Click);
            // 
            // buttonStartJog
            // 
            this.buttonStartJog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStartJog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonStartJog.Location = new System.Drawing.Point(176, 175);
            this.buttonStartJog.Name = "buttonStartJog";
            this.buttonStartJog.Size = new System.Drawing.Size(75, 23);
            this.buttonStartJog.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonStartJog.TabIndex = 2;
            this.buttonStartJog.Text = "开始";
            this.buttonStartJog.Click += new System.EventHandler(this.buttonStartJog_Click);
            // 
            // labelJogDirection
            // 
            this.labelJogDirection.AutoSize = true;
            // 
            // 
            // 
            this.labelJogDirection.BackgroundStyle.Class = "";
            this.labelJogDirection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelJogDirection.BackColor = System.Drawing.Color.Transparent;
            this.labelJogDirection.Location = new System.Drawing.Point(146, 121);
            this.labelJogDirection.Name = "labelJogDirection";
            this.labelJogDirection.Size = new System.Drawing.Size(56, 18);
            this.labelJogDirection.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelJogDirection.TabIndex = 25;
            this.labelJogDirection.Text = "点动方向";
            // 
            // textBoxJogSpeed
            // 
            // 
            // 
            // 
            this.textBoxJogSpeed.Border.Class = "TextBoxBorder";
            this.textBoxJogSpeed.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxJogSpeed.Location = new System.Drawing.Point(237, 75);
            this.textBoxJogSpeed.Name = "textBoxJogSpeed";
            this.textBoxJogSpeed.Size = new System.Drawing.Size(118, 21);
            this.textBoxJogSpeed.TabIndex = 0;
            this.textBoxJogSpeed.TextChanged += new System.EventHandler(this.textBoxJogSpeed_TextChanged);
            // 
            // labelJogSpeed
            // 
            this.labelJogSpeed.AutoSize = true;
            // 
            // 
            // 
            this.labelJogSpeed.BackgroundStyle.Class = "";
            this.labelJogSpeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelJogSpeed.BackColor = System.Drawing.Color.Transparent;
            this.labelJogSpeed.Location = new System.Drawing.Point(146, 77);
            this.labelJogSpeed.Name = "labelJogSpeed";
            this.labelJogSpeed.Size = new System.Drawing.Size(56, 18);
            this.labelJogSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelJogSpeed.TabIndex = 24;
            this.labelJogSpeed.Text = "点动速度";
            // 
            // superTabItemJog
            // 
            this.superTabItemJog.AttachedControl = this.superTabControlPanel1;
            this.superTabItemJog.GlobalItem = false;
            this.superTabItemJog.Name = "superTabItemJog";
            this.superTabItemJog.Text = "点动";
            // 
            // superTabControlPanelSpeedLoop
            // 
            this.superTabControlPanelSpeedLoop.Controls.Add(this.labelAccDecTimeUnitS);
            this.superTabControlPanelSpeedLoop.Controls.Add(this.textBoxAccDecTimeS);
            this.superTabControlPanelSpeedLoop.Controls.Add(this.labelAccDecTimeS);
            this.superTabControlPanelSpeedLoop.Controls.Add(this.comboBoxInitialDirectionS);
            this.superTabControlPanelSpeedLoop.Controls.Add(this.buttonGainSettingS);
            this.superTabControlPanelSpeedLoop.Controls.Add(this.buttonStopS);
            this.superTabControlPanelSpeedLoop.Controls.Add(this.buttonStartS);
            this.superTabControlPanelSpeedLoop.Controls.Add(this.labelInitialDirectionS);
            this.superTabControlPanelSpeedLoop.Controls.Add(this.labelReverseTimeUnitS);
            this.superTabControlPanelSpeedLoop.Controls.Add(this.textBoxReverseTimeS);
            this.superTabControlPanelSpeedLoop.Controls.Add(this.labelReverseTimeS);
            this.superTabControlPanelSpeedLoop.Controls.Add(this.labelSpeedInsUnitS);
            this.superTabControlPanelSpeedLoop.Controls.Add(this.textBoxSpeedInsS);
            this.superTabControlPanelSpeedLoop.Controls.Add(this.labelSpeedInsS);
            this.superTabControlPanelSpeedLoop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelSpeedLoop.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanelSpeedLoop.Name = "superTabControlPanelSpeedLoop";
            this.superTabControlPanelSpeedLoop.Size = new System.Drawing.Size(578, 285);
            this.superTabControlPanelSpeedLoop.TabIndex = 0;
            this.superTabControlPanelSpeedLoop.TabItem = this.superTabItemSpeedLoop;
            // 
            // labelAccDecTimeUnitS
            // 
            this.labelAccDecTimeUnitS.AutoSize = true;
            // 
            // 
            // 
            this.labelAccDecTimeUnitS.BackgroundStyle.Class = "";
            this.labelAccDecTimeUnitS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelAccDecTimeUnitS.BackColor = System.Drawing.Color.Transparent;
            this.labelAccDecTimeUnitS.Location = new System.Drawing.Point(435, 139);
            this.labelAccDecTimeUnitS.Name = "labelAccDecTimeUnitS";
            this.labelAccDecTimeUnitS.Size = new System.Drawing.Size(56, 16);
            this.labelAccDecTimeUnitS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelAccDecTimeUnitS.TabIndex = 26;
            this.labelAccDecTimeUnitS.Text = "x 250μS";
            // 
            // textBoxAccDecTimeS
            // 
            // 
            // 
            // 
            this.textBoxAccDecTimeS.Border.Class = "TextBoxBorder";
            this.textBoxAccDecTimeS.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxAccDecTimeS.Location = new System.Drawing.Point(262, 135);
            this.textBoxAccDecTimeS.Name = "textBoxAccDecTimeS";
            this.textBoxAccDecTimeS.Size = new System.Drawing.Size(160, 21);
            this.textBoxAccDecTimeS.TabIndex = 2;
            this.textBoxAccDecTimeS.TextChanged += new System.EventHandler(this.textBoxAccDecTimeS_TextChanged);
            // 
            // labelAccDecTimeS
            // 
            this.labelAccDecTimeS.AutoSize = true;
            // 
            // 
            // 
            this.labelAccDecTimeS.BackgroundStyle.Class = "";
            this.labelAccDecTimeS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelAccDecTimeS.BackColor = System.Drawing.Color.Transparent;
            this.labelAccDecTimeS.Location = new System.Drawing.Point(73, 136);
            this.labelAccDecTimeS.Name = "labelAccDecTimeS";
            this.labelAccDecTimeS.Size = new System.Drawing.Size(68, 18);
            this.labelAccDecTimeS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelAccDecTimeS.TabIndex = 24;
            this.labelAccDecTimeS.Text = "加减速时间";
            // 
            // comboBoxInitialDirectionS
            // 
            this.comboBoxInitialDirectionS.DisplayMember = "Text";
            this.comboBoxInitialDirectionS.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxInitialDirectionS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInitialDirectionS.FormattingEnabled = true;
            this.comboBoxInitialDirectionS.ItemHeight = 15;
            this.comboBoxInitialDirectionS.Location = new System.Drawing.Point(262, 173);
            this.comboBoxInitialDirectionS.Name = "comboBoxInitialDirectionS";
            this.comboBoxInitialDirectionS.Size = new System.Drawing.Size(161, 21);
            this.comboBoxInitialDirectionS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxInitialDirectionS.TabIndex = 3;
            this.comboBoxInitialDirectionS.SelectionChangeCommitted += new System.EventHandler(this.comboBoxInitialDirectionS_SelectionChangeCommitted);
            // 
            // buttonGainSettingS
            // 
            this.buttonGainSettingS.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonGainSettingS.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonGainSettingS.Location = new System.Drawing.Point(351, 214);
            this.buttonGainSettingS.Name = "buttonGainSettingS";
            this.buttonGainSettingS.Size = new System.Drawing.Size(105, 23);
            this.buttonGainSettingS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonGainSettingS.TabIndex = 6;
            this.buttonGainSettingS.Text = "增益配置";
            this.buttonGainSettingS.Click += new System.EventHandler(this.buttonGainSettingS_Click);
            // 
            // buttonStopS
            // 
            this.buttonStopS.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStopS.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonStopS.Location = new System.Drawing.Point(225, 214);
            this.buttonStopS.Name = "buttonStopS";
            this.buttonStopS.Size = new System.Drawing.Size(75, 23);
            this.buttonStopS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonStopS.TabIndex = 5;
            this.buttonStopS.Text = "停止";
            this.buttonStopS.Click += new System.EventHandler(this.buttonStopS_Click);
            // 
            // buttonStartS
            // 
            this.buttonStartS.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStartS.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonStartS.Location = new System.Drawing.Point(143, 214);
            this.buttonStartS.Name = "buttonStartS";
            this.buttonStartS.Size = new System.Drawing.Size(75, 23);
            this.buttonStartS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonStartS.TabIndex = 4;
            this.buttonStartS.Text = "开始";
            this.buttonStartS.Click += new System.EventHandler(this.buttonStartS_Click);
            // 
            // labelInitialDirectionS
            // 
            this.labelInitialDirectionS.AutoSize = true;
            // 
            // 
            // 
            this.labelInitialDirectionS.BackgroundStyle.Class = "";
            this.labelInitialDirectionS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelInitialDirectionS.BackColor = System.Drawing.Color.Transparent;
            this.labelInitialDirectionS.Location = new System.Drawing.Point(72, 174);
            this.labelInitialDirectionS.Name = "labelInitialDirectionS";
            this.labelInitialDirectionS.Size = new System.Drawing.Size(56, 18);
            this.labelInitialDirectionS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelInitialDirectionS.TabIndex = 19;
            this.labelInitialDirectionS.Text = "初始方向";
            // 
            // labelReverseTimeUnitS
            // 
            this.labelReverseTimeUnitS.AutoSize = true;
            // 
            // 
            // 
            this.labelReverseTimeUnitS.BackgroundStyle.Class = "";
            this.labelReverseTimeUnitS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelReverseTimeUnitS.BackColor = System.Drawing.Color.Transparent;
            this.labelReverseTimeUnitS.Location = new System.Drawing.Point(435, 100);
            this.labelReverseTimeUnitS.Name = "labelReverseTimeUnitS";
            this.labelReverseTimeUnitS.Size = new System.Drawing.Size(56, 16);
            this.labelReverseTimeUnitS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelReverseTimeUnitS.TabIndex = 18;
            this.labelReverseTimeUnitS.Text = "x 125μS";
            // 
            // textBoxReverseTimeS
            // 
            // 
            // 
            // 
            this.textBoxReverseTimeS.Border.Class = "TextBoxBorder";
            this.textBoxReverseTimeS.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxReverseTimeS.Location = new System.Drawing.Point(262, 97);
            this.textBoxReverseTimeS.Name = "textBoxReverseTimeS";
            this.textBoxReverseTimeS.Size = new System.Drawing.Size(160, 21);
            this.textBoxReverseTimeS.TabIndex = 1;
            this.textBoxReverseTimeS.TextChanged += new System.EventHandler(this.textBoxReverseTimeS_TextChanged);
            // 
            // labelReverseTimeS
            // 
            this.labelReverseTimeS.AutoSize = true;
            // 
            // 
            // 
            this.labelReverseTimeS.BackgroundStyle.Class = "";
            this.labelReverseTimeS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelReverseTimeS.BackColor = System.Drawing.Color.Transparent;
            this.labelReverseTimeS.Location = new System.Drawing.Point(73, 98);
            this.labelReverseTimeS.Name = "labelReverseTimeS";
            this.labelReverseTimeS.Size = new System.Drawing.Size(56, 18);
            this.labelReverseTimeS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelReverseTimeS.TabIndex = 16;
            this.labelReverseTimeS.Text = "翻转时间";
            // 
            // labelSpeedInsUnitS
            // 
            this.labelSpeedInsUnitS.AutoSize = true;
            // 
            // 
            // 
            this.labelSpeedInsUnitS.BackgroundStyle.Class = "";
            this.labelSpeedInsUnitS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSpeedInsUnitS.BackColor = System.Drawing.Color.Transparent;
            this.labelSpeedInsUnitS.Location = new System.Drawing.Point(435, 62);
            this.labelSpeedInsUnitS.Name = "labelSpeedInsUnitS";
            this.labelSpeedInsUnitS.Size = new System.Drawing.Size(25, 16);
            this.labelSpeedInsUnitS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelSpeedInsUnitS.TabIndex = 15;
            this.labelSpeedInsUnitS.Text = "RPM";
            // 
            // textBoxSpeedInsS
            // 
            // 
            // 
            // 
            this.textBoxSpeedInsS.Border.Class = "TextBoxBorder";
            this.textBoxSpeedInsS.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxSpeedInsS.Location = new System.Drawing.Point(262, 59);
            this.textBoxSpeedInsS.Name = "textBoxSpeedInsS";
            this.textBoxSpeedInsS.Size = new System.Drawing.Size(160, 21);
            this.textBoxSpeedInsS.TabIndex = 0;
            this.textBoxSpeedInsS.TextChanged += new System.EventHandler(this.textBoxSpeedInsS_TextChanged);
            // 
            // labelSpeedInsS
            // 
            this.labelSpeedInsS.AutoSize = true;
            // 
            // 
            // 
            this.labelSpeedInsS.BackgroundStyle.Class = "";
            this.labelSpeedInsS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSpeedInsS.BackColor = System.Drawing.Color.Transparent;
            this.labelSpeedInsS.Location = new System.Drawing.Point(73, 60);
            this.labelSpeedInsS.Name = "labelSpeedInsS";
            this.labelSpeedInsS.Size = new System.Drawing.Size(56, 18);
            this.labelSpeedInsS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelSpeedInsS.TabIndex = 13;
            this.labelSpeedInsS.Text = "速度指令";
            // 
            // superTabItemSpeedLoop
            // 
            this.superTabItemSpeedLoop.AttachedControl = this.superTabControlPanelSpeedLoop;
            this.superTabItemSpeedLoop.GlobalItem = false;
            this.superTabItemSpeedLoop.Name = "superTabItemSpeedLoop";
            this.superTabItemSpeedLoop.Text = "速度环";
            // 
            // superTabControlPanelTorqueLoop
            // 
            this.superTabControlPanelTorqueLoop.Controls.Add(this.comboBoxInitialDirectionT);
            this.superTabControlPanelTorqueLoop.Controls.Add(this.buttonGainSettingT);
            this.superTabControlPanelTorqueLoop.Controls.Add(this.buttonStopT);
            this.superTabControlPanelTorqueLoop.Controls.Add(this.buttonStartT);
            this.superTabControlPanelTorqueLoop.Controls.Add(this.labelInitialDirectionT);
            this.superTabControlPanelTorqueLoop.Controls.Add(this.labelReverseTimeUnitT);
            this.superTabControlPanelTorqueLoop.Controls.Add(this.textBoxReverseTimeT);
            this.superTabControlPanelTorqueLoop.Controls.Add(this.labelReverseTimeT);
            this.superTabControlPanelTorqueLoop.Controls.Add(this.labelTorqueInsUnitT);
            this.superTabControlPanelTorqueLoop.Controls.Add(this.textBoxTorqueInsT);
            this.superTabControlPanelTorqueLoop.Controls.Add(this.labelTorqueInsT);
            this.superTabControlPanelTorqueLoop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelTorqueLoop.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanelTorqueLoop.Name = "superTabControlPanelTorqueLoop";
            this.superTabControlPanelTorqueLoop.Size = new System.Drawing.Size(578, 285);
            this.superTabControlPanelTorqueLoop.TabIndex = 1;
            this.superTabControlPanelTorqueLoop.TabItem = this.superTabItemTorqueLoop;
            // 
            // comboBoxInitialDirectionT
            // 
            this.comboBoxInitialDirectionT.DisplayMember = "Text";
            this.comboBoxInitialDirectionT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxInitialDirectionT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInitialDirectionT.FormattingEnabled = true;
            this.comboBoxInitialDirectionT.ItemHeight = 15;
            this.comboBoxInitialDirectionT.Location = new System.Drawing.Point(204, 153);
            this.comboBoxInitialDirectionT.Name = "comboBoxInitialDirectionT";
            this.comboBoxInitialDirectionT.Size = new System.Drawing.Size(160, 21);
            this.comboBoxInitialDirectionT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxInitialDirectionT.TabIndex = 2;
            this.comboBoxInitialDirectionT.SelectionChangeCommitted += new System.EventHandler(this.comboBoxInitialDirectionT_SelectionChangeCommitted);
            // 
            // buttonGainSettingT
            // 
            this.buttonGainSettingT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonGainSettingT.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonGainSettingT.Location = new System.Drawing.Point(351, 214);
            this.buttonGainSettingT.Name = "buttonGainSettingT";
            this.buttonGainSettingT.Size = new System.Drawing.Size(75, 23);
            this.buttonGainSettingT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonGainSettingT.TabIndex = 5;
            this.buttonGainSettingT.Text = "增益配置";
            this.buttonGainSettingT.Click += new System.EventHandler(this.buttonGainSettingT_Click);
            // 
            // buttonStopT
            // 
            this.buttonStopT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStopT.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonStopT.Location = new System.Drawing.Point(225, 214);
            this.buttonStopT.Name = "buttonStopT";
            this.buttonStopT.Size = new System.Drawing.Size(75, 23);
            this.buttonStopT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonStopT.TabIndex = 4;
            this.buttonStopT.Text = "停止";
            this.buttonStopT.Click += new System.EventHandler(this.buttonStopT_Click);
            // 
            // buttonStartT
            // 
            this.buttonStartT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStartT.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonStartT.Location = new System.Drawing.Point(143, 214);
            this.buttonStartT.Name = "buttonStartT";
            this.buttonStartT.Size = new System.Drawing.Size(75, 23);
            this.buttonStartT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonStartT.TabIndex = 3;
            this.buttonStartT.Text = "开始";
            this.buttonStartT.Click += new System.EventHandler(this.buttonStartT_Click);
            // 
            // labelInitialDirectionT
            // 
            this.labelInitialDirectionT.AutoSize = true;
            // 
            // 
            // 
            this.labelInitialDirectionT.BackgroundStyle.Class = "";
            this.labelInitialDirectionT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelInitialDirectionT.BackColor = System.Drawing.Color.Transparent;
            this.labelInitialDirectionT.Location = new System.Drawing.Point(83, 155);
            this.labelInitialDirectionT.Name = "labelInitialDirectionT";
            this.labelInitialDirectionT.Size = new System.Drawing.Size(56, 18);
            this.labelInitialDirectionT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelInitialDirectionT.TabIndex = 6;
            this.labelInitialDirectionT.Text = "初始方向";
            // 
            // labelReverseTimeUnitT
            // 
            this.labelReverseTimeUnitT.AutoSize = true;
            // 
            // 
            // 
            this.labelReverseTimeUnitT.BackgroundStyle.Class = "";
            this.labelReverseTimeUnitT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelReverseTimeUnitT.BackColor = System.Drawing.Color.Transparent;
            this.labelReverseTimeUnitT.Location = new System.Drawing.Point(379, 112);
            this.labelReverseTimeUnitT.Name = "labelReverseTimeUnitT";
            this.labelReverseTimeUnitT.Size = new System.Drawing.Size(56, 16);
            this.labelReverseTimeUnitT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelReverseTimeUnitT.TabIndex = 5;
            this.labelReverseTimeUnitT.Text = "x 125μS";
            // 
            // textBoxReverseTimeT
            // 
            // 
            // 
            // 
            this.textBoxReverseTimeT.Border.Class = "TextBoxBorder";
            this.textBoxReverseTimeT.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxReverseTimeT.Location = new System.Drawing.Point(204, 109);
            this.textBoxReverseTimeT.Name = "textBoxReverseTimeT";
            this.textBoxReverseTimeT.Size = new System.Drawing.Size(160, 21);
            this.textBoxReverseTimeT.TabIndex = 1;
            this.textBoxReverseTimeT.TextChanged += new System.EventHandler(this.textBoxReverseTimeT_TextChanged);
            // 
            // labelReverseTimeT
            // 
            this.labelReverseTimeT.AutoSize = true;
            // 
            // 
            // 
            this.labelReverseTimeT.BackgroundStyle.Class = "";
            this.labelReverseTimeT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelReverseTimeT.BackColor = System.Drawing.Color.Transparent;
            this.labelReverseTimeT.Location = new System.Drawing.Point(83, 110);
            this.labelReverseTimeT.Name = "labelReverseTimeT";
            this.labelReverseTimeT.Size = new System.Drawing.Size(56, 18);
            this.labelReverseTimeT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelReverseTimeT.TabIndex = 3;
            this.labelReverseTimeT.Text = "翻转时间";
            // 
            // labelTorqueInsUnitT
            // 
            this.labelTorqueInsUnitT.AutoSize = true;
            // 
            // 
            // 
            this.labelTorqueInsUnitT.BackgroundStyle.Class = "";
            this.labelTorqueInsUnitT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTorqueInsUnitT.BackColor = System.Drawing.Color.Transparent;
            this.labelTorqueInsUnitT.Location = new System.Drawing.Point(379, 61);
            this.labelTorqueInsUnitT.Name = "labelTorqueInsUnitT";
            this.labelTorqueInsUnitT.Size = new System.Drawing.Size(13, 16);
            this.labelTorqueInsUnitT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelTorqueInsUnitT.TabIndex = 2;
            this.labelTorqueInsUnitT.Text = "%";
            // 
            // textBoxTorqueInsT
            // 
            // 
            // 
            // 
            this.textBoxTorqueInsT.Border.Class = "TextBoxBorder";
            this.textBoxTorqueInsT.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxTorqueInsT.Location = new System.Drawing.Point(204, 59);
            this.textBoxTorqueInsT.Name = "textBoxTorqueInsT";
            this.textBoxTorqueInsT.Size = new System.Drawing.Size(160, 21);
            this.textBoxTorqueInsT.TabIndex = 0;
            this.textBoxTorqueInsT.TextChanged += new System.EventHandler(this.textBoxTorqueInsT_TextChanged);
            // 
            // labelTorqueInsT
            // 
            this.labelTorqueInsT.AutoSize = true;
            // 
            // 
            // 
            this.labelTorqueInsT.BackgroundStyle.Class = "";
            this.labelTorqueInsT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTorqueInsT.BackColor = System.Drawing.Color.Transparent;
            this.labelTorqueInsT.Location = new System.Drawing.Point(83, 60);
            this.labelTorqueInsT.Name = "labelTorqueInsT";
            this.labelTorqueInsT.Size = new System.Drawing.Size(56, 18);
            this.labelTorqueInsT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelTorqueInsT.TabIndex = 0;
            this.labelTorqueInsT.Text = "转矩指令";
            // 
            // superTabItemTorqueLoop
            // 
            this.superTabItemTorqueLoop.AttachedControl = this.superTabControlPanelTorqueLoop;
            this.superTabItemTorqueLoop.GlobalItem = false;
            this.superTabItemTorqueLoop.Name = "superTabItemTorqueLoop";
            this.superTabItemTorqueLoop.Text = "转矩环";
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.buttonStopPolesAlign);
            this.superTabControlPanel4.Controls.Add(this.buttonStartPolesAlign);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(578, 285);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.superTabItemPolesAlign;
            // 
            // buttonStopPolesAlign
            // 
            this.buttonStopPolesAlign.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStopPolesAlign.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonStopPolesAlign.Location = new System.Drawing.Point(314, 125);
            this.buttonStopPolesAlign.Name = "buttonStopPolesAlign";
            this.buttonStopPolesAlign.Size = new System.Drawing.Size(75, 23);
            this.buttonStopPolesAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonStopPolesAlign.TabIndex = 1;
            this.buttonStopPolesAlign.Text = "停止";
            this.buttonStopPolesAlign.Click += new System.EventHandler(this.buttonStopPolesAlign_Click);
            // 
            // buttonStartPolesAlign
            // 
            this.buttonStartPolesAlign.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStartPolesAlign.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonStartPolesAlign.Location = new System.Drawing.Point(179, 125);
            this.buttonStartPolesAlign.Name = "buttonStartPolesAlign";
            this.buttonStartPolesAlign.Size = new System.Drawing.Size(75, 23);
            this.buttonStartPolesAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonStartPolesAlign.TabIndex = 0;
            this.buttonStartPolesAlign.Text = "开始";
            this.buttonStartPolesAlign.Click += new System.EventHandler(this.buttonStartPolesAlign_Click);
            // 
            // superTabItemPolesAlign
            // 
            this.superTabItemPolesAlign.AttachedControl = this.superTabControlPanel4;
            this.superTabItemPolesAlign.GlobalItem = false;
            this.superTabItemPolesAlign.Name = "superTabItemPolesAlign";
            this.superTabItemPolesAlign.Text = "电机磁极对准";
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Controls.Add(this.doForcePane);
            this.superTabControlPanel5.Controls.Add(this.buttonDigitalIoMonitor);
            this.superTabControlPanel5.Controls.Add(this.buttonStopDoForce);
            this.superTabControlPanel5.Controls.Add(this.buttonStartDoForce);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.Size = new System.Drawing.Size(578, 285);
            this.superTabControlPanel5.TabIndex = 0;
            this.superTabControlPanel5.TabItem = this.superTabItemDoForce;
            // 
            // doForcePane
            // 
            this.doForcePane.Location = new System.Drawing.Point(19, 19);
            this.doForcePane.Name = "doForcePane";
            this.doForcePane.Size = new System.Drawing.Size(540, 216);
            this.doForcePane.TabIndex = 5;
            // 
            // buttonDigitalIoMonitor
            // 
            this.buttonDigitalIoMonitor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonDigitalIoMonitor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonDigitalIoMonitor.Location = new System.Drawing.Point(464, 247);
            this.buttonDigitalIoMonitor.Name = "buttonDigitalIoMonitor";
            this.buttonDigitalIoMonitor.Size = new System.Drawing.Size(105, 23);
            this.buttonDigitalIoMonitor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonDigitalIoMonitor.TabIndex = 4;
            this.buttonDigitalIoMonitor.Text = "DI/DO监视";
            this.buttonDigitalIoMonitor.Click += new System.EventHandler(this.buttonDigitalIoMonitor_Click);
            // 
            // buttonStopDoForce
            // 
            this.buttonStopDoForce.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStopDoForce.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonStopDoForce.Location = new System.Drawing.Point(101, 247);
            this.buttonStopDoForce.Name = "buttonStopDoForce";
            this.buttonStopDoForce.Size = new System.Drawing.Size(75, 23);
            this.buttonStopDoForce.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonStopDoForce.TabIndex = 3;
            this.buttonStopDoForce.Text = "停止";
            this.buttonStopDoForce.Click += new System.EventHandler(this.buttonStopDoForce_Click);
            // 
            // buttonStartDoForce
            // 
            this.buttonStartDoForce.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStartDoForce.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonStartDoForce.Location = new System.Drawing.Point(19, 247);
            this.buttonStartDoForce.Name = "buttonStartDoForce";
            this.buttonStartDoForce.Size = new System.Drawing.Size(75, 23);
            this.buttonStartDoForce.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonStartDoForce.TabIndex = 2;
            this.buttonStartDoForce.Text = "开始";
            this.buttonStartDoForce.Click += new System.EventHandler(this.buttonStartDoForce_Click);
            // 
            // superTabItemDoForce
            // 
            this.superTabItemDoForce.AttachedControl = this.superTabControlPanel5;
            this.superTabItemDoForce.GlobalItem = false;
            this.superTabItemDoForce.Name = "superTabItemDoForce";
            this.superTabItemDoForce.Text = "DO强制";
            // 
            // superTooltip
            // 
            this.superTooltip.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.superTooltip.MinimumTooltipSize = new System.Drawing.Size(0, 0);
            // 
            // tableLayoutPanelClient
            // 
            this.tableLayoutPanelClient.ColumnCount = 1;
            this.tableLayoutPanelClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelClient.Controls.Add(this.superTabControl, 0, 0);
            this.tableLayoutPanelClient.Controls.Add(this.debugStatePane, 0, 1);
            this.tableLayoutPanelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelClient.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanelClient.Name = "tableLayoutPanelClient";
            this.tableLayoutPanelClient.RowCount = 2;
            this.tableLayoutPanelClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelClient.Size = new System.Drawing.Size(584, 345);
            this.tableLayoutPanelClient.TabIndex = 1;
            // 
            // debugStatePane
            // 
            this.debugStatePane.Description = "";
            this.debugStatePane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.debugStatePane.ImagePadding = 5;
            this.debugStatePane.Location = new System.Drawing.Point(3, 322);
            this.debugStatePane.Name = "debugStatePane";
            this.debugStatePane.Size = new System.Drawing.Size(578, 20);
            this.debugStatePane.StateValue = -1;
            this.debugStatePane.TabIndex = 1;
            // 
            // DebugRunForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 355);
            this.Controls.Add(this.tableLayoutPanelClient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 380);
            this.Name = "DebugRunForm";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowInTaskbar = false;
            this.Text = "DebugRunForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DebugRunForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.DebugRunForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).EndInit();
            this.superTabControl.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel1.PerformLayout();
            this.superTabControlPanelSpeedLoop.ResumeLayout(false);
            this.superTabControlPanelSpeedLoop.PerformLayout();
            this.superTabControlPanelTorqueLoop.ResumeLayout(false);
            this.superTabControlPanelTorqueLoop.PerformLayout();
            this.superTabControlPanel4.ResumeLayout(false);
            this.superTabControlPanel5.ResumeLayout(false);
            this.tableLayoutPanelClient.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ServoLib.Project.DriveProject theDrvProj;
        private MessageBase msgMgr;
        private string[] DOPortNames;
        private DevComponents.DotNetBar.SuperTabControl superTabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelTorqueLoop;
        private DevComponents.DotNetBar.SuperTabItem superTabItemTorqueLoop;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelSpeedLoop;
        private DevComponents.DotNetBar.SuperTabItem superTabItemSpeedLoop;
        private DevComponents.DotNetBar.ButtonX buttonGainSettingT;
        private DevComponents.DotNetBar.ButtonX buttonStopT;
        private DevComponents.DotNetBar.ButtonX buttonStartT;
        private DevComponents.DotNetBar.LabelX labelInitialDirectionT;
        private DevComponents.DotNetBar.LabelX labelReverseTimeUnitT;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxReverseTimeT;
        private DevComponents.DotNetBar.LabelX labelReverseTimeT;
        private DevComponents.DotNetBar.LabelX labelTorqueInsUnitT;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxTorqueInsT;
        private DevComponents.DotNetBar.LabelX labelTorqueInsT;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxInitialDirectionS;
        private DevComponents.DotNetBar.ButtonX buttonGainSettingS;
        private DevComponents.DotNetBar.ButtonX buttonStopS;
        private DevComponents.DotNetBar.ButtonX buttonStartS;
        private DevComponents.DotNetBar.LabelX labelInitialDirectionS;
        private DevComponents.DotNetBar.LabelX labelReverseTimeUnitS;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxReverseTimeS;
        private DevComponents.DotNetBar.LabelX labelReverseTimeS;
        private DevComponents.DotNetBar.LabelX labelSpeedInsUnitS;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxSpeedInsS;
        private DevComponents.DotNetBar.LabelX labelSpeedInsS;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxInitialDirectionT;
        private DevComponents.DotNetBar.SuperTooltip superTooltip;
        private DevComponents.DotNetBar.LabelX labelAccDecTimeUnitS;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxAccDecTimeS;
        private DevComponents.DotNetBar.LabelX labelAccDecTimeS;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem superTabItemPolesAlign;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem superTabItemJog;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxJogDirection;
        private DevComponents.DotNetBar.ButtonX buttonStopJog;
        private DevComponents.DotNetBar.ButtonX buttonStartJog;
        private DevComponents.DotNetBar.LabelX labelJogDirection;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxJogSpeed;
        private DevComponents.DotNetBar.LabelX labelJogSpeed;
        private DevComponents.DotNetBar.LabelX labelJogSpeedUnit;
        private DevComponents.DotNetBar.ButtonX buttonStopPolesAlign;
        private DevComponents.DotNetBar.ButtonX buttonStartPolesAlign;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelClient;
        private DebugStatePane debugStatePane;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.SuperTabItem superTabItemDoForce;
        private DevComponents.DotNetBar.ButtonX buttonStopDoForce;
        private DevComponents.DotNetBar.ButtonX buttonStartDoForce;
        private DevComponents.DotNetBar.ButtonX buttonDigitalIoMonitor;
        private DoForcePane doForcePane;
    }
}
