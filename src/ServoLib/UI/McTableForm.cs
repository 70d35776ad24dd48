/*
 * Hosts an editor for one servo axis's positioning instruction table. LoadProject binds the form
 * to a DriveProject and that axis's McTableData, then builds a 12-column grid with one row per
 * instruction slot; each later refresh copies the table's instructions back into those cells. Grid
 * edits, move, clear and import all change that same table object in memory, and each grid edit
 * passes parse and range checks first. Monitor, read and write workers are started with a
 * McTableWorkerParameter that carries the same table, and every worker event is posted to the UI
 * thread with BeginInvoke before any control is touched. Button enable states keep the workers
 * apart: start updates disable the conflicting buttons, and end or exception updates restore them
 * through MonitorStop_Update.
 */
namespace ServoLib.UI
{
    using DeviceComm;
    using ServoLib.UI.Utility;
    using ServoLib.UI.LanguageX;

    using ServoLib.Project;

    using DrvCommWorkerEventArgs = DeviceComm.Drive.DrvCommWorkerEventArgs;

    using System;
    using System.IO;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Drawing;
    using SourceGrid.Cells.Editors;
    using ServoLib.UI.Grid;
    using ServoLib.DataX;
    using SourceGrid;
    using ServoLib.FileX;

    /// <summary>
    /// 位置表对话窗口
    /// </summary>
    public partial class McTableForm : Form
    {
        #region //加载数据

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="proj">驱动项目</param>
        /// <param name="axisInfo">伺服轴信息</param>
        public void LoadProject(DriveProject proj, ServoLib.Data.AxisInfo axisInfo)
        {
            // 驱动项目
            theDrvProj = proj;
            // 驱动器信息
            theDrvInfo = proj.DrvInfo;
            // 伺服轴
            theDbusSn = proj.DataMgr.CommSetInfo.DeviceSn;

            // 用户数据
            ServoLib.Data.AxisData dat = proj.DataMgr.GetAxisData(axisInfo.AxisIndex);
            // When the project has no data for this axis, theMcTable keeps whatever it held
            // before, which is null on a fresh form. LoadMcTableGrid then returns without building
            // rows, and every table action in the form does nothing until a later LoadProject
            // supplies a table.
            if (dat != null)
            {
                // 定位指令表数据
                theMcTable = dat.McTable;
            }

            // 定位指令表-初始化显示
            LoadMcTableGrid();
        }
        #endregion


        #region //控制动作

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // 加载界面文本
            LoadUiText();
            // 监视停止更新
            MonitorStop_Update();

            // 加载监视线程
            LoadMonitorWorker();
            // 加载读取线程
            LoadReadWorker();
            // 加载写入文件
            LoadWriteWorker();

            // 窗体打开
            this.VisibleChanged += McTableForm_VisibleChanged;
            // 窗体关闭
            FormClosing += McTableForm_FormClosing;
            // 数据项大小变换
            grid.SizeChanged += McTableForm_GridSizeChanged;
        }

        /// <summary>
        /// 加载界面文本
        /// </summary>
        private void LoadUiText()
        {
            // 按钮文本
            button_RunMonitor.Text = GetUiText("MC_RunMonitor");
            // Each caption is looked up by key through GetUiText and replaces the design-time text
            // from InitializeComponent. Initialize runs this first, before the workers exist, so
            // all captions are set before the form is first shown.
            button_StopMonitor.Text = GetUiText("MC_StopMonitor");

            button_Read.Text = GetUiText("MC_Read");
            button_Write.Text = GetUiText("MC_Write");

            button_Import.Text = GetUiText("MC_Import");
            button_Export.Text = GetUiText("MC_Export");
            button_UserManual.Text = GetUiText("MC_UserManual");

            button_MoveDownIns.Text = GetUiText("MC_MoveDownIns");
            button_MoveUpIns.Text = GetUiText("MC_MoveUpIns");
            button_ClearIns.Text = GetUiText("MC_ClearIns");

            // 标签文本
            label_ActiveInsIdx.Text = GetUiText("MC_ActiveInsIdx");
            label_ActivePosition.Text = GetUiText("MC_ActivePosition");
            label_ActiveSpeed.Text = GetUiText("MC_ActiveSpeed");
        }

        /// <summary>
        /// 打开窗体
        /// </summary>
        private void McTableForm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires both when the form is shown and when it is hidden. Only showing
            // it re-copies the table into the grid, so changes made to the table while the form
            // was hidden appear on the next show. grid_ShowMcTable returns early if no table is
            // loaded.
            if (Visible)
            {
                // 显示定位指令表数据
                grid_ShowMcTable();
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void McTableForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 停止监视过程
            MonitorStop_Start();

            // 停止读取过程
            Read_Stop();

            // 停止写入过程
            Write_Stop();
        }

        /// <summary>
        /// 数据表大小发生变化
        /// </summary>
        private void McTableForm_GridSizeChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 启动监视
        /// </summary>
        private void button_RunMonitor_Click(object sender, EventArgs e)
        {
            // 启动监视线程
            Monitor_Start();
        }

        /// <summary>
        /// 停止监视
        /// </summary>
        private void button_StopMonitor_Click(object sender, EventArgs e)
        {
            // 停止监视线程
            MonitorStop_Start();
        }


        /// <summary>
        /// 读取指令表
        /// </summary>
        private void button_Read_Click(object sender, EventArgs e)
        {
            // 启动读取线程
            Read_Start();
        }

