namespace DriveOscilloscope.UI.Panes
{
    partial class OscTrigerGraphPane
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
            // OscTrigerGraphPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "OscTrigerGraphPane";
            this.Size = new System.Drawing.Size(853, 490);
            this.SizeChanged += new System.EventHandler(this.OscTrigerGraphPane_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OscTrigerGraphPane_Paint);
            this.ResumeLayout(false);
        }
    }
}
