/*
 * Builds the parameter tables of the parameters form with SourceGrid and updates the form when the
 * focus moves to a row. Common_LoadParametersGridItem builds a 14-column grid: a frozen header
 * row, then one row for each address in a parameter group that has info. It stores the PnInfo in
 * each row's Tag and in the set-value cell's Tag. LoadCustomParametersGridItem picks a loader by
 * drive type: CAN and EtherCAT drives get 100 blank 16-column rows with null tags, and other
 * drives go to Common_LoadCustomParametersGridItem. Edits to set-value cells are routed through a
 * GridCellEventRepeater to edit-ended handlers, and the focus-row handlers look up the row's info
 * and show it.
 */
namespace ServoLib.UI
{
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Selection;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.DataX;
using ServoLib.UI.Grid;
using pn=IXRANEX.ProductInfo.Drive.ParameterNumber;
using F=IXRANEX.ProductInfo.Drive.Feature;

/// <summary>
///参数窗口
///</summary>
public partial class ParametersForm:Form
{
    #region ***更新参数表格***
    /// <summary>
    /// 更新参数表格项
    /// </summary>
    private void Common_LoadParametersGridItem(SourceGrid.Grid grid, ParameterGroup group)
    {
        // Without project drive info the grid is left as it is: no columns, header or rows are
        // created.
        if (theDrvInfo_Proj == null)
            return;
            
		// The manager supplies both the PnInfo for each address and the text tables, so if it is
		// null the method returns before changing the grid.
		PnInfoManager pnInfoMgr = theDrvInfo_Proj.PnInfoMgr;
		if (pnInfoMgr == null)
			return;
			
        // Name, note and unit texts are looked up per row by the parameter address, cast to uint.
        PnTextInfo pnNameInfo = pnInfoMgr.ThePnNameInfo;
        PnTextInfo pnNoteInfo = pnInfoMgr.ThePnNoteInfo;
        PnTextInfo pnUnitInfo = pnInfoMgr.ThePnUnitInfo;
        // 24 is the default height of data rows; the header row gets 24 + 2 = 26.
        int GridRowDefalutHeight = 24;
        // The column order is address, name, current, set, default, min, max, unit, data type,
        // access, P, S, T, note. The indexes 0 to 13 below are hard-coded, so the widths, headers
        // and cells must all change together.
        int GridColCnt = 14;
        //设置表格相关选项
        grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        // ColumnsCount must be set before Columns[0] to Columns[13] are used for the widths below.
        grid.ColumnsCount = GridColCnt;
        grid.DefaultHeight = GridRowDefalutHeight;
        // With sorting off, a header click does not reorder the rows, so they stay in ascending
        // address order.
        grid.EnableSort = false;
        
        //列宽设置
        grid.Columns[0].Width = 70;
        grid.Columns[1].Width = 200;
        grid.Columns[2].Width = 100;
        grid.Columns[3].Width = 100;
        grid.Columns[4].Width = 100;
        grid.Columns[5].Width = 100;
        grid.Columns[6].Width = 100;
        grid.Columns[7].Width = 70;
        grid.Columns[8].Width = 70;
        grid.Columns[9].Width = 70;
        // Columns 10 to 12 are 25 pixels wide, enough for the 16x16 check image; the note column
        // gets 600 pixels for long text.
        grid.Columns[10].Width = 25;
        grid.Columns[11].Width = 25;
        grid.Columns[12].Width = 25;
        grid.Columns[13].Width = 600;
        
        //选择行为都设置
        SelectionBase selbase = grid.Selection as SelectionBase;
        // If the selection is not a SelectionBase, the border, focus colour and row-focus handler
        // are all skipped. The grid then works, but moving between rows no longer shows parameter
        // info.
        if (selbase != null)
        {
            // The border is copied to a local, set to width 0 and assigned back, so selected cells
            // are drawn without a frame.
            RectangleBorder rb = selbase.Border;
            rb.SetWidth(0);
            selbase.Border = rb;      //选择区边框为0

            //鼠标选择的相关事件
            selbase.FocusBackColor = selbase.BackColor; //设置失去焦点不改变选择的颜色
            // Each time the focus enters a new row, that row's parameter info is shown through the
            // handler below.
            selbase.FocusRowEntered += Common_Grid_Selection_FocusRowEntered;
        }

        //线程表头及格式设置
        grid.FixedRows = 1; //固定表头行数
        // No column is frozen, so horizontal scrolling moves the address column too.
        grid.FixedColumns = 0; //固定表头列数
        // One header view is shared by every header cell: a gray background at alpha 32 and a bold
        // 10-point font in the form's font family.
        DevAge.Drawing.VisualElements.ColumnHeader headerBackground = new DevAge.Drawing.VisualElements.ColumnHeader();
        headerBackground.BackColor = Color.FromArgb(32, Color.Gray); //Gray
        SourceGrid.Cells.Views.ColumnHeader headerBg = new SourceGrid.Cells.Views.ColumnHeader();
        headerBg.Background = headerBackground;
        headerBg.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
        // These cursors are reused for every cell. rowPosition moves forward only when a row is
        // actually added.
        int colPosition = 0;
        string colHdr = "";
        int rowPosition = 0;

        //增加标题行
        rowPosition = 0;
        // The header goes in at row 0, which FixedRows = 1 keeps in place while scrolling.
        grid.Rows.Insert(rowPosition);
        // With auto-size turned off, the explicit 26-pixel height is kept.
        grid.Rows[rowPosition].AutoSizeMode = SourceGrid.AutoSizeMode.None;
        grid.Rows[rowPosition].Height = GridRowDefalutHeight + 2;

        //增加标题单元格
        //addr
        colPosition = 0;
        // Header captions come from GetUiText by key, so they follow the UI language.
        colHdr = GetUiText("ParamsForm_PnAddr");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //name
        colPosition = 1;
        colHdr = GetUiText("ParamsForm_ParamName");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //now
        colPosition = 2;
        colHdr = GetUiText("ParamsForm_NowValue");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //set
        colPosition = 3;
        colHdr = GetUiText("ParamsForm_SetValue");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //default
        colPosition = 4;
        colHdr = GetUiText("ParamsForm_DefaultValue");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //min
        colPosition = 5;
        colHdr = GetUiText("ParamsForm_MinValue");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //max
        colPosition = 6;
        colHdr = GetUiText("ParamsForm_MaxValue");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //unit
        colPosition = 7;
        colHdr = GetUiText("ParamsForm_Unit");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //dataType
        colPosition = 8;
        colHdr = GetUiText("ParamsForm_DataType");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //access
        colPosition = 9;
        colHdr = GetUiText("ParamsForm_Access");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //P
        colPosition = 10;
        // The P, S and T captions are literal letters and are not looked up through GetUiText.
        colHdr = "P";
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //S
        colPosition = 11;
        colHdr = "S";
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //T
        colPosition = 12;
        colHdr = "T";
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //note
        colPosition = 13;
        colHdr = GetUiText("ParamsForm_Note");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;

        //定义输入的条件事件   
        SourceGrid.Cells.Editors.TextBox editTbNum = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));
        editTbNum.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.F2Key | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.DoubleClick;
        // One repeater is attached to every set-value cell, so each finished edit in column 3 goes
        // to SetValue_CellEventRepeater_CellEditEnded.
        GridCellEventRepeater cer_setvalue = new GridCellEventRepeater();
        cer_setvalue.CellEditEnded += SetValue_CellEventRepeater_CellEditEnded;