        /// <summary>
        /// 写入指令表
        /// </summary>
        private void button_Write_Click(object sender, EventArgs e)
        {
            // 启动写入线程
            Write_Start();
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void button_Export_Click(object sender, EventArgs e)
        {
            // ExportMcTable returns silently when no table or no drive info is loaded, so this
            // click then has no visible effect.
            ExportMcTable();
        }

        /// <summary>
        /// 导入
        /// </summary>
        private void button_Import_Click(object sender, EventArgs e)
        {
            // ImportMcTable has the same precondition as export: without a loaded table and drive
            // info the click does nothing.
            ImportMcTable();
        }

        /// <summary>
        /// Opens the help PDF stored next to the executable and reports the result in the status
        /// bar. A missing file gives a localized error message. Any exception thrown while starting
        /// the file is caught, and its message is shown as an error, so the exception never leaves
        /// the click handler.
        /// </summary>
        private void button_UserManual_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is the executable's folder joined to a fixed relative path with a
                // backslash, so it takes the form <startup folder>\doc_help\mc_table_help.pdf.
                string helpFileFullName = Application.StartupPath + @"\doc_help\mc_table_help.pdf";
                if (File.Exists(helpFileFullName))
                {
                    // Process.Start is given the document path rather than a program. If starting
                    // it fails, the exception goes to the catch below and the success message is
                    // never shown.
                    Process.Start(helpFileFullName);

                    var okText = GetUiText("MC_File_OpenHelpFileSuccess");
                    Status_ShowOKMessage(okText);
                }
                else
                {
                    var errorText = GetUiText("MC_File_NoFindHelpFileError");
                    Status_ShowErrorMessage(errorText);
                }
            }
            catch (Exception ex)
            {
                Status_ShowErrorMessage(ex.Message);
            }
        }
        private void buttonMoveUpIns_Click(object sender, EventArgs e)
        {
            MoveUpSelectedIns();
        }


        /// <summary>
        /// Moves the instruction in the focused row one slot earlier in the table and keeps the
        /// focus on it. The row comes from grid_SelectedRowIdx, which only
        /// grid_Selection_FocusRowEntered sets. If no data row has been focused yet, or the row,
        /// its Tag, the table or the instruction is missing, the method returns without changing
        /// anything.
        /// </summary>
        void MoveUpSelectedIns()
        {
            int rowIdx = grid_SelectedRowIdx;
            // Row 0 is the header, so data rows run from 1 to RowsCount-1. grid_SelectedRowIdx
            // starts at -1, so this test also rejects the case where no row has been focused.
            if (rowIdx < 1 || rowIdx >= grid.RowsCount)
            {
                return;
            }

            if (grid.Rows[rowIdx].Tag == null)
            {
                return;
            }

            // The instruction index comes from the row's Tag, which LoadMcTableGrid set, and not
            // from rowIdx. Row r carries index r-1, so row 4 holds instruction 3.
            int insIndex = (int)grid.Rows[rowIdx].Tag;
            if (theMcTable == null)
            {
                return;
            }

            // A null result from GetIns ends the method before MoveInsToPrevious is called, so an
            // empty slot is never moved.
            McTableIns ins = theMcTable.GetIns(insIndex);
            if (ins == null)
            {
                return;
            }

            // The grid is redrawn and the focus moved only when MoveInsToPrevious reports success.
            // For example, moving index 3 from row 4 redraws the table and focuses row 3. A failed
            // move leaves both the grid and the focus unchanged.
            bool success = theMcTable.MoveInsToPrevious(insIndex);
            if (success)
            {
                // 显示指令数据
                grid_ShowMcTable();

                // 移动Grid的定位行数据
                grid.Selection.FocusRow(rowIdx - 1);
            }
        }

        private void buttonMoveDownIns_Click(object sender, EventArgs e)
        {
            MoveDownSelectedIns();
        }

        /// <summary>
        /// Mirrors MoveUpSelectedIns: the same checks on the focused row, its Tag, the table and
        /// the instruction, then MoveInsToNext instead of MoveInsToPrevious.
        /// </summary>
        void MoveDownSelectedIns()
        {
            int rowIdx = grid_SelectedRowIdx;
            if (rowIdx < 1 || rowIdx >= grid.RowsCount)
            {
                return;
            }

            if (grid.Rows[rowIdx].Tag == null)
            {
                return;
            }

            int insIndex = (int)grid.Rows[rowIdx].Tag;
            if (theMcTable == null)
            {
                return;
            }

            McTableIns ins = theMcTable.GetIns(insIndex);
            if (ins == null)
            {
                return;
            }

            // On success the focus moves one row down, for example from row 4 to row 5, after the
            // grid has been refilled from the reordered table.
            bool success = theMcTable.MoveInsToNext(insIndex);
            if (success)
            {
                // 显示指令数据
                grid_ShowMcTable();

                // 移动Grid的定位行数据
                grid.Selection.FocusRow(rowIdx + 1);
            }
        }

        private void button_ClearIns_Click(object sender, EventArgs e)
        {
            ClearSelectedIns();
        }

        /// <summary>
        /// Clears the instruction at the focused row's index and redraws the grid. Unlike the move
        /// actions it does not check GetIns first. It redraws every time because the ClearIns call
        /// returns nothing for it to test.
        /// </summary>
        void ClearSelectedIns()
        {
            int rowIdx = grid_SelectedRowIdx;
            if (rowIdx < 1 || rowIdx >= grid.RowsCount)
            {
                return;
            }

            if (grid.Rows[rowIdx].Tag == null)
            {
                return;
            }

            int insIndex = (int)grid.Rows[rowIdx].Tag;
            if (theMcTable == null)
            {
                return;
            }

            // The index comes from the row Tag, so the slot cleared is the one shown in that row,
            // for example row 6 clears index 5.
            theMcTable.ClearIns(insIndex);
            grid_ShowMcTable();
        }

        /// <summary>
        /// 加载定位指令表
        /// </summary>
        void grid_ShowMcTable()
        {
            // No table yet means there is nothing to show. This check is also what makes the
            // VisibleChanged refresh safe before LoadProject.
            if (theMcTable == null)
            {
                return;
            }

            // The loop covers the larger of the table's capacity and the grid's current data rows.
            // For example, MaxInsCount 16 with 21 grid rows (header plus 20) gives 20 passes,
            // while MaxInsCount 16 with 17 rows gives 16.
            int maxRowCount = theMcTable.MaxInsCount;
            if (maxRowCount + 1 < grid.RowsCount)
            {
                maxRowCount = grid.RowsCount - 1;
            }

            // Data rows start at 1 because row 0 holds the headers, so instruction i is always
            // drawn into row i+1.
            int rowIdx = 1;
            McTableIns ins = null;
            for (int i = 0; i < maxRowCount; i++)
            {
                // Any index for which GetIns returns null leaves its row's earlier contents and
                // view unchanged, because grid_ShowMcTableIns returns early.
                ins = theMcTable.GetIns(i);
                grid_ShowMcTableIns(rowIdx, ins);
                rowIdx++;
            }

            // 绘制数据
            grid.Invalidate();
        }

        /// <summary>
        /// Writes one instruction into the twelve cells of a row and gives all of them the same
        /// view. That view is the active one when the instruction is the table's ActiveInsIdx while
        /// monitoring runs, and the enabled one otherwise. Column 0 keeps its segment-number text
        /// and only gets the view. Columns 1 to 11 receive values in the order LoadMcTableGrid
        /// created their headers, and that is the column order
        /// grid_CellEventRepeater_CellValueChanged tests.
        /// </summary>
        void grid_ShowMcTableIns(int rowIdx, McTableIns ins)
        {
            // A null instruction leaves the row's old text and colours in place. Nothing is
            // blanked.
            if (ins == null)
            {
                return;
            }

            SourceGrid.Cells.Views.Cell cellView = gridCellView_Disable;
            // The comparison uses the instruction's own Index, not its row, so the highlight marks
            // the instruction whose index matches ActiveInsIdx, the value ShowMonitorData shows as
            // the running segment. theMonitorWorker must already exist; Initialize creates it
            // inside the constructor.
            if (ins.Index == theMcTable.ActiveInsIdx &&
                theMonitorWorker.IsRunning)
            {
                // 激活行
                cellView = gridCellView_Active;
            }
            else
            {
                // 使能行
                cellView = gridCellView_Enable;
            }

            int i = 0;
            grid[rowIdx, i].View = cellView;

            i++;
            // Option columns show text from McTableHelper for a stored code. The edit handler
            // converts the chosen text back with the matching ...ItemValue helper, so each pair of
            // helpers must map the same codes and texts.
            grid[rowIdx, i].Value = McTableHelper.MotionModeOptionItem(ins.Mode);
            grid[rowIdx, i].View = cellView;

            i++;
            // Numeric fields are shown with plain ToString(). The edit handler parses them back
            // with int or ushort TryParse, so the displayed text is always something it can read
            // back.
            grid[rowIdx, i].Value = ins.TargetPosition.ToString();
            grid[rowIdx, i].View = cellView;

            i++;
            grid[rowIdx, i].Value = ins.TargetVelocity.ToString();
            grid[rowIdx, i].View = cellView;

            i++;
            grid[rowIdx, i].Value = ins.AccDecTime.ToString();
            grid[rowIdx, i].View = cellView;

            i++;
            grid[rowIdx, i].Value = McTableHelper.MotionFinishOptionItem(ins.FinishOption);
            grid[rowIdx, i].View = cellView;

            i++;
            grid[rowIdx, i].Value = ins.FinishDelay.ToString();
            grid[rowIdx, i].View = cellView;

            i++;
            grid[rowIdx, i].Value = ins.RepeatCount.ToString();
            grid[rowIdx, i].View = cellView;

            i++;
            grid[rowIdx, i].Value = McTableHelper.JumpOptionItem(ins.JumpOption);
            grid[rowIdx, i].View = cellView;

            i++;
            // The jump index appears as a number; the edit handler accepts only 0 to 15 for this
            // column.
            grid[rowIdx, i].Value = ins.JumpIdx.ToString();
            grid[rowIdx, i].View = cellView;

            i++;
            grid[rowIdx, i].Value = McTableHelper.ContinuousOptionItem(ins.ContinuousOption);
            grid[rowIdx, i].View = cellView;

            i++;
            grid[rowIdx, i].Value = McTableHelper.InterruptOptionItem(ins.InterruptOption);
            grid[rowIdx, i].View = cellView;
        }


        /// <summary>
        /// 定位指令表
        /// </summary>
        void LoadMcTableGrid()
        {
            // LoadProject is the only caller. With no table, no header, views or rows are created
            // and the grid stays as the designer left it.
            if (theMcTable == null)
            {
                return;
            }

            // Grid的外观
            gridCellView_Enable = new SourceGrid.Cells.Views.Cell();
            // Three view objects are built here and shared by every data cell: black on white for
            // normal rows, grey text for the disabled view, and black on cyan for the active
            // instruction during monitoring. grid_ShowMcTableIns assigns one of them to each cell
            // on every redraw.
            gridCellView_Enable.BackColor = System.Drawing.Color.White;
            gridCellView_Enable.ForeColor = System.Drawing.Color.Black;
            gridCellView_Disable = new SourceGrid.Cells.Views.Cell();
            gridCellView_Disable.BackColor = System.Drawing.Color.White;
            gridCellView_Disable.ForeColor = System.Drawing.Color.Gray;
            gridCellView_Active = new SourceGrid.Cells.Views.Cell();
            gridCellView_Active.BackColor = System.Drawing.Color.Cyan;
            gridCellView_Active.ForeColor = System.Drawing.Color.Black;

            int defaultRowHeight = 30;
            // Twelve columns: the segment number plus eleven instruction fields. This replaces the
            // six columns set in InitializeComponent, and the indexes 0 to 11 used below, in
            // grid_ShowMcTableIns and in the edit handler all rely on it.
            int curColumnCount = 12;

            // Grid内容
            grid.BorderStyle = BorderStyle.FixedSingle;
            grid.ColumnsCount = curColumnCount;
            // 缺省行高
            grid.DefaultHeight = defaultRowHeight;
            grid.EnableSort = false;

            // 所有列的宽度
            grid.Columns[0].Width = 80;
            // Column widths are in pixels and follow the header order, so column 6 (finish delay)
            // is the widest at 200 and column 0 (segment number) one of the narrowest at 80.
            grid.Columns[1].Width = 100;
            grid.Columns[2].Width = 150;
            grid.Columns[3].Width = 150;
            grid.Columns[4].Width = 150;
            grid.Columns[5].Width = 170;
            grid.Columns[6].Width = 200;
            grid.Columns[7].Width = 120;
            grid.Columns[8].Width = 100;
            grid.Columns[9].Width = 80;
            grid.Columns[10].Width = 130;
            grid.Columns[11].Width = 140;

            // Grid选择
            SourceGrid.Selection.SelectionBase selection = grid.Selection as SourceGrid.Selection.SelectionBase;
            // The cast succeeds only if the grid's selection derives from SelectionBase. If it
            // does not, the border, focus colour, single selection and the FocusRowEntered handler
            // are never set, grid_SelectedRowIdx stays -1, and move and clear never act.
            if (selection != null)
            {
                DevAge.Drawing.RectangleBorder border = selection.Border;
                // 选择窗口边框宽度
                border.SetWidth(0);
                selection.Border = border;
                // The focused cell uses the ordinary selection back colour, so within the selected
                // row it looks like the other cells; together with the zero-width border this
                // leaves row selection as the only highlight.
                selection.FocusBackColor = selection.BackColor;
                // 禁止多选
                selection.EnableMultiSelection = false;
                // 选中新行
                selection.FocusRowEntered += new SourceGrid.RowEventHandler(grid_Selection_FocusRowEntered);
            }

            // One fixed row holds the headers and one fixed column holds the segment numbers, so
            // both stay in view while the grid scrolls.
            grid.FixedRows = 1;
            grid.FixedColumns = 1;

            // 标题棒
            DevAge.Drawing.VisualElements.ColumnHeader viewColumnHeaderElement = new DevAge.Drawing.VisualElements.ColumnHeader();
            // An alpha of 32 over Gray gives a mostly transparent grey, so the headers look
            // lightly shaded rather than solid grey.
            viewColumnHeaderElement.BackColor = System.Drawing.Color.FromArgb(32, System.Drawing.Color.Gray);

            SourceGrid.Cells.Views.ColumnHeader columnHeaderView = new SourceGrid.Cells.Views.ColumnHeader();
            columnHeaderView.Background = viewColumnHeaderElement;
            // The header font uses the form's font family at 10 points bold, so it follows any
            // change to the form's Font.
            columnHeaderView.Font = new System.Drawing.Font(this.Font.FontFamily, 10, FontStyle.Bold);

            // 插入第一行 - 数据显示名称
            int colIdx = 0;
            string titleString = "";

            int rowIdx = 0;
            // The header row is inserted first at index 0. Every data row inserted later follows
            // it, which is why data rows start at 1 throughout the form.
            grid.Rows.Insert(rowIdx);
            grid.Rows[rowIdx].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            // With AutoSizeMode None the header keeps a fixed height of 32, two pixels more than
            // the 30 used for data rows.
            grid.Rows[rowIdx].Height = defaultRowHeight + 2;

            colIdx = 0;
            titleString = GetUiText("MC_Ins_SegmentNumber");
            // Each header cell replaces the default cell at its position. The order of the titles
            // fixes each column's meaning: 1 mode, 2 target position, 3 target velocity, 4 acc/dec
            // time, 5 finish option, 6 finish delay, 7 repeat count, 8 jump option, 9 jump index,
            // 10 continuous option, 11 interrupt option.
            grid[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(titleString);
            grid[rowIdx, colIdx].View = columnHeaderView;

            colIdx++;
            titleString = GetUiText("MC_Ins_LocateMode");
            grid[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(titleString);
            grid[rowIdx, colIdx].View = columnHeaderView;

            colIdx++;
            titleString = GetUiText("MC_Ins_TargetPosition");
            grid[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(titleString);
            grid[rowIdx, colIdx].View = columnHeaderView;

            colIdx++;
            titleString = GetUiText("MC_Ins_TargetVelocity");
            grid[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(titleString);
            grid[rowIdx, colIdx].View = columnHeaderView;

            colIdx++;
            titleString = GetUiText("MC_Ins_AccDecTime");
            grid[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(titleString);
            grid[rowIdx, colIdx].View = columnHeaderView;

            colIdx++;
            titleString = GetUiText("MC_Ins_FinishOption");
            grid[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(titleString);
            grid[rowIdx, colIdx].View = columnHeaderView;

            colIdx++;
            titleString = GetUiText("MC_Ins_FinishDelay");
            grid[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(titleString);
            grid[rowIdx, colIdx].View = columnHeaderView;

            colIdx++;
            titleString = GetUiText("MC_Ins_RepeatCount");
            grid[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(titleString);
            grid[rowIdx, colIdx].View = columnHeaderView;

            colIdx++;
            titleString = GetUiText("MC_Ins_JumpOption");
            grid[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(titleString);
            grid[rowIdx, colIdx].View = columnHeaderView;

            colIdx++;
            titleString = GetUiText("MC_Ins_JumpIdx");
            grid[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(titleString);
            grid[rowIdx, colIdx].View = columnHeaderView;

            colIdx++;
            titleString = GetUiText("MC_Ins_ContinuousOption");
            grid[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(titleString);
            grid[rowIdx, colIdx].View = columnHeaderView;

            colIdx++;
            titleString = GetUiText("MC_Ins_InterruptOption");
            grid[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(titleString);
            grid[rowIdx, colIdx].View = columnHeaderView;

            // 选项文本数据-定位模式
            string[] strItemList = McTableHelper.GetMotionModeOptionItems();
            // Each option editor gets its item list from McTableHelper and is shared by that
            // column's cells in every row. DropDownList style allows only listed items, so the
            // edit handler normally receives a text the ...ItemValue helper can convert.
            SourceGrid.Cells.Editors.ComboBox editor_MotionMode = new SourceGrid.Cells.Editors.ComboBox(typeof(string), strItemList, true);
            // These flags let editing start on focus, a single or double click, or any key, so
            // moving onto a cell is enough to open its editor.
            editor_MotionMode.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey;
            editor_MotionMode.Control.DropDownStyle = ComboBoxStyle.DropDownList;

            // 编辑器-TargetPosition
            SourceGrid.Cells.Editors.TextBox editor_TargetPosition = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            // Numeric fields use plain string text boxes that do no type checking. All parsing and
            // range limits are applied afterward in grid_CellEventRepeater_CellValueChanged, which
            // restores the old value on bad input.
            editor_TargetPosition.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey;

            // 编辑器-TargetVelocity
            SourceGrid.Cells.Editors.TextBox editor_TargetVelocity = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editor_TargetVelocity.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey;

            // 编辑器-AccDecTime
            SourceGrid.Cells.Editors.TextBox editor_AccDecTime = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editor_AccDecTime.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey;

            // 选项文本数据-FinishOption
            strItemList = McTableHelper.GetMotionFinishOptionItems();
            SourceGrid.Cells.Editors.ComboBox editor_FinishOption = new SourceGrid.Cells.Editors.ComboBox(typeof(string), strItemList, true);
            editor_FinishOption.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey;
            editor_FinishOption.Control.DropDownStyle = ComboBoxStyle.DropDownList;

            // 编辑器-FinishDelay
            SourceGrid.Cells.Editors.TextBox editor_FinishDelay = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editor_FinishDelay.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey;

            // 编辑器-RepeatCount
            SourceGrid.Cells.Editors.TextBox editor_RepeatCount = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editor_RepeatCount.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey;

            // 选项文本数据-JumpOption
            strItemList = McTableHelper.GetJumpOptionItems();
            // Jump type and jump step are the jump-option combo and jump-index text box for
            // columns 8 and 9.
            SourceGrid.Cells.Editors.ComboBox editor_JumpType = new SourceGrid.Cells.Editors.ComboBox(typeof(string), strItemList, true);
            editor_JumpType.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey;
            editor_JumpType.Control.DropDownStyle = ComboBoxStyle.DropDownList;

            // 编辑器-JumpStep
            SourceGrid.Cells.Editors.TextBox editor_JumpStep = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editor_JumpStep.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey;

            // 选项文本数据
            strItemList = McTableHelper.GetContinuousOptionItems();
            SourceGrid.Cells.Editors.ComboBox editor_ContinuousOption = new SourceGrid.Cells.Editors.ComboBox(typeof(string), strItemList, true);
            editor_ContinuousOption.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey;
            editor_ContinuousOption.Control.DropDownStyle = ComboBoxStyle.DropDownList;

            // 选项文本数据
            strItemList = McTableHelper.GetInterruptOptionItems();
            SourceGrid.Cells.Editors.ComboBox editor_InterruptOption = new SourceGrid.Cells.Editors.ComboBox(typeof(string), strItemList, true);
            editor_InterruptOption.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey;
            editor_InterruptOption.Control.DropDownStyle = ComboBoxStyle.DropDownList;

            // 编辑控制器-改变值
            GridCellEventRepeater editController = new GridCellEventRepeater();
            // 定位指令
            editController.CellValueChanged += grid_CellEventRepeater_CellValueChanged;


            // 插入行 - 数据鸿沟
            string curStrText = "";
            // Rows are inserted, not replaced, so each call adds a header row and MaxInsCount data
            // rows to whatever the grid already holds. LoadProject is the only caller.
            int maxRowCount = theMcTable.MaxInsCount;
            for (int i = 0; i < maxRowCount; i++)
            {
                rowIdx++;
                // rowIdx continues from the header's 0, so instruction i lands in row i+1. For
                // example, MaxInsCount 16 creates rows 1 to 16.
                grid.Rows.Insert(rowIdx);
                grid.Rows[rowIdx].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                // 伺服驱动指令的段号
                grid.Rows[rowIdx].Tag = i;

                colIdx = 0;
                curStrText = i.ToString();
                // Column 0 shows the segment number and gets no editor or controller, so it cannot
                // be edited and never reaches the edit handler.
                grid[rowIdx, colIdx] = new SourceGrid.Cells.Cell(curStrText);
                // Every cell in the row carries the instruction index in its Tag, as does the row
                // itself. The edit handler reads the cell's Tag, and the move and clear actions
                // read the row's.
                grid[rowIdx, colIdx].Tag = i;

                colIdx++;
                curStrText = "";
                // Editable cells start empty and get their values only from grid_ShowMcTable,
                // which runs on show, after a successful read, after an import and on each monitor
                // poll.
                grid[rowIdx, colIdx] = new SourceGrid.Cells.Cell(curStrText);
                grid[rowIdx, colIdx].Tag = i;
                grid[rowIdx, colIdx].Editor = editor_MotionMode;
                // One GridCellEventRepeater serves every editable cell in every row, so a single
                // handler receives all value changes and tells the fields apart by column index.
                grid[rowIdx, colIdx].AddController(editController);

                colIdx++;
                curStrText = "";
                grid[rowIdx, colIdx] = new SourceGrid.Cells.Cell(curStrText);
                grid[rowIdx, colIdx].Tag = i;
                grid[rowIdx, colIdx].Editor = editor_TargetPosition;
                grid[rowIdx, colIdx].AddController(editController);

                colIdx++;
                curStrText = "";
                grid[rowIdx, colIdx] = new SourceGrid.Cells.Cell(curStrText);
                grid[rowIdx, colIdx].Tag = i;
                grid[rowIdx, colIdx].Editor = editor_TargetVelocity;
                grid[rowIdx, colIdx].AddController(editController);

                colIdx++;
                curStrText = "";
                grid[rowIdx, colIdx] = new SourceGrid.Cells.Cell(curStrText);
                grid[rowIdx, colIdx].Tag = i;
                grid[rowIdx, colIdx].Editor = editor_AccDecTime;
                grid[rowIdx, colIdx].AddController(editController);

                colIdx++;
                curStrText = "";
                grid[rowIdx, colIdx] = new SourceGrid.Cells.Cell(curStrText);
                grid[rowIdx, colIdx].Tag = i;
                grid[rowIdx, colIdx].Editor = editor_FinishOption;
                grid[rowIdx, colIdx].AddController(editController);

                colIdx++;
                curStrText = "";
                grid[rowIdx, colIdx] = new SourceGrid.Cells.Cell(curStrText);
                grid[rowIdx, colIdx].Tag = i;
                grid[rowIdx, colIdx].Editor = editor_FinishDelay;
                grid[rowIdx, colIdx].AddController(editController);

                colIdx++;
                curStrText = "";
                grid[rowIdx, colIdx] = new SourceGrid.Cells.Cell(curStrText);
                grid[rowIdx, colIdx].Tag = i;
                grid[rowIdx, colIdx].Editor = editor_RepeatCount;
                grid[rowIdx, colIdx].AddController(editController);

                colIdx++;
                curStrText = "";
                grid[rowIdx, colIdx] = new SourceGrid.Cells.Cell(curStrText);
                grid[rowIdx, colIdx].Tag = i;
                grid[rowIdx, colIdx].Editor = editor_JumpType;
                grid[rowIdx, colIdx].AddController(editController);

                colIdx++;
                curStrText = "";
                grid[rowIdx, colIdx] = new SourceGrid.Cells.Cell(curStrText);
                grid[rowIdx, colIdx].Tag = i;
                grid[rowIdx, colIdx].Editor = editor_JumpStep;
                grid[rowIdx, colIdx].AddController(editController);

                colIdx++;
                curStrText = "";
                grid[rowIdx, colIdx] = new SourceGrid.Cells.Cell(curStrText);
                grid[rowIdx, colIdx].Tag = i;
                grid[rowIdx, colIdx].Editor = editor_ContinuousOption;
                grid[rowIdx, colIdx].AddController(editController);

                colIdx++;
                curStrText = "";
                grid[rowIdx, colIdx] = new SourceGrid.Cells.Cell(curStrText);
                grid[rowIdx, colIdx].Tag = i;
                grid[rowIdx, colIdx].Editor = editor_InterruptOption;
                grid[rowIdx, colIdx].AddController(editController);
            }

            // The grid is repainted once, after all rows are built, rather than after each cell.
            grid.Invalidate();
        }


        /// <summary>
        /// [事件触发]选中行改变
        /// </summary>
        void grid_Selection_FocusRowEntered(object sender, SourceGrid.RowEventArgs e)
        {
            // Focus landing on the header row is ignored, so the last data row focused stays the
            // selection that move and clear use.
            int rowIdx = e.Row;
            if (rowIdx < 1)
            {
                return;
            }

            // This is the only place grid_SelectedRowIdx changes, so the move and clear actions
            // always work on the last data row the focus entered.
            grid_SelectedRowIdx = rowIdx;
            grid_SelectedRowChanged_Update();
        }

        /// <summary>
        /// 选中的行改变
        /// </summary>
        void grid_SelectedRowChanged_Update()
        {
            // Also called from MonitorStop_Update and after a successful monitor initialization.
            // While no data row has been focused (-1), all three row buttons are disabled.
            int rowIdx = grid_SelectedRowIdx;
            if (rowIdx < 1)
            {
                button_MoveUpIns.Enabled = false;
                button_MoveDownIns.Enabled = false;
                button_ClearIns.Enabled = false;
                return;
            }

            // If the row has no Tag, or the table or instruction is missing, the method returns
            // and the buttons keep their current states.
            if (grid.Rows[rowIdx].Tag == null)
            {
                return;
            }

            int insIndex = (int)grid.Rows[rowIdx].Tag;
            if (theMcTable == null)
            {
                return;
            }

            McTableIns ins = theMcTable.GetIns(insIndex);
            if (ins == null)
            {
                return;
            }

            // The rules use InsCount, not the number of grid rows. With InsCount 5: index 0
            // enables down and clear, index 4 enables up and clear, and index 7 (past the count)
            // enables up only.
            button_MoveUpIns.Enabled = (insIndex > 0);
            button_MoveDownIns.Enabled = (insIndex < (theMcTable.InsCount - 1));
            button_ClearIns.Enabled = (insIndex >= 0 && insIndex < theMcTable.InsCount);
        }

        /// <summary>
        /// 数据改变
        /// </summary>
        void grid_CellEventRepeater_CellValueChanged(object sender, GridCellEventArgs e)
        {
            // SourceGrid passes the CellContext as sender for this event. Only cells of type
            // SourceGrid.Cells.Cell are handled; any other cell type returns at the null check.
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;

            SourceGrid.Cells.Cell cell = context.Cell as SourceGrid.Cells.Cell;
            if (cell == null)
            {
                return;
            }

            int rowIdx = cell.Row.Index;
            // The column index decides which field the text is written to, using the header order
            // from LoadMcTableGrid (1 mode through 11 interrupt option).
            int colIdx = cell.Column.Index;

            string strText = "";
            // A null Value becomes empty text, which every branch below treats as blank, so the
            // cell is restored from the instruction.
            if (cell.Value != null)
            {
                strText = cell.Value.ToString();
            }

            if (cell.Tag == null)
            {
                return;
            }
            // The index comes from the cell's Tag. theMcTable is not null here: editable cells
            // exist only after LoadMcTableGrid passed its table check, and LoadProject never sets
            // the table back to null.
            int insIndex = (int)cell.Tag;

            McTableIns ins = theMcTable.GetIns(insIndex);
            if (ins == null)
            {
                return;
            }

            // Every branch follows one pattern. Blank text restores the cell from the instruction.
            // Text that fails to parse or is out of range also restores it. A valid value that
            // differs is written into the in-memory McTableIns. The drive sees changes only when a
            // write runs through Write_Start.
            if (colIdx == 1)
            {
                // 运行模式  

                if (string.IsNullOrWhiteSpace(strText))
                {
                    cell.Value = McTableHelper.MotionModeOptionItem(ins.Mode);
                }
                else
                {
                    // The mode text goes through MotionModeOptionItemValue, and whatever code it
                    // returns is stored if it differs; this handler does not check the range of
                    // that code.
                    ushort value = McTableHelper.MotionModeOptionItemValue(strText);
                    if (value != ins.Mode)
                    {
                        ins.Mode = value;
                    }
                }
            }
            else if (colIdx == 2)
            {
                // 目标位置
                if (string.IsNullOrWhiteSpace(strText))
                {
                    cell.Value = ins.TargetPosition.ToString();
                }
                else
                {
                    int value = 0;
                    // Target position accepts any Int32, negatives included. For example, '-5000'
                    // is stored, while '12.5' or '3000000000' fails TryParse and the previous
                    // position is shown again.
                    if (!int.TryParse(strText, out value))
                    {
                        cell.Value = ins.TargetPosition.ToString();
                    }
                    else
                    {
                        if (value != ins.TargetPosition)
                        {
                            ins.TargetPosition = value;
                        }
                    }
                }
            }
            else if (colIdx == 3)
            {
                // 目标速度
                if (string.IsNullOrWhiteSpace(strText))
                {
                    cell.Value = ins.TargetVelocity.ToString();
                }

                else
                {
                    ushort value = 0;
                    // Target velocity must parse as ushort and lie between 1 and 6000. '6000' is
                    // stored. '0' and '6001' fail the range test, and '-1' fails the parse, so
                    // each restores the previous velocity.
                    if (!ushort.TryParse(strText, out value) ||
                         value == 0 || value > 6000)
                    {
                        cell.Value = ins.TargetVelocity.ToString();
                    }
                    else
                    {
                        if (value != ins.TargetVelocity)
                        {
                            ins.TargetVelocity = value;
                        }
                    }
                }
            }
            else if (colIdx == 4)
            {
                // 加减速时间
                if (string.IsNullOrWhiteSpace(strText))
                {
                    cell.Value = ins.AccDecTime.ToString();
                }
                else
                {
                    ushort value = 0;
                    // Acc/dec time accepts any ushort from 0 to 65535. Text such as '70000' fails
                    // the parse and the old value is shown again.
                    if (!ushort.TryParse(strText, out value))
                    {
                        cell.Value = ins.AccDecTime.ToString();
                    }
                    else
                    {
                        if (value != ins.AccDecTime)
                        {
                            ins.AccDecTime = value;
                        }
                    }
                }
            }
            else if (colIdx == 5)
            {
                // 完成选项
                if (string.IsNullOrWhiteSpace(strText))
                {
                    cell.Value = McTableHelper.MotionFinishOptionItem(ins.FinishOption);
                }
                else
                {
                    // The finish option text goes through MotionFinishOptionItemValue in the same
                    // way as the mode column.
                    ushort value = McTableHelper.MotionFinishOptionItemValue(strText);
                    if (value != ins.FinishOption)
                    {
                        ins.FinishOption = value;
                    }
                }
            }
            else if (colIdx == 6)
            {
                // 完成延时 
                if (string.IsNullOrWhiteSpace(strText))
                {
                    cell.Value = ins.FinishDelay.ToString();
                }
                else
                {
                    ushort value = 0;
                    // Finish delay accepts 0 to 65535, and like acc/dec time it has no further
                    // limit.
                    if (!ushort.TryParse(strText, out value))
                    {
                        cell.Value = ins.FinishDelay.ToString();
                    }
                    else
                    {
                        if (value != ins.FinishDelay)
                        {
                            ins.FinishDelay = value;
                        }
                    }
                }
            }
            else if (colIdx == 7)
            {
                // 重复次数 
                if (string.IsNullOrWhiteSpace(strText))
                {
                    cell.Value = ins.RepeatCount.ToString();
                }
                else
                {
                    ushort value = 0;
                    if (!ushort.TryParse(strText, out value))
                    {
                        cell.Value = ins.RepeatCount.ToString();
                    }
                    else
                    {
                        // Repeat count is limited to 0 to 63. '63' is stored, while '64' parses
                        // but is rejected here and the old count is restored.
                        if (value >= 64)
                        {
                            cell.Value = ins.RepeatCount.ToString();
                        }
                        else
                        {
                            if (value != ins.RepeatCount)
                            {
                                ins.RepeatCount = value;
                            }
                        }
                    }
                }
            }
            else if (colIdx == 8)
            {
                // 跳转选项 
                if (string.IsNullOrWhiteSpace(strText))
                {
                    cell.Value = McTableHelper.JumpOptionItem(ins.JumpOption);
                }
                else
                {
                    // The jump option text converts through JumpOptionItemValue.
                    ushort value = McTableHelper.JumpOptionItemValue(strText);
                    if (value != ins.JumpOption)
                    {
                        ins.JumpOption = value;
                    }
                }
            }
            else if (colIdx == 9)
            {
                // 跳转段号 
                if (string.IsNullOrWhiteSpace(strText))
                {
                    cell.Value = ins.JumpIdx.ToString();
                }
                else
                {
                    ushort value = 0;
                    if (!ushort.TryParse(strText, out value))
                    {
                        cell.Value = ins.JumpIdx.ToString();
                    }
                    else
                    {
                        // The jump index must be 0 to 15. '15' is stored and '16' restores the
                        // previous index. This limit is fixed at 16 and does not follow
                        // MaxInsCount.
                        if (value >= 16)
                        {
                            cell.Value = ins.JumpIdx.ToString();
                        }
                        else
                        {
                            if (value != ins.JumpIdx)
                            {
                                ins.JumpIdx = value;
                            }
                        }
                    }
                }
            }
            else if (colIdx == 10)
            {
                // 连续方式 
                if (string.IsNullOrWhiteSpace(strText))
                {
                    cell.Value = McTableHelper.ContinuousOptionItem(ins.ContinuousOption);
                }
                else
                {
                    // The continuous option text converts through ContinuousOptionItemValue in the
                    // same way.
                    ushort value = McTableHelper.ContinuousOptionItemValue(strText);
                    if (value != ins.ContinuousOption)
                    {
                        ins.ContinuousOption = value;
                    }
                }
            }
            else if (colIdx == 11)
            {
                // 中断选项 
                if (string.IsNullOrWhiteSpace(strText))
                {
                    cell.Value = McTableHelper.InterruptOptionItem(ins.InterruptOption);
                }
                else
                {
                    // The interrupt option text converts through InterruptOptionItemValue, the
                    // last of the eleven editable columns.
                    ushort value = McTableHelper.InterruptOptionItemValue(strText);
                    if (value != ins.InterruptOption)
                    {
                        ins.InterruptOption = value;
                    }
                }
            }
        }

        #endregion


        #region //监视线程

        /// <summary>
        /// 启动监视线程
        /// </summary>
        void Monitor_Start()
        {
            // Monitoring starts only when none of the three workers is running; otherwise the
            // click does nothing. theDrvProj must already be set by LoadProject. The parameter
            // carries the same McTableData the grid edits, and ShowMonitorData reads
            // ActivePosition, ActiveSpeed and ActiveInsIdx from that instance.
            if (theMonitorWorker.IsRunning == false && theReadWorker.IsRunning == false &&
                theWriteWorker.IsRunning == false)
            {
                // 参数
                McTableWorkerParameter workerParam = new McTableWorkerParameter();
                // 驱动器信息
                workerParam.DrvInfo = theDrvInfo;
                // 伺服轴序号
                workerParam.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
                // 通讯服务器
                workerParam.TheCommServer = DriveCommService.GetActiveCommServer();
                // 监视周期
                workerParam.MonitorCycle = 100;

                // 定位指令表
                workerParam.McTable = theMcTable;

                // 监视线程 - 启动
                theMonitorWorker.Run(workerParam);
            }
        }

        /// <summary>
        /// 停止监视线程
        /// </summary>
        void Monitor_Stop()
        {
            // Calls the worker's Stop directly. The stop button and form closing use
            // MonitorStop_Start instead, which only raises the table's Mc_MonitorStop flag.
            if (theMonitorWorker.IsRunning)
            {
                // 监视线程 - 停止
                theMonitorWorker.Stop();
            }
        }

        /// <summary>
        /// 停止监视过程
        /// </summary>
        void MonitorStop_Start()
        {
            // Instead of calling Stop, this sets Mc_MonitorStop on the shared table while
            // monitoring runs. The buttons change only when the worker later raises WorkEnd. When
            // the monitor is idle the flag is left as it is.
            if (theMonitorWorker.IsRunning)
            {
                // 停止监视线程
                theMcTable.Mc_MonitorStop = true;
            }
        }

        /// <summary>
        /// 加载监视线程
        /// </summary>
        private void LoadMonitorWorker()
        {
            // 监视线程
            theMonitorWorker = new McTableMonitorWorker();

            // 工作过程 - 启动
            theMonitorWorker.WorkStart += TheMonitorWorker_WorkStart;
            // 工作过程 - 结束
            theMonitorWorker.WorkEnd += TheMonitorWorker_WorkEnd;
            // 匹配驱动器信息 - 启动
            theMonitorWorker.MatchDriveInfoStart += TheMonitorWorker_MatchDriveInfoStart;
            // 匹配驱动器信息 - 结束
            theMonitorWorker.MatchDriveInfoEnd += TheMonitorWorker_MatchDriveInfoEnd;

            // 任务 - 启动
            theMonitorWorker.TaskStart += TheMonitorWorker_TaskStart;
            // 任务 - 结束
            theMonitorWorker.TaskEnd += TheMonitorWorker_TaskEnd;

            // 通讯错误重试
            theMonitorWorker.CommErrorRetry += TheMonitorWorker_CommErrorRetry;
            // 发生异常
            theMonitorWorker.HasException += TheMonitorWorker_HasException;
        }

        /// <summary>
        /// [事件触发]启动监视任务
        /// </summary>
        private void TheMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Worker events may arrive off the UI thread, so each handler posts the real update
            // with BeginInvoke and returns at once. The IsHandleCreated/!IsDisposed check skips
            // events when the form has no window handle, because BeginInvoke needs one. Every
            // worker event handler in this form follows this pattern.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Monitor_WorkStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-监视任务开始
        /// </summary>
        private void Monitor_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // 监视启动
            MonitorStart_Update();

            // 监视-更新计数器
            theMonitorUpdateCounter = 0;
            // 更新文本
            string curNoteText = GetUiText("MC_Comm_MonitorIsRunning") + "...";
            // 任务文本
            Status_ShowNormalMessage(curNoteText);
        }

        /// <summary>
        /// 监视线程启动时刷新界面
        /// </summary>
        void MonitorStart_Update()
        {
            // 按钮控制
            button_RunMonitor.Enabled = false;
            // During monitoring only Stop stays enabled among these buttons. Read, write, import
            // and export are disabled so the table the monitor uses is not reloaded or sent while
            // it runs. The move and clear buttons and grid editing are left unchanged.
            button_StopMonitor.Enabled = true;
            button_Read.Enabled = false;
            button_Write.Enabled = false;
            button_Export.Enabled = false;
            button_Import.Enabled = false;
        }

        /// <summary>
        /// [事件触发]结束监视任务
        /// </summary>
        private void TheMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            // When monitoring ends, Monitor_WorkEnd_Update restores the idle buttons and redraws
            // the grid. Whether the cyan highlight stays depends on theMonitorWorker.IsRunning at
            // that moment. The stop message is prefixed with any kept theErrorMessage.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Monitor_WorkEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-监视任务结束
        /// </summary>
        private void Monitor_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // 监视结束
            MonitorStop_Update();
            // 更新表格
            grid_ShowMcTable();

            // 更新文本
            string refreshText = theErrorMessage + @" >> " + GetUiText("MC_Comm_MonitorStopped") + @"！";
            // 任务文本
            Status_ShowWarningMessage(refreshText);
        }

        /// <summary>
        /// 监视线程停止时刷新界面
        /// </summary>
        void MonitorStop_Update()
        {
            // 按钮控制
            button_RunMonitor.Enabled = true;
            // This is the shared idle state after monitoring, reading or writing ends, after their
            // exceptions, and at Initialize. Every top button except Stop is enabled, the grid is
            // enabled, and the row buttons are recomputed from the focused row.
            button_StopMonitor.Enabled = false;
            button_Read.Enabled = true;
            button_Write.Enabled = true;
            button_Export.Enabled = true;
            button_Import.Enabled = true;

            // 表格控制
            grid.Enabled = true;

            // 选中的行改变
            grid_SelectedRowChanged_Update();
        }

        /// <summary>
        /// [事件触发]匹配驱动器信息-开始
        /// </summary>
        private void TheMonitorWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            // The monitor, read and write workers all route MatchDriveInfo events to the same two
            // update methods, so the status text for this step is the same whichever worker is
            // running.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-匹配驱动器信息开始
        /// </summary>
        private void MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            // 更新文本
            string refreshText = GetUiText("Comm_MatchDriveInfoStart") + @"...";
            // 任务文本
            Status_ShowWarningMessage(refreshText);
        }

        /// <summary>
        /// [事件触发]匹配驱动器信息-结束
        /// </summary>
        private void TheMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-匹配驱动器信息结束
        /// </summary>
        private void MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any status other than 10000 becomes localized text through GetCommStatusString and
            // is kept in theErrorMessage, which a later end-of-monitoring message prefixes. A
            // status of 10000 clears the kept message.
            if (e.TheCommStatus != 10000)
            {
                string curRefreshText = GetCommStatusString(e.TheCommStatus);
                Status_ShowWarningMessage(curRefreshText);
                theErrorMessage = curRefreshText;
            }
            else
            {
                // 更新文本
                string okText = GetUiText("Comm_MatchDriveInfoOK");
                Status_ShowOKMessage(okText);
                theErrorMessage = "";
            }
        }

        /// <summary>
        /// [事件触发]启动监视任务
        /// </summary>
        private void TheMonitorWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Monitor task starts are posted, but Monitor_TaskStart_Update does nothing with them,
            // so only task ends change the UI.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Monitor_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-监视任务开始
        /// </summary>
        private void Monitor_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// [事件触发]停止监视任务
        /// </summary>
        private void TheMonitorWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Monitor_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-监视任务结束
        /// </summary>
        private void Monitor_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Task events without a Task object are ignored. The task IDs are the monitor worker's
            // steps, labelled by the comments beside each branch.
            if (e.Task == null)
            {
                return;
            }

            // A failed initialization (Result -1) disables move, clear and move down. Success
            // (Result 1) recomputes them from the focused row. Any other result leaves them as
            // they were.
            if (e.Task.ID == 1)
            {
                // 1 - 初始化
                if (e.Task.Result == -1)
                {
                    button_ClearIns.Enabled = false;
                    button_MoveDownIns.Enabled = false;
                    button_MoveUpIns.Enabled = false;
                }
                else if (e.Task.Result == 1)
                {
                    grid_SelectedRowChanged_Update();
                }
            }
            else if (e.Task.ID == 2)
            {
                // 2 - 设置需监视的定位指令表
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    // Any result other than 1 for task 2 shows an error message; nothing here
                    // stops the worker or changes the buttons.
                    string showInfo = GetUiText("MC_Comm_WriteMonitorCommdFailed");
                    Status_ShowErrorMessage(showInfo);
                }
            }
            else if (e.Task.ID == 3)
            {
                // 3 - 获取监视变量
                if (e.Task.Result == 1)
                {
                    // Each successful poll refreshes the three text boxes and redraws the whole
                    // grid, so the cyan row follows ActiveInsIdx from poll to poll.
                    ShowMonitorData();

                    // 监视计数器
                    string curNoteText = GetUiText("MC_Comm_MonitorIsRunning");
                    theMonitorUpdateCounter++;
                    // The counter runs 1, 2, 3, then reaches 4 and is reset to 0, so successive
                    // polls show one, two, three and then no groups of dots, repeating as a
                    // running indicator.
                    if (theMonitorUpdateCounter > 3)
                    {
                        theMonitorUpdateCounter = 0;
                    }

                    if (theMonitorUpdateCounter == 1)
                    {
                        curNoteText += " ...";
                    }
                    else if (theMonitorUpdateCounter == 2)
                    {
                        curNoteText += " ... ...";
                    }
                    else if (theMonitorUpdateCounter == 3)
                    {
                        curNoteText += " ... ... ...";
                    }

                    // The pause counter drops by one per successful poll, and while it stays above
                    // zero the earlier status message is kept. For example, a value of 3 keeps the
                    // old message for the next two polls and shows the running text on the third.
                    if (theMonitorUpdatePauseCounter > 0)
                    {
                        theMonitorUpdatePauseCounter--;
                    }
                    if (theMonitorUpdatePauseCounter > 0)
                    {
                        // 保持之前的提示
                    }
                    else
                    {
                        Status_ShowOKMessage(curNoteText);
                    }

                    // 监视 - 取消错误
                    theErrorMessage = "";
                }
            }
            else if (e.Task.ID == 4)
            {
                // 4 - 清除监视
                if (e.Task.Result == 1)
                {
                    // 监视线程被强制结束
                    string curNoteText = GetUiText("MC_Comm_MonitorStopped");
                    // When the clear step (task 4) succeeds, the status shows the monitor-stopped
                    // text in the OK style.
                    Status_ShowOKMessage(curNoteText);
                }
            }
        }

        /// <summary>
        /// 显示监视数据
        /// </summary>
        void ShowMonitorData()
        {
            if (theMcTable == null)
            {
                return;
            }

            // All three values are read from the shared table, not from the event, so they show
            // whatever the table holds at the moment the update runs on the UI thread.
            textBox_ActivePosition.Text = theMcTable.ActivePosition.ToString();

            textBox_ActiveSpeed.Text = theMcTable.ActiveSpeed.ToString();

            textBox_ActiveInsIdx.Text = theMcTable.ActiveInsIdx.ToString();

            // 显示指令数据
            grid_ShowMcTable();
        }

        /// <summary>
        /// 通讯错误重试
        /// </summary>
        private void TheMonitorWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(CommErrorRetry_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 通讯错误重试-刷新界面
        /// </summary>
        void CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // 更新文本
            string curRefreshText = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            // 任务文本
            Status_ShowWarningMessage(curRefreshText);
            // The retry text shows the attempt number and the limit, for example TryIndex 2 and
            // TryCount 5 give '（2/5）'. theErrorMessage stays set to the general error text until a
            // successful poll, drive match, read or write clears it.
            theErrorMessage = GetUiText("Comm_ErrorOccur");
        }

        /// <summary>
        /// 发生异常
        /// </summary>
        private void TheMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Monitor_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 发生异常- 刷新界面
        /// </summary>
        void Monitor_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // 监视线程
            MonitorStop_Update();

            // 更新文本
            string curRefreshText = GetUiText("Comm_HasException") + @": " + e.ExceptionObject.Message;
            // 任务文本
            Status_ShowErrorMessage(curRefreshText);
            // The exception path restores the idle buttons first, then keeps the message in
            // theErrorMessage so a later end-of-monitoring text carries it.
            theErrorMessage = curRefreshText;
        }

        #endregion


        #region //读取线程


        /// <summary>
        /// 启动读取线程
        /// </summary>
        void Read_Start()
        {
            // A read starts only when neither a read nor a write is running. The monitor is not
            // checked here, but the read button is disabled while monitoring. theDrvProj must
            // already be set by LoadProject.
            if (theReadWorker.IsRunning == false && theWriteWorker.IsRunning == false)
            {
                // 参数
                McTableWorkerParameter workerParam = new McTableWorkerParameter();
                // 驱动器信息
                workerParam.DrvInfo = theDrvInfo;
                // 伺服轴序号
                workerParam.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
                // 通讯服务器
                workerParam.TheCommServer = DriveCommService.GetActiveCommServer();
                // 定位指令表
                workerParam.McTable = theMcTable;

                // 读取线程 - 启动
                theReadWorker.Run(workerParam);
            }
        }

        /// <summary>
        /// 停止读取线程
        /// </summary>
        void Read_Stop()
        {
            // Form closing calls this; no button on the form calls it.
            if (theReadWorker.IsRunning)
            {
                // 读取线程 - 停止
                theReadWorker.Stop();
            }
        }

        /// <summary>
        /// 加载读取线程
        /// </summary>
        private void LoadReadWorker()
        {
            // 读取线程
            theReadWorker = new McTableReadWorker();

            // 工作过程 - 启动
            theReadWorker.WorkStart += TheReadWorker_WorkStart;
            // 工作过程 - 结束
            theReadWorker.WorkEnd += TheReadWorker_WorkEnd;

            // 匹配驱动器信息 - 启动
            theReadWorker.MatchDriveInfoStart += TheReadWorker_MatchDriveInfoStart;
            // 匹配驱动器信息 - 结束
            theReadWorker.MatchDriveInfoEnd += TheReadWorker_MatchDriveInfoEnd;

            // 任务 - 启动
            theReadWorker.TaskStart += TheReadWorker_TaskStart;
            // 任务 - 结束
            theReadWorker.TaskEnd += TheReadWorker_TaskEnd;

            // 指令 - 结束
            theReadWorker.CommInsEnd += TheReadWorker_CommInsEnd;

            // 通讯错误重试
            theReadWorker.CommErrorRetry += TheReadWorker_CommErrorRetry;
            // 发生异常
            theReadWorker.HasException += TheReadWorker_HasException;
        }

        /// <summary>
        /// [事件触发]启动读取任务
        /// </summary>
        private void TheReadWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Read_WorkStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-读取任务开始
        /// </summary>
        void Read_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // 更新界面
            Read_Start_Update();
        }

        /// <summary>
        /// 读取线程启动时刷新界面
        /// </summary>
        void Read_Start_Update()
        {
            // 按钮控制
            button_RunMonitor.Enabled = false;
            // Unlike MonitorStart_Update, this also disables Stop, so no button can interrupt a
            // read or write. Closing the form calls Read_Stop and Write_Stop.
            button_StopMonitor.Enabled = false;
            button_Read.Enabled = false;
            button_Write.Enabled = false;

            button_Export.Enabled = false;
            button_Import.Enabled = false;
        }

        /// <summary>
        /// [事件触发]结束读取任务
        /// </summary>
        private void TheReadWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Read_WorkEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-读取任务结束
        /// </summary>
        void Read_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // 读取结束
            Read_End_Update();
        }

        /// <summary>
        /// 读取线程停止时刷新界面
        /// </summary>
        void Read_End_Update()
        {
            // 更新界面
            MonitorStop_Update();
        }

        /// <summary>
        /// [事件触发]匹配驱动器信息-开始
        /// </summary>
        private void TheReadWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Read and write workers reuse the monitor's MatchDriveInfo updates, so all three
            // share the same status texts and the same theErrorMessage handling.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// [事件触发]匹配驱动器信息-结束
        /// </summary>
        private void TheReadWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// [事件触发]启动读取任务
        /// </summary>
        private void TheReadWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Read_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-读取任务开始
        /// </summary>
        private void Read_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            // Task events without a Task are ignored, and only task 1 shows the reading message.
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                // 读取定位指令表
                string readingText = GetUiText("MC_Comm_ReadingMcTable");
                Status_ShowNormalMessage(readingText);
            }
        }

        /// <summary>
        /// [事件触发]结束读取任务
        /// </summary>
        private void TheReadWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Read_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-读取任务结束
        /// </summary>
        private void Read_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                // 读取定位指令表
                if (e.Task.Result == 1)
                {
                    // 显示指令数据
                    grid_ShowMcTable();

                    // On a successful read (task 1, result 1) the grid is refilled from the shared
                    // table and the kept error text is cleared. Other results leave the grid and
                    // the message as they were.
                    string readingText = GetUiText("MC_Comm_ReadMcTableSuccess");
                    Status_ShowOKMessage(readingText);
                    theErrorMessage = "";
                }
            }
        }

        /// <summary>
        /// [事件触发]结束读取指令
        /// </summary>
        private void TheReadWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Read_CommInsEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-读取指令结束
        /// </summary>
        private void Read_CommInsEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Progress is reported for each instruction. CmdList[1] is shown as a Pn code padded
            // to four digits, for example 123 gives 'Pn0123'. The count is one-based, so Progress
            // 0 of MaxProgress 16 reads '（1 / 16）'. Only results equal to 2 are reported.
            if (e.Ins == null)
            {
                return;
            }

            // 指令
            ushort tCode = (ushort)e.Ins.CmdList[1];
            if (e.Ins.Result == 2)
            {
                // 指令成功
                string info = GetUiText("Comm_Read") + @" Pn" + tCode.ToString().PadLeft(4, '0') + @" " + GetUiText("Comm_Success");
                info += @"（" + (e.Progress + 1).ToString() + @" / " + e.MaxProgress.ToString() + @"）";
                Status_ShowProgress(e.MaxProgress, e.Progress, info);
            }
        }

        /// <summary>
        /// 通讯错误重试
        /// </summary>
        private void TheReadWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            // Read retries reuse CommErrorRetry_Update, so their text and theErrorMessage behave
            // the same as for the monitor.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(CommErrorRetry_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 发生异常
        /// </summary>
        private void TheReadWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Read_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-读取异常
        /// </summary>
        void Read_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // 读取结束
            Read_End_Update();

            // 更新文本
            string refreshText = GetUiText("Comm_HasException") + @": " + e.ExceptionObject.Message;
            // 任务文本
            Status_ShowErrorMessage(refreshText);
            // A read exception restores the idle buttons through Read_End_Update before the
            // message is shown and kept.
            theErrorMessage = refreshText;
        }

        #endregion


        #region //写入线程


        /// <summary>
        /// 启动写入线程
        /// </summary>
        void Write_Start()
        {
            // Same guard and parameter as Read_Start: a write starts only when neither a read nor
            // a write is running. It sends the in-memory table that grid edits, moves, clears and
            // imports have changed.
            if (theReadWorker.IsRunning == false && theWriteWorker.IsRunning == false)
            {
                // 参数
                McTableWorkerParameter workerParam = new McTableWorkerParameter();
                // 驱动器信息
                workerParam.DrvInfo = theDrvInfo;
                // 伺服轴序号
                workerParam.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
                // 通讯服务器
                workerParam.TheCommServer = DriveCommService.GetActiveCommServer();
                // 定位指令表
                workerParam.McTable = theMcTable;

                // 写入线程 - 启动
                theWriteWorker.Run(workerParam);
            }
        }

        /// <summary>
        /// 停止写入线程
        /// </summary>
        void Write_Stop()
        {
            // Form closing calls this, and it acts only while a write is running.
            if (theWriteWorker.IsRunning)
            {
                // 写入线程 - 停止
                theWriteWorker.Stop();
            }
        }

        /// <summary>
        /// 加载写入线程
        /// </summary>
        private void LoadWriteWorker()
        {
            // 写入线程
            theWriteWorker = new McTableWriteWorker();

            // 工作过程 - 启动
            theWriteWorker.WorkStart += TheWriteWorker_WorkStart;
            // 工作过程 - 结束
            theWriteWorker.WorkEnd += TheWriteWorker_WorkEnd;

            // 匹配驱动器信息 - 启动
            theWriteWorker.MatchDriveInfoStart += TheWriteWorker_MatchDriveInfoStart;
            // 匹配驱动器信息 - 结束
            theWriteWorker.MatchDriveInfoEnd += TheWriteWorker_MatchDriveInfoEnd;

            // 任务 - 启动
            theWriteWorker.TaskStart += TheWriteWorker_TaskStart;
            // 任务 - 结束
            theWriteWorker.TaskEnd += TheWriteWorker_TaskEnd;

            // 指令 - 结束
            theWriteWorker.CommInsEnd += TheWriteWorker_CommInsEnd;

            // 通讯错误重试
            theWriteWorker.CommErrorRetry += TheWriteWorker_CommErrorRetry;
            // 发生异常
            theWriteWorker.HasException += TheWriteWorker_HasException;
        }

        /// <summary>
        /// [事件触发]启动写入任务
        /// </summary>
        private void TheWriteWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Write_WorkStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-写入任务开始
        /// </summary>
        void Write_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // 更新界面
            Write_Start_Update();
        }

        /// <summary>
        /// 写入线程启动时刷新界面
        /// </summary>
        void Write_Start_Update()
        {
            // 按钮控制
            button_RunMonitor.Enabled = false;
            // Identical to Read_Start_Update: every top button is disabled, Stop included, until
            // the write ends or fails.
            button_StopMonitor.Enabled = false;
            button_Read.Enabled = false;
            button_Write.Enabled = false;

            button_Export.Enabled = false;
            button_Import.Enabled = false;
        }

        /// <summary>
        /// [事件触发]结束写入任务
        /// </summary>
        private void TheWriteWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Write_WorkEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-写入任务结束
        /// </summary>
        void Write_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // 写入结束
            Write_End_Update();
        }

        /// <summary>
        /// 写入线程停止时刷新界面
        /// </summary>
        void Write_End_Update()
        {
            // 更新界面
            MonitorStop_Update();
        }

        /// <summary>
        /// [事件触发]匹配驱动器信息-开始
        /// </summary>
        private void TheWriteWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// [事件触发]匹配驱动器信息-结束
        /// </summary>
        private void TheWriteWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// [事件触发]启动写入任务
        /// </summary>
        private void TheWriteWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Write_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-写入任务开始
        /// </summary>
        private void Write_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            // Task events without a Task are ignored; only task 1 shows the writing message.
            if (e.Task.ID == 1)
            {
                // 写入定位指令表
                string curReadingText = GetUiText("MC_Comm_WritingMcTable");
                Status_ShowNormalMessage(curReadingText);
            }
        }

        /// <summary>
        /// [事件触发]结束写入任务
        /// </summary>
        private void TheWriteWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Write_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-写入任务结束
        /// </summary>
        private void Write_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            // A successful write (task 1, result 1) shows a message and clears the kept error.
            // Unlike a read it does not redraw the grid.
            if (e.Task.ID == 1)
            {
                // 写入定位指令表
                if (e.Task.Result == 1)
                {
                    // 更新文本
                    string readingText = GetUiText("MC_Comm_WriteMcTableSuccess");
                    Status_ShowOKMessage(readingText);
                    theErrorMessage = "";
                }
            }
        }

        /// <summary>
        /// [通讯事件]结束写入指令
        /// </summary>
        private void TheWriteWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Write_CommInsEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-写入指令结束
        /// </summary>
        private void Write_CommInsEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Ins == null)
            {
                return;
            }

            // 指令
            ushort tCode = (ushort)e.Ins.CmdList[1];
            // Write progress counts results equal to 1, where the read path checks for 2. The text
            // and the one-based count are built the same way.
            if (e.Ins.Result == 1)
            {
                // 指令成功
                string info = GetUiText("Comm_Write") + @" Pn" + tCode.ToString().PadLeft(4, '0') + @" " + GetUiText("Comm_Success");
                info += @"（" + (e.Progress + 1).ToString() + @" / " + e.MaxProgress.ToString() + @"）";
                Status_ShowProgress(e.MaxProgress, e.Progress, info);
            }
        }

        /// <summary>
        /// [通讯事件]通讯错误重试
        /// </summary>
        private void TheWriteWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(CommErrorRetry_Update), new object[] { e });
            }
        }

        /// <summary>
        /// [通讯事件]发生异常
        /// </summary>
        private void TheWriteWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // 主线程启动
                this.BeginInvoke(new AsyncMethod(Write_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// UI更新-写入异常
        /// </summary>
        void Write_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // 写入结束
            Write_End_Update();

            // 更新文本
            string refreshText = GetUiText("Comm_HasException") + @": " + e.ExceptionObject.Message;
            // 任务文本
            Status_ShowErrorMessage(refreshText);
            theErrorMessage = refreshText;
        }

        #endregion


        #region //导入导出

        /// <summary>
        /// 导出定位指令表
        /// </summary>
        void ExportMcTable()
        {
            // Both values are needed because McTableFile.Save takes the drive info together with
            // the table.
            if (theMcTable == null || theDrvInfo == null)
            {
                return;
            }

            string fileExtension = McTableFile.GetFileExtension();

            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Title = this.Text + @" - 导出定位指令表";
            // The suggested name comes from the current time, so each export offers a new name,
            // for example ending in _090507 at 9:05:07.
            saveDlg.FileName = GetDefaultFileName();
            // The filter text is description|pattern, built from the extension McTableFile
            // provides. The same filter is used for import.
            saveDlg.Filter = @"Eservo定位指令表文件 ( *" + fileExtension + @" ) | *" + fileExtension;
            saveDlg.CheckPathExists = true;
            // CheckFileExists false lets the user type a name that does not exist yet;
            // CheckPathExists still requires the folder to exist.
            saveDlg.CheckFileExists = false;
            saveDlg.InitialDirectory = GetDefaultFilePath();

            DialogResult result = saveDlg.ShowDialog(this);
            if (result != DialogResult.OK)
            {
                return;
            }

            string fileFullName = saveDlg.FileName;
            // 路径
            string filePath = System.IO.Path.GetDirectoryName(fileFullName);
            // The chosen folder is remembered before the file check, so even a refused export
            // updates the recent path that both dialogs open next time.
            SetDefaultFilePath(filePath);

            // 检查文件名
            if (!ExportMcTable_CheckFileName(fileFullName))
            {
                return;
            }

            try
            {
                // Errors from Save are caught and shown as a status message. These export and
                // import messages use fixed Chinese text rather than GetUiText keys.
                McTableFile.Save(fileFullName, theDrvInfo, theMcTable);
                string info = @"导出成功: " + fileFullName;
                Status_ShowOKMessage(info);
            }
            catch (Exception ex)
            {
                string info = @"导出失败: " + ex.Message;
                Status_ShowErrorMessage(info);
            }
        }

        /// <summary>
        /// 导出定位指令表 - 检查文件的有效性
        /// </summary>
        bool ExportMcTable_CheckFileName(string fileFullName)
        {
            // A name that does not exist yet is always accepted. An existing file is accepted only
            // if it can be opened for reading. An IOException, such as a sharing violation,
            // rejects it with the cannot-overwrite message. Other exception types are not caught
            // here and pass out of ExportMcTable.
            if (!File.Exists(fileFullName))
            {
                return true;
            }

            FileInfo theFileInfo = new FileInfo(fileFullName);
            if (theFileInfo == null)
            {
                string errorText = GetUiText("FileExistAndCantOverwrite") + @": " + fileFullName;
                Status_ShowErrorMessage(errorText);
                return false;
            }

            try
            {
                // 判断文件是否可使用
                FileStream fs = theFileInfo.OpenRead();
                if (fs != null)
                {
                    fs.Close();
                }
                // Opening and closing the file at once only tests access; nothing is read or kept
                // open.
                return true;
            }
            catch (IOException)
            {
                string errorText = GetUiText("FileExistAndCantOverwrite") + @": " + fileFullName;
                Status_ShowErrorMessage(errorText);
                return false;
            }
        }

        /// <summary>
        /// 导入定位指令表
        /// </summary>
        void ImportMcTable()
        {
            // Import has the same precondition as export, because McTableFile.Load also takes the
            // drive info.
            if (theMcTable == null || theDrvInfo == null)
            {
                return;
            }

            string fileExtension = McTableFile.GetFileExtension();

            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Title = this.Text + @" - 导入定位指令表";
            openDlg.FileName = "";
            openDlg.Filter = @"Eservo定位指令表文件 ( *" + fileExtension + @" ) | *" + fileExtension;
            openDlg.InitialDirectory = GetDefaultFilePath();
            openDlg.ValidateNames = true;

            DialogResult result = openDlg.ShowDialog(this);
            if (result != DialogResult.OK)
            {
                return;
            }

            string fileFullName = openDlg.FileName;
            // 路径
            string filePath = System.IO.Path.GetDirectoryName(fileFullName);
            // The folder is remembered before validation, as in export, so a rejected file still
            // sets the next starting folder.
            SetDefaultFilePath(filePath);

            // 检查文件名
            if (!ImportMcTable_CheckFileName(fileFullName))
            {
                return;
            }

            try
            {
                // Load receives the current table object and returns nothing. The grid is then
                // redrawn from that same object. If Load throws, the message is shown and the grid
                // is not redrawn.
                McTableFile.Load(fileFullName, theDrvInfo, theMcTable);
                grid_ShowMcTable();
                string info = @"导入成功: " + fileFullName;
                Status_ShowOKMessage(info);
            }
            catch (Exception ex)
            {
                string info = @"导入失败: " + ex.Message;
                Status_ShowErrorMessage(info);
            }
        }

        /// <summary>
        /// 导入定位指令表 - 检查文件的有效性
        /// </summary>
        bool ImportMcTable_CheckFileName(string fileName)
        {
            // The checks run in order: the file must exist, then pass McTableFile.IsLegalFile,
            // then open for reading. Each failure shows its own localized message and stops the
            // import before Load.
            if (!File.Exists(fileName))
            {
                string errorText = GetUiText("FileNotExist") + @": " + fileName;
                Status_ShowErrorMessage(errorText);
                return false;
            }

            // This format check runs before any attempt to open the file.
            if (!McTableFile.IsLegalFile(fileName))
            {
                string errorText = GetUiText("UnsupportedFile") + @": " + fileName;
                Status_ShowErrorMessage(errorText);
                return false;
            }

            // 文件信息
            FileInfo theFileInfo = new FileInfo(fileName);
            if (theFileInfo == null)
            {
                string errorText = GetUiText("ReadFileInfoFail") + @": " + fileName;
                Status_ShowErrorMessage(errorText);
                return false;
            }

            try
            {
                // 判断文件是否可使用
                FileStream fs = theFileInfo.OpenRead();
                if (fs != null)
                {
                    fs.Close();
                }
                return true;
            }
            catch (IOException)
            {
                // Only IOException is turned into the occupied-file message; any other exception
                // from opening passes out of ImportMcTable.
                string errorText = GetUiText("CanNotOpenOccupiedFile") + @": " + fileName;
                Status_ShowErrorMessage(errorText);
                return false;
            }
        }

        /// <summary>
        /// 读取需要导入和导出的定位指令表文件名
        /// </summary>
        string GetDefaultFileName()
        {
            // 文件名
            string fileName = @"Eservo定位指令表";

            // 当前时间
            DateTime timeNow = DateTime.Now;
            // 年
            fileName += @"_" + timeNow.Year.ToString();
            // 月
            fileName += timeNow.Month.ToString().PadLeft(2, '0');
            // 日
            fileName += timeNow.Day.ToString().PadLeft(2, '0');
            // 时
            fileName += @"_" + timeNow.Hour.ToString().PadLeft(2, '0');
            // 分
            fileName += timeNow.Minute.ToString().PadLeft(2, '0');
            // 秒
            fileName += timeNow.Second.ToString().PadLeft(2, '0');

            // The name is a fixed prefix, '_', the year with a zero-padded month and day, '_',
            // then the zero-padded hour, minute and second. For example, 9:05:07 on day 3 of month
            // 4 gives prefix_<year>0403_090507. No extension is added here.
            return fileName;
        }

        /// <summary>
        /// 读取需要导入和导出的路径
        /// </summary>
        string GetDefaultFilePath()
        {
            // 文件路径
            string filePath = "";
            // With no project this returns an empty string. Otherwise it uses the remembered
            // recent path and falls back to the project work path when that path is empty or is
            // not an existing directory.
            if (theDrvProj != null)
            {
                filePath = theDrvProj.UserPreference.GetRecentPath();

                // 上次没有使用，则读取项目默认路径
                if (string.IsNullOrEmpty(filePath))
                {
                    filePath = theDrvProj.FileMgr.Workpath;
                }

                // 文件路径不存在，则读取项目默认路径
                if (!Directory.Exists(filePath))
                {
                    filePath = theDrvProj.FileMgr.Workpath;
                }
            }

            return filePath;
        }

        /// <summary>
        /// 设置需要导入和导出的路径
        /// </summary>
        void SetDefaultFilePath(string filePath)
        {
            // This does nothing without a project, so GetDefaultFilePath keeps returning an empty
            // string in that case.
            if (theDrvProj != null)
            {
                theDrvProj.UserPreference.SetRecentPath(filePath);
            }
        }

        #endregion


        #region //状态更新

        /// <summary>
        /// 设置状态更新条 - OK提示
        /// </summary>
        public void Status_ShowOKMessage(string message)
        {
            // All four message styles call ShowInfo and differ only in colour: dark green for
            // success, red for errors, dark orange for warnings, and light grey with black text
            // for neutral notes.
            theProgressBar.ShowInfo(message, Color.DarkGreen, Color.White);
        }

        /// <summary>
        /// 设置状态更新条 - Error提示
        /// </summary>
        public void Status_ShowErrorMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.Red, Color.White);
        }

        /// <summary>
        /// 设置状态更新条 - 警告提示
        /// </summary>
        public void Status_ShowWarningMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.DarkOrange, Color.White);
        }

        /// <summary>
        /// 设置状态更新条 - 普通提示
        /// </summary>
        public void Status_ShowNormalMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.LightGray, Color.Black);
        }

        /// <summary>
        /// 设置状态更新条 - 进度条提示
        /// </summary>
        void Status_ShowProgress(int maxProgress, int progress, string text)
        {
            // This passes the values to the progress pane unchanged; callers supply the zero-based
            // progress and put their own one-based count in the text.
            theProgressBar.ShowProgress(maxProgress, progress, text);
        }

        #endregion


        #region //辅助方法

        /// <summary>
        /// 启动信息对话框
        /// </summary>
        private DialogResult ShowQuestionDialog(string message, MessageBoxButtons buttons)
        {
            // Shows a question-icon message box through MessageService with this form as owner,
            // returning the button pressed.
            return MessageService.ShowMessageBox(this, message, MessageIcon.Question, buttons);
        }

        /// <summary>
        /// 读取界面显示文本
        /// </summary>
        private string GetUiText(string stringName)
        {
            // Every UI string in the form goes through this one key lookup, so adding a caption or
            // message needs a matching key in LanguageManager.
            return LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// 读取通讯出错原因说明文本
        /// </summary>
        private string GetCommStatusString(uint commStatus)
        {
            // The lookup has two steps. CommStatusText first maps the numeric status to a string
            // key, and LanguageManager then localizes that key, so a new status needs an entry in
            // both places to show readable text.
            string statusName = CommStatusText.Get(commStatus);
            return LanguageManager.GetCommonString(statusName);
        }
        #endregion
    }
}
