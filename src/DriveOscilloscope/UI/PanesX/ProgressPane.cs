/*
 * Draws a one-line status strip in one of three modes: plain info text (mode 0), a determinate
 * progress bar with centred text (mode 1), or a sliding block with info text (mode 2). The public
 * Show methods and Wait store mode and data, and the Paint handler draws whatever the current mode
 * asks for from those fields. Drawing is laid out inside backRect, which only the SizeChanged
 * handler sets. Wait starts a timer whose ticks move the block and repaint; ShowInfo and
 * ShowProgress disable that timer.
 */
#region Directives
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
#endregion

namespace DriveOscilloscope.UI.PanesX {
	public partial class ProgressPane : UserControl {
		#region Fields
		private string infoText = "";
		private Color infoBackColor = Color.DarkGray;
		private Color infoForeColor = Color.White;
		private int maxProgress = 100;
		private string progressText = "";
		private Color progressBackColor = Color.DarkGray;
		private Color progressForeColor = Color.White;
		private Color progressBarColor = Color.Green;
		private string waitInfoText = "";
		private int waitMaxCounter = 100;

		/// <summary>
		/// Selects what Paint draws (0 info, 1 progress, 2 wait); any other value draws nothing
		/// over the transparent background.
		/// </summary>
		private int mode;
		private Rectangle infoBackRect;
		private Rectangle infoTextRect;
		private int progress;
		private Rectangle progressBackRect;
		private Rectangle progressBarRect;
		private Rectangle progressTextRect;
		/// <summary>
		/// Position of the wait block as a fraction of waitMaxCounter; starts at 1 and is kept
		/// between 2 and waitMaxCounter by the tick handler.
		/// </summary>
		private int waitCounter;
		/// <summary>
		/// Client area shrunk by one pixel in width and height, so DrawRectangle's outline, which
		/// covers the right and bottom edge pixels, stays visible.
		/// </summary>
		private Rectangle backRect;
		#endregion

		#region Constructors
		public ProgressPane() {
			InitializeComponent();
			Initialize();
		}
		#endregion

		#region Controller
		private void Initialize() {
			// Paint draws every pixel itself into a double buffer, avoiding flicker from the
			// animated block; ResizeRedraw repaints after any size change.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

			waitCounter = 1;
		}
		#endregion

		#region Events
		private void timer_Wait_Tick(object sender, EventArgs e) {
			// The timer is restarted after every tick, so it keeps firing in any mode until
			// ShowInfo or ShowProgress disables it; only mode 2 moves the block.
			timer_Wait.Stop();
			if(mode == 2) {
				waitCounter += 2;
				// Each tick adds 2: with waitMaxCounter 100, a counter of 99 becomes 101, exceeds
				// 100 and wraps to 2.
				if(waitCounter > waitMaxCounter) {
					waitCounter = 2;
				}
				this.Invalidate();
			}
			timer_Wait.Start();
		}
		#endregion

		#region Paint
		private void ProgressPane_SizeChanged(object sender, EventArgs e) {
			backRect = this.ClientRectangle;
			backRect.Width--;
			backRect.Height--;
		}

