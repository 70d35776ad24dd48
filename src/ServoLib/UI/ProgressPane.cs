/*
 * A user control that paints, in its own Paint handler, either a line of status text or a progress
 * bar with centred text over it. ShowInfo and ShowProgress store the values to show, choose the
 * mode and invalidate. The Paint handler reads that state, together with the border rectangle that
 * the SizeChanged handler keeps in step with the client area. SetProgressColor only stores
 * colours, so they take effect on the next repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ServoLib.UI
{
	public class ProgressPane : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Chooses what Paint draws: 0 draws the info text, 1 draws the progress bar, and any other
        /// value paints nothing.
        /// </summary>
        private int mode = 0;
        private string infoText = "";
        private Color infoBackColor = Color.DarkGray, infoForeColor = Color.White;
        private Rectangle infoBackRect=new Rectangle(), infoTextRect=new Rectangle();
        private int progress = 0, maxProgress = 100;
        private string progressText = "";
        private Color progressBackColor = Color.DarkGray, progressForeColor = Color.White,
            progressBarColor = Color.Green;
        private Rectangle progressBackRect = new Rectangle(), progressBarRect = new Rectangle(),
            progressTextRect = new Rectangle();

        /// <summary>
        /// The client area shrunk by one pixel each way, because DrawRectangle covers Width+1 by
        /// Height+1 pixels and the border must stay inside the control; for example, a 768x32
        /// client gives 767x31.
        /// </summary>
        private Rectangle backRect = new Rectangle();

		private System.ComponentModel.IContainer components = null;

		public ProgressPane()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            Initialize();
		}

        private void Initialize()
        {
            // The control paints itself, double buffered and redrawn on every resize, so Paint
            // draws the whole surface without flicker; SupportsTransparentBackColor lets the
            // designer's Transparent back colour be accepted.
            SetStyle(
                ControlStyles.UserPaint| ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer,
                true
            );
            // The designer sets Size before it attaches the SizeChanged handler, so backRect must
            // be filled here for the initial size.
            ProgressPane_SizeChanged(this, EventArgs.Empty);
        }

        public void ShowInfo(string text, Color backColor, Color foreColor)
        {
            mode = 0;
            infoText = text;
            infoBackColor = backColor;
            infoForeColor = foreColor;
            Invalidate();
        }

        public void ShowProgress(int _maxProgress, int _progress, string text)
        {
            // The values are stored as given; the Paint handler decides how out-of-range progress
            // is drawn.
            mode = 1;
            maxProgress = _maxProgress;
            progress = _progress;
            progressText = text;
            Invalidate();
        }

        public void SetProgressColor(Color backColor, Color foreColor, Color barColor)
        {
            progressBackColor = backColor;
            progressForeColor = foreColor;
            progressBarColor = barColor;
        }

        private void ProgressPane_SizeChanged(object sender, EventArgs e)
        {
            backRect = this.ClientRectangle;
            backRect.Width--;
            backRect.Height--;
        }
        
        private void ProgressPane_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            if (mode == 0)
            {
                infoBackRect = backRect;
                infoTextRect = backRect;
                // The offset and inflate leave a 5-pixel inset at left and top and a 1-pixel inset
                // at right and bottom; 767x31 at the origin becomes (5,5,761,25).
                infoTextRect.Offset(2, 2);
                infoTextRect.Inflate(-3, -3);
                using (SolidBrush sb = new SolidBrush(infoBackColor))
                {
                    g.FillRectangle(sb, backRect);
                    g.DrawRectangle(Pens.DarkGray, backRect);
                }
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                // With NoWrap set, text wider than the rectangle is shortened with a path-style
                // ellipsis instead of running onto a second line.
                sf.Trimming = StringTrimming.EllipsisPath;
                using (SolidBrush sb = new SolidBrush(infoForeColor))
                {
                    using (Font font = new Font("微软雅黑", 16, FontStyle.Bold, GraphicsUnit.Pixel))
                    {
                        g.DrawString(infoText, font, sb, infoTextRect, sf);
                    }
                }
                sf.Dispose();
            }
            else if (mode == 1)
            {
                progressBackRect = backRect;
                progressBarRect = backRect;
                // The bar starts one pixel inside the border, and only its Width is replaced
                // below.
                progressBarRect.Inflate(-1, -1);
                progressTextRect = backRect;
                progressTextRect.Offset(2, 2);
                progressTextRect.Inflate(-3, -3);
                using (SolidBrush sb = new SolidBrush(progressBackColor))
                {
                    g.FillRectangle(sb, backRect);
                    g.DrawRectangle(Pens.DarkGray, backRect);
                }
                // Zero or negative progress, progress past the maximum, and a non-positive
                // maximum all give a zero-width bar; the maximum check also keeps the division
                // away from zero.
                if (maxProgress > 0 && progress>0 && progress <= maxProgress)
                {
                    // The full inner width is Width-2, and subtracting 0.5 before truncation pulls
                    // the result down. With a width of 767, progress 50 of 100 gives 382.5-0.5 =
                    // 382, and progress 100 of 100 gives 764.5, which becomes 764.
                    progressBarRect.Width = (int)(1.0f * progress / maxProgress * (backRect.Width - 2) - 0.5f);
                }
                else
                {
                    progressBarRect.Width = 0;
                }

                using (SolidBrush sb = new SolidBrush(progressBarColor))
                {
                    g.FillRectangle(sb, progressBarRect);
                    g.DrawRectangle(Pens.Yellow, progressBarRect);
                }
                StringFormat sf = new StringFormat();
                // Unlike the info text, the progress text is centred horizontally so that it sits
                // over the bar.
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                sf.Trimming = StringTrimming.EllipsisPath;
                using (SolidBrush sb = new SolidBrush(progressForeColor))
                {
                    using (Font font = new Font("微软雅黑", 16, FontStyle.Bold, GraphicsUnit.Pixel))
                    {
                        g.DrawString(progressText, font, sb, progressTextRect, sf);
                    }
                }
                sf.Dispose();
            }
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-held components are released only on explicit disposal, while the base call
			// runs in either case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // ProgressPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "ProgressPane";
            this.Size = new System.Drawing.Size(768, 32);
            this.SizeChanged += new System.EventHandler(this.ProgressPane_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ProgressPane_Paint);
            this.ResumeLayout(false);
            
		}
		#endregion
	}
}
