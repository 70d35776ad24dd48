/*
 * A Windows Forms control that paints three text fields in one row: a description on the left and,
 * right-aligned, a device-info column and a comm-parameter column, each 300 pixels wide. Setting
 * any of the three text properties invalidates the control. A size change recomputes the column
 * rectangles, and the paint handler draws each string into its stored rectangle.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ServoLib.UI
{
	/// <summary>
	/// Summary description for StatusPane.
	/// </summary>
	public class StatusPane : System.Windows.Forms.UserControl
	{
		#region private members.
		private Color	textColor;
		private String description = "";
		private String deviceInfo = "";
		private String commParams = "";
		private Rectangle backRect = new Rectangle();
		private Rectangle despRect = new Rectangle();
		private Rectangle deviceInfoRect = new Rectangle();
		private Rectangle commParamsRect = new Rectangle();
		private int commParamsWidth = 300;
		private int deviceInfoWidth = 300;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region constructor
		public StatusPane()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Initialization code.
			Initialize();

		}
		
		private void Initialize()
		{
			// ResizeRedraw forces a full repaint on resize, so the column positions recomputed in
			// the size handler are always what gets drawn.
			this.SetStyle(
				ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer,
				true);
			
			textColor = Color.FromKnownColor(KnownColor.WindowText);
			// InitializeComponent sets the size before it hooks SizeChanged, so this direct call
			// lays out the columns for that initial size.
			StatusPane_SizeChanged(this, EventArgs.Empty);
		}
		#endregion
		#region properties
		public String Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
				this.Invalidate();
			}
		}

		public String CurrentDevice
		{
			get
			{
				return deviceInfo;
			}
			set
			{
				deviceInfo = value;
				this.Invalidate();
			}
		}
		
		public String CurrentCommParam
		{
			get
			{
				return commParams;
			}
			set
			{
				commParams = value;
				this.Invalidate();
			}
		}
		
		#endregion

		#region Public Methods
		public void SetTextColor(Color color)
		{
			textColor = color;
		}
		#endregion

		#region EventHandlers
		private void StatusPane_SizeChanged(object sender, System.EventArgs e)
		{
			backRect = this.ClientRectangle;
			// Trimming one pixel keeps the right and bottom edges inside the client area.
			backRect.Width -= 1;
			backRect.Height -= 1;
			
			commParamsRect = backRect;
			commParamsRect.Width = commParamsWidth;
			// With the default 665x26 size, backRect is 664 wide, so comm params sit at x=364.
			commParamsRect.Offset(backRect.Width - commParamsWidth, 0);
			
			deviceInfoRect = backRect;
			deviceInfoRect.Width = deviceInfoWidth;
			// Device info sits just left of comm params, at x=64 for the default size.
			deviceInfoRect.Offset(backRect.Width - deviceInfoWidth - commParamsWidth, 0);

			despRect = backRect;
			// The description takes whatever width remains, which is 64 pixels for the default
			// size.
			despRect.Width = backRect.Width - deviceInfoWidth - commParamsWidth;
		}

		private void StatusPane_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The brush and format are created on every paint, so a color set through SetTextColor
			// is used on the next repaint.
			SolidBrush brush = new SolidBrush(textColor);
			StringFormat stringFormat = new StringFormat();

			//Draw Description
			stringFormat.Alignment = StringAlignment.Near;
			stringFormat.LineAlignment = StringAlignment.Center;
			Rectangle r = despRect;
			// The description is nudged 3 right and 2 down, while both right-hand columns are only
			// nudged down.
			r.Offset(3, 2);
			e.Graphics.DrawString(this.description, this.Font, brush, r, stringFormat);

			//Draw Device info
			stringFormat.Alignment = StringAlignment.Center;
			r = deviceInfoRect;
			r.Offset(0, 2);
			e.Graphics.DrawString(this.deviceInfo, this.Font, brush, r, stringFormat);
			
			//Draw comm params
			stringFormat.Alignment = StringAlignment.Center;
			r = commParamsRect;
			r.Offset(0, 2);
			e.Graphics.DrawString(this.commParams, this.Font, brush, r, stringFormat);

			brush.Dispose();
			stringFormat.Dispose();
		}
		#endregion
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			// StatusPane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Name = "StatusPane";
			this.Size = new System.Drawing.Size(665, 26);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.StatusPane_Paint);
			this.SizeChanged += new System.EventHandler(this.StatusPane_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