		private void ProgressPane_Paint(object sender, PaintEventArgs e) {
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.HighQuality;

			if(mode == 0) {
				infoBackRect = backRect;
				infoTextRect = backRect;
				infoTextRect.Offset(2, 2);
				// Shifts the text area 2 pixels and shrinks it 3 per side: a backRect of
				// (0,0,743,45) gives (5,5,737,39).
				infoTextRect.Inflate(-3, -3);

				using(SolidBrush sb = new SolidBrush(infoBackColor)) {
					g.FillRectangle(sb, backRect);
					g.DrawRectangle(Pens.DarkGray, backRect);
				}
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Near;
				sf.LineAlignment = StringAlignment.Center;
				sf.FormatFlags = StringFormatFlags.NoWrap;
				sf.Trimming = StringTrimming.EllipsisPath;
				using(SolidBrush sb = new SolidBrush(infoForeColor)) {
					g.DrawString(infoText, this.Font, sb, infoTextRect, sf);
				}
				sf.Dispose();
			}
			else if(mode == 1) {
				progressBackRect = backRect;
				progressBarRect = backRect;
				progressBarRect.Inflate(-1, -1);
				progressTextRect = backRect;
				progressTextRect.Offset(2, 2);
				progressTextRect.Inflate(-3, -3);

				using(SolidBrush sb = new SolidBrush(progressBackColor)) {
					g.FillRectangle(sb, backRect);
					g.DrawRectangle(Pens.DarkGray, backRect);
				}
				if((maxProgress > 0) && (progress > 0) && (progress <= maxProgress)) {
					// Bar width scales over the inner width: progress 50 of 100 with backRect
					// width 743 gives 0.5*741-0.5, truncated to 370; out-of-range progress shows
					// an empty bar.
					progressBarRect.Width = (int)((float)progress / maxProgress * (backRect.Width - 2) - 0.5f);
				}
				else {
					progressBarRect.Width = 0;
				}
				using(SolidBrush sb = new SolidBrush(progressBarColor)) {
					g.FillRectangle(sb, progressBarRect);
					g.DrawRectangle(Pens.Yellow, progressBarRect);
				}
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				sf.FormatFlags = StringFormatFlags.NoWrap;
				sf.Trimming = StringTrimming.EllipsisPath;
				using(SolidBrush sb = new SolidBrush(progressForeColor)) {
					g.DrawString(progressText, this.Font, sb, progressTextRect, sf);
				}
				sf.Dispose();
			}
			else if(mode == 2) {
				progressBackRect = backRect;
				progressBarRect = backRect;
				progressBarRect.Inflate(-1, -1);
				progressTextRect = backRect;
				progressTextRect.Offset(2, 2);
				progressTextRect.Inflate(-3, -3);

				using(SolidBrush sb = new SolidBrush(progressBackColor)) {
					g.FillRectangle(sb, backRect);
					g.DrawRectangle(Pens.DarkGray, backRect);
				}
				// The block spans a tenth of the range: with waitMaxCounter 100 and width 743 it
				// is 73 pixels wide, and counter 50 places it at x 370.
				int blockMaxCounter = waitMaxCounter / 10;
				progressBarRect.Width = (int)((float)blockMaxCounter / waitMaxCounter * (backRect.Width - 2) - 0.5f);
				int barX = (int)((float)waitCounter / waitMaxCounter * (backRect.Width - 2) - 0.5f);
				// A block that would reach the right edge is drawn at the left edge instead, so it
				// never overruns the frame.
				if((barX + progressBarRect.Width) >= backRect.Right) {
					progressBarRect.X = backRect.Left + 1;
				}
				else {
					progressBarRect.X = backRect.Left + barX;
				}
				using(SolidBrush sb = new SolidBrush(progressBarColor)) {
					g.FillRectangle(sb, progressBarRect);
					g.DrawRectangle(Pens.Yellow, progressBarRect);
				}
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Near;
				sf.LineAlignment = StringAlignment.Center;
				sf.FormatFlags = StringFormatFlags.NoWrap;
				sf.Trimming = StringTrimming.EllipsisPath;
				using(SolidBrush sb = new SolidBrush(progressForeColor)) {
					g.DrawString(waitInfoText, this.Font, sb, progressTextRect, sf);
				}
				sf.Dispose();
			}
		}
		#endregion

		#region Show
		public void ShowInfo(string text, Color backColor, Color foreColor) {
			mode = 0;
			timer_Wait.Enabled = false;

			infoText = text;
			infoBackColor = backColor;
			infoForeColor = foreColor;
			this.Invalidate();
		}

		public void ShowProgress(int _maxProgress, int _progress, string text) {
			mode = 1;
			timer_Wait.Enabled = false;

			maxProgress = _maxProgress;
			progress = _progress;
			progressText = text;
			this.Invalidate();
		}

		/// <summary>
		/// No repaint is requested here; new colours appear on the next paint.
		/// </summary>
		public void SetProgressColor(Color backColor, Color foreColor, Color barColor) {
			progressBackColor = backColor;
			progressForeColor = foreColor;
			progressBarColor = barColor;
		}

		/// <summary>
		/// Neither repaints nor resets waitCounter: the first frame comes on the next tick, and the
		/// block continues from its last position.
		/// </summary>
		public void Wait(string infoText) {
			mode = 2;
			waitInfoText = infoText;

			if(!timer_Wait.Enabled) {
				timer_Wait.Enabled = true;
			}
		}
		#endregion
	}
}
