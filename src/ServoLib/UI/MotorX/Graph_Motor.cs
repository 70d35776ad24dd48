/*
 * Draws a fixed side view of a motor (encoder cap, housing, flange, shaft and fins) on a 200 x 100
 * grid, scaled evenly and centred in the control. The constructor sets double buffering and
 * ResizeRedraw so each resize repaints the whole picture, and OnPaint works out scale and origin
 * from ClientSize on every call, keeping no state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ServoLib.UI.MotorX
{
    /// <summary>
    /// Side view of a servo motor (housing, flange, shaft and encoder cap) beside the motor
    /// parameters of the first step; it scales with the control.
    /// </summary>
    public class Graph_Motor : UserControl
    {
        public Graph_Motor()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.BackColor = Color.White;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;

            // The drawing is laid out on a 200 x 100 grid and scaled to fit with a margin.
            float scale = Math.Min((ClientSize.Width - 20) / 200f, (ClientSize.Height - 20) / 100f);
            // When either client side is 20 pixels or less, the scale is zero or negative and
            // nothing is drawn.
            if (scale <= 0)
            {
                return;
            }
            // Example: a 420 x 120 client gives scale min(2, 1) = 1, so x0 = 110 and y0 = 10.
            float x0 = (ClientSize.Width - 200 * scale) / 2;
            float y0 = (ClientSize.Height - 100 * scale) / 2;

            using (Pen pen = new Pen(Color.Black, 2))
            using (Brush body = new LinearGradientBrush(new RectangleF(x0, y0 + 15 * scale, 1, 70 * scale), Color.Gainsboro, Color.DimGray, LinearGradientMode.Vertical))
            using (Brush metal = new SolidBrush(Color.Silver))
            {
                // Along x the parts meet end to end: encoder 10–40, housing 40–140, flange
                // 140–152, shaft 152–192.
                RectangleF encoder = new RectangleF(x0 + 10 * scale, y0 + 25 * scale, 30 * scale, 50 * scale);
                RectangleF housing = new RectangleF(x0 + 40 * scale, y0 + 15 * scale, 100 * scale, 70 * scale);
                RectangleF flange = new RectangleF(x0 + 140 * scale, y0 + 5 * scale, 12 * scale, 90 * scale);
                RectangleF shaft = new RectangleF(x0 + 152 * scale, y0 + 44 * scale, 40 * scale, 12 * scale);

                // Each part is filled before it is outlined, so the border stays on top.
                g.FillRectangle(body, encoder);
                g.DrawRectangle(pen, encoder.X, encoder.Y, encoder.Width, encoder.Height);
                g.FillRectangle(body, housing);
                g.DrawRectangle(pen, housing.X, housing.Y, housing.Width, housing.Height);
                g.FillRectangle(metal, flange);
                g.DrawRectangle(pen, flange.X, flange.Y, flange.Width, flange.Height);
                g.FillRectangle(metal, shaft);
                g.DrawRectangle(pen, shaft.X, shaft.Y, shaft.Width, shaft.Height);

                // Cooling fins across the housing.
                for (int i = 1; i < 8; i++)
                {
                    // With i from 1 to 7 the fins fall at eighths of the housing width and skip
                    // its two edges.
                    float x = housing.X + i * housing.Width / 8;
                    g.DrawLine(Pens.Gray, x, housing.Y + 4 * scale, x, housing.Bottom - 4 * scale);
                }
            }
        }
    }
}
