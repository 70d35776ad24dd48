/*
 * Draws one device state line: a lamp image sized to the control height, then the description text
 * cut off with an ellipsis. The State and Description setters call Invalidate, so each change is
 * redrawn on the next paint. TipText sets the pane's tool tip through the ToolTip component.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ServoLib.UI
{
    /// <summary>
    /// One device state line: a lamp (State -1 unknown, 0 off, above 0 on) followed by the
    /// description text; TipText is shown as the tool tip.
    /// </summary>
    public class DeviceStatePane : UserControl
    {
        private IContainer components = null;
        private ToolTip toolTip;
        private string description = "";
        private string tipText = "";
        private int state = -1;

        public DeviceStatePane()
        {
            this.InitializeComponent();
            // Painting is all done in the Paint handler with double buffering, and ResizeRedraw
            // repaints the whole control after each size change.
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer |
                          ControlStyles.SupportsTransparentBackColor, true);
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; this.Invalidate(); }
        }

        public int State
        {
            get { return this.state; }
            set { this.state = value; this.Invalidate(); }
        }

        public string TipText
        {
            get { return this.tipText; }
            set
            {
                this.tipText = value;
                this.toolTip.SetToolTip(this, value);
            }
        }

        private void DeviceStatePane_Paint(object sender, PaintEventArgs e)
        {
            int size = this.ClientSize.Height;
            // A negative state shows the unknown lamp, 0 the off lamp, and any positive value the
            // on lamp.
            Image lamp = (this.state < 0) ? Resource.BlueLightNa_16x16
                : (this.state == 0 ? Resource.BlueLight_16x16 : Resource.BlueLightHi_16x16);
            e.Graphics.DrawImage(lamp, new Rectangle(0, 0, size, size));

            // At the default 343 × 16 size the lamp takes a 16 × 16 square and the text area
            // starts at x = 20 with a width of 323.
            Rectangle textRect = new Rectangle(size + 4, 0, this.ClientSize.Width - size - 4, size);
            TextRenderer.DrawText(e.Graphics, this.description, this.Font, textRect, this.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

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
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // DeviceStatePane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DeviceStatePane";
            this.Size = new System.Drawing.Size(343, 16);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DeviceStatePane_Paint);
            this.ResumeLayout(false);
        }
    }
}
