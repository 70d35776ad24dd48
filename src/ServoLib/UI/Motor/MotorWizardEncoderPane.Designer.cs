namespace ServoLib.UI.Motor
{
    partial class MotorWizardEncoderPane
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
            this.label_EncoderType = new System.Windows.Forms.Label();
            this.comboBox_EncoderType = new System.Windows.Forms.ComboBox();
            this.label_MultiturnDigits = new System.Windows.Forms.Label();
            this.textBox_MultiturnDigits = new System.Windows.Forms.TextBox();
            this.label_UnitMultiturnDigits = new System.Windows.Forms.Label();
            this.label_EncoderResolution = new System.Windows.Forms.Label();
            this.textBox_EncoderResolution = new System.Windows.Forms.TextBox();
            this.label_UnitEncoderResolution = new System.Windows.Forms.Label();
            this.label_DrvUVW = new System.Windows.Forms.Label();
            this.textBox_DrvUVW = new System.Windows.Forms.TextBox();
            this.label_MagneticPoleOffset = new System.Windows.Forms.Label();
            this.textBox_MagneticPoleOffset = new System.Windows.Forms.TextBox();
            this.label_UnitPoleOffset = new System.Windows.Forms.Label();
            this.button_SonControl = new System.Windows.Forms.Button();
            this.label_Son = new System.Windows.Forms.Label();
            this.button_PoleAlignment = new System.Windows.Forms.Button();
            this.button_Stop = new System.Windows.Forms.Button();
            this.label_Message = new System.Windows.Forms.Label();
            this.pictureBox_Warning = new System.Windows.Forms.PictureBox();
            this.label_Warning = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).BeginInit();
            this.SuspendLayout();
            // 
            // label_EncoderType
            // 
            this.label_EncoderType.Name = "label_EncoderType";
            this.label_EncoderType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_EncoderType.Location = new System.Drawing.Point(20, 24);
            this.label_EncoderType.Size = new System.Drawing.Size(150, 20);
            this.label_EncoderType.TabIndex = 0;
            this.label_EncoderType.Text = "编码器类型";
            this.label_EncoderType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_EncoderType
            // 
            this.comboBox_EncoderType.Name = "comboBox_EncoderType";
            this.comboBox_EncoderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EncoderType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_EncoderType.Location = new System.Drawing.Point(180, 22);
            this.comboBox_EncoderType.Size = new System.Drawing.Size(180, 25);
            this.comboBox_EncoderType.TabIndex = 1;
            // 
            // label_MultiturnDigits
            // 
            this.label_MultiturnDigits.Name = "label_MultiturnDigits";
            this.label_MultiturnDigits.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MultiturnDigits.Location = new System.Drawing.Point(20, 60);
            this.label_MultiturnDigits.Size = new System.Drawing.Size(150, 20);
            this.label_MultiturnDigits.TabIndex = 2;
            this.label_MultiturnDigits.Text = "多圈位数";
            this.label_MultiturnDigits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_MultiturnDigits
            // 
            this.textBox_MultiturnDigits.Name = "textBox_MultiturnDigits";
            this.textBox_MultiturnDigits.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_MultiturnDigits.Location = new System.Drawing.Point(180, 58);
            this.textBox_MultiturnDigits.Size = new System.Drawing.Size(120, 23);
            this.textBox_MultiturnDigits.TabIndex = 3;
            // 
            // label_UnitMultiturnDigits
            // 
            this.label_UnitMultiturnDigits.Name = "label_UnitMultiturnDigits";
            this.label_UnitMultiturnDigits.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_UnitMultiturnDigits.Location = new System.Drawing.Point(306, 60);
            this.label_UnitMultiturnDigits.Size = new System.Drawing.Size(60, 20);
            this.label_UnitMultiturnDigits.TabIndex = 4;
            this.label_UnitMultiturnDigits.Text = "bit";
            this.label_UnitMultiturnDigits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_EncoderResolution
            // 
            this.label_EncoderResolution.Name = "label_EncoderResolution";
            this.label_EncoderResolution.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_EncoderResolution.Location = new System.Drawing.Point(20, 96);
            this.label_EncoderResolution.Size = new System.Drawing.Size(150, 20);
            this.label_EncoderResolution.TabIndex = 5;
            this.label_EncoderResolution.Text = "编码器分辨率";
            this.label_EncoderResolution.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_EncoderResolution
            // 
            this.textBox_EncoderResolution.Name = "textBox_EncoderResolution";
            this.textBox_EncoderResolution.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_EncoderResolution.Location = new System.Drawing.Point(180, 94);
            this.textBox_EncoderResolution.Size = new System.Drawing.Size(120, 23);
            this.textBox_EncoderResolution.TabIndex = 6;
            // 
            // label_UnitEncoderResolution
            // 
            this.label_UnitEncoderResolution.Name = "label_UnitEncoderResolution";
            this.label_UnitEncoderResolution.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_UnitEncoderResolution.Location = new System.Drawing.Point(306, 96);
            this.label_UnitEncoderResolution.Size = new System.Drawing.Size(60, 20);
            this.label_UnitEncoderResolution.TabIndex = 7;
            this.label_UnitEncoderResolution.Text = "PLS";
            this.label_UnitEncoderResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DrvUVW
            // 
            this.label_DrvUVW.Name = "label_DrvUVW";
            this.label_DrvUVW.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DrvUVW.Location = new System.Drawing.Point(20, 132);
            this.label_DrvUVW.Size = new System.Drawing.Size(150, 20);
            this.label_DrvUVW.TabIndex = 8;
            this.label_DrvUVW.Text = "UVW相序";
            this.label_DrvUVW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_DrvUVW
            // 
            this.textBox_DrvUVW.Name = "textBox_DrvUVW";
            this.textBox_DrvUVW.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_DrvUVW.Location = new System.Drawing.Point(180, 130);
            this.textBox_DrvUVW.Size = new System.Drawing.Size(120, 23);
            this.textBox_DrvUVW.TabIndex = 9;
            // 
            // label_MagneticPoleOffset
            // 
            this.label_MagneticPoleOffset.Name = "label_MagneticPoleOffset";
            this.label_MagneticPoleOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MagneticPoleOffset.Location = new System.Drawing.Point(20, 168);
            this.label_MagneticPoleOffset.Size = new System.Drawing.Size(150, 20);
            this.label_MagneticPoleOffset.TabIndex = 10;
            this.label_MagneticPoleOffset.Text = "磁极偏置";
            this.label_MagneticPoleOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_MagneticPoleOffset
            // 
            this.textBox_MagneticPoleOffset.Name = "textBox_MagneticPoleOffset";
            this.textBox_MagneticPoleOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_MagneticPoleOffset.Location = new System.Drawing.Point(180, 166);
            this.textBox_MagneticPoleOffset.Size = new System.Drawing.Size(120, 23);
            this.textBox_MagneticPoleOffset.TabIndex = 11;
            // 
            // label_UnitPoleOffset
            // 
            this.label_UnitPoleOffset.Name = "label_UnitPoleOffset";
            this.label_UnitPoleOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_UnitPoleOffset.Location = new System.Drawing.Point(306, 168);
            this.label_UnitPoleOffset.Size = new System.Drawing.Size(60, 20);
            this.label_UnitPoleOffset.TabIndex = 12;
            this.label_UnitPoleOffset.Text = "PLS";
            this.label_UnitPoleOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_SonControl
            // 
            this.button_SonControl.Name = "button_SonControl";
            this.button_SonControl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SonControl.Location = new System.Drawing.Point(20, 214);
            this.button_SonControl.Size = new System.Drawing.Size(110, 33);
            this.button_SonControl.TabIndex = 13;
            this.button_SonControl.Text = "SON";
            this.button_SonControl.UseVisualStyleBackColor = true;
            this.button_SonControl.Click += new System.EventHandler(this.button_SonControl_Click);
            // 
            // label_Son
            // 
            this.label_Son.Name = "label_Son";
            this.label_Son.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Son.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Son.Location = new System.Drawing.Point(140, 214);
            this.label_Son.Size = new System.Drawing.Size(220, 33);
            this.label_Son.TabIndex = 14;
            this.label_Son.Text = "";
            this.label_Son.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_PoleAlignment
            // 
            this.button_PoleAlignment.Name = "button_PoleAlignment";
            this.button_PoleAlignment.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_PoleAlignment.Location = new System.Drawing.Point(20, 260);
            this.button_PoleAlignment.Size = new System.Drawing.Size(110, 33);
            this.button_PoleAlignment.TabIndex = 15;
            this.button_PoleAlignment.Text = "磁极定位";
            this.button_PoleAlignment.UseVisualStyleBackColor = true;
            this.button_PoleAlignment.Click += new System.EventHandler(this.button_PoleAlignment_Click);
            // 
            // button_Stop
            // 
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Stop.Location = new System.Drawing.Point(140, 260);
            this.button_Stop.Size = new System.Drawing.Size(110, 33);
            this.button_Stop.TabIndex = 16;
            this.button_Stop.Text = "停止";
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
            // 
            // label_Message
            // 
            this.label_Message.Name = "label_Message";
            this.label_Message.BackColor = System.Drawing.Color.LightGray;
            this.label_Message.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Message.Location = new System.Drawing.Point(20, 310);
            this.label_Message.Size = new System.Drawing.Size(560, 40);
            this.label_Message.TabIndex = 17;
            this.label_Message.Text = "";
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_Warning
            // 
            this.pictureBox_Warning.Name = "pictureBox_Warning";
            this.pictureBox_Warning.Location = new System.Drawing.Point(400, 22);
            this.pictureBox_Warning.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_Warning.TabIndex = 18;
            this.pictureBox_Warning.TabStop = false;
            // 
            // label_Warning
            // 
            this.label_Warning.Name = "label_Warning";
            this.label_Warning.ForeColor = System.Drawing.Color.Red;
            this.label_Warning.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Warning.Location = new System.Drawing.Point(456, 22);
            this.label_Warning.Size = new System.Drawing.Size(200, 120);
            this.label_Warning.TabIndex = 19;
            this.label_Warning.Text = "";
            this.label_Warning.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // MotorWizardEncoderPane
            // 
            this.Controls.Add(this.label_EncoderType);
            this.Controls.Add(this.comboBox_EncoderType);
            this.Controls.Add(this.label_MultiturnDigits);
            this.Controls.Add(this.textBox_MultiturnDigits);
            this.Controls.Add(this.label_UnitMultiturnDigits);
            this.Controls.Add(this.label_EncoderResolution);
            this.Controls.Add(this.textBox_EncoderResolution);
            this.Controls.Add(this.label_UnitEncoderResolution);
            this.Controls.Add(this.label_DrvUVW);
            this.Controls.Add(this.textBox_DrvUVW);
            this.Controls.Add(this.label_MagneticPoleOffset);
            this.Controls.Add(this.textBox_MagneticPoleOffset);
            this.Controls.Add(this.label_UnitPoleOffset);
            this.Controls.Add(this.button_SonControl);
            this.Controls.Add(this.label_Son);
            this.Controls.Add(this.button_PoleAlignment);
            this.Controls.Add(this.button_Stop);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.pictureBox_Warning);
            this.Controls.Add(this.label_Warning);
            this.Name = "MotorWizardEncoderPane";
            this.Size = new System.Drawing.Size(680, 370);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_EncoderType;
        private System.Windows.Forms.ComboBox comboBox_EncoderType;
        private System.Windows.Forms.Label label_MultiturnDigits;
        private System.Windows.Forms.TextBox textBox_MultiturnDigits;
        private System.Windows.Forms.Label label_UnitMultiturnDigits;
        private System.Windows.Forms.Label label_EncoderResolution;
        private System.Windows.Forms.TextBox textBox_EncoderResolution;
        private System.Windows.Forms.Label label_UnitEncoderResolution;
        private System.Windows.Forms.Label label_DrvUVW;
        private System.Windows.Forms.TextBox textBox_DrvUVW;
        private System.Windows.Forms.Label label_MagneticPoleOffset;
        private System.Windows.Forms.TextBox textBox_MagneticPoleOffset;
        private System.Windows.Forms.Label label_UnitPoleOffset;
        private System.Windows.Forms.Button button_SonControl;
        private System.Windows.Forms.Label label_Son;
        private System.Windows.Forms.Button button_PoleAlignment;
        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.PictureBox pictureBox_Warning;
        private System.Windows.Forms.Label label_Warning;
    }
}
