namespace ServoLib.UI
{
    partial class MotorWizardForm
    {
        // The controls are declared in MotorWizardForm.cs, Dispose is in MotorWizardForm.ExportAndMessages.cs.

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.theWizard = new DevComponents.DotNetBar.Wizard();
            this.wizardPage_Basic = new DevComponents.DotNetBar.WizardPage();
            this.wizardPage_Encoder = new DevComponents.DotNetBar.WizardPage();
            this.wizardPage_DriveOut = new DevComponents.DotNetBar.WizardPage();
            this.wizardPage_Gain = new DevComponents.DotNetBar.WizardPage();
            this.wizardPage_Run = new DevComponents.DotNetBar.WizardPage();
            this.wizardPage_NoLoadTune = new DevComponents.DotNetBar.WizardPage();
            this.wizardPage_Finish = new DevComponents.DotNetBar.WizardPage();
            this.theBasicPane = new ServoLib.UI.MotorWizardBasicPane();
            this.theEncoderPane = new ServoLib.UI.Motor.MotorWizardEncoderPane();
            this.theDrivePane = new ServoLib.UI.Motor.MotorWizardDrivePane();
            this.theGainPane = new ServoLib.UI.Motor.MotorWizardGainPane();
            this.theRunPane = new ServoLib.UI.Motor.MotorWizardRunPane();
            this.theNoLoadPane = new ServoLib.UI.Motor.MotorWizardNoLoadPane();
            this.theFinishPane = new ServoLib.UI.Motor.MotorWizardFinishPane();
            this.theWizard.SuspendLayout();
            this.wizardPage_Basic.SuspendLayout();
            this.wizardPage_Encoder.SuspendLayout();
            this.wizardPage_DriveOut.SuspendLayout();
            this.wizardPage_Gain.SuspendLayout();
            this.wizardPage_Run.SuspendLayout();
            this.wizardPage_NoLoadTune.SuspendLayout();
            this.wizardPage_Finish.SuspendLayout();
            this.SuspendLayout();
            // 
            // theWizard
            // 
            this.theWizard.Name = "theWizard";
            this.theWizard.BackButtonText = "< 上一步";
            this.theWizard.CancelButtonText = "取消";
            this.theWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theWizard.FinishButtonText = "完成";
            this.theWizard.Location = new System.Drawing.Point(0, 0);
            this.theWizard.NextButtonText = "下一步 >";
            this.theWizard.Size = new System.Drawing.Size(784, 561);
            this.theWizard.TabIndex = 0;
            this.theWizard.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPage_Basic,
            this.wizardPage_Encoder,
            this.wizardPage_DriveOut,
            this.wizardPage_Gain,
            this.wizardPage_Run,
            this.wizardPage_NoLoadTune,
            this.wizardPage_Finish});
            // 
            // wizardPage_Basic
            // 
            this.wizardPage_Basic.Name = "wizardPage_Basic";
            this.wizardPage_Basic.Controls.Add(this.theBasicPane);
            this.wizardPage_Basic.Location = new System.Drawing.Point(7, 72);
            this.wizardPage_Basic.PageDescription = "";
            this.wizardPage_Basic.PageTitle = "";
            this.wizardPage_Basic.Size = new System.Drawing.Size(770, 437);
            this.wizardPage_Basic.TabIndex = 0;
            // 
            // wizardPage_Encoder
            // 
            this.wizardPage_Encoder.Name = "wizardPage_Encoder";
            this.wizardPage_Encoder.Controls.Add(this.theEncoderPane);
            this.wizardPage_Encoder.Location = new System.Drawing.Point(7, 72);
            this.wizardPage_Encoder.PageDescription = "";
            this.wizardPage_Encoder.PageTitle = "";
            this.wizardPage_Encoder.Size = new System.Drawing.Size(770, 437);
            this.wizardPage_Encoder.TabIndex = 1;
            // 
            // wizardPage_DriveOut
            // 
            this.wizardPage_DriveOut.Name = "wizardPage_DriveOut";
            this.wizardPage_DriveOut.Controls.Add(this.theDrivePane);
            this.wizardPage_DriveOut.Location = new System.Drawing.Point(7, 72);
            this.wizardPage_DriveOut.PageDescription = "";
            this.wizardPage_DriveOut.PageTitle = "";
            this.wizardPage_DriveOut.Size = new System.Drawing.Size(770, 437);
            this.wizardPage_DriveOut.TabIndex = 2;
            // 
            // wizardPage_Gain
            // 
            this.wizardPage_Gain.Name = "wizardPage_Gain";
            this.wizardPage_Gain.Controls.Add(this.theGainPane);
            this.wizardPage_Gain.Location = new System.Drawing.Point(7, 72);
            this.wizardPage_Gain.PageDescription = "";
            this.wizardPage_Gain.PageTitle = "";
            this.wizardPage_Gain.Size = new System.Drawing.Size(770, 437);
            this.wizardPage_Gain.TabIndex = 3;
            // 
            // wizardPage_Run
            // 
            this.wizardPage_Run.Name = "wizardPage_Run";
            this.wizardPage_Run.Controls.Add(this.theRunPane);
            this.wizardPage_Run.Location = new System.Drawing.Point(7, 72);
            this.wizardPage_Run.PageDescription = "";
            this.wizardPage_Run.PageTitle = "";
            this.wizardPage_Run.Size = new System.Drawing.Size(770, 437);
            this.wizardPage_Run.TabIndex = 4;
            // 
            // wizardPage_NoLoadTune
            // 
            this.wizardPage_NoLoadTune.Name = "wizardPage_NoLoadTune";
            this.wizardPage_NoLoadTune.Controls.Add(this.theNoLoadPane);
            this.wizardPage_NoLoadTune.Location = new System.Drawing.Point(7, 72);
            this.wizardPage_NoLoadTune.PageDescription = "";
            this.wizardPage_NoLoadTune.PageTitle = "";
            this.wizardPage_NoLoadTune.Size = new System.Drawing.Size(770, 437);
            this.wizardPage_NoLoadTune.TabIndex = 5;
            // 
            // wizardPage_Finish
            // 
            this.wizardPage_Finish.Name = "wizardPage_Finish";
            this.wizardPage_Finish.Controls.Add(this.theFinishPane);
            this.wizardPage_Finish.Location = new System.Drawing.Point(7, 72);
            this.wizardPage_Finish.PageDescription = "";
            this.wizardPage_Finish.PageTitle = "";
            this.wizardPage_Finish.Size = new System.Drawing.Size(770, 437);
            this.wizardPage_Finish.TabIndex = 6;
            // 
            // theBasicPane
            // 
            this.theBasicPane.Name = "theBasicPane";
            this.theBasicPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theBasicPane.Location = new System.Drawing.Point(0, 0);
            this.theBasicPane.Size = new System.Drawing.Size(770, 437);
            this.theBasicPane.TabIndex = 0;
            // 
            // theEncoderPane
            // 
            this.theEncoderPane.Name = "theEncoderPane";
            this.theEncoderPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theEncoderPane.Location = new System.Drawing.Point(0, 0);
            this.theEncoderPane.Size = new System.Drawing.Size(770, 437);
            this.theEncoderPane.TabIndex = 0;
            // 
            // theDrivePane
            // 
            this.theDrivePane.Name = "theDrivePane";
            this.theDrivePane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theDrivePane.Location = new System.Drawing.Point(0, 0);
            this.theDrivePane.Size = new System.Drawing.Size(770, 437);
            this.theDrivePane.TabIndex = 0;
            // 
            // theGainPane
            // 
            this.theGainPane.Name = "theGainPane";
            this.theGainPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theGainPane.Location = new System.Drawing.Point(0, 0);
            this.theGainPane.Size = new System.Drawing.Size(770, 437);
            this.theGainPane.TabIndex = 0;
            // 
            // theRunPane
            // 
            this.theRunPane.Name = "theRunPane";
            this.theRunPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theRunPane.Location = new System.Drawing.Point(0, 0);
            this.theRunPane.Size = new System.Drawing.Size(770, 437);
            this.theRunPane.TabIndex = 0;
            // 
            // theNoLoadPane
            // 
            this.theNoLoadPane.Name = "theNoLoadPane";
            this.theNoLoadPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theNoLoadPane.Location = new System.Drawing.Point(0, 0);
            this.theNoLoadPane.Size = new System.Drawing.Size(770, 437);
            this.theNoLoadPane.TabIndex = 0;
            // 
            // theFinishPane
            // 
            this.theFinishPane.Name = "theFinishPane";
            this.theFinishPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theFinishPane.Location = new System.Drawing.Point(0, 0);
            this.theFinishPane.Size = new System.Drawing.Size(770, 437);
            this.theFinishPane.TabIndex = 0;
            // 
            // MotorWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.theWizard);
            this.Name = "MotorWizardForm";
            this.Text = "电机安装向导";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MotorWizardForm_FormClosing);
            this.theWizard.ResumeLayout(false);
            this.theWizard.PerformLayout();
            this.wizardPage_Basic.ResumeLayout(false);
            this.wizardPage_Basic.PerformLayout();
            this.wizardPage_Encoder.ResumeLayout(false);
            this.wizardPage_Encoder.PerformLayout();
            this.wizardPage_DriveOut.ResumeLayout(false);
            this.wizardPage_DriveOut.PerformLayout();
            this.wizardPage_Gain.ResumeLayout(false);
            this.wizardPage_Gain.PerformLayout();
            this.wizardPage_Run.ResumeLayout(false);
            this.wizardPage_Run.PerformLayout();
            this.wizardPage_NoLoadTune.ResumeLayout(false);
            this.wizardPage_NoLoadTune.PerformLayout();
            this.wizardPage_Finish.ResumeLayout(false);
            this.wizardPage_Finish.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
