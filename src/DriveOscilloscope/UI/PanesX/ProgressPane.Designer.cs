namespace DriveOscilloscope.UI.PanesX {
	partial class ProgressPane {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.timer_Wait = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timer_Wait
			// 
			this.timer_Wait.Tick += new System.EventHandler(this.timer_Wait_Tick);
			// 
			// ProgressPane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 22F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.Name = "ProgressPane";
			this.Size = new System.Drawing.Size(744, 46);
			this.SizeChanged += new System.EventHandler(this.ProgressPane_SizeChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ProgressPane_Paint);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Timer timer_Wait;
	}
}
