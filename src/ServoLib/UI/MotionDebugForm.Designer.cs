namespace ServoLib.UI
{
    partial class MotionDebugForm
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
            this.theMotionDebugPane = new ServoLib.UI.MotionDebugPane();
            this.button_Online = new DevComponents.DotNetBar.ButtonX();
            this.button_ReadAll = new DevComponents.DotNetBar.ButtonX();
            this.button_WriteAll = new DevComponents.DotNetBar.ButtonX();
            this.button_SaveAll = new DevComponents.DotNetBar.ButtonX();
            this.label_Message = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // theMotionDebugPane
            // 
            this.theMotionDebugPane.Location = new System.Drawing.Point(8, 8);
            this.theMotionDebugPane.Size = new System.Drawing.Size(580, 280);
            this.theMotionDebugPane.TabIndex = 1;
            this.theMotionDebugPane.Name = "theMotionDebugPane";
            // 
            // button_Online
            // 
            this.button_Online.Location = new System.Drawing.Point(600, 8);
            this.button_Online.Size = new System.Drawing.Size(180, 30);
            this.button_Online.TabIndex = 2;
            this.button_Online.Text = "";
            this.button_Online.Name = "button_Online";
            // 
            // button_ReadAll
            // 
            this.button_ReadAll.Location = new System.Drawing.Point(600, 48);
            this.button_ReadAll.Size = new System.Drawing.Size(180, 30);
            this.button_ReadAll.TabIndex = 3;
            this.button_ReadAll.Text = "";
            this.button_ReadAll.Name = "button_ReadAll";
            // 
            // button_WriteAll
            // 
            this.button_WriteAll.Location = new System.Drawing.Point(600, 88);
            this.button_WriteAll.Size = new System.Drawing.Size(180, 30);
            this.button_WriteAll.TabIndex = 4;
            this.button_WriteAll.Text = "";
            this.button_WriteAll.Name = "button_WriteAll";
            // 
            // button_SaveAll
            // 
            this.button_SaveAll.Location = new System.Drawing.Point(600, 128);
            this.button_SaveAll.Size = new System.Drawing.Size(180, 30);
            this.button_SaveAll.TabIndex = 5;
            this.button_SaveAll.Text = "";
            this.button_SaveAll.Name = "button_SaveAll";
            // 
            // label_Message
            // 
            this.label_Message.BackColor = System.Drawing.Color.LightGray;
            this.label_Message.Location = new System.Drawing.Point(8, 300);
            this.label_Message.Size = new System.Drawing.Size(772, 28);
            this.label_Message.TabIndex = 6;
            this.label_Message.Text = "";
            this.label_Message.Name = "label_Message";
            // 
            // MotionDebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 336);
            this.Controls.Add(this.theMotionDebugPane);
            this.Controls.Add(this.button_Online);
            this.Controls.Add(this.button_ReadAll);
            this.Controls.Add(this.button_WriteAll);
            this.Controls.Add(this.button_SaveAll);
            this.Controls.Add(this.label_Message);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MotionDebugForm";
            this.ResumeLayout(false);

        }

        #endregion

        private ServoLib.UI.MotionDebugPane theMotionDebugPane;
        private DevComponents.DotNetBar.ButtonX button_Online;
        private DevComponents.DotNetBar.ButtonX button_ReadAll;
        private DevComponents.DotNetBar.ButtonX button_WriteAll;
        private DevComponents.DotNetBar.ButtonX button_SaveAll;
        private DevComponents.DotNetBar.LabelX label_Message;
    }
}
