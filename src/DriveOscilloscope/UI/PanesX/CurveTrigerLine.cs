/*
 * Draws a red trigger marker, a dashed line with a small outlined handle labelled T, at the
 * trigger sample's position on the grid's visible X range. All geometry is recomputed in Draw from
 * the grid and the trigger index. DrawParameters_Update only stores the rectangles and must run
 * before Draw for them to be current. When the trigger lies at or beyond either end of the visible
 * range, the marker is pinned below that edge with its handle pointing outward.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DriveOscilloscope.DataX;

namespace DriveOscilloscope.UI.PanesX
{
    public class CurveTrigerLine
    {
        public CurveTrigerLine()
        {
            for (int i = 0; i < 6; i++) xTrigerHandlePoints[i] = new Point();
        }

        public void Attach(CoorGridLayer coorGridLayer)
        {
            theCoorGridLayer = coorGridLayer;
        }

        public void LoadOscData(DriveOscData oscData)
        {
            theOscData = oscData;
        }

        /// <summary>
        /// Nothing needs resetting here, because all marker geometry is rebuilt in each Draw.
        /// </summary>
        public void Clear()
        {
        }

        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            backRect = _backRect;
            drawRect = _drawRect;
        }

        public void Draw(Graphics g)
        {
            // Draw needs both the data and the grid. A negative trigger index means there is no
            // trigger, so nothing is drawn.
            if (theOscData == null) return;
            if (theCoorGridLayer == null) return;

            int xMinVisible = theCoorGridLayer.XTickMinVisible;
            int xMaxVisible = theCoorGridLayer.XTickMaxVisible;
            if (xMaxVisible <= xMinVisible) return;

            int triggerPointIndex = theOscData.OscSampleData.TrigerPtIndex;
            if (triggerPointIndex < 0) return;

            // An index equal to xMinVisible takes this left-edge branch, just as one equal to
            // xMaxVisible takes the right-edge branch. Left edge: a vertical segment from
            // drawRect.Bottom down 46 pixels, plus a pentagon handle 36 pixels below the area
            // whose tip touches the left edge and whose body extends 12 pixels right.
            if (triggerPointIndex <= xMinVisible)
            {
                xTrigerLineStartPt.X = drawRect.Left;
                xTrigerLineStartPt.Y = drawRect.Bottom;

                xTrigerLineEndPt.X = drawRect.Left;
                xTrigerLineEndPt.Y = drawRect.Bottom + 46;

                // Triger Handle
                xTrigerHandlePoints[0].X = drawRect.Left;
                xTrigerHandlePoints[0].Y = drawRect.Bottom + 36;
                xTrigerHandlePoints[1].X = xTrigerHandlePoints[0].X + 8;
                xTrigerHandlePoints[1].Y = xTrigerHandlePoints[0].Y - 8;
                xTrigerHandlePoints[2].X = xTrigerHandlePoints[0].X + 12;
                xTrigerHandlePoints[2].Y = xTrigerHandlePoints[0].Y - 8;
                xTrigerHandlePoints[3].X = xTrigerHandlePoints[0].X + 12;
                xTrigerHandlePoints[3].Y = xTrigerHandlePoints[0].Y + 8;
                xTrigerHandlePoints[4].X = xTrigerHandlePoints[0].X + 8;
                xTrigerHandlePoints[4].Y = xTrigerHandlePoints[0].Y + 8;
                xTrigerHandlePoints[5] = xTrigerHandlePoints[0];

                // The T label box is 16 by 16, placed beside the handle body.
                xTrigerHandleNameRect.Location = xTrigerHandlePoints[1];
                xTrigerHandleNameRect.Width = 16;
                xTrigerHandleNameRect.Height = 16;
                xTrigerHandleNameRect.Offset(5, -2);
            }
            else if (triggerPointIndex >= xMaxVisible)
            {
                // Mirror of the left case at drawRect.Right, with the body extending 12 pixels
                // left.
                xTrigerLineStartPt.X = drawRect.Right;
                xTrigerLineStartPt.Y = drawRect.Bottom;

                xTrigerLineEndPt.X = drawRect.Right;
                xTrigerLineEndPt.Y = drawRect.Bottom + 46;

                // Triger Handle
                xTrigerHandlePoints[0].X = drawRect.Right;
                xTrigerHandlePoints[0].Y = drawRect.Bottom + 36;
                xTrigerHandlePoints[1].X = xTrigerHandlePoints[0].X - 8;
                xTrigerHandlePoints[1].Y = xTrigerHandlePoints[0].Y - 8;
                xTrigerHandlePoints[2].X = xTrigerHandlePoints[0].X - 12;
                xTrigerHandlePoints[2].Y = xTrigerHandlePoints[0].Y - 8;
                xTrigerHandlePoints[3].X = xTrigerHandlePoints[0].X - 12;
                xTrigerHandlePoints[3].Y = xTrigerHandlePoints[0].Y + 8;
                xTrigerHandlePoints[4].X = xTrigerHandlePoints[0].X - 8;
                xTrigerHandlePoints[4].Y = xTrigerHandlePoints[0].Y + 8;
                xTrigerHandlePoints[5] = xTrigerHandlePoints[0];

                xTrigerHandleNameRect.Location = xTrigerHandlePoints[2];
                xTrigerHandleNameRect.Width = 16;
                xTrigerHandleNameRect.Height = 16;
                xTrigerHandleNameRect.Offset(-14, -2);
            }
            else
            {
                // Inside the range: x = Left + (index + 1 - xMin) * Width / (xMax - xMin).
                // Example: a visible range of 0..1000 over 500 pixels and index 499 give Left +
                // 250. The line spans the full area height plus 24 pixels below it.
                float xScale = ((float)drawRect.Width) / (xMaxVisible - xMinVisible);

                xTrigerLineStartPt.X = drawRect.Left + (int)((triggerPointIndex + 1 - xMinVisible) * xScale);
                xTrigerLineStartPt.Y = drawRect.Top;

                xTrigerLineEndPt.X = xTrigerLineStartPt.X;
                xTrigerLineEndPt.Y = drawRect.Bottom + 24;

                // Triger Handle
                xTrigerHandlePoints[0] = xTrigerLineEndPt;
                // The handle hangs from the line's lower end: its tip is the end point, it is 16
                // wide and 12 deep, and it points up at the line.
                xTrigerHandlePoints[1].X = xTrigerHandlePoints[0].X - 8;
                xTrigerHandlePoints[1].Y = xTrigerHandlePoints[0].Y + 8;
                xTrigerHandlePoints[2].X = xTrigerHandlePoints[0].X - 8;
                xTrigerHandlePoints[2].Y = xTrigerHandlePoints[0].Y + 12;
                xTrigerHandlePoints[3].X = xTrigerHandlePoints[0].X + 8;
                xTrigerHandlePoints[3].Y = xTrigerHandlePoints[0].Y + 12;
                xTrigerHandlePoints[4].X = xTrigerHandlePoints[0].X + 8;
                xTrigerHandlePoints[4].Y = xTrigerHandlePoints[0].Y + 8;
                xTrigerHandlePoints[5] = xTrigerHandlePoints[0];

                xTrigerHandleNameRect.Location = xTrigerHandlePoints[1];
                xTrigerHandleNameRect.Width = 16;
                xTrigerHandleNameRect.Height = 16;
                xTrigerHandleNameRect.Offset(2, 4);
            }

            StringFormat fmt_Note = new StringFormat();
            fmt_Note.Alignment = StringAlignment.Near;
            fmt_Note.LineAlignment = StringAlignment.Near;

            SolidBrush brh_Note = new SolidBrush(xTrigerLineColor);
            Font fnt_Note = new Font("微软雅黑", 13, FontStyle.Bold, GraphicsUnit.Pixel);

            // The line is dashed and the handle outlined solid, both in the marker colour. The
            // drawing objects are created on each call and disposed at the end.
            Pen pen = new Pen(xTrigerLineColor);
            pen.DashStyle = DashStyle.Dash;
            pen.Width = 1.0F;
            g.DrawLine(pen, xTrigerLineStartPt, xTrigerLineEndPt);

            pen.DashStyle = DashStyle.Solid;
            pen.Width = 1.0F;
            g.DrawPolygon(pen, xTrigerHandlePoints);

            g.DrawString("T", fnt_Note, brh_Note, xTrigerHandleNameRect);

            fmt_Note.Dispose();
            fnt_Note.Dispose();
            brh_Note.Dispose();
            pen.Dispose();
        }

        //=====================
        private CoorGridLayer        theCoorGridLayer  = null;
        private DriveOscData         theOscData        = null;

        private Rectangle            backRect          = new Rectangle();
        private Rectangle            drawRect          = new Rectangle();

        /// <summary>
        /// Marker geometry kept in fields but overwritten on every Draw.
        /// </summary>
        private Point                xTrigerLineStartPt = new Point();
        private Point                xTrigerLineEndPt   = new Point();
        private Color                xTrigerLineColor   = Color.Red;
        private Point[]              xTrigerHandlePoints   = new Point[6];
        private Rectangle            xTrigerHandleNameRect = new Rectangle();
    }
}
