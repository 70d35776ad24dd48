/*
 * Shows one axis's drive parameters in up to eight tabbed grids and starts background read, write
 * and restore jobs for them. The constructor builds the controls, sets button states and localized
 * text, puts the eight grids and tabs into index-tagged arrays, and creates the four workers.
 * LoadProject must come next: it binds the project, axis, drive info and the axis's parameter
 * data. It then decides which tabs are visible and fills each grid from the drive's
 * parameter-editor config. The first time the form becomes visible with auto-read on, it reads all
 * values once. Closing the form stops all four workers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.Project;
using ServoLib.Data;
using ServoLib.DataX;
using ServoLib.UI.Grid;

namespace ServoLib.UI {
    public partial class ParametersForm : Form {
        /// <summary>
        /// Grid for the first parameter group; it and grid_Params2 to grid_Params8 are listed in
        /// theGridItems in that order, so the grid at index i belongs to the tab at index i.
        /// </summary>
        private SourceGrid.Grid grid_Params1;
        private TableLayoutPanel tlp_Client;
        private Panel panel_Operation;
        private Button button_ExportNowValue;
        private Button button_ImportSetValue;
        private Button button_ReadNowValue;
        private Button button_WriteSetValue;
        /// <summary>
        /// Holds the eight group tabs; superTabItem1 to superTabItem7 take configured groups, and
        /// superTabItem8 is kept for the custom group.
        /// </summary>
        private SuperTabControl superTabControl_Parameters;
        private SuperTabControlPanel superTabControlPanel1;
        private SuperTabItem superTabItem1;
        private SuperTabControlPanel superTabControlPanel8;
        private SuperTabItem superTabItem8;
        private SuperTabControlPanel superTabControlPanel7;
        private SuperTabItem superTabItem7;
        private SuperTabControlPanel superTabControlPanel6;
        private SuperTabItem superTabItem6;
        private SuperTabControlPanel superTabControlPanel5;
        private SuperTabItem superTabItem5;
        private SuperTabControlPanel superTabControlPanel4;
        private SuperTabItem superTabItem4;
        private SuperTabControlPanel superTabControlPanel3;
        private SuperTabItem superTabItem3;
        private SuperTabControlPanel superTabControlPanel2;
        private SuperTabItem superTabItem2;
        private SourceGrid.Grid grid_Params8;
        private SourceGrid.Grid grid_Params7;
        private SourceGrid.Grid grid_Params6;
        private SourceGrid.Grid grid_Params5;
        private SourceGrid.Grid grid_Params4;
        private SourceGrid.Grid grid_Params3;
        private SourceGrid.Grid grid_Params2;
        private Button button_ClearSetValue;
        private GroupBox groupBox_ValueFormat;
        private RadioButton radioButton_Hexadecimal;
        private RadioButton radioButton_Decimal;
        private Button button_RestoreDefault;
        private Panel panel_Grid;
        private SplitContainer splitContainer_Grid;
        private ProgressPane theProgressBar;
        private Button button_WriteActiveGroup;
        private Button button_WriteOffline;
        private Button button_AddCustomParameter;
        private RichTextBox richTextBox_ParamNote;
        private TableLayoutPanel tlp_CustomParameters;
        private Panel panel_CustomOperation;
        private Button button_DeleteAllCustomParameters;
        private Button button_DeleteCustomParameter;
        private Button button_ModifyCustomParameter;
        private Label label_CustomWarning;
        private GroupBox groupBox_PnAddrFormat;
        private RadioButton radioButton_AbsoluteAddr;
        private RadioButton radioButton_OffsetAddr;

        /// <summary>
        /// Starts empty.
        /// </summary>
        private string theErrorMessage = "";

        private AxisInfo theAxisInfo_Proj = null;
        private DriveProject theDrvProj = null;
        private DriveInfo theDrvInfo_Proj = null;
        /// <summary>
        /// Copied from the project's communication settings (CommSetInfo.DeviceSn) when LoadProject
        /// runs.
        /// </summary>
        private uint theDbusSn = 0;

        private int pnAddrViewMode = 0;//[0]Offset Mode; [1]Absolute Mode

        /// <summary>
        /// Parameter data of the loaded axis; stays null if the project has no data for that axis
        /// index, and the tab-change handler then returns at once.
        /// </summary>
        private ParamEditorDataX theParamsData = null;
        private int theActiveCustomParamRow = -1;
        private CustomParamInfo theActiveCustomParamInfo = null;

        /// <summary>
        /// Starts true so the first showing of the form triggers a full read; the VisibleChanged
        /// handler clears it after that read.
        /// </summary>
        private bool enableAutoRead = true;

        /// <summary>
        /// Both arrays are filled in the constructor, so methods that index them, such as
        /// ActiveTabPage, must not run on a half-built form.
        /// </summary>
        private SourceGrid.Grid[] theGridItems = null;
        private SuperTabItem[] theTabItems = null;

        private ParamsReadAllWorker theReadAllWorker = null;
        private ParamsWriteAllWorker theWriteAllWorker = null;
        private ParamsWriteGroupWorker theWriteGroupWorker = null;
        private ParamsRestoreAllWorker theRestoreWorker = null;

        private IContainer components = null;

        /// <summary>
        /// Binds the form to a project and one of its axes, then rebuilds the view: address-format
        /// box, tab visibility and grid rows, address column, then values. If GetAxisData returns
        /// null, theParamsData keeps its previous value.
        /// </summary>
        public void LoadProject(DriveProject proj, AxisInfo axisInfo) {
            theAxisInfo_Proj = axisInfo;
            theDrvProj = proj;
            theDrvInfo_Proj = proj.DrvInfo;
            theDbusSn = proj.DataMgr.CommSetInfo.DeviceSn;

            AxisData axisData = proj.DataMgr.GetAxisData(axisInfo.AxisIndex);
            if (axisData != null) {
                theParamsData = axisData.ParamsData;
            }

            // Runs after theAxisInfo_Proj is set, because PnAddrFormat_Load hides the
            // address-format box when no axis is bound.
            PnAddrFormat_Load();

            LoadParametersGridItems();
            Parameters_ShowPnAddr();
            Parameters_ShowValue(true);
        }

        /// <summary>
        /// Lets a caller turn the one-time read on the next VisibleChanged on or off; passing true
        /// again allows one more read when the form is next shown.
        /// </summary>
        public void EnableAutoRead(bool enable) {
            enableAutoRead = enable;
        }

        /// <summary>
        /// Selects a group tab by position, 0 to 7. Indexes outside the array and tabs hidden by
        /// LoadParametersGridItems are ignored without any error, so asking for a group the drive
        /// lacks leaves the current tab selected.
        /// </summary>
        public void ActiveTabPage(int pageIndex) {
            if (pageIndex < 0 || pageIndex >= theTabItems.Length) {
                return;
            }

            if (!theTabItems[pageIndex].Visible) {
                return;
            }

            superTabControl_Parameters.SelectedTab = theTabItems[pageIndex];
        }

        public void ShowNowValue() {
            Parameters_ShowNowValue(true);
        }

        public void ShowValue() {
            Parameters_ShowValue(true);
        }

        /// <summary>
        /// InitializeComponent must run before Initialize, because Initialize reads the
        /// designer-created controls to build the grid and tab arrays.
        /// </summary>
        public ParametersForm() {
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// Order matters: button states and texts first, then the index arrays, then the four
        /// workers, and only then the visibility and closing handlers, so those handlers never see
        /// a half-built form.
        /// </summary>
        private void Initialize() {
            LoadUiState();
            LoadUiText();

            InitializeGridItems();
            InitializeTabItems();

            LoadReadAllWorker();
            LoadWriteAllWorker();
            LoadWriteActiveGroupWorker();
            LoadRestoreAllWorker();

            VisibleChanged += ParametersForm_VisibleChanged;
            FormClosing += ParametersForm_FormClosing;
        }

        /// <summary>
        /// Only Add is enabled at first; modify and delete start disabled.
        /// </summary>
        private void LoadUiState() {
            button_AddCustomParameter.Enabled = true;
            button_ModifyCustomParameter.Enabled = false;
            button_DeleteCustomParameter.Enabled = false;
            button_DeleteAllCustomParameters.Enabled = false;
        }

        /// <summary>
        /// Every caption except the designer text comes from GetUiText by resource key.
        /// </summary>
        private void LoadUiText() {
            button_ReadNowValue.Text = GetUiText("ParamsForm_ReadAll");

            button_WriteSetValue.Text = GetUiText("ParamsForm_WriteAll");

            button_WriteActiveGroup.Text = GetUiText("ParamsForm_WriteActiveGroup");

            button_WriteOffline.Text = GetUiText("ParamsForm_WriteAllOffline");

            button_ExportNowValue.Text = GetUiText("ParamsForm_ExportNowValue");

            button_ImportSetValue.Text = GetUiText("ParamsForm_ImportSetValue");

            button_ClearSetValue.Text = GetUiText("ParamsForm_ClearSetValue");

            button_RestoreDefault.Text = GetUiText("ParamsForm_RestoreDefault");

            groupBox_ValueFormat.Text = GetUiText("ParamsForm_ValueViewFormat");
            radioButton_Hexadecimal.Text = GetUiText("ParamsForm_Hexadecimal");
            radioButton_Decimal.Text = GetUiText("ParamsForm_Decimal");

            groupBox_PnAddrFormat.Text = GetUiText("PnAddr_ViewMode");
            radioButton_OffsetAddr.Text = GetUiText("PnAddr_ViewMode_Offset");
            radioButton_AbsoluteAddr.Text = GetUiText("PnAddr_ViewMode_Absolute");

            button_AddCustomParameter.Text = GetUiText("ParamsForm_AddCustomParameter");

            button_ModifyCustomParameter.Text = GetUiText("ParamsForm_ModifyCustomParameter");

            button_DeleteCustomParameter.Text = GetUiText("ParamsForm_DeleteCustomParameter");

            button_DeleteAllCustomParameters.Text = GetUiText("ParamsForm_DeleteAllCustomParameter");

            label_CustomWarning.Text = GetUiText("ParamsForm_CustomWarning");
        }

        /// <summary>
        /// Runs on both show and hide; only a show with enableAutoRead set does anything. Current
        /// values are shown first, then the read-all job starts. Clearing the flag means hiding and
        /// showing again does not start another read.
        /// </summary>
        private void ParametersForm_VisibleChanged(object sender, EventArgs e) {
            if (Visible) {
                if (enableAutoRead) {
                    Parameters_ShowNowValue(true);
                    ReadAll_Start();
                    enableAutoRead = false;
                }
            }
        }

        /// <summary>
        /// Stops every background job, so none of them keeps running against a closed form.
        /// </summary>
        private void ParametersForm_FormClosing(object sender, FormClosingEventArgs e) {
            WriteAll_Stop();
            WriteActiveGroup_Stop();
            ReadAll_Stop();
            RestoreAll_Stop();
        }

        /// <summary>
        /// The offset/absolute address switch is shown only for an axis index above 0. Axis 0, or
        /// no axis at all, hides it.
        /// </summary>
        private void PnAddrFormat_Load() {
            if (theAxisInfo_Proj == null) {
                groupBox_PnAddrFormat.Visible = false;
                return;
            }

            groupBox_PnAddrFormat.Visible = (theAxisInfo_Proj.AxisIndex > 0) ? true : false;
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice moves. Acting only on the
        /// button that is now checked makes Parameters_ShowPnAddr run once per switch.
        /// </summary>
        private void radioButton_OffsetAddr_CheckedChanged(object sender, EventArgs e) {
            if (radioButton_OffsetAddr.Checked) {
                pnAddrViewMode = 0;
                Parameters_ShowPnAddr();
            }
        }

        /// <summary>
        /// Same pattern as the offset button, but sets mode 1.
        /// </summary>
        private void radioButton_AbsoluteAddr_CheckedChanged(object sender, EventArgs e) {
            if (radioButton_AbsoluteAddr.Checked) {
                pnAddrViewMode = 1;
                Parameters_ShowPnAddr();
            }
        }

        /// <summary>
        /// Tag holds each grid's position (0 to 7), so handlers that get only the grid can find
        /// which group it belongs to.
        /// </summary>
        private void InitializeGridItems() {
            theGridItems = new SourceGrid.Grid[] {
                grid_Params1 ,
                grid_Params2 ,
                grid_Params3 ,
                grid_Params4 ,
                grid_Params5 ,
                grid_Params6 ,
                grid_Params7 ,
                grid_Params8 ,
            };

            int gridLen = theGridItems.Length;
            for (int i = 0; i < gridLen; ++i) {
                theGridItems[i].Tag = i;
            }
        }

        /// <summary>
        /// Tags each tab with its position, matching the grid tags, and hooks the tab-change event
        /// after the array exists.
        /// </summary>
        private void InitializeTabItems() {
            theTabItems = new SuperTabItem[] {
                superTabItem1 ,
                superTabItem2 ,
                superTabItem3 ,
                superTabItem4 ,
                superTabItem5 ,
                superTabItem6 ,
                superTabItem7 ,
                superTabItem8 ,
            };

            int tabLen = theTabItems.Length;
            for (int i = 0; i < tabLen; ++i) {
                theTabItems[i].Tag = i;
            }

            superTabControl_Parameters.SelectedTabChanged += SuperTabControl_Parameters_SelectedTabChanged;
        }

        private void SuperTabControl_Parameters_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e) {
            if (theDrvInfo_Proj == null || theParamsData == null) {
                return;
            }
        }

        /// <summary>
        /// Sets tab visibility and fills the grids from the drive feature of the bound axis. If the
        /// parameter editor is off, all eight tabs are hidden. Otherwise tab 7 follows
        /// EnableCustomGroup, and tabs 0 to 6 are shown only below the group count. For example, a
        /// count of 3 shows tabs 0 to 2 and hides 3 to 6. A null feature or config returns before
        /// anything changes.
        /// </summary>
        private void LoadParametersGridItems() {
            if (theDrvInfo_Proj == null || theAxisInfo_Proj == null) {
                return;
            }

            DriveFeature drvFeature = theDrvInfo_Proj.GetDriveFeature(theAxisInfo_Proj.AxisIndex);
            if (drvFeature == null) {
                return;
            }

            if (!drvFeature.ParamEditorEnabled) {
                for (int i = 7; i >= 0; --i) {
                    theTabItems[i].Visible = false;
                }
                return;
            }

            ParameterEditorConfig paramCfg = drvFeature.ParamEditorCfg;
            if (paramCfg == null) {
                return;
            }

            int groupIndex = 7;
            if (paramCfg.EnableCustomGroup) {
                theTabItems[groupIndex].Visible = true;
            } else {
                theTabItems[groupIndex].Visible = false;
            }

            // Each configured group i fills tab i and grid i; slot 7 is kept for the custom group.
            int paramGroupCount = paramCfg.GetParamGroupCount();
            for (int i = 6; i >= 0; --i) {
                if (i < paramGroupCount) {
                    theTabItems[i].Visible = true;
                } else {
                    theTabItems[i].Visible = false;
                }
            }

            ParameterGroup paramGroup = null;
            for (int i = 0; i < paramGroupCount; ++i) {
                paramGroup = paramCfg.GetParamGroupByIndex(i);
                // A null group leaves its tab visible but with its designer caption and an empty
                // grid.
                if (paramGroup != null) {
                    theTabItems[i].Text = paramGroup.Text;
                    LoadParametersGridItem(theGridItems[i], paramGroup);
                }
            }

            // The custom group always goes to slot 7 and is built by LoadCustomParametersGridItem
            // instead of the standard builder.
            if (paramCfg.EnableCustomGroup) {
                groupIndex = 7;
                paramGroup = paramCfg.GetCustomGroup();
                if (paramGroup != null) {
                    theTabItems[groupIndex].Text = paramGroup.Text;
                    LoadCustomParametersGridItem(theGridItems[groupIndex], paramGroup);
                }
                groupIndex++;
            }
        }

        /// <summary>
        /// CAN and EtherCAT drives both get the object-dictionary layout with index and subindex
        /// columns; every other drive type uses Common_LoadParametersGridItem.
        /// </summary>
        private void LoadParametersGridItem(SourceGrid.Grid grid, ParameterGroup group) {
            if (theDrvInfo_Proj == null) {
                return;
            }

            if (theDrvInfo_Proj.IsCanDrive()) {
                CANopen_Ecat_LoadParametersGridItem(grid, group);
                return;
            }

            if (theDrvInfo_Proj.IsEcatDrive()) {
                CANopen_Ecat_LoadParametersGridItem(grid, group);
                return;
            }

            Common_LoadParametersGridItem(grid, group);
        }

        /// <summary>
        /// Builds a 16-column grid with one fixed header row, then one row per defined parameter in
        /// the group's address range. Each data row and its set-value cell carry the PnInfo in Tag.
        /// Only the set-value cell gets an editor and an edit-ended controller. The other cells are
        /// plain display cells.
        /// </summary>
        private void CANopen_Ecat_LoadParametersGridItem(SourceGrid.Grid grid, ParameterGroup group) {
            if (theDrvInfo_Proj == null) {
                return;
            }

            PnInfoManager pnInfoMgr = theDrvInfo_Proj.PnInfoMgr;
            if (pnInfoMgr == null) {
                return;
            }

            PnTextInfo nameText = pnInfoMgr.ThePnNameInfo;
            PnTextInfo pnNoteText = pnInfoMgr.ThePnNoteInfo;
            PnTextInfo unitText = pnInfoMgr.ThePnUnitInfo;

            // Data rows use this default height of 24; the header row gets 2 more, so 26.
            int rowHeight = 24;
            int colCount = 16;

            grid.BorderStyle = BorderStyle.FixedSingle;
            grid.ColumnsCount = colCount;
            grid.DefaultHeight = rowHeight;
            grid.EnableSort = false;
            // Widths in column order: index, subindex, address, name, now, set, default, min and
            // max values, unit, data type, access, the three 25-wide P/S/T image columns, and a
            // 600-wide note.
            grid.Columns[0].Width = 55;
            grid.Columns[1].Width = 55;
            grid.Columns[2].Width = 70;
            grid.Columns[3].Width = 200;
            grid.Columns[4].Width = 100;
            grid.Columns[5].Width = 100;
            grid.Columns[6].Width = 100;
            grid.Columns[7].Width = 100;
            grid.Columns[8].Width = 100;
            grid.Columns[9].Width = 70;
            grid.Columns[10].Width = 70;
            grid.Columns[11].Width = 70;
            grid.Columns[12].Width = 25;
            grid.Columns[13].Width = 25;
            grid.Columns[14].Width = 25;
            grid.Columns[15].Width = 600;

            // The border width is set to 0 and the focused cell takes the selection's back color,
            // so focus is shown the same as plain selection. FocusRowEntered then shows details
            // for each newly focused row. If the selection is not a SelectionBase, none of this is
            // set up.
            SourceGrid.Selection.SelectionBase selection = grid.Selection as SourceGrid.Selection.SelectionBase;
            if (selection != null) {
                DevAge.Drawing.RectangleBorder border = selection.Border;
                border.SetWidth(0);
                selection.Border = border;
                selection.FocusBackColor = selection.BackColor;

                selection.FocusRowEntered += CANopen_Ecat_Grid_Selection_FocusRowEntered;
            }

            // The header row is fixed so it stays in place while scrolling; no column is fixed.
            grid.FixedRows = 1;
            grid.FixedColumns = 0;

            // The header background is gray with alpha 32 of 255, a light tint. All header cells
            // share this one view, in a bold 10-point face of the form's font family.
            DevAge.Drawing.VisualElements.ColumnHeader colHeaderVb = new DevAge.Drawing.VisualElements.ColumnHeader();
            colHeaderVb.BackColor = Color.FromArgb(32, Color.Gray);

            SourceGrid.Cells.Views.ColumnHeader colViewBase = new SourceGrid.Cells.Views.ColumnHeader();
            colViewBase.Background = colHeaderVb;
            colViewBase.Font = new Font(Font.FontFamily, 10, FontStyle.Bold);

            int rowIndex = 0;
            string headerText = "";

            rowIndex = 0;
            grid.Rows.Insert(rowIndex);
            grid.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            grid.Rows[rowIndex].Height = rowHeight + 2;

            int colIndex = 0;
            headerText = GetUiText("ParamsForm_Index");
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 1;
            headerText = GetUiText("ParamsForm_SubIndex");
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 2;
            headerText = GetUiText("ParamsForm_PnAddr");
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 3;
            headerText = GetUiText("ParamsForm_ParamName");
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 4;
            headerText = GetUiText("ParamsForm_NowValue");
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 5;
            headerText = GetUiText("ParamsForm_SetValue");
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 6;
            headerText = GetUiText("ParamsForm_DefaultValue");
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 7;
            headerText = GetUiText("ParamsForm_MinValue");
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 8;
            headerText = GetUiText("ParamsForm_MaxValue");
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 9;
            headerText = GetUiText("ParamsForm_Unit");
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 10;
            headerText = GetUiText("ParamsForm_DataType");
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 11;
            headerText = GetUiText("ParamsForm_Access");
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 12;
            headerText = "P";
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 13;
            headerText = "S";
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 14;
            headerText = "T";
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            colIndex = 15;
            headerText = GetUiText("ParamsForm_Note");
            grid[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid[rowIndex, colIndex].View = colViewBase;

            // One editor and one event repeater are made per grid and shared by every set-value
            // cell. Any edit in this grid therefore ends in
            // SetValue_CellEventRepeater_CellEditEnded, which must use the cell or row to find the
            // parameter. The editor opens on focus, double-click, any key or F2.
            SourceGrid.Cells.Editors.TextBox theSetValueEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            theSetValueEditor.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.AnyKey | SourceGrid.EditableMode.F2Key;

            GridCellEventRepeater theSetValueEventRepeater = new GridCellEventRepeater();
            theSetValueEventRepeater.CellEditEnded += SetValue_CellEventRepeater_CellEditEnded;

            // Scans MaxPnCount consecutive addresses from StartPnAddress. An address with no
            // PnInfo is skipped but still counted, so rows exist only for defined parameters.
            // Example: count 4, start A, and no info at A+1 gives three data rows (1 to 3) for A,
            // A+2 and A+3.
            PnInfo paramInfo = null;
            ushort paramAddr = group.StartPnAddress;
            string text = "";
            int paramCount = group.MaxPnCount;
            for (int i = 0; i < paramCount; ++i) {
                paramInfo = pnInfoMgr.GetPnInfo(paramAddr);
                if (paramInfo == null) {
                    // The address must still advance before continue, because the advance at the
                    // end of the loop is skipped.
                    ++paramAddr;
                    continue;
                }

                // Rows are added right after the previous one, so data row n (from 1) is the n-th
                // defined parameter and never the raw offset in the group.
                ++rowIndex;
                grid.Rows.Insert(rowIndex);
                grid.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                // The row Tag carries the PnInfo so handlers can get it back from a row index.
                grid.Rows[rowIndex].Tag = paramInfo;

                colIndex = 0;
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Cell();
                grid[rowIndex, colIndex].Value = ParamHelper.CoEObjIndexString(paramAddr);

                colIndex = 1;
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Cell();
                grid[rowIndex, colIndex].Value = ParamHelper.CoEObjSubIndexString(paramAddr);

                colIndex = 2;
                text = ParamHelper.PnNameText(paramAddr);
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);

                // Name, unit and note texts are looked up by the address widened to uint.
                text = nameText.Get((uint)paramAddr);
                colIndex = 3;
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);

                colIndex = 4;
                // The now-value cell starts empty.
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Cell();
                grid[rowIndex, colIndex].Value = "";

                colIndex = 5;
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Cell();
                // The set-value cell also carries the PnInfo, so the edit handler can reach it
                // from the cell alone.
                grid[rowIndex, colIndex].Tag = paramInfo;
                // When EffectiveTime is 3, no editor is attached and the cell cannot be edited in
                // place. It still gets the repeater and an empty value.
                if (paramInfo.EffectiveTime != 3) {
                    grid[rowIndex, colIndex].Editor = theSetValueEditor;
                }
                grid[rowIndex, colIndex].AddController(theSetValueEventRepeater);
                grid[rowIndex, colIndex].Value = "";

                colIndex = 6;
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Cell();
                // Default, min and max are formatted by ParamValueString from the parameter's own
                // data type.
                grid[rowIndex, colIndex].Value = ParamValueString(paramInfo.DefaultValue, paramInfo.DataType);

                colIndex = 7;
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Cell();
                grid[rowIndex, colIndex].Value = ParamValueString(paramInfo.MinValue, paramInfo.DataType);

                colIndex = 8;
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Cell();
                grid[rowIndex, colIndex].Value = ParamValueString(paramInfo.MaxValue, paramInfo.DataType);

                text = unitText.Get((uint)paramAddr);
                colIndex = 9;
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);

                colIndex = 10;
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Cell();
                grid[rowIndex, colIndex].Value = ParamHelper.ParamDataTypeString(paramInfo.DataType);

                colIndex = 11;
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Cell();
                grid[rowIndex, colIndex].Value = ParamHelper.ParamAttributeString(paramInfo.EffectiveTime);

                colIndex = 12;
                // Image cells show the check icon when the flag is set and nothing when it is
                // clear.
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Image();
                grid[rowIndex, colIndex].Value = (paramInfo.P) ? Resource.CheckOK_16x16 : null;

                colIndex = 13;
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Image();
                grid[rowIndex, colIndex].Value = (paramInfo.S) ? Resource.CheckOK_16x16 : null;

                colIndex = 14;
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Image();
                grid[rowIndex, colIndex].Value = (paramInfo.T) ? Resource.CheckOK_16x16 : null;

                // The raw note text is passed through ParamHelper.PnNoteText before display.
                text = pnNoteText.Get((uint)paramAddr);
                text = ParamHelper.PnNoteText(text);
                colIndex = 15;
                grid[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);

                paramAddr++;
            }
        }

        /// <summary>
        /// The row index from the focus event is turned into a PnInfo by GetSelectedParamInfo, and
        /// ShowParameterInfo displays it.
        /// </summary>
        private void CANopen_Ecat_Grid_Selection_FocusRowEntered(object sender, SourceGrid.RowEventArgs e) {
            PnInfo paramInfo = GetSelectedParamInfo(e.Row);
            ShowParameterInfo(paramInfo);
        }
    }
}
