/*
 * Draws the trigger marker: a red dashed vertical line, a small outlined handle and a "T" label at
 * the trigger sample index. It reads the visible sample window from the attached CoorGridLayer and
 * the index from the loaded data. Attach and LoadOscData must both be called, and
 * DrawParameters_Update must supply the drawing rectangle, before Draw shows anything. When the
 * index lies outside the window, the marker sits below the nearer edge as an arrow pointing off
 * the window.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using DriveOscilloscope.Data;
using DriveOscilloscope.UI.PanesX;

namespace DriveOscilloscope.UI.Panes
{
    public class CurveTrigerLine
    {
        #region Data Member
        private CoorGridLayer theCoorGridLayer;
        private DriveOscData theOscData;

        private Color xTrigerLineColor = Color.Red;

        private Rectangle backRect = new Rectangle();
        private Rectangle drawRect = new Rectangle();

        /// <summary>
        /// Endpoints of the dashed line and the six handle vertices, recomputed on each Draw. Point
        /// is a struct, so the array entries are values set in place.
        /// </summary>
        private Point xTrigerLineStartPt = new Point();
        private Point xTrigerLineEndPt = new Point();
        private Point[] xTrigerHandlePoints = new Point[6];
        private Rectangle xTrigerHandleNameRect = new Rectangle();
        #endregion

        #region Construction

        /// <summary>
        /// Fills the vertex array so that Draw can assign coordinates into it.
        /// </summary>
        public CurveTrigerLine()
        {
            for (int i = 0; i < 6; ++i)
            {
                xTrigerHandlePoints[i] = new Point();
            }
        }

        public void Attach(CoorGridLayer coorGridLayer)
        {
            theCoorGridLayer = coorGridLayer;
        }

        public void LoadOscData(DriveOscData oscData)
        {
            theOscData = oscData;
        }

        public void Clear()
        {

        }

        #endregion

        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            backRect = _backRect;
            drawRect = _drawRect;
        }


        /// <summary>
        /// Returns without drawing if the data or the grid is missing, the window is empty, or the
        /// trigger index is negative.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (theOscData == null)
                return;
            if (theCoorGridLayer == null)
                return;

            int visibleMin = theCoorGridLayer.XTickMinVisible;
            int visibleMax = theCoorGridLayer.XTickMaxVisible;
            if (visibleMax <= visibleMin)
                return;
            int trigerPtIndex = theOscData.OscSampleData.TrigerPtIndex;

            if (trigerPtIndex < 0)
                return;


            // A trigger at or before the window start gets an arrow under the left edge. Its tip
            // is at Bottom+36 and its body extends 12 pixels right, while the line runs from
            // Bottom to Bottom+46.
            if (trigerPtIndex <= visibleMin)
            {
                xTrigerLineStartPt.X = drawRect.Left - 0;
                xTrigerLineStartPt.Y = drawRect.Bottom;
                xTrigerLineEndPt.X = drawRect.Left - 0;
                xTrigerLineEndPt.Y = drawRect.Bottom + 46;
                xTrigerHandlePoints[0].X = drawRect.Left - 0;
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

                xTrigerHandleNameRect.Location = xTrigerHandlePoints[1];
                xTrigerHandleNameRect.Width = 16;
                xTrigerHandleNameRect.Height = 16;
                xTrigerHandleNameRect.Offset(5, -2);
            }
            else if (trigerPtIndex >= visibleMax)
            {
                // The mirror image at the right edge, for a trigger at or past the window end. The
                // label is offset left so that it sits inside the arrow body.
                xTrigerLineStartPt.X = drawRect.Right;
                xTrigerLineStartPt.Y = drawRect.Bottom;
                xTrigerLineEndPt.X = drawRect.Right;
                xTrigerLineEndPt.Y = drawRect.Bottom + 46;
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
                // Inside the window, the x position scales (index + 1 - window start) by pixels
                // per sample. A 960-pixel rectangle showing 0..1600 gives 0.6, so index 499 lands
                // 300 pixels from the left.
                float xTickMul = (float)(drawRect.Width) / (float)(visibleMax - visibleMin);
                xTrigerLineStartPt.X = drawRect.Left + (int)((trigerPtIndex + 1 - visibleMin) * xTickMul);
                xTrigerLineStartPt.Y = drawRect.Top;
                xTrigerLineEndPt.X = xTrigerLineStartPt.X;
                // The line spans the full height and extends 24 pixels below it, where a
                // five-sided handle hangs with its tip on the line's end.
                xTrigerLineEndPt.Y = drawRect.Bottom + 24;

                xTrigerHandlePoints[0] = xTrigerLineEndPt;
                xTrigerHandlePoints[1].X = xTrigerHandlePoints[0].X - 8;
                xTrigerHandlePoints[1].Y = xTrigerHandlePoints[0].Y + 8;
                xTrigerHandlePoints[2].X = xTrigerHandlePoints[0].X - 8;
                xTrigerHandlePoints[2].Y = xTrigerHandlePoints[0].Y + 12;
                xTrigerHandlePoints[3].X = xTrigerHandlePoints[0].X + 8;
                xTrigerHandlePoints[3].Y = xTrigerHandlePoints[0].Y + 12;
                xTrigerHandlePoints[4].X = xTrigerHandlePoints[0].X + 8;
                xTrigerHandlePoints[4].Y = xTrigerHandlePoints[0].Y + 8;

                // The last vertex repeats the tip so the outline closes there.
                xTrigerHandlePoints[5] = xTrigerHandlePoints[0];

                xTrigerHandleNameRect.Location = xTrigerHandlePoints[1];
                xTrigerHandleNameRect.Width = 16;
                xTrigerHandleNameRect.Height = 16;
                xTrigerHandleNameRect.Offset(2, 4);

            }
            // Drawing objects are created on each call and disposed at the end.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Near;
            SolidBrush textSolidBrush = new SolidBrush(xTrigerLineColor);
            Font theFont = new Font(@"微软雅黑", 13, FontStyle.Bold, GraphicsUnit.Pixel);

            Pen drawLinePen = new Pen(xTrigerLineColor);
            drawLinePen.DashStyle = DashStyle.Dash;
            drawLinePen.Width = 1;
            g.DrawLine(drawLinePen, xTrigerLineStartPt, xTrigerLineEndPt);

            drawLinePen.DashStyle = DashStyle.Solid;
            drawLinePen.Width = 1;
            g.DrawPolygon(drawLinePen, xTrigerHandlePoints);
            g.DrawString("T", theFont, textSolidBrush, xTrigerHandleNameRect);


            stringFormat.Dispose();
            theFont.Dispose();
            textSolidBrush.Dispose();
            drawLinePen.Dispose();
        }
    }
}
