/*
 * Builds the custom-parameter grid of the servo parameter editor and refreshes the parameter grids
 * from loaded data. The custom grid is laid out once: a styled header row and a fixed block of
 * blank rows. Focusing one of its rows drives the detail panel, the modify and delete buttons, and
 * the active-row fields. Each Parameters_Show* entry point resolves the DriveFeature and editor
 * config for the current axis. It hands theGridItems[iGroup] for every configured group to a
 * per-grid routine, then refreshes the custom group when enabled, and optionally runs the compare
 * pass.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using ServoLib.DataX;
using ServoLib.UI.Grid;
using SourceGrid;
using SourceGrid.Selection;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

#endregion


namespace ServoLib.UI
{
    /// <summary>
    /// 伺服参数编辑窗口
    /// </summary>
    public partial class ParametersForm : Form
    {
        /// <summary>
        /// 通用形式加载用户自定义参数的网格界面。
        /// </summary>
        private void Common_LoadCustomParametersGridItem(SourceGrid.Grid grid, ParameterGroup group)
        {
            // Without drive project info nothing is built, so the grid keeps whatever columns,
            // rows and styles it already had.
            if (theDrvInfo_Proj == null)
            {
                return;
            }

            // Data rows are 24 pixels high and the header row gets 24 + 2 = 26. The 14 columns
            // form the common layout: address in 0, now value in 2, set value in 3, default, min
            // and max in 4 to 6, and three flag images in 10 to 12. These are the columns the
            // non-CAN, non-ECAT branches below write to.
            int rowHeight = 24;
            int columnsCount = 14;
            grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            grid.ColumnsCount = columnsCount;
            grid.DefaultHeight = rowHeight;
            // Sorting stays off so the header remains at row 0 and rows keep their insertion
            // order, which the row-index based refresh and compare routines rely on.
            grid.EnableSort = false; 
            // The widths total 1655 pixels. Most of that is the 600-pixel note column, which is
            // why horizontal scrolling is needed.
            grid.Columns[0].Width = 70;//序号
            grid.Columns[1].Width = 200;//名称
            grid.Columns[2].Width = 100;//数据编号(伺服电机当前值)
            grid.Columns[3].Width = 100;//运动卡缓冲值
            grid.Columns[4].Width = 100;//默认值
            grid.Columns[5].Width = 100;//最小值
            grid.Columns[6].Width = 100;//最大值
            grid.Columns[7].Width = 70;//单位
            grid.Columns[8].Width = 70;//数据类型
            grid.Columns[9].Width = 70;//存取
            grid.Columns[10].Width = 25;//电源相关
            grid.Columns[11].Width = 25;//是否掉电保存
            grid.Columns[12].Width = 25;//生效方式
            grid.Columns[13].Width = 600;//参数说明 
            
            //特殊行色彩
            SelectionBase selectionBaseRow = grid.Selection as SelectionBase;
            // The restyle and the row-focus handler are applied only when the grid's selection is
            // a SelectionBase. With any other selection type, entering a row updates neither the
            // detail panel nor the buttons.
            if (selectionBaseRow != null)
            {
                // The border is read out, changed and written back as a whole, the pattern a
                // value-type property needs. A width of 0 hides the frame around the selection.
                DevAge.Drawing.RectangleBorder rBorder = selectionBaseRow.Border;
                rBorder.SetWidth(0);
                selectionBaseRow.Border = rBorder;
                // Giving the focus back color the same value as the normal selection color keeps
                // the focused cell from standing out against the rest of the selected row.
                selectionBaseRow.FocusBackColor = selectionBaseRow.BackColor;
                // Entering any row, header or blank placeholder included, runs
                // Common_CustomGrid_Selection_FocusRowEntered. That handler refreshes the info
                // panel and buttons and records the active row.
                selectionBaseRow.FocusRowEntered += new SourceGrid.RowEventHandler(Common_CustomGrid_Selection_FocusRowEntered);
            }
            // Row 0 is the fixed header and stays in view when the data rows scroll vertically.
            grid.FixedRows = 1;
            grid.FixedColumns = 0;//不固定列,才能水平滚动
            // A single header view is shared by every header cell. It has a translucent gray
            // background (alpha 32 over gray) and a 10-point bold face in the form's own font
            // family.
            DevAge.Drawing.VisualElements.ColumnHeader headerVE = new DevAge.Drawing.VisualElements.ColumnHeader();
            headerVE.BackColor = Color.FromArgb(32, Color.Gray);
            SourceGrid.Cells.Views.ColumnHeader headerStyle = new SourceGrid.Cells.Views.ColumnHeader();
            headerStyle.Background = headerVE;
            headerStyle.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
            int columIdx = 0;
            string theString = "";
            int rowIdx = 0;
            // Inserting at index 0 before any data row makes the header row 0, the row FixedRows =
            // 1 pins. Turning off auto size keeps its height at the 26 set next.
            grid.Rows.Insert(rowIdx);//头
            grid.Rows[rowIdx].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            grid.Rows[rowIdx].Height = rowHeight + 2;            
            columIdx = 0;
            // Captions come from GetUiText keys so they follow the UI language. Columns 10 to 12
            // use the literal letters P, S and T instead, which fit their 25-pixel width.
            theString = GetUiText("ParamsForm_PnAddr");
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader(theString);
            grid[rowIdx, columIdx].View = headerStyle;
            columIdx = 1;
            theString = GetUiText("ParamsForm_ParamName");
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader(theString);
            grid[rowIdx, columIdx].View = headerStyle;
            columIdx = 2;
            theString = GetUiText("ParamsForm_NowValue");            
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader(theString);
            grid[rowIdx, columIdx].View = headerStyle;
            columIdx = 3;
            theString = GetUiText("ParamsForm_SetValue");
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader(theString);
            grid[rowIdx, columIdx].View = headerStyle;
            columIdx = 4;
            theString = GetUiText("ParamsForm_DefaultValue");
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader(theString);
            grid[rowIdx, columIdx].View = headerStyle;
            columIdx = 5;
            theString = GetUiText("ParamsForm_MinValue");
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader(theString);
            grid[rowIdx, columIdx].View = headerStyle;
            columIdx = 6;
            theString = GetUiText("ParamsForm_MaxValue");
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader(theString);
            grid[rowIdx, columIdx].View = headerStyle;
            columIdx = 7;
            theString = GetUiText("ParamsForm_Unit");
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader(theString);
            grid[rowIdx, columIdx].View = headerStyle;
            columIdx = 8;
            theString = GetUiText("ParamsForm_DataType");
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader(theString);
            grid[rowIdx, columIdx].View = headerStyle;
            columIdx = 9;
            theString = GetUiText("ParamsForm_Access");
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader(theString);
            grid[rowIdx, columIdx].View = headerStyle;
            columIdx = 10;
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader("P");
            grid[rowIdx, columIdx].View = headerStyle;
            columIdx = 11;
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader("S");
            grid[rowIdx, columIdx].View = headerStyle;
            columIdx = 12;
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader("T");
            grid[rowIdx, columIdx].View = headerStyle;
            columIdx = 13;
            theString = GetUiText("ParamsForm_Note");
            grid[rowIdx, columIdx] = new SourceGrid.Cells.ColumnHeader(theString);
            grid[rowIdx, columIdx].View = headerStyle;
            // One string text editor is shared by every editable cell. Editing starts on focus, on
            // any key, on F2 or on a double click.
            SourceGrid.Cells.Editors.TextBox valueEditor = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));
            valueEditor.EditableMode = EditableMode.Focus |
                                          EditableMode.AnyKey |
                                          EditableMode.F2Key |
                                          EditableMode.DoubleClick;
            // One repeater instance is attached to every set-value cell. Its CellValueChanged
            // event is routed to CustomSetValue_CellEventRepeater_CellEditEnded, so a single
            // handler serves all rows.
            GridCellEventRepeater cemCellEventRepeater = new GridCellEventRepeater();
            cemCellEventRepeater.CellValueChanged += CustomSetValue_CellEventRepeater_CellEditEnded;
            
            // Exactly 100 blank data rows follow the header. rowIdx is incremented before each
            // insert, so the data rows occupy indices 1 to 100 and RowsCount ends at 101.
            int rowCount = 100;//至少10行，不然效果不好          
            for (int i = 0; i < rowCount; i++)
            {
                rowIdx++;
                grid.Rows.Insert(rowIdx);
                grid.Rows[rowIdx].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                // A null Tag leaves the row unbound. The PnInfo-driven routines in this file skip
                // any row whose Tag is not a PnInfo, so these rows stay blank until a Tag is
                // assigned.
                grid.Rows[rowIdx].Tag = null;

                columIdx = 0;//序号
                // Columns 0 to 2 and 4 to 9 are plain read-only text cells that start with an
                // empty string.
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Cell();
                grid[rowIdx, columIdx].Value = "";

                columIdx = 1;//名称
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Cell();
                grid[rowIdx, columIdx].Value = "";

                columIdx = 2;//数据编号(伺服电机当前值)
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Cell();
                grid[rowIdx, columIdx].Value = "";

                columIdx = 3;//运动卡缓冲值
                // Column 3 is the only editable column. It gets the shared editor and the shared
                // repeater controller, and its cell Tag starts null.
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Cell();
                grid[rowIdx, columIdx].Tag = null;
                grid[rowIdx, columIdx].Editor = valueEditor;
                grid[rowIdx, columIdx].AddController(cemCellEventRepeater);
                grid[rowIdx, columIdx].Value = "";

                columIdx = 4;//默认值
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Cell();
                grid[rowIdx, columIdx].Value = "";

                columIdx = 5;//最小值
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Cell();
                grid[rowIdx, columIdx].Value = "";

                columIdx = 6;//最大值
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Cell();
                grid[rowIdx, columIdx].Value = "";

                columIdx = 7;//单位
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Cell();
                grid[rowIdx, columIdx].Value = "";

                columIdx = 8;//数据类型
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Cell();
                grid[rowIdx, columIdx].Value = "";

                columIdx = 9;//存取
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Cell();
                grid[rowIdx, columIdx].Value = "";

                columIdx = 10;//电源相关
                // Columns 10 to 12 are image cells, and with a null Value they start with no
                // picture.
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Image();
                grid[rowIdx, columIdx].Value = null;

                columIdx = 11;//是否掉电保存
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Image();
                grid[rowIdx, columIdx].Value = null;

                columIdx = 12;//生效方式
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Image();
                grid[rowIdx, columIdx].Value = null;

                columIdx = 13;//参数解释
                // The note column is a plain text cell. At 600 pixels it is the widest part of
                // each row.
                grid[rowIdx, columIdx] = new SourceGrid.Cells.Cell();
                grid[rowIdx, columIdx].Value = "";                
            }
        }

        /// <summary>
        /// Handles row entry in the custom grid. The CustomParamInfo is looked up and shown first,
        /// and the active-row fields are written last. So while ShowCustomParameterInfo and
        /// CustomParameterButtonsUpdate run, theActiveCustomParamRow and theActiveCustomParamInfo
        /// still describe the previously focused row.
        /// </summary>
        private void Common_CustomGrid_Selection_FocusRowEntered(object sender, SourceGrid.RowEventArgs e)
        {
            CustomParamInfo rowInfo = GetSelectedCustomParamInfo(e.Row);
            ShowCustomParameterInfo(rowInfo);
            CustomParameterButtonsUpdate(rowInfo);
            // These fields hold the entered row index and its info, which may be null, after the
            // handler returns.
            theActiveCustomParamRow = e.Row;
            theActiveCustomParamInfo = rowInfo;
        }
        /// <summary>
        /// Modify and delete are enabled only when a CustomParamInfo is selected. Delete-all
        /// depends only on theParamsData.CustomParamCount. For example, a count of 3 enables it
        /// even with no row selected, and 0 disables it even when a row is selected.
        /// </summary>
        private void CustomParameterButtonsUpdate(CustomParamInfo selectedParamInfo)
        {
            if (selectedParamInfo == null)
            {
                button_ModifyCustomParameter.Enabled = false;
                button_DeleteCustomParameter.Enabled = false;
            }
            else
            {
                button_ModifyCustomParameter.Enabled = true;
                button_DeleteCustomParameter.Enabled = true;
            }
            button_DeleteAllCustomParameters.Enabled = (theParamsData.CustomParamCount > 0) ? true : false;
        }
        /// <summary>
        /// 显示全部参数的参数编号,根据当前视角。
        /// </summary>
        private void Parameters_ShowPnAddr()
        {
            // Any null link in drive info, axis info, feature or editor config ends the call
            // before any grid is touched.
            if (theDrvInfo_Proj == null || theAxisInfo_Proj == null)
            {
                return;
            }
            // The feature is looked up per axis, so each axis of the drive can have its own group
            // configuration.
            DriveFeature feature = theDrvInfo_Proj.GetDriveFeature(theAxisInfo_Proj.AxisIndex);
            if (feature == null)
            {
                return;
            }
            ParameterEditorConfig cfg = feature.ParamEditorCfg;
            if (cfg == null)
            {
                return;
            }
            ParameterGroup paramGroup = null;
            // theGridItems is indexed by group position, so it needs a grid at every index below
            // GetParamGroupCount. Positions whose group comes back null are skipped, and their
            // grid is left unchanged.
            int groupCount = cfg.GetParamGroupCount();
            for (int iGroup = 0; iGroup < groupCount; iGroup++)
            {
                paramGroup = cfg.GetParamGroupByIndex(iGroup);
                if (paramGroup != null)
                {
                    ParametersGroup_ShowPnAddr(theGridItems[iGroup]);
                }
            }

            //Custom Group
            if (cfg.EnableCustomGroup)//支持自定义参数
            {
                // The custom grid's addresses are refreshed only when the config enables a custom
                // group.
                CustomParameters_ShowPnAddr();
            }
        }

        /// <summary>
        /// Writes "Pn" address text for every row whose Tag is a PnInfo. IsCanDrive and IsEcatDrive
        /// grids take it in column 2, and any other drive type in column 0, the first column of the
        /// common layout. Rows with a null or non-PnInfo Tag are left as they are.
        /// </summary>
        private void ParametersGroup_ShowPnAddr(SourceGrid.Grid grid)
        {
            PnInfo pnInfo = null;            

            int rowCount = grid.RowsCount;
            int rowIdx = 0;

            // The drive type only chooses the target column. The CAN and ECAT branches write the
            // same column 2.
            if (theDrvInfo_Proj.IsCanDrive())
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    // The text depends on pnAddrViewMode, so calling this again after changing the
                    // mode re-labels every bound row.
                    grid[rowIdx, 2].Value = PnAddrText(pnInfo.Address);
                }
            }
            else if (theDrvInfo_Proj.IsEcatDrive())
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    grid[rowIdx, 2].Value = PnAddrText(pnInfo.Address);
                }
            }
            else
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    // Column 0 holds the address in the common layout, matching the column 0
                    // header built in Common_LoadCustomParametersGridItem.
                    grid[rowIdx, 0].Value = PnAddrText(pnInfo.Address);
                }
            }
            // A single Invalidate after all rows are written repaints the grid once rather than
            // per cell.
            grid.Invalidate();
        }
        /// <summary>
        /// Formats an address with the "Pn" prefix. With axis info present and pnAddrViewMode 0, it
        /// subtracts the axis PnAddrBase: address 1005 with base 1000 gives "Pn5". Any other mode,
        /// or missing axis info, shows the raw address, "Pn1005".
        /// </summary>
        private string PnAddrText(ushort pnAddr)
        {
            if (theAxisInfo_Proj != null)
            {
                if (pnAddrViewMode == 0)
                {
                    return "Pn" + (pnAddr - theAxisInfo_Proj.PnAddrBase).ToString();
                }
                else//绝对编号
                {
                    return "Pn" + (pnAddr).ToString();
                }
            }
            else
            {
                return "Pn" + (pnAddr).ToString();
            }
        }
        /// <summary>
        /// 用当前设置值,显示全部参数界面
        /// </summary>
        private void Parameters_ShowNowValue(bool enableCompare)
        {
            // Same guard chain as the address pass. A missing drive, axis, feature or config means
            // no grid is refreshed and no comparison runs.
            if (theDrvInfo_Proj == null || theAxisInfo_Proj == null)
            {
                return;
            }
            DriveFeature feature = theDrvInfo_Proj.GetDriveFeature(theAxisInfo_Proj.AxisIndex);
            if (feature == null)
            {
                return;
            }
            ParameterEditorConfig cfg = feature.ParamEditorCfg;
            if (cfg == null)
            {
                return;
            }
            ParameterGroup paramGroup = null;
            int groupCount = cfg.GetParamGroupCount();
            for (int iGroup = 0; iGroup < groupCount; iGroup++)
            {
                paramGroup = cfg.GetParamGroupByIndex(iGroup);
                if (paramGroup != null)
                {
                    // Each group's grid gets only its now-value column rewritten. The set, default
                    // and limit columns keep their current text.
                    ParametersGroup_ShowNowValue(theGridItems[iGroup]);
                }
            }

            //Custom Group
            if (cfg.EnableCustomGroup)//支持自定义参数
            {
                CustomParameters_ShowNowValue();
            }

            // Comparison runs only after the values have been written. The group compare and the
            // custom compare both run whenever enableCompare is true, regardless of
            // EnableCustomGroup.
            if (enableCompare)
            {
                Parameters_CompareToShow();
                CustomParameters_CompareToShow();
            }
        }

        /// <summary>
        /// 用当前设置值,显示一个参数组的界面值
        /// </summary>
        private void ParametersGroup_ShowNowValue(SourceGrid.Grid grid)
        {
            // The now value goes to column 4 in IsCanDrive or IsEcatDrive grids and to column 2
            // otherwise. Rows without a PnInfo tag, or whose address has no ParamDataX in
            // theParamsData, are skipped, so their old text stays.
            if (theDrvInfo_Proj == null || theParamsData == null)
            {
                return;
            }
            ParamDataX paramData = null;
            PnInfo pnInfo = null;
            int rowCount = grid.RowsCount;
            int rowIdx;

            if (theDrvInfo_Proj.IsCanDrive())
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    // Parameter data is found by the PnInfo address, so the grid row and the data
                    // entry are linked only through that address.
                    paramData = theParamsData.GetParam(pnInfo.Address);
                    if (paramData == null)
                    {
                        continue;
                    }
                    // An invalid now value blanks the cell instead of leaving an older reading on
                    // screen.
                    if (paramData.NowValueIsValid)
                    {
                        // ParamValueString turns the raw buffer into text according to the
                        // parameter's DataType.
                        grid[rowIdx, 4].Value = ParamValueString(paramData.NowBuffer, pnInfo.DataType);
                    }
                    else
                    {
                        grid[rowIdx, 4].Value = "";
                    }
                }
            }
            else if (theDrvInfo_Proj.IsEcatDrive())
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    paramData = theParamsData.GetParam(pnInfo.Address);
                    if (paramData == null)
                    {
                        continue;
                    }
                    if (paramData.NowValueIsValid)
                    {
                        grid[rowIdx, 4].Value = ParamValueString(paramData.NowBuffer, pnInfo.DataType);
                    }
                    else
                    {
                        grid[rowIdx, 4].Value = "";
                    }
                }
            }
            else
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    paramData = theParamsData.GetParam(pnInfo.Address);
                    if (paramData == null)
                    {
                        continue;
                    }
                    if (paramData.NowValueIsValid)
                    {
                        grid[rowIdx, 2].Value = ParamValueString(paramData.NowBuffer, pnInfo.DataType);
                    }
                    else
                    {
                        grid[rowIdx, 2].Value = "";
                    }
                }
            }
            grid.Invalidate();
        }
        /// <summary>
        /// Rewrites the set-value column of every configured group and, when enabled, the custom
        /// group, then optionally compares.
        /// </summary>
        private void Parameters_ShowSetValue(bool enableCompare)
        {
            if (theDrvInfo_Proj == null || theAxisInfo_Proj == null)
            {
                return;
            }
            DriveFeature feature = theDrvInfo_Proj.GetDriveFeature(theAxisInfo_Proj.AxisIndex);
            if (feature == null)
            {
                return;
            }
            ParameterEditorConfig cfg = feature.ParamEditorCfg;
            if (cfg == null)
            {
                return;
            }
            ParameterGroup paramGroup = null;
            int groupCount = cfg.GetParamGroupCount();
            for (int iGroup = 0; iGroup < groupCount; iGroup++)
            {
                paramGroup = cfg.GetParamGroupByIndex(iGroup);
                if (paramGroup != null)
                {
                    ParametersGroup_ShowSetValue(theGridItems[iGroup]);
                }
            }

            //Custom Group
            if (cfg.EnableCustomGroup)//支持自定义参数
            {
                CustomParameters_ShowSetValue();
            }

            if (enableCompare)
            {
                Parameters_CompareToShow();
                CustomParameters_CompareToShow();
            }
        }

        private void ParametersGroup_ShowSetValue(SourceGrid.Grid grid)
        {
            // Besides missing drive info or data, a null grid also ends the call here. The set
            // value goes to column 5 in IsCanDrive or IsEcatDrive grids and to column 3 otherwise,
            // and is blanked when SetValueIsValid is false.
            if (theDrvInfo_Proj == null || theParamsData == null || grid == null)
            {
                return;
            }
            PnInfo pnInfo = null;
            ParamDataX paramData = null;
            int rowCount = grid.RowsCount;
            int rowIdx;

            if (theDrvInfo_Proj.IsCanDrive())
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    // Rows whose address has no ParamDataX keep their previous set-value text.
                    paramData = theParamsData.GetParam(pnInfo.Address);
                    if (paramData == null)
                    {
                        continue;
                    }
                    if (paramData.SetValueIsValid)
                    {
                        grid[rowIdx, 5].Value = ParamValueString(paramData.SetBuffer, pnInfo.DataType);
                    }
                    else
                    {
                        grid[rowIdx, 5].Value = "";
                    }
                }
            }
            else if (theDrvInfo_Proj.IsEcatDrive())
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    paramData = theParamsData.GetParam(pnInfo.Address);
                    if (paramData == null)
                    {
                        continue;
                    }
                    if (paramData.SetValueIsValid)
                    {
                        grid[rowIdx, 5].Value = ParamValueString(paramData.SetBuffer, pnInfo.DataType);
                    }
                    else
                    {
                        grid[rowIdx, 5].Value = "";
                    }
                }
            }
            else
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    paramData = theParamsData.GetParam(pnInfo.Address);
                    if (paramData == null)
                    {
                        continue;
                    }
                    if (paramData.SetValueIsValid)
                    {
                        // Column 3 is the editable set-value column of the common layout, so this
                        // overwrites whatever text is currently shown there.
                        grid[rowIdx, 3].Value = ParamValueString(paramData.SetBuffer, pnInfo.DataType);
                    }
                    else
                    {
                        grid[rowIdx, 3].Value = "";
                    }
                }
            }
            grid.Invalidate();
        }
        /// <summary>
        /// 设定下位机显示
        /// </summary>
        private void Parameters_ShowValue(bool enableCompare)
        {
            // Full refresh of every configured group: now and set values plus default, min and
            // max. The custom group follows when enabled, then the optional comparison.
            if (theDrvInfo_Proj == null || theAxisInfo_Proj == null)
            {
                return;
            }
            DriveFeature feature = theDrvInfo_Proj.GetDriveFeature(theAxisInfo_Proj.AxisIndex);
            if (feature == null)
            {
                return;
            }
            ParameterEditorConfig cfg = feature.ParamEditorCfg;
            if (cfg == null)
            {
                return;
            }
            ParameterGroup paramGroup = null;
            int groupCount = cfg.GetParamGroupCount();
            for (int iGroup = 0; iGroup < groupCount; iGroup++)
            {
                paramGroup = cfg.GetParamGroupByIndex(iGroup);
                if (paramGroup != null)
                {
                    ParametersGroup_ShowValue(theGridItems[iGroup]);
                }
            }

            //Custom Group
            if (cfg.EnableCustomGroup)//支持自定义参数
            {
                CustomParameters_ShowValue();
            }

            if (enableCompare)
            {
                Parameters_CompareToShow();
                CustomParameters_CompareToShow();
            }
        }

        /// <summary>
        /// 设定下位机显示参数组界面
        /// </summary>
        private void ParametersGroup_ShowValue(SourceGrid.Grid grid)
        {
            // IsCanDrive or IsEcatDrive grids use columns 4 to 8 for now, set, default, min and
            // max. Other grids use columns 2 to 6, the layout of the custom grid above. Now and
            // set values are blanked when invalid.
            if (theDrvInfo_Proj == null || theParamsData == null)
            {
                return;
            }
            PnInfo pnInfo = null;
            ParamDataX paramData = null;
            int rowCount = grid.RowsCount;
            int rowIdx = 0;
            if (theDrvInfo_Proj.IsCanDrive())
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    paramData = theParamsData.GetParam(pnInfo.Address);
                    if (paramData == null)
                    {
                        continue;
                    }
                    if (paramData.NowValueIsValid)
                    {
                        grid[rowIdx, 4].Value = ParamValueString(paramData.NowBuffer, pnInfo.DataType);
                    }
                    else
                    {
                        grid[rowIdx, 4].Value = "";
                    }
                    if (paramData.SetValueIsValid)
                    {
                        grid[rowIdx, 5].Value = ParamValueString(paramData.SetBuffer, pnInfo.DataType);
                    }
                    else
                    {
                        grid[rowIdx, 5].Value = "";
                    }
                    // Default, min and max come from PnInfo and are written even when neither live
                    // value is valid. They are written only for rows that have a ParamDataX, since
                    // rows without one were skipped above.
                    grid[rowIdx, 6].Value = ParamValueString(pnInfo.DefaultValue, pnInfo.DataType);
                    grid[rowIdx, 7].Value = ParamValueString(pnInfo.MinValue, pnInfo.DataType);
                    grid[rowIdx, 8].Value = ParamValueString(pnInfo.MaxValue, pnInfo.DataType);
                }
            }
            else if (theDrvInfo_Proj.IsEcatDrive())
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    paramData = theParamsData.GetParam(pnInfo.Address);
                    if (paramData == null)
                    {
                        continue;
                    }
                    if (paramData.NowValueIsValid)
                    {
                        grid[rowIdx, 4].Value = ParamValueString(paramData.NowBuffer, pnInfo.DataType);
                    }
                    else
                    {
                        grid[rowIdx, 4].Value = "";
                    }
                    if (paramData.SetValueIsValid)
                    {
                        grid[rowIdx, 5].Value = ParamValueString(paramData.SetBuffer, pnInfo.DataType);
                    }
                    else
                    {
                        grid[rowIdx, 5].Value = "";
                    }
                    grid[rowIdx, 6].Value = ParamValueString(pnInfo.DefaultValue, pnInfo.DataType);
                    grid[rowIdx, 7].Value = ParamValueString(pnInfo.MinValue, pnInfo.DataType);
                    grid[rowIdx, 8].Value = ParamValueString(pnInfo.MaxValue, pnInfo.DataType);
                }
            }
            else
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    paramData = theParamsData.GetParam(pnInfo.Address);
                    if (paramData == null)
                    {
                        continue;
                    }
                    if (paramData.NowValueIsValid)
                    {
                        grid[rowIdx, 2].Value = ParamValueString(paramData.NowBuffer, pnInfo.DataType);
                    }
                    else
                    {
                        grid[rowIdx, 2].Value = "";
                    }
                    if (paramData.SetValueIsValid)
                    {
                        grid[rowIdx, 3].Value = ParamValueString(paramData.SetBuffer, pnInfo.DataType);
                    }
                    else
                    {
                        grid[rowIdx, 3].Value = "";
                    }
                    // In the common layout the limits land in columns 4, 5 and 6, right after the
                    // now and set columns.
                    grid[rowIdx, 4].Value = ParamValueString(pnInfo.DefaultValue, pnInfo.DataType);
                    grid[rowIdx, 5].Value = ParamValueString(pnInfo.MinValue, pnInfo.DataType);
                    grid[rowIdx, 6].Value = ParamValueString(pnInfo.MaxValue, pnInfo.DataType);
                }
            }
            grid.Invalidate();
        }

        /// <summary>
        /// 设定参数比较的结果的显示
        /// </summary>
        private void Parameters_ShowCompareResult()
        {
            // Only paints rows from the CompareResult already stored in each ParamDataX. It
            // performs no comparison itself, so the results must be computed before this call.
            if (theDrvInfo_Proj == null || theAxisInfo_Proj == null)
            {
                return;
            }
            DriveFeature feature = theDrvInfo_Proj.GetDriveFeature(theAxisInfo_Proj.AxisIndex);
            if (feature == null)
            {
                return;
            }
            ParameterEditorConfig cfg = feature.ParamEditorCfg;
            if (cfg == null)
            {
                return;
            }
            int groupCount = cfg.GetParamGroupCount();
            ParameterGroup paramGroup = null;
            for (int iGroup = 0; iGroup < groupCount; iGroup++)
            {
                paramGroup = cfg.GetParamGroupByIndex(iGroup);
                if (paramGroup != null)
                {
                    // Every group grid is repainted, and a null group leaves its grid with its
                    // previous coloring.
                    ParametersGroup_ShowCompareResult(theGridItems[iGroup]);
                }
            }

            //Custom Group
            if (cfg.EnableCustomGroup)//支持自定义参数
            {
                CustomParameters_ShowCompareResult();
            }
        }
        private void ParametersGroup_ShowCompareResult(SourceGrid.Grid grid)
        {
            // Two views are made per call and shared by every row of this grid. Rows whose
            // CompareResult is above zero get the cyan view, and all others get a default view, so
            // a row that no longer differs loses its earlier highlight.
            if (theDrvInfo_Proj == null || theParamsData == null)
            {
                return;
            }
            SourceGrid.Cells.Views.Cell cellViewCommonRow = new SourceGrid.Cells.Views.Cell();
            SourceGrid.Cells.Views.Cell cellViewCmpRow = new SourceGrid.Cells.Views.Cell();
            cellViewCmpRow.BackColor = Color.Cyan;

            PnInfo pnInfo = null;
            ParamDataX paramData = null;
            int rowCount = grid.RowsCount;
            int rowIdx = 0;
            // IsCanDrive and IsEcatDrive rows are colored across 16 columns, while rows of other
            // drive types are colored across the 14 of the common layout.
            if (theDrvInfo_Proj.IsCanDrive())
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    paramData = theParamsData.GetParam(pnInfo.Address);
                    if (paramData == null)
                    {
                        continue;
                    }
                    // Only a positive CompareResult highlights the row. Zero and negative values
                    // both count as matching.
                    if (paramData.CompareResult > 0)
                    {
                        CANopen_Ecat_ParameterRow_ShowCompareResult(grid, rowIdx, cellViewCmpRow);
                    }
                    else
                    {
                        CANopen_Ecat_ParameterRow_ShowCompareResult(grid, rowIdx, cellViewCommonRow);
                    }
                    
                }
            }
            else if (theDrvInfo_Proj.IsEcatDrive())
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    paramData = theParamsData.GetParam(pnInfo.Address);
                    if (paramData == null)
                    {
                        continue;
                    }
                    if (paramData.CompareResult > 0)
                    {
                        CANopen_Ecat_ParameterRow_ShowCompareResult(grid, rowIdx, cellViewCmpRow);
                    }
                    else
                    {
                        CANopen_Ecat_ParameterRow_ShowCompareResult(grid, rowIdx, cellViewCommonRow);
                    }

                }
            }
            else
            {
                for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                {
                    if (grid.Rows[rowIdx].Tag == null)
                    {
                        continue;
                    }
                    pnInfo = grid.Rows[rowIdx].Tag as PnInfo;
                    if (pnInfo == null)
                    {
                        continue;
                    }
                    paramData = theParamsData.GetParam(pnInfo.Address);
                    if (paramData == null)
                    {
                        continue;
                    }
                    if (paramData.CompareResult > 0)
                    {
                        Common_ParameterRow_ShowCompareResult(grid, rowIdx, cellViewCmpRow);
                    }
                    else
                    {
                        Common_ParameterRow_ShowCompareResult(grid, rowIdx, cellViewCommonRow);
                    }

                }
            }
            grid.Invalidate();
        }
        /// <summary>
        /// Assigns the view to columns 0 to 15 of one row, so the grid must have at least 16
        /// columns. Assigning replaces each cell's view, including any style set on it before.
        /// </summary>
        private void CANopen_Ecat_ParameterRow_ShowCompareResult(SourceGrid.Grid grid, int rowIdx, SourceGrid.Cells.Views.Cell cellView)
        {
            for (int i = 0; i < 16; i++)
            {
                grid[rowIdx, i].View = cellView;
            }
        }
        /// <summary>
        /// Assigns the view to columns 0 to 13, the 14 columns set up by
        /// Common_LoadCustomParametersGridItem. Each cell's previous view, including any per-cell
        /// style, is replaced.
        /// </summary>
        private void Common_ParameterRow_ShowCompareResult(SourceGrid.Grid grid, int rowIdx, SourceGrid.Cells.Views.Cell cellView)
        {
            for (int i = 0; i < 14; i++)
            {
                grid[rowIdx, i].View = cellView;
            }
        }
    }
}
