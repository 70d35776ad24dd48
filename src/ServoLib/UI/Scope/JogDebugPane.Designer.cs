namespace ServoLib.UI.Scope
{
    partial class JogDebugPane
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_JogParam = new System.Windows.Forms.GroupBox();
            this.textBox_JogSpeed = new System.Windows.Forms.TextBox();
            this.label_JogAccDecTime = new System.Windows.Forms.Label();
            this.label_JogSpeed = new System.Windows.Forms.Label();
            this.label_SpeedUnit = new System.Windows.Forms.Label();
            this.label_TimeUnit = new System.Windows.Forms.Label();
            this.textBox_JogAccDecTime = new System.Windows.Forms.TextBox();
            this.groupBox_JogOpera = new System.Windows.Forms.GroupBox();
            this.checkBox_EnableAutoScope = new System.Windows.Forms.CheckBox();
            this.button_JogForward = new System.Windows.Forms.Button();
            this.button_JogReverse = new System.Windows.Forms.Button();
            this.groupBox_JogParam.SuspendLayout();
            this.groupBox_JogOpera.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_JogParam
            // 
            this.groupBox_JogParam.Controls.Add(this.textBox_JogSpeed);
            this.groupBox_JogParam.Controls.Add(this.label_JogAccDecTime);
            this.groupBox_JogParam.Controls.Add(this.label_JogSpeed);
            this.groupBox_JogParam.Controls.Add(this.label_SpeedUnit);
            this.groupBox_JogParam.Controls.Add(this.label_TimeUnit);
            this.groupBox_JogParam.Controls.Add(this.textBox_JogAccDecTime);
            this.groupBox_JogParam.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_JogParam.Location = new System.Drawing.Point(3, 3);
            this.groupBox_JogParam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_JogParam.Name = "groupBox_JogParam";
            this.groupBox_JogParam.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_JogParam.Size = new System.Drawing.Size(200, 140);
            this.groupBox_JogParam.TabIndex = 1;
            this.groupBox_JogParam.TabStop = false;
            this.groupBox_JogParam.Text = "点动调试参数";
            // 
            // textBox_JogSpeed
            // 
            this.textBox_JogSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_JogSpeed.Location = new System.Drawing.Point(17, 46);
            this.textBox_JogSpeed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_JogSpeed.Name = "textBox_JogSpeed";
            this.textBox_JogSpeed.Size = new System.Drawing.Size(100, 23);
            this.textBox_JogSpeed.TabIndex = 172;
            this.textBox_JogSpeed.Text = "100";
            // 
            // label_JogAccDecTime
            // 
            this.label_JogAccDecTime.AutoSize = true;
            this.label_JogAccDecTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_JogAccDecTime.Location = new System.Drawing.Point(17, 78);
            this.label_JogAccDecTime.Name = "label_JogAccDecTime";
            this.label_JogAccDecTime.Size = new System.Drawing.Size(68, 17);
            this.label_JogAccDecTime.TabIndex = 176;
            this.label_JogAccDecTime.Text = "加减速时间";
            this.label_JogAccDecTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_JogSpeed
            // 
            this.label_JogSpeed.AutoSize = true;
            this.label_JogSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_JogSpeed.Location = new System.Drawing.Point(17, 26);
            this.label_JogSpeed.Name = "label_JogSpeed";
            this.label_JogSpeed.Size = new System.Drawing.Size(56, 17);
            this.label_JogSpeed.TabIndex = 173;
            this.label_JogSpeed.Text = "点动速度";
            this.label_JogSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SpeedUnit
            // 
            this.label_SpeedUnit.AutoSize = true;
            this.label_SpeedUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SpeedUnit.Location = new System.Drawing.Point(123, 49);
            this.label_SpeedUnit.Name = "label_SpeedUnit";
            this.label_SpeedUnit.Size = new System.Drawing.Size(32, 17);
            this.label_SpeedUnit.TabIndex = 174;
            this.label_SpeedUnit.Text = "rpm";
            // 
            // label_TimeUnit
            // 
            this.label_TimeUnit.AutoSize = true;
            this.label_TimeUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TimeUnit.Location = new System.Drawing.Point(123, 102);
            this.label_TimeUnit.Name = "label_TimeUnit";
            this.label_TimeUnit.Size = new System.Drawing.Size(25, 17);
            this.label_TimeUnit.TabIndex = 177;
            this.label_TimeUnit.Text = "ms";
            // 
            // textBox_JogAccDecTime
            // 
            this.textBox_JogAccDecTime.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_JogAccDecTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_JogAccDecTime.Location = new System.Drawing.Point(17, 99);
            this.textBox_JogAccDecTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_JogAccDecTime.Name = "textBox_JogAccDecTime";
            this.textBox_JogAccDecTime.Size = new System.Drawing.Size(105, 23);
            this.textBox_JogAccDecTime.TabIndex = 175;
            this.textBox_JogAccDecTime.Text = "100";
            // 
            // groupBox_JogOpera
            // 
            this.groupBox_JogOpera.Controls.Add(this.checkBox_EnableAutoScope);
            this.groupBox_JogOpera.Controls.Add(this.button_JogForward);
            this.groupBox_JogOpera.Controls.Add(this.button_JogReverse);
            this.groupBox_JogOpera.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_JogOpera.Location = new System.Drawing.Point(209, 3);
            this.groupBox_JogOpera.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_JogOpera.Name = "groupBox_JogOpera";
            this.groupBox_JogOpera.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_JogOpera.Size = new System.Drawing.Size(350, 140);
            this.groupBox_JogOpera.TabIndex = 0;
            this.groupBox_JogOpera.TabStop = false;
            this.groupBox_JogOpera.Text = "点动调试操作";
            // 
            // checkBox_EnableAutoScope
            // 
            this.checkBox_EnableAutoScope.AutoSize = true;
            this.checkBox_EnableAutoScope.Checked = true;
            this.checkBox_EnableAutoScope.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_EnableAutoScope.Location = new System.Drawing.Point(32, 99);
            this.checkBox_EnableAutoScope.Name = "checkBox_EnableAutoScope";
            this.checkBox_EnableAutoScope.Size = new System.Drawing.Size(111, 21);
            this.checkBox_EnableAutoScope.TabIndex = 148;
            this.checkBox_EnableAutoScope.Text = "自动控制示波器";
            this.checkBox_EnableAutoScope.UseVisualStyleBackColor = true;
            // 
            // button_JogForward
            // 
            this.button_JogForward.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_JogForward.Location = new System.Drawing.Point(186, 31);
            this.button_JogForward.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_JogForward.Name = "button_JogForward";
            this.button_JogForward.Size = new System.Drawing.Size(130, 50);
            this.button_JogForward.TabIndex = 144;
            this.button_JogForward.Text = "正向点动";
            this.button_JogForward.UseVisualStyleBackColor = true;
            // 
            // button_JogReverse
            // 
            this.button_JogReverse.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_JogReverse.Location = new System.Drawing.Point(30, 32);
            this.button_JogReverse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_JogReverse.Name = "button_JogReverse";
            this.button_JogReverse.Size = new System.Drawing.Size(130, 50);
            this.button_JogReverse.TabIndex = 143;
            this.button_JogReverse.Text = "反向点动";
            this.button_JogReverse.UseVisualStyleBackColor = true;
            // 
            // JogDebugPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_JogParam);
            this.Controls.Add(this.groupBox_JogOpera);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "JogDebugPane";
            this.Size = new System.Drawing.Size(614, 182);
            this.groupBox_JogParam.ResumeLayout(false);
            this.groupBox_JogParam.PerformLayout();
            this.groupBox_JogOpera.ResumeLayout(false);
            this.groupBox_JogOpera.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_JogParam;
        private System.Windows.Forms.TextBox textBox_JogSpeed;
        private System.Windows.Forms.Label label_JogAccDecTime;
        private System.Windows.Forms.Label label_JogSpeed;
        private System.Windows.Forms.Label label_SpeedUnit;
        private System.Windows.Forms.Label label_TimeUnit;
        private System.Windows.Forms.TextBox textBox_JogAccDecTime;
        private System.Windows.Forms.GroupBox groupBox_JogOpera;
        private System.Windows.Forms.Button button_JogForward;
        private System.Windows.Forms.Button button_JogReverse;
        private System.Windows.Forms.CheckBox checkBox_EnableAutoScope;
    }
}
