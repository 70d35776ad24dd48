namespace ServoLib.UI.LoopWizard
{
    partial class TLoopPane
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            ReleaseResource();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TLoopPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TLoopPane";
            this.Size = new System.Drawing.Size(300, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TLoopPane_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TLoopPane_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TLoopPane_MouseDown);
            this.SizeChanged += new System.EventHandler(this.TLoopPane_SizeChanged);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
