namespace ServoLib.UI
{
	partial class DigitalIoMonitorPane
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
			this.SuspendLayout();
			// 
			// DigitalIoMonitorPane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "DigitalIoMonitorPane";
			this.Size = new System.Drawing.Size(200, 150);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.DigitalIoMonitorPane_Paint);
			this.SizeChanged += new System.EventHandler(this.DigitalIoMonitorPane_SizeChanged);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
