/*
 * Builds the cam design screen: a simulation chart and a curve plot above a panel of mode and unit
 * combos, a setting-point grid and an interpolation-point grid. User actions in these controls go
 * out as events carrying a row index and the raw cell value, or the plot pane's mouse arguments;
 * no value is converted or checked here. Callers then fill the view buffer and call RefreshView or
 * a narrower refresh method, which writes the buffer back into combos, grids and charts. Two
 * flags, enSetUnit and enGenerateType, are cleared while combos are written from the buffer so
 * those writes raise nothing. Both grids hold a fixed row count taken from the buffer's maximum
 * counts, and rows past the valid counts are blanked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ServoLib.UI;
using ServoLib.Language;


namespace ServoLib.UI.ECam
{
	/// <summary>
	/// Summary description for ECamDesignUserPane.
	/// </summary>
	public class ECamDesignUserPane : System.Windows.Forms.UserControl
	{
		#region Events

		// Events:

		// User Event:
		public event System.EventHandler XUnitChanged;

		/// <summary>
		/// Raised from dgvSetting_CurrentCellChanged with ECamSettingPointEventArgs holding the row
		/// index. It also fires when LocateSettingPointInGrid moves the cell after a scroll.
		/// </summary>
		public event System.EventHandler CurrentSettingPointChanged;

		/// <summary>
		/// Raised for the interpolation grid in the same way, including when
		/// SelectInterpPointInGrid or a scroll snap-back moves the current cell.
		/// </summary>
		public event System.EventHandler CurrentInterpPointChanged;

		/// <summary>
		/// Carries ECamGenerateTypeChangedEventArgs with the mode's value, not its display text.
		/// </summary>
		public event System.EventHandler ECamGenerateTypeChanged;

		/// <summary>
		/// Sender is the insert button, and Index is the setting grid's current row or -1.
		/// </summary>
		public event System.EventHandler InsertSettingPoint;

		public event System.EventHandler DeleteSettingPoint;

		/// <summary>
		/// Raised when column 0 of the setting grid ends an edit.
		/// </summary>
		public event System.EventHandler SettingPointPhaseChanged;

		/// <summary>
		/// Raised when column 1 of the setting grid ends an edit.
		/// </summary>
		public event System.EventHandler SettingPointDisplaceChanged;

		/// <summary>
		/// Raised when column 2, the curve-type combo column, ends an edit.
		/// </summary>
		public event System.EventHandler ECamTypeChanged;

		/// <summary>
		/// Raised when column 1 of the interpolation grid ends an edit.
		/// </summary>
		public event System.EventHandler InterpPointDisplaceChanged;

		/// <summary>
		/// Raises only for a user choice; XYUnit_Show clears enSetUnit while it writes the
		/// selection from the buffer. The sender is the selected unit item, not this pane.
		/// </summary>
		private void XUnitChanged_RaiseEvent()
		{
			if (enSetUnit && XUnitChanged != null)
			{
				XUnitChanged(cbXUnit.SelectedItem, new EventArgs());
			}
		}

		private void ECamGenerateTypeChanged_RaiseEvent()
		{
			// Cleared by ECamGenerateType_Show, so setting the mode from the buffer does not echo
			// back to the controller.
			if (!this.enGenerateType)
			{
				return;
			}

			// With no item selected there is no text to map, so nothing is raised.
			if (cbSettingMode.SelectedItem == null)
			{
				return;
			}

			ECamGenerateTypeChangedEventArgs e = new ECamGenerateTypeChangedEventArgs();
			// The text must be one of the items loaded from ECamGenTypeItems, since that is what
			// the value lookup expects.
			string text = cbSettingMode.SelectedItem.ToString();
			// The combo holds display text, so the text is mapped back to its generate-type value
			// before being sent.
			e.NewGenerateType = ECamText.ECamGenTypeItemValue(text);

			// Raise the Event.
			if (ECamGenerateTypeChanged != null)
			{
				ECamGenerateTypeChanged(this, e);
			}
		}

		private void LocateInterpolationPointInGrid(int interpIndex)
		{
			// The bound is the row count, which is the buffer's maximum and not its valid count,
			// so an index into a blank row is still accepted.
			if(interpIndex < 0 || interpIndex >= dgvInterpolation.RowCount)
			{
				return;
			}
			
			// Scrolls first, then moves the current cell. Setting CurrentCell raises
			// CurrentCellChanged, so the controller is told of the new interpolation point as
			// well.
			dgvInterpolation.FirstDisplayedScrollingRowIndex = interpIndex;
			{
				// Clearing first leaves only the new cell highlighted.
				dgvInterpolation.ClearSelection();
				// Always lands on column 0, whatever column was current before.
				dgvInterpolation.CurrentCell = dgvInterpolation[0, interpIndex];
				dgvInterpolation.CurrentCell.Selected = true;
			}
		}

		/// <summary>
		/// Subscribers receive ECamSettingPointEventArgs through a plain EventHandler and must cast
		/// to read Index.
		/// </summary>
		private void InterpolationPointIndexChanged_RaiseEvent(int index)
		{
			ECamSettingPointEventArgs e = new ECamSettingPointEventArgs();
			e.Index = index;

			// Raise the Event.
			if (CurrentInterpPointChanged != null)
			{
				CurrentInterpPointChanged(this, e);
			}
		}

		private void LocateSettingPointInGrid(int settinIndex)
		{
			// Rows past the valid count exist in the grid, so they pass this check.
			if(settinIndex < 0 || settinIndex >= dgvSetting.RowCount)
			{
				return;
			}
			
			// Keeps the column the user was in, so a snap back to a valid row does not jump to the
			// phase column. Falls back to column 0 when there is no current cell.
			dgvSetting.FirstDisplayedScrollingRowIndex = settinIndex;
			int col = 0;
			if(dgvSetting.CurrentCell != null)
			{
				col = dgvSetting.CurrentCell.ColumnIndex;
			}
			// Guards against a negative column index before it is used to address a cell.
			if(col < 0)
			{
				col = 0;
			}
			{
				dgvSetting.ClearSelection();
				dgvSetting.CurrentCell = dgvSetting[col, settinIndex];
				dgvSetting.CurrentCell.Selected = true;
			}
		}

		private void CurrentSettingPointChanged_RaiseEvent(int index)
		{
			ECamSettingPointEventArgs e = new ECamSettingPointEventArgs();
			e.Index = index;

			// Raise the Event.
			if (CurrentSettingPointChanged != null)
			{
				CurrentSettingPointChanged(this, e);
			}
		}

		/// <summary>
		/// Unlike the grid events, the sender passed on is the insert button, not this pane.
		/// </summary>
		private void InsertSettingPoint_RaiseEvent(object sender, EventArgs e)
		{
			ECamSettingPointEventArgs args = new ECamSettingPointEventArgs();
			// The index is -1 when the grid has no current cell, and handlers must allow for that.
			args.Index = DGVSetting_CurrentRowIndex();
			// Raise the Event.
			if (InsertSettingPoint != null)
			{
				InsertSettingPoint(sender, args);
			}
		}

		/// <summary>
		/// Uses the same current-row rule as insert, so Index can also be -1 here.
		/// </summary>
		private void DeleteSettingPoint_RaiseEvent(object sender, EventArgs e)
		{
			ECamSettingPointEventArgs args = new ECamSettingPointEventArgs();
			args.Index = DGVSetting_CurrentRowIndex();
			// Raise the Event.
			if (DeleteSettingPoint != null)
			{
				DeleteSettingPoint(sender, args);
			}
		}

		/// <summary>
		/// NewValue is the raw cell value as edited, not yet converted or checked.
		/// </summary>
		private void SettingPointPhaseChanged_RaiseEvent(int index, object cellValue)
		{
			// The pane only reports the edit; the grid cell keeps the typed value until the next
			// refresh rewrites it.
			ECamSettingPointEventArgs args = new ECamSettingPointEventArgs();
			args.Index = index;
			args.NewValue = cellValue;
			if (SettingPointPhaseChanged != null)
			{
				SettingPointPhaseChanged(this, args);
			}
		}

		/// <summary>
		/// Same shape as the phase event, for column 1.
		/// </summary>
		private void SettingPointDisplaceChanged_RaiseEvent(int index, object cellValue)
		{
			ECamSettingPointEventArgs args = new ECamSettingPointEventArgs();
			args.Index = index;
			args.NewValue = cellValue;
			if (SettingPointDisplaceChanged != null)
			{
				SettingPointDisplaceChanged(this, args);
			}
		}

		/// <summary>
		/// The cell is a combo cell whose items are ECamTypeItems display text, so NewValue is that
		/// text and is not mapped to a value here, unlike the generate type.
		/// </summary>
		private void ECamTypeChanged_RaiseEvent(int index, object cellValue)
		{
			ECamSettingPointEventArgs args = new ECamSettingPointEventArgs();
			args.Index = index;
			args.NewValue = cellValue;
			if (ECamTypeChanged != null)
			{
				ECamTypeChanged(this, args);
			}
		}

		/// <summary>
		/// Called from dgvInterpolation_CellEndEdit for column 1. Being public, callers can also
		/// raise it directly with any index.
		/// </summary>
		public void InterpPointDisplaceChanged_RaiseEvent(int index, object cellValue)
		{
			ECamSettingPointEventArgs args = new ECamSettingPointEventArgs();
			args.Index = index;
			args.NewValue = cellValue;
			if (InterpPointDisplaceChanged != null)
			{
				InterpPointDisplaceChanged(this, args);
			}
		}

		#region CurvePane Events

		/// <summary>
		/// Forwarded from plotPane.MouseMove.
		/// </summary>
		public event System.EventHandler CurvePaneMouseMove;
		/// <summary>
		/// The MouseEventArgs and the plot pane as sender are passed through unchanged, so handlers
		/// cast to read the position.
		/// </summary>
		private void CurvePaneMouseMove_RaiseEvent(object sender, MouseEventArgs e)
		{
			if(CurvePaneMouseMove != null)
			{
				CurvePaneMouseMove(sender, e);
			}
		}

		/// <summary>
		/// Forwarded from plotPane.MouseDown, with the same pass-through sender and arguments as
		/// the move event.
		/// </summary>
		public event System.EventHandler CurvePaneMouseDown;
		private void CurvePaneMouseDown_RaiseEvent(object sender, MouseEventArgs e)
		{
			if(CurvePaneMouseDown != null)
			{
				CurvePaneMouseDown(sender, e);
			}
		}

		/// <summary>
		/// Raised by the curve-parameters button; the pane opens no dialog itself and passes the
		/// button as sender.
		/// </summary>
		public event System.EventHandler ActiveCurveSettingDialog;
		private void ActiveCurveSettingDialog_RaiseEvent(object sender, EventArgs e)
		{
			if(ActiveCurveSettingDialog != null)
			{
				ActiveCurveSettingDialog(sender, e);
			}
		}

		#endregion

		#endregion

		#region Field

		// Fields:
		# region ECam View Buffer

			ECamDesignViewBuffer viewBuffer;
			
			/// <summary>
			/// Returns the buffer that every refresh method reads, so data reaches the controls by
			/// filling this buffer and then refreshing.
			/// </summary>
			public ECamDesignViewBuffer GetViewBuffer()
			{
				return viewBuffer;
			}

			/// <summary>
			/// Hands out the simulation pane's controller so callers can drive that chart directly.
			/// </summary>
			public ECamSimulateController GetSimulationChartController()
			{
				return simulatePane.GetController();
			}

			/// <summary>
			/// Hands out the plot pane's controller, the same one SelectInpterpPointInChart
			/// updates.
			/// </summary>
			public ECamPlotController GetCurveChartController()
			{
				return plotPane.GetController();
			}

		#endregion

		private SplitContainer splitContainer_Client;
		private SplitContainer splitContainerTop;
		private ECamPlotPane plotPane;
		private Button btnInsertSettingPoint;
		private Button btnDeleteSettingPoint;
		private Label lbYUnit;
		private Label lbXUnit;
		private ComboBox cbYUnit;
		private ComboBox cbXUnit;
		private TableLayoutPanel tlpClient;
		private DataGridView dgvSetting;
		private DataGridView dgvInterpolation;
		private ECamSimulatePane simulatePane;
		private DataGridViewTextBoxColumn ColumnSX;
		private DataGridViewTextBoxColumn ColumnSY;
		private DataGridViewComboBoxColumn ColumnCamType;
		private DataGridViewTextBoxColumn ColumnNote;
		private Panel panelSettingMode;
		private ComboBox cbSettingMode;
		private Label lbSettingMode;
		private Button btnSettingParams;
		private DataGridViewTextBoxColumn ColumnIX;
		private DataGridViewTextBoxColumn ColumnIY;
		private DataGridViewTextBoxColumn ColumnIV;
		private DataGridViewTextBoxColumn ColumnIA;
		/// <summary>
		/// True except while XYUnit_Show writes the unit combos from the buffer.
		/// </summary>
		private bool enSetUnit = true;
		/// <summary>
		/// True except while ECamGenerateType_Show writes the mode combo from the buffer.
		/// </summary>
		private bool enGenerateType = true;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor

		public ECamDesignUserPane()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The view buffer must exist before the grid setup reads its maximum point counts.
			// Grid text runs after grid setup because it labels every row that setup created, and
			// it overrides some headers set in ControlsText_Initialize.
			ViewBuffer_Initialize();
			ControlsText_Initialize();
			Controls_Initialize();
			SettingGrid_Initialize();
			SettingGridText_Initialize();
			InterpGrid_Initialize();
			InterpGridText_Initialize();

			// Only wires the plot pane's mouse events, so it reads no buffer state.
			CurvePane_Initialize();
		}

		#endregion

		#region Initialization

		private void ViewBuffer_Initialize()
		{
			viewBuffer = new ECamDesignViewBuffer();
		}

		private void Controls_Initialize()
		{
			// Only the unit combos are wired here; the mode combo and the buttons are wired in
			// InitializeComponent. SelectionChangeCommitted fires for user picks, not for
			// selections set in code.
			cbXUnit.SelectionChangeCommitted += new EventHandler(cbXUnit_SelectionChangeCommitted);
			cbYUnit.SelectionChangeCommitted += new EventHandler(cbYUnit_SelectionChangeCommitted);
		}

		private void ControlsText_Initialize()
		{
			// ComboBox items:
			cbSettingMode.Items.AddRange(ECamText.ECamGenTypeItems());
			// Item order matters: XYUnit_Show selects the X unit by index into this list, and the
			// mode and Y unit by text.
			cbXUnit.Items.AddRange(ECamText.XUnitItems());
			cbYUnit.Items.AddRange(ECamText.YUnitItems());

			// Runs once from the constructor; running it again would add every combo item a second
			// time.
			this.btnInsertSettingPoint.Text = this.GetCommonString("InsertSetPoint") + " >>>";
			this.btnDeleteSettingPoint.Text = this.GetCommonString("DelSetPoint") + " >>>";

			// Grid items:
			this.ColumnSX.HeaderText = this.GetCommonString("XPhase");
			this.ColumnSY.HeaderText = this.GetCommonString("SDisplacement");
			this.ColumnCamType.HeaderText = this.GetCommonString("CurveType");
			this.ColumnNote.HeaderText = this.GetCommonString("Note");

			this.ColumnIX.HeaderText = this.GetCommonString("XPhase");
			this.ColumnIY.HeaderText = this.GetCommonString("SDisplacement");
			this.ColumnIV.HeaderText = this.GetCommonString("VSpeed");
			this.ColumnIA.HeaderText = this.GetCommonString("AAcceleration");

			this.btnSettingParams.Text = this.GetCommonString("SetCurvePara");
			this.lbSettingMode.Text = this.GetCommonString("SelectSetType");
			this.lbXUnit.Text = this.GetCommonString("PhaseUnit");
			this.lbYUnit.Text = this.GetCommonString("DisplacementUnit");

		}

		private void SettingGrid_Initialize()
		{
			// Every possible row exists from the start; rows past the valid count are shown blank
			// and locked rather than added or removed.
			dgvSetting.RowCount = viewBuffer.MaxSettingPointsCount();

			// Cell color and style:
			dgvSetting.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gainsboro;
			dgvSetting.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Blue;

			dgvSetting.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// Grid Events:
			dgvSetting.CellEndEdit += new DataGridViewCellEventHandler(dgvSetting_CellEndEdit);
			// The handler is empty, which also hides format errors, for example a curve-type cell
			// value that is not one of the combo items.
			dgvSetting.DataError += new DataGridViewDataErrorEventHandler(dgvSetting_DataError);
			// Fires for user clicks and for the cell moves made by LocateSettingPointInGrid, so a
			// scroll snap-back also reports the new point.
			dgvSetting.CurrentCellChanged += new EventHandler(dgvSetting_CurrentCellChanged);
			dgvSetting.Scroll += new ScrollEventHandler(dgvSetting_Scroll);
		}

		/// <summary>
		/// Handling the event with no action keeps DataGridView from showing its default data-error
		/// dialog.
		/// </summary>
		void dgvSetting_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		private string GetCommonString(string strName)
		{
			// Every caption in this pane comes through this lookup by key.
			return LanguageManager.GetCommonString(strName);
		}

		private void SettingGridText_Initialize()
		{
			dgvSetting.TopLeftHeaderCell.Value = GetCommonString("SetPoint") ;
			
			dgvSetting.Columns[0].HeaderText = GetCommonString("XPhase") ;
			// Runs after ControlsText_Initialize, so this header replaces the one set there.
			dgvSetting.Columns[1].HeaderText = GetCommonString("YDisplacement") ;
			dgvSetting.Columns[2].HeaderText = GetCommonString("CurveType") ;

			// Cell values written to column 2 need to match one of these items; a mismatch raises
			// DataError, which the empty handler swallows.
			string[] items = ECamText.ECamTypeItems();
			this.ColumnCamType.Items.AddRange(items);

			int count = dgvSetting.RowCount;
			for(int r = 0; r < count; r++)
			{
				// Row headers count from 0, matching the Index sent in the pane's events.
				dgvSetting.Rows[r].HeaderCell.Value = r.ToString() ;
			}
		}

		private void InterpGrid_Initialize()
		{
			// Sized once from the buffer maximum; InterpolationPointsData_Show blanks rows past
			// the valid count.
			dgvInterpolation.RowCount = viewBuffer.MaxInterpPointsCount();

			// Cell color and style:
			dgvInterpolation.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dgvInterpolation.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Blue;

			dgvInterpolation.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// Grid Events:
			dgvInterpolation.CellEndEdit += new DataGridViewCellEventHandler(dgvInterpolation_CellEndEdit);
			// Empty for the same reason as the setting grid's handler.
			dgvInterpolation.DataError += new DataGridViewDataErrorEventHandler(dgvInterpolation_DataError);
			dgvInterpolation.CurrentCellChanged += new EventHandler(dgvInterpolation_CurrentCellChanged);
			dgvInterpolation.Scroll += new ScrollEventHandler(dgvInterpolation_Scroll);
		}

		void dgvInterpolation_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		private void InterpGridText_Initialize()
		{
			dgvInterpolation.TopLeftHeaderCell.Value = GetCommonString("ControlPoint");
			
			dgvInterpolation.Columns[0].HeaderText = GetCommonString("XPhase");
			dgvInterpolation.Columns[1].HeaderText = GetCommonString("YDisplacement");

			int count = dgvInterpolation.RowCount;
			for(int r = 0; r < count; r++)
			{
				// Zero-based labels, matching the index in CurrentInterpPointChanged.
				dgvInterpolation.Rows[r].HeaderCell.Value = r.ToString();
			}
		}

		private void CurvePane_Initialize()
		{
			// The sender forwarded is the plot pane, so handlers can use its coordinates directly.
			plotPane.MouseMove += new MouseEventHandler(plotPane_MouseMove);
			plotPane.MouseDown += new MouseEventHandler(plotPane_MouseDown);
		}

		private void plotPane_MouseMove(object sender, MouseEventArgs e)
		{
			this.CurvePaneMouseMove_RaiseEvent(sender, e);
		}


		private void plotPane_MouseDown(object sender, MouseEventArgs e)
		{
			this.CurvePaneMouseDown_RaiseEvent(sender, e);
		}


		#endregion

		#region Events handler

		#region DataGridView_SettingPoint

		private void dgvSetting_CurrentCellChanged(object sender, EventArgs e)
		{
			// With no current cell there is no row to report, so nothing is raised.
			if(dgvSetting.CurrentCell == null)
			{
				return;
			}
			
			// The row can be one past the valid points, since blank rows can still be clicked.
			this.CurrentSettingPointChanged_RaiseEvent(dgvSetting.CurrentCell.RowIndex);
		}

		#endregion

		#region DataGridView_InterpolationPoint

		private void dgvInterpolation_CurrentCellChanged(object sender, EventArgs e)
		{
			if(dgvInterpolation.CurrentCell == null)
			{
				return;
			}
			
			// Reports the row of the new current cell, which may be a blank row past the valid
			// count.
			this.InterpolationPointIndexChanged_RaiseEvent(dgvInterpolation.CurrentCell.RowIndex);
		}

		#endregion

		#region Control_SettingModel

		/// <summary>
		/// Only downward vertical scrolls are checked; scrolling up or sideways is left alone.
		/// </summary>
		private void dgvSetting_Scroll(object sender, ScrollEventArgs e)
		{
			int validPoints = viewBuffer.ValidSettingPointsCount;
			if(e.ScrollOrientation != ScrollOrientation.VerticalScroll
				|| e.NewValue <= e.OldValue)
			{
				return;
			}

			// Scrolling down is allowed until the first shown row reaches the valid count; after
			// that the grid snaps back to the last valid row. With 8 valid points, a scroll to row
			// 8 or beyond selects row 7. With none, the index is -1 and the locate call does
			// nothing.
			if(e.NewValue < validPoints)
			{
				return;
			}
			LocateSettingPointInGrid(validPoints - 1);
		}

		/// <summary>
		/// Same rule as the setting grid: with 3 valid points, a downward scroll to row 3 or beyond
		/// selects row 2; with none, nothing moves.
		/// </summary>
		private void dgvInterpolation_Scroll(object sender, ScrollEventArgs e)
		{
			int validPoints = viewBuffer.ValidInterpPointsCount;
			if(e.ScrollOrientation != ScrollOrientation.VerticalScroll
				|| e.NewValue <= e.OldValue)
			{
				return;
			}

			if(e.NewValue < validPoints)
			{
				return;
			}
			this.LocateInterpolationPointInGrid(validPoints - 1);
		}
		
		private void cbXUnit_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Raises only if enSetUnit is set, so the combo writes made during XYUnit_Show do not
			// reach subscribers.
			this.XUnitChanged_RaiseEvent();
		}
		
		private void cbYUnit_SelectionChangeCommitted(object sender, EventArgs e)
		{
		}
		
		private void cbSettingMode_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Runs on the user's commit only, so SelectedItem is set here.
			this.ECamGenerateTypeChanged_Update();
		}

        /// <summary>
        /// Redraws only the plot pane; grids and the simulation chart stay as they are.
        /// </summary>
        public void ECamCurveChart_RefreshView()
        {
            ECamCurveChart_Show();
        }

		/// <summary>
		/// A narrower refresh than RefreshView: it does not reshow the generate type, the
		/// interpolation grid's editability or either chart.
		/// </summary>
		public void XUnitChanged_RefreshView()
		{
            // XYUnit & GenerateType:
			XYUnit_Show();
			
			// SettingPoint:
			// Row locks are applied after the grid's visibility is set from the buffer, since they
			// are skipped while the grid is hidden.
			this.SettingGridState_Update(viewBuffer.SettingGridIsVisible);
			this.SettingGridState_Update();
			this.SettingPointsData_Show();
			this.InterpolationPointsData_Show();
		}

		/// <summary>
		/// Redraws both charts from their panes; grids are not touched.
		/// </summary>
		public void CurrentInterpPointChanged_RefreshView()
		{
			this.ECamSimulationChart_Show();
			this.ECamCurveChart_Show();
		}
		
		/// <summary>
		/// Expects the view buffer to be filled already. Unit and mode are shown first with their
		/// events held back, then grids, then both charts.
		/// </summary>
		public void RefreshView()
		{
			// This method should be called after intialization of view buffer.
			// Update the display of controls, data, curve and simulation...
            XYUnit_Show();
			
            // Runs with enGenerateType cleared inside, so the mode combo changes without raising
            // ECamGenerateTypeChanged.
            ECamGenerateType_Show();
			
			// SettingPoint:
			this.SettingGridState_Update(viewBuffer.SettingGridIsVisible);
			this.SettingGridState_Update();
			this.SettingPointsData_Show();
			this.InterpolationPointsData_Show();
			
			// InterpGrid:
			this.InterpGridState_Update(!viewBuffer.InterpGridIsEditable);

			// Simulation:
			this.ECamSimulationChart_Show();
			// The charts refresh last, after both grids show the buffer's points.
			this.ECamCurveChart_Show();
		}

		public void EnableSettingCurveParamsButton(bool enable)
		{
			// Only toggles Enabled; no buffer state is read or changed.
			btnSettingParams.Enabled = enable;
		}

		public void EnableInsertSettingPointButton(bool enable)
		{
			btnInsertSettingPoint.Enabled = enable;
		}

		public void EnableDeleteSettingPointButton(bool enable)
		{
			btnDeleteSettingPoint.Enabled = enable;
		}

		public void SelectInterpPointInGrid(int interpIndex)
		{
			// When the current cell actually changes, this raises CurrentInterpPointChanged with
			// the same index, so its handlers run again for a selection made in code.
			LocateInterpolationPointInGrid(interpIndex);
		}

		public void SelectInpterpPointInChart(int interpIndex)
		{
			// Moves only the chart markers; the grid selection is left as it is.
			ECamSimulateController simulateController = simulatePane.GetController();
			// Both charts are moved to the same interpolation index so their markers stay in step.
			simulateController.CurrentInterpIndex_Update(interpIndex);

			ECamPlotController curveChartController = plotPane.GetController();
			curveChartController.CurrentInterpIndex_Update(interpIndex);
		}

		public void SetErrorFlag(bool hasError)
		{
			// Passed straight to the plot pane, which owns the error display.
			plotPane.SetErrorFlag(hasError);
		}

		public void SetErrorMessage(string errorMessage)
		{
			// Passed straight to the plot pane, like the error flag.
			plotPane.SetErrorMessage(errorMessage);
		}

		private void btnInsertSettingPoint_Click(object sender, EventArgs e)
		{
			// Reads the grid's current row when the click is handled, not when the button is
			// pressed.
			this.InsertSettingPoint_RaiseEvent(sender, e);
		}

		
		private void btnDeleteSettingPoint_Click(object sender, EventArgs e)
		{
			this.DeleteSettingPoint_RaiseEvent(sender, e);
		}
		
		/// <summary>
		/// Columns map to phase, displacement and curve type. Edits to the note column raise
		/// nothing.
		/// </summary>
		private void dgvSetting_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Negative indexes come from header cells and are ignored.
			if(e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			DataGridViewCell cell = dgvSetting[e.ColumnIndex, e.RowIndex];
			if(cell == null)
			{
				return;
			}

			int index = e.RowIndex;
			// Column 3, the note column, matches no case and raises nothing.
			switch(e.ColumnIndex)
			{
				case 0:
					// On X changed.
					SettingPointPhaseChanged_RaiseEvent(index, cell.Value);
					break;
				case 1:
					// On Y changed.
					SettingPointDisplaceChanged_RaiseEvent(index, cell.Value);
					break;
				case 2:
					// On Type changed.
					ECamTypeChanged_RaiseEvent(index, cell.Value);
					break;
			}
		}

		private int DGVSetting_CurrentRowIndex()
		{
			// -1 means no row is current; the insert and delete events pass it on as is.
			if(dgvSetting.CurrentCell == null)
			{
				return -1;
			}
			
			return dgvSetting.CurrentCell.RowIndex;
		}

		private void dgvInterpolation_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Header cells give negative indexes and are ignored, as in the setting grid.
			if(e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			// Phase, speed and acceleration are read-only in the designer, so only column 1 can
			// end an edit with a new value.
			DataGridViewCell cell = dgvInterpolation[e.ColumnIndex, e.RowIndex];
			if(cell == null)
			{
				return;
			}

			int index = e.RowIndex;
			switch(e.ColumnIndex)
			{
				// Only displacement can be edited here; phase, speed and acceleration columns are
				// read-only.
				case 1:
					// On Displacement modified.
					InterpPointDisplaceChanged_RaiseEvent(index, cell.Value);
					break;
			}
		}

		#endregion

		#region ECamGenerateTypeChanged_Update

		/// <summary>
		/// The event goes out first so the controller can react, then the grids follow the text in
		/// the combo.
		/// </summary>
		private void ECamGenerateTypeChanged_Update()
		{
			// Raise ECamGenerateTypeChanged event.
			this.ECamGenerateTypeChanged_RaiseEvent();
			
			// Update SettingGrid.
			this.ECamGenerateTypeChanged_UpdateGridState();
		}

		/// <summary>
		/// Called only after a user commit, so SelectedItem is expected to be set here; it has no
		/// null check.
		/// </summary>
		private void ECamGenerateTypeChanged_UpdateGridState()
		{
			// Update gridState:
			string text = cbSettingMode.SelectedItem.ToString();
			// The lookup maps display text back to a value with ECamGenTypeItemValue, the same
			// call the raise method uses.
			int generateType = ECamText.ECamGenTypeItemValue(text);
			// The generate type with value 6 hides the setting grid. The same flag goes to
			// InterpGridState_Update as read-only, so interpolation displacement is editable only
			// when the setting grid is hidden.
			bool visible = generateType != 6;

			// Only Visible changes here; the row locks are not reapplied until
			// SettingGridState_Update() runs in a refresh.
			this.SettingGridState_Update(visible);
			// The same flag is passed as readOnly, so a visible setting grid makes interpolation
			// displacement read-only.
			InterpGridState_Update(visible);
		}
		
		private void btnSettingParams_Click(object sender, EventArgs e)
		{
			this.ActiveCurveSettingDialog_RaiseEvent(sender, e);
		}

        #endregion

		#region DataGridView_SettingState

		private void SettingGridState_Update(bool visible)
		{
			// Nothing else changes here; row locks and column visibility are set only by the
			// overload with no argument.
			dgvSetting.Visible = visible;
		}
		
		private void SettingGridState_Update()
		{
			// Does nothing while the grid is hidden, so callers must show the grid first for row
			// states to apply.
			if(!dgvSetting.Visible)
			{
				// We needn't do anything if the grid is not visible.
				return;
			}
			
			// Loops cover every row, so rows left from a longer earlier list are relocked.
			int totalRowCount = viewBuffer.MaxSettingPointsCount();
			int validRowCount = viewBuffer.ValidSettingPointsCount;
			
			System.Drawing.Color colorValid = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
			System.Drawing.Color colorInvalid = colorValid;
			// Rows below the valid count can be edited and the rest are locked. With 5 valid
			// points, rows 0 to 4 are open and rows 5 and up are read-only.
			for(int r = 0; r < validRowCount; r++)
			{
				dgvSetting.Rows[r].ReadOnly = false;
				dgvSetting.Rows[r].DefaultCellStyle.BackColor = colorValid;
			}

			for(int r = validRowCount; r < totalRowCount; r++)
			{
				dgvSetting.Rows[r].ReadOnly = true;
				dgvSetting.Rows[r].DefaultCellStyle.BackColor = colorInvalid;
			}
			{
				// The first point's phase and curve type are always fixed.
				dgvSetting[0, 0].ReadOnly = true;
				dgvSetting[2, 0].ReadOnly = true;
			}
			// With more than one point, the last point's phase is fixed too. With one point, row 0
			// already covers it.
			if(validRowCount > 1)
			{
				dgvSetting[0, validRowCount - 1].ReadOnly = true;
			}
			
			// Column visibility comes straight from the buffer flags on every update while the
			// grid is visible.
			ColumnCamType.Visible = viewBuffer.ECamTypeColumnIsValid;
			ColumnNote.Visible = viewBuffer.NoteColumnIsValid;

			// Set last, so a non-editable buffer locks the whole grid whatever the row settings
			// are.
			dgvSetting.ReadOnly = !viewBuffer.SettingPointIsEditable;
		}
		
		private void SettingPointsData_Show()
		{
			// Rows are written by index and must stay in step with the row states set in
			// SettingGridState_Update.
			int totalRowCount = viewBuffer.MaxSettingPointsCount();
			int validRowCount = viewBuffer.ValidSettingPointsCount;
			for(int r = 0; r < validRowCount; r++)
			{
				// Each point buffer holds four values in column order: phase, displacement, curve
				// type, note.
				ECamSettingPointViewBuffer buffer = viewBuffer.GetSettingPointViewBuffer(r);
				// The note column is always filled even if ColumnNote is hidden.
				dgvSetting[0, r].Value = buffer.Buffer[0];
				dgvSetting[1, r].Value = buffer.Buffer[1];
				dgvSetting[2, r].Value = buffer.Buffer[2];
				dgvSetting[3, r].Value = buffer.Buffer[3];
			} 
			for(int r = validRowCount; r < totalRowCount; r++)
			{
				// Unused rows are blanked so values from a longer earlier list do not remain.
				dgvSetting[0, r].Value = "";
				dgvSetting[1, r].Value = "";
				dgvSetting[2, r].Value = "";
				dgvSetting[3, r].Value = "";
			} 
		}

		#endregion

		#region DataGridView_InterpolationState

		private void InterpGridState_Update(bool readOnly)
		{
			// Only the displacement column switches; phase, speed and acceleration stay read-only
			// from the designer.
			ColumnIY.ReadOnly = readOnly;
		}

		private void InterpolationPointsData_Show()
		{
			// Same fill and blank pattern as the setting grid, for the interpolation points.
			int totalRowCount = viewBuffer.MaxInterpPointsCount();
			int validRowCount = viewBuffer.ValidInterpPointsCount;
			for(int r = 0; r < validRowCount; r++)
			{
				// Values are in column order: phase, displacement, speed, acceleration.
				ECamInterpolationPointViewBuffer buffer = viewBuffer.GetInterpolationPointViewBuffer(r);
				// Reads all four values on every refresh, whether or not the displacement column
				// is editable.
				dgvInterpolation[0, r].Value = buffer.Buffer[0];
				dgvInterpolation[1, r].Value = buffer.Buffer[1];
				dgvInterpolation[2, r].Value = buffer.Buffer[2];
				dgvInterpolation[3, r].Value = buffer.Buffer[3];
			} 
			for(int r = validRowCount; r < totalRowCount; r++)
			{
				dgvInterpolation[0, r].Value = "";
				dgvInterpolation[1, r].Value = "";
				dgvInterpolation[2, r].Value = "";
				dgvInterpolation[3, r].Value = "";
			} 
		}

		#endregion

		#region ECamSimulationChart

		private void ECamSimulationChart_Show()
		{
			// Delegates to the simulation pane, which redraws from its own controller.
			this.simulatePane.RefreshView();
		}

		#endregion

		#region ECamCurveChart

		private void ECamCurveChart_Show()
		{
			// Delegates to the plot pane, which also shows the error flag and message.
			this.plotPane.RefreshView();
		}
		
		#endregion

		#region Update XUnit/YUnit

		private void XYUnit_Show()
		{
            // Cleared before the writes; a user pick while it is false would not raise
            // XUnitChanged.
            this.enSetUnit = false;
            // The X unit values are the list indexes of ControlsText_Initialize's items.
            cbXUnit.SelectedIndex = this.viewBuffer.XUnit;
            // The Y list holds the pulse unit alone (value 1), so it is picked by its text.
            cbYUnit.SelectedItem = ECamText.YUnitItemText(this.viewBuffer.YUnit);
            // Restored right after, so a user pick made later is reported again.
            this.enSetUnit = true;
		}

		#endregion

		#region Update SettingMode

		private void ECamGenerateType_Show()
		{
            // Cleared so the write below does not raise ECamGenerateTypeChanged.
            this.enGenerateType = false;

			// The mode is selected by its display text, so the buffer's value must match one of
			// the items loaded into the combo.
			string modeItemText = ECamText.ECamGenTypeItemText(viewBuffer.ECamGenType);
			// If no item has that text, SelectedItem stays as it was and nothing is raised.
			cbSettingMode.SelectedItem = modeItemText;
            
            // Set again so the next user commit reaches subscribers.
            this.enGenerateType = true;
		}

		#endregion


		#endregion

		#region Clean Up

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components stays null unless the designer adds components needing disposal, so
				// the null check matters.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call also disposes child controls such as the grids and chart panes.
			base.Dispose( disposing );
		}
		#endregion


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.splitContainer_Client = new System.Windows.Forms.SplitContainer();
            this.splitContainerTop = new System.Windows.Forms.SplitContainer();
            this.simulatePane = new ServoLib.UI.ECam.ECamSimulatePane();
            this.plotPane = new ServoLib.UI.ECam.ECamPlotPane();
            this.tlpClient = new System.Windows.Forms.TableLayoutPanel();
            this.dgvSetting = new System.Windows.Forms.DataGridView();
            this.ColumnSX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCamType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvInterpolation = new System.Windows.Forms.DataGridView();
            this.ColumnIX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelSettingMode = new System.Windows.Forms.Panel();
            this.btnSettingParams = new System.Windows.Forms.Button();
            this.lbSettingMode = new System.Windows.Forms.Label();
            this.btnInsertSettingPoint = new System.Windows.Forms.Button();
            this.btnDeleteSettingPoint = new System.Windows.Forms.Button();
            this.lbXUnit = new System.Windows.Forms.Label();
            this.cbSettingMode = new System.Windows.Forms.ComboBox();
            this.lbYUnit = new System.Windows.Forms.Label();
            this.cbXUnit = new System.Windows.Forms.ComboBox();
            this.cbYUnit = new System.Windows.Forms.ComboBox();
            this.splitContainer_Client.Panel1.SuspendLayout();
            this.splitContainer_Client.Panel2.SuspendLayout();
            this.splitContainer_Client.SuspendLayout();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            this.tlpClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInterpolation)).BeginInit();
            this.panelSettingMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_Client
            // 
            this.splitContainer_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Client.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Client.Name = "splitContainer_Client";
            this.splitContainer_Client.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Client.Panel1
            // 
            this.splitContainer_Client.Panel1.Controls.Add(this.splitContainerTop);
            // 
            // splitContainer_Client.Panel2
            // 
            this.splitContainer_Client.Panel2.Controls.Add(this.tlpClient);
            this.splitContainer_Client.Panel2MinSize = 140;
            this.splitContainer_Client.Size = new System.Drawing.Size(900, 624);
            this.splitContainer_Client.SplitterDistance = 388;
            this.splitContainer_Client.SplitterWidth = 3;
            this.splitContainer_Client.TabIndex = 1;
            // 
            // splitContainerTop
            // 
            this.splitContainerTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTop.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTop.Name = "splitContainerTop";
            // 
            // splitContainerTop.Panel1
            // 
            this.splitContainerTop.Panel1.Controls.Add(this.simulatePane);
            this.splitContainerTop.Panel1MinSize = 120;
            // 
            // splitContainerTop.Panel2
            // 
            this.splitContainerTop.Panel2.Controls.Add(this.plotPane);
            this.splitContainerTop.Panel2MinSize = 120;
            this.splitContainerTop.Size = new System.Drawing.Size(900, 388);
            this.splitContainerTop.SplitterDistance = 271;
            this.splitContainerTop.TabIndex = 0;
            // 
            // simulatePane
            // 
            this.simulatePane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simulatePane.Location = new System.Drawing.Point(0, 0);
            this.simulatePane.MinimumSize = new System.Drawing.Size(100, 100);
            this.simulatePane.Name = "simulatePane";
            this.simulatePane.Size = new System.Drawing.Size(271, 388);
            this.simulatePane.TabIndex = 0;
            // 
            // plotPane
            // 
            this.plotPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotPane.Location = new System.Drawing.Point(0, 0);
            this.plotPane.MinimumSize = new System.Drawing.Size(200, 100);
            this.plotPane.Name = "plotPane";
            this.plotPane.Size = new System.Drawing.Size(625, 388);
            this.plotPane.TabIndex = 0;
            // 
            // tlpClient
            // 
            this.tlpClient.ColumnCount = 3;
            this.tlpClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 339F));
            this.tlpClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClient.Controls.Add(this.dgvSetting, 1, 0);
            this.tlpClient.Controls.Add(this.dgvInterpolation, 2, 0);
            this.tlpClient.Controls.Add(this.panelSettingMode, 0, 0);
            this.tlpClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpClient.Location = new System.Drawing.Point(0, 0);
            this.tlpClient.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tlpClient.Name = "tlpClient";
            this.tlpClient.RowCount = 1;
            this.tlpClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClient.Size = new System.Drawing.Size(900, 233);
            this.tlpClient.TabIndex = 0;
            // 
            // dgvSetting
            // 
            this.dgvSetting.AllowUserToAddRows = false;
            this.dgvSetting.AllowUserToDeleteRows = false;
            this.dgvSetting.AllowUserToResizeRows = false;
            this.dgvSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSX,
            this.ColumnSY,
            this.ColumnCamType,
            this.ColumnNote});
            this.dgvSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSetting.Location = new System.Drawing.Point(342, 2);
            this.dgvSetting.Margin = new System.Windows.Forms.Padding(3, 2, 2, 0);
            this.dgvSetting.MultiSelect = false;
            this.dgvSetting.Name = "dgvSetting";
            this.dgvSetting.RowHeadersWidth = 60;
            this.dgvSetting.RowTemplate.Height = 20;
            this.dgvSetting.Size = new System.Drawing.Size(350, 231);
            this.dgvSetting.TabIndex = 1;
            // 
            // ColumnSX
            // 
            this.ColumnSX.HeaderText = "X（相位）";
            this.ColumnSX.Name = "ColumnSX";
            this.ColumnSX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSX.Width = 75;
            // 
            // ColumnSY
            // 
            this.ColumnSY.HeaderText = "S（位移）";
            this.ColumnSY.Name = "ColumnSY";
            this.ColumnSY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSY.Width = 110;
            // 
            // ColumnCamType
            // 
            this.ColumnCamType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnCamType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColumnCamType.HeaderText = "曲线类型";
            this.ColumnCamType.Name = "ColumnCamType";
            this.ColumnCamType.Width = 110;
            // 
            // ColumnNote
            // 
            this.ColumnNote.HeaderText = "说明";
            this.ColumnNote.Name = "ColumnNote";
            this.ColumnNote.ReadOnly = true;
            this.ColumnNote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnNote.Width = 120;
            // 
            // dgvInterpolation
            // 
            this.dgvInterpolation.AllowUserToAddRows = false;
            this.dgvInterpolation.AllowUserToDeleteRows = false;
            this.dgvInterpolation.AllowUserToResizeRows = false;
            this.dgvInterpolation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnIX,
            this.ColumnIY,
            this.ColumnIV,
            this.ColumnIA});
            this.dgvInterpolation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInterpolation.Location = new System.Drawing.Point(697, 2);
            this.dgvInterpolation.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.dgvInterpolation.MultiSelect = false;
            this.dgvInterpolation.Name = "dgvInterpolation";
            this.dgvInterpolation.RowHeadersWidth = 60;
            this.dgvInterpolation.RowTemplate.Height = 20;
            this.dgvInterpolation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInterpolation.Size = new System.Drawing.Size(203, 231);
            this.dgvInterpolation.TabIndex = 2;
            // 
            // ColumnIX
            // 
            this.ColumnIX.HeaderText = "X（相位）";
            this.ColumnIX.Name = "ColumnIX";
            this.ColumnIX.ReadOnly = true;
            this.ColumnIX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnIX.Width = 75;
            // 
            // ColumnIY
            // 
            this.ColumnIY.HeaderText = "S（位移）";
            this.ColumnIY.Name = "ColumnIY";
            this.ColumnIY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnIY.Width = 110;
            // 
            // ColumnIV
            // 
            this.ColumnIV.HeaderText = "V（速度）";
            this.ColumnIV.Name = "ColumnIV";
            this.ColumnIV.ReadOnly = true;
            this.ColumnIV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnIV.Width = 120;
            // 
            // ColumnIA
            // 
            this.ColumnIA.HeaderText = "A（加速度）";
            this.ColumnIA.Name = "ColumnIA";
            this.ColumnIA.ReadOnly = true;
            this.ColumnIA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnIA.Width = 120;
            // 
            // panelSettingMode
            // 
            this.panelSettingMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSettingMode.Controls.Add(this.btnSettingParams);
            this.panelSettingMode.Controls.Add(this.lbSettingMode);
            this.panelSettingMode.Controls.Add(this.btnInsertSettingPoint);
            this.panelSettingMode.Controls.Add(this.btnDeleteSettingPoint);
            this.panelSettingMode.Controls.Add(this.lbXUnit);
            this.panelSettingMode.Controls.Add(this.cbSettingMode);
            this.panelSettingMode.Controls.Add(this.lbYUnit);
            this.panelSettingMode.Controls.Add(this.cbXUnit);
            this.panelSettingMode.Controls.Add(this.cbYUnit);
            this.panelSettingMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettingMode.Location = new System.Drawing.Point(0, 2);
            this.panelSettingMode.Margin = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.panelSettingMode.Name = "panelSettingMode";
            this.panelSettingMode.Size = new System.Drawing.Size(337, 231);
            this.panelSettingMode.TabIndex = 3;
            // 
            // btnSettingParams
            // 
            this.btnSettingParams.Location = new System.Drawing.Point(180, 30);
            this.btnSettingParams.Name = "btnSettingParams";
            this.btnSettingParams.Size = new System.Drawing.Size(137, 23);
            this.btnSettingParams.TabIndex = 14;
            this.btnSettingParams.Text = "设置曲线参数...";
            this.btnSettingParams.UseVisualStyleBackColor = true;
            this.btnSettingParams.Click += new System.EventHandler(this.btnSettingParams_Click);
            // 
            // lbSettingMode
            // 
            this.lbSettingMode.AutoSize = true;
            this.lbSettingMode.Location = new System.Drawing.Point(13, 16);
            this.lbSettingMode.Name = "lbSettingMode";
            this.lbSettingMode.Size = new System.Drawing.Size(77, 12);
            this.lbSettingMode.TabIndex = 12;
            this.lbSettingMode.Text = "选择设定方式";
            // 
            // btnInsertSettingPoint
            // 
            this.btnInsertSettingPoint.Location = new System.Drawing.Point(180, 83);
            this.btnInsertSettingPoint.Name = "btnInsertSettingPoint";
            this.btnInsertSettingPoint.Size = new System.Drawing.Size(137, 23);
            this.btnInsertSettingPoint.TabIndex = 5;
            this.btnInsertSettingPoint.Text = "插入设定点 >>>";
            this.btnInsertSettingPoint.UseVisualStyleBackColor = true;
            this.btnInsertSettingPoint.Click += new System.EventHandler(this.btnInsertSettingPoint_Click);
            // 
            // btnDeleteSettingPoint
            // 
            this.btnDeleteSettingPoint.Location = new System.Drawing.Point(180, 112);
            this.btnDeleteSettingPoint.Name = "btnDeleteSettingPoint";
            this.btnDeleteSettingPoint.Size = new System.Drawing.Size(137, 23);
            this.btnDeleteSettingPoint.TabIndex = 6;
            this.btnDeleteSettingPoint.Text = "删除设定点 >>>";
            this.btnDeleteSettingPoint.UseVisualStyleBackColor = true;
            this.btnDeleteSettingPoint.Click += new System.EventHandler(this.btnDeleteSettingPoint_Click);
            // 
            // lbXUnit
            // 
            this.lbXUnit.AutoSize = true;
            this.lbXUnit.Location = new System.Drawing.Point(13, 58);
            this.lbXUnit.Name = "lbXUnit";
            this.lbXUnit.Size = new System.Drawing.Size(53, 12);
            this.lbXUnit.TabIndex = 11;
            this.lbXUnit.Text = "相位单位";
            // 
            // cbSettingMode
            // 
            this.cbSettingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSettingMode.FormattingEnabled = true;
            this.cbSettingMode.Location = new System.Drawing.Point(15, 31);
            this.cbSettingMode.Name = "cbSettingMode";
            this.cbSettingMode.Size = new System.Drawing.Size(146, 20);
            this.cbSettingMode.TabIndex = 4;
            this.cbSettingMode.SelectionChangeCommitted += new System.EventHandler(this.cbSettingMode_SelectionChangeCommitted);
            // 
            // lbYUnit
            // 
            this.lbYUnit.AutoSize = true;
            this.lbYUnit.Location = new System.Drawing.Point(14, 100);
            this.lbYUnit.Name = "lbYUnit";
            this.lbYUnit.Size = new System.Drawing.Size(53, 12);
            this.lbYUnit.TabIndex = 12;
            this.lbYUnit.Text = "位移单位";
            // 
            // cbXUnit
            // 
            this.cbXUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbXUnit.FormattingEnabled = true;
            this.cbXUnit.Location = new System.Drawing.Point(15, 73);
            this.cbXUnit.Name = "cbXUnit";
            this.cbXUnit.Size = new System.Drawing.Size(146, 20);
            this.cbXUnit.TabIndex = 3;
            // 
            // cbYUnit
            // 
            this.cbYUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbYUnit.FormattingEnabled = true;
            this.cbYUnit.Location = new System.Drawing.Point(15, 115);
            this.cbYUnit.Name = "cbYUnit";
            this.cbYUnit.Size = new System.Drawing.Size(146, 20);
            this.cbYUnit.TabIndex = 4;
            // 
            // ECamDesignUserPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer_Client);
            this.Name = "ECamDesignUserPane";
            this.Size = new System.Drawing.Size(900, 624);
            this.splitContainer_Client.Panel1.ResumeLayout(false);
            this.splitContainer_Client.Panel2.ResumeLayout(false);
            this.splitContainer_Client.ResumeLayout(false);
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel2.ResumeLayout(false);
            this.splitContainerTop.ResumeLayout(false);
            this.tlpClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInterpolation)).EndInit();
            this.panelSettingMode.ResumeLayout(false);
            this.panelSettingMode.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
