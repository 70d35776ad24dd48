/*
 * Shows a side-by-side check of a parameter file against the project's parameters before they are
 * imported, and lets the user go on or give up. LoadToCompare stores the project drive, project
 * data, axis and imported data in fields, then CompareToShow fills the left grid with the
 * project's definitions and values and the right grid with the file's values plus a note per row.
 * Both grids get one row per address slot, so a row index means the same slot on each side.
 * CheckImportParameter picks each row's colour and CheckParameter_GetImportNote its note, and a
 * custom-parameter block follows when the axis feature enables it. Paired handlers keep scrolling
 * and row selection in step, and the continue button raises one of two events so the host can do
 * the import.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Controllers;

using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.Data;
using ServoLib.DataX;

namespace ServoLib.UI
{
    public partial class ParamsImportInfoForm : Form
    {
        /// <summary>
        /// Result banner colours for the warning cases: orange with white text when the drive
        /// identities differ or the file carries no drive info.
        /// </summary>
        private Color WarnBackColor = Color.DarkOrange;
        private Color WarnForeColor = Color.White;

        /// <summary>
        /// Banner colours used only when the file's drive InternalID equals the project drive's.
        /// </summary>
        private Color SuccessBackColor = Color.DarkGreen;
        private Color SuccessForeColor = Color.White;

        /// <summary>
        /// The project axis: its PnAddrBase maps each file slot to a project address, its AxisIndex
        /// picks the drive feature, and its AxisText can prefix the window title.
        /// </summary>
        private AxisInfo theAxisInfo_Proj = null;

        /// <summary>
        /// These fields are set only by LoadToCompare and read by CompareToShow and the public
        /// accessors; they stay null until LoadToCompare runs.
        /// </summary>
        private DriveInfo theDrvInfo_Proj = null;
        /// <summary>
        /// The project side's values, holding both current and set values for each address.
        /// </summary>
        private ParamEditorDataX theParamsData_Proj = null;  // 工程数据
        /// <summary>
        /// The drive description that came with the file, taken from the import data's
        /// DriveInfo_LoadFromFile rather than passed in separately.
        /// </summary>
        private DriveInfo theDrvInfo_Import = null;
        /// <summary>
        /// The file's values, keyed by axis-relative slot number rather than by absolute address.
        /// </summary>
        private ParamEditorDataX theParamsData_Import = null;  // 导入数据

        /// <summary>
        /// Raised by the continue button. At most one fires per click: LoadImportParameters when it
        /// has a subscriber, otherwise the legacy event.
        /// </summary>
        public event EventHandler<EventArgs> LoadImportParameters;
        public event EventHandler<EventArgs> LoadImportParameters_Legacy;

        // 构造函数
        public ParamsImportInfoForm()
            : base()
        {
            // The designer controls must exist first, because LoadUiText writes into these labels
            // and buttons.
            InitializeComponent();

            // Only fills in captions; the grids stay empty until LoadToCompare is called.
            Initialize();
        }

        // 初始化
        private void Initialize()
        {
            // 用户界面的语言文字
            LoadUiText();
        }

        // 用户界面文字
        private void LoadUiText()
        {
            // 表格的标题和信息
            this.Text = GetUiText("ParamsImport_Title");
            // Captions come from the shared language table and replace the designer's placeholder
            // text.
            label_LeftCaption.Text = GetUiText("ParamsImport_LeftCaption");
            label_RightCaption.Text = GetUiText("ParamsImport_RightCaption");
            // The banner starts blank; CompareToShow later sets both its text and its colours.
            label_CompareResult.Text = "";

            // 比较数据并导入
            button_ContinueToImport.Text = GetUiText("ParamsImport_ContinueToImport");
            // The note beside the continue button is later replaced by ImportSuccess_Update after
            // an import succeeds.
            label_ContinueToImport.Text = GetUiText("ParamsImport_ContinueToImportNote");
            button_Exit.Text = GetUiText("ParamsImport_Exit");
            // Cleared so only the exit button's caption explains that action.
            label_Exit.Text = "";
        }

        // 载入数据进行比较
        public void LoadToCompare(DriveInfo drvInfo_Proj, ParamEditorDataX data_Proj, AxisInfo axisInfo_Proj, ParamEditorDataX data_Import)
        {
            // Precondition: drvInfo_Proj and data_Import must be non-null, since both are
            // dereferenced here before CompareToShow's own null guard, and axisInfo_Proj must be
            // non-null for the two series that put the axis text in the title.
            theAxisInfo_Proj = axisInfo_Proj;
            theDrvInfo_Proj = drvInfo_Proj;
            theParamsData_Proj = data_Proj;

            // The imported drive comes from the import data itself, so if the file carried no
            // drive info this may leave CompareToShow with nothing to compare.
            theDrvInfo_Import = data_Import.DriveInfo_LoadFromFile;
            theParamsData_Import = data_Import;

            // For the two series matched here the title gets the axis text as a prefix, e.g. an
            // axis text of X gives X, a colon and a space, then the localized title; every other
            // drive gets the title alone.
            if (theDrvInfo_Proj.IsLTS600Series() || theDrvInfo_Proj.IsLES600Series())
            {
                this.Text = theAxisInfo_Proj.AxisText + ": " + GetUiText("ParamsImport_Title");
            }
            else
            {
                this.Text = GetUiText("ParamsImport_Title");
            }

            // The grids and banner are built only here, so LoadToCompare is the one way to
            // populate the form; calling it again rebuilds both grids from their header rows.
            CompareToShow();
        }

        // 能够导入的参数数据对象
        public ParamEditorDataX GetImportParamsData()
        {
            // Returns the same object passed as data_Import, not a filtered copy; rows the grids
            // mark as not importable are still in it.
            return theParamsData_Import;
        }

        // 导入成功后更新提示信息
        public void ImportSuccess_Update()
        {
            // Puts the localized success text and the file's full name in the note beside the
            // continue button; it reads the import data, so it needs LoadToCompare to have run
            // first.
            label_ContinueToImport.Text = GetUiText("ParamsForm_ImportParametersOK") + ": " + theParamsData_Import.FileFullName;
        }

        /// <summary>
        /// Builds both grids and the result banner from the fields. Guard clauses return at several
        /// points and leave the form partly filled: without both PnInfoManagers the grids are not
        /// reset, and without an import AxisInfo the grids hold only header rows and the banner
        /// stays blank.
        /// </summary>
        private void CompareToShow()
        {
            // Nothing at all is shown unless the project drive, the project axis and the imported
            // drive are all set.
            if (theDrvInfo_Proj == null || theAxisInfo_Proj == null || theDrvInfo_Import == null) return;

            // 读写标准参数表的设备型号 / 参数表内设备型号
            label_LeftDeviceInfo.Text = GetDriveInfoText(theDrvInfo_Proj);
            // The right device label shows the file's model only when the file actually carried
            // drive info; otherwise it shows the same localized note the banner uses for that
            // case.
            if (theParamsData_Import.IsLoadDriveInfoFromFile)
            {
                label_RightDeviceInfo.Text = GetDriveInfoText(theDrvInfo_Import);
            }
            else
            {
                label_RightDeviceInfo.Text = GetUiText("ParamsImport_ImportFileNoDeviceInfo");
            }

            // 地址/参数名称/当前值/设定值/默认值/最小值/最大值/单位/数据类型/访问权限
            if (grid_Left == null || grid_Right == null) return;

            // Two View objects per grid, each shared by every cell that uses it: the default look
            // and an orange one for rows that fail the import checks. Cells keep references to
            // these, so changing a property on one view would restyle every cell using it.
            SourceGrid.Cells.Views.Cell cell_default_Left = new SourceGrid.Cells.Views.Cell();
            SourceGrid.Cells.Views.Cell cell_diff_Left = new SourceGrid.Cells.Views.Cell();
            cell_diff_Left.BackColor = Color.DarkOrange;

            SourceGrid.Cells.Views.Cell cell_default_Right = new SourceGrid.Cells.Views.Cell();
            SourceGrid.Cells.Views.Cell cell_diff_Right = new SourceGrid.Cells.Views.Cell();
            cell_diff_Right.BackColor = Color.DarkOrange;

            // Each side's definitions come from its own PnInfoManager, so the two sides can
            // disagree on whether a parameter exists, on its data type or on its range.
            PnInfoManager pnMgrProj = theDrvInfo_Proj.PnInfoMgr;
            PnInfoManager pnMgrImport = theDrvInfo_Import.PnInfoMgr;

            // Without either manager there are no definitions to compare, so the grids are left as
            // they were.
            if (pnMgrProj == null || pnMgrImport == null) return;

            // Text tables for the project side, looked up by parameter address while building left
            // rows.
            PnTextInfo pnNameTextInfoProj = pnMgrProj.ThePnNameInfo;
            PnTextInfo pnNoteTextInfoProj = pnMgrProj.ThePnNoteInfo;
            PnTextInfo pnUnitTextInfoProj = pnMgrProj.ThePnUnitInfo;

            // Text tables for the file side, looked up by the file's relative address for right
            // rows.
            PnTextInfo pnNameTextInfoImport = pnMgrImport.ThePnNameInfo;
            PnTextInfo pnNoteTextInfoImport = pnMgrImport.ThePnNoteInfo;
            PnTextInfo pnUnitTextInfoImport = pnMgrImport.ThePnUnitInfo;

            // Both grids are reset here to a single header row, so the rows added below start at
            // index 1.
            grid_Left_Initialize(grid_Left);
            grid_Right_Initialize(grid_Right);

            AxisInfo axisInfo_Import = theParamsData_Import.AxisInfoObject;
            // The import AxisIndex is needed for the banner, so without it the method stops with
            // only headers shown.
            if (axisInfo_Import == null) return;

            // 3.2 装配
            int colIndex = 0;
            // Scratch values reused for each row; viewLeft and viewRight point at one of the
            // shared views chosen per row.
            string text = "";
            SourceGrid.Cells.Views.Cell viewLeft = null;
            SourceGrid.Cells.Views.Cell viewRight = null;

            bool isDiff = false;
            string note = "";

            // Both row counters start below the header and advance together, one row per slot on
            // each side, so a given row index shows the same slot in both grids; the scroll and
            // selection sync handlers rely on this.
            int leftRowIndex = 1;
            int rightRowIndex = 1;

            PnInfo paramInfoProj = null;
            PnInfo paramInfoImport = null;

            ParamDataX paramDataProj = null;
            ParamDataX paramDataImport = null;

            ushort id = 0;
            // Scans 1600 slots, i from 0 through 1599. Project entries are keyed by the absolute
            // address i plus PnAddrBase, while the file's entries are keyed by i alone; with a
            // base of 1000, slot 5 reads project id 1005 and import id 5.
            for (int i = 0; i <= 1599; i++)
            {
                // The cast wraps modulo 65536 if base plus slot passes the ushort range.
                id = (ushort)(i + theAxisInfo_Proj.PnAddrBase);

                paramInfoProj = pnMgrProj.GetPnInfo(id);
                paramDataProj = theParamsData_Proj.GetParam(id);

                // The file's definition table is looked up by relative slot, the same key as its
                // values.
                paramInfoImport = pnMgrImport.GetPnInfo((ushort)i);
                paramDataImport = theParamsData_Import.GetParam((ushort)i);

                // A slot is skipped only when neither side holds a value; if just one side has it,
                // that side's row is filled and the other shows dashes.
                if (paramDataProj == null && paramDataImport == null)
                {
                    continue;  // 所有数据为空，则不加入比较界面
                }

                // 对比上色
                isDiff = !CheckImportParameter(paramInfoProj, paramInfoImport, paramDataImport);
                // A failed check colours every cell of the row orange on both sides, not just the
                // field that differs.
                if (isDiff)
                {
                    viewLeft = cell_diff_Left;
                    viewRight = cell_diff_Right;
                }
                else
                {
                    viewLeft = cell_default_Left;
                    viewRight = cell_default_Right;
                }

                // The note follows the same rules as the check and is written into the right
                // grid's last column.
                note = CheckParameter_GetImportNote(paramInfoProj, paramInfoImport, paramDataImport);

                // 【左侧表格：工程参数内部定义】
                grid_Left.Rows.Insert(leftRowIndex);
                // AutoSizeMode None keeps each data row at the grid's 24-pixel default height;
                // both grids use the same heights, so equal scroll values show the same rows.
                grid_Left.Rows[leftRowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                // The row's Tag keeps the project definition, or null when the project has no such
                // parameter.
                grid_Left.Rows[leftRowIndex].Tag = paramInfoProj;

                // Values are shown only when both the definition and the value object exist; a
                // value without a definition, or the reverse, gives a row of dashes.
                if (paramInfoProj != null && paramDataProj != null)
                {
                    colIndex = 0;  // 地址
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    // The project definition's Address is already absolute, so no base is added on
                    // this side.
                    text = ParamHelper.PnNameText(paramInfoProj.Address);
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 1;  // 名称
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    // Name text is looked up by the definition's address in the project's name
                    // table.
                    text = pnNameTextInfoProj.Get((uint)paramInfoProj.Address);
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 2;  // 当前值
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    // A value the project holds but has not marked valid shows as an empty cell
                    // rather than a dash.
                    if (paramDataProj.NowValueIsValid)
                    {
                        text = ParamHelper.ParamValueString_Decimal(paramDataProj.NowBuffer, paramInfoProj.DataType);
                    }
                    else
                    {
                        text = "";
                    }
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 3;  // 设定值
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    if (paramDataProj.SetValueIsValid)
                    {
                        // The set value is what an import would overwrite, so it sits beside the
                        // current value for comparison.
                        text = ParamHelper.ParamValueString_Decimal(paramDataProj.SetBuffer, paramInfoProj.DataType);
                    }
                    else
                    {
                        text = "";
                    }
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 4;  // 默认值
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    // Default, minimum and maximum are raw byte buffers decoded with the project's
                    // DataType, the same buffers the range checks read.
                    text = ParamHelper.ParamValueString_Decimal(paramInfoProj.DefaultValue, paramInfoProj.DataType);
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 5;  // 最小值
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    text = ParamHelper.ParamValueString_Decimal(paramInfoProj.MinValue, paramInfoProj.DataType);
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 6;  // 最大值
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    text = ParamHelper.ParamValueString_Decimal(paramInfoProj.MaxValue, paramInfoProj.DataType);
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 7;  // 单位
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    // Unit text comes from the project's unit table by address.
                    text = pnUnitTextInfoProj.Get((uint)paramInfoProj.Address);
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 8;  // 数据类型
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    text = ParamHelper.ParamDataTypeString(paramInfoProj.DataType);
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 9;  // 访问权限
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    // The access column is built from EffectiveTime, the same field the checks use
                    // to reject read-only and write-only parameters.
                    text = ParamHelper.ParamAttributeString(paramInfoProj.EffectiveTime);
                    grid_Left[leftRowIndex, colIndex].Value = text;
                }
                else
                {
                    // Placeholder row: all ten columns get a dash so the row keeps its place
                    // opposite the other grid.
                    text = "-";
                    colIndex = 0;  // 地址
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 1;  // 名称
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 2;  // 当前值
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 3;  // 设定值
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 4;  // 默认值
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 5;  // 最小值
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 6;  // 最大值
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 7;  // 单位
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 8;  // 数据类型
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    grid_Left[leftRowIndex, colIndex].Value = text;

                    colIndex = 9;  // 访问权限
                    grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Left[leftRowIndex, colIndex].View = viewLeft;
                    grid_Left[leftRowIndex, colIndex].Value = text;
                }

                // Advanced for every slot that was not skipped, whether its row was filled or
                // dashed.
                leftRowIndex++;


                // 【右侧表格：导入参数】
                grid_Right.Rows.Insert(rightRowIndex);
                grid_Right.Rows[rightRowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                // Tag holds the file's definition, which is null when the file's drive table lacks
                // this slot.
                grid_Right.Rows[rightRowIndex].Tag = paramInfoImport;

                // The right grid shows only the file's set value and data type; its ranges are
                // compared by the checks but not displayed.
                if (paramInfoImport != null && paramDataImport != null)
                {
                    colIndex = 0;  // 地址
                    grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Right[rightRowIndex, colIndex].View = viewRight;
                    // The file's address is relative, so the project base is added back before
                    // formatting; with a base of 1000 and file address 5 the cell shows the same
                    // text as project address 1005.
                    text = ParamHelper.PnNameText((ushort)(paramInfoImport.Address + theAxisInfo_Proj.PnAddrBase));
                    grid_Right[rightRowIndex, colIndex].Value = text;

                    colIndex = 1;  // 名称
                    grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Right[rightRowIndex, colIndex].View = viewRight;
                    // The name comes from the file drive's own name table, so a renamed parameter
                    // shows its old name here.
                    text = pnNameTextInfoImport.Get((uint)paramInfoImport.Address);
                    grid_Right[rightRowIndex, colIndex].Value = text;

                    colIndex = 2;  // 设定值
                    grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Right[rightRowIndex, colIndex].View = viewRight;
                    if (paramDataImport.SetValueIsValid)
                    {
                        // The set value is decoded with the file's data type, which can differ
                        // from the project's when the check fails on type.
                        text = ParamHelper.ParamValueString_Decimal(paramDataImport.SetBuffer, paramInfoImport.DataType);
                    }
                    else
                    {
                        text = "";
                    }
                    grid_Right[rightRowIndex, colIndex].Value = text;

                    colIndex = 3;  // 数据类型
                    grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Right[rightRowIndex, colIndex].View = viewRight;
                    text = ParamHelper.ParamDataTypeString(paramInfoImport.DataType);
                    grid_Right[rightRowIndex, colIndex].Value = text;
                }
                else
                {
                    // Placeholder row: the four data columns get a dash; the note column is still
                    // written below.
                    text = "-";
                    colIndex = 0;  // 地址
                    grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Right[rightRowIndex, colIndex].View = viewRight;
                    grid_Right[rightRowIndex, colIndex].Value = text;

                    colIndex = 1;  // 名称
                    grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Right[rightRowIndex, colIndex].View = viewRight;
                    grid_Right[rightRowIndex, colIndex].Value = text;

                    colIndex = 2;  // 设定值
                    grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Right[rightRowIndex, colIndex].View = viewRight;
                    grid_Right[rightRowIndex, colIndex].Value = text;

                    colIndex = 3;  // 数据类型
                    grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Right[rightRowIndex, colIndex].View = viewRight;
                    grid_Right[rightRowIndex, colIndex].Value = text;
                }

                // Written for every row, dashed ones included, so a missing parameter still says
                // why it will not be imported.
                colIndex = 4;  // 操作说明
                grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                grid_Right[rightRowIndex, colIndex].View = viewRight;
                text = note;
                grid_Right[rightRowIndex, colIndex].Value = text;

                rightRowIndex++;
            }

            // The custom block is added only when the project drive's feature for this axis
            // enables the custom group.
            DriveFeature drvFeature = theDrvInfo_Proj.GetDriveFeature(theAxisInfo_Proj.AxisIndex);
            if (drvFeature.ParamEditorCfg.EnableCustomGroup)
            {
                // Unlike the standard rows, the custom section gets one verdict and one note for
                // the whole list, so all its rows share the same colour and note text.
                isDiff = !CheckImportCustomParameter(theDrvInfo_Proj, theParamsData_Proj, theDrvInfo_Import, theParamsData_Import);
                if (isDiff)
                {
                    viewLeft = cell_diff_Left;
                    viewRight = cell_diff_Right;
                }
                else
                {
                    viewLeft = cell_default_Left;
                    viewRight = cell_default_Right;
                }

                note = CheckCustomParameters_GetImportNote(theDrvInfo_Proj, theParamsData_Proj, theDrvInfo_Import, theParamsData_Import);

                // 地址/参数名称/当前值/设定值/默认值/最小值/最大
                CustomParamInfo ciProj = null;
                CustomParamInfo ciImport = null;

                ParamDataX dataProj = null;
                ParamDataX dataImport = null;

                // Same 1600-slot scan and address mapping as above, against the custom tables;
                // these rows go after the standard ones and keep both row counters in step.
                for (int i = 0; i <= 1599; i++)
                {
                    id = (ushort)(i + theAxisInfo_Proj.PnAddrBase);

                    ciProj = theParamsData_Proj.GetCustomParamInfo(id);
                    dataProj = theParamsData_Proj.GetCustomParam(id);

                    ciImport = theParamsData_Import.GetCustomParamInfo((ushort)i);
                    dataImport = theParamsData_Import.GetCustomParam((ushort)i);

                    // Skipped only when both sides lack a custom value.
                    if (dataProj == null && dataImport == null) continue;

                    // 【左侧表格：工程参数内部定义】
                    grid_Left.Rows.Insert(leftRowIndex);
                    grid_Left.Rows[leftRowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                    // Tag holds the custom definition, or null when the project has none for this
                    // address.
                    grid_Left.Rows[leftRowIndex].Tag = ciProj;

                    // Custom definitions carry their own name and unit text, so no text table
                    // lookup is needed.
                    if (ciProj != null && dataProj != null)
                    {
                        colIndex = 0;  // 地址
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        text = ParamHelper.PnNameText(ciProj.Address);
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 1;  // 名称
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        text = ciProj.NameText;
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 2;  // 当前值
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        // As above, an invalid current value gives an empty cell rather than a
                        // dash.
                        if (dataProj.NowValueIsValid)
                        {
                            text = ParamHelper.ParamValueString_Decimal(dataProj.NowBuffer, ciProj.DataType);
                        }
                        else
                        {
                            text = "";
                        }
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 3;  // 设定值
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        if (dataProj.SetValueIsValid)
                        {
                            text = ParamHelper.ParamValueString_Decimal(dataProj.SetBuffer, ciProj.DataType);
                        }
                        else
                        {
                            text = "";
                        }
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 4;  // 默认值
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        // Default and range buffers are decoded with the custom definition's own
                        // data type.
                        text = ParamHelper.ParamValueString_Decimal(ciProj.DefaultValue, ciProj.DataType);
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 5;  // 最小值
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        text = ParamHelper.ParamValueString_Decimal(ciProj.MinValue, ciProj.DataType);
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 6;  // 最大值
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        text = ParamHelper.ParamValueString_Decimal(ciProj.MaxValue, ciProj.DataType);
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 7;  // 单位
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        text = ciProj.UnitText;
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 8;  // 数据类型
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        text = ParamHelper.ParamDataTypeString(ciProj.DataType);
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 9;  // 访问权限
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        text = ParamHelper.ParamAttributeString(ciProj.EffectiveTime);
                        grid_Left[leftRowIndex, colIndex].Value = text;
                    }
                    else
                    {
                        // Dashed placeholder so the left row still lines up with the right one.
                        text = "-";
                        colIndex = 0;  // 地址
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 1;  // 名称
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 2;  // 当前值
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 3;  // 设定值
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 4;  // 默认值
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 5;  // 最小值
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 6;  // 最大值
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 7;  // 单位
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 8;  // 数据类型
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        grid_Left[leftRowIndex, colIndex].Value = text;

                        colIndex = 9;  // 访问权限
                        grid_Left[leftRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Left[leftRowIndex, colIndex].View = viewLeft;
                        grid_Left[leftRowIndex, colIndex].Value = text;
                    }

                    leftRowIndex++;


                    // 【右侧表格：导入参数】
                    grid_Right.Rows.Insert(rightRowIndex);
                    grid_Right.Rows[rightRowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                    // Tag holds the file's custom definition, possibly null.
                    grid_Right.Rows[rightRowIndex].Tag = ciImport;

                    if (ciImport != null && dataImport != null)
                    {
                        colIndex = 0;  // 地址
                        grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Right[rightRowIndex, colIndex].View = viewRight;
                        // Same base offset as the standard rows, so file address 5 with base 1000
                        // shows as 1005.
                        text = ParamHelper.PnNameText((ushort)(ciImport.Address + theAxisInfo_Proj.PnAddrBase));
                        grid_Right[rightRowIndex, colIndex].Value = text;

                        colIndex = 1;  // 名称
                        grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Right[rightRowIndex, colIndex].View = viewRight;
                        text = ciImport.NameText;
                        grid_Right[rightRowIndex, colIndex].Value = text;

                        colIndex = 2;  // 设定值
                        grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Right[rightRowIndex, colIndex].View = viewRight;
                        // The file's custom set value is shown only when marked valid, otherwise
                        // the cell is empty.
                        if (dataImport.SetValueIsValid)
                        {
                            text = ParamHelper.ParamValueString_Decimal(dataImport.SetBuffer, ciImport.DataType);
                        }
                        else
                        {
                            text = "";
                        }
                        grid_Right[rightRowIndex, colIndex].Value = text;

                        colIndex = 3;  // 数据类型
                        grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Right[rightRowIndex, colIndex].View = viewRight;
                        text = ParamHelper.ParamDataTypeString(ciImport.DataType);
                        grid_Right[rightRowIndex, colIndex].Value = text;
                    }
                    else
                    {
                        // Dashed placeholder; the shared note column is still written below.
                        text = "-";
                        colIndex = 0;  // 地址
                        grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Right[rightRowIndex, colIndex].View = viewRight;
                        grid_Right[rightRowIndex, colIndex].Value = text;

                        colIndex = 1;  // 名称
                        grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Right[rightRowIndex, colIndex].View = viewRight;
                        grid_Right[rightRowIndex, colIndex].Value = text;

                        colIndex = 2;  // 设定值
                        grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Right[rightRowIndex, colIndex].View = viewRight;
                        grid_Right[rightRowIndex, colIndex].Value = text;

                        colIndex = 3;  // 数据类型
                        grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                        grid_Right[rightRowIndex, colIndex].View = viewRight;
                        grid_Right[rightRowIndex, colIndex].Value = text;
                    }

                    // Every custom row gets the same note computed once before the loop.
                    colIndex = 4;  // 操作说明
                    grid_Right[rightRowIndex, colIndex] = new SourceGrid.Cells.Cell();
                    grid_Right[rightRowIndex, colIndex].View = viewRight;
                    text = note;
                    grid_Right[rightRowIndex, colIndex].Value = text;

                    rightRowIndex++;
                }
            }

            // Forces a repaint once all rows are in place.
            grid_Left.Invalidate();
            grid_Right.Invalidate();

            // 4.1 结果说明
            string outText = "";
            // Drive identities are compared only when the file carried drive info; the comparison
            // uses InternalID, not the visible model text shown in the labels.
            if (theParamsData_Import.IsLoadDriveInfoFromFile)
            {
                // The import feature is looked up with the import axis index and decides whether
                // the banner mentions the file's custom list.
                DriveFeature drvFeature_Import = theDrvInfo_Import.GetDriveFeature(axisInfo_Import.AxisIndex);
                // Equal InternalID gives a green banner and different IDs an orange one; in either
                // case a line about the file's custom list is appended when the import drive
                // enables custom groups and the file holds at least one custom parameter.
                if (theDrvInfo_Proj.InternalID == theDrvInfo_Import.InternalID)
                {
                    outText = GetUiText("ParamsImport_ConsistentImportDevice");
                    if (drvFeature_Import.ParamEditorCfg.EnableCustomGroup)
                    {
                        if (theParamsData_Import.CustomParamCount > 0)
                        {
                            outText = outText + GetUiText("ParamsImport_ImportFileHasCustom");
                        }
                    }

                    CompareResult_ShowSuccessText(outText);  // 成功：机型信息一致
                }
                else
                {
                    outText = GetUiText("ParamsImport_InconsistentImportDevice");
                    if (drvFeature_Import.ParamEditorCfg.EnableCustomGroup)
                    {
                        if (theParamsData_Import.CustomParamCount > 0)
                        {
                            outText = outText + GetUiText("ParamsImport_ImportFileHasCustom");
                        }
                    }

                    // Orange even if every row passed its checks, because the drives differ.
                    CompareResult_ShowWarningText(outText);  // 警告：机型信息不一致
                }
            }
            else
            {
                // No drive info in the file: orange banner carrying the same note shown in the
                // right device label.
                outText = GetUiText("ParamsImport_ImportFileNoDeviceInfo");
                CompareResult_ShowWarningText(outText);  // 警告：导入数据缺乏机型信息 
            }
        }

        #region "界面函数"  //================================================

        // 文字：机型信息
        private string GetDriveInfoText(DriveInfo drvInfo)
        {
            // Builds the localized drive-info label, a full-width colon and the visible model,
            // then for four bus types a full-width comma and a localized bus name. The bus string
            // must match exactly and case-sensitively; any other value, null included, gets no
            // suffix.
            string outText = GetUiText("ParamsImport_DriveInfo") + "：" + drvInfo.VisibleModel;
            if (drvInfo.BusType == "PLS")
            {
                outText = outText + "，" + GetUiText("ParamsImport_PLS_Type");
            }
            else if (drvInfo.BusType == "DBUS")
            {
                outText = outText + "，" + GetUiText("ParamsImport_DBUS_Type");
            }
            else if (drvInfo.BusType == "CAN")
            {
                outText = outText + "，" + GetUiText("ParamsImport_CAN_Type");
            }
            else if (drvInfo.BusType == "EtherCAT")
            {
                outText = outText + "，" + GetUiText("ParamsImport_EtherCAT_Type");
            }

            // Used for both device labels, so both sides are worded the same way.
            return outText;
        }

        // 检查导入参数值是否满足要求，且类型和物理范围是否一致
        private bool CheckImportParameter(PnInfo paramInfo_Proj, PnInfo paramInfo_Import, ParamDataX paramData_Import)
        {
            // A slot lacking a definition on either side is unimportable. Each check returns
            // at its first failure, so the order sets which rule decides.
            if (paramInfo_Proj != null && paramInfo_Import == null) return false;
            if (paramInfo_Proj == null) return false;

            // A parameter whose EffectiveTime is read-only or write-only is never importable,
            // whatever the file holds.
            if (paramInfo_Proj.EffectiveTime == (uint)PnEffectTiming.ReadOnly) return false;  // 只读参数
            if (paramInfo_Proj.EffectiveTime == (uint)PnEffectTiming.WriteOnly) return false;

            // A file entry with no value, or with its set value not marked valid, has nothing to
            // import.
            if (paramData_Import == null || !paramData_Import.SetValueIsValid) return false;

            // From here on both definitions are non-null. The types must match exactly, and every
            // buffer below is decoded with the project's type.
            if (paramInfo_Proj.DataType != paramInfo_Import.DataType) return false;  // 数据类型

            // 设定值是否超出物理范围
            if (paramInfo_Proj.DataType == (uint)PnDataType.Int16)
            {
                // Both sides must declare the same minimum and maximum, and the file's set value
                // must lie inside them, ends included: with limits of -100 and 100 on both sides,
                // 100 passes and 101 fails. BitConverter reads from offset 0 in the machine's byte
                // order, so each buffer needs at least two bytes here.
                short minValue_Proj = BitConverter.ToInt16(paramInfo_Proj.MinValue, 0);
                short maxValue_Proj = BitConverter.ToInt16(paramInfo_Proj.MaxValue, 0);

                short minValue_Import = BitConverter.ToInt16(paramInfo_Import.MinValue, 0);
                short maxValue_Import = BitConverter.ToInt16(paramInfo_Import.MaxValue, 0);

                if (minValue_Proj != minValue_Import || maxValue_Proj != maxValue_Import) return false;

                short val = BitConverter.ToInt16(paramData_Import.SetBuffer, 0);
                if (val < minValue_Proj || val > maxValue_Proj) return false;
            }
            else if (paramInfo_Proj.DataType == (uint)PnDataType.UInt16)
            {
                // Same rule for unsigned 16-bit values, reading two bytes from each buffer.
                ushort minValue_Proj = BitConverter.ToUInt16(paramInfo_Proj.MinValue, 0);
                ushort maxValue_Proj = BitConverter.ToUInt16(paramInfo_Proj.MaxValue, 0);

                ushort minValue_Import = BitConverter.ToUInt16(paramInfo_Import.MinValue, 0);
                ushort maxValue_Import = BitConverter.ToUInt16(paramInfo_Import.MaxValue, 0);

                if (minValue_Proj != minValue_Import || maxValue_Proj != maxValue_Import) return false;

                ushort val = BitConverter.ToUInt16(paramData_Import.SetBuffer, 0);
                if (val < minValue_Proj || val > maxValue_Proj) return false;
            }
            else if (paramInfo_Proj.DataType == (uint)PnDataType.Int32)
            {
                // Same rule for signed 32-bit values, reading four bytes from each buffer.
                int minValue_Proj = BitConverter.ToInt32(paramInfo_Proj.MinValue, 0);
                int maxValue_Proj = BitConverter.ToInt32(paramInfo_Proj.MaxValue, 0);

                int minValue_Import = BitConverter.ToInt32(paramInfo_Import.MinValue, 0);
                int maxValue_Import = BitConverter.ToInt32(paramInfo_Import.MaxValue, 0);

                if (minValue_Proj != minValue_Import || maxValue_Proj != maxValue_Import) return false;

                int val = BitConverter.ToInt32(paramData_Import.SetBuffer, 0);
                if (val < minValue_Proj || val > maxValue_Proj) return false;
            }
            else if (paramInfo_Proj.DataType == (uint)PnDataType.UInt32)
            {
                // Same rule for unsigned 32-bit values, reading four bytes from each buffer.
                uint minValue_Proj = BitConverter.ToUInt32(paramInfo_Proj.MinValue, 0);
                uint maxValue_Proj = BitConverter.ToUInt32(paramInfo_Proj.MaxValue, 0);

                uint minValue_Import = BitConverter.ToUInt32(paramInfo_Import.MinValue, 0);
                uint maxValue_Import = BitConverter.ToUInt32(paramInfo_Import.MaxValue, 0);

                if (minValue_Proj != minValue_Import || maxValue_Proj != maxValue_Import) return false;

                uint val = BitConverter.ToUInt32(paramData_Import.SetBuffer, 0);
                if (val < minValue_Proj || val > maxValue_Proj) return false;
            }
            else if (paramInfo_Proj.DataType == (uint)PnDataType.Float)
            {
                // Float limits are compared exactly, so limits that differ in their last bit count
                // as different ranges.
                float minValue_Proj = BitConverter.ToSingle(paramInfo_Proj.MinValue, 0);
                float maxValue_Proj = BitConverter.ToSingle(paramInfo_Proj.MaxValue, 0);

                float minValue_Import = BitConverter.ToSingle(paramInfo_Import.MinValue, 0);
                float maxValue_Import = BitConverter.ToSingle(paramInfo_Import.MaxValue, 0);

                if (minValue_Proj != minValue_Import || maxValue_Proj != maxValue_Import) return false;

                float val = BitConverter.ToSingle(paramData_Import.SetBuffer, 0);
                if (val < minValue_Proj || val > maxValue_Proj) return false;
            }
            else if (paramInfo_Proj.DataType == (uint)PnDataType.UInt64)
            {
                // Same rule for unsigned 64-bit values, reading eight bytes from each buffer; only
                // these six types get a range check.
                ulong minValue_Proj = BitConverter.ToUInt64(paramInfo_Proj.MinValue, 0);
                ulong maxValue_Proj = BitConverter.ToUInt64(paramInfo_Proj.MaxValue, 0);

                ulong minValue_Import = BitConverter.ToUInt64(paramInfo_Import.MinValue, 0);
                ulong maxValue_Import = BitConverter.ToUInt64(paramInfo_Import.MaxValue, 0);

                if (minValue_Proj != minValue_Import || maxValue_Proj != maxValue_Import) return false;

                ulong val = BitConverter.ToUInt64(paramData_Import.SetBuffer, 0);
                if (val < minValue_Proj || val > maxValue_Proj) return false;
            }

            // Any data type not handled above passes without a range check, so its row is drawn in
            // the default colour.
            return true;
        }

        // 自定义参数列表：数据定义与数值的相似/相同
        private bool CheckImportCustomParameter(DriveInfo drvInfo_Proj, ParamEditorDataX data_Proj, DriveInfo drvInfo_Import, ParamEditorDataX data_Import)
        {
            // 工程设定：确定<自定义参数序列>是否是支持的选择项
            ParameterEditorConfig cfgProj = drvInfo_Proj.DrvFeature.ParamEditorCfg;
            // Fails when either side's editor config is missing or has the custom group disabled;
            // this reads each drive's DrvFeature, not the per-axis feature CompareToShow uses to
            // decide whether to call it.
            if (cfgProj == null) return false;
            if (cfgProj.EnableCustomGroup == false) return false;  // 不支持自定义列表操作

            // 导入数据：确定是否支持<自定义参数序列>
            ParameterEditorConfig cfgImport = drvInfo_Import.DrvFeature.ParamEditorCfg;
            if (cfgImport == null) return false;
            if (cfgImport.EnableCustomGroup == false) return false;  // 不支持自定义列表操作

            // The only other failure is a project custom list with none in the file; the other
            // three combinations of counts pass, both empty included.
            if (data_Proj.CustomParamCount > 0)
            {
                if (data_Import.CustomParamCount > 0)
                {
                    return true;  // 工程和导入数据都有<自定义参数列表>: 一方覆盖另一方
                }
                else
                {
                    return false; // 工程有<自定义参数列表>, 导入数据没有
                }
            }
            else
            {
                if (data_Import.CustomParamCount > 0)
                {
                    return true; // 工程没有<自定义参数列表>, 导入数据有: 导入这些数据或保持空白
                }
                else
                {
                    return true; // 工程没有<自定义参数列表>, 导入数据也没有: 保持空白即可
                }
            }
        }

        // 反馈结果
        private string CheckParameter_GetImportNote(PnInfo paramInfo_Proj, PnInfo paramInfo_Import, ParamDataX paramData_Import)
        {
            // Returns the first reason that applies as localized text, so the note explains why
            // its row is coloured.
            if (paramInfo_Proj != null && paramInfo_Import == null) return GetUiText("ParamsImport_Not_FileNoParam");
            if (paramInfo_Proj == null) return GetUiText("ParamsImport_Not_ProjNoParam");

            if (paramInfo_Proj.EffectiveTime == (uint)PnEffectTiming.ReadOnly) return GetUiText("ParamsImport_Not_ReadOnly");  // 只读参数
            if (paramInfo_Proj.EffectiveTime == (uint)PnEffectTiming.WriteOnly) return GetUiText("ParamsImport_Not_WriteOnly");

            // The note tests the data type before the set value, while CheckImportParameter tests
            // the set value first; a row failing both is orange either way and its note names the
            // type mismatch.
            if (paramInfo_Proj.DataType != paramInfo_Import.DataType) return GetUiText("ParamsImport_Not_DiffDataType");  // 数据类型

            if (paramData_Import == null || !paramData_Import.SetValueIsValid) return GetUiText("ParamsImport_Not_SetValueNa");

            // 设定值是否超出物理范围
            if (paramInfo_Proj.DataType == (uint)PnDataType.Int16)
            {
                short minValue_Proj = BitConverter.ToInt16(paramInfo_Proj.MinValue, 0);
                short maxValue_Proj = BitConverter.ToInt16(paramInfo_Proj.MaxValue, 0);

                short minValue_Import = BitConverter.ToInt16(paramInfo_Import.MinValue, 0);
                short maxValue_Import = BitConverter.ToInt16(paramInfo_Import.MaxValue, 0);

                // A range mismatch is reported before an out-of-range value; a value inside
                // matching ranges gives the localized yes note.
                if (minValue_Proj != minValue_Import || maxValue_Proj != maxValue_Import) return GetUiText("ParamsImport_Not_DifferentRange");

                short val = BitConverter.ToInt16(paramData_Import.SetBuffer, 0);
                if (val < minValue_Proj || val > maxValue_Proj) return GetUiText("ParamsImport_Not_SetOutRange");
                else return GetUiText("ParamsImport_Yes");
            }
            else if (paramInfo_Proj.DataType == (uint)PnDataType.UInt16)
            {
                ushort minValue_Proj = BitConverter.ToUInt16(paramInfo_Proj.MinValue, 0);
                ushort maxValue_Proj = BitConverter.ToUInt16(paramInfo_Proj.MaxValue, 0);

                ushort minValue_Import = BitConverter.ToUInt16(paramInfo_Import.MinValue, 0);
                ushort maxValue_Import = BitConverter.ToUInt16(paramInfo_Import.MaxValue, 0);

                if (minValue_Proj != minValue_Import || maxValue_Proj != maxValue_Import) return GetUiText("ParamsImport_Not_DifferentRange");

                ushort val = BitConverter.ToUInt16(paramData_Import.SetBuffer, 0);
                // As for the signed case, the value must lie inside the shared limits, ends
                // included.
                if (val < minValue_Proj || val > maxValue_Proj) return GetUiText("ParamsImport_Not_SetOutRange");
                else return GetUiText("ParamsImport_Yes");
            }
            else if (paramInfo_Proj.DataType == (uint)PnDataType.Int32)
            {
                int minValue_Proj = BitConverter.ToInt32(paramInfo_Proj.MinValue, 0);
                int maxValue_Proj = BitConverter.ToInt32(paramInfo_Proj.MaxValue, 0);

                int minValue_Import = BitConverter.ToInt32(paramInfo_Import.MinValue, 0);
                int maxValue_Import = BitConverter.ToInt32(paramInfo_Import.MaxValue, 0);

                if (minValue_Proj != minValue_Import || maxValue_Proj != maxValue_Import) return GetUiText("ParamsImport_Not_DifferentRange");

                int val = BitConverter.ToInt32(paramData_Import.SetBuffer, 0);
                if (val < minValue_Proj || val > maxValue_Proj) return GetUiText("ParamsImport_Not_SetOutRange");
                else return GetUiText("ParamsImport_Yes");
            }
            else if (paramInfo_Proj.DataType == (uint)PnDataType.UInt32)
            {
                uint minValue_Proj = BitConverter.ToUInt32(paramInfo_Proj.MinValue, 0);
                uint maxValue_Proj = BitConverter.ToUInt32(paramInfo_Proj.MaxValue, 0);

                uint minValue_Import = BitConverter.ToUInt32(paramInfo_Import.MinValue, 0);
                uint maxValue_Import = BitConverter.ToUInt32(paramInfo_Import.MaxValue, 0);

                if (minValue_Proj != minValue_Import || maxValue_Proj != maxValue_Import) return GetUiText("ParamsImport_Not_DifferentRange");

                uint val = BitConverter.ToUInt32(paramData_Import.SetBuffer, 0);
                if (val < minValue_Proj || val > maxValue_Proj) return GetUiText("ParamsImport_Not_SetOutRange");
                else return GetUiText("ParamsImport_Yes");
            }
            else if (paramInfo_Proj.DataType == (uint)PnDataType.Float)
            {
                float minValue_Proj = BitConverter.ToSingle(paramInfo_Proj.MinValue, 0);
                float maxValue_Proj = BitConverter.ToSingle(paramInfo_Proj.MaxValue, 0);

                float minValue_Import = BitConverter.ToSingle(paramInfo_Import.MinValue, 0);
                float maxValue_Import = BitConverter.ToSingle(paramInfo_Import.MaxValue, 0);

                if (minValue_Proj != minValue_Import || maxValue_Proj != maxValue_Import) return GetUiText("ParamsImport_Not_DifferentRange");

                float val = BitConverter.ToSingle(paramData_Import.SetBuffer, 0);
                // Float limits and value are compared exactly, as in CheckImportParameter.
                if (val < minValue_Proj || val > maxValue_Proj) return GetUiText("ParamsImport_Not_SetOutRange");
                else return GetUiText("ParamsImport_Yes");
            }
            else if (paramInfo_Proj.DataType == (uint)PnDataType.UInt64)
            {
                ulong minValue_Proj = BitConverter.ToUInt64(paramInfo_Proj.MinValue, 0);
                ulong maxValue_Proj = BitConverter.ToUInt64(paramInfo_Proj.MaxValue, 0);

                ulong minValue_Import = BitConverter.ToUInt64(paramInfo_Import.MinValue, 0);
                ulong maxValue_Import = BitConverter.ToUInt64(paramInfo_Import.MaxValue, 0);

                if (minValue_Proj != minValue_Import || maxValue_Proj != maxValue_Import) return GetUiText("ParamsImport_Not_DifferentRange");

                ulong val = BitConverter.ToUInt64(paramData_Import.SetBuffer, 0);
                if (val < minValue_Proj || val > maxValue_Proj) return GetUiText("ParamsImport_Not_SetOutRange");
                else return GetUiText("ParamsImport_Yes");
            }

            // Types without a range check get an empty note, matching the default colour
            // CheckImportParameter gives them.
            return "";
        }

        private string CheckCustomParameters_GetImportNote(DriveInfo drvInfo_Proj, ParamEditorDataX data_Proj, DriveInfo drvInfo_Import, ParamEditorDataX data_Import)
        {
            // 工程设定：确定<自定义参数序列>是否是支持的选择项
            ParameterEditorConfig cfgProj = drvInfo_Proj.DrvFeature.ParamEditorCfg;
            // Follows CheckImportCustomParameter branch for branch with text for each case; when
            // neither side has custom parameters the check passes and this note is empty.
            if (cfgProj == null) return GetUiText("ParamsImport_Not_ProjNoCustom");
            if (cfgProj.EnableCustomGroup == false) return GetUiText("ParamsImport_Not_ProjNoCustom");  // 不支持自定义列表操作

            // 导入数据：确定是否支持<自定义参数序列>
            ParameterEditorConfig cfgImport = drvInfo_Import.DrvFeature.ParamEditorCfg;
            if (cfgImport == null) return GetUiText("ParamsImport_Not_ImportNoCustom");
            if (cfgImport.EnableCustomGroup == false) return GetUiText("ParamsImport_Not_ImportNoCustom");  // 不支持自定义列表操作

            // Both non-empty means the file's list takes the project's place; a project list with
            // none in the file is kept and reported as not imported.
            if (data_Proj.CustomParamCount > 0)
            {
                if (data_Import.CustomParamCount > 0)
                {
                    return GetUiText("ParamsImport_Yes_OverProjCustom");  // 工程和导入数据都有<自定义参数列表>: 一方覆盖另一方
                }
                else
                {
                    return GetUiText("ParamsImport_Not_KeepProjCustom");  // 工程有<自定义参数列表>, 导入数据没有
                }
            }
            else
            {
                if (data_Import.CustomParamCount > 0)
                {
                    // The project has no custom list, so the file's list would be added.
                    return GetUiText("ParamsImport_Yes_ProjAddCustom");  // 工程没有<自定义参数列表>, 导入数据有: 导入这些数据或保持空白
                }
                else
                {
                    return "";  // 工程没有<自定义参数列表>, 导入数据也没有: 保持空白即可
                }
            }
        }

        #endregion

        #region "Grid of uipParamEdit 表格有关"  //================================================

        /// <summary>
        /// 初始化左侧表格
        /// </summary>
        /// <param name="grid">表格对象</param>
        private void grid_Left_Initialize(SourceGrid.Grid grid)
        {
            // 初始化变量
            int rowHigh = 24;
            // Ten columns replace the designer's six; their order must match the colIndex values
            // CompareToShow uses for left rows.
            int colCnt = 10;  // 10列: 地址/参数名称/当前值/设定值/默认值/最小值/最大值/单位/数据类型/访问权限

            // 3. 数据管理
            // 3.1 表格设定
            grid.BorderStyle = BorderStyle.FixedSingle;
            grid.ColumnsCount = colCnt;
            // Data rows take this 24-pixel height because CompareToShow turns off row autosizing.
            grid.DefaultHeight = rowHigh;
            grid.EnableSort = false;     //屏蔽排序

            // Scrolling this grid is copied to the right grid by grid_Left_VScrollPositionChanged.
            grid.VScrollPositionChanged += new SourceGrid.ScrollPositionChangedEventHandler(grid_Left_VScrollPositionChanged);

            // 3.2 列宽设定
            grid.Columns[0].Width = 70;
            grid.Columns[1].Width = 200;
            grid.Columns[2].Width = 70;
            grid.Columns[3].Width = 70;
            grid.Columns[4].Width = 70;
            grid.Columns[5].Width = 70;
            grid.Columns[6].Width = 70;
            grid.Columns[7].Width = 70;
            grid.Columns[8].Width = 70;
            grid.Columns[9].Width = 70;

            // 3.3 标题行设定：仅第1行（绝对行标为0），无固定列（绝对列标为0）
            grid.FixedRows = 1;
            grid.FixedColumns = 0;

            // 3.4 选择模式设置
            SourceGrid.Selection.SelectionBase sel = grid.Selection as SourceGrid.Selection.SelectionBase;
            // The border, focus colour, single selection and row sync are set only when the
            // selection object is a SelectionBase; otherwise row selection is not mirrored.
            if (sel != null)
            {
                DevAge.Drawing.RectangleBorder border = sel.Border;
                border.SetWidth(0);             // 去掉选择框的黑线边框
                sel.Border = border;
                sel.FocusBackColor = sel.BackColor; // 去掉选中的效果（不变色）

                sel.EnableMultiSelection = false;   // 不允许任何多选（鼠标点击，Ctrl-鼠标点击，拖动，...）

                // Selecting a row here selects the same row index in the right grid.
                sel.FocusRowEntered += new SourceGrid.RowEventHandler(grid_Left_FocusRowEntered);
            }

            // 3.5 标题行的样式
            DevAge.Drawing.VisualElements.ColumnHeader back_columnheader = new DevAge.Drawing.VisualElements.ColumnHeader();
            // An alpha of 32 out of 255 gives a faint, see-through gray header.
            back_columnheader.BackColor = Color.FromArgb(32, Color.Gray);

            SourceGrid.Cells.Views.ColumnHeader columnheader = new SourceGrid.Cells.Views.ColumnHeader();
            columnheader.Background = back_columnheader;
            // The header font follows the form's font family at 10 points bold; one view object
            // serves every header cell.
            columnheader.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);

            // 3.6 标题行的内容
            int col = 0;
            string text = "";

            int rowIndex = 0;
            // Row 0 becomes the header, two pixels taller than data rows, 26 against 24.
            grid.Rows.Insert(rowIndex);
            grid.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            grid.Rows[rowIndex].Height = rowHigh + 2;

            col = 0;  // #00 地址
            // Header captions come from the shared language table, as all other text on the form
            // does.
            text = GetUiText("ParamsForm_PnAddr");
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;

            col = 1;  // #01 名称
            text = GetUiText("ParamsForm_ParamName");
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;

            col = 2;  // #02 当前值
            text = GetUiText("ParamsForm_NowValue");
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;

            col = 3;  // #03 设定值
            text = GetUiText("ParamsForm_SetValue"); 
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;

            col = 4;  // #04 默认值
            text = GetUiText("ParamsForm_DefaultValue");
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;

            col = 5;  // #05 最小值
            text = GetUiText("ParamsForm_MinValue");
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;

            col = 6;  // #06 最大值
            text = GetUiText("ParamsForm_MaxValue"); 
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;

            col = 7;  // #07 单位
            text = GetUiText("ParamsForm_Unit");
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;

            col = 8;  // #08 数据类型
            text = GetUiText("ParamsForm_DataType"); 
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;

            col = 9;  // #09 访问权限
            text = GetUiText("ParamsForm_Access");
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;
        }

        /// <summary>
        /// 左侧表格垂直滚动条位置变更
        /// </summary>
        private void grid_Left_VScrollPositionChanged(object sender, SourceGrid.ScrollPositionChangedEventArgs e)
        {
            // Copies the left scroll position onto the right grid. The equality test ends the
            // exchange: setting the right value fires the right handler, which finds the left grid
            // already there and does nothing. Values outside the right scroll bar's range are
            // ignored, not clamped.
            int newPos = grid_Left.VScrollBar.Value;
            if (grid_Right.VScrollBar.Value != newPos)
            {
                if (newPos >= grid_Right.VScrollBar.Minimum && newPos <= grid_Right.VScrollBar.Maximum)
                {
                    grid_Right.VScrollBar.Value = newPos;
                }
            }
        }

        // 行选中事件
        private void grid_Left_FocusRowEntered(object sender, SourceGrid.RowEventArgs e)
        {
            // Moves the right grid's selection to the same row index; the inequality test ends the
            // back-and-forth between the two FocusRowEntered handlers, and indices past the right
            // grid's row count are ignored.
            if (grid_Right.Selection.ActivePosition.Row != e.Row)
            {
                if (e.Row >= 0 && e.Row < grid_Right.RowsCount)
                {
                    grid_Right.Selection.SelectRow(e.Row, true);
                }
            }
        }



        /// <summary>
        /// 初始化右侧表格
        /// </summary>
        /// <param name="grid">表格对象</param>
        private void grid_Right_Initialize(SourceGrid.Grid grid)
        {
            // 初始化变量
            int rowHigh = 24;
            // Five columns whose order must match the colIndex values CompareToShow uses for right
            // rows, with the note last.
            int colCnt = 5;  // 5列: 地址/参数名称/设定值/数据类型/操作说明

            // 3. 数据管理
            // 3.1 表格设定
            grid.BorderStyle = BorderStyle.FixedSingle;
            grid.ColumnsCount = colCnt;
            grid.DefaultHeight = rowHigh;
            grid.EnableSort = false;     //屏蔽排序

            // Scrolling this grid is copied to the left grid by grid_Right_VScrollPositionChanged.
            grid.VScrollPositionChanged += new SourceGrid.ScrollPositionChangedEventHandler(grid_Right_VScrollPositionChanged);

            // 3.2 列宽设定
            grid.Columns[0].Width = 70;
            grid.Columns[1].Width = 200;
            grid.Columns[2].Width = 70;
            grid.Columns[3].Width = 70;
            // The note column is the widest at 400 pixels; the five columns total 810.
            grid.Columns[4].Width = 400;

            // 3.3 标题行设定：仅第1行（绝对行标为0），无固定列（绝对列标为0）
            grid.FixedRows = 1;
            grid.FixedColumns = 0;

            // 3.4 选择模式设置
            SourceGrid.Selection.SelectionBase sel = grid.Selection as SourceGrid.Selection.SelectionBase;
            if (sel != null)
            {
                DevAge.Drawing.RectangleBorder border = sel.Border;
                border.SetWidth(0);                 // 去掉选择框的黑线边框
                sel.Border = border;
                sel.FocusBackColor = sel.BackColor; // 去掉选中的效果（不变色）

                sel.EnableMultiSelection = false;   // 不允许任何多选（鼠标点击，Ctrl-鼠标点击，拖动，...）

                // Selecting a row here selects the same row index in the left grid.
                sel.FocusRowEntered += new SourceGrid.RowEventHandler(grid_Right_FocusRowEntered);
            }

            // 3.5 标题行的样式
            DevAge.Drawing.VisualElements.ColumnHeader back_columnheader = new DevAge.Drawing.VisualElements.ColumnHeader();
            back_columnheader.BackColor = Color.FromArgb(32, Color.Gray);

            SourceGrid.Cells.Views.ColumnHeader columnheader = new SourceGrid.Cells.Views.ColumnHeader();
            columnheader.Background = back_columnheader;
            columnheader.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);

            // 3.6 标题行的内容
            int col = 0;
            string text = "";

            int rowIndex = 0;
            grid.Rows.Insert(rowIndex);
            grid.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            // Same 26-pixel header as the left grid, so both grids' rows start at the same height.
            grid.Rows[rowIndex].Height = rowHigh + 2;

            col = 0;  // #00 地址
            text = GetUiText("ParamsForm_PnAddr");
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;

            col = 1;  // #01 名称
            text = GetUiText("ParamsForm_ParamName");
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;

            col = 2;  // #02 设定值
            text = GetUiText("ParamsForm_SetValue");
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;

            col = 3;  // #03 数据类型
            text = GetUiText("ParamsForm_DataType"); 
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;

            col = 4;  // #04 操作说明
            // The note header's text key is specific to this form, unlike the shared
            // parameter-form keys above it.
            text = GetUiText("ParamsImport_OperNote");
            grid[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(text);
            grid[rowIndex, col].View = columnheader;
        }

        /// <summary>
        /// 右侧表格垂直滚动条位置变更
        /// </summary>
        private void grid_Right_VScrollPositionChanged(object sender, SourceGrid.ScrollPositionChangedEventArgs e)
        {
            // Mirror of the left handler: copies this position to the left grid when it differs
            // and lies within the left scroll bar's range.
            int newPos = grid_Right.VScrollBar.Value;
            if (grid_Left.VScrollBar.Value != newPos)
            {
                if (newPos >= grid_Left.VScrollBar.Minimum && newPos <= grid_Left.VScrollBar.Maximum)
                {
                    grid_Left.VScrollBar.Value = newPos;
                }
            }
        }

        // 行选中事件
        private void grid_Right_FocusRowEntered(object sender, SourceGrid.RowEventArgs e)
        {
            // Mirror of the left handler: selects the same row in the left grid unless it is
            // already active or past its row count.
            if (grid_Left.Selection.ActivePosition.Row != e.Row)
            {
                if (e.Row >= 0 && e.Row < grid_Left.RowsCount)
                {
                    grid_Left.Selection.SelectRow(e.Row, true);
                }
            }
        }

        #endregion


        /// <summary>
        /// Orange banner for the cases where the drive identities differ or the file lacks drive
        /// info.
        /// </summary>
        private void CompareResult_ShowWarningText(string message)
        {
            label_CompareResult.Text = message;
            label_CompareResult.BackColor = WarnBackColor;
            label_CompareResult.ForeColor = WarnForeColor;
        }

        /// <summary>
        /// Green banner, used only when the drive InternalIDs match.
        /// </summary>
        private void CompareResult_ShowSuccessText(string message)
        {
            label_CompareResult.Text = message;
            label_CompareResult.BackColor = SuccessBackColor;
            label_CompareResult.ForeColor = SuccessForeColor;
        }

        /// <summary>
        /// Only notifies the host: the form neither imports nor closes here, and a click does
        /// nothing when neither event has a subscriber.
        /// </summary>
        private void button_ContinueToImport_Click(object sender, EventArgs e)
        {
            if (LoadImportParameters != null)
            {
                LoadImportParameters(this, e);
            }
            else if (LoadImportParameters_Legacy != null)
            {
                LoadImportParameters_Legacy(this, e);
            }
        }

        private void button_Cancelmport_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was opened with ShowDialog; neither
            // import event is raised.
            DialogResult = DialogResult.Cancel;  // 放弃导入：直接关闭界面
        }

        // 用户界面的语言文字
        private string GetUiText(string stringName)
        {
            // Every text key on this form resolves through the language manager's common strings.
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }
    }
}
