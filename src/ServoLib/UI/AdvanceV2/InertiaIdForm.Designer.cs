namespace ServoLib.UI.AdvanceV2
{
    partial class InertiaIdForm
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
            this.groupBox_Run = new System.Windows.Forms.GroupBox();
            this.label_SafeTips = new DevComponents.DotNetBar.LabelX();
            this.label_MoveDistance = new DevComponents.DotNetBar.LabelX();
            this.textBox_MoveDistance = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_MoveDistanceUnit = new DevComponents.DotNetBar.LabelX();
            this.label_MoveSpeed = new DevComponents.DotNetBar.LabelX();
            this.textBox_MoveSpeed = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_MoveSpeedUnit = new DevComponents.DotNetBar.LabelX();
            this.label_MoveAcc = new DevComponents.DotNetBar.LabelX();
            this.textBox_MoveAcc = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_MoveAccUnit = new DevComponents.DotNetBar.LabelX();
            this.label_InitInertiaRatio = new DevComponents.DotNetBar.LabelX();
            this.textBox_InitInertiaRatio = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.checkBox_EnableVerticalLoad = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.button_WriteVerticalLoad = new DevComponents.DotNetBar.ButtonX();
            this.button_Run = new DevComponents.DotNetBar.ButtonX();
            this.button_Stop = new DevComponents.DotNetBar.ButtonX();
            this.label_OldInertiaRatio = new DevComponents.DotNetBar.LabelX();
            this.textBox_OldInertiaRatio = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_NewInertiaRatio = new DevComponents.DotNetBar.LabelX();
            this.textBox_NewInertiaRatio = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_RunNote = new DevComponents.DotNetBar.LabelX();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.label_SKpActive = new DevComponents.DotNetBar.LabelX();
            this.textBox_SKpActive = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_SKpNew = new DevComponents.DotNetBar.LabelX();
            this.textBox_SKpNew = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_SKpNote = new DevComponents.DotNetBar.LabelX();
            this.label_SKiActive = new DevComponents.DotNetBar.LabelX();
            this.textBox_SKiActive = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_SKiNew = new DevComponents.DotNetBar.LabelX();
            this.textBox_SKiNew = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_SKiNote = new DevComponents.DotNetBar.LabelX();
            this.button_ReadBack = new DevComponents.DotNetBar.ButtonX();
            this.button_WriteGain = new DevComponents.DotNetBar.ButtonX();
            this.label_Message = new DevComponents.DotNetBar.LabelX();
            this.button_Exit = new DevComponents.DotNetBar.ButtonX();
            this.groupBox_Run.SuspendLayout();
            this.groupBox_Gain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Run
            // 
            this.groupBox_Run.Controls.Add(this.label_SafeTips);
            this.groupBox_Run.Controls.Add(this.label_MoveDistance);
            this.groupBox_Run.Controls.Add(this.textBox_MoveDistance);
            this.groupBox_Run.Controls.Add(this.label_MoveDistanceUnit);
            this.groupBox_Run.Controls.Add(this.label_MoveSpeed);
            this.groupBox_Run.Controls.Add(this.textBox_MoveSpeed);
            this.groupBox_Run.Controls.Add(this.label_MoveSpeedUnit);
            this.groupBox_Run.Controls.Add(this.label_MoveAcc);
            this.groupBox_Run.Controls.Add(this.textBox_MoveAcc);
            this.groupBox_Run.Controls.Add(this.label_MoveAccUnit);
            this.groupBox_Run.Controls.Add(this.label_InitInertiaRatio);
            this.groupBox_Run.Controls.Add(this.textBox_InitInertiaRatio);
            this.groupBox_Run.Controls.Add(this.checkBox_EnableVerticalLoad);
            this.groupBox_Run.Controls.Add(this.button_WriteVerticalLoad);
            this.groupBox_Run.Controls.Add(this.button_Run);
            this.groupBox_Run.Controls.Add(this.button_Stop);
            this.groupBox_Run.Controls.Add(this.label_OldInertiaRatio);
            this.groupBox_Run.Controls.Add(this.textBox_OldInertiaRatio);
            this.groupBox_Run.Controls.Add(this.label_NewInertiaRatio);
            this.groupBox_Run.Controls.Add(this.textBox_NewInertiaRatio);
            this.groupBox_Run.Controls.Add(this.label_RunNote);
            this.groupBox_Run.TabStop = false;
            this.groupBox_Run.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Run.Size = new System.Drawing.Size(420, 430);
            this.groupBox_Run.TabIndex = 1;
            this.groupBox_Run.Text = "Identification run";
            this.groupBox_Run.Name = "groupBox_Run";
            // 
            // label_SafeTips
            // 
            this.label_SafeTips.ForeColor = System.Drawing.Color.Red;
            this.label_SafeTips.WordWrap = true;
            this.label_SafeTips.Location = new System.Drawing.Point(10, 20);
            this.label_SafeTips.Size = new System.Drawing.Size(400, 44);
            this.label_SafeTips.TabIndex = 2;
            this.label_SafeTips.Text = "";
            this.label_SafeTips.Name = "label_SafeTips";
            // 
            // label_MoveDistance
            // 
            this.label_MoveDistance.Location = new System.Drawing.Point(10, 70);
            this.label_MoveDistance.Size = new System.Drawing.Size(190, 23);
            this.label_MoveDistance.TabIndex = 3;
            this.label_MoveDistance.Text = "";
            this.label_MoveDistance.Name = "label_MoveDistance";
            // 
            // textBox_MoveDistance
            // 
            this.textBox_MoveDistance.Location = new System.Drawing.Point(205, 70);
            this.textBox_MoveDistance.Size = new System.Drawing.Size(90, 23);
            this.textBox_MoveDistance.TabIndex = 4;
            this.textBox_MoveDistance.Text = "10";
            this.textBox_MoveDistance.Name = "textBox_MoveDistance";
            // 
            // label_MoveDistanceUnit
            // 
            this.label_MoveDistanceUnit.Location = new System.Drawing.Point(300, 70);
            this.label_MoveDistanceUnit.Size = new System.Drawing.Size(110, 23);
            this.label_MoveDistanceUnit.TabIndex = 5;
            this.label_MoveDistanceUnit.Text = "";
            this.label_MoveDistanceUnit.Name = "label_MoveDistanceUnit";
            // 
            // label_MoveSpeed
            // 
            this.label_MoveSpeed.Location = new System.Drawing.Point(10, 100);
            this.label_MoveSpeed.Size = new System.Drawing.Size(190, 23);
            this.label_MoveSpeed.TabIndex = 6;
            this.label_MoveSpeed.Text = "";
            this.label_MoveSpeed.Name = "label_MoveSpeed";
            // 
            // textBox_MoveSpeed
            // 
            this.textBox_MoveSpeed.Location = new System.Drawing.Point(205, 100);
            this.textBox_MoveSpeed.Size = new System.Drawing.Size(90, 23);
            this.textBox_MoveSpeed.TabIndex = 7;
            this.textBox_MoveSpeed.Text = "500";
            this.textBox_MoveSpeed.Name = "textBox_MoveSpeed";
            // 
            // label_MoveSpeedUnit
            // 
            this.label_MoveSpeedUnit.Location = new System.Drawing.Point(300, 100);
            this.label_MoveSpeedUnit.Size = new System.Drawing.Size(110, 23);
            this.label_MoveSpeedUnit.TabIndex = 8;
            this.label_MoveSpeedUnit.Text = "";
            this.label_MoveSpeedUnit.Name = "label_MoveSpeedUnit";
            // 
            // label_MoveAcc
            // 
            this.label_MoveAcc.Location = new System.Drawing.Point(10, 130);
            this.label_MoveAcc.Size = new System.Drawing.Size(190, 23);
            this.label_MoveAcc.TabIndex = 9;
            this.label_MoveAcc.Text = "";
            this.label_MoveAcc.Name = "label_MoveAcc";
            // 
            // textBox_MoveAcc
            // 
            this.textBox_MoveAcc.Location = new System.Drawing.Point(205, 130);
            this.textBox_MoveAcc.Size = new System.Drawing.Size(90, 23);
            this.textBox_MoveAcc.TabIndex = 10;
            this.textBox_MoveAcc.Text = "10000";
            this.textBox_MoveAcc.Name = "textBox_MoveAcc";
            // 
            // label_MoveAccUnit
            // 
            this.label_MoveAccUnit.Location = new System.Drawing.Point(300, 130);
            this.label_MoveAccUnit.Size = new System.Drawing.Size(110, 23);
            this.label_MoveAccUnit.TabIndex = 11;
            this.label_MoveAccUnit.Text = "";
            this.label_MoveAccUnit.Name = "label_MoveAccUnit";
            // 
            // label_InitInertiaRatio
            // 
            this.label_InitInertiaRatio.Location = new System.Drawing.Point(10, 160);
            this.label_InitInertiaRatio.Size = new System.Drawing.Size(190, 23);
            this.label_InitInertiaRatio.TabIndex = 12;
            this.label_InitInertiaRatio.Text = "";
            this.label_InitInertiaRatio.Name = "label_InitInertiaRatio";
            // 
            // textBox_InitInertiaRatio
            // 
            this.textBox_InitInertiaRatio.Location = new System.Drawing.Point(205, 160);
            this.textBox_InitInertiaRatio.Size = new System.Drawing.Size(90, 23);
            this.textBox_InitInertiaRatio.TabIndex = 13;
            this.textBox_InitInertiaRatio.Text = "0";
            this.textBox_InitInertiaRatio.Name = "textBox_InitInertiaRatio";
            // 
            // checkBox_EnableVerticalLoad
            // 
            this.checkBox_EnableVerticalLoad.Location = new System.Drawing.Point(10, 192);
            this.checkBox_EnableVerticalLoad.Size = new System.Drawing.Size(190, 23);
            this.checkBox_EnableVerticalLoad.TabIndex = 14;
            this.checkBox_EnableVerticalLoad.Text = "";
            this.checkBox_EnableVerticalLoad.Name = "checkBox_EnableVerticalLoad";
            // 
            // button_WriteVerticalLoad
            // 
            this.button_WriteVerticalLoad.Location = new System.Drawing.Point(205, 190);
            this.button_WriteVerticalLoad.Size = new System.Drawing.Size(205, 28);
            this.button_WriteVerticalLoad.TabIndex = 15;
            this.button_WriteVerticalLoad.Text = "";
            this.button_WriteVerticalLoad.Name = "button_WriteVerticalLoad";
            // 
            // button_Run
            // 
            this.button_Run.Location = new System.Drawing.Point(10, 230);
            this.button_Run.Size = new System.Drawing.Size(130, 28);
            this.button_Run.TabIndex = 16;
            this.button_Run.Text = "";
            this.button_Run.Name = "button_Run";
            // 
            // button_Stop
            // 
            this.button_Stop.Enabled = false;
            this.button_Stop.Location = new System.Drawing.Point(150, 230);
            this.button_Stop.Size = new System.Drawing.Size(130, 28);
            this.button_Stop.TabIndex = 17;
            this.button_Stop.Text = "";
            this.button_Stop.Name = "button_Stop";
            // 
            // label_OldInertiaRatio
            // 
            this.label_OldInertiaRatio.Location = new System.Drawing.Point(10, 270);
            this.label_OldInertiaRatio.Size = new System.Drawing.Size(190, 23);
            this.label_OldInertiaRatio.TabIndex = 18;
            this.label_OldInertiaRatio.Text = "";
            this.label_OldInertiaRatio.Name = "label_OldInertiaRatio";
            // 
            // textBox_OldInertiaRatio
            // 
            this.textBox_OldInertiaRatio.ReadOnly = true;
            this.textBox_OldInertiaRatio.Location = new System.Drawing.Point(205, 270);
            this.textBox_OldInertiaRatio.Size = new System.Drawing.Size(90, 23);
            this.textBox_OldInertiaRatio.TabIndex = 19;
            this.textBox_OldInertiaRatio.Text = "";
            this.textBox_OldInertiaRatio.Name = "textBox_OldInertiaRatio";
            // 
            // label_NewInertiaRatio
            // 
            this.label_NewInertiaRatio.Location = new System.Drawing.Point(10, 300);
            this.label_NewInertiaRatio.Size = new System.Drawing.Size(190, 23);
            this.label_NewInertiaRatio.TabIndex = 20;
            this.label_NewInertiaRatio.Text = "";
            this.label_NewInertiaRatio.Name = "label_NewInertiaRatio";
            // 
            // textBox_NewInertiaRatio
            // 
            this.textBox_NewInertiaRatio.ReadOnly = true;
            this.textBox_NewInertiaRatio.Location = new System.Drawing.Point(205, 300);
            this.textBox_NewInertiaRatio.Size = new System.Drawing.Size(90, 23);
            this.textBox_NewInertiaRatio.TabIndex = 21;
            this.textBox_NewInertiaRatio.Text = "";
            this.textBox_NewInertiaRatio.Name = "textBox_NewInertiaRatio";
            // 
            // label_RunNote
            // 
            this.label_RunNote.WordWrap = true;
            this.label_RunNote.Location = new System.Drawing.Point(10, 334);
            this.label_RunNote.Size = new System.Drawing.Size(400, 88);
            this.label_RunNote.TabIndex = 22;
            this.label_RunNote.Text = "";
            this.label_RunNote.Name = "label_RunNote";
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Controls.Add(this.label_SKpActive);
            this.groupBox_Gain.Controls.Add(this.textBox_SKpActive);
            this.groupBox_Gain.Controls.Add(this.label_SKpNew);
            this.groupBox_Gain.Controls.Add(this.textBox_SKpNew);
            this.groupBox_Gain.Controls.Add(this.label_SKpNote);
            this.groupBox_Gain.Controls.Add(this.label_SKiActive);
            this.groupBox_Gain.Controls.Add(this.textBox_SKiActive);
            this.groupBox_Gain.Controls.Add(this.label_SKiNew);
            this.groupBox_Gain.Controls.Add(this.textBox_SKiNew);
            this.groupBox_Gain.Controls.Add(this.label_SKiNote);
            this.groupBox_Gain.Controls.Add(this.button_ReadBack);
            this.groupBox_Gain.Controls.Add(this.button_WriteGain);
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Location = new System.Drawing.Point(436, 8);
            this.groupBox_Gain.Size = new System.Drawing.Size(400, 430);
            this.groupBox_Gain.TabIndex = 23;
            this.groupBox_Gain.Text = "Speed loop gains";
            this.groupBox_Gain.Name = "groupBox_Gain";
            // 
            // label_SKpActive
            // 
            this.label_SKpActive.Location = new System.Drawing.Point(10, 24);
            this.label_SKpActive.Size = new System.Drawing.Size(190, 23);
            this.label_SKpActive.TabIndex = 24;
            this.label_SKpActive.Text = "";
            this.label_SKpActive.Name = "label_SKpActive";
            // 
            // textBox_SKpActive
            // 
            this.textBox_SKpActive.ReadOnly = true;
            this.textBox_SKpActive.Location = new System.Drawing.Point(205, 24);
            this.textBox_SKpActive.Size = new System.Drawing.Size(90, 23);
            this.textBox_SKpActive.TabIndex = 25;
            this.textBox_SKpActive.Text = "";
            this.textBox_SKpActive.Name = "textBox_SKpActive";
            // 
            // label_SKpNew
            // 
            this.label_SKpNew.Location = new System.Drawing.Point(10, 54);
            this.label_SKpNew.Size = new System.Drawing.Size(190, 23);
            this.label_SKpNew.TabIndex = 26;
            this.label_SKpNew.Text = "";
            this.label_SKpNew.Name = "label_SKpNew";
            // 
            // textBox_SKpNew
            // 
            this.textBox_SKpNew.Location = new System.Drawing.Point(205, 54);
            this.textBox_SKpNew.Size = new System.Drawing.Size(90, 23);
            this.textBox_SKpNew.TabIndex = 27;
            this.textBox_SKpNew.Text = "";
            this.textBox_SKpNew.Name = "textBox_SKpNew";
            // 
            // label_SKpNote
            // 
            this.label_SKpNote.WordWrap = true;
            this.label_SKpNote.Location = new System.Drawing.Point(10, 82);
            this.label_SKpNote.Size = new System.Drawing.Size(380, 44);
            this.label_SKpNote.TabIndex = 28;
            this.label_SKpNote.Text = "";
            this.label_SKpNote.Name = "label_SKpNote";
            // 
            // label_SKiActive
            // 
            this.label_SKiActive.Location = new System.Drawing.Point(10, 134);
            this.label_SKiActive.Size = new System.Drawing.Size(190, 23);
            this.label_SKiActive.TabIndex = 29;
            this.label_SKiActive.Text = "";
            this.label_SKiActive.Name = "label_SKiActive";
            // 
            // textBox_SKiActive
            // 
            this.textBox_SKiActive.ReadOnly = true;
            this.textBox_SKiActive.Location = new System.Drawing.Point(205, 134);
            this.textBox_SKiActive.Size = new System.Drawing.Size(90, 23);
            this.textBox_SKiActive.TabIndex = 30;
            this.textBox_SKiActive.Text = "";
            this.textBox_SKiActive.Name = "textBox_SKiActive";
            // 
            // label_SKiNew
            // 
            this.label_SKiNew.Location = new System.Drawing.Point(10, 164);
            this.label_SKiNew.Size = new System.Drawing.Size(190, 23);
            this.label_SKiNew.TabIndex = 31;
            this.label_SKiNew.Text = "";
            this.label_SKiNew.Name = "label_SKiNew";
            // 
            // textBox_SKiNew
            // 
            this.textBox_SKiNew.Location = new System.Drawing.Point(205, 164);
            this.textBox_SKiNew.Size = new System.Drawing.Size(90, 23);
            this.textBox_SKiNew.TabIndex = 32;
            this.textBox_SKiNew.Text = "";
            this.textBox_SKiNew.Name = "textBox_SKiNew";
            // 
            // label_SKiNote
            // 
            this.label_SKiNote.WordWrap = true;
            this.label_SKiNote.Location = new System.Drawing.Point(10, 192);
            this.label_SKiNote.Size = new System.Drawing.Size(380, 44);
            this.label_SKiNote.TabIndex = 33;
            this.label_SKiNote.Text = "";
            this.label_SKiNote.Name = "label_SKiNote";
            // 
            // button_ReadBack
            // 
            this.button_ReadBack.Location = new System.Drawing.Point(10, 250);
            this.button_ReadBack.Size = new System.Drawing.Size(150, 28);
            this.button_ReadBack.TabIndex = 34;
            this.button_ReadBack.Text = "";
            this.button_ReadBack.Name = "button_ReadBack";
            // 
            // button_WriteGain
            // 
            this.button_WriteGain.Location = new System.Drawing.Point(170, 250);
            this.button_WriteGain.Size = new System.Drawing.Size(150, 28);
            this.button_WriteGain.TabIndex = 35;
            this.button_WriteGain.Text = "";
            this.button_WriteGain.Name = "button_WriteGain";
            // 
            // label_Message
            // 
            this.label_Message.BackColor = System.Drawing.Color.LightGray;
            this.label_Message.Location = new System.Drawing.Point(8, 446);
            this.label_Message.Size = new System.Drawing.Size(708, 28);
            this.label_Message.TabIndex = 36;
            this.label_Message.Text = "";
            this.label_Message.Name = "label_Message";
            // 
            // button_Exit
            // 
            this.button_Exit.Location = new System.Drawing.Point(724, 446);
            this.button_Exit.Size = new System.Drawing.Size(112, 28);
            this.button_Exit.TabIndex = 37;
            this.button_Exit.Text = "";
            this.button_Exit.Name = "button_Exit";
            // 
            // InertiaIdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 484);
            this.Controls.Add(this.groupBox_Run);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.button_Exit);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "InertiaIdForm";
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.groupBox_Run.ResumeLayout(false);
            this.groupBox_Run.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Run;
        private DevComponents.DotNetBar.LabelX label_SafeTips;
        private DevComponents.DotNetBar.LabelX label_MoveDistance;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_MoveDistance;
        private DevComponents.DotNetBar.LabelX label_MoveDistanceUnit;
        private DevComponents.DotNetBar.LabelX label_MoveSpeed;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_MoveSpeed;
        private DevComponents.DotNetBar.LabelX label_MoveSpeedUnit;
        private DevComponents.DotNetBar.LabelX label_MoveAcc;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_MoveAcc;
        private DevComponents.DotNetBar.LabelX label_MoveAccUnit;
        private DevComponents.DotNetBar.LabelX label_InitInertiaRatio;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_InitInertiaRatio;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_EnableVerticalLoad;
        private DevComponents.DotNetBar.ButtonX button_WriteVerticalLoad;
        private DevComponents.DotNetBar.ButtonX button_Run;
        private DevComponents.DotNetBar.ButtonX button_Stop;
        private DevComponents.DotNetBar.LabelX label_OldInertiaRatio;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_OldInertiaRatio;
        private DevComponents.DotNetBar.LabelX label_NewInertiaRatio;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_NewInertiaRatio;
        private DevComponents.DotNetBar.LabelX label_RunNote;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private DevComponents.DotNetBar.LabelX label_SKpActive;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_SKpActive;
        private DevComponents.DotNetBar.LabelX label_SKpNew;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_SKpNew;
        private DevComponents.DotNetBar.LabelX label_SKpNote;
        private DevComponents.DotNetBar.LabelX label_SKiActive;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_SKiActive;
        private DevComponents.DotNetBar.LabelX label_SKiNew;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_SKiNew;
        private DevComponents.DotNetBar.LabelX label_SKiNote;
        private DevComponents.DotNetBar.ButtonX button_ReadBack;
        private DevComponents.DotNetBar.ButtonX button_WriteGain;
        private DevComponents.DotNetBar.LabelX label_Message;
        private DevComponents.DotNetBar.ButtonX button_Exit;
    }
}
