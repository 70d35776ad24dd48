namespace ServoLib.UI.AdvanceV2
{
    partial class TuneFreeForm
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
            this.groupBox_Inertia = new System.Windows.Forms.GroupBox();
            this.label_SafetyWarning = new DevComponents.DotNetBar.LabelX();
            this.label_LoadInertiaRatio = new DevComponents.DotNetBar.LabelX();
            this.textBox_LoadInertiaRatio = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_LoadInertiaRatioUnit = new DevComponents.DotNetBar.LabelX();
            this.button_ReadInertia = new DevComponents.DotNetBar.ButtonX();
            this.button_WriteInertia = new DevComponents.DotNetBar.ButtonX();
            this.button_OpenInertiaWizard = new DevComponents.DotNetBar.ButtonX();
            this.label_InertiaTips = new DevComponents.DotNetBar.LabelX();
            this.groupBox_Rigidity = new System.Windows.Forms.GroupBox();
            this.theRigidityLevelPane = new ServoLib.UI.TuneFreeRigidityLevelPane();
            this.trackBar_RigidityLevel = new System.Windows.Forms.TrackBar();
            this.label_RigiditySet = new DevComponents.DotNetBar.LabelX();
            this.button_ReadRigidity = new DevComponents.DotNetBar.ButtonX();
            this.button_WriteRigidity = new DevComponents.DotNetBar.ButtonX();
            this.label_RigidityActive = new DevComponents.DotNetBar.LabelX();
            this.label_MechanicType = new DevComponents.DotNetBar.LabelX();
            this.comboBox_MechanicType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupBox_Vibration = new System.Windows.Forms.GroupBox();
            this.label_VibSuppressNote = new DevComponents.DotNetBar.LabelX();
            this.button_DisableVibSuppress = new DevComponents.DotNetBar.ButtonX();
            this.button_Monitor = new DevComponents.DotNetBar.ButtonX();
            this.label_Message = new DevComponents.DotNetBar.LabelX();
            this.button_Exit = new DevComponents.DotNetBar.ButtonX();
            this.groupBox_Inertia.SuspendLayout();
            this.groupBox_Rigidity.SuspendLayout();
            this.groupBox_Vibration.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Inertia
            // 
            this.groupBox_Inertia.Controls.Add(this.label_SafetyWarning);
            this.groupBox_Inertia.Controls.Add(this.label_LoadInertiaRatio);
            this.groupBox_Inertia.Controls.Add(this.textBox_LoadInertiaRatio);
            this.groupBox_Inertia.Controls.Add(this.label_LoadInertiaRatioUnit);
            this.groupBox_Inertia.Controls.Add(this.button_ReadInertia);
            this.groupBox_Inertia.Controls.Add(this.button_WriteInertia);
            this.groupBox_Inertia.Controls.Add(this.button_OpenInertiaWizard);
            this.groupBox_Inertia.Controls.Add(this.label_InertiaTips);
            this.groupBox_Inertia.TabStop = false;
            this.groupBox_Inertia.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Inertia.Size = new System.Drawing.Size(380, 250);
            this.groupBox_Inertia.TabIndex = 1;
            this.groupBox_Inertia.Text = "Load inertia ratio";
            this.groupBox_Inertia.Name = "groupBox_Inertia";
            // 
            // label_SafetyWarning
            // 
            this.label_SafetyWarning.ForeColor = System.Drawing.Color.Red;
            this.label_SafetyWarning.WordWrap = true;
            this.label_SafetyWarning.Location = new System.Drawing.Point(10, 22);
            this.label_SafetyWarning.Size = new System.Drawing.Size(360, 48);
            this.label_SafetyWarning.TabIndex = 2;
            this.label_SafetyWarning.Text = "";
            this.label_SafetyWarning.Name = "label_SafetyWarning";
            // 
            // label_LoadInertiaRatio
            // 
            this.label_LoadInertiaRatio.Location = new System.Drawing.Point(10, 76);
            this.label_LoadInertiaRatio.Size = new System.Drawing.Size(360, 23);
            this.label_LoadInertiaRatio.TabIndex = 3;
            this.label_LoadInertiaRatio.Text = "";
            this.label_LoadInertiaRatio.Name = "label_LoadInertiaRatio";
            // 
            // textBox_LoadInertiaRatio
            // 
            this.textBox_LoadInertiaRatio.Location = new System.Drawing.Point(10, 100);
            this.textBox_LoadInertiaRatio.Size = new System.Drawing.Size(120, 23);
            this.textBox_LoadInertiaRatio.TabIndex = 4;
            this.textBox_LoadInertiaRatio.Text = "";
            this.textBox_LoadInertiaRatio.Name = "textBox_LoadInertiaRatio";
            // 
            // label_LoadInertiaRatioUnit
            // 
            this.label_LoadInertiaRatioUnit.Location = new System.Drawing.Point(136, 100);
            this.label_LoadInertiaRatioUnit.Size = new System.Drawing.Size(234, 23);
            this.label_LoadInertiaRatioUnit.TabIndex = 5;
            this.label_LoadInertiaRatioUnit.Text = "";
            this.label_LoadInertiaRatioUnit.Name = "label_LoadInertiaRatioUnit";
            // 
            // button_ReadInertia
            // 
            this.button_ReadInertia.Location = new System.Drawing.Point(10, 134);
            this.button_ReadInertia.Size = new System.Drawing.Size(110, 28);
            this.button_ReadInertia.TabIndex = 6;
            this.button_ReadInertia.Text = "";
            this.button_ReadInertia.Name = "button_ReadInertia";
            // 
            // button_WriteInertia
            // 
            this.button_WriteInertia.Location = new System.Drawing.Point(130, 134);
            this.button_WriteInertia.Size = new System.Drawing.Size(110, 28);
            this.button_WriteInertia.TabIndex = 7;
            this.button_WriteInertia.Text = "";
            this.button_WriteInertia.Name = "button_WriteInertia";
            // 
            // button_OpenInertiaWizard
            // 
            this.button_OpenInertiaWizard.Location = new System.Drawing.Point(10, 170);
            this.button_OpenInertiaWizard.Size = new System.Drawing.Size(230, 28);
            this.button_OpenInertiaWizard.TabIndex = 8;
            this.button_OpenInertiaWizard.Text = "";
            this.button_OpenInertiaWizard.Name = "button_OpenInertiaWizard";
            // 
            // label_InertiaTips
            // 
            this.label_InertiaTips.WordWrap = true;
            this.label_InertiaTips.Location = new System.Drawing.Point(10, 204);
            this.label_InertiaTips.Size = new System.Drawing.Size(360, 40);
            this.label_InertiaTips.TabIndex = 9;
            this.label_InertiaTips.Text = "";
            this.label_InertiaTips.Name = "label_InertiaTips";
            // 
            // groupBox_Rigidity
            // 
            this.groupBox_Rigidity.Controls.Add(this.theRigidityLevelPane);
            this.groupBox_Rigidity.Controls.Add(this.trackBar_RigidityLevel);
            this.groupBox_Rigidity.Controls.Add(this.label_RigiditySet);
            this.groupBox_Rigidity.Controls.Add(this.button_ReadRigidity);
            this.groupBox_Rigidity.Controls.Add(this.button_WriteRigidity);
            this.groupBox_Rigidity.Controls.Add(this.label_RigidityActive);
            this.groupBox_Rigidity.Controls.Add(this.label_MechanicType);
            this.groupBox_Rigidity.Controls.Add(this.comboBox_MechanicType);
            this.groupBox_Rigidity.TabStop = false;
            this.groupBox_Rigidity.Location = new System.Drawing.Point(396, 8);
            this.groupBox_Rigidity.Size = new System.Drawing.Size(380, 290);
            this.groupBox_Rigidity.TabIndex = 10;
            this.groupBox_Rigidity.Text = "Rigidity level";
            this.groupBox_Rigidity.Name = "groupBox_Rigidity";
            // 
            // theRigidityLevelPane
            // 
            this.theRigidityLevelPane.Location = new System.Drawing.Point(10, 22);
            this.theRigidityLevelPane.Size = new System.Drawing.Size(360, 90);
            this.theRigidityLevelPane.TabIndex = 11;
            this.theRigidityLevelPane.Name = "theRigidityLevelPane";
            // 
            // trackBar_RigidityLevel
            // 
            this.trackBar_RigidityLevel.Minimum = 1;
            this.trackBar_RigidityLevel.Maximum = 10;
            this.trackBar_RigidityLevel.Value = 1;
            this.trackBar_RigidityLevel.Location = new System.Drawing.Point(10, 118);
            this.trackBar_RigidityLevel.Size = new System.Drawing.Size(360, 45);
            this.trackBar_RigidityLevel.TabIndex = 12;
            this.trackBar_RigidityLevel.Name = "trackBar_RigidityLevel";
            // 
            // label_RigiditySet
            // 
            this.label_RigiditySet.Location = new System.Drawing.Point(10, 166);
            this.label_RigiditySet.Size = new System.Drawing.Size(360, 23);
            this.label_RigiditySet.TabIndex = 13;
            this.label_RigiditySet.Text = "";
            this.label_RigiditySet.Name = "label_RigiditySet";
            // 
            // button_ReadRigidity
            // 
            this.button_ReadRigidity.Location = new System.Drawing.Point(10, 196);
            this.button_ReadRigidity.Size = new System.Drawing.Size(110, 28);
            this.button_ReadRigidity.TabIndex = 14;
            this.button_ReadRigidity.Text = "";
            this.button_ReadRigidity.Name = "button_ReadRigidity";
            // 
            // button_WriteRigidity
            // 
            this.button_WriteRigidity.Location = new System.Drawing.Point(130, 196);
            this.button_WriteRigidity.Size = new System.Drawing.Size(110, 28);
            this.button_WriteRigidity.TabIndex = 15;
            this.button_WriteRigidity.Text = "";
            this.button_WriteRigidity.Name = "button_WriteRigidity";
            // 
            // label_RigidityActive
            // 
            this.label_RigidityActive.BackColor = System.Drawing.Color.LightGray;
            this.label_RigidityActive.Location = new System.Drawing.Point(250, 196);
            this.label_RigidityActive.Size = new System.Drawing.Size(120, 28);
            this.label_RigidityActive.TabIndex = 16;
            this.label_RigidityActive.Text = "";
            this.label_RigidityActive.Name = "label_RigidityActive";
            // 
            // label_MechanicType
            // 
            this.label_MechanicType.Location = new System.Drawing.Point(10, 236);
            this.label_MechanicType.Size = new System.Drawing.Size(200, 23);
            this.label_MechanicType.TabIndex = 17;
            this.label_MechanicType.Text = "";
            this.label_MechanicType.Name = "label_MechanicType";
            // 
            // comboBox_MechanicType
            // 
            this.comboBox_MechanicType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MechanicType.Location = new System.Drawing.Point(220, 236);
            this.comboBox_MechanicType.Size = new System.Drawing.Size(150, 25);
            this.comboBox_MechanicType.TabIndex = 18;
            this.comboBox_MechanicType.Name = "comboBox_MechanicType";
            // 
            // groupBox_Vibration
            // 
            this.groupBox_Vibration.Controls.Add(this.label_VibSuppressNote);
            this.groupBox_Vibration.Controls.Add(this.button_DisableVibSuppress);
            this.groupBox_Vibration.Controls.Add(this.button_Monitor);
            this.groupBox_Vibration.TabStop = false;
            this.groupBox_Vibration.Location = new System.Drawing.Point(8, 306);
            this.groupBox_Vibration.Size = new System.Drawing.Size(768, 110);
            this.groupBox_Vibration.TabIndex = 19;
            this.groupBox_Vibration.Text = "Vibration suppression";
            this.groupBox_Vibration.Name = "groupBox_Vibration";
            // 
            // label_VibSuppressNote
            // 
            this.label_VibSuppressNote.WordWrap = true;
            this.label_VibSuppressNote.Location = new System.Drawing.Point(10, 22);
            this.label_VibSuppressNote.Size = new System.Drawing.Size(560, 50);
            this.label_VibSuppressNote.TabIndex = 20;
            this.label_VibSuppressNote.Text = "";
            this.label_VibSuppressNote.Name = "label_VibSuppressNote";
            // 
            // button_DisableVibSuppress
            // 
            this.button_DisableVibSuppress.Location = new System.Drawing.Point(580, 22);
            this.button_DisableVibSuppress.Size = new System.Drawing.Size(176, 28);
            this.button_DisableVibSuppress.TabIndex = 21;
            this.button_DisableVibSuppress.Text = "";
            this.button_DisableVibSuppress.Name = "button_DisableVibSuppress";
            // 
            // button_Monitor
            // 
            this.button_Monitor.Location = new System.Drawing.Point(580, 58);
            this.button_Monitor.Size = new System.Drawing.Size(176, 28);
            this.button_Monitor.TabIndex = 22;
            this.button_Monitor.Text = "";
            this.button_Monitor.Name = "button_Monitor";
            // 
            // label_Message
            // 
            this.label_Message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Message.BackColor = System.Drawing.Color.LightGray;
            this.label_Message.Location = new System.Drawing.Point(8, 424);
            this.label_Message.Size = new System.Drawing.Size(648, 28);
            this.label_Message.TabIndex = 23;
            this.label_Message.Text = "";
            this.label_Message.Name = "label_Message";
            // 
            // button_Exit
            // 
            this.button_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Exit.Location = new System.Drawing.Point(664, 424);
            this.button_Exit.Size = new System.Drawing.Size(112, 28);
            this.button_Exit.TabIndex = 24;
            this.button_Exit.Text = "";
            this.button_Exit.Name = "button_Exit";
            // 
            // TuneFreeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 460);
            this.Controls.Add(this.groupBox_Inertia);
            this.Controls.Add(this.groupBox_Rigidity);
            this.Controls.Add(this.groupBox_Vibration);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.button_Exit);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "TuneFreeForm";
            this.groupBox_Vibration.ResumeLayout(false);
            this.groupBox_Vibration.PerformLayout();
            this.groupBox_Rigidity.ResumeLayout(false);
            this.groupBox_Rigidity.PerformLayout();
            this.groupBox_Inertia.ResumeLayout(false);
            this.groupBox_Inertia.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Inertia;
        private DevComponents.DotNetBar.LabelX label_SafetyWarning;
        private DevComponents.DotNetBar.LabelX label_LoadInertiaRatio;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_LoadInertiaRatio;
        private DevComponents.DotNetBar.LabelX label_LoadInertiaRatioUnit;
        private DevComponents.DotNetBar.ButtonX button_ReadInertia;
        private DevComponents.DotNetBar.ButtonX button_WriteInertia;
        private DevComponents.DotNetBar.ButtonX button_OpenInertiaWizard;
        private DevComponents.DotNetBar.LabelX label_InertiaTips;
        private System.Windows.Forms.GroupBox groupBox_Rigidity;
        private ServoLib.UI.TuneFreeRigidityLevelPane theRigidityLevelPane;
        private System.Windows.Forms.TrackBar trackBar_RigidityLevel;
        private DevComponents.DotNetBar.LabelX label_RigiditySet;
        private DevComponents.DotNetBar.ButtonX button_ReadRigidity;
        private DevComponents.DotNetBar.ButtonX button_WriteRigidity;
        private DevComponents.DotNetBar.LabelX label_RigidityActive;
        private DevComponents.DotNetBar.LabelX label_MechanicType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBox_MechanicType;
        private System.Windows.Forms.GroupBox groupBox_Vibration;
        private DevComponents.DotNetBar.LabelX label_VibSuppressNote;
        private DevComponents.DotNetBar.ButtonX button_DisableVibSuppress;
        private DevComponents.DotNetBar.ButtonX button_Monitor;
        private DevComponents.DotNetBar.LabelX label_Message;
        private DevComponents.DotNetBar.ButtonX button_Exit;
    }
}
