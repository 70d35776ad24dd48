/*
 * Manages the analysis overlays drawn on top of an oscilloscope plot: the trigger line, the free
 * data cursor, the X and Y cursor sets, and the single-sample data tip. Each setup call is passed
 * on to the overlays. Attach gives the coordinate grid to four overlays, and the data tip gets
 * none. LoadOscData gives the same data object to all five overlays, and DrawParameters_Update
 * gives each of them the background and plot rectangles. Draw paints nothing until both the data
 * and the grid have been supplied. After that, it draws each overlay only when that overlay's
 * enable flag on the data object is true.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using DriveOscilloscope.DataX;

namespace DriveOscilloscope.UI.PanesX
{
   public class CurveAnalyzeLayer : Layer
    {
        /// <summary>
        /// The grid is stored here as well, because Draw will not run without it, even though the
        /// data tip has no grid reference.
        /// </summary>
        public void Attach(CoorGridLayer coorGridLayer)
        {
            this.theCoorGridLayer = coorGridLayer;
            theCurveTrigerLine.Attach(this.theCoorGridLayer);
            theCurveCursor.Attach(this.theCoorGridLayer);
            theCurveXCursors.Attach(this.theCoorGridLayer);
            theCurveYCursors.Attach(this.theCoorGridLayer);
        }

        public void LoadOscData(DriveOscData oscData)
        {
            this.theOscData = oscData;
            theCurveDataTip.LoadOscData(oscData);
            theCurveTrigerLine.LoadOscData(oscData);
            theCurveCursor.LoadOscData(oscData);
            theCurveXCursors.LoadOscData(oscData);
            theCurveYCursors.LoadOscData(oscData);
        }

        /// <summary>
        /// Returns the layer's own instance, so setting its selection properties changes what the
        /// next Draw shows.
        /// </summary>
        public CurveDataTip GetCurveDataTip()
        {
            return this.theCurveDataTip;
        }

        /// <summary>
        /// CurveCursorData is a class, so callers receive the same object that CurveCursor.Draw
        /// reads. Setting its mouse location, sample index or draw point is how the cursor gets
        /// positioned.
        /// </summary>
        public CurveCursorData GetCurveCursorData() 
        {
                return this.theCurveCursor.GetCursorData();
        }

        public void CurveCursorDataUpdate()
        {
            this.theCurveCursor.CursorDataUpdate();

        }

        /// <summary>
        /// Both the X and Y cursor sets receive the same point, so each can test it against its own
        /// lines.
        /// </summary>
        public void SelectGraphObject(Point mouseLocation)
        {
            this.theCurveXCursors.SelectGraphObject(mouseLocation);
            this.theCurveYCursors.SelectGraphObject(mouseLocation);
        }

        /// <summary>
        /// CurveCursor.Clear sets the sample index back to -1, which hides the data cursor. The X/Y
        /// cursors and the data tip keep their state.
        /// </summary>
        public void Clear()
        {
            this.theCurveTrigerLine.Clear();
            this.theCurveCursor.Clear();
        }

        public void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {
            this.backRect = _backRect;
            this.drawRect = _drawRect;

            theCurveTrigerLine.DrawParameters_Update(_backRect, _drawRect);
            theCurveYCursors.DrawParameters_Update(_backRect, _drawRect);
            theCurveXCursors.DrawParameters_Update(_backRect, _drawRect);
            theCurveCursor.DrawParameters_Update(_backRect, _drawRect);
            theCurveDataTip.DrawParameters_Update(_backRect, _drawRect);
            
        }

        /// <summary>
        /// The overlays are drawn in a fixed order (trigger line, Y cursors, X cursors, data
        /// cursor, data tip). Later ones paint over earlier ones, so the data tip box ends up on
        /// top.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (this.theOscData == null)
            {
                return;
            }

            if (this.theCoorGridLayer == null)
            {
                return;
            }
            if (this.theOscData.EnableXTrigerLine == true)
            {
                this.theCurveTrigerLine.Draw(g);
            }

            if (this.theOscData.EnableYCursors == true)
            {
                this.theCurveYCursors.Draw(g);
            }

            if (this.theOscData.EnableXCursors == true)
            {
                this.theCurveXCursors.Draw(g);

            }

            if (this.theOscData.EnableDataCursor == true)
            {

                this.theCurveCursor.Draw(g);
            }

            if (this.theOscData.EnableDataTip == true)
            {
                this.theCurveDataTip.Draw(g);
            }

        }

        /// <summary>
        /// The overlays are created once and live as long as the layer. The Attach and LoadOscData
        /// calls configure these same instances.
        /// </summary>
        private CurveTrigerLine theCurveTrigerLine = new CurveTrigerLine();
        private CurveDataTip theCurveDataTip = new CurveDataTip();
        private CurveCursor theCurveCursor = new CurveCursor();
        private CurveXCursors theCurveXCursors = new CurveXCursors();
        private CurveYCursors theCurveYCursors = new CurveYCursors();

        private CoorGridLayer theCoorGridLayer;
        private DriveOscData theOscData;

        private Rectangle backRect;
        private Rectangle drawRect;
    }
}
