namespace ServoLib.UI
{
    partial class InertiaIdentifyGraphPane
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // InertiaIdentifyGraphPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "InertiaIdentifyGraphPane";
            this.Size = new System.Drawing.Size(400, 300);
            this.SizeChanged += new System.EventHandler(this.InertiaIdentifyGraphPane_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.InertiaIdentifyGraphPane_Paint);
            this.ResumeLayout(false);
        }
    }
}
