/*
 * Puts a project's port configuration beside a port configuration loaded from a file, so the user
 * can review both before importing. LoadToCompare stores the project's drive, axis and port data,
 * and the loaded data together with the drive and axis info carried inside it. It then sets the
 * title and calls CompareToShow. CompareToShow fills two SourceGrid tables section by section, in
 * the order DI, DO, AI, VDI, VDO. Every heading and every port that either side defines adds one
 * row to each grid, so row indices stay paired, and the scroll and focus handlers use that pairing
 * to keep the grids in step. Cell texts come from parameter words read with GetPortFuncCode and
 * decoded by PortFuncHelper or PortFuncHelperX, chosen per side by PortFuncXEnabled. The continue
 * button only raises LoadImportPortConfig, whose subscriber may call ImportSuccess_Update, while
 * the exit button sets DialogResult to Cancel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevAge.Drawing;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using SourceGrid.Selection;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.Language;
using ServoLib.UI;
using ServoLib.Data;

namespace ServoLib.UI
{
    public partial class PortImportInfoForm : Form
    {
        /// <summary>
        /// The compare result label uses these pairs: orange with white text when the drive models
        /// differ, dark green with white text when they match.
        /// </summary>
        Color WarnBackColor = Color.DarkOrange;
        /// <summary>
        /// These four color fields are read only by CompareResult_ShowWarningText and
        /// CompareResult_ShowSuccessText. Changing a value here therefore changes the result label
        /// and nothing else on the form. The grid cells take their orange from the cell views built
        /// inside CompareToShow, not from these fields, so the two color sets must be edited
        /// separately to stay in step.
        /// </summary>
        Color WarnForeColor = Color.White;
        Color SuccessBackColor = Color.DarkGreen;
        Color SuccessForeColor = Color.White;

        /// <summary>
        /// 加载"导入"按钮的处理函数
        /// </summary>
        public event EventHandler<EventArgs> LoadImportPortConfig;

        /// <summary>
        /// Project side of the comparison: drawn in the left grid and treated as the reference.
        /// </summary>
        AxisInfo theAxisInfo_Proj = null;
        /// <summary>
        /// The project drive info does two jobs. It decides the title prefix in LoadToCompare.
        /// Together with the project axis index, it picks the DriveFeature whose IO config builds
        /// every left-grid row. It is also one of the two drives whose InternalID values
        /// CompareToShow compares to choose between the consistent and inconsistent message.
        /// </summary>
        DriveInfo theDrvInfo_Proj = null;
        /// <summary>
        /// Every left-grid parameter read goes through this object's GetPortFuncCode. CompareToShow
        /// uses it without a null test as soon as any section builds project port rows. A caller
        /// must therefore pass real project data whenever the project side has any IO group
        /// enabled.
        /// </summary>
        PortConfigData thePortsData_Proj = null;

        /// <summary>
        /// File side of the comparison: drawn in the right grid. The drive and axis info come from
        /// inside the loaded data.
        /// </summary>
        AxisInfo theAxisInfo_Import = null;
        /// <summary>
        /// Filled from the DriveInfo_LoadFromFile property of the loaded data, not from a separate
        /// argument. Its InternalID is compared with the project drive's to pick the result
        /// message, and its GetDriveFeature call selects the IO config that lays out every
        /// right-grid row.
        /// </summary>
        DriveInfo theDrvInfo_Import = null;
        /// <summary>
        /// This is the same object the caller passed as data_Import. GetImportPortsData returns
        /// this reference unchanged, and ImportSuccess_Update reads its FileFullName for the
        /// success note.
        /// </summary>
        PortConfigData thePortsData_Import = null;

        /// <summary>
        /// drvInfo_Proj and data_Import are dereferenced before any null check, so neither may be
        /// null. axisInfo_Proj is also dereferenced when the drive is an LTS600 or LES600 series.
        /// Grid filling starts from the last line of this method.
        /// </summary>
        public void LoadToCompare(DriveInfo drvInfo_Proj, AxisInfo axisInfo_Proj, PortConfigData data_Proj, PortConfigData data_Import)
        {
            // 工程
            this.theAxisInfo_Proj = axisInfo_Proj;
            this.theDrvInfo_Proj = drvInfo_Proj;
            this.thePortsData_Proj = data_Proj;
            
            // 导入
            this.theAxisInfo_Import = data_Import.AxisInfoObject;
            // Both the file-side axis and drive info are read from properties of data_Import, so
            // they are whatever the loaded data carries. If either is null, CompareToShow returns
            // before writing the device labels or any grid row. The form then keeps its designer
            // placeholders, and the title is still set below.
            this.theDrvInfo_Import = data_Import.DriveInfo_LoadFromFile;
            this.thePortsData_Import = data_Import;
            
            // For these two series the title is prefixed with the project axis text. Other drives
            // keep the plain title set in LoadUiText.
            if (theDrvInfo_Proj.IsLTS600Series() || theDrvInfo_Proj.IsLES600Series())
            {
                // Example: if the project AxisText were "Axis1", the title becomes "Axis1", a
                // colon and a space, then the localized PortsImport_Title text. The file-side axis
                // text plays no part in the title.
                this.Text = theAxisInfo_Proj.AxisText + ": " + GetUiText("PortsImport_Title");
            }
            else
            {
                // This repeats the default title from LoadUiText. A later LoadToCompare call for a
                // drive outside the two series therefore drops any axis prefix that an earlier
                // call added.
                this.Text = GetUiText("PortsImport_Title");
            }

            // Runs after all six fields are assigned, because CompareToShow reads them directly
            // and returns quietly if any drive or axis field is null.
            CompareToShow();
        }
        /// <summary>
        /// 获得验证端子配置：导入文件合法后的 YxData 端子配置数据容器
        /// </summary>
        /// <returns>验证端子配置：导入文件合法后的 YxData 端子配置数据容器</returns>
        public PortConfigData GetImportPortsData()
        {
            // Returns the reference stored by LoadToCompare, or null if LoadToCompare has not run
            // on this instance. The caller gets the same object the form used for the right grid.
            return thePortsData_Import;
        }

        /// <summary>
        /// This replaces the note beside the continue button with a success message and the
        /// imported file's full name. thePortsData_Import must already be set by LoadToCompare, or
        /// this line throws.
        /// </summary>
        public void ImportSuccess_Update()
        {
            // The note text is replaced, not appended. Calling this twice shows one message with
            // the current file name, and the original continue note from LoadUiText does not come
            // back.
            label_ContinueToImport.Text = GetUiText("PortCfg_ImportConfigOK") + ": " + thePortsData_Import.FileFullName;
        }

        /// <summary>
        /// The texts are loaded right after the designer setup, so the designer's placeholder
        /// strings are only visible if the language lookup is skipped.
        /// </summary>
        public PortImportInfoForm()
        {
            // Designer setup has to come first, because LoadUiText writes to labels and buttons
            // that InitializeComponent creates. Reversing the two calls would dereference controls
            // that do not exist yet.
            InitializeComponent();

            // After construction only the texts are set. Both grids stay empty until LoadToCompare
            // supplies the two data sets and triggers CompareToShow.
            Initialize();
        }
        /// <summary>
        /// The only work done here is the text load. The grids are built later from data, not at
        /// construction.
        /// </summary>
        private void Initialize()
        {
            LoadUiText();
        }
        /// <summary>
        /// Every visible string comes from the language table by key. The designer texts serve only
        /// as layout placeholders.
        /// </summary>
        private void LoadUiText()
        {
            // This is the default title. LoadToCompare may add the axis text for some drive
            // series.
            this.Text = GetUiText("PortsImport_Title");

            // The left caption heads the project grid and the right caption heads the file grid.
            // This matches which data CompareToShow draws on each side.
            this.label_LeftCaption.Text = GetUiText("PortsImport_LeftCaption");
            this.label_RightCaption.Text = GetUiText("PortsImport_RightCaption");

            // Left empty until CompareToShow sets the consistency message and its colors.
            this.label_CompareResult.Text = "";

            // The continue button only raises LoadImportPortConfig. The label below it explains
            // the step until an import reports success.
            this.button_ContinueToImport.Text = GetUiText("PortsImport_ContinueToImport");
            // This note is later replaced by ImportSuccess_Update once an import succeeds.
            this.label_ContinueToImport.Text = GetUiText("PortsImport_ContinueToImportNote");

            // The exit button's click sets DialogResult to Cancel, which is how a modal caller
            // learns the user left without importing.
            this.button_Exit.Text = GetUiText("PortsImport_Exit");
            // The exit label is cleared so that only the button text remains.
            this.label_Exit.Text = "";
        }
        /// <summary>
        /// Fills the whole comparison in one pass. It checks the stored inputs, sets column layout
        /// and selection behaviour on both grids, and creates the cell views shared by all cells.
        /// It then fills the DI, DO, AI, VDI and VDO sections in that fixed order and finally
        /// colors the result label. Each early return keeps whatever was set before it, so only the
        /// device labels can be filled while the grids stay empty.
        /// </summary>
        private void CompareToShow()
        {
            // If any drive or axis info is missing, nothing is drawn. The device labels keep their
            // designer placeholder text and the result label stays empty from LoadUiText.
            if (this.theDrvInfo_Proj == null || this.theDrvInfo_Import == null || this.theAxisInfo_Proj == null || this.theAxisInfo_Import == null)
            { return; }

            // Both device labels use the same formatter, so the model and bus label of the project
            // and the file can be compared by eye above their grids.
            label_LeftDeviceInfo.Text = GetDriveInfoText(this.theDrvInfo_Proj);
            label_RightDeviceInfo.Text = GetDriveInfoText(this.theDrvInfo_Import);

            // Past this point the device labels are filled. A missing grid, feature or IO config
            // leaves the grids empty and the result label blank.
            if (grid_Left == null || grid_Right == null)
            { return; }

            // Rows are 24 px and never auto-sized (AutoSizeMode.None is set on every row). Row
            // heights therefore match in both grids, which keeps pixel-based scroll sync showing
            // the same ports.
            int gridRowHeight = 24;
            // Seven left columns hold the port name plus six data columns, and the right grid adds
            // one more. Every ColumnSpan in the sections is written relative to this count:
            // gridColCount spans a left title, gridColCount + 1 a right title, and gridColCount -
            // 1, - 2 or - 3 the fallback and function spans. Changing it shifts all of them.
            int gridColCount = 7;            

            // 工程：左侧，端子配置表格
            DriveFeature drvFeature_Proj = this.theDrvInfo_Proj.GetDriveFeature(this.theAxisInfo_Proj.AxisIndex);
            // 导入：右侧，端子配置表格
            DriveFeature drvFeature_Import = this.theDrvInfo_Import.GetDriveFeature(this.theAxisInfo_Import.AxisIndex);

            // GetDriveFeature can return null for an axis index, and then no table is built.
            if (drvFeature_Proj == null || drvFeature_Import == null)
            { return; }

            // Each side's IoCfg holds the per-group enable flags (DiEnabled, DoEnabled, AiEnabled,
            // VdiEnabled, VdoEnabled), the sub-configs every section reads, and the
            // PortFuncXEnabled style flag that chooses between the two name helpers.
            DriveIOConfig ioCfg_Proj = drvFeature_Proj.IoCfg;
            DriveIOConfig ioCfg_Import = drvFeature_Import.IoCfg;
            // Without IO config there is nothing to compare per port, so the method stops before
            // changing any grid settings.
            if (ioCfg_Proj == null || ioCfg_Import == null)
            { return; }


        #region 表格设置
            // 左侧端子配置表格
            this.grid_Left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // This replaces the six columns set in the designer. The first column is the port
            // name. The rest carry P, S and T functions and then a PLC, polarity or analog
            // setting, depending on the section.
            this.grid_Left.ColumnsCount = gridColCount;
            // The 24 px from gridRowHeight is the height the grid gives to its rows. Together with
            // AutoSizeMode.None on each inserted row, it keeps every left row as tall as its right
            // partner.
            this.grid_Left.DefaultHeight = gridRowHeight;
            // Sorting stays off because row order carries meaning. Headings must precede their
            // ports, and a row's index in one grid must name the same port in the other. A user
            // sort would break both.
            this.grid_Left.EnableSort = false;
            // A handler is added every time CompareToShow runs, and rows are inserted from index 0
            // without clearing. The method is therefore meant to run once per form instance; a
            // second call duplicates rows and handlers.
            this.grid_Left.VScrollPositionChanged += new ScrollPositionChangedEventHandler(grid_Left_VScrollPositionChanged);
            // Left widths are 60 px for the port name and 120 px for each of the six data columns,
            // giving 60 + 6 × 120 = 780 px in all.
            this.grid_Left.Columns[0].Width = 60;
            this.grid_Left.Columns[1].Width = 120;
            this.grid_Left.Columns[2].Width = 120;
            this.grid_Left.Columns[3].Width = 120;
            this.grid_Left.Columns[4].Width = 120;
            this.grid_Left.Columns[5].Width = 120;
            this.grid_Left.Columns[6].Width = 120;
            this.grid_Left.FixedRows = 0;
            // One fixed column keeps the port name in view while scrolling sideways. No fixed rows
            // are used, because heading rows are inserted inside each section instead.
            this.grid_Left.FixedColumns = 1;
            // The cast gives null for any selection type other than SelectionBase. Then neither
            // the appearance settings nor the row-focus sync are set up for this grid.
            SelectionBase sel_Left = this.grid_Left.Selection as SelectionBase;
            if (sel_Left != null)
            {
                RectangleBorder border_Left = sel_Left.Border;
                // Selection border width 0 and a focus color equal to the normal back color remove
                // the selection highlight. The port cell colors then show only the compare result.
                // The border is read, changed and assigned back so that the selection uses the new
                // width.
                border_Left.SetWidth(0);
                sel_Left.Border = border_Left;
                sel_Left.FocusBackColor = sel_Left.BackColor;
                // Single selection keeps the selected row index meaningful for syncing with the
                // other grid.
                sel_Left.EnableMultiSelection = false;

                // Row focus in the left grid is forwarded through grid_Left_FocusRowEntered, which
                // selects the same row index in the right grid. This subscription happens only
                // when the selection is a SelectionBase.
                sel_Left.FocusRowEntered += new RowEventHandler(grid_Left_FocusRowEntered);
            }
            // Each grid gets its own heading visual and heading view objects. The left pair styles
            // every heading cell of grid_Left, and the separate right pair built below styles
            // grid_Right. Restyling one side's headings therefore leaves the other side's headings
            // unchanged.
            DevAge.Drawing.VisualElements.ColumnHeader headerVisual_Left = new DevAge.Drawing.VisualElements.ColumnHeader();
            // Alpha 32 out of 255 gives a light translucent gray behind the heading cells.
            headerVisual_Left.BackColor = Color.FromArgb(32, Color.Gray);
            SourceGrid.Cells.Views.ColumnHeader columnHeaderViewLeft = new SourceGrid.Cells.Views.ColumnHeader();
            columnHeaderViewLeft.Background = headerVisual_Left;
            // Heading cells use the form's font family at 10 pt bold, whatever size the form's own
            // font has.
            columnHeaderViewLeft.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);

            // 右侧端子配置表格
            this.grid_Right.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // The right grid has one more column than the left (index 7, 300 px wide) for the
            // preview and status text. With 60 + 6 × 120 = 780 px on the left, the right grid
            // totals 1080 px.
            this.grid_Right.ColumnsCount = gridColCount + 1;
            // The right grid gets the same 24 px default height as the left grid, which the
            // pixel-based scroll sync depends on.
            this.grid_Right.DefaultHeight = gridRowHeight;
            this.grid_Right.EnableSort = false;
            // The right grid's scroll handler copies its vertical position to the left grid, the
            // reverse of the handler attached to grid_Left above.
            this.grid_Right.VScrollPositionChanged += new ScrollPositionChangedEventHandler(grid_Right_VScrollPositionChanged);
            this.grid_Right.Columns[0].Width = 60;
            this.grid_Right.Columns[1].Width = 120;
            this.grid_Right.Columns[2].Width = 120;
            this.grid_Right.Columns[3].Width = 120;
            this.grid_Right.Columns[4].Width = 120;
            this.grid_Right.Columns[5].Width = 120;
            this.grid_Right.Columns[6].Width = 120;
            // Column 7 holds the preview heading in the AI section and the status text on AI rows.
            // In the other sections it is the second half of the two-column status cell.
            this.grid_Right.Columns[7].Width = 300;
            this.grid_Right.FixedRows = 0;
            this.grid_Right.FixedColumns = 1;
            // The selection setup matches the left grid, so both grids hide their highlight, allow
            // one selected row, and forward focus changes to each other.
            SelectionBase sel_Right = this.grid_Right.Selection as SelectionBase;
            if (sel_Right != null)
            {
                RectangleBorder border_Right = sel_Right.Border;
                border_Right.SetWidth(0);
                sel_Right.Border = border_Right;
                sel_Right.FocusBackColor = sel_Right.BackColor;
                sel_Right.EnableMultiSelection = false;

                // Row focus entered here is forwarded through grid_Right_FocusRowEntered, which
                // selects the same row index in the left grid.
                sel_Right.FocusRowEntered += new RowEventHandler(grid_Right_FocusRowEntered);
            }
            DevAge.Drawing.VisualElements.ColumnHeader headerVisual_Right = new DevAge.Drawing.VisualElements.ColumnHeader();
            headerVisual_Right.BackColor = Color.FromArgb(32, Color.Gray);
            SourceGrid.Cells.Views.ColumnHeader columnHeaderViewRight = new SourceGrid.Cells.Views.ColumnHeader();
            columnHeaderViewRight.Background = headerVisual_Right;
            columnHeaderViewRight.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
        #endregion


            // 单元格视图
            SourceGrid.Cells.Views.Cell cellView_Normal = new SourceGrid.Cells.Views.Cell();
            SourceGrid.Cells.Views.Cell cellView_Warning = new SourceGrid.Cells.Views.Cell();
            // Warning and error views currently share DarkOrange. The difference between
            // project-only and file-only rows then shows only in the status text, not in the
            // color.
            cellView_Warning.BackColor = Color.DarkOrange;   //深橙色(255,140,0)
            // This is a separate default view instance used only for the right grid in the
            // "present on both sides" case. Changing one side's plain view does not change the
            // other.
            SourceGrid.Cells.Views.Cell alienCellView_Normal = new SourceGrid.Cells.Views.Cell();
            // The right grid uses cellView_Error for ports that only the project defines, in every
            // section. It is also used for file-only ports in the one-sided AI branch. Other
            // file-only rows use cellView_Warning, and since both views carry DarkOrange the
            // colors look the same.
            SourceGrid.Cells.Views.Cell cellView_Error = new SourceGrid.Cells.Views.Cell();
            cellView_Error.BackColor = Color.DarkOrange;   //深橙色(255,140,0)


            // Left and Right
            int ncol = 0;

            // 表格：工程、导入
            int grid_Left_RowIndex = -1;
            int grid_Right_RowIndex = -1;
            // cellString is a scratch variable reused for every cell text. Several status cells
            // are constructed with the text left over from the previous cell and then overwritten,
            // so what that leftover holds does not reach the screen.
            string cellString = "";
            // bashString holds the status text for the current port: same, missing in the file, or
            // missing in the project. It is written into the right grid's last column.
            string bashString = "";
            // These two views are set per port in the three-way test and reused for every cell of
            // that port's left and right rows.
            SourceGrid.Cells.Views.Cell cellView = null;
            // alienCellView is the view for the right-grid row of the current port, and cellView
            // is the left one. Both are reassigned on every port before any cell of that port is
            // built.
            SourceGrid.Cells.Views.Cell alienCellView = null;


        #region DI
            // Heading rows are added when either side has the group, so a group missing on one
            // side still gets a visible section.
            if (ioCfg_Proj.DiEnabled || ioCfg_Import.DiEnabled)
            {
                // Row invariant: every heading row and every port row is inserted into both grids.
                // grid_Left_RowIndex and grid_Right_RowIndex therefore stay equal through the
                // whole method. Scroll sync and row-focus sync depend on that.
                grid_Left_RowIndex += 1;
                // Inserting at the index just past the last row appends a row. All inserts in this
                // method go in increasing order from 0, so no existing row is shifted.
                this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                // AutoSizeMode.None pins this row to DefaultHeight, so the left and right grids
                // stay the same height row for row.
                this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                // The same PortCfg_DiInput key titles the right grid's DI section below, so both
                // grids show identical section titles.
                cellString = GetUiText("PortCfg_DiInput");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                // The section title spans all seven left columns. The right grid's title spans
                // eight so both titles fill their grid's width.
                this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount;
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;


                // The second heading row names each column. It is written cell by cell because the
                // column titles change between sections: column 4 is PLC_X in DI, PLC_Y in DO and
                // filter time in AI.
                grid_Left_RowIndex += 1;
                this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_Port");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 1;
                cellString = GetUiText("PortCfg_FuncP");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 2;
                cellString = GetUiText("PortCfg_FuncS");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 3;
                cellString = GetUiText("PortCfg_FuncT");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 4;
                // Column 4 in DI shows the port's PLC_X mapping, filled per port from
                // GetPlcXPnAddr when the drive supports it.
                cellString = GetUiText("PortCfg_FuncPlcX");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 5;
                cellString = GetUiText("PortCfg_Polarity");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 6;
                // Left column 6 has no heading in DI and DO. It exists so that the left grid keeps
                // seven columns in every section, the count the AI section needs for its dead-zone
                // column.
                cellString = "";
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;


                // The right grid gets the same two heading rows in the same order, so after this
                // block grid_Right_RowIndex again equals grid_Left_RowIndex.
                grid_Right_RowIndex += 1;
                this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_DiInput");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount + 1;
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;


                grid_Right_RowIndex += 1;
                this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_Port");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 1;
                cellString = GetUiText("PortCfg_FuncP");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 2;
                cellString = GetUiText("PortCfg_FuncS");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 3;
                cellString = GetUiText("PortCfg_FuncT");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 4;
                cellString = GetUiText("PortCfg_FuncPlcX");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 5;
                cellString = GetUiText("PortCfg_Polarity");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 6;
                // The preview heading labels where each port's bashString status text is shown. On
                // DI, DO, VDI and VDO rows that place is columns 6 and 7.
                cellString = GetUiText("PortsImport_ImportPreview");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                // The preview heading covers columns 6 and 7, so port rows put their status in one
                // cell spanning the same two columns.
                this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
            }

            // Port rows are built only when both sides have DI enabled. When only one side has DI,
            // the section shows just its two heading rows.
            if (ioCfg_Proj.DiEnabled && ioCfg_Import.DiEnabled)
            {
                // Both DiConfig values are dereferenced below without a null test. An IO config
                // that reports DI enabled is therefore expected to carry its DI config.
                DriveDIConfig diCfg_Proj = ioCfg_Proj.DiConfig;
                DriveDIConfig diCfg_Import = ioCfg_Import.DiConfig;
                DriveDIInfo diInfo_Proj = null;
                DriveDIInfo diInfo_Import = null;
                ushort plcXPnAddr = 0;
                byte[] funcBuffer = null;
                ushort FuncCode_Polarity_Proj = 0;
                // The polarity word is read once per section, before the loop, and then bit-sliced
                // per port. If GetPortFuncCode returns null the word stays 0 rather than failing.
                funcBuffer = thePortsData_Proj.GetPortFuncCode(diCfg_Proj.DiPolarityPnAddr);
                if (funcBuffer != null)
                { FuncCode_Polarity_Proj = BitConverter.ToUInt16(funcBuffer, 0); }
                ushort FuncCode_Polarity_Import = 0;
                // The file side reads its polarity word from the address its own DI config gives.
                // The two sides can therefore keep polarity at different parameter addresses and
                // still be compared row by row.
                funcBuffer = thePortsData_Import.GetPortFuncCode(diCfg_Import.DiPolarityPnAddr);
                if (funcBuffer != null)
                { FuncCode_Polarity_Import = BitConverter.ToUInt16(funcBuffer, 0); }

                // DI indices 0 to 15 are probed on both sides. An index that neither side defines
                // adds no row at all, so rows stay paired.
                for (int idx = 0; idx < 16; idx++)
                {
                    // GetDiInfo is asked for every index from 0 to 15 on both sides. The loop does
                    // not depend on how many ports either drive reports, only on which indices
                    // return non-null.
                    diInfo_Proj = diCfg_Proj.GetDiInfo(idx);
                    diInfo_Import = diCfg_Import.GetDiInfo(idx);
                    // A port gets a row pair when either side defines it; GetDiInfo returning null
                    // means that side has no such port. Because at least one side is non-null
                    // here, exactly one branch of the three-way test below always runs. That
                    // branch sets bashString, cellView and alienCellView before the rows are
                    // built.
                    if (diInfo_Proj != null || diInfo_Import != null)
                    {
                        // 是否相同
                        if (diInfo_Proj != null && diInfo_Import != null)
                        {
                            // Both sides define this port, so both grids use the default views and
                            // the status is the PortImport_Yes text. The function values
                            // themselves are not compared, so two different assignments still get
                            // this status.
                            bashString = GetUiText("PortImport_Yes");
                            cellView = cellView_Normal;
                            alienCellView = alienCellView_Normal;
                        }
                        else if (diInfo_Proj != null && diInfo_Import == null)
                        {
                            // Only the project defines the port. The left row shows real values in
                            // the warning view, and the right row shows the not-supported span in
                            // the error view with the file-missing status. Both views are
                            // DarkOrange, so the row stands out on both sides.
                            bashString = GetUiText("PortImport_No_FileNoPort");
                            cellView = cellView_Warning;
                            alienCellView = cellView_Error;
                        }
                        else if (diInfo_Proj == null && diInfo_Import != null)
                        {
                            // Only the file defines the port. The right row shows the file's
                            // values and the left row shows the not-supported span, both in the
                            // warning view, with the project-missing status.
                            bashString = GetUiText("PortImport_No_ProjNoPort");
                            cellView = cellView_Warning;
                            alienCellView = cellView_Warning;
                        }


                        // Left Row
                        grid_Left_RowIndex += 1;
                        this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                        this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        // A project port fills all seven left columns. Without one, only column 0
                        // and a single spanning cell are written, so the row still carries the
                        // port name and keeps its place opposite the right row.
                        if (diInfo_Proj != null)
                        {
                            ncol = 0;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // The label comes from the loop index, not from the drive, so indices
                            // 0 to 15 are labelled DI0 to DI15 on both sides.
                            cellString = "DI" + idx.ToString();
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // Each of the P, S and T columns reads its own parameter address from
                            // diInfo_Proj. The word is decoded through the project side's IO
                            // config, so the project's PortFuncXEnabled chooses the helper.
                            funcBuffer = thePortsData_Proj.GetPortFuncCode(diInfo_Proj.PFuncPnAddr);
                            cellString = DI_PFuncName(ioCfg_Proj, funcBuffer);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 2;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            funcBuffer = thePortsData_Proj.GetPortFuncCode(diInfo_Proj.SFuncPnAddr);
                            cellString = DI_SFuncName(ioCfg_Proj, funcBuffer);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 3;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            funcBuffer = thePortsData_Proj.GetPortFuncCode(diInfo_Proj.TFuncPnAddr);
                            cellString = DI_TFuncName(ioCfg_Proj, funcBuffer);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 4;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // When the drive has no PLC_X mapping the cell says "not supported"
                            // instead of reading a parameter. GetPlcXPnAddr is therefore only
                            // called when PlcXEnabled is true.
                            if (diCfg_Proj.PlcXEnabled)
                            {
                                // The PLC_X address is looked up by port index from the DI config,
                                // not taken from the port info. idx is also passed on so that
                                // DI_PlcXName can print the octal label.
                                plcXPnAddr = diCfg_Proj.GetPlcXPnAddr(idx);
                                funcBuffer = thePortsData_Proj.GetPortFuncCode(plcXPnAddr);
                                cellString = DI_PlcXName(ioCfg_Proj, funcBuffer, idx);
                            }
                            else
                            {
                                cellString = GetUiText("PortImport_NotSupport");
                            }
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 5;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // Without polarity support the polarity bit is not used, even though
                            // the word was read before the loop.
                            if (diCfg_Proj.DiPolarityEnabled)
                            {
                                // Each port's polarity is one bit of the 16-bit polarity word, at
                                // the port's index. This is why the loop stops at 16. Example: a
                                // word of 0x0005 gives bit 1 for DI0 and DI2, and bit 0 for DI1.
                                // If the word could not be read it stays 0, so every port shows
                                // the bit-0 polarity name.
                                ushort funcCode = (ushort)((FuncCode_Polarity_Proj >> idx) & 1);
                                cellString = PolarityName(ioCfg_Proj, funcCode);
                            }
                            else
                            {
                                cellString = GetUiText("PortImport_NotSupport");
                            }
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 6;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // Column 6 gets an empty cell with the row's view, so the background
                            // color covers the whole row up to the last column even though DI has
                            // no data there.
                            cellString = "";
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;
                        }
                        else
                        {
                            // This branch runs only when the file alone defines the port. cellView
                            // is cellView_Warning here, so the left name and the not-supported
                            // span are both DarkOrange.
                            ncol = 0;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            cellString = "DI" + idx.ToString();
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // On the left grid gridColCount - 1 = 6 covers columns 1 to 6. Every
                            // column after the port name is then filled by the single "not
                            // supported" cell.
                            this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 1;
                            // The not-supported text fills the place where the project has no such
                            // port, so the missing side reads as one long cell rather than empty
                            // columns.
                            cellString = GetUiText("PortImport_NotSupport");
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;
                        }


                        // Right Row
                        grid_Right_RowIndex += 1;
                        this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                        this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        // The right row has the same shape as the left one, but it reads
                        // thePortsData_Import and ioCfg_Import and uses alienCellView, the
                        // right-side view chosen by the three-way test.
                        if (diInfo_Import != null)
                        {
                            ncol = 0;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            cellString = "DI" + idx.ToString();
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            // File-side function codes are decoded with the file's IO config. A
                            // file from a drive with the other style flag is shown through its own
                            // helper, even when the project uses the other one.
                            funcBuffer = thePortsData_Import.GetPortFuncCode(diInfo_Import.PFuncPnAddr);
                            cellString = DI_PFuncName(ioCfg_Import, funcBuffer);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 2;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            funcBuffer = thePortsData_Import.GetPortFuncCode(diInfo_Import.SFuncPnAddr);
                            cellString = DI_SFuncName(ioCfg_Import, funcBuffer);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 3;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            funcBuffer = thePortsData_Import.GetPortFuncCode(diInfo_Import.TFuncPnAddr);
                            cellString = DI_TFuncName(ioCfg_Import, funcBuffer);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 4;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            // The file's own PlcXEnabled decides here, so the PLC_X column can be
                            // supported on one side and read not supported on the other in the
                            // same row pair.
                            if (diCfg_Import.PlcXEnabled)
                            {
                                plcXPnAddr = diCfg_Import.GetPlcXPnAddr(idx);
                                funcBuffer = thePortsData_Import.GetPortFuncCode(plcXPnAddr);
                                cellString = DI_PlcXName(ioCfg_Import, funcBuffer, idx);
                            }
                            else
                            {
                                cellString = GetUiText("PortImport_NotSupport");
                            }
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 5;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            if (diCfg_Import.DiPolarityEnabled)
                            {
                                ushort funcCode = (ushort)((FuncCode_Polarity_Import >> idx) & 1);
                                cellString = PolarityName(ioCfg_Import, funcCode);
                            }
                            else
                            {
                                cellString = GetUiText("PortImport_NotSupport");
                            }
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 6;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                            // bashString was set for this port by the three-way test above, so the
                            // status text always agrees with the row's views.
                            cellString = bashString;
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                        }
                        else
                        {
                            // Reached only when the project alone defines the port. alienCellView
                            // is cellView_Error here, so the name, the not-supported span and the
                            // status are all DarkOrange.
                            ncol = 0;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            cellString = "DI" + idx.ToString();
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            // gridColCount - 2 = 5 covers columns 1 to 5. The status cell then
                            // starts at column 6 and spans 6 and 7, which matches the two-column
                            // preview heading.
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 2;
                            cellString = GetUiText("PortImport_NotSupport");
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            // The status cell starts at column 6 here as well. The span of 5
                            // before it and this two-column cell together cover all eight right
                            // columns: 1 + 5 + 2 = 8.
                            ncol = 6;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                            cellString = bashString;
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                        }
                    }
                }
            }
        #endregion


        #region DO
            // The DO section mirrors DI. It has the same two heading rows, the same row pairing
            // and the same spans, with column 4 titled PLC_Y instead of PLC_X.
            if (ioCfg_Proj.DoEnabled || ioCfg_Import.DoEnabled)
            {
                grid_Left_RowIndex += 1;
                this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_DoOutput");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount;
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;


                grid_Left_RowIndex += 1;
                this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_Port");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 1;
                cellString = GetUiText("PortCfg_FuncP");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 2;
                cellString = GetUiText("PortCfg_FuncS");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 3;
                cellString = GetUiText("PortCfg_FuncT");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 4;
                cellString = GetUiText("PortCfg_FuncPlcY");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 5;
                cellString = GetUiText("PortCfg_Polarity");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 6;
                cellString = "";
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;


                grid_Right_RowIndex += 1;
                this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_DoOutput");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount + 1;
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;


                grid_Right_RowIndex += 1;
                this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_Port");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 1;
                cellString = GetUiText("PortCfg_FuncP");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 2;
                cellString = GetUiText("PortCfg_FuncS");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 3;
                cellString = GetUiText("PortCfg_FuncT");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 4;
                cellString = GetUiText("PortCfg_FuncPlcY");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 5;
                cellString = GetUiText("PortCfg_Polarity");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 6;
                cellString = GetUiText("PortsImport_ImportPreview");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
            }

            // As with DI, DO port rows appear only when both sides enable DO. With one side
            // enabled, only the heading rows are drawn.
            if (ioCfg_Proj.DoEnabled && ioCfg_Import.DoEnabled)
            {
                // DO uses DoConfig, GetDoInfo and DoPolarityPnAddr, the counterparts of the DI
                // members, with the same rule that an unreadable polarity word is taken as 0.
                DriveDOConfig doCfg_Proj = ioCfg_Proj.DoConfig;
                DriveDOConfig doCfg_Import = ioCfg_Import.DoConfig;
                DriveDOInfo doInfo_Proj = null;
                DriveDOInfo doInfo_Import = null;
                ushort plcYPnAddr = 0;
                byte[] funcBuffer = null;
                ushort FuncCode_Polarity_Proj = 0;
                funcBuffer = thePortsData_Proj.GetPortFuncCode(doCfg_Proj.DoPolarityPnAddr);
                if (funcBuffer != null)
                { FuncCode_Polarity_Proj = BitConverter.ToUInt16(funcBuffer, 0); }
                ushort FuncCode_Polarity_Import = 0;
                funcBuffer = thePortsData_Import.GetPortFuncCode(doCfg_Import.DoPolarityPnAddr);
                if (funcBuffer != null)
                { FuncCode_Polarity_Import = BitConverter.ToUInt16(funcBuffer, 0); }

                // DO indices 0 to 15 are probed, matching the 16 bits of the DO polarity word.
                for (int idx = 0; idx < 16; idx++)
                {
                    // The pairing rule is the same as in DI. An index that neither side defines
                    // adds no row to either grid, and any other index adds exactly one row to
                    // each.
                    doInfo_Proj = doCfg_Proj.GetDoInfo(idx);
                    doInfo_Import = doCfg_Import.GetDoInfo(idx);
                    if (doInfo_Proj != null || doInfo_Import != null)
                    {
                        // 是否相同
                        if (doInfo_Proj != null && doInfo_Import != null)
                        {
                            bashString = GetUiText("PortImport_Yes");
                            cellView = cellView_Normal;
                            alienCellView = alienCellView_Normal;
                        }
                        else if (doInfo_Proj != null && doInfo_Import == null)
                        {
                            bashString = GetUiText("PortImport_No_FileNoPort");
                            cellView = cellView_Warning;
                            alienCellView = cellView_Error;
                        }
                        else if (doInfo_Proj == null && doInfo_Import != null)
                        {
                            bashString = GetUiText("PortImport_No_ProjNoPort");
                            cellView = cellView_Warning;
                            alienCellView = cellView_Warning;
                        }


                        // Left Row
                        grid_Left_RowIndex += 1;
                        this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                        this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        if (doInfo_Proj != null)
                        {
                            ncol = 0;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // Labels DO0 to DO15 come from the loop index, just as the DI labels
                            // do.
                            cellString = "DO" + idx.ToString();
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            funcBuffer = thePortsData_Proj.GetPortFuncCode(doInfo_Proj.PFuncPnAddr);
                            cellString = DO_PFuncName(ioCfg_Proj, funcBuffer);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 2;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            funcBuffer = thePortsData_Proj.GetPortFuncCode(doInfo_Proj.SFuncPnAddr);
                            cellString = DO_SFuncName(ioCfg_Proj, funcBuffer);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 3;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            funcBuffer = thePortsData_Proj.GetPortFuncCode(doInfo_Proj.TFuncPnAddr);
                            cellString = DO_TFuncName(ioCfg_Proj, funcBuffer);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 4;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // The PLC_Y parameter address is only requested when PlcYEnabled is
                            // true. Otherwise "not supported" is shown.
                            if (doCfg_Proj.PlcYEnabled)
                            {
                                // GetPlcYPnAddr maps the DO index to its PLC_Y parameter address,
                                // the output counterpart of GetPlcXPnAddr in the DI section.
                                plcYPnAddr = doCfg_Proj.GetPlcYPnAddr(idx);
                                funcBuffer = thePortsData_Proj.GetPortFuncCode(plcYPnAddr);
                                cellString = DO_PlcYName(ioCfg_Proj, funcBuffer, idx);
                            }
                            else
                            {
                                cellString = GetUiText("PortImport_NotSupport");
                            }
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 5;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // When DO polarity is disabled the cell shows "not supported" instead
                            // of a bit that has no meaning.
                            if (doCfg_Proj.DoPolarityEnabled)
                            {
                                // Example: a DO polarity word of 0x8001 gives bit 1 for DO0 and
                                // DO15 and bit 0 for DO1 to DO14. Each port then shows the
                                // PolarityName for its own bit.
                                ushort funcCode = (ushort)((FuncCode_Polarity_Proj >> idx) & 1);
                                cellString = PolarityName(ioCfg_Proj, funcCode);
                            }
                            else
                            {
                                cellString = GetUiText("PortImport_NotSupport");
                            }
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 6;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            cellString = "";
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;
                        }
                        else
                        {
                            ncol = 0;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            cellString = "DO" + idx.ToString();
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // Six columns from column 1 cover everything after the port name, as
                            // in the DI fallback, so the left row has no separate polarity or
                            // spare cell.
                            this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 1;
                            cellString = GetUiText("PortImport_NotSupport");
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;
                        }


                        // Right Row
                        grid_Right_RowIndex += 1;
                        this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                        this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        if (doInfo_Import != null)
                        {
                            ncol = 0;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            cellString = "DO" + idx.ToString();
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            funcBuffer = thePortsData_Import.GetPortFuncCode(doInfo_Import.PFuncPnAddr);
                            cellString = DO_PFuncName(ioCfg_Import, funcBuffer);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 2;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            funcBuffer = thePortsData_Import.GetPortFuncCode(doInfo_Import.SFuncPnAddr);
                            cellString = DO_SFuncName(ioCfg_Import, funcBuffer);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 3;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            funcBuffer = thePortsData_Import.GetPortFuncCode(doInfo_Import.TFuncPnAddr);
                            cellString = DO_TFuncName(ioCfg_Import, funcBuffer);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 4;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            // The file's PlcYEnabled is tested on its own. The project and the
                            // file can differ on whether the PLC_Y column is supported, and each
                            // side shows its own answer.
                            if (doCfg_Import.PlcYEnabled)
                            {
                                plcYPnAddr = doCfg_Import.GetPlcYPnAddr(idx);
                                funcBuffer = thePortsData_Import.GetPortFuncCode(plcYPnAddr);
                                cellString = DO_PlcYName(ioCfg_Import, funcBuffer, idx);
                            }
                            else
                            {
                                cellString = GetUiText("PortImport_NotSupport");
                            }
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 5;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            if (doCfg_Import.DoPolarityEnabled)
                            {
                                ushort funcCode = (ushort)((FuncCode_Polarity_Import >> idx) & 1);
                                cellString = PolarityName(ioCfg_Import, funcCode);
                            }
                            else
                            {
                                cellString = GetUiText("PortImport_NotSupport");
                            }
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 6;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                            cellString = bashString;
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                        }
                        else
                        {
                            // Reached only for a port that the project alone defines.
                            // alienCellView is cellView_Error, so the whole right row, status
                            // included, is DarkOrange.
                            ncol = 0;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            cellString = "DO" + idx.ToString();
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 2;
                            cellString = GetUiText("PortImport_NotSupport");
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 6;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                            cellString = bashString;
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                        }
                    }
                }
            }
        #endregion


        #region AI
            // AI headings differ from DI and DO. Columns 4 to 6 hold filter time, offset voltage
            // and dead zone, and the right grid's preview heading sits in column 7 alone.
            if (ioCfg_Proj.AiEnabled || ioCfg_Import.AiEnabled)
            {
                grid_Left_RowIndex += 1;
                this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_AI");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount;
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;


                grid_Left_RowIndex += 1;
                this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_Port");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 1;
                cellString = GetUiText("PortCfg_FuncP");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 2;
                cellString = GetUiText("PortCfg_FuncS");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 3;
                cellString = GetUiText("PortCfg_FuncT");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 4;
                // Filter time, offset voltage and dead zone are printed by the AI_ value helpers
                // as raw unsigned words, without units.
                cellString = GetUiText("PortCfg_FilterTime");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 5;
                cellString = GetUiText("PortCfg_OffsetVoltage");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 6;
                cellString = GetUiText("PortCfg_DeadZone");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;


                grid_Right_RowIndex += 1;
                this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_AI");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount + 1;
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;


                grid_Right_RowIndex += 1;
                this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_Port");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 1;
                cellString = GetUiText("PortCfg_FuncP");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 2;
                cellString = GetUiText("PortCfg_FuncS");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 3;
                cellString = GetUiText("PortCfg_FuncT");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 4;
                cellString = GetUiText("PortCfg_FilterTime");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 5;
                cellString = GetUiText("PortCfg_OffsetVoltage");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 6;
                cellString = GetUiText("PortCfg_DeadZone");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 7;
                cellString = GetUiText("PortsImport_ImportPreview");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                // In the AI section every column up to 6 carries data, so the preview heading fits
                // in column 7 alone, without a span.
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
            }

            // There are two analog inputs, not 16. Unlike DI and DO, AI also has branches for
            // one-sided enablement, so those ports still get rows.
            if (ioCfg_Proj.AiEnabled && ioCfg_Import.AiEnabled)
            {
                DriveAIConfig aiCfg_Proj = ioCfg_Proj.AiConfig;
                DriveAIConfig aiCfg_Import = ioCfg_Import.AiConfig;
                DriveAIInfo aiInfo_Proj = null;
                DriveAIInfo aiInfo_Import = null;

                // Only indices 0 and 1 are probed. If GetAiInfo returns null for an index on both
                // sides, that index adds no rows.
                for (int idx = 0; idx < 2; idx++)
                {
                    aiInfo_Proj = aiCfg_Proj.GetAiInfo(idx);
                    aiInfo_Import = aiCfg_Import.GetAiInfo(idx);
                    if (aiInfo_Proj != null || aiInfo_Import != null)
                    {
                        // 是否相同
                        if (aiInfo_Proj != null && aiInfo_Import != null)
                        {
                            bashString = GetUiText("PortImport_Yes");
                            cellView = cellView_Normal;
                            alienCellView = alienCellView_Normal;
                        }
                        else if (aiInfo_Proj != null && aiInfo_Import == null)
                        {
                            bashString = GetUiText("PortImport_No_FileNoPort");
                            cellView = cellView_Warning;
                            alienCellView = cellView_Error;
                        }
                        else if (aiInfo_Proj == null && aiInfo_Import != null)
                        {
                            bashString = GetUiText("PortImport_No_ProjNoPort");
                            cellView = cellView_Warning;
                            alienCellView = cellView_Warning;
                        }


                        // Left Row
                        grid_Left_RowIndex += 1;
                        this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                        this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        if (aiInfo_Proj != null)
                        {
                           
                            ncol = 0;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // The AI labels AI0 and AI1 come from the loop index.
                            cellString = "AI" + idx.ToString();
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // The AI name helpers take the port data and the port info rather than
                            // a ready buffer. Each helper chooses the parameter address itself,
                            // and which address it reads depends on PortFuncXEnabled.
                            cellString = AI_PFuncName(ioCfg_Proj, thePortsData_Proj, aiInfo_Proj);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 2;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            cellString = AI_SFuncName(ioCfg_Proj, thePortsData_Proj, aiInfo_Proj);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 3;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            cellString = AI_TFuncName(ioCfg_Proj, thePortsData_Proj, aiInfo_Proj);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 4;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // Filter time, bias and dead zone need only the port data and port
                            // info. They are printed raw and do not depend on the helper style.
                            cellString = AI_FilterTime(thePortsData_Proj, aiInfo_Proj);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 5;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            cellString = AI_BiasVoltage(thePortsData_Proj, aiInfo_Proj);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 6;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            cellString = AI_DeadZoneVoltage(thePortsData_Proj, aiInfo_Proj);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;
                        }
                        else
                        {
                            ncol = 0;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            cellString = "AI" + idx.ToString();
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // As in the DI fallback, one cell spanning columns 1 to 6 stands in
                            // for every missing value.
                            this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 1;
                            cellString = GetUiText("PortImport_NotSupport");
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;
                        }


                        // Right Row
                        grid_Right_RowIndex += 1;
                        this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                        this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        // On AI rows the right grid uses cellView, the same view as the left row,
                        // for the file's values.
                        if (aiInfo_Import != null)
                        {
                            ncol = 0;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            // For a port present on only one side, cellView here is
                            // cellView_Warning. It carries the same DarkOrange as cellView_Error,
                            // so the color still matches the other sections.
                            this.grid_Right[grid_Right_RowIndex, ncol].View = cellView;
                            cellString = "AI" + idx.ToString();
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = cellView;
                            cellString = AI_PFuncName(ioCfg_Import, thePortsData_Import, aiInfo_Import);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 2;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = cellView;
                            cellString = AI_SFuncName(ioCfg_Import, thePortsData_Import, aiInfo_Import);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 3;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = cellView;
                            cellString = AI_TFuncName(ioCfg_Import, thePortsData_Import, aiInfo_Import);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 4;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = cellView;
                            cellString = AI_FilterTime(thePortsData_Import, aiInfo_Import);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 5;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = cellView;
                            cellString = AI_BiasVoltage(thePortsData_Import, aiInfo_Import);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 6;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = cellView;
                            cellString = AI_DeadZoneVoltage(thePortsData_Import, aiInfo_Import);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            // On AI rows, column 6 already holds the dead zone, so the status sits
                            // alone in column 7 with no span. The other sections put it in column
                            // 6 spanning two columns. The value passed to the constructor is
                            // replaced by bashString two lines down.
                            ncol = 7;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                            this.grid_Right[grid_Right_RowIndex, ncol].View = cellView;
                            cellString = bashString;
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                        }
                        else
                        {
                            // Reached when only the project defines this AI port. The row holds
                            // the name in column 0, a not-supported span over columns 1 to 6, and
                            // the status in column 7.
                            ncol = 0;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = cellView;
                            cellString = "AI" + idx.ToString();
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = cellView;
                            // gridColCount - 1 = 6 covers columns 1 to 6. This leaves column 7
                            // free for the status, because the AI header has seven data columns
                            // and a separate preview column.
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 1;
                            cellString = GetUiText("PortImport_NotSupport");
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 7;
                            // The cell is created with the not-supported text and then given
                            // bashString, so column 7 ends up showing only the status.
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                            this.grid_Right[grid_Right_RowIndex, ncol].View = cellView;
                            cellString = bashString;
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                        }
                    }
                }
            }
            else if (ioCfg_Proj.AiEnabled && !ioCfg_Import.AiEnabled)
            {
                // Only the project has AI enabled, but rows are still built. The left row shows
                // real values, and the right row shows a not-supported span with the file-missing
                // status, so the section is more than a heading.
                DriveAIConfig aiCfg_Proj = ioCfg_Proj.AiConfig;
                DriveAIInfo aiInfo = null;

                for (int idx = 0; idx < 2; idx++)
                {
                    // Only the project's AI config is probed. The file's AiConfig is not touched
                    // in this branch because the file reports AI as disabled.
                    aiInfo = aiCfg_Proj.GetAiInfo(idx);
                    if (aiInfo != null)
                    {
                        // Status for the project-only case: the port exists in the project and not
                        // in the file.
                        bashString = GetUiText("PortImport_No_FileNoPort");
                        cellView = cellView_Warning;
                        alienCellView = cellView_Error;

                        grid_Left_RowIndex += 1;
                        this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                        this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        ncol = 0;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = "AI" + idx.ToString();
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 1;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = AI_PFuncName(ioCfg_Proj, thePortsData_Proj, aiInfo);
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 2;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = AI_SFuncName(ioCfg_Proj, thePortsData_Proj, aiInfo);
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 3;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = AI_TFuncName(ioCfg_Proj, thePortsData_Proj, aiInfo);
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 4;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = AI_FilterTime(thePortsData_Proj, aiInfo);
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 5;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = AI_BiasVoltage(thePortsData_Proj, aiInfo);
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 6;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = AI_DeadZoneVoltage(thePortsData_Proj, aiInfo);
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;


                        // The right row is inserted straight after the left one, so both indices
                        // step together and the pair stays aligned.
                        grid_Right_RowIndex += 1;
                        this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                        this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        ncol = 0;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = "AI" + idx.ToString();
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 1;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        // The span of 6 from column 1 leaves column 7 free for the status,
                        // matching the AI heading, which keeps a separate preview column.
                        this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 1;
                        cellString = GetUiText("PortImport_NotSupport");
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 7;
                        // The constructor's "not supported" text is replaced by bashString, so
                        // column 7 shows only the status.
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = bashString;
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                    }
                }
            }
            else if (!ioCfg_Proj.AiEnabled && ioCfg_Import.AiEnabled)
            {
                // Only the file has AI enabled. The left row shows the name and a not-supported
                // span, and the right row shows the file's values with the project-missing status.
                DriveAIConfig aiCfg_Import = ioCfg_Import.AiConfig;
                DriveAIInfo aiInfo = null;

                for (int idx = 0; idx < 2; idx++)
                {
                    aiInfo = aiCfg_Import.GetAiInfo(idx);
                    if (aiInfo != null)
                    {
                        // Status for the file-only case: the port exists in the file and not in
                        // the project.
                        bashString = GetUiText("PortImport_No_ProjNoPort");
                        cellView = cellView_Warning;
                        // In this branch alienCellView is cellView_Error, while the file-only
                        // cases in DI, DO, VDI and VDO use cellView_Warning. Both views are
                        // DarkOrange, so the rows look alike.
                        alienCellView = cellView_Error;

                        grid_Left_RowIndex += 1;
                        this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                        this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        ncol = 0;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = "AI" + idx.ToString();
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 1;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 1;
                        cellString = GetUiText("PortImport_NotSupport");
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;


                        grid_Right_RowIndex += 1;
                        this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                        this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        ncol = 0;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = "AI" + idx.ToString();
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 1;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = AI_PFuncName(ioCfg_Import, thePortsData_Import, aiInfo);
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 2;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = AI_SFuncName(ioCfg_Import, thePortsData_Import, aiInfo);
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 3;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = AI_TFuncName(ioCfg_Import, thePortsData_Import, aiInfo);
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 4;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = AI_FilterTime(thePortsData_Import, aiInfo);
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 5;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = AI_BiasVoltage(thePortsData_Import, aiInfo);
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 6;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = AI_DeadZoneVoltage(thePortsData_Import, aiInfo);
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 7;
                        // The cell is created with the dead-zone text and then set to bashString,
                        // so column 7 shows only the status.
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = bashString;
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                    }
                }
            }
        #endregion


        #region VDI
            // The VDI heading row joins columns 1 to 4 into one function heading and keeps
            // polarity in column 5. On the right the preview heading spans columns 6 and 7.
            if (ioCfg_Proj.VdiEnabled || ioCfg_Import.VdiEnabled)
            {
                grid_Left_RowIndex += 1;
                this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_VDI");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount;
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;


                grid_Left_RowIndex += 1;
                this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_Port");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 1;
                cellString = GetUiText("PortCfg_FuncPST");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                // gridColCount - 3 = 4 joins columns 1 to 4 into one function heading, because a
                // virtual port has a single function. Polarity stays in column 5, under the
                // polarity heading of the DI and DO sections.
                this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 3;
                ncol = 5;
                cellString = GetUiText("PortCfg_Polarity");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 6;
                // Column 6 stays an empty heading cell on the left, as in DI and DO, so the left
                // grid keeps its seven columns.
                cellString = "";
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;


                grid_Right_RowIndex += 1;
                this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_VDI");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount + 1;
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;


                grid_Right_RowIndex += 1;
                this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_Port");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 1;
                cellString = GetUiText("PortCfg_FuncPST");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 3;
                ncol = 5;
                cellString = GetUiText("PortCfg_Polarity");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 6;
                cellString = GetUiText("PortsImport_ImportPreview");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
            }

            // Virtual inputs reuse the DI config type, so GetDiInfo and DiPolarityPnAddr serve the
            // virtual port set here.
            if (ioCfg_Proj.VdiEnabled && ioCfg_Import.VdiEnabled)
            {
                DriveDIConfig vdiCfg_Proj = ioCfg_Proj.VdiConfig;
                DriveDIConfig vdiCfg_Import = ioCfg_Import.VdiConfig;
                DriveDIInfo vdiInfo_Proj = null;
                DriveDIInfo vdiInfo_Import = null;
                byte[] funcBuffer = null;
                //表示工程端子配置文件取出来的虚拟端子的优先电平
                ushort FuncCode_Polarity_Proj = 0;
                // The VDI polarity word comes from the DiPolarityPnAddr of the virtual config. It
                // is separate from the physical DI polarity word read in the DI section.
                funcBuffer = thePortsData_Proj.GetPortFuncCode(vdiCfg_Proj.DiPolarityPnAddr);
                if (funcBuffer != null)
                { FuncCode_Polarity_Proj = BitConverter.ToUInt16(funcBuffer, 0); }

                ushort FuncCode_Polarity_Import = 0;
                funcBuffer = thePortsData_Import.GetPortFuncCode(vdiCfg_Import.DiPolarityPnAddr);
                if (funcBuffer != null)
                { FuncCode_Polarity_Import = BitConverter.ToUInt16(funcBuffer, 0); }

                // All 16 virtual indices are probed, one for each bit of the virtual polarity
                // word.
                for (int idx = 0; idx < 16; idx++)
                {
                    vdiInfo_Proj = vdiCfg_Proj.GetDiInfo(idx);
                    vdiInfo_Import = vdiCfg_Import.GetDiInfo(idx);
                    if (vdiInfo_Proj != null || vdiInfo_Import != null)
                    {
                        // The same three-way status choice as the physical ports, so virtual ports
                        // use the same colors and status texts.
                        if (vdiInfo_Proj != null && vdiInfo_Import != null)
                        {
                            bashString = GetUiText("PortImport_Yes");
                            cellView = cellView_Normal;
                            alienCellView = alienCellView_Normal;
                        }
                        else if (vdiInfo_Proj != null && vdiInfo_Import == null)
                        {
                            bashString = GetUiText("PortImport_No_FileNoPort");
                            cellView = cellView_Warning;
                            alienCellView = cellView_Error;
                        }
                        else if (vdiInfo_Proj == null && vdiInfo_Import != null)
                        {
                            bashString = GetUiText("PortImport_No_ProjNoPort");
                            cellView = cellView_Warning;
                            alienCellView = cellView_Warning;
                        }


                        // Left Row
                        grid_Left_RowIndex += 1;
                        this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                        this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        if (vdiInfo_Proj != null)
                        {
                            ncol = 0;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // Virtual labels VDI0 to VDI15 come from the loop index.
                            cellString = "VDI" + idx.ToString();
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // The function cell spans columns 1 to 4 to match the heading. A
                            // missing port instead spans 1 to 6 on the left and 1 to 5 on the
                            // right.
                            this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 3;
                            // VDI_FuncName takes no IO config and decodes only through
                            // PortFuncHelperX. The function column of a virtual port therefore
                            // ignores the side's PortFuncXEnabled.
                            cellString = VDI_FuncName(thePortsData_Proj, vdiInfo_Proj);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 5;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // Virtual ports have no polarity-enable check. The bit is always taken
                            // from the polarity word, which is 0 when the word could not be read.
                            ushort funcCode = (ushort)((FuncCode_Polarity_Proj >> idx) & 1);
                            // Polarity still goes through PolarityName, so unlike the function
                            // column it follows this side's PortFuncXEnabled.
                            cellString = PolarityName(ioCfg_Proj, funcCode);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 6;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            cellString = "";
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;
                        }
                        else
                        {
                            ncol = 0;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            cellString = "VDI" + idx.ToString();
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // A left span of 6 from column 1 covers the function span, the
                            // polarity column and the spare column in a single cell.
                            this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 1;
                            cellString = GetUiText("PortImport_NotSupport");
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;
                        }


                        // Right Row
                        grid_Right_RowIndex += 1;
                        this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                        this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        if (vdiInfo_Import != null)
                        {
                            ncol = 0;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            cellString = "VDI" + idx.ToString();
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 3;
                            cellString = VDI_FuncName(thePortsData_Import, vdiInfo_Import);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 5;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            ushort funcCode = (ushort)((FuncCode_Polarity_Import >> idx) & 1);
                            cellString = PolarityName(ioCfg_Import, funcCode);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 6;
                            // The constructor value is the polarity text, but it is replaced right
                            // away by the status in bashString.
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                            cellString = bashString;
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                        }
                        else
                        {
                            // Reached when only the project defines this virtual port. The right
                            // row keeps its two-column status at column 6, as the filled rows do.
                            ncol = 0;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            cellString = "VDI" + idx.ToString();
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            // 7 - 2 = 5 spans columns 1 to 5, covering the function and polarity
                            // positions. The status cell still starts at column 6 like the other
                            // VDI rows.
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 2;
                            cellString = GetUiText("PortImport_NotSupport");
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 6;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                            cellString = bashString;
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                        }
                    }
                }
            }
            else if (ioCfg_Proj.VdiEnabled && !ioCfg_Import.VdiEnabled)
            {
                // Only the project has VDI enabled. The project polarity word is read once, then
                // every port the project defines gets a row pair with real values on the left.
                DriveDIConfig vdiCfg_Proj = ioCfg_Proj.VdiConfig;
                DriveDIInfo vdiInfo = null;
                byte[] funcBuffer = null;
                //表示工程端子配置文件取出来的虚拟端子的优先电平
                ushort FuncCode_Polarity_Proj = 0;
                funcBuffer = thePortsData_Proj.GetPortFuncCode(vdiCfg_Proj.DiPolarityPnAddr);
                if (funcBuffer != null)
                { FuncCode_Polarity_Proj = BitConverter.ToUInt16(funcBuffer, 0); }

                for (int idx = 0; idx < 16; idx++)
                {
                    vdiInfo = vdiCfg_Proj.GetDiInfo(idx);
                    if (vdiInfo != null)
                    {
                        // The project-only virtual input status is fixed for every row in this
                        // branch.
                        bashString = GetUiText("PortImport_No_FileNoPort");
                        cellView = cellView_Warning;
                        alienCellView = cellView_Error;

                        grid_Left_RowIndex += 1;
                        this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                        this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        ncol = 0;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = "VDI" + idx.ToString();
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 1;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 3;
                        cellString = VDI_FuncName(thePortsData_Proj, vdiInfo);
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 5;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        ushort funcCode = (ushort)((FuncCode_Polarity_Proj >> idx) & 1);
                        cellString = PolarityName(ioCfg_Proj, funcCode);
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 6;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = "";
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;


                        grid_Right_RowIndex += 1;
                        this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                        this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        ncol = 0;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = "VDI" + idx.ToString();
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 1;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        // A span of 5 from column 1 plus the status over columns 6 and 7 fills all
                        // eight right columns.
                        this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 2;
                        cellString = GetUiText("PortImport_NotSupport");
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 6;
                        // The cell is built with the "not supported" text and then overwritten
                        // with the status. What shows is bashString, spanning columns 6 and 7.
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                        cellString = bashString;
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                    }
                }
            }
            else if (!ioCfg_Proj.VdiEnabled && ioCfg_Import.VdiEnabled)
            {
                // Only the file has VDI enabled. This branch mirrors the one above with the sides
                // swapped: the left shows not-supported spans and the right shows the file's
                // function and polarity.
                DriveDIConfig vdiCfg_Import = ioCfg_Import.VdiConfig;
                DriveDIInfo vdiInfo = null;
                byte[] funcBuffer = null;
                //表示导入端子配置文件取出来的虚拟端子的优先电平
                ushort FuncCode_Polarity_Import = 0;
                funcBuffer = thePortsData_Import.GetPortFuncCode(vdiCfg_Import.DiPolarityPnAddr);
                if (funcBuffer != null)
                { FuncCode_Polarity_Import = BitConverter.ToUInt16(funcBuffer, 0); }

                for (int idx = 0; idx < 16; idx++)
                {
                    vdiInfo = vdiCfg_Import.GetDiInfo(idx);
                    if (vdiInfo != null)
                    {
                        // The file-only virtual input rows use the warning view on both sides.
                        bashString = GetUiText("PortImport_No_ProjNoPort");
                        cellView = cellView_Warning;
                        alienCellView = cellView_Warning;

                        grid_Left_RowIndex += 1;
                        this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                        this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        ncol = 0;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = "VDI" + idx.ToString();
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 1;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 1;
                        cellString = GetUiText("PortImport_NotSupport");
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;


                        grid_Right_RowIndex += 1;
                        this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                        this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        ncol = 0;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = "VDI" + idx.ToString();
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 1;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 3;
                        cellString = VDI_FuncName(thePortsData_Import, vdiInfo);
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 5;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        ushort funcCode = (ushort)((FuncCode_Polarity_Import >> idx) & 1);
                        cellString = PolarityName(ioCfg_Import, funcCode);
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 6;
                        // The cell is created with the polarity text and then set to bashString,
                        // so only the status shows across columns 6 and 7.
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                        cellString = bashString;
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                    }
                }
            }
        #endregion


        #region VDO
            // The VDO heading rows use the same layout as VDI: one function heading over columns 1
            // to 4 and polarity in column 5.
            if (ioCfg_Proj.VdoEnabled || ioCfg_Import.VdoEnabled)
            {
                grid_Left_RowIndex += 1;
                this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_VDO");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount;
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;


                grid_Left_RowIndex += 1;
                this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_Port");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 1;
                cellString = GetUiText("PortCfg_FuncPST");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 3;
                ncol = 5;
                cellString = GetUiText("PortCfg_Polarity");
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;
                ncol = 6;
                cellString = "";
                this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Left[grid_Left_RowIndex, ncol].View = columnHeaderViewLeft;


                grid_Right_RowIndex += 1;
                this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_VDO");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount + 1;
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;


                grid_Right_RowIndex += 1;
                this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                ncol = 0;
                cellString = GetUiText("PortCfg_Port");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 1;
                cellString = GetUiText("PortCfg_FuncPST");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 3;
                ncol = 5;
                cellString = GetUiText("PortCfg_Polarity");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
                ncol = 6;
                cellString = GetUiText("PortsImport_ImportPreview");
                this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                this.grid_Right[grid_Right_RowIndex, ncol].View = columnHeaderViewRight;
            }

            // Virtual outputs reuse the DO config type. The local names say vdi, but they hold the
            // VDO config of each side.
            if (ioCfg_Proj.VdoEnabled && ioCfg_Import.VdoEnabled)
            {
                DriveDOConfig vdiCfg_Proj = ioCfg_Proj.VdoConfig;
                DriveDOConfig vdiCfg_Import = ioCfg_Import.VdoConfig;
                DriveDOInfo vdoInfo_Proj = null;
                DriveDOInfo vdoInfo_Import = null;

                byte[] funcBuffer = null;
                //表示工程端子配置文件取出来的虚拟端子的优先电平
                ushort FuncCode_Polarity_Proj = 0;
                // The DoPolarityPnAddr of the virtual output config gives the VDO polarity word,
                // apart from the physical DO word read earlier.
                funcBuffer = thePortsData_Proj.GetPortFuncCode(vdiCfg_Proj.DoPolarityPnAddr);
                if (funcBuffer != null)
                { FuncCode_Polarity_Proj = BitConverter.ToUInt16(funcBuffer, 0); }

                ushort FuncCode_Polarity_Import = 0;
                funcBuffer = thePortsData_Import.GetPortFuncCode(vdiCfg_Import.DoPolarityPnAddr);
                if (funcBuffer != null)
                { FuncCode_Polarity_Import = BitConverter.ToUInt16(funcBuffer, 0); }


                for (int idx = 0; idx < 16; idx++)
                {
                    vdoInfo_Proj = vdiCfg_Proj.GetDoInfo(idx);
                    vdoInfo_Import = vdiCfg_Import.GetDoInfo(idx);
                    if (vdoInfo_Proj != null || vdoInfo_Import != null)
                    {
                        if (vdoInfo_Proj != null && vdoInfo_Import != null)
                        {
                            bashString = GetUiText("PortImport_Yes");
                            cellView = cellView_Normal;
                            alienCellView = alienCellView_Normal;
                        }
                        else if (vdoInfo_Proj != null && vdoInfo_Import == null)
                        {
                            bashString = GetUiText("PortImport_No_FileNoPort");
                            cellView = cellView_Warning;
                            alienCellView = cellView_Error;
                        }
                        else if (vdoInfo_Proj == null && vdoInfo_Import != null)
                        {
                            bashString = GetUiText("PortImport_No_ProjNoPort");
                            cellView = cellView_Warning;
                            alienCellView = cellView_Warning;
                        }


                        // Left Row
                        grid_Left_RowIndex += 1;
                        this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                        this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        if (vdoInfo_Proj != null)
                        {
                            ncol = 0;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            // Virtual output labels VDO0 to VDO15 come from the loop index.
                            cellString = "VDO" + idx.ToString();
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 3;
                            // VDO_FuncName, like VDI_FuncName, decodes only through
                            // PortFuncHelperX, whatever this side's style flag is.
                            cellString = VDO_FuncName(thePortsData_Proj, vdoInfo_Proj);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 5;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            ushort funcCode = (ushort)((FuncCode_Polarity_Proj >> idx) & 1);
                            cellString = PolarityName(ioCfg_Proj, funcCode);
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 6;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            cellString = "";
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;
                        }
                        else
                        {
                            ncol = 0;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            cellString = "VDO" + idx.ToString();
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                            this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 1;
                            cellString = GetUiText("PortImport_NotSupport");
                            this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;
                        }


                        // Right Row
                        grid_Right_RowIndex += 1;
                        this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                        this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        if (vdoInfo_Import != null)
                        {
                            ncol = 0;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            cellString = "VDO" + idx.ToString();
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 3;
                            cellString = VDO_FuncName(thePortsData_Import, vdoInfo_Import);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 5;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            ushort funcCode = (ushort)((FuncCode_Polarity_Import >> idx) & 1);
                            cellString = PolarityName(ioCfg_Import, funcCode);
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 6;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                            cellString = bashString;
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                        }
                        else
                        {
                            ncol = 0;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            cellString = "VDO" + idx.ToString();
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 1;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 2;
                            cellString = GetUiText("PortImport_NotSupport");
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                            ncol = 6;
                            this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                            this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                            this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                            cellString = bashString;
                            this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                        }
                    }
                }
            }
            else if (ioCfg_Proj.VdoEnabled && !ioCfg_Import.VdoEnabled)
            {
                // Only the project has VDO enabled. This has the same shape as the project-only
                // VDI branch, using the DoConfig members and the VDO polarity word.
                DriveDOConfig vdoCfg_Proj = ioCfg_Proj.VdoConfig;
                DriveDOInfo vdoInfo = null;

                byte[] funcBuffer = null;
                //表示工程端子配置文件取出来的虚拟端子的优先电平
                ushort FuncCode_Polarity_Proj = 0;
                funcBuffer = thePortsData_Proj.GetPortFuncCode(vdoCfg_Proj.DoPolarityPnAddr);
                if (funcBuffer != null)
                { FuncCode_Polarity_Proj = BitConverter.ToUInt16(funcBuffer, 0); }

                for (int idx = 0; idx < 16; idx++)
                {
                    vdoInfo = vdoCfg_Proj.GetDoInfo(idx);
                    if (vdoInfo != null)
                    {
                        // The project-only virtual output rows show the file-missing status on the
                        // right.
                        bashString = GetUiText("PortImport_No_FileNoPort");
                        cellView = cellView_Warning;
                        alienCellView = cellView_Error;

                        grid_Left_RowIndex += 1;
                        this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                        this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        ncol = 0;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = "VDO" + idx.ToString();
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 1;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 3;
                        cellString = VDO_FuncName(thePortsData_Proj, vdoInfo);
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 5;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        ushort funcCode = (ushort)((FuncCode_Polarity_Proj >> idx) & 1);
                        cellString = PolarityName(ioCfg_Proj, funcCode);
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 6;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = "";
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;


                        grid_Right_RowIndex += 1;
                        this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                        this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        ncol = 0;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = "VDO" + idx.ToString();
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 1;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 2;
                        cellString = GetUiText("PortImport_NotSupport");
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 6;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                        cellString = bashString;
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                    }
                }
            }
            else if (!ioCfg_Proj.VdoEnabled && ioCfg_Import.VdoEnabled)
            {
                // Only the file has VDO enabled. Left rows show the not-supported span and right
                // rows show the file's function, polarity and status.
                DriveDOConfig vdoCfg_Import = ioCfg_Import.VdoConfig;
                DriveDOInfo vdoInfo = null;

                byte[] funcBuffer = null;
                //表示导入端子配置文件取出来的虚拟端子的优先电平
                ushort FuncCode_Polarity_Import = 0;
                funcBuffer = thePortsData_Import.GetPortFuncCode(vdoCfg_Import.DoPolarityPnAddr);
                if (funcBuffer != null)
                { FuncCode_Polarity_Import = BitConverter.ToUInt16(funcBuffer, 0); }

                for (int idx = 0; idx < 16; idx++)
                {
                    vdoInfo = vdoCfg_Import.GetDoInfo(idx);
                    if (vdoInfo != null)
                    {
                        // The file-only virtual output rows use the warning view on both sides.
                        bashString = GetUiText("PortImport_No_ProjNoPort");
                        cellView = cellView_Warning;
                        alienCellView = cellView_Warning;

                        grid_Left_RowIndex += 1;
                        this.grid_Left.Rows.Insert(grid_Left_RowIndex);
                        this.grid_Left.Rows[grid_Left_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        ncol = 0;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        cellString = "VDO" + idx.ToString();
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;

                        ncol = 1;
                        this.grid_Left[grid_Left_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Left[grid_Left_RowIndex, ncol].View = cellView;
                        this.grid_Left[grid_Left_RowIndex, ncol].ColumnSpan = gridColCount - 1;
                        cellString = GetUiText("PortImport_NotSupport");
                        this.grid_Left[grid_Left_RowIndex, ncol].Value = cellString;


                        grid_Right_RowIndex += 1;
                        this.grid_Right.Rows.Insert(grid_Right_RowIndex);
                        this.grid_Right.Rows[grid_Right_RowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                        ncol = 0;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        cellString = "VDO" + idx.ToString();
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 1;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = gridColCount - 3;
                        cellString = VDO_FuncName(thePortsData_Import, vdoInfo);
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 5;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell();
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        ushort funcCode = (ushort)((FuncCode_Polarity_Import >> idx) & 1);
                        cellString = PolarityName(ioCfg_Import, funcCode);
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;

                        ncol = 6;
                        this.grid_Right[grid_Right_RowIndex, ncol] = new SourceGrid.Cells.Cell(cellString);
                        this.grid_Right[grid_Right_RowIndex, ncol].View = alienCellView;
                        this.grid_Right[grid_Right_RowIndex, ncol].ColumnSpan = 2;
                        cellString = bashString;
                        this.grid_Right[grid_Right_RowIndex, ncol].Value = cellString;
                    }
                }
            }
        #endregion


            // This repaints both grids after the bulk of row and cell changes.
            this.grid_Left.Invalidate();
            this.grid_Right.Invalidate();


            // The message is chosen from two language keys and handed to the color method that
            // matches the outcome.
            string assert = "";
            // The consistency message compares only the drives' InternalID. Differences in port
            // configuration do not change it; those show per row in the grids.
            if (theDrvInfo_Proj.InternalID == theDrvInfo_Import.InternalID)
            {
                assert = GetUiText("PortsImport_Consistent");
                CompareResult_ShowSuccessText(assert);
            }
            else
            {
                assert = GetUiText("PortsImport_Inconsistent");
                CompareResult_ShowWarningText(assert);
            }
        }
        /// <summary>
        /// Handles vertical scrolling of grid_Left. CompareToShow attaches it so that the right
        /// grid follows the left.
        /// </summary>
        private void grid_Left_VScrollPositionChanged(object sender, SourceGrid.ScrollPositionChangedEventArgs e)
        {
            // Either grid can start a scroll; whichever moved is the source and the other follows.
            int leftValue = this.grid_Left.VScrollBar.Value;
            int rightValue = this.grid_Right.VScrollBar.Value;
            // Setting the right bar's value raises the right grid's own scroll handler, which
            // copies the value back here. This equality test ends that round trip after one step,
            // so the two handlers don't keep calling each other.
            if (rightValue == leftValue)
            { return; }

            // Both bars are in pixels and every row is 24 pixels high, so the same value shows the
            // same rows in both grids. The right grid is 300 pixels wider, so its bars can have a
            // different range. The value is copied only when it lies between the other bar's
            // Minimum and Maximum, because a WinForms scroll bar rejects an out-of-range Value.
            if (leftValue >= this.grid_Right.VScrollBar.Minimum && leftValue <= this.grid_Right.VScrollBar.Maximum)
            {
                // Writing Value moves the right grid, and its own handler then finds equal values
                // and returns without writing back.
                this.grid_Right.VScrollBar.Value = leftValue;
            }
        }
        /// <summary>
        /// Runs when a row gets focus in the left grid, through the selection handler that
        /// CompareToShow attaches when the selection is a SelectionBase.
        /// </summary>
        private void grid_Left_FocusRowEntered(object sender, SourceGrid.RowEventArgs e)
        {
            // This holds the other grid's active row, whatever the local name says. If it already
            // equals the row just entered, the focus change came from the other grid's sync
            // handler. Returning here stops the two handlers from reselecting each other's rows
            // forever.
            int leftRow = this.grid_Right.Selection.ActivePosition.Row;

            if (leftRow == e.Row)
            { return; }

            // The row is selected by index in the other grid. That only lines up because every
            // section and every port adds exactly one row to each grid. The bounds test keeps
            // SelectRow away from an index the other grid does not have.
            if (e.Row >= 0 && e.Row < this.grid_Right.RowsCount)
            {
                // The second argument, true, asks SelectRow to select the row in the right grid
                // rather than deselect it.
                this.grid_Right.Selection.SelectRow(e.Row, true);
            }
        }
        /// <summary>
        /// Handles vertical scrolling of grid_Right, the mirror of
        /// grid_Left_VScrollPositionChanged.
        /// </summary>
        private void grid_Right_VScrollPositionChanged(object sender, SourceGrid.ScrollPositionChangedEventArgs e)
        {
            // Source is the right grid here; the left bar follows.
            int rightValue = this.grid_Right.VScrollBar.Value;
            int leftValue = this.grid_Left.VScrollBar.Value;
            // This mirrors the left-grid handler. When the left bar already matches, the change
            // came from that handler's sync, so nothing is written and the two grids don't loop.
            if (leftValue == rightValue)
            { return; }

            if (rightValue >= this.grid_Left.VScrollBar.Minimum && rightValue <= this.grid_Left.VScrollBar.Maximum)
            {
                // Writing the left bar's Value scrolls the left grid, and its handler then sees
                // matching values and stops.
                this.grid_Left.VScrollBar.Value = rightValue;
            }
        }
        /// <summary>
        /// Runs when a row gets focus in the right grid, the mirror of grid_Left_FocusRowEntered.
        /// </summary>
        private void grid_Right_FocusRowEntered(object sender, SourceGrid.RowEventArgs e)
        {
            // Same guard as the left-grid handler. An equal active row means this call is the echo
            // of a sync started from the left grid.
            int leftRow = this.grid_Left.Selection.ActivePosition.Row;

            if (leftRow == e.Row)
            { return; }

            // Rows are matched by index, so a change that adds a row to one grid and not the other
            // breaks this pairing. So does inserting a row on one side only. The range test only
            // prevents an out-of-range selection; it does not restore the alignment.
            if (e.Row >= 0 && e.Row < this.grid_Left.RowsCount)
            {
                this.grid_Left.Selection.SelectRow(e.Row, true);
            }
        }
        /// <summary>
        /// The text is the visible model and, for the four known bus types, a localized bus label.
        /// Other BusType values add nothing. The comparison is exact and case-sensitive, and the
        /// separators are full-width.
        /// </summary>
        private string GetDriveInfoText(DriveInfo drvInfo)
        {
            // Example: for a drive whose VisibleModel is "M" and whose BusType is "CAN", the text
            // is the ParamsImport_DriveInfo string, a full-width colon, "M", a full-width comma
            // and the localized CAN label.
            string str = GetUiText("ParamsImport_DriveInfo") + "：" + drvInfo.VisibleModel;

            //--------------
            //控制模式
            if (drvInfo.BusType == "PLS")
            {
                str = str + "，" + GetUiText("ParamsImport_PLS_Type");
            }
            else if (drvInfo.BusType == "DBUS")
            {
                str = str + "，" + GetUiText("ParamsImport_DBUS_Type");
            }
            else if (drvInfo.BusType == "CAN")
            {
                str = str + "，" + GetUiText("ParamsImport_CAN_Type");
            }
            else if (drvInfo.BusType == "EtherCAT")
            {
                str = str + "，" + GetUiText("ParamsImport_EtherCAT_Type");
            }

            return str;
        }
        /// <summary>
        /// Used for both grids. The cfg argument must be the IO config of the same side the buffer
        /// was read from, so that each side decodes with its own style.
        /// </summary>
        private string DI_PFuncName(DriveIOConfig cfg, byte[] funcBuffer)
        {
            // A null buffer means the parameter could not be read, and the cell shows an empty
            // string. Otherwise the helper is picked by the config's PortFuncXEnabled:
            // PortFuncHelperX or PortFuncHelper.
            if (funcBuffer != null)
            {
                // Only the first two bytes are read. A longer buffer is accepted and its remaining
                // bytes are ignored.
                ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                if (cfg.PortFuncXEnabled)
                {
                    return PortFuncHelperX.DI_PFuncName(funcCode);
                }
                else
                {
                    return PortFuncHelper.DI_PFuncName(funcCode);
                }
            }
            else
            { return ""; }
        }
        /// <summary>
        /// Same pattern as DI_PFuncName, for the S function column.
        /// </summary>
        private string DI_SFuncName(DriveIOConfig cfg, byte[] funcBuffer)
        {
            if (funcBuffer != null)
            {
                ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                if (cfg.PortFuncXEnabled)
                {
                    return PortFuncHelperX.DI_SFuncName(funcCode);
                }
                else
                {
                    return PortFuncHelper.DI_SFuncName(funcCode);
                }
            }
            else
            { return ""; }
        }
        /// <summary>
        /// Same pattern as DI_PFuncName, for the T function column.
        /// </summary>
        private string DI_TFuncName(DriveIOConfig cfg, byte[] funcBuffer)
        {
            if (funcBuffer != null)
            {
                ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                if (cfg.PortFuncXEnabled)
                {
                    return PortFuncHelperX.DI_TFuncName(funcCode);
                }
                else
                {
                    return PortFuncHelper.DI_TFuncName(funcCode);
                }
            }
            else
            { return ""; }
        }
        /// <summary>
        /// Builds the PLC_X column text for one DI port from the word read at that port's PLC_X
        /// address. diIdx is used only for the printed label.
        /// </summary>
        private string DI_PlcXName(DriveIOConfig cfg, byte[] funcBuffer, int diIdx)
        {
            if (funcBuffer != null)
            {
                ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                // In the X style this column is always empty, whatever the function code. Only the
                // classic style produces an enable name plus a PLC_X label.
                if (cfg.PortFuncXEnabled)
                {
                    return "";
                }
                else
                {
                    // The port index is written in base 8 for the PLC label. Example: DI9 gives
                    // "11" and is labelled "PLC_X11", while DI0 through DI7 keep their decimal
                    // digits.
                    string str = Convert.ToString(diIdx, 8);
                    // Example: for DI12 the octal index is "14", so the text is the
                    // EnablePlcXYName result, a space and "PLC_X14".
                    return PortFuncHelper.EnablePlcXYName(funcCode) + " PLC_X" + str;
                }
            }
            else
            { return ""; }
        }
        /// <summary>
        /// Takes an already extracted 0 or 1 bit, not a whole word. The caller does the shift and
        /// mask per port index.
        /// </summary>
        private string PolarityName(DriveIOConfig cfg, ushort funcCode)
        {
            // The flag comes from cfg. A polarity bit is therefore named by the helper of the same
            // style as the rest of that side's row.
            if (cfg.PortFuncXEnabled)
            {
                return PortFuncHelperX.PolarityName(funcCode);
            }
            else
            {
                return PortFuncHelper.PolarityName(funcCode);
            }
        }
        /// <summary>
        /// DO counterpart of DI_PFuncName. A null buffer gives an empty cell, and the style flag
        /// selects the helper.
        /// </summary>
        private string DO_PFuncName(DriveIOConfig cfg, byte[] funcBuffer)
        {
            if (funcBuffer != null)
            {
                ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                if (cfg.PortFuncXEnabled)
                {
                    return PortFuncHelperX.DO_PFuncName(funcCode);
                }
                else
                {
                    return PortFuncHelper.DO_PFuncName(funcCode);
                }
            }
            else
            { return ""; }
        }
        /// <summary>
        /// DO counterpart of DI_SFuncName.
        /// </summary>
        private string DO_SFuncName(DriveIOConfig cfg, byte[] funcBuffer)
        {
            if (funcBuffer != null)
            {
                ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                if (cfg.PortFuncXEnabled)
                {
                    return PortFuncHelperX.DO_SFuncName(funcCode);
                }
                else
                {
                    return PortFuncHelper.DO_SFuncName(funcCode);
                }
            }
            else
            { return ""; }
        }
        /// <summary>
        /// DO counterpart of DI_TFuncName.
        /// </summary>
        private string DO_TFuncName(DriveIOConfig cfg, byte[] funcBuffer)
        {
            if (funcBuffer != null)
            {
                ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                if (cfg.PortFuncXEnabled)
                {
                    return PortFuncHelperX.DO_TFuncName(funcCode);
                }
                else
                {
                    return PortFuncHelper.DO_TFuncName(funcCode);
                }
            }
            else
            { return ""; }
        }
        /// <summary>
        /// Builds the PLC_Y column text for one DO port from the word read at its PLC_Y address.
        /// doIdx is used only for the printed label.
        /// </summary>
        private string DO_PlcYName(DriveIOConfig cfg, byte[] funcBuffer, int doIdx)
        {
            if (funcBuffer != null)
            {
                ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                // As with DI, the X style shows nothing in the PLC_Y column. The classic style
                // combines the enable name with the octal DO index.
                if (cfg.PortFuncXEnabled)
                {
                    return "";
                }
                else
                {
                    // The DO index is also written in base 8. Example: DO10 becomes "PLC_Y12" and
                    // DO15 becomes "PLC_Y17".
                    string str = Convert.ToString(doIdx, 8);
                    return PortFuncHelper.EnablePlcXYName( funcCode) + " PLC_Y"  + str;
                }
            }
            else
            { return ""; }
        }
        /// <summary>
        /// Returns the P function name of one analog input. The parameter address it reads depends
        /// on the style flag, so the caller passes the port data rather than a buffer.
        /// </summary>
        private string AI_PFuncName(DriveIOConfig cfg, PortConfigData data, DriveAIInfo aiInfo)
        {
            // PortFuncXEnabled belongs to the config passed in. The left and right sides can
            // therefore decode the same address with different helpers when the two drives differ.
            if (cfg.PortFuncXEnabled)
            {
                // In the X style the P, S and T functions each have their own address. An
                // unreadable word gives an empty cell in both styles.
                byte[] funcBuffer = data.GetPortFuncCode(aiInfo.PFuncPnAddr);
                if (funcBuffer != null)
                {
                    ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                    return PortFuncHelperX.AI_PFuncName(funcCode);
                }
                else
                { return ""; }
            }
            else
            {
                // Without the X style, the analog input keeps one function word at AiFuncPnAddr.
                // The P, S and T columns all decode that same word, each through its own helper
                // method. Only the X style reads separate P, S and T addresses.
                byte[] funcBuffer = data.GetPortFuncCode(aiInfo.AiFuncPnAddr);
                if (funcBuffer != null)
                {
                    ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                    return PortFuncHelper.AI_PFuncName(funcCode);
                }
                else
                { return ""; }
            }
        }
        /// <summary>
        /// Returns the S function name of one analog input, choosing the address and helper the
        /// same way as AI_PFuncName.
        /// </summary>
        private string AI_SFuncName(DriveIOConfig cfg, PortConfigData data, DriveAIInfo aiInfo)
        {
            if (cfg.PortFuncXEnabled)
            {
                byte[] funcBuffer = data.GetPortFuncCode(aiInfo.SFuncPnAddr);
                if (funcBuffer != null)
                {
                    ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                    return PortFuncHelperX.AI_SFuncName(funcCode);
                }
                else
                { return ""; }
            }
            else
            {
                // This is the same shared AiFuncPnAddr word as in AI_PFuncName, decoded here by
                // the S-column helper.
                byte[] funcBuffer = data.GetPortFuncCode(aiInfo.AiFuncPnAddr);
                if (funcBuffer != null)
                {
                    ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                    return PortFuncHelper.AI_SFuncName(funcCode);
                }
                else
                { return ""; }
            }
        }
        /// <summary>
        /// Returns the T function name of one analog input, choosing the address and helper the
        /// same way as AI_PFuncName.
        /// </summary>
        private string AI_TFuncName(DriveIOConfig cfg, PortConfigData data, DriveAIInfo aiInfo)
        {
            if (cfg.PortFuncXEnabled)
            {
                byte[] funcBuffer = data.GetPortFuncCode(aiInfo.TFuncPnAddr);
                if (funcBuffer != null)
                {
                    ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                    return PortFuncHelperX.AI_TFuncName(funcCode);
                }
                else
                { return ""; }
            }
            else
            {
                // This is the same shared AiFuncPnAddr word, decoded here by the T-column helper.
                byte[] funcBuffer = data.GetPortFuncCode(aiInfo.AiFuncPnAddr);
                if (funcBuffer != null)
                {
                    ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                    return PortFuncHelper.AI_TFuncName(funcCode);
                }
                else
                { return ""; }
            }
        }
        /// <summary>
        /// Used for both sides. data and aiInfo must belong to the same side, or the address would
        /// be looked up in the other side's data.
        /// </summary>
        private string AI_FilterTime(PortConfigData data, DriveAIInfo aiInfo)
        {
            // The filter time is shown as the raw unsigned 16-bit register value, with no unit or
            // scaling applied. An unreadable parameter shows "0", which looks the same as a stored
            // zero.
            byte[] funcBuffer = data.GetPortFuncCode(aiInfo.AiFilterPnAddr);
            if (funcBuffer != null)
            {
                return BitConverter.ToUInt16(funcBuffer, 0).ToString();
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Reads the word at AiBiasPnAddr of the given side. It has the same side pairing rule as
        /// AI_FilterTime.
        /// </summary>
        private string AI_BiasVoltage(PortConfigData data, DriveAIInfo aiInfo)
        {
            // The bias value is printed as the raw unsigned 16-bit word, with no scaling. If the
            // parameter is missing, "0" is shown.
            byte[] funcBuffer = data.GetPortFuncCode(aiInfo.AiBiasPnAddr);
            if (funcBuffer != null)
            {
                return BitConverter.ToUInt16(funcBuffer, 0).ToString();
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Reads the word at AiDeadZonePnAddr of the given side. It fills column 6 of AI rows,
        /// which is why the AI status moves to column 7.
        /// </summary>
        private string AI_DeadZoneVoltage(PortConfigData data, DriveAIInfo aiInfo)
        {
            // The dead-zone value is printed raw and unsigned in the same way, with "0" when the
            // parameter cannot be read.
            byte[] funcBuffer = data.GetPortFuncCode(aiInfo.AiDeadZonePnAddr);
            if (funcBuffer != null)
            {
                return BitConverter.ToUInt16(funcBuffer, 0).ToString();
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Virtual ports have one function field instead of P, S and T. That is why the caller puts
        /// this single name into a cell spanning four columns.
        /// </summary>
        private string VDI_FuncName(PortConfigData data, DriveDIInfo vdiInfo)
        {
            // FuncPnAddr is the address of the word that holds this virtual port's function field.
            // FuncBitMask and FuncBitOffset then select the field inside that word.
            byte[] funcBuffer = data.GetPortFuncCode(vdiInfo.FuncPnAddr);
            if (funcBuffer != null)
            {
                ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                // The function code can share a word with other fields. Masking and then shifting
                // isolates this port's field. Example: a word of 0x0A37 with mask 0x0F00 and
                // offset 8 gives (0x0A00 >> 8) = 10.
                funcCode = (ushort)((funcCode & vdiInfo.FuncBitMask) >> vdiInfo.FuncBitOffset);
                return PortFuncHelperX.VDI_FuncName(funcCode);
            }
            else
            { return ""; }
        }
        /// <summary>
        /// Returns the function name of one virtual output, decoded the same way as VDI_FuncName
        /// but with the output helper.
        /// </summary>
        private string VDO_FuncName(PortConfigData data, DriveDOInfo vdoInfo)
        {
            byte[] funcBuffer = data.GetPortFuncCode(vdoInfo.FuncPnAddr);
            if (funcBuffer != null)
            {
                ushort funcCode = BitConverter.ToUInt16(funcBuffer, 0);
                // Same mask-and-shift as VDI_FuncName. With mask 0x00F0 and offset 4, a word of
                // 0x1234 yields 0x0030 >> 4 = 3.
                funcCode = (ushort)((funcCode & vdoInfo.FuncBitMask) >> vdoInfo.FuncBitOffset);
                return PortFuncHelperX.VDO_FuncName(funcCode);
            }
            else
            { return ""; }
        }
        /// <summary>
        /// This sets the message and the warning color pair together, so the label never keeps
        /// stale colors from an earlier result.
        /// </summary>
        private void CompareResult_ShowWarningText(string message)
        {
            label_CompareResult.Text = message;
            label_CompareResult.BackColor = WarnBackColor;
            label_CompareResult.ForeColor = WarnForeColor;
        }
        /// <summary>
        /// This sets the message and the success color pair together.
        /// </summary>
        private void CompareResult_ShowSuccessText(string message)
        {
            label_CompareResult.Text = message;
            label_CompareResult.BackColor = SuccessBackColor;
            label_CompareResult.ForeColor = SuccessForeColor;
        }
        /// <summary>
        /// This only raises LoadImportPortConfig. The dialog stays open, and the subscriber does
        /// the import and can call ImportSuccess_Update. With no subscriber the click does nothing.
        /// </summary>
        private void button_ContinueToImport_Click(object sender, EventArgs e)
        {
            // The null test skips raising the event when nothing subscribes. Handlers run inside
            // this click on the UI thread, so the form waits until they return.
            if (LoadImportPortConfig != null)
            {
                LoadImportPortConfig(this, e);
            }
        }
        /// <summary>
        /// When the form is shown modally, setting DialogResult closes it and returns Cancel to the
        /// caller.
        /// </summary>
        private void button_Exit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Every UI string goes through LanguageManager.GetCommonString, so the keys used here must
        /// exist in the common string table.
        /// </summary>
        private string GetUiText(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