        //增加参数表格
        PnInfo pn = null;
        // The loop scans MaxPnCount consecutive addresses from StartPnAddress. For example, start
        // 0x0100 with count 3 checks 0x0100, 0x0101 and 0x0102. If only 0x0101 has info, only one
        // data row (row 1) is added, so a row index does not equal an address offset.
        ushort startaddr = group.StartPnAddress;
        string pnstring = "";
        int pncount = group.MaxPnCount;
        for (int i = 0; i < pncount; i++)
        {
            pn = pnInfoMgr.GetPnInfo(startaddr); //获取当前参数地址参数信息
            
            #region ***添加参数信息***
            if (pn != null)
            {
                // Rows are added only for addresses that have info, so the data rows run 1, 2, 3…
                // with no gaps.
                rowPosition++; //下一行
                grid.Rows.Insert(rowPosition);
                grid.Rows[rowPosition].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                // Storing the whole PnInfo on the row lets the focus handler map a row index back
                // to its parameter.
                grid.Rows[rowPosition].Tag = pn;//参数信息整体保存
                
                //序号Addr
                colPosition = 0;
                // The address column shows the address formatted by ParamHelper.PnNameText, not
                // the raw number.
                pnstring = ParamHelper.PnNameText(startaddr);//当前地址参数文本
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell(pnstring);
                
                //参数名称
                colPosition = 1;
                pnstring = pnNameInfo.Get((uint)startaddr);//参数名
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell(pnstring);

                //当前值pn.Value
                colPosition = 2;
                // The current-value cell starts empty.
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
                grid[rowPosition, colPosition].Value = "";

                //设置值pn.Value
                colPosition = 3;
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
                // The set-value cell also holds the PnInfo, so the edit handler can reach it from
                // the cell. Only parameters whose EffectiveTime is not 3 get the editor; those
                // with 3 still get the controller, but their cell cannot be opened for input.
                grid[rowPosition, colPosition].Tag = pn; //保存参数信息
                //f_编辑条件
                if (pn.EffectiveTime != 3) ((SourceGrid.Cells.ICellVirtual)grid[rowPosition, colPosition]).Editor = editTbNum; //添加编辑条件
                //f_事件处理
                ((SourceGrid.Cells.ICellVirtual)grid[rowPosition, colPosition]).AddController(cer_setvalue);
                // The value is set to empty only after the editor and controller are attached.
                grid[rowPosition, colPosition].Value = "";

                //默认值Default
                colPosition = 4;
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
                // Default, min and max are all formatted by ParamValueString using the parameter's
                // DataType, so the three columns share one format.
                grid[rowPosition, colPosition].Value = ParamValueString(pn.DefaultValue, pn.DataType);

                //最小值Min
                colPosition = 5;
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
                grid[rowPosition, colPosition].Value = ParamValueString(pn.MinValue, pn.DataType);

                //最大值Max
                colPosition = 6;
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
                grid[rowPosition, colPosition].Value = ParamValueString(pn.MaxValue, pn.DataType);

                //单位unit
                colPosition = 7;
                pnstring = pnUnitInfo.Get((uint)startaddr);//参数单位
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell(pnstring);

                //数据类型DataType
                colPosition = 8;
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
                // Data type and access are shown as text; the access text is derived from
                // EffectiveTime, the same field that decides whether the cell is editable.
                grid[rowPosition, colPosition].Value = ParamHelper.ParamDataTypeString(pn.DataType);

                //属性access
                colPosition = 9;
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
                grid[rowPosition, colPosition].Value = ParamHelper.ParamAttributeString(pn.EffectiveTime);

                //有效时间
                colPosition = 10;
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Image();
                // Each of the P, S and T columns shows the check image when its flag is true and
                // stays blank (null) when it is false.
                grid[rowPosition, colPosition].Value = pn.P ? Resource.CheckOK_16x16 : null;
                colPosition = 11;
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Image();
                grid[rowPosition, colPosition].Value = pn.S ? Resource.CheckOK_16x16 : null;
                colPosition = 12;
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Image();
                grid[rowPosition, colPosition].Value = pn.T ? Resource.CheckOK_16x16 : null;

                //参数说明
                colPosition = 13;
                pnstring = pnNoteInfo.Get((uint)startaddr);//参数说明
                // The raw note text is passed through PnNoteText before it is displayed.
                pnstring = ParamHelper.PnNoteText(pnstring);
                grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell(pnstring);
            }
            #endregion

            // The address advances on every iteration, including addresses without info, so the
            // loop always covers exactly MaxPnCount addresses.
            startaddr++;
        }
    }
    #endregion

    #region ***事件相应函数***
    /// <summary>
    /// 焦点移动至参数行
    /// </summary>
    void Common_Grid_Selection_FocusRowEntered(object sender, RowEventArgs e)
    {
        // The focused row index is resolved to its PnInfo, which is then handed to
        // ShowParameterInfo for display.
        PnInfo paraminfo = GetSelectedParamInfo(e.Row); //参数信息
        ShowParameterInfo(paraminfo); //显示参数相关信息
    }    
    #endregion
    
    #region ***更新自定义参数表格***
    /// <summary>
    /// 更新自定义参数表格项
    /// </summary>
    private void LoadCustomParametersGridItem(SourceGrid.Grid grid, ParameterGroup group)
    {
        // With no project drive info, no custom grid is built.
        if (theDrvInfo_Proj == null) //当前驱动器未创建
            return;

        // CAN and EtherCAT drives share the same 16-column loader; any other drive uses
        // Common_LoadCustomParametersGridItem.
        if (theDrvInfo_Proj.IsCanDrive())
        {
            CANopen_Ecat_LoadCustomParametersGridItem(grid, group);
        }
        else if (theDrvInfo_Proj.IsEcatDrive())
        {
            CANopen_Ecat_LoadCustomParametersGridItem(grid, group);
        }
        else
        {
            Common_LoadCustomParametersGridItem(grid, group);
        }
    }
    #endregion

    #region ***更新自定义参数表格***
    /// <summary>
    /// 更新自定义参数表格项
    /// </summary>
    private void CANopen_Ecat_LoadCustomParametersGridItem(SourceGrid.Grid grid, ParameterGroup group)
    {
        // Unlike the common loader, this one needs no PnInfoManager, because its rows start
        // without parameter data.
        if (theDrvInfo_Proj == null)
            return;
        
        int GridRowDefalutHeight = 24;
        // Index and SubIndex come first, so every column of the common layout moves right by 2;
        // for example, the set value is in column 5 here but column 3 there.
        int GridColCnt = 16;
        //设置表格相关选项
        grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        grid.ColumnsCount = GridColCnt;
        grid.DefaultHeight = GridRowDefalutHeight;
        grid.EnableSort = false;
        
        //列宽度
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

        //选择行为都设置
        SelectionBase selbase = grid.Selection as SelectionBase;
        if (selbase != null)
        {
            RectangleBorder rb = selbase.Border;
            rb.SetWidth(0);
            selbase.Border = rb;      //选择区边框为0

            //鼠标选择的相关事件
            selbase.FocusBackColor = selbase.BackColor; //设置失去焦点不改变选择的颜色
            // This grid's focus handler is the custom one, which also updates the buttons and the
            // active-row fields.
            selbase.FocusRowEntered += CANopen_Ecat_CustomGrid_Selection_FocusRowEntered;
        }

        //表头
        grid.FixedRows = 1; //固定表头行数
        grid.FixedColumns = 0; //固定表头列数
        DevAge.Drawing.VisualElements.ColumnHeader headerBackground = new DevAge.Drawing.VisualElements.ColumnHeader();
        headerBackground.BackColor = Color.FromArgb(32, Color.Gray); //Gray
        SourceGrid.Cells.Views.ColumnHeader headerBg = new SourceGrid.Cells.Views.ColumnHeader();
        headerBg.Background = headerBackground;
        headerBg.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
        int colPosition = 0;
        string colHdr = "";
        int rowPosition = 0;

        //增加标题行
        rowPosition = 0;
        // The header row is built as in the common grid: row 0, no auto-size, 26 pixels high.
        grid.Rows.Insert(rowPosition);
        grid.Rows[rowPosition].AutoSizeMode = SourceGrid.AutoSizeMode.None;
        grid.Rows[rowPosition].Height = GridRowDefalutHeight + 2;

        //增加标题单元格
        //index
        colPosition = 0;
        // The Index and SubIndex captions are localized through GetUiText like the other headers.
        colHdr = GetUiText("ParamsForm_Index");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //subIndex
        colPosition = 1;
        colHdr = GetUiText("ParamsForm_SubIndex");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //add for EtherCAT,CANopen
        colPosition = 2;
        colHdr = GetUiText("ParamsForm_PnAddr");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //name
        colPosition = 3;
        colHdr = GetUiText("ParamsForm_ParamName");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //now
        colPosition = 4;
        colHdr = GetUiText("ParamsForm_NowValue");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //set
        colPosition = 5;
        colHdr = GetUiText("ParamsForm_SetValue");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //default
        colPosition = 6;
        colHdr = GetUiText("ParamsForm_DefaultValue");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //min
        colPosition = 7;
        colHdr = GetUiText("ParamsForm_MinValue");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //max
        colPosition = 8;
        colHdr = GetUiText("ParamsForm_MaxValue");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //unit
        colPosition = 9;
        colHdr = GetUiText("ParamsForm_Unit");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //dataType
        colPosition = 10;
        colHdr = GetUiText("ParamsForm_DataType");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //access
        colPosition = 11;
        colHdr = GetUiText("ParamsForm_Access");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //P
        colPosition = 12;
        colHdr = "P";
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //S
        colPosition = 13;
        colHdr = "S";
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //T
        colPosition = 14;
        colHdr = "T";
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;
        //note
        colPosition = 15;
        colHdr = GetUiText("ParamsForm_Note");
        grid[rowPosition, colPosition] = new SourceGrid.Cells.ColumnHeader(colHdr);
        grid[rowPosition, colPosition].View = headerBg;

        //定义输入的条件事件   
        SourceGrid.Cells.Editors.TextBox editTbNum = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));
        editTbNum.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.F2Key |
                                 SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.DoubleClick;
        GridCellEventRepeater cer_setvalue = new GridCellEventRepeater();
        // Finished edits in column 5 go to CustomSetValue_CellEventRepeater_CellEditEnded, not to
        // the handler used by the common grid.
        cer_setvalue.CellEditEnded += CustomSetValue_CellEventRepeater_CellEditEnded;

        //增加参数表格
        int pncount = 100; //100个自定义参数
        
        // Exactly 100 blank rows are added, rows 1 to 100, whatever the group holds.
        for (int i = 0; i < pncount; i++)
        {
            rowPosition++; //下一行
            grid.Rows.Insert(rowPosition);
            grid.Rows[rowPosition].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            // A null tag marks the row as holding no parameter info yet.
            grid.Rows[rowPosition].Tag = null; //自定义参数信息整体保存

            //Index
            colPosition = 0;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
            grid[rowPosition, colPosition].Value = "";

            //SubIndex
            colPosition = 1;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
            grid[rowPosition, colPosition].Value = "";

            //add for EtherCAT, CANopen
            colPosition = 2;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
            grid[rowPosition, colPosition].Value = "";

            //参数名称
            colPosition = 3;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
            grid[rowPosition, colPosition].Value = "";

            //当前值pn.Value
            colPosition = 4;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
            grid[rowPosition, colPosition].Value = "";

            //设置值pn.Value
            colPosition = 5;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
            // The set-value cell's Tag also starts as null, unlike the common grid, where it holds
            // the PnInfo.
            grid[rowPosition, colPosition].Tag = null; //保存参数信息
            //f_编辑条件
            ((SourceGrid.Cells.ICellVirtual) grid[rowPosition, colPosition]).Editor = editTbNum; //添加编辑条件
            //f_事件处理
            ((SourceGrid.Cells.ICellVirtual) grid[rowPosition, colPosition]).AddController(cer_setvalue);
            grid[rowPosition, colPosition].Value = "";

            //默认值Default
            colPosition = 6;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
            grid[rowPosition, colPosition].Value = "";

            //最小值Min
            colPosition = 7;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
            grid[rowPosition, colPosition].Value = "";

            //最大值Max
            colPosition = 8;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
            grid[rowPosition, colPosition].Value = "";

            //单位unit
            colPosition = 9;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
            grid[rowPosition, colPosition].Value = "";

            //数据类型DataType
            colPosition = 10;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
            grid[rowPosition, colPosition].Value = "";

            //属性access
            colPosition = 11;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
            grid[rowPosition, colPosition].Value = "";

            //有效时间
            colPosition = 12;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Image();
            // Image cells with a null value draw nothing until a flag is set.
            grid[rowPosition, colPosition].Value = null;
            colPosition = 13;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Image();
            grid[rowPosition, colPosition].Value = null;
            colPosition = 14;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Image();
            grid[rowPosition, colPosition].Value = null;

            //参数说明
            colPosition = 15;
            grid[rowPosition, colPosition] = new SourceGrid.Cells.Cell();
            // The note column is the last of the 16 cells filled in each blank row.
            grid[rowPosition, colPosition].Value = "";
        }  
    }
    #endregion
    
    #region ***事件响应函数***
    /// <summary>
    /// 焦点移动至参数行
    /// </summary>
    void CANopen_Ecat_CustomGrid_Selection_FocusRowEntered(object sender, RowEventArgs e)
    {
        // The row is resolved to its CustomParamInfo, shown, and used to set the edit buttons.
        // Only then are the row and info stored in the form fields, where other members of the
        // form can read them as the active custom row.
        CustomParamInfo paraminfo = GetSelectedCustomParamInfo(e.Row); //参数信息
        ShowCustomParameterInfo(paraminfo); //显示参数相关信息
        
        //更新按键状态
        CustomParameterButtonsUpdate(paraminfo); //更新参数编辑相关按键状态
        theActiveCustomParamRow = e.Row;
        theActiveCustomParamInfo = paraminfo;//更新当前活动行相关信息
    }     
    #endregion
}
}
