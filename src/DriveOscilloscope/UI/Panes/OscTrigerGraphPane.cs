/*
 * Draws an oscilloscope-style graph by handing all layout, hit-testing and drawing to an
 * OscTrigerGraphView, and turns mouse, wheel and key input into view calls followed by a repaint.
 * Loading data, resetting or clearing curves, layout updates and Paint all take one shared lock,
 * while the mouse and key handlers call the view without it. What a mouse move does depends on
 * which buttons are held and on selection flags in the loaded DriveOscData: a left drag pans the
 * curves, moves a cursor or moves a curve, and hovering updates a data cursor or a data tip. A
 * right click builds a context menu whose items only raise public events, and the view's Y offset
 * and scale events are raised again with this control as sender.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using DriveOscilloscope.Data;
using DriveOscilloscope.Language;

namespace DriveOscilloscope.UI.Panes
{
    public partial class OscTrigerGraphPane : UserControl
    {
        /// <summary>
        /// Data passed to LoadOscData; null until then, and MouseMove, MouseUp and the context menu
        /// return early while it is null.
        /// </summary>
        private DriveOscData theOscData;
        /// <summary>
        /// Set by MouseDown and cleared together with the right-button flag on MouseUp; the wheel
        /// is ignored while either flag is set.
        /// </summary>
        private bool theLeftMouseDown = false;
        private bool theRightMouseDown = false;
        /// <summary>
        /// Point where the current press began; a curve drag is measured from here on every move,
        /// not step by step.
        /// </summary>
        private Point theMouseDownPosition = new Point();
        /// <summary>
        /// Last point handled during a pan or cursor drag; it is advanced after each step so
        /// offsets are incremental.
        /// </summary>
        private Point theMouseMoveStartPosition = new Point();
        /// <summary>
        /// Counts left-drag moves while the curve layer is selected, so only every (tick width /
        /// 3)th move pans the range.
        /// </summary>
        private int xMoveCounter = 0;
        /// <summary>
        /// One menu is reused; its items are rebuilt on each right click.
        /// </summary>
        private ContextMenuStrip theContextMenuStrip = new ContextMenuStrip();
        /// <summary>
        /// Shared by the public load/reset/clear calls, layout updates and Paint so they do not
        /// overlap one another.
        /// </summary>
        private object theLockObj = new object();
        /// <summary>
        /// Does all the drawing and geometry; this control only forwards input and requests
        /// repaints.
        /// </summary>
        private OscTrigerGraphView theView = new OscTrigerGraphView();
        /// <summary>
        /// Client rectangle shrunk by one pixel in each direction, as last given to the view's
        /// layout update.
        /// </summary>
        private Rectangle backRect = new Rectangle();

        /// <summary>
        /// The designer runs first and wires SizeChanged and Paint; Initialize then sets paint
        /// styles and wires the remaining handlers.
        /// </summary>
        public OscTrigerGraphPane()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// The reference is stored outside the lock, and the view gets it under the lock so loading
        /// cannot run during a Draw. No repaint is requested; callers use Redraw for that.
        /// </summary>
        public void LoadOscData(DriveOscData oscData)
        {
            theOscData = oscData;
            lock (theLockObj)
            {
                if (theView != null)
                {
                    theView.LoadOscData(oscData);
                }
            }
        }

        /// <summary>
        /// Runs under the lock and does not repaint by itself.
        /// </summary>
        public void XResetRange()
        {
            lock (theLockObj)
            {
                if (theView != null)
                {
                    theView.XResetRange();
                }
            }
        }

        /// <summary>
        /// Unlike the other forwarding methods, this one does not take the lock.
        /// </summary>
        public void AttachedChannelsChanged_YCursorsDataUpdate()
        {
            if (theView != null)
            {
                theView.AttachedChannelsChanged_YCursorsDataUpdate();
            }
        }

        /// <summary>
        /// Runs under the lock; the caller must call Redraw to show the result.
        /// </summary>
        public void ResetAllCurves()
        {
            lock (theLockObj)
            {
                if (theView != null)
                {
                    theView.ResetAllCurves();
                }
            }
        }

        public void ClearAllCurves()
        {
            lock (theLockObj)
            {
                if (theView != null)
                {
                    theView.ClearAllCurves();
                }
            }
        }

        /// <summary>
        /// Layout is recomputed from the current client size before Invalidate, which only queues a
        /// Paint, so the next Paint uses fresh parameters.
        /// </summary>
        public void Redraw()
        {
            DrawParameters_Update();
            this.Invalidate();
        }

        private void Initialize()
        {
            // The control paints itself into a back buffer during WM_PAINT only, which avoids
            // flicker; ResizeRedraw repaints the whole control on every resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                            ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            
            LoadGraphEvent();
        }

        /// <summary>
        /// Must run only once, because each call would subscribe every handler again and double
        /// each action.
        /// </summary>
        private void LoadGraphEvent()
        {
            // Mouse event
            this.MouseEnter += new EventHandler(OscTrigerGraphPane_MouseEnter);
            this.MouseWheel += new MouseEventHandler(OscTrigerGraphPane_MouseWheel);
            this.MouseDown += new MouseEventHandler(OscTrigerGraphPane_MouseDown);
            this.MouseMove += new MouseEventHandler(OscTrigerGraphPane_MouseMove);
            this.MouseUp += new MouseEventHandler(OscTrigerGraphPane_MouseUp);
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(OscTrigerGraphPane_PreviewKeyDown);
            this.KeyDown += new KeyEventHandler(OscTrigerGraphPane_KeyDown);
            this.MouseClick += new MouseEventHandler(OscTrigerGraphPane_MouseClick);
            this.theView.CurveYOffsetChanged += new EventHandler<GraphEventArgs>(TheView_CurveYOffsetChanged);
            this.theView.CurveYScaleChanged += new EventHandler<GraphEventArgs>(TheView_CurveYScaleChanged);
        }

        /// <summary>
        /// Taking focus on entry lets wheel and arrow-key input reach this control without a click
        /// first.
        /// </summary>
        private void OscTrigerGraphPane_MouseEnter(object sender, EventArgs e)
        {
            if (!this.Focused)
            {
                this.Focus();
            }
        }

        /// <summary>
        /// Only the sign of Delta is used, so a fast 240 notch zooms one step just as 120 does, and
        /// a Delta of 0 does nothing. Over the grid the X range zooms around the pointer; over the
        /// left axis the focused curve's Y scale changes.
        /// </summary>
        private void OscTrigerGraphPane_MouseWheel(object sender, MouseEventArgs e)
        {
            // Zooming is blocked while any button is held, so the visible range cannot change in
            // the middle of a drag.
            if (theLeftMouseDown == true || theRightMouseDown == true)
            {
                return;
            }

            if (theView.PointIsInGridRect(e.Location) == true)
            {
                if (e.Delta > 0)
                {
                    this.theView.XZoomVisibleRange(e.Location, 1);
                    Redraw();
                }
                else if (e.Delta < 0)
                {
                    this.theView.XZoomVisibleRange(e.Location, -1);
                    Redraw();
                }
            }
            else if (theView.PointIsInLeftAxisRect(e.Location) == true)
            {
                if (e.Delta > 0)
                {

                    this.theView.ZoomFocusedCurveYScale(e.Location, 1);
                    Redraw();
                }
                else if (e.Delta < 0)
                {
                    this.theView.ZoomFocusedCurveYScale(e.Location, -1);
                    Redraw();
                }
            }
        }

        /// <summary>
        /// A left press records both start points, shows the hand cursor and selects what is under
        /// the pointer. A right press records the points only; the menu opens on MouseClick.
        /// </summary>
        private void OscTrigerGraphPane_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                theLeftMouseDown = true;
                theMouseDownPosition.X = e.Location.X;
                theMouseDownPosition.Y = e.Location.Y;
                theMouseMoveStartPosition.X = e.Location.X;
                theMouseMoveStartPosition.Y = e.Location.Y;
                this.Cursor = Cursors.Hand;

                SelectGraphObject(e.Location);
            }
            else if (e.Button == MouseButtons.Right)
            {
                theRightMouseDown = true;
                theMouseDownPosition = e.Location;
                theMouseMoveStartPosition = e.Location;
            }
        }

        /// <summary>
        /// Selection is decided inside the view; the pane always repaints afterwards so the new
        /// highlight is shown.
        /// </summary>
        private void SelectGraphObject(Point mouseLocation)
        {
            if (theView != null)
            {
                theView.SelectGraphObject(mouseLocation);
                Redraw();
            }
        }

        /// <summary>
        /// With only the left button held, the first matching case wins: curve layer selected pans
        /// the range, any X1/X2/Y1/Y2 cursor selected moves that cursor, otherwise the selected
        /// curve moves. With no button held, the hover shows either the data cursor or the data
        /// tip, depending on EnableDataCursor.
        /// </summary>
        private void OscTrigerGraphPane_MouseMove(object sender, MouseEventArgs e)
        {
            if (theOscData == null)
            {
                return;
            }

            if (theLeftMouseDown == true && theRightMouseDown == false)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (theOscData.CurveLayerSelected == true)
                    {
                        // The offset is taken from the previous move, and the start point advances
                        // even when XMoveCurves skips this event, so only the move that passes the
                        // counter shifts the range.
                        XMoveCurves(e.Location.X - theMouseMoveStartPosition.X);
                        theMouseMoveStartPosition.X = e.Location.X;
                        theMouseMoveStartPosition.Y = e.Location.Y;
                    }
                    else if (theOscData.X1CursorSelected == true || theOscData.X2CursorSelected == true || theOscData.Y1CursorSelected == true
                        || theOscData.Y2CursorSelected == true)
                    {
                        // The view gets both the previous point and the current one, then the
                        // start point advances so the next move is relative to this one.
                        MouseMoveSelectedXYCursor(theMouseMoveStartPosition, e.Location);
                        theMouseMoveStartPosition.X = e.Location.X;
                        theMouseMoveStartPosition.Y = e.Location.Y;
                    }
                    else
                    {
                        // Measured from the press point, which stays fixed for the whole drag, so
                        // the curve follows the total drag distance.
                        MouseMoveSelectedCurve(theMouseDownPosition, e.Location);
                    }
                }
            }
            else if (theLeftMouseDown == false && theRightMouseDown == false)
            {
                if (theOscData.EnableDataCursor == true)
                {
                    if (theView.PointIsInGridRect(e.Location) == true)
                    {
                        ShowCurveCursor(e.Location);
                    }
                    else
                    {
                        // Clearing repaints only when the view reports that it removed something,
                        // so moves outside the grid do not repaint every time.
                        ClearCurveCursor();
                    }
                }
                else
                {
                    if (theView.PointIsInGridRect(e.Location) == true)
                    {
                        ShowCurveDataTip(e.Location);
                    }
                    else
                    {
                        ClearCurveDataTip();
                    }
                }

                // Focus follows the pointer, but a repaint happens only when the focused channel
                // changes; the flag is then reset so the same change does not repaint again.
                theView.GraphFocusUpdate(e.Location);
                DriveOscChannelsSetup chSetup = this.theOscData.OscSetup_Data.ChannelsSetup;
                if (chSetup.FocusedChIdxChanged == true)
                {
                    Redraw();
                    chSetup.FocusedChIdxChanged = false;
                }
            }
        }

        /// <summary>
        /// Throttles panning by tick width: with a tick width of 30 the limit is 10, so moves 1 to
        /// 9 return early and the 10th resets the counter and pans. With a width below 6 the limit
        /// is at most 1, so every move pans.
        /// </summary>
        private void XMoveCurves(int offset)
        {
            if (theView != null)
            {
                int xTickWidth = theView.GetXTickDraw();
                this.xMoveCounter++;
                if (this.xMoveCounter < (xTickWidth / 3))
                {
                    return;
                }
                this.xMoveCounter = 0;
                theView.XMoveVisibleRange(offset);

                Redraw();
            }
        }

        /// <summary>
        /// Always repaints, because the tip follows the pointer on every hover move.
        /// </summary>
        private void ShowCurveDataTip(Point mouseLocation)
        {
            if (theView != null)
            {
                theView.CurveDataTipUpdate(mouseLocation);
                Redraw();
            }
        }

        /// <summary>
        /// Repaints only when the view says a tip was actually cleared.
        /// </summary>
        private void ClearCurveDataTip()
        {
            if (theView != null)
            {
                bool result = theView.ClearCurveDataTip();
                if (result == true)
                {
                    Redraw();
                }
            }
        }

        /// <summary>
        /// Like the data tip, the cursor readout is updated and repainted on every hover move
        /// inside the grid.
        /// </summary>
        private void ShowCurveCursor(Point mouseLocation)
        {
            if (theView != null)
            {
                theView.CurveCursorDataUpdate(mouseLocation);
                Redraw();
            }
        }

        private void ClearCurveCursor()
        {
            if (theView != null)
            {
                bool result = theView.ClearCurveCursorData();
                if (result == true)
                {
                    Redraw();
                }
            }
        }

        /// <summary>
        /// Raised again from the view's event with this pane as sender, so owners do not need to
        /// know about the view.
        /// </summary>
        public event EventHandler<GraphEventArgs> CurveYOffsetChanged;

        public event EventHandler<GraphEventArgs> CurveYScaleChanged;

        /// <summary>
        /// Both points go to the view so it can apply the step between them to whichever cursor is
        /// selected.
        /// </summary>
        private void MouseMoveSelectedXYCursor(Point moveStartLocation, Point mouseLocation)
        {
            if (theView != null)
            {
                theView.MouseMoveSelectedXYCursor(moveStartLocation, mouseLocation);
                Redraw();
            }
        }

        private void MouseMoveSelectedCurve(Point moueseDownLocation, Point mouseLocation)
        {
            if (theView != null)
            {
                theView.MouseMoveSelectedCurve(moueseDownLocation, mouseLocation);
                Redraw();
            }
        }

        /// <summary>
        /// Nudges the selected object by one unit for the Left and Right arrow keys; the view
        /// decides what a unit means.
        /// </summary>
        private void XMoveSelectedGraphObject(int xOffset)
        {
            if (theView != null)
            {
                theView.XMoveSelectedGraphObject(xOffset);
                Redraw();
            }
        }

        /// <summary>
        /// Up passes +1 and Down passes -1; the view maps this sign onto screen direction.
        /// </summary>
        private void YMoveSelectedGraphObject(int yOffset)
        {
            if (theView != null)
            {
                theView.YMoveSelectedGraphObject(yOffset);
                Redraw();
            }
        }

        /// <summary>
        /// Releasing either button clears both drag flags and restores the default cursor, which
        /// ends any drag.
        /// </summary>
        private void OscTrigerGraphPane_MouseUp(object sender, MouseEventArgs e)
        {
            if (theOscData == null)
            {
                return;
            }

            this.theLeftMouseDown = false;
            this.theRightMouseDown = false;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Arrow keys are normally taken by focus navigation; marking them as input keys makes them
        /// reach KeyDown.
        /// </summary>
        private void OscTrigerGraphPane_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
            }
        }

        /// <summary>
        /// Each key press moves the selected object by one step and repaints through the helper
        /// methods.
        /// </summary>
        private void OscTrigerGraphPane_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                    XMoveSelectedGraphObject(-1);
                    break;
                case Keys.Right:
                    XMoveSelectedGraphObject(1);
                    break;
                case Keys.Up:
                    YMoveSelectedGraphObject(1);
                    break;
                case Keys.Down:
                    YMoveSelectedGraphObject(-1);
                    break;
            }
        }

        /// <summary>
        /// The menu opens on a complete right click, not on the press itself.
        /// </summary>
        private void OscTrigerGraphPane_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowOscContextMenu(e.Location);
            }
        }

        /// <summary>
        /// The menu events only report the choice; the pane changes no data itself. Check marks are
        /// read from DriveOscData each time the menu opens, so they show a change only if a handler
        /// updates that data.
        /// </summary>
        public event EventHandler EnableTrigerLine;

        public event EventHandler DisableTrigerLine;

        public event EventHandler EnableCurveCursor;

        public event EventHandler DisableCurveCursor;

        public event EventHandler EnableXCursors;

        public event EventHandler DisableXCursors;

        public event EventHandler EnableXCursorsLock;

        public event EventHandler DisableXCursorsLock;

        public event EventHandler EnableYCursors;

        public event EventHandler DisableYCursors;

        public event EventHandler EnableYCursorsLock;

        public event EventHandler DisableYCursorsLock;

        public event EventHandler EnableXUnitMs;

        public event EventHandler EnableXUnitControlCycle;

        /// <summary>
        /// Looks up the localized menu text by its resource key through LanguageManager.
        /// </summary>
        private string GetUiText(string name)
        {
            string str = LanguageManager.GetString(name);
            return str;
        }

        /// <summary>
        /// Items are cleared first so repeated right clicks do not add more items. Each Show/Hide
        /// or Lock/Unlock pair checks opposite states of one flag, so exactly one item of a pair is
        /// checked.
        /// </summary>
        private void ShowOscContextMenu(Point mouseLocation)
        {
            if (theOscData == null)
            {
                return;
            }

            this.theContextMenuStrip.Items.Clear();
            
            ToolStripMenuItem toolMenu1 = new ToolStripMenuItem();
            toolMenu1.Text = GetUiText("OSC_ShowTrigerLine");
            toolMenu1.Checked = theOscData.EnableXTrigerLine;
            toolMenu1.Click += new EventHandler(this.ToolStripMenuItem_ShowTrgerLine_Click);
            this.theContextMenuStrip.Items.Add(toolMenu1); 
            ToolStripMenuItem toolMenu2 = new ToolStripMenuItem();
            toolMenu2.Text = GetUiText("OSC_HideTrigerLine");
            toolMenu2.Checked = !theOscData.EnableXTrigerLine;
            toolMenu2.Click += new EventHandler(this.ToolStripMenuItem_HideTrigerLine_Click);
            this.theContextMenuStrip.Items.Add(toolMenu2);

            ToolStripSeparator toolLine1 = new ToolStripSeparator();
            this.theContextMenuStrip.Items.Add(toolLine1);

            ToolStripMenuItem toolMenu3 = new ToolStripMenuItem();
            toolMenu3.Text = GetUiText("OSC_ShowDataCursor");
            toolMenu3.Checked = theOscData.EnableDataCursor;
            toolMenu3.Click += new EventHandler(this.ToolStripMenuItem_ShowDataCursor_Click);
            this.theContextMenuStrip.Items.Add(toolMenu3); 
            ToolStripMenuItem toolMenu4 = new ToolStripMenuItem();
            toolMenu4.Text = GetUiText("OSC_HideDataCursor");
            toolMenu4.Checked = !theOscData.EnableDataCursor;
            toolMenu4.Click += new EventHandler(this.ToolStripMenuItem_HideDataCursor_Click);
            this.theContextMenuStrip.Items.Add(toolMenu4);

            toolLine1 = new ToolStripSeparator();
            this.theContextMenuStrip.Items.Add(toolLine1);

            ToolStripMenuItem toolMenu5 = new ToolStripMenuItem();
            toolMenu5.Text = GetUiText("OSC_ShowX1X2Cursors");
            toolMenu5.Checked = theOscData.EnableXCursors;
            toolMenu5.Click += new EventHandler(this.ToolStripMenuItem_ShowXCursors_Click);
            this.theContextMenuStrip.Items.Add(toolMenu5); 
            ToolStripMenuItem toolMenu6 = new ToolStripMenuItem();
            toolMenu6.Text = GetUiText("OSC_HideX1X2Cursors");
            toolMenu6.Checked = !theOscData.EnableXCursors;
            toolMenu6.Click += new EventHandler(this.ToolStripMenuItem_HideXCursors_Click);
            this.theContextMenuStrip.Items.Add(toolMenu6);
            ToolStripMenuItem toolMenu7 = new ToolStripMenuItem();
            toolMenu7.Text = GetUiText("OSC_LockX1X2Cursors");
            toolMenu7.Checked = theOscData.EnableXCursorsLock;
            toolMenu7.Click += new EventHandler(this.ToolStripMenuItem_LockXCursors_Click); 
            this.theContextMenuStrip.Items.Add(toolMenu7);

            ToolStripMenuItem toolMenu8 = new ToolStripMenuItem();
            toolMenu8.Text = GetUiText("OSC_UnlockX1X2Cursors");
            toolMenu8.Checked = !theOscData.EnableXCursorsLock;
            toolMenu8.Click += new EventHandler(this.ToolStripMenuItem_UnlockXCursors_Click);
            this.theContextMenuStrip.Items.Add(toolMenu8);

            toolLine1 = new ToolStripSeparator();
            this.theContextMenuStrip.Items.Add(toolLine1);

            ToolStripMenuItem toolMenu9 = new ToolStripMenuItem();
            toolMenu9.Text = GetUiText("OSC_ShowY1Y2Cursors");
            toolMenu9.Checked = theOscData.EnableYCursors;
            toolMenu9.Click += new EventHandler(this.ToolStripMenuItem_ShowYCursors_Click);
            this.theContextMenuStrip.Items.Add(toolMenu9); 
            ToolStripMenuItem toolMenu10 = new ToolStripMenuItem();
            toolMenu10.Text = GetUiText("OSC_HideY1Y2Cursors");
            toolMenu10.Checked = !theOscData.EnableYCursors; 
            toolMenu10.Click += new EventHandler(this.ToolStripMenuItem_HideYCursors_Click);
            this.theContextMenuStrip.Items.Add(toolMenu10);
            ToolStripMenuItem toolMenu11 = new ToolStripMenuItem();
            toolMenu11.Text = GetUiText("OSC_LockY1Y2Cursors");
            toolMenu11.Checked = theOscData.EnableYCursorsLock;
            toolMenu11.Click += new EventHandler(this.ToolStripMenuItem_LockYCursors_Click);
            this.theContextMenuStrip.Items.Add(toolMenu11);

            ToolStripMenuItem toolMenu12 = new ToolStripMenuItem();
            toolMenu12.Text = GetUiText("OSC_UnlockY1Y2Cursors");
            toolMenu12.Checked = !theOscData.EnableYCursorsLock;
            toolMenu12.Click += new EventHandler(this.ToolStripMenuItem_UnlockYCursors_Click);
            this.theContextMenuStrip.Items.Add(toolMenu12);

            toolLine1 = new ToolStripSeparator();
            this.theContextMenuStrip.Items.Add(toolLine1);

            ToolStripMenuItem toolMenu13 = new ToolStripMenuItem();
            toolMenu13.Text = GetUiText("OSC_XUnit_ms");
            // SampleTimeViewMode 1 checks the ms item and 0 checks the control-cycle item; any
            // other value leaves both unchecked.
            toolMenu13.Checked = theOscData.OscSetup_Data.SampleSetup.SampleTimeViewMode == 1 ? true : false;
            toolMenu13.Click += new EventHandler(this.ToolStripMenuItem_XUnit_ms_Click);
            this.theContextMenuStrip.Items.Add(toolMenu13);

            ToolStripMenuItem toolMenu14 = new ToolStripMenuItem();
            toolMenu14.Text = GetUiText("OSC_XUnit_ControlCycle");
            toolMenu14.Checked = theOscData.OscSetup_Data.SampleSetup.SampleTimeViewMode == 0 ? true : false;
            toolMenu14.Click += new EventHandler(this.ToolStripMenuItem_XUnit_ControlCycle_Click);
            this.theContextMenuStrip.Items.Add(toolMenu14);

            // ContextMenuStrip.Show takes screen coordinates, so the client-relative click point
            // is converted first.
            Point screenPt = this.PointToScreen(mouseLocation);

            this.theContextMenuStrip.Show(screenPt);
        }

        /// <summary>
        /// The menu item, not the pane, is passed on as sender; nothing is raised if no handler is
        /// attached.
        /// </summary>
        private void ToolStripMenuItem_ShowTrgerLine_Click(Object sender, EventArgs e)
        {
            if (EnableTrigerLine != null)
            {
                EnableTrigerLine(sender, e);
            }
        }

        private void ToolStripMenuItem_HideTrigerLine_Click(Object sender, EventArgs e)
        {
            if (DisableTrigerLine != null)
            {
                DisableTrigerLine(sender, e);
            }
        }

        private void ToolStripMenuItem_ShowDataCursor_Click(Object sender, EventArgs e)
        {
            if (EnableCurveCursor != null)
            {
                EnableCurveCursor(sender, e);
            }
        }

        private void ToolStripMenuItem_HideDataCursor_Click(Object sender, EventArgs e)
        {
            if (DisableCurveCursor != null)
            {
                DisableCurveCursor(sender, e);
            }
        }

        private void ToolStripMenuItem_ShowXCursors_Click(Object sender, EventArgs e)
        {
            if (EnableXCursors != null)
            {
                EnableXCursors(sender, e);
            }
        }

        private void ToolStripMenuItem_HideXCursors_Click(Object sender, EventArgs e)
        {
            if (DisableXCursors != null)
            {
                DisableXCursors(sender, e);
            }
        }

        private void ToolStripMenuItem_LockXCursors_Click(Object sender, EventArgs e)
        {
            if (EnableXCursorsLock != null)
            {
                EnableXCursorsLock(sender, e);
            }
        }

        private void ToolStripMenuItem_UnlockXCursors_Click(Object sender, EventArgs e)
        {
            if (DisableXCursorsLock != null)
            {
                DisableXCursorsLock(sender, e);
            }
        }

        private void ToolStripMenuItem_ShowYCursors_Click(Object sender, EventArgs e)
        {
            if (EnableYCursors != null)
            {
                EnableYCursors(sender, e);
            }
        }

        private void ToolStripMenuItem_HideYCursors_Click(Object sender, EventArgs e)
        {
            if (DisableYCursors != null)
            {
                DisableYCursors(sender, e);
            }
        }

        private void ToolStripMenuItem_LockYCursors_Click(Object sender, EventArgs e)
        {
            if (EnableYCursorsLock != null)
            {
                EnableYCursorsLock(sender, e);
            }
        }

        private void ToolStripMenuItem_UnlockYCursors_Click(Object sender, EventArgs e)
        {
            if (DisableYCursorsLock != null)
            {
                DisableYCursorsLock(sender, e);
            }
        }

        private void ToolStripMenuItem_XUnit_ms_Click(Object sender, EventArgs e)
        {
            if (EnableXUnitMs != null)
            {
                EnableXUnitMs(sender, e);
            }
        }

        private void ToolStripMenuItem_XUnit_ControlCycle_Click(Object sender, EventArgs e)
        {
            if (EnableXUnitControlCycle != null)
            {
                EnableXUnitControlCycle(sender, e);
            }
        }

        /// <summary>
        /// The view's event arguments are passed on unchanged, but the sender becomes this pane.
        /// </summary>
        private void TheView_CurveYOffsetChanged(Object sender, GraphEventArgs e)
        {
            if (CurveYOffsetChanged != null)
            {
                CurveYOffsetChanged(this, e);
            }
        }

        private void TheView_CurveYScaleChanged(Object sender, GraphEventArgs e)
        {
            if (CurveYScaleChanged != null)
            {
                CurveYScaleChanged(this, e);
            }
        }

        /// <summary>
        /// Only the layout is recomputed here; ResizeRedraw already causes the repaint.
        /// </summary>
        private void OscTrigerGraphPane_SizeChanged(object sender, EventArgs e)
        {
            DrawParameters_Update();
        }

        /// <summary>
        /// The size shrinks by one because GDI+ DrawRectangle covers one pixel more than its width
        /// and height: an 853x490 client gives 852x489, which keeps the right and bottom edges
        /// visible.
        /// </summary>
        private void DrawParameters_Update()
        {
            lock (theLockObj)
            {
                if (theView != null)
                {
                    backRect = this.ClientRectangle;
                    backRect.Width = backRect.Width - 1;
                    backRect.Height = backRect.Height - 1;
                    theView.DrawParameters_Update(backRect);
                }
            }
        }

        /// <summary>
        /// Drawing holds the lock so it cannot overlap a load, reset or layout update. HighSpeed
        /// smoothing turns off antialiasing to keep frequent repaints fast.
        /// </summary>
        private void OscTrigerGraphPane_Paint(object sender, PaintEventArgs e)
        {
            lock (theLockObj)
            {
                if (theView != null)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                    theView.Draw(e.Graphics);
                }
            }
        }
    }
}
