namespace ServoLib.UI
{
    partial class InertiaIdentifyForm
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
            this.groupBox_SpeedLoop = new System.Windows.Forms.GroupBox();
            this.label_SLoopGain = new DevComponents.DotNetBar.LabelX();
            this.textBox_SLoopGain = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_SLoopGainUnit = new DevComponents.DotNetBar.LabelX();
            this.button_ReadParam = new DevComponents.DotNetBar.ButtonX();
            this.button_WriteParam = new DevComponents.DotNetBar.ButtonX();
            this.theRunPane = new ServoLib.UI.Advance.InertiaIdentifyRunPane();
            this.button_Stop = new DevComponents.DotNetBar.ButtonX();
            this.button_WriteInit = new DevComponents.DotNetBar.ButtonX();
            this.button_Exit = new DevComponents.DotNetBar.ButtonX();
            this.groupBox_SpeedLoop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_SpeedLoop
            // 
            this.groupBox_SpeedLoop.Controls.Add(this.label_SLoopGain);
            this.groupBox_SpeedLoop.Controls.Add(this.textBox_SLoopGain);
            this.groupBox_SpeedLoop.Controls.Add(this.label_SLoopGainUnit);
            this.groupBox_SpeedLoop.Controls.Add(this.button_ReadParam);
            this.groupBox_SpeedLoop.Controls.Add(this.button_WriteParam);
            this.groupBox_SpeedLoop.TabStop = false;
            this.groupBox_SpeedLoop.Location = new System.Drawing.Point(8, 8);
            this.groupBox_SpeedLoop.Size = new System.Drawing.Size(804, 64);
            this.groupBox_SpeedLoop.TabIndex = 1;
            this.groupBox_SpeedLoop.Text = "Speed loop";
            this.groupBox_SpeedLoop.Name = "groupBox_SpeedLoop";
            // 
            // label_SLoopGain
            // 
            this.label_SLoopGain.Location = new System.Drawing.Point(10, 24);
            this.label_SLoopGain.Size = new System.Drawing.Size(220, 23);
            this.label_SLoopGain.TabIndex = 2;
            this.label_SLoopGain.Text = "";
            this.label_SLoopGain.Name = "label_SLoopGain";
            // 
            // textBox_SLoopGain
            // 
            this.textBox_SLoopGain.Location = new System.Drawing.Point(235, 24);
            this.textBox_SLoopGain.Size = new System.Drawing.Size(80, 23);
            this.textBox_SLoopGain.TabIndex = 3;
            this.textBox_SLoopGain.Text = "";
            this.textBox_SLoopGain.Name = "textBox_SLoopGain";
            // 
            // label_SLoopGainUnit
            // 
            this.label_SLoopGainUnit.Location = new System.Drawing.Point(320, 24);
            this.label_SLoopGainUnit.Size = new System.Drawing.Size(60, 23);
            this.label_SLoopGainUnit.TabIndex = 4;
            this.label_SLoopGainUnit.Text = "";
            this.label_SLoopGainUnit.Name = "label_SLoopGainUnit";
            // 
            // button_ReadParam
            // 
            this.button_ReadParam.Location = new System.Drawing.Point(390, 22);
            this.button_ReadParam.Size = new System.Drawing.Size(120, 28);
            this.button_ReadParam.TabIndex = 5;
            this.button_ReadParam.Text = "";
            this.button_ReadParam.Name = "button_ReadParam";
            // 
            // button_WriteParam
            // 
            this.button_WriteParam.Location = new System.Drawing.Point(520, 22);
            this.button_WriteParam.Size = new System.Drawing.Size(160, 28);
            this.button_WriteParam.TabIndex = 6;
            this.button_WriteParam.Text = "";
            this.button_WriteParam.Name = "button_WriteParam";
            // 
            // theRunPane
            // 
            this.theRunPane.Location = new System.Drawing.Point(8, 80);
            this.theRunPane.Size = new System.Drawing.Size(804, 510);
            this.theRunPane.TabIndex = 7;
            this.theRunPane.Name = "theRunPane";
            // 
            // button_Stop
            // 
            this.button_Stop.Enabled = false;
            this.button_Stop.Location = new System.Drawing.Point(820, 80);
            this.button_Stop.Size = new System.Drawing.Size(140, 28);
            this.button_Stop.TabIndex = 8;
            this.button_Stop.Text = "";
            this.button_Stop.Name = "button_Stop";
            // 
            // button_WriteInit
            // 
            this.button_WriteInit.Location = new System.Drawing.Point(820, 116);
            this.button_WriteInit.Size = new System.Drawing.Size(240, 28);
            this.button_WriteInit.TabIndex = 9;
            this.button_WriteInit.Text = "";
            this.button_WriteInit.Name = "button_WriteInit";
            // 
            // button_Exit
            // 
            this.button_Exit.Location = new System.Drawing.Point(820, 152);
            this.button_Exit.Size = new System.Drawing.Size(112, 28);
            this.button_Exit.TabIndex = 10;
            this.button_Exit.Text = "";
            this.button_Exit.Name = "button_Exit";
            // 
            // InertiaIdentifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1068, 598);
            this.Controls.Add(this.groupBox_SpeedLoop);
            this.Controls.Add(this.theRunPane);
            this.Controls.Add(this.button_Stop);
            this.Controls.Add(this.button_WriteInit);
            this.Controls.Add(this.button_Exit);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "InertiaIdentifyForm";
            this.groupBox_SpeedLoop.ResumeLayout(false);
            this.groupBox_SpeedLoop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_SpeedLoop;
        private DevComponents.DotNetBar.LabelX label_SLoopGain;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_SLoopGain;
        private DevComponents.DotNetBar.LabelX label_SLoopGainUnit;
        private DevComponents.DotNetBar.ButtonX button_ReadParam;
        private DevComponents.DotNetBar.ButtonX button_WriteParam;
        private ServoLib.UI.Advance.InertiaIdentifyRunPane theRunPane;
        private DevComponents.DotNetBar.ButtonX button_Stop;
        private DevComponents.DotNetBar.ButtonX button_WriteInit;
        private DevComponents.DotNetBar.ButtonX button_Exit;
    }
}
