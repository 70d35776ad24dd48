/*
 * Compares each servo parameter's current value, set value and default value byte by byte, stores
 * the outcome as a bit mask in the parameter's CompareResult, and paints parameter grids from that
 * data. The custom parameter grid sits at slot 7 of theGridItems and is filled by
 * CustomParameters_ShowValue. That method stores each row's CustomParamInfo in the row Tag and in
 * the set-value cell Tag. The address, current-value, set-value and compare-result refreshers find
 * their rows only through those tags, so a full fill must come first, and results must be computed
 * before they are shown. The CANopen and EtherCAT layouts start with index and subindex columns,
 * so their columns run two higher than the other layout's. The two cell-edit handlers pass an
 * edited set-value cell, its parameter data and its info to UpdateParamSetValue and then to
 * UpdateParamValue_CompareToShow for that row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.Data;
using ServoLib.DataX;
using ServoLib.UI.Grid;

namespace ServoLib.UI
{
    public partial class ParametersForm : Form
    {
        #region 通用参数(CANopenDrive、ECatDrive、GPMDrive)
        /// <summary>
        /// Rebuilds CompareResult for every common parameter and, when the axis's drive feature
        /// enables the custom group, for every custom parameter, then shows the results. It does
        /// nothing if the project drive, axis or parameter data is missing. It also returns early,
        /// with no display update and earlier CompareResult values left as they were, if the drive
        /// feature or the Pn info manager is null.
        /// </summary>
        private void Parameters_CompareToShow()
        {
            if (theDrvInfo_Proj != null && theAxisInfo_Proj != null
                && theParamsData != null)
            {

                // The drive feature is looked up per axis, so the custom-group switch checked
                // below can differ between axes of the same drive.
                DriveFeature driveCfg = theDrvInfo_Proj.GetDriveFeature(theAxisInfo_Proj.AxisIndex);
                if (driveCfg == null)
                    return;

                PnInfoManager pnInfoManager = theDrvInfo_Proj.PnInfoMgr;
                if (pnInfoManager == null)
                    return;

                ushort index = 0;
                PnInfo pnInfo = null;
                ParamDataX paraData = null;
                // Only the first ParamCount entries of the address list are visited, so the list
                // must hold at least that many addresses; a shorter list would throw
                // IndexOutOfRangeException inside the loop.
                ushort[] pnAddrItems = theParamsData.GetPnAddrItems();
                int paramCount = theParamsData.ParamCount;
                //首先执行公共参数的比较
                for (int i = 0; i < paramCount; i++)
                {
                    index = pnAddrItems[i];
                    pnInfo = pnInfoManager.GetPnInfo(index);
                    paraData = theParamsData.GetParam(index);
                    // An address with no Pn info in the manager or no data in the parameter set is
                    // skipped, so its CompareResult keeps its previous value rather than being
                    // reset to 0.
                    if (pnInfo != null && paraData != null)
                    {
                        this.CompareParameterValue(pnInfo, paraData);
                    }
                }

                #region 比较自定义参数
                // Custom parameters are compared only when the axis's editor config enables the
                // custom group; otherwise their old CompareResult values remain.
                if (driveCfg.ParamEditorCfg.EnableCustomGroup)
                {
                    CustomParamInfo customParamInfo = null;
                    // The sorted custom address list replaces the common one, and the same length
                    // rule now applies against CustomParamCount.
                    pnAddrItems = theParamsData.GetSortedCustomPnAddrItems();
                    paramCount = theParamsData.CustomParamCount;
                    for (int i = 0; i < paramCount; i++)
                    {
                        index = pnAddrItems[i];
                        customParamInfo = theParamsData.GetCustomParamInfo(index);
                        paraData = theParamsData.GetCustomParam(index);
                        if (customParamInfo != null && paraData != null)
                        {
                            // A CustomParamInfo is accepted where a PnInfo is expected, so custom
                            // entries get the same bit-mask comparison, against the custom entry's
                            // own DefaultValue.
                            this.CompareParameterValue(customParamInfo, paraData);
                        }
                    }
                }
                #endregion

                // Called after both loops, once every reachable CompareResult has been rebuilt.
                Parameters_ShowCompareResult();
            }
        }
        /// <summary>
        /// 私有函数：比较，并产生结果
        /// </summary>
        /// <param name="pnInfo"></param>
        /// <param name="paramData"></param>
        private void CompareParameterValue(PnInfo pnInfo, ParamDataX paramData)
        {
            // Builds the mask from zero: 1 when the current value differs from the default, 2 when
            // a valid set value differs from the default, 4 when a valid set value differs from
            // the current value. Example: default 100, current 100, set 150 gives 2+4 = 6; default
            // 100, current 150, set 150 gives 1+2 = 3. A result of 0 means every pair that was
            // compared matched.
            paramData.CompareResult = 0;
            // Only the first ByteSize bytes of each buffer take part, so both buffers must be at
            // least that long; bytes beyond ByteSize never change the result.
            if (this.CompareParameterValue(paramData.NowBuffer, pnInfo.DefaultValue, (int)paramData.ByteSize)) // 当前值与初始值
            {
                paramData.CompareResult += 1;
            }

            // Without a valid set value the set buffer is ignored entirely, so bits 2 and 4 stay
            // clear even if stale bytes sit in SetBuffer.
            if (paramData.SetValueIsValid)// 设定值是否有效
            {
                if (this.CompareParameterValue(paramData.SetBuffer, pnInfo.DefaultValue, (int)paramData.ByteSize)) // 设定值与初始值
                {
                    paramData.CompareResult += 2;
                }
                // This pair uses the parameter's own two buffers and does not involve the default.
                if (this.CompareParameterValue(paramData.SetBuffer, paramData.NowBuffer, (int)paramData.ByteSize)) // 设定值与当前值
                {
                    paramData.CompareResult += 4;
                }
            }
        }
        /// <summary>
        /// 私有函数：比较两个值
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <param name="byteSize"></param>
        /// <returns></returns>
        private bool CompareParameterValue(byte[] left, byte[] right, int byteSize)
        {
            // Returns true when the buffers differ, not when they match; the loop stops at the
            // first unequal byte. Example with byteSize 2: {0x10,0x00} against {0x10,0x01} differs
            // at index 1 and returns true, while with byteSize 1 the same pair returns false. A
            // byteSize of 0 returns false without reading either array, and a byteSize longer than
            // either array throws IndexOutOfRangeException.
            bool IsResult = false;
            for (int i = 0; i < byteSize; i++)
            {
                if (left[i] != right[i])
                {
                    IsResult = true;
                    break;
                }
            }
            return IsResult;
        }
        #endregion
        #region 自定义参数(CANopenDrive、ECatDrive、GPMDrive)
        /// <summary>
        /// Refreshes the address column of the custom grid held at slot 7 of theGridItems.
        /// </summary>
        private void CustomParameters_ShowPnAddr()
        {
            CustomParameters_ShowPnAddr(this.theGridItems[7]);
        }
        /// <summary>
        /// Rewrites only the address text of rows already tagged by CustomParameters_ShowValue. Row
        /// 0 is skipped as the header, and rows whose Tag is not a CustomParamInfo are left as they
        /// are. CANopen and EtherCAT layouts keep the address in column 2, after index and
        /// subindex, and the other layout keeps it in column 0.
        /// </summary>
        private void CustomParameters_ShowPnAddr(SourceGrid.Grid grid)
        {
            if (theDrvInfo_Proj != null && theParamsData != null && grid != null)
            {
                CustomParamInfo pramInfo = null;
                int beginIndex = 1;
                int count = grid.RowsCount;
                // The CANopen and EtherCAT branches do identical work; the drive type only decides
                // which column receives the text.
                if (theDrvInfo_Proj.IsCanDrive())
                {
                    while (beginIndex < count)
                    {
                        if (grid.Rows[beginIndex].Tag != null)
                        {
                            pramInfo = grid.Rows[beginIndex].Tag as CustomParamInfo;
                            if (pramInfo != null)
                            {
                                grid[beginIndex, 2].Value = PnAddrText(pramInfo.Address);
                            }
                        }
                        beginIndex++;
                    }
                }
                else if (theDrvInfo_Proj.IsEcatDrive())
                {
                    while (beginIndex < count)
                    {
                        if (grid.Rows[beginIndex].Tag != null)
                        {
                            pramInfo = grid.Rows[beginIndex].Tag as CustomParamInfo;
                            if (pramInfo != null)
                            {
                                grid[beginIndex, 2].Value = PnAddrText(pramInfo.Address);
                            }
                        }
                        beginIndex++;
                    }
                }
                else
                {
                    while (beginIndex < count)
                    {
                        if (grid.Rows[beginIndex].Tag != null)
                        {
                            pramInfo = grid.Rows[beginIndex].Tag as CustomParamInfo;
                            if (pramInfo != null)
                            {
                                // In the non-CAN, non-EtherCAT layout the Pn number is the first
                                // column.
                                grid[beginIndex, 0].Value = PnAddrText(pramInfo.Address);
                            }
                        }
                        beginIndex++;
                    }
                }
                // One repaint after all rows are updated, so the new text appears at once.
                grid.Invalidate();
            }
        }

        /// <summary>
        /// Fills the custom grid held at slot 7 of theGridItems.
        /// </summary>
        private void CustomParameters_ShowValue()
        {
            CustomParameters_ShowValue(this.theGridItems[7]);
        }
        /// <summary>
        /// 显示自定义参数信息表的数据
        /// </summary>
        /// <param name="grid"></param>
        private void CustomParameters_ShowValue(SourceGrid.Grid grid)
        {
            // Fills rows from 1 upward with the sorted custom parameter list, one parameter per
            // row in list order, and clears stale rows after the last one. Row 0 is treated as a
            // header and is never written.
            if (theDrvInfo_Proj != null && theParamsData != null && grid != null)
            {
                //显示参数
                int upperCount = theParamsData.CustomParamCount;
                // Clamps the shown count to the rows available below the header. Example: 60
                // custom parameters and 51 grid rows give upperCount 50, so only the first 50
                // sorted parameters appear. With 10 parameters and 51 rows, upperCount stays 10
                // and rows 11 to 50 are checked for clearing.
                if (upperCount + 1 > grid.RowsCount)
                {
                    upperCount = grid.RowsCount - 1;
                }

                // The drive type picks the column layout: CANopen and EtherCAT rows use 16 columns
                // starting with object index and subindex, and the other layout uses 14 columns
                // starting with the Pn number.
                if (theDrvInfo_Proj.IsCanDrive())
                {
                    #region CANopen驱动器的参数显示在同一页面
                    // Clears leftover rows after the new last parameter, for instance after the
                    // custom list shrank. Only rows still carrying a Tag are touched, so rows
                    // cleared earlier are skipped. Removing the row Tag also hides the row from
                    // the refresh and compare-result methods, which look rows up by Tag.
                    int endIndex = grid.RowsCount;
                    for (int i = upperCount + 1; i < endIndex; i++)
                    {
                        if (grid.Rows[i].Tag != null)
                        {
                            grid.Rows[i].Tag = null;
                            grid[i, 0].Value = "";//索引
                            grid[i, 1].Value = "";//子索引
                            grid[i, 2].Value = "";//编号
                            grid[i, 3].Value = "";//名称
                            grid[i, 4].Value = "";//数值
                            grid[i, 5].Value = "";//设定值
                            // The set-value cell Tag is what the custom edit handler reads to find
                            // a parameter, so it is cleared with the row and an edit on an emptied
                            // row finds nothing.
                            grid[i, 5].Tag = null;
                            grid[i, 6].Value = "";//初始值
                            grid[i, 7].Value = "";//下限值
                            grid[i, 8].Value = "";//上限值
                            grid[i, 9].Value = "";//单位
                            grid[i, 10].Value = "";//数值型式
                            grid[i, 11].Value = "";//参数类
                            // The P, S and T columns hold an image or null rather than text, so
                            // they are reset with null.
                            grid[i, 12].Value = null;//参数类（P）
                            grid[i, 13].Value = null;//参数类（S）
                            grid[i, 14].Value = null;//参数类（T）
                            grid[i, 15].Value = "";//备注
                        }
                    }

                    CustomParamInfo customParamInfo = null;
                    ParamDataX paramData = null;
                    // Row i shows the address at position i-1 of the sorted list. pnCount advances
                    // even when a lookup fails, so later rows stay aligned with their addresses
                    // and the failed row keeps whatever it held before.
                    ushort[] pnAddrItems = theParamsData.GetSortedCustomPnAddrItems();
                    ushort index = 0;
                    int pnCount = 0;
                    int columnIndex = 0;
                    for (int i = 1; i <= upperCount; i++)
                    {
                        index = pnAddrItems[pnCount];
                        customParamInfo = theParamsData.GetCustomParamInfo(index);
                        paramData = theParamsData.GetCustomParam(index);
                        // A row is written only when both the custom info and its data exist for
                        // the address.
                        if (paramData != null && customParamInfo != null)
                        {
                            // The row Tag is what ShowPnAddr, ShowNowValue, ShowSetValue and
                            // ShowCompareResult use to find this row's parameter again.
                            grid.Rows[i].Tag = customParamInfo;

                            columnIndex = 0;
                            // The same 16-bit address is rendered three ways by ParamHelper:
                            // object index, subindex and Pn number.
                            grid[i, columnIndex].Value = ParamHelper.CoEObjIndexString(index);
                            columnIndex = 1;
                            grid[i, columnIndex].Value = ParamHelper.CoEObjSubIndexString(index);
                            columnIndex = 2;
                            grid[i, columnIndex].Value = ParamHelper.PnNameText(index);
                            columnIndex = 3;
                            grid[i, columnIndex].Value = customParamInfo.NameText;
                            columnIndex = 4;
                            // Value cells go through ParamValueString, so their text follows the
                            // decimal or hexadecimal radio button at the moment of filling and
                            // needs a refill when the base changes.
                            grid[i, columnIndex].Value = this.ParamValueString(paramData.NowBuffer, customParamInfo.DataType);
                            columnIndex = 5;
                            // Tagging the set-value cell lets
                            // CustomSetValue_CellEventRepeater_CellEditEnded map an edit in this
                            // cell back to its parameter.
                            grid[i, columnIndex].Tag = customParamInfo;
                            // An invalid set value shows as an empty cell instead of being
                            // formatted from SetBuffer.
                            if (paramData.SetValueIsValid)
                            {
                                grid[i, columnIndex].Value = this.ParamValueString(paramData.SetBuffer, customParamInfo.DataType);
                            }
                            else
                            {
                                grid[i, columnIndex].Value = "";
                            }
                            columnIndex = 6;
                            grid[i, columnIndex].Value = this.ParamValueString(customParamInfo.DefaultValue, customParamInfo.DataType);
                            columnIndex = 7;
                            grid[i, columnIndex].Value = this.ParamValueString(customParamInfo.MinValue, customParamInfo.DataType);
                            columnIndex = 8;
                            grid[i, columnIndex].Value = this.ParamValueString(customParamInfo.MaxValue, customParamInfo.DataType);
                            columnIndex = 9;
                            grid[i, columnIndex].Value = customParamInfo.UnitText;
                            columnIndex = 10;
                            grid[i, columnIndex].Value = ParamHelper.ParamDataTypeString(customParamInfo.DataType);
                            columnIndex = 11;
                            grid[i, columnIndex].Value = ParamHelper.ParamAttributeString(customParamInfo.EffectiveTime);
                            columnIndex = 12;
                            // The P, S and T flags show a check image when set and nothing
                            // otherwise.
                            grid[i, columnIndex].Value = customParamInfo.P ? Resource.CheckOK_16x16 : null;
                            columnIndex = 13;
                            grid[i, columnIndex].Value = customParamInfo.S ? Resource.CheckOK_16x16 : null;
                            columnIndex = 14;
                            grid[i, columnIndex].Value = customParamInfo.T ? Resource.CheckOK_16x16 : null;
                            columnIndex = 15;
                            grid[i, columnIndex].Value = ParamHelper.PnNoteText(customParamInfo.NoteText);
                        }
                        pnCount++;
                    }
                    #endregion
                }
                else if (theDrvInfo_Proj.IsEcatDrive())
                {
                    #region ECat驱动器的参数显示在同一页面
                    // Same clearing and filling as the CANopen branch, column for column.
                    int endIndex = grid.RowsCount;
                    for (int i = upperCount + 1; i < endIndex; i++)
                    {
                        if (grid.Rows[i].Tag != null)
                        {
                            grid.Rows[i].Tag = null;
                            grid[i, 0].Value = "";//索引
                            grid[i, 1].Value = "";//子索引
                            grid[i, 2].Value = "";//编号
                            grid[i, 3].Value = "";//名称
                            grid[i, 4].Value = "";//数值
                            grid[i, 5].Value = "";//设定值
                            grid[i, 5].Tag = null;
                            grid[i, 6].Value = "";//初始值
                            grid[i, 7].Value = "";//下限值
                            grid[i, 8].Value = "";//上限值
                            grid[i, 9].Value = "";//单位
                            grid[i, 10].Value = "";//数值型式
                            grid[i, 11].Value = "";//参数类
                            grid[i, 12].Value = null;//参数类（P）
                            grid[i, 13].Value = null;//参数类（S）
                            grid[i, 14].Value = null;//参数类（T）
                            grid[i, 15].Value = "";//备注
                        }
                    }

                    CustomParamInfo customParamInfo = null;
                    ParamDataX paramData = null;
                    ushort[] pnAddrItems = theParamsData.GetSortedCustomPnAddrItems();
                    ushort index = 0;
                    int pnCount = 0;
                    int columnIndex = 0;
                    // Fills rows 1 to upperCount in sorted-address order, exactly as the CANopen
                    // branch does.
                    for (int i = 1; i <= upperCount; i++)
                    {
                        index = pnAddrItems[pnCount];
                        customParamInfo = theParamsData.GetCustomParamInfo(index);
                        paramData = theParamsData.GetCustomParam(index);
                        if (paramData != null && customParamInfo != null)
                        {
                            grid.Rows[i].Tag = customParamInfo;

                            columnIndex = 0;
                            grid[i, columnIndex].Value = ParamHelper.CoEObjIndexString(index);
                            columnIndex = 1;
                            grid[i, columnIndex].Value = ParamHelper.CoEObjSubIndexString(index);
                            columnIndex = 2;
                            grid[i, columnIndex].Value = ParamHelper.PnNameText(index);
                            columnIndex = 3;
                            grid[i, columnIndex].Value = customParamInfo.NameText;
                            columnIndex = 4;
                            grid[i, columnIndex].Value = this.ParamValueString(paramData.NowBuffer, customParamInfo.DataType);
                            columnIndex = 5;
                            grid[i, columnIndex].Tag = customParamInfo;
                            if (paramData.SetValueIsValid)
                            {
                                grid[i, columnIndex].Value = this.ParamValueString(paramData.SetBuffer, customParamInfo.DataType);
                            }
                            else
                            {
                                grid[i, columnIndex].Value = "";
                            }
                            columnIndex = 6;
                            grid[i, columnIndex].Value = this.ParamValueString(customParamInfo.DefaultValue, customParamInfo.DataType);
                            columnIndex = 7;
                            grid[i, columnIndex].Value = this.ParamValueString(customParamInfo.MinValue, customParamInfo.DataType);
                            columnIndex = 8;
                            grid[i, columnIndex].Value = this.ParamValueString(customParamInfo.MaxValue, customParamInfo.DataType);
                            columnIndex = 9;
                            grid[i, columnIndex].Value = customParamInfo.UnitText;
                            columnIndex = 10;
                            grid[i, columnIndex].Value = ParamHelper.ParamDataTypeString(customParamInfo.DataType);
                            columnIndex = 11;
                            grid[i, columnIndex].Value = ParamHelper.ParamAttributeString(customParamInfo.EffectiveTime);
                            columnIndex = 12;
                            grid[i, columnIndex].Value = customParamInfo.P ? Resource.CheckOK_16x16 : null;
                            columnIndex = 13;
                            grid[i, columnIndex].Value = customParamInfo.S ? Resource.CheckOK_16x16 : null;
                            columnIndex = 14;
                            grid[i, columnIndex].Value = customParamInfo.T ? Resource.CheckOK_16x16 : null;
                            columnIndex = 15;
                            grid[i, columnIndex].Value = ParamHelper.PnNoteText(customParamInfo.NoteText);
                        }
                        pnCount++;
                    }
                    #endregion
                }
                else
                {
                    #region GPM驱动器的参数显示在不同页面
                    #region 清除表格
                    // This layout has no index and subindex columns, so each field sits two
                    // columns lower than in the CANopen and EtherCAT layouts.
                    int endIndex = grid.RowsCount;
                    for (int i = upperCount + 1; i < endIndex; i++)
                    {
                        if (grid.Rows[i].Tag != null)
                        {
                            grid.Rows[i].Tag = null;
                            grid[i, 1].Value = "";//编号
                            grid[i, 2].Value = "";//数值
                            grid[i, 3].Value = "";//设定值
                            // Column 3 is the set-value cell here, and its Tag is cleared for the
                            // same reason as in the other layouts.
                            grid[i, 3].Tag = null;
                            grid[i, 4].Value = "";//初始值
                            grid[i, 5].Value = "";//下限值
                            grid[i, 6].Value = "";//上限值
                            grid[i, 7].Value = "";//单位
                            grid[i, 8].Value = "";//数值型式
                            grid[i, 9].Value = "";//参数类
                            grid[i, 10].Value = null;//参数类（P）
                            grid[i, 11].Value = null;//参数类（S）
                            grid[i, 12].Value = null;//参数类（T）
                            grid[i, 13].Value = "";//备注
                        }
                    }
                    #endregion

                    CustomParamInfo customParamInfo = null;
                    ParamDataX paramData = null;
                    // Same sorted list and same row-to-address alignment as the other branches.
                    ushort[] pnAddrItems = theParamsData.GetSortedCustomPnAddrItems();
                    ushort index = 0;
                    int pnCount = 0;
                    int columnIndex = 0;
                    for (int i = 1; i <= upperCount; i++)
                    {
                        index = pnAddrItems[pnCount];
                        customParamInfo = theParamsData.GetCustomParamInfo(index);
                        paramData = theParamsData.GetCustomParam(index);
                        if (paramData != null && customParamInfo != null)
                        {
                            grid.Rows[i].Tag = customParamInfo;

                            columnIndex = 0;
                            // Column 0 holds the Pn number here, where the other layouts put the
                            // object index.
                            grid[i, columnIndex].Value = ParamHelper.PnNameText(index);
                            columnIndex = 1;
                            grid[i, columnIndex].Value = customParamInfo.NameText;
                            columnIndex = 2;
                            grid[i, columnIndex].Value = this.ParamValueString(paramData.NowBuffer, customParamInfo.DataType);
                            columnIndex = 3;
                            // Column 3 holds the set value in this layout, so its Tag carries the
                            // CustomParamInfo for the edit handler.
                            grid[i, columnIndex].Tag = customParamInfo;
                            if (paramData.SetValueIsValid)
                            {
                                grid[i, columnIndex].Value = this.ParamValueString(paramData.SetBuffer, customParamInfo.DataType);
                            }
                            else
                            {
                                grid[i, columnIndex].Value = "";
                            }
                            columnIndex = 4;
                            grid[i, columnIndex].Value = this.ParamValueString(customParamInfo.DefaultValue, customParamInfo.DataType);
                            columnIndex = 5;
                            grid[i, columnIndex].Value = this.ParamValueString(customParamInfo.MinValue, customParamInfo.DataType);
                            columnIndex = 6;
                            grid[i, columnIndex].Value = this.ParamValueString(customParamInfo.MaxValue, customParamInfo.DataType);
                            columnIndex = 7;
                            grid[i, columnIndex].Value = customParamInfo.UnitText;
                            columnIndex = 8;
                            grid[i, columnIndex].Value = ParamHelper.ParamDataTypeString(customParamInfo.DataType);
                            columnIndex = 9;
                            grid[i, columnIndex].Value = ParamHelper.ParamAttributeString(customParamInfo.EffectiveTime);
                            columnIndex = 10;
                            grid[i, columnIndex].Value = customParamInfo.P ? Resource.CheckOK_16x16 : null;
                            columnIndex = 11;
                            grid[i, columnIndex].Value = customParamInfo.S ? Resource.CheckOK_16x16 : null;
                            columnIndex = 12;
                            grid[i, columnIndex].Value = customParamInfo.T ? Resource.CheckOK_16x16 : null;
                            columnIndex = 13;
                            grid[i, columnIndex].Value = ParamHelper.PnNoteText(customParamInfo.NoteText);
                        }
                        pnCount++;
                    }
                    #endregion
                }
                // One repaint after every row has been written.
                grid.Invalidate();
            }
        }
        /// <summary>
        /// 显示当前值
        /// </summary>
        private void CustomParameters_ShowNowValue()
        {
            // Refreshes only the current-value column of the custom grid at slot 7.
            CustomParameters_ShowNowValue(this.theGridItems[7]);
        }
        /// <summary>
        /// 显示当前值
        /// </summary>
        private void CustomParameters_ShowNowValue(SourceGrid.Grid grid)
        {
            // Updates just the current-value text of tagged rows and leaves names, limits and set
            // values alone, which is less work than a full CustomParameters_ShowValue. Rows whose
            // data lookup now returns null keep their old text. The current value is column 4 in
            // the CANopen and EtherCAT layouts and column 2 in the other layout.
            if (theDrvInfo_Proj != null && theParamsData != null && grid != null)
            {
                //显示当前值
                CustomParamInfo pramInfo = null;
                ParamDataX paramData = null;
                int beginIndex = 1;
                int count = grid.RowsCount;
                // Only the target column differs between the branches.
                if (theDrvInfo_Proj.IsCanDrive())
                {
                    while (beginIndex < count)
                    {
                        if (grid.Rows[beginIndex].Tag != null)
                        {
                            pramInfo = grid.Rows[beginIndex].Tag as CustomParamInfo;
                            if (pramInfo != null)
                            {
                                // Data is looked up by the address stored on the row's info, so
                                // the row follows its parameter regardless of list position.
                                paramData = theParamsData.GetCustomParam(pramInfo.Address);
                                if (paramData != null)
                                {
                                    grid[beginIndex, 4].Value = ParamValueString(paramData.NowBuffer, pramInfo.DataType);
                                }
                            }
                        }
                        beginIndex++;
                    }
                }
                else if (theDrvInfo_Proj.IsEcatDrive())
                {
                    while (beginIndex < count)
                    {
                        if (grid.Rows[beginIndex].Tag != null)
                        {
                            pramInfo = grid.Rows[beginIndex].Tag as CustomParamInfo;
                            if (pramInfo != null)
                            {
                                paramData = theParamsData.GetCustomParam(pramInfo.Address);
                                if (paramData != null)
                                {
                                    grid[beginIndex, 4].Value = ParamValueString(paramData.NowBuffer, pramInfo.DataType);
                                }
                            }
                        }
                        beginIndex++;
                    }
                }
                else
                {
                    while (beginIndex < count)
                    {
                        if (grid.Rows[beginIndex].Tag != null)
                        {
                            pramInfo = grid.Rows[beginIndex].Tag as CustomParamInfo;
                            if (pramInfo != null)
                            {
                                paramData = theParamsData.GetCustomParam(pramInfo.Address);
                                if (paramData != null)
                                {
                                    grid[beginIndex, 2].Value = ParamValueString(paramData.NowBuffer, pramInfo.DataType);
                                }
                            }
                        }
                        beginIndex++;
                    }
                }
                grid.Invalidate();
            }
        }
        /// <summary>
        /// 显示设定值
        /// </summary>
        private void CustomParameters_ShowSetValue()
        {
            // Refreshes only the set-value column of the custom grid at slot 7.
            CustomParameters_ShowSetValue(this.theGridItems[7]);
        }
        /// <summary>
        /// 显示设定值
        /// </summary>
        private void CustomParameters_ShowSetValue(SourceGrid.Grid grid)
        {
            // Same preconditions as the other refreshers, written as early returns; a null grid
            // simply does nothing.
            if (theDrvInfo_Proj == null)
                return;
            if (theParamsData == null)
                return;
            if (grid != null)
            {
                CustomParamInfo pramInfo = null;
                ParamDataX paramData = null;
                int beginIndex = 1;
                int count = grid.RowsCount;
                if (theDrvInfo_Proj.IsCanDrive())
                {
                    while (beginIndex < count)
                    {
                        if (grid.Rows[beginIndex].Tag != null)
                        {
                            pramInfo = grid.Rows[beginIndex].Tag as CustomParamInfo;
                            if (pramInfo != null)
                            {
                                paramData = theParamsData.GetCustomParam(pramInfo.Address);
                                if (paramData != null)
                                {
                                    // An invalid set value blanks the cell, the same way
                                    // CustomParameters_ShowValue fills it.
                                    if (paramData.SetValueIsValid)
                                    {
                                        grid[beginIndex, 5].Value = this.ParamValueString(paramData.SetBuffer, pramInfo.DataType);
                                    }
                                    else
                                    {
                                        grid[beginIndex, 5].Value = "";
                                    }
                                }
                            }
                        }
                        beginIndex++;
                    }
                }
                else if (theDrvInfo_Proj.IsEcatDrive())
                {
                    while (beginIndex < count)
                    {
                        if (grid.Rows[beginIndex].Tag != null)
                        {
                            pramInfo = grid.Rows[beginIndex].Tag as CustomParamInfo;
                            if (pramInfo != null)
                            {
                                paramData = theParamsData.GetCustomParam(pramInfo.Address);
                                if (paramData != null)
                                {
                                    if (paramData.SetValueIsValid)
                                    {
                                        grid[beginIndex, 5].Value = this.ParamValueString(paramData.SetBuffer, pramInfo.DataType);
                                    }
                                    else
                                    {
                                        grid[beginIndex, 5].Value = "";
                                    }
                                }
                            }
                        }
                        beginIndex++;
                    }
                }
                else
                {
                    while (beginIndex < count)
                    {
                        if (grid.Rows[beginIndex].Tag != null)
                        {
                            pramInfo = grid.Rows[beginIndex].Tag as CustomParamInfo;
                            if (pramInfo != null)
                            {
                                paramData = theParamsData.GetCustomParam(pramInfo.Address);
                                if (paramData != null)
                                {
                                    if (paramData.SetValueIsValid)
                                    {
                                        // Column 3 is the set-value column in this layout.
                                        grid[beginIndex, 3].Value = this.ParamValueString(paramData.SetBuffer, pramInfo.DataType);
                                    }
                                    else
                                    {
                                        grid[beginIndex, 3].Value = "";
                                    }
                                }
                            }
                        }
                        beginIndex++;
                    }
                }
                grid.Invalidate();
            }
        }

        /// <summary>
        /// Rebuilds and shows comparison results for custom parameters only and leaves the common
        /// parameters' CompareResult as it was. Nothing happens unless drive, axis and parameter
        /// data are present, the axis has a drive feature, and that feature enables the custom
        /// group. When the group is disabled the grid is not recoloured either.
        /// </summary>
        private void CustomParameters_CompareToShow()
        {
            if (theDrvInfo_Proj != null && theAxisInfo_Proj != null
                && theParamsData != null)
            {

                DriveFeature driveCfg = theDrvInfo_Proj.GetDriveFeature(theAxisInfo_Proj.AxisIndex);
                if (driveCfg == null)
                    return;
                if (driveCfg.ParamEditorCfg.EnableCustomGroup)
                {
                    ushort index = 0;
                    ParamDataX paraData = null;
                    CustomParamInfo paramInfo = null;
                    // Walks the same sorted list and count as the fill method; addresses with
                    // missing info or data are skipped and keep their previous result.
                    ushort[] customPnAddrItems = theParamsData.GetSortedCustomPnAddrItems();
                    int customParamCount = theParamsData.CustomParamCount;
                    for (int i = 0; i < customParamCount; i++)
                    {
                        index = customPnAddrItems[i];
                        paramInfo = theParamsData.GetCustomParamInfo(index);
                        paraData = theParamsData.GetCustomParam(index);
                        if (paramInfo != null && paraData != null)
                        {
                            this.CompareParameterValue(paramInfo, paraData);
                        }
                    }
                    // Display follows the compare loop, so the colours come from the mask just
                    // built.
                    CustomParameters_ShowCompareResult();
                }
            }
        }

        /// <summary>
        /// Colours the custom grid at slot 7 from the stored compare results.
        /// </summary>
        private void CustomParameters_ShowCompareResult()
        {
            CustomParameters_ShowCompareResult(this.theGridItems[7]);
        }

        /// <summary>
        /// Colours rows from CompareResult without recomputing it, so a compare method must run
        /// first for the colours to be current.
        /// </summary>
        private void CustomParameters_ShowCompareResult(SourceGrid.Grid grid)
        {
            if (theDrvInfo_Proj != null && theParamsData != null && grid != null)
            {
                // Each call builds two cell views: a default one, and a cyan one for rows whose
                // parameter differs in any compared pair.
                SourceGrid.Cells.Views.Cell cellView_CompareToNormal = new SourceGrid.Cells.Views.Cell();
                SourceGrid.Cells.Views.Cell cellView_CompareToNoNormal = new SourceGrid.Cells.Views.Cell();
                cellView_CompareToNoNormal.BackColor = Color.Cyan;
                CustomParamInfo pramInfo = null;
                ParamDataX paramData = null;
                int rowCount = grid.RowsCount;
                int beginIndex = 1;
                // The CANopen and EtherCAT branches use the same row painter; only the non-CAN,
                // non-EtherCAT branch uses a different one.
                if (theDrvInfo_Proj.IsCanDrive())
                {
                    while (beginIndex < rowCount)
                    {
                        if (grid.Rows[beginIndex].Tag != null)
                        {
                            pramInfo = grid.Rows[beginIndex].Tag as CustomParamInfo;
                            if (pramInfo != null)
                            {
                                paramData = theParamsData.GetCustomParam(pramInfo.Address);
                                if (paramData != null)
                                {
                                    // Any non-zero mask gets the same cyan view, because the bits
                                    // are not told apart here. Example: a mask of 4, where only
                                    // the set value differs from the current value, looks the same
                                    // as a mask of 1 or 7.
                                    if (paramData.CompareResult != 0)
                                    {
                                        this.CANopen_Ecat_ParameterRow_ShowCompareResult(grid, beginIndex, cellView_CompareToNoNormal);
                                    }
                                    else
                                    {
                                        this.CANopen_Ecat_ParameterRow_ShowCompareResult(grid, beginIndex, cellView_CompareToNormal);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Rows with no Tag, such as cleared rows after the last parameter, go
                            // back to the plain view so an old highlight does not linger. A tagged
                            // row whose Tag is not a CustomParamInfo, or whose data is missing, is
                            // not repainted at all.
                            this.CANopen_Ecat_ParameterRow_ShowCompareResult(grid, beginIndex, cellView_CompareToNormal);
                        }
                        beginIndex++;
                    }
                }
                else if (theDrvInfo_Proj.IsEcatDrive())
                {
                    while (beginIndex < rowCount)
                    {
                        if (grid.Rows[beginIndex].Tag != null)
                        {
                            pramInfo = grid.Rows[beginIndex].Tag as CustomParamInfo;
                            if (pramInfo != null)
                            {
                                paramData = theParamsData.GetCustomParam(pramInfo.Address);
                                if (paramData != null)
                                {
                                    if (paramData.CompareResult != 0)
                                    {
                                        this.CANopen_Ecat_ParameterRow_ShowCompareResult(grid, beginIndex, cellView_CompareToNoNormal);
                                    }
                                    else
                                    {
                                        this.CANopen_Ecat_ParameterRow_ShowCompareResult(grid, beginIndex, cellView_CompareToNormal);
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.CANopen_Ecat_ParameterRow_ShowCompareResult(grid, beginIndex, cellView_CompareToNormal);
                        }
                        beginIndex++;
                    }
                }
                else
                {
                    while (beginIndex < rowCount)
                    {
                        if (grid.Rows[beginIndex].Tag != null)
                        {
                            pramInfo = grid.Rows[beginIndex].Tag as CustomParamInfo;
                            if (pramInfo != null)
                            {
                                paramData = theParamsData.GetCustomParam(pramInfo.Address);
                                if (paramData != null)
                                {
                                    if (paramData.CompareResult != 0)
                                    {
                                        // The non-CAN, non-EtherCAT layout uses the common row
                                        // painter, matching its different column set.
                                        this.Common_ParameterRow_ShowCompareResult(grid, beginIndex, cellView_CompareToNoNormal);
                                    }
                                    else
                                    {
                                        this.Common_ParameterRow_ShowCompareResult(grid, beginIndex, cellView_CompareToNormal);
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.Common_ParameterRow_ShowCompareResult(grid, beginIndex, cellView_CompareToNormal);
                        }
                        beginIndex++;
                    }
                }
                grid.Invalidate();
            }
        }
        #endregion

        /// <summary>
        /// Formats a raw value buffer by data type in the base chosen by the radio buttons. Decimal
        /// is tested first, so it wins if both buttons are checked. If neither is checked, the
        /// result is an empty string.
        /// </summary>
        private string ParamValueString(byte[] buffer, uint dataType)
        {
            string valueString = "";
            if (this.radioButton_Decimal.Checked)
            {
                valueString = ParamHelper.ParamValueString_Decimal(buffer, dataType);
            }
            else if (this.radioButton_Hexadecimal.Checked)
            {
                valueString = ParamHelper.ParamValueString_Hexadecimal(buffer, dataType);
            }
            return valueString;
        }

        /// <summary>
        /// Handles the end of an edit in a common-parameter set-value cell. The cell's Tag must
        /// hold a PnInfo, and its Address finds the parameter data. The cell is passed to
        /// UpdateParamSetValue first, then the row goes to UpdateParamValue_CompareToShow. A
        /// missing grid, cell, Tag, PnInfo, parameter set or data ends the handler with no change.
        /// </summary>
        private void SetValue_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            // The sender is cast directly to CellContext, so the handler expects to be raised by a
            // SourceGrid cell event; a sender of another type would throw InvalidCastException.
            SourceGrid.CellContext sender_obj = (SourceGrid.CellContext)sender;
            SourceGrid.Grid grid = null;
            // A cell event without a grid is dropped before any lookup.
            if (sender_obj.Grid != null)
            {
                grid = (SourceGrid.Grid)sender_obj.Grid;
            }
            if (grid == null)
                return;
            if (sender_obj.Cell != null)
            {
                SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)sender_obj.Cell;
                if (cell == null)
                    return;
                if (cell.Tag != null)
                {
                    PnInfo pnInfo = cell.Tag as PnInfo;
                    if (pnInfo != null)
                    {
                        if (theParamsData != null)
                        {
                            ParamDataX paramData = theParamsData.GetParam(pnInfo.Address);
                            if (paramData != null)
                            {
                                this.UpdateParamSetValue(cell, paramData, pnInfo);

                                // The row index comes from the edit position, so only the edited
                                // row is passed on for refreshing.
                                this.UpdateParamValue_CompareToShow(grid, sender_obj.Position.Row, paramData, pnInfo);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Custom-grid version of the handler above: it reads a CustomParamInfo from the cell Tag,
        /// which CustomParameters_ShowValue places on the set-value cell. It looks data up with
        /// GetCustomParam instead of GetParam. Cells without that Tag, such as set-value cells of
        /// cleared rows, are ignored.
        /// </summary>
        private void CustomSetValue_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            SourceGrid.CellContext sender_obj = (SourceGrid.CellContext)sender;
            SourceGrid.Grid grid = null;
            if (sender_obj.Grid != null)
            {
                grid = (SourceGrid.Grid)sender_obj.Grid;
            }
            if (grid == null)
                return;
            if (sender_obj.Cell != null)
            {
                SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)sender_obj.Cell;
                if (cell == null)
                    return;
                if (cell.Tag != null)
                {
                    CustomParamInfo pnInfo = cell.Tag as CustomParamInfo;
                    if (pnInfo != null)
                    {
                        if (theParamsData != null)
                        {
                            // Custom data is keyed by the same Address the row was filled from, so
                            // the edit reaches the entry shown in that row.
                            ParamDataX paramData = theParamsData.GetCustomParam(pnInfo.Address);
                            if (paramData != null)
                            {
                                this.UpdateParamSetValue(cell, paramData, pnInfo);
                                this.UpdateParamValue_CompareToShow(grid, sender_obj.Position.Row, paramData, pnInfo);
                            }
                        }
                    }
                }
            }
        }
    }
}
