namespace ServoLib.UI
{
    partial class DigitalIoSettingForm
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
            this.components = new System.ComponentModel.Container();
            this.theSettingPane = new DigitalIoSettingPane();
            this.theContextMenu_SelectPortFunction = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // theSettingPane
            // 
            this.theSettingPane.Name = "theSettingPane";
            this.theSettingPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theSettingPane.Location = new System.Drawing.Point(0, 0);
            this.theSettingPane.Size = new System.Drawing.Size(784, 561);
            this.theSettingPane.TabIndex = 0;
            // 
            // theContextMenu_SelectPortFunction
            // 
            this.theContextMenu_SelectPortFunction.Name = "theContextMenu_SelectPortFunction";
            // 
            // DigitalIoSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.theSettingPane);
            this.Name = "DigitalIoSettingForm";
            this.Text = "DigitalIoSettingForm";
            this.ResumeLayout(false);
        }

        #endregion

        private DigitalIoSettingPane theSettingPane;
        private System.Windows.Forms.ContextMenuStrip theContextMenu_SelectPortFunction;
    }
}
