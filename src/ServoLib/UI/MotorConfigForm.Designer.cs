namespace ServoLib.UI
{
    partial class MotorConfigForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.theCfgPane = new ServoLib.UI.MotorConfigPane();
            this.SuspendLayout();
            // 
            // theCfgPane
            // 
            this.theCfgPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theCfgPane.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.theCfgPane.Location = new System.Drawing.Point(0, 0);
            this.theCfgPane.Name = "theCfgPane";
            this.theCfgPane.Size = new System.Drawing.Size(584, 362);
            this.theCfgPane.TabIndex = 0;
            // 
            // MotorConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.theCfgPane);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "MotorConfigForm";
            this.Text = "电机配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MotorConfigForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.MotorConfigForm_VisibleChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private MotorConfigPane theCfgPane;
    }
}
