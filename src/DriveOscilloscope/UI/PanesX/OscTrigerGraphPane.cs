namespace DriveOscilloscope.UI.PanesX
{
  using DriveOscilloscope.DataX;
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Text;
  using System.Windows.Forms;

  /// <summary>
  /// Pane that shows the triggered oscilloscope curves.
  /// </summary>
  public class OscTrigerGraphPane : UserControl
  {
    /// <summary>
    /// The theContextMenuStrip
    /// </summary>
    private ContextMenuStrip theContextMenuStrip = new ContextMenuStrip();

    /// <summary>
    /// The theOscData
    /// </summary>
    private DriveOscData theOscData = null;

    /// <summary>
    /// The theLockObj
    /// </summary>
    private object theLockObj = new object();

    /// <summary>
    /// The theView
    /// </summary>
    private OscTrigerGraphView theView = new OscTrigerGraphView();

    /// <summary>
    /// The theLeftMouseDown
    /// </summary>
    private bool theLeftMouseDown = false;

    /// <summary>
    /// The theRightMouseDown
    /// </summary>
    private bool theRightMouseDown = false;

    /// <summary>
    /// The theMouseDownPosition
    /// </summary>
    private Point theMouseDownPosition;

    /// <summary>
    /// The theMouseMoveStartPosition
    /// </summary>
    private Point theMouseMoveStartPosition;

    /// <summary>
    /// The xMoveCounter
    /// </summary>
    private int xMoveCounter = 0;

    /// <summary>
    /// The backRect
    /// </summary>
    private Rectangle backRect;

    /// <summary>
    /// The components
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Initializes a new instance of the <see cref="OscTrigerGraphPane"/> class.
    /// </summary>
    public OscTrigerGraphPane()
    {
      // The designer setup runs first. It hooks SizeChanged and Paint before SetStyle and the
      // input handlers are added.
      this.InitializeComponent();
      this.Initialize();
    }

    /// <summary>
    /// Initializes this instance.
    /// </summary>
    private void Initialize()
    {
      // Double buffering, with all painting done in WM_PAINT, removes the separate background
      // erase and so limits flicker on the frequent redraws. ResizeRedraw repaints on every
      // resize.
      this.SetStyle(ControlStyles.UserPaint
          | ControlStyles.ResizeRedraw
          | ControlStyles.AllPaintingInWmPaint
          | ControlStyles.OptimizedDoubleBuffer, true);

      this.LoadGraphEvent();
    }

    /// <summary>
    /// Loads the graph event.
    /// </summary>
    private void LoadGraphEvent()
    {
      this.MouseEnter += new EventHandler(this.OscTrigerGraphPane_MouseEnter);
      this.MouseWheel += new MouseEventHandler(this.OscTrigerGraphPane_MouseWheel);
      this.MouseDown += new MouseEventHandler(this.OscTrigerGraphPane_MouseDown);
      this.MouseMove += new MouseEventHandler(this.OscTrigerGraphPane_MouseMove);
      this.MouseUp += new MouseEventHandler(this.OscTrigerGraphPane_MouseUp);
      this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.OscTrigerGraphPane_PreviewKeyDown);
      this.KeyDown += new KeyEventHandler(this.OscTrigerGraphPane_KeyDown);
      this.MouseClick += new MouseEventHandler(this.OscTrigerGraphPane_MouseClick);

      // Y offset and scale changes made in the view are passed out through this pane's own events.
      this.theView.CurveYOffsetChanged += new EventHandler<GraphEventArgs>(this.TheView_CurveYOffsetChanged);
      this.theView.CurveYScaleChanged += new EventHandler<GraphEventArgs>(this.TheView_CurveYScaleChanged);
    }

    /// <summary>
    /// Loads the osc data.
    /// </summary>
    /// <param name="oscData">The oscData.</param>
    public void LoadOscData(DriveOscData oscData)
    {
      this.theOscData = oscData;

      // The data reference is stored outside the lock. Only the call into the view is serialised
      // with painting.
      lock (this.theLockObj)
      {
        if (this.theView != null)
        {
          this.theView.LoadOscData(oscData);
        }
      }
    }

    /// <summary>
    /// Resets the X range.
    /// </summary>
    public void XResetRange()
    {
      lock (this.theLockObj)
      {
        if (this.theView != null)
        {
          this.theView.XResetRange();
        }
      }
    }

    /// <summary>
    /// Updates the Y cursors data after the attached channels changed.
    /// </summary>
    public void AttachedChannelsChanged_YCursorsDataUpdate()
    {
      // This call, unlike its neighbours, does not take the lock.
      if (this.theView != null)
      {
        this.theView.AttachedChannelsChanged_YCursorsDataUpdate();
      }
    }

    /// <summary>
    /// Resets all curves.
    /// </summary>
    public void ResetAllCurves()
    {
      lock (this.theLockObj)
      {
        if (this.theView != null)
        {
          this.theView.ResetAllCurves();
        }
      }
    }

    /// <summary>
    /// Clears all curves.
    /// </summary>
    public void ClearAllCurves()
    {
      lock (this.theLockObj)
      {
        if (this.theView != null)
        {
          this.theView.ClearAllCurves();
        }
      }
    }

    /// <summary>
    /// Updates the drawing parameters and repaints the pane.
    /// </summary>
    public void Redraw()
    {
      // Draw parameters are recomputed under the lock before invalidating, so the next Paint uses
      // a layout that matches the current size and state.
      this.DrawParameters_Update();
      this.Invalidate();
    }

    /// <summary>
    /// Oscs the triger graph pane_ mouse enter.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void OscTrigerGraphPane_MouseEnter(object sender, EventArgs e)
    {
      // WinForms sends wheel and key input to the focused control. Taking focus on enter lets the
      // wheel and arrow keys work without a click first.
      if (!this.Focused)
      {
        this.Focus();
      }
    }

    /// <summary>
    /// Oscs the triger graph pane_ mouse wheel.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
    private void OscTrigerGraphPane_MouseWheel(object sender, MouseEventArgs e)
    {
      // The wheel is ignored while either button is held, so zoom never changes the range under an
      // active drag.
      if (!this.theLeftMouseDown && !this.theRightMouseDown)
      {
        // The grid check comes first. Only when the point is outside the grid does the left axis
        // strip take the wheel, for the focused curve's Y scale.
        if (this.theView.PointIsInGridRect(e.Location))
        {
          // A zero delta falls through both branches and nothing is redrawn.
          if (e.Delta > 0)
          {
            this.theView.XZoomVisibleRange(e.Location, 1);

            this.Redraw();
          }
          else if (e.Delta < 0)
          {
            this.theView.XZoomVisibleRange(e.Location, -1);

            this.Redraw();
          }
        }
        else if (this.theView.PointIsInLeftAxisRect(e.Location))
        {
          if (e.Delta > 0)
          {
            this.theView.ZoomFocusedCurveYScale(e.Location, 1);

            this.Redraw();
          }
          else if (e.Delta < 0)
          {
            this.theView.ZoomFocusedCurveYScale(e.Location, -1);

            this.Redraw();
          }
        }
      }
    }

    /// <summary>
    /// Oscs the triger graph pane_ mouse down.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
    private void OscTrigerGraphPane_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        this.theLeftMouseDown = true;

        this.theMouseDownPosition = e.Location;
        this.theMouseMoveStartPosition = e.Location;

        this.Cursor = Cursors.Hand;

        // Selection runs on press, before any move event. MouseMove then routes the drag by the
        // selection flags it reads from the data.
        this.SelectGraphObject(e.Location);
      }
      else if (e.Button == MouseButtons.Right)
      {
        // A right press only records positions and selects nothing. The menu itself opens from
        // MouseClick.
        this.theRightMouseDown = true;

        this.theMouseDownPosition = e.Location;
        this.theMouseMoveStartPosition = e.Location;
      }
    }

    /// <summary>
    /// Selects the graph object.
    /// </summary>
    /// <param name="mouseLocation">The mouseLocation.</param>
    private void SelectGraphObject(Point mouseLocation)
    {
      if (this.theView != null)
      {
        this.theView.SelectGraphObject(mouseLocation);
        this.Redraw();
      }
    }

    /// <summary>
    /// Oscs the triger graph pane_ mouse move.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
    private void OscTrigerGraphPane_MouseMove(object sender, MouseEventArgs e)
    {
      // With no data loaded, moves do nothing: no drag, tip, cursor or focus change.
      if (this.theOscData == null)
      {
        return;
      }

      // A drag works only with the left button alone. Once the right button is also down, moves
      // are ignored until release.
      if (this.theLeftMouseDown && !this.theRightMouseDown)
      {
        if (e.Button == MouseButtons.Left)
        {
          if (this.theOscData.CurveLayerSelected)
          {
            this.XMoveCurves(e.Location.X - this.theMouseMoveStartPosition.X);

            // The start point is reset on every event, even when XMoveCurves skips the shift, so
            // each call gets only the step since the previous move event.
            this.theMouseMoveStartPosition = e.Location;
          }
          else if (this.theOscData.X1CursorSelected || this.theOscData.X2CursorSelected
            || this.theOscData.Y1CursorSelected || this.theOscData.Y2CursorSelected)
          {
            // The view gets the step since the previous event, then the start point advances, so
            // each event adds only its own delta.
            this.MouseMoveSelectedXYCursor(this.theMouseMoveStartPosition, e.Location);
            this.theMouseMoveStartPosition = e.Location;
          }
          else
          {
            // Unlike the other drags, this passes the fixed press point, so the view gets the
            // total displacement since the button went down, not a step.
            this.MouseMoveSelectedCurve(this.theMouseDownPosition, e.Location);
          }
        }
      }
      else if (!this.theLeftMouseDown && !this.theRightMouseDown)
      {
        if (this.theOscData.EnableDataCursor)
        {
          if (this.theView.PointIsInGridRect(e.Location))
          {
            this.ShowCurveCursor(e.Location);
          }
          else
          {
            this.ClearCurveCursor();
          }
        }
        else
        {
          if (this.theView.PointIsInGridRect(e.Location))
          {
            this.ShowCurveDataTip(e.Location);
          }
          else
          {
            this.ClearCurveDataTip();
          }
        }

        // The focus update runs after the cursor or tip update on every hover move. A changed
        // focus is picked up through the setup flag below.
        this.theView.GraphFocusUpdate(e.Location);

        DriveOscChannelsSetup setup = this.theOscData.OscSetup_Data.ChannelsSetup;

        // The flag is cleared only after the redraw, so a change of focused channel costs one
        // repaint, not one per move event.
        if (setup.FocusedChIdxChanged)
        {
          this.Redraw();

          setup.FocusedChIdxChanged = false;
        }
      }
    }

    /// <summary>
    /// Moves the visible range of the curves along X.
    /// </summary>
    /// <param name="offset">The X offset.</param>
    private void XMoveCurves(int offset)
    {
      if (this.theView != null)
      {
        int tickInterval = this.theView.GetXTickDraw();

        this.xMoveCounter++;
        // Moves are throttled: the visible range shifts only once every tickInterval / 3 move
        // events. For example, a tick interval of 30 shifts on every 10th event. When the interval
        // is below 3, the quotient is 0, so every event shifts.
        if (this.xMoveCounter < tickInterval / 3)
        {
          return;
        }

        // The counter is reset only when a shift happens, so the count runs on across separate
        // drags.
        this.xMoveCounter = 0;
        this.theView.XMoveVisibleRange(offset);

        this.Redraw();
      }
    }

    /// <summary>
    /// Shows the curve data tip.
    /// </summary>
    /// <param name="mouseLocation">The mouseLocation.</param>
    private void ShowCurveDataTip(Point mouseLocation)
    {
      if (this.theView != null)
      {
        // Inside the grid, every hover move updates the tip and repaints.
        this.theView.CurveDataTipUpdate(mouseLocation);
        this.Redraw();
      }
    }

    /// <summary>
    /// Clears the curve data tip.
    /// </summary>
    private void ClearCurveDataTip()
    {
      // The view reports whether anything was cleared. The pane repaints only then, so hovering
      // outside the grid does not repaint on every move.
      if (this.theView != null && this.theView.ClearCurveDataTip())
      {
        this.Redraw();
      }
    }

    /// <summary>
    /// Shows the curve cursor.
    /// </summary>
    /// <param name="mouseLocation">The mouseLocation.</param>
    private void ShowCurveCursor(Point mouseLocation)
    {
      if (this.theView != null)
      {
        this.theView.CurveCursorDataUpdate(mouseLocation);
        this.Redraw();
      }
    }

    /// <summary>
    /// Clears the curve cursor.
    /// </summary>
    private void ClearCurveCursor()
    {
      if (this.theView != null && this.theView.ClearCurveCursorData())
      {
        this.Redraw();
      }
    }

    /// <summary>
    /// Occurs when [curve Y offset changed].
    /// </summary>
    public event EventHandler<GraphEventArgs> CurveYOffsetChanged;

    /// <summary>
    /// Moves the selected X Y.
    /// </summary>
    /// <param name="moveStartLocation">The moveStartLocation.</param>
    /// <param name="mouseLocation">The mouseLocation.</param>
    private void MouseMoveSelectedXYCursor(Point moveStartLocation, Point mouseLocation)
    {
      if (this.theView != null)
      {
        this.theView.MouseMoveSelectedXYCursor(moveStartLocation, mouseLocation);
        this.Redraw();
      }
    }

    /// <summary>
    /// Moves the selected curve.
    /// </summary>
    /// <param name="moueseDownLocation">The moueseDownLocation.</param>
    /// <param name="mouseLocation">The mouseLocation.</param>
    private void MouseMoveSelectedCurve(Point moueseDownLocation, Point mouseLocation)
    {
      if (this.theView != null)
      {
        this.theView.MouseMoveSelectedCurve(moueseDownLocation, mouseLocation);
        this.Redraw();
      }
    }

    /// <summary>
    /// Moves the selected graph object along X.
    /// </summary>
    /// <param name="xOffset">The X offset.</param>
    private void XMoveSelectedGraphObject(int xOffset)
    {
      if (this.theView != null)
      {
        this.theView.XMoveSelectedGraphObject(xOffset);
        this.Redraw();
      }
    }

    /// <summary>
    /// Moves the selected graph object along Y.
    /// </summary>
    /// <param name="yOffset">The Y offset.</param>
    private void YMoveSelectedGraphObject(int yOffset)
    {
      if (this.theView != null)
      {
        this.theView.YMoveSelectedGraphObject(yOffset);
        this.Redraw();
      }
    }

    /// <summary>
    /// Oscs the triger graph pane_ mouse up.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
    private void OscTrigerGraphPane_MouseUp(object sender, MouseEventArgs e)
    {
      // With no data, release returns early and leaves the button flags and the hand cursor as
      // they are.
      if (this.theOscData == null)
      {
        return;
      }

      // Both flags are cleared on any button release, so letting go of either button ends the
      // drag.
      this.theLeftMouseDown = false;
      this.theRightMouseDown = false;
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Oscs the triger graph pane_ preview key down.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="PreviewKeyDownEventArgs"/> instance containing the event data.</param>
    private void OscTrigerGraphPane_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      Keys keyCode = e.KeyCode;

      switch (keyCode)
      {
        case Keys.Up:
        case Keys.Down:
        case Keys.Left:
        case Keys.Right:
          {
            // Arrow keys are normally used for focus navigation and never reach KeyDown. Marking
            // them as input keys sends them to the handler below.
            e.IsInputKey = true;
            break;
          }
      }
    }

    /// <summary>
    /// Oscs the triger graph pane_ key down.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
    private void OscTrigerGraphPane_KeyDown(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Up:
          {
            // Up sends +1 and Down sends -1. Left sends -1 and Right sends +1. How a unit maps to
            // pixels or samples is up to the view.
            this.YMoveSelectedGraphObject(1);
            break;
          }

        case Keys.Down:
          {
            this.YMoveSelectedGraphObject(-1);
            break;
          }

        case Keys.Left:
          {
            this.XMoveSelectedGraphObject(-1);
            break;
          }

        case Keys.Right:
          {
            this.XMoveSelectedGraphObject(1);
            break;
          }
      }
    }

    /// <summary>
    /// Oscs the triger graph pane_ mouse click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
    private void OscTrigerGraphPane_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        this.ShowOscContextMenu(e.Location);
      }
    }

    /// <summary>
    /// Occurs when [enable triger line].
    /// </summary>
    public event EventHandler EnableTrigerLine;

    /// <summary>
    /// Occurs when [disable triger line].
    /// </summary>
    public event EventHandler DisableTrigerLine;

    /// <summary>
    /// Occurs when [enable curve cursor].
    /// </summary>
    public event EventHandler EnableCurveCursor;

    /// <summary>
    /// Occurs when [disable curve cursor].
    /// </summary>
    public event EventHandler DisableCurveCursor;

    /// <summary>
    /// Occurs when [enable X cursors].
    /// </summary>
    public event EventHandler EnableXCursors;

    /// <summary>
    /// Occurs when [disable X cursors].
    /// </summary>
    public event EventHandler DisableXCursors;

    /// <summary>
    /// Occurs when [enable X cursors lock].
    /// </summary>
    public event EventHandler EnableXCursorsLock;

    /// <summary>
    /// Occurs when [disable X cursors lock].
    /// </summary>
    public event EventHandler DisableXCursorsLock;

    /// <summary>
    /// Occurs when [enable Y cursors].
    /// </summary>
    public event EventHandler EnableYCursors;

    /// <summary>
    /// Occurs when [disable Y cursors].
    /// </summary>
    public event EventHandler DisableYCursors;

    /// <summary>
    /// Occurs when [enable Y cursors lock].
    /// </summary>
    public event EventHandler EnableYCursorsLock;

    /// <summary>
    /// Occurs when [disable Y cursors lock].
    /// </summary>
    public event EventHandler DisableYCursorsLock;

    /// <summary>
    /// Occurs when [enable X unit ms].
    /// </summary>
    public event EventHandler EnableXUnitMs;

    /// <summary>
    /// Occurs when [enable X unit control cycle].
    /// </summary>
    public event EventHandler EnableXUnitControlCycle;

    /// <summary>
    /// Gets the UI text.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <returns></returns>
    private string GetUiText(string name)
    {
      return Language.LanguageManager.GetString(name);
    }

    /// <summary>
    /// Shows the osc context menu.
    /// </summary>
    /// <param name="mouseLocation">The mouseLocation.</param>
    private void ShowOscContextMenu(Point mouseLocation)
    {
      if (this.theOscData == null)
      {
        return;
      }

      // The menu is rebuilt on every right click, so the check marks always reflect the current
      // data. Clearing first avoids piling up items from earlier clicks.
      this.theContextMenuStrip.Items.Clear();

      // Trigger Line
      ToolStripMenuItem itemShowTrgerLine = new ToolStripMenuItem();
      itemShowTrgerLine.Text = this.GetUiText("OSC_ShowTrigerLine");
      // Each show and hide pair is checked from the same flag and its negation, so exactly one
      // item of the pair is checked.
      itemShowTrgerLine.Checked = this.theOscData.EnableXTrigerLine;
      itemShowTrgerLine.Click += new EventHandler(this.ToolStripMenuItem_ShowTrgerLine_Click);
      this.theContextMenuStrip.Items.Add(itemShowTrgerLine);

      ToolStripMenuItem itemHideTriggerLine = new ToolStripMenuItem();
      itemHideTriggerLine.Text = this.GetUiText("OSC_HideTrigerLine");
      itemHideTriggerLine.Checked = !this.theOscData.EnableXTrigerLine;
      itemHideTriggerLine.Click += new EventHandler(this.ToolStripMenuItem_HideTrigerLine_Click);
      this.theContextMenuStrip.Items.Add(itemHideTriggerLine);

      ToolStripSeparator separator = new ToolStripSeparator();
      this.theContextMenuStrip.Items.Add(separator);

      // Data Cursor
      ToolStripMenuItem itemShowDataCursor = new ToolStripMenuItem();
      itemShowDataCursor.Text = this.GetUiText("OSC_ShowDataCursor");
      itemShowDataCursor.Checked = this.theOscData.EnableDataCursor;
      itemShowDataCursor.Click += new EventHandler(this.ToolStripMenuItem_ShowDataCursor_Click);
      this.theContextMenuStrip.Items.Add(itemShowDataCursor);

      ToolStripMenuItem itemHideDatatCursor = new ToolStripMenuItem();
      itemHideDatatCursor.Text = this.GetUiText("OSC_HideDataCursor");
      itemHideDatatCursor.Checked = !this.theOscData.EnableDataCursor;
      itemHideDatatCursor.Click += new EventHandler(this.ToolStripMenuItem_HideDataCursor_Click);
      this.theContextMenuStrip.Items.Add(itemHideDatatCursor);

      separator = new ToolStripSeparator();
      this.theContextMenuStrip.Items.Add(separator);

      // X1X2Cursors
      ToolStripMenuItem itemShowXCursors = new ToolStripMenuItem();
      itemShowXCursors.Text = this.GetUiText("OSC_ShowX1X2Cursors");
      itemShowXCursors.Checked = this.theOscData.EnableXCursors;
      itemShowXCursors.Click += new EventHandler(this.ToolStripMenuItem_ShowXCursors_Click);
      this.theContextMenuStrip.Items.Add(itemShowXCursors);

      ToolStripMenuItem itemHideXCursors = new ToolStripMenuItem();
      itemHideXCursors.Text = this.GetUiText("OSC_HideX1X2Cursors");
      itemHideXCursors.Checked = !this.theOscData.EnableXCursors;
      itemHideXCursors.Click += new EventHandler(this.ToolStripMenuItem_HideXCursors_Click);
      this.theContextMenuStrip.Items.Add(itemHideXCursors);

      ToolStripMenuItem itemLockXCursors = new ToolStripMenuItem();
      itemLockXCursors.Text = this.GetUiText("OSC_LockX1X2Cursors");
      itemLockXCursors.Checked = this.theOscData.EnableXCursorsLock;
      itemLockXCursors.Click += new EventHandler(this.ToolStripMenuItem_LockXCursors_Click);
      this.theContextMenuStrip.Items.Add(itemLockXCursors);

      ToolStripMenuItem itemUnlockXCursors = new ToolStripMenuItem();
      itemUnlockXCursors.Text = this.GetUiText("OSC_UnlockX1X2Cursors");
      itemUnlockXCursors.Checked = !this.theOscData.EnableXCursorsLock;
      itemUnlockXCursors.Click += new EventHandler(this.ToolStripMenuItem_UnlockXCursors_Click);
      this.theContextMenuStrip.Items.Add(itemUnlockXCursors);

      separator = new ToolStripSeparator();
      this.theContextMenuStrip.Items.Add(separator);

      // Y1Y2Cursors
      ToolStripMenuItem itemShowYCursors = new ToolStripMenuItem();
      itemShowYCursors.Text = this.GetUiText("OSC_ShowY1Y2Cursors");
      itemShowYCursors.Checked = this.theOscData.EnableYCursors;
      itemShowYCursors.Click += new EventHandler(this.ToolStripMenuItem_ShowYCursors_Click);
      this.theContextMenuStrip.Items.Add(itemShowYCursors);

      ToolStripMenuItem itemHideYCursors = new ToolStripMenuItem();
      itemHideYCursors.Text = this.GetUiText("OSC_HideY1Y2Cursors");
      itemHideYCursors.Checked = !this.theOscData.EnableYCursors;
      itemHideYCursors.Click += new EventHandler(this.ToolStripMenuItem_HideYCursors_Click);
      this.theContextMenuStrip.Items.Add(itemHideYCursors);

      ToolStripMenuItem itemLockYCursors = new ToolStripMenuItem();
      itemLockYCursors.Text = this.GetUiText("OSC_LockY1Y2Cursors");
      itemLockYCursors.Checked = this.theOscData.EnableYCursorsLock;
      itemLockYCursors.Click += new EventHandler(this.ToolStripMenuItem_LockYCursors_Click);
      this.theContextMenuStrip.Items.Add(itemLockYCursors);

      ToolStripMenuItem itemUnlockYCursors = new ToolStripMenuItem();
      itemUnlockYCursors.Text = this.GetUiText("OSC_UnlockY1Y2Cursors");
      itemUnlockYCursors.Checked = !this.theOscData.EnableYCursorsLock;
      itemUnlockYCursors.Click += new EventHandler(this.ToolStripMenuItem_UnlockYCursors_Click);
      this.theContextMenuStrip.Items.Add(itemUnlockYCursors);

      // X Unit
      separator = new ToolStripSeparator();
      this.theContextMenuStrip.Items.Add(separator);

      ToolStripMenuItem itemXUnit_ms = new ToolStripMenuItem();
      itemXUnit_ms.Text = this.GetUiText("OSC_XUnit_ms");
      // Mode 1 checks milliseconds and mode 0 checks control cycles. Any other value leaves both
      // unchecked.
      itemXUnit_ms.Checked = this.theOscData.OscSetup_Data.SampleSetup.SampleTimeViewMode == 1;
      itemXUnit_ms.Click += new EventHandler(this.ToolStripMenuItem_XUnit_ms_Click);
      this.theContextMenuStrip.Items.Add(itemXUnit_ms);

      ToolStripMenuItem itemXUnit_ControlCycle = new ToolStripMenuItem();
      itemXUnit_ControlCycle.Text = this.GetUiText("OSC_XUnit_ControlCycle");
      itemXUnit_ControlCycle.Checked = this.theOscData.OscSetup_Data.SampleSetup.SampleTimeViewMode == 0 ? true : false;
      itemXUnit_ControlCycle.Click += new EventHandler(this.ToolStripMenuItem_XUnit_ControlCycle_Click);
      this.theContextMenuStrip.Items.Add(itemXUnit_ControlCycle);

      // ContextMenuStrip.Show(Point) expects screen coordinates, so the client point is converted
      // first.
      Point mouseScreenLocation = this.PointToScreen(mouseLocation);
      this.theContextMenuStrip.Show(mouseScreenLocation);
    }

    /// <summary>
    /// Toolses the strip menu item_ show trger line_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_ShowTrgerLine_Click(object sender, EventArgs e)
    {
      // The menu handlers change no state here. They forward the menu item as the sender, and
      // listeners must update the data and redraw.
      if (this.EnableTrigerLine != null)
      {
        this.EnableTrigerLine.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Toolses the strip menu item_ hide trigger line_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_HideTrigerLine_Click(object sender, EventArgs e)
    {
      if (this.DisableTrigerLine != null)
      {
        this.DisableTrigerLine.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Toolses the strip menu item_ show data cursor_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_ShowDataCursor_Click(object sender, EventArgs e)
    {
      if (this.EnableCurveCursor != null)
      {
        this.EnableCurveCursor.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Toolses the strip menu item_ hide data cursor_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_HideDataCursor_Click(object sender, EventArgs e)
    {
      if (this.DisableCurveCursor != null)
      {
        this.DisableCurveCursor.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Toolses the strip menu item_ show X cursors_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_ShowXCursors_Click(object sender, EventArgs e)
    {
      if (this.EnableXCursors != null)
      {
        this.EnableXCursors.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Toolses the strip menu item_ hide X cursors_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_HideXCursors_Click(object sender, EventArgs e)
    {
      if (this.DisableXCursors != null)
      {
        this.DisableXCursors.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Toolses the strip menu item_ lock X cursors_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_LockXCursors_Click(object sender, EventArgs e)
    {
      if (this.EnableXCursorsLock != null)
      {
        this.EnableXCursorsLock.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Toolses the strip menu item_ unlock X cursors_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_UnlockXCursors_Click(object sender, EventArgs e)
    {
      if (this.DisableXCursorsLock != null)
      {
        this.DisableXCursorsLock.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Toolses the strip menu item_ show Y cursors_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_ShowYCursors_Click(object sender, EventArgs e)
    {
      if (this.EnableYCursors != null)
      {
        this.EnableYCursors.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Toolses the strip menu item_ hide Y cursors_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_HideYCursors_Click(object sender, EventArgs e)
    {
      if (this.DisableYCursors != null)
      {
        this.DisableYCursors.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Toolses the strip menu item_ lock Y cursors_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_LockYCursors_Click(object sender, EventArgs e)
    {
      if (this.EnableYCursorsLock != null)
      {
        this.EnableYCursorsLock.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Toolses the strip menu item_ unlock Y cursors_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_UnlockYCursors_Click(object sender, EventArgs e)
    {
      if (this.DisableYCursorsLock != null)
      {
        this.DisableYCursorsLock.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Toolses the strip menu item_ X unit_ms_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_XUnit_ms_Click(object sender, EventArgs e)
    {
      if (this.EnableXUnitMs != null)
      {
        this.EnableXUnitMs.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Toolses the strip menu item_ X unit_ control cycle_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ToolStripMenuItem_XUnit_ControlCycle_Click(object sender, EventArgs e)
    {
      if (this.EnableXUnitControlCycle != null)
      {
        this.EnableXUnitControlCycle.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Handles the CurveYOffsetChanged event of the TheView control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="GraphEventArgs"/> instance containing the event data.</param>
    private void TheView_CurveYOffsetChanged(object sender, GraphEventArgs e)
    {
      if (this.CurveYOffsetChanged != null)
      {
        // View events are raised again with the pane as sender, unlike the menu events, which pass
        // the menu item.
        this.CurveYOffsetChanged(this, e);
      }
    }

    /// <summary>
    /// Occurs when [curve Y scale changed].
    /// </summary>
    public event EventHandler<GraphEventArgs> CurveYScaleChanged;

    /// <summary>
    /// Handles the CurveYScaleChanged event of the TheView control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="GraphEventArgs"/> instance containing the event data.</param>
    private void TheView_CurveYScaleChanged(object sender, GraphEventArgs e)
    {
      if (this.CurveYScaleChanged != null)
      {
        this.CurveYScaleChanged(this, e);
      }
    }

    /// <summary>
    /// Oscs the triger graph pane_ size changed.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void OscTrigerGraphPane_SizeChanged(object sender, EventArgs e)
    {
      // Size changes only refresh the layout. The repaint itself comes from ResizeRedraw.
      this.DrawParameters_Update();
    }

    /// <summary>
    /// Drawings the parameters_ update.
    /// </summary>
    private void DrawParameters_Update()
    {
      // The same lock guards layout, paint and the data and range calls, so the view is never
      // redrawn while one of them runs.
      lock (this.theLockObj)
      {
        if (this.theView != null)
        {
          this.backRect = this.ClientRectangle;
          // Width and height are shrunk by one so a frame at x + Width and y + Height stays on
          // visible pixels. For example, an 853 x 490 client gives 852 x 489, ending on the last
          // pixel column 852.
          this.backRect.Width--;
          this.backRect.Height--;

          this.theView.DrawParameters_Update(this.backRect);
        }
      }
    }

    /// <summary>
    /// Oscs the triger graph pane_ paint.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
    private void OscTrigerGraphPane_Paint(object sender, PaintEventArgs e)
    {
      lock (this.theLockObj)
      {
        if (this.theView != null)
        {
          Graphics graphics = e.Graphics;

          // High-speed smoothing turns off antialiasing, which keeps the redraw after every mouse
          // move cheap.
          graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

          this.theView.Draw(graphics);
        }
      }
    }

    /// <summary>
    /// Releases the resources used by this pane.
    /// </summary>
    /// <param name="disposing">true to release managed resources as well.</param>
    protected override void Dispose(bool disposing)
    {
      // Only the designer container is disposed here. The context menu and view are fields outside
      // it.
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Initializes the component layout.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();

      this.AutoScaleDimensions = new SizeF(8F, 20F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.Transparent;
      this.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
      this.Margin = new Padding(4, 5, 4, 5);
      this.Name = "OscTrigerGraphPane";
      this.Size = new Size(853, 490);
      this.SizeChanged += new EventHandler(this.OscTrigerGraphPane_SizeChanged);
      this.Paint += new PaintEventHandler(this.OscTrigerGraphPane_Paint);

      this.ResumeLayout(false);
    }
  }
}
