/*
 * Groups the analysis overlays drawn over the curves (trigger line, data tip, data cursor, X
 * cursors and Y cursors) and passes each setup call on to them. Attach gives the coordinate grid
 * to four of them, LoadOscData gives all five the same data object, and DrawParameters_Update
 * passes them the back and plot rectangles. Draw paints an overlay only while its Enable flag in
 * the loaded data is set, and paints nothing until both Attach and LoadOscData have supplied
 * non-null objects.
 */
using DriveOscilloscope.Data;
using System.Drawing;

namespace DriveOscilloscope.UI.Panes
{
    public class CurveAnalyzeLayer : Layer
    {
        /// <summary>
        /// Each overlay is created with this layer and never reassigned, so the forwarding methods
        /// below never meet a null overlay.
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

        /// <summary>
        /// The data tip gets no grid because it places itself from the point and mouse location set
        /// on it, not from grid coordinates.
        /// </summary>
        public void Attach(CoorGridLayer coorGridLayer)
        {
            this.theCoorGridLayer = coorGridLayer;
            this.theCurveTrigerLine.Attach(theCoorGridLayer);
            this.theCurveCursor.Attach(theCoorGridLayer);
            this.theCurveXCursors.Attach(theCoorGridLayer);
            this.theCurveYCursors.Attach(theCoorGridLayer);
        }

        public void LoadOscData(DriveOscData oscData)
        {
            this.theOscData = oscData;

            this.theCurveDataTip.LoadOscData(oscData);

            this.theCurveTrigerLine.LoadOscData(oscData);
            this.theCurveCursor.LoadOscData(oscData);

            this.theCurveXCursors.LoadOscData(oscData);
            this.theCurveYCursors.LoadOscData(oscData);
        }

        /// <summary>
        /// Returns the shared instance, so the index and point values a caller writes into it are
        /// what Draw later paints.
        /// </summary>
        public CurveDataTip GetCurveDataTip()
        {
            return this.theCurveDataTip;
        }

        public CurveCursorData GetCurveCursorData()
        {
            return this.theCurveCursor.GetCursorData();
        }

        public void CurveCursorDataUpdate()
        {
            this.theCurveCursor.CursorDataUpdate();
        }

        /// <summary>
        /// Both cursor sets receive the same point, and neither call stops the other from running.
        /// </summary>
        public void SelectGraphObject(Point mouseLocation)
        {
            this.theCurveXCursors.SelectGraphObject(mouseLocation);
            this.theCurveYCursors.SelectGraphObject(mouseLocation);
        }

        /// <summary>
        /// Only the trigger line and the data cursor are reset; the X and Y cursors and the data
        /// tip keep their state.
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

            this.theCurveTrigerLine.DrawParameters_Update(_backRect, _drawRect);
            this.theCurveYCursors.DrawParameters_Update(_backRect, _drawRect);
            this.theCurveXCursors.DrawParameters_Update(_backRect, _drawRect);
            this.theCurveCursor.DrawParameters_Update(_backRect, _drawRect);
            this.theCurveDataTip.DrawParameters_Update(_backRect, _drawRect);
        }
        /// <summary>
        /// Call order sets stacking: later overlays paint over earlier ones, so the data tip ends
        /// up above the cursors and the trigger line.
        /// </summary>
        public void Draw(Graphics g)
        {
            if(this.theOscData == null)
            {
                return;
            }
            if(this.theCoorGridLayer == null)
            {
                return;
            }
            if(theOscData.EnableXTrigerLine)
            {
                theCurveTrigerLine.Draw(g);
            }

            if(theOscData.EnableYCursors)
            {
                theCurveYCursors.Draw(g);
            }

            if(theOscData.EnableXCursors)
            {
                theCurveXCursors.Draw(g);
            }

            if(theOscData.EnableDataCursor)
            {
                theCurveCursor.Draw(g);
            }

            if(theOscData.EnableDataTip)
            {
                theCurveDataTip.Draw(g);
            }
        }

    }
}
