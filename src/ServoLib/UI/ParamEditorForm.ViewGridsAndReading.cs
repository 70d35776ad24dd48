/*
 * Drives the parameter grids of the editor form. It turns raw parameter bytes into text by type
 * code, copies that text into per-group view buffers and then into the grid cells, and checks and
 * stores what the user types into the setting column. Editing on each grid follows a fixed order:
 * a left click in column 3 starts editing, CellBeginEdit saves the old text in a per-grid field,
 * and CellEndEdit compares against that text before it validates and stores. Reading runs on
 * background workers, which fill a CommBuffer of per-group command triples (device serial,
 * parameter address, byte length) one command at a time and hand it back to the UI thread through
 * BeginInvoke. Display has two steps: the view buffers must be updated before the Show methods
 * copy them into the grids.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using CommTypes = PortComm.Types;
using ServoLib.Device;
using ServoLib.Data;
using ServoLib.Project;

namespace ServoLib.UI
{
    public partial class ParamEditorForm : Form
    {
        /// <summary>
        /// Clears the write-error flags of one group, then rebuilds its setting column (3) in the
        /// view buffer, which copies the cleared flags into the HasError of each row that is not
        /// read-only. The grid itself changes only when a Show method runs afterwards.
        /// </summary>
        private void AGroupParameters_ClearSettingValueWriteErrorMark(int groupIndex)
        {
            uint[] groupsType = peData.GetGroupsType();
            ParamGroupData pgData = peData.GetParamGroupData(groupsType[groupIndex]);
            if (pgData != null)
            {
                pgData.ClearSettingValueWriteErrorMark();
                ParamGroupViewBuffer_Update(groupIndex, 3);
            }
        }
        /// <summary>
        /// Copies the bytes a read left in the group's data buffer back into the parameter data.
        /// Commands are walked in the order they were read, and each one takes csh[2] bytes from a
        /// running offset, so lengths 2, 4, 2 start at offsets 0, 2 and 6. DataIndex is reset first
        /// so the same buffer can be replayed. Each length must fit the 100-byte scratch array.
        /// </summary>
        private void ReadParameters_UpdateData(int groupIndex, CommBuffer buffer)
        {
            CommCmdBuffer cmdList = buffer.GetCommandList(groupIndex);
            CommDataBuffer dataBuffer = buffer.GetDataBuffer(groupIndex);
            dataBuffer.DataIndex = 0;
            byte[] data = new byte[100];
            uint[] csh = new uint[3];
            uint cmdCount = cmdList.CmdCount;
            for (uint i = 0; i < cmdCount; i++)
            {
                // Each command takes three consecutive uints: index 1 holds the parameter address
                // and index 2 its byte length.
                Array.Copy(cmdList.Items, i * 3, csh, 0, 3);
                Array.Copy(dataBuffer.Items, dataBuffer.DataIndex, data, 0, csh[2]);
                ParamsValue_Update(csh[1], csh[2], data);
                dataBuffer.DataIndex += csh[2];
            }
            // The parameter data now differs from what was saved, so the form is marked dirty.
            SetDirtyFlag();
        }

        /// <summary>
        /// Refreshes one column of the view buffer for every group in paramsView.GroupsIndex;
        /// nothing reaches the grids until ShowAllParameters runs.
        /// </summary>
        private void AllParametersViewBuffer_Update(int columnIndex)
        {
            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                ParamGroupViewBuffer_Update(groupIndex, columnIndex);
            }
        }
        /// <summary>
        /// For each row of one group, rebuilds column 2 from the parameter's current value or
        /// column 3 from its setting value; any other column index leaves Items untouched. Row n is
        /// matched to entry n of GetParamsAddress, so view rows must follow the group's address
        /// order, and the address array needs at least RowsCount entries.
        /// </summary>
        private void ParamGroupViewBuffer_Update(int groupIndex, int columnIndex)
        {
            uint[] groupsType = peData.GetGroupsType();
            ParamGroupData pgData = peData.GetParamGroupData(groupsType[groupIndex]);
            ParamGroupView pgView = paramsView.GetGroup(groupIndex);
            uint address;
            ParameterInfo paramInfo;

            ParamData pData;
            ParamView pView;
            uint[] pAddress = pgData.GetParamsAddress();
            int rowsCount = pgView.RowsCount;

            for (int row = 0; row < rowsCount; row++)
            {
                pData = pgData.GetParamData(pAddress[row]);
                pView = pgView.GetParamView(row);
                // Rows without data or without a view entry are skipped, not cleared, so they keep
                // their old text.
                if (pData == null || pView == null)
                {
                    continue;
                }
                address = pAddress[row];

                // Read-only parameters keep whatever setting text they already had. Only column 3
                // is guarded this way, so column 2 still shows their current value.
                if (columnIndex == 3 && IsParameterReadonly(address))
                {
                }
                else
                {
                    paramInfo = GetParameterInfo(address);

                    if (columnIndex == 2)
                    {
                        pView.Items[columnIndex] = ParamValueToString(pData.ParamValue, paramInfo.DataType);
                    }
                    if (columnIndex == 3)
                    {
                        // A setting value is shown only when SettingValueValid is exactly 1;
                        // otherwise the cell text is blanked. The error flag is copied so the Show
                        // methods can colour the cell.
                        pView.Items[columnIndex] = (pData.SettingValueValid == 1) ? ParamValueToString(pData.SettingValue, paramInfo.DataType) : "";
                        pView.HasError = pData.HasWriteSettingValueError;
                    }
                }
            }
        }
        /// <summary>
        /// Copies one view-buffer column into the grid of every group.
        /// </summary>
        private void ShowAllParameters(int columnIndex)
        {
            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                ShowAGroupParameters(groupIndex, columnIndex);
            }
        }
        /// <summary>
        /// Writes one column of one group's view buffer into its grid row by row. For column 3 it
        /// also sets each cell's background, red when the row has a write error and white
        /// otherwise, so old red marks are cleared.
        /// </summary>
        private void ShowAGroupParameters(int groupIndex, int columnIndex)
        {
            ParamView pView;

            DataGridViewEx grid = grids[groupIndex];
            ParamGroupView pgView = paramsView.GetGroup(groupIndex);
            int rowsCount = pgView.RowsCount;
            for (int row = 0; row < rowsCount; row++)
            {
                pView = pgView.GetParamView(row);
                grid[columnIndex, row].Value = pView.Items[columnIndex];
                if (columnIndex == 3)
                {
                    grid[columnIndex, row].Style.BackColor = (pView.HasError) ? System.Drawing.Color.Red : System.Drawing.Color.White;
                }
            }
        }
        /// <summary>
        /// Full redraw of every column in COL_INDICES for every group.
        /// </summary>
        private void ShowAllParameters()
        {
            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                ShowAGroupParameters(groupIndex);
            }
        }
        private void ShowAGroupParameters(int groupIndex)
        {
            ParamView pView;

            DataGridViewEx grid = grids[groupIndex];
            ParamGroupView pgView = paramsView.GetGroup(groupIndex);
            int rowsCount = pgView.RowsCount;
            for (int row = 0; row < rowsCount; row++)
            {
                pView = pgView.GetParamView(row);
                ShowAParameter(grid, row, pView);
            }
        }
        /// <summary>
        /// Puts every listed column of one view row into the grid. Columns 5 through 7 hold flags,
        /// not text: the string "VLD" shows the OK symbol, and any other string leaves the cell
        /// empty. The setting column (3) also gets its error colour.
        /// </summary>
        private void ShowAParameter(DevComponents.DotNetBar.Controls.DataGridViewX grid, int rowIndex, ParamView paramView)
        {
            string str = "";
            foreach (int col in COL_INDICES)
            {
                str = paramView.Items[col];
                if (col >= 5 && col <= 7)
                {
                    grid[col, rowIndex].Value = (string.Equals(str, "VLD")) ? UI.Resource.SymbolOK_16x16 : null;
                }
                else
                {
                    grid[col, rowIndex].Value = str;
                }
                if (col == 3)
                {
                    grid[col, rowIndex].Style.BackColor = (paramView.HasError) ? System.Drawing.Color.Red : System.Drawing.Color.White;
                }
            }
        }

        /// <summary>
        /// Formats raw bytes by the parameter's type code: 0 unsigned 16-bit, 1 unsigned 32-bit, 2
        /// signed 16-bit, 3 signed 32-bit, 4 single-precision float. An unknown code gives an empty
        /// string, which shows as a blank cell.
        /// </summary>
        private string ParamValueToString(byte[] paramValue, uint dataType)
        {
            switch (dataType)
            {
                case 0:
                    return BytesConverter.ToUInt16String(paramValue);
                case 1:
                    return BytesConverter.ToUInt32String(paramValue);
                case 2:
                    return BytesConverter.ToInt16String(paramValue);
                case 3:
                    return BytesConverter.ToInt32String(paramValue);
                case 4:
                    return BytesConverter.ToSingleString(paramValue);
            }
            return "";
        }
        /// <summary>
        /// Byte length of a value of the same type codes: the 16-bit types take 2, the others 4.
        /// </summary>
        private int ParamValueLength(uint dataType)
        {
            switch (dataType)
            {
                case 0:
                case 2:
                    return 2;
                case 1:
                case 3:
                case 4:
                    return 4;
            }
            // An unknown type code gives 0, which becomes that parameter's byte length in its read
            // command.
            return 0;
        }
        /// <summary>
        /// Reverses ParamValueToString for the same type codes; an unknown code returns null. The
        /// integer converters also get COL_DEFVAL, but the single-precision converter does not.
        /// </summary>
        private byte[] ParamStringToValue(string valueString, uint dataType)
        {
            int DefaultValueColumn = COL_DEFVAL;

            switch (dataType)
            {
                case 0:
                    return StringConverter.ToUInt16A(valueString, DefaultValueColumn);
                case 1:
                    return StringConverter.ToUInt32A(valueString, DefaultValueColumn);
                case 2:
                    return StringConverter.ToInt16A(valueString, DefaultValueColumn);
                case 3:
                    return StringConverter.ToInt32A(valueString, DefaultValueColumn);
                case 4:
                    return StringConverter.ToSingleA(valueString);
            }
            return null;
        }

        /// <summary>
        /// Gatekeeper for typed setting values. It returns false with no message when the address
        /// has no ParameterInfo. It returns false after showing the same "ParamSetError" message
        /// when the text is malformed or out of range. Only a true result lets
        /// HandleCellValueEndEdit store the value.
        /// </summary>
        private bool CheckParamVlaueString(string valueString, uint paramAddress)
        {
            ParameterInfo pInfo = GetParameterInfo(paramAddress);
            if (pInfo == null)
            {
                return false;
            }
            if (!IsValidParamValueString(valueString, pInfo.DataType))
            {
                string message = GetCommonString("ParamSetError");
                ShowErrorMessage(message);
                return false;
            }
            if (!CheckParamValueRange(valueString, pInfo))
            {
                string message = GetCommonString("ParamSetError");
                ShowErrorMessage(message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// All four integer type codes accept the same decimal-integer syntax at this step; limits
        /// per type are left to CheckParamValueRange.
        /// </summary>
        private bool IsValidParamValueString(string valueString, uint dataType)
        {
            switch (dataType)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    return StringValidator.IsDecInt(valueString);
                case 4:
                    return StringValidator.IsSingle(valueString);
            }
            return false;
        }
        /// <summary>
        /// Checks the text against the parameter's MinValue and MaxValue with the validator for its
        /// type code; an unknown type code leaves the result false.
        /// </summary>
        private bool CheckParamValueRange(string valueString, ParameterInfo paramInfo)
        {
            bool result = false;
            switch (paramInfo.DataType)
            {
                case 0:
                    result = StringValidator.CheckValueRangeUInt16(valueString, paramInfo.MinValue, paramInfo.MaxValue);
                    break;
                case 1:
                    result = StringValidator.CheckValueRangeUInt32(valueString, paramInfo.MinValue, paramInfo.MaxValue);
                    break;
                case 2:
                    result = StringValidator.CheckValueRangeInt16(valueString, paramInfo.MinValue, paramInfo.MaxValue);
                    break;
                case 3:
                    result = StringValidator.CheckValueRangeInt32(valueString, paramInfo.MinValue, paramInfo.MaxValue);
                    break;
                case 4:
                    result = StringValidator.CheckValueRangeFloat(valueString, paramInfo.MinValue, paramInfo.MaxValue);
                    break;
            }
            if (result)
            {
                // For the parameter at address 875, a value inside the range must also be
                // non-zero: "3" passes and "0" fails. Text that int.TryParse cannot read leaves
                // iValue at 0 and also fails.
                if (paramInfo.Address == 875)
                {
                    int iValue = 0;
                    int.TryParse(valueString, out iValue);

                    int enabled = (iValue == 0) ? 0 : 1;
                    result = enabled == 1;
                }
            }
            return result;
        }

        /// <summary>
        /// A left click on a data cell of the setting column (3) opens the editor at once. The
        /// header row has RowIndex -1 and is ignored.
        /// </summary>
        private void dgvSystemParams_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            CellBeginEdit(dgvSystemParams);
        }
        /// <summary>
        /// Saves the cell text before editing into the field that this grid's CellEndEdit compares
        /// against.
        /// </summary>
        private void dgvSystemParams_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            ReserveCellValueBeforeEdit(dgvSystemParams[e.ColumnIndex, e.RowIndex], ref reservedSystemParamVlaue);
        }
        /// <summary>
        /// Passes the text saved at begin-edit, so an unchanged cell is ignored.
        /// </summary>
        private void dgvSystemParams_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            HandleCellValueEndEdit(dgvSystemParams, e.ColumnIndex, e.RowIndex, reservedSystemParamVlaue);
        }
        /// <summary>
        /// A left double click on the same setting cells calls ShowParamSettingWizardForm with the
        /// cell position.
        /// </summary>
        private void dgvSystemParams_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            ShowParamSettingWizardForm(e.ColumnIndex, e.RowIndex);
        }
        /// <summary>
        /// Delete clears the setting values of all selected rows. The group index comes from
        /// paramsView.CurrentGroup, so this grid must belong to the current group; 1 is the group
        /// type code passed on for this grid.
        /// </summary>
        private void dgvSystemParams_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            ClearSelectedSettingValue(sender as DataGridView, paramsView.CurrentGroup, 1);
        }

        private void dgvGainParams_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            CellBeginEdit(dgvGainFilterParams);
        }
        private void dgvGainParams_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            ReserveCellValueBeforeEdit(dgvGainFilterParams[e.ColumnIndex, e.RowIndex], ref reservedGainParamVlaue);
        }
        private void dgvGainParams_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            HandleCellValueEndEdit(dgvGainFilterParams, e.ColumnIndex, e.RowIndex, reservedGainParamVlaue);
        }
        private void dgvGainParams_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            ShowParamSettingWizardForm(e.ColumnIndex, e.RowIndex);
        }
        /// <summary>
        /// Same Delete handling as the system grid, with group type code 2.
        /// </summary>
        private void dgvGainFilterParams_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            ClearSelectedSettingValue(sender as DataGridView, paramsView.CurrentGroup, 2);
        }

        private void dgvModeParams_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            CellBeginEdit(dgvModeParams);
        }
        private void dgvModeParams_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            ReserveCellValueBeforeEdit(dgvModeParams[e.ColumnIndex, e.RowIndex], ref reservedModeParamVlaue);
        }
        private void dgvModeParams_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            HandleCellValueEndEdit(dgvModeParams, e.ColumnIndex, e.RowIndex, reservedModeParamVlaue);
        }
        private void dgvModeParams_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            ShowParamSettingWizardForm(e.ColumnIndex, e.RowIndex);
        }
        /// <summary>
        /// Same Delete handling, with group type code 3.
        /// </summary>
        private void dgvModeParams_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            ClearSelectedSettingValue(sender as DataGridView, paramsView.CurrentGroup, 3);
        }

        private void dgvPortParams_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            CellBeginEdit(dgvPortParams);
        }
        private void dgvPortParams_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            ReserveCellValueBeforeEdit(dgvPortParams[e.ColumnIndex, e.RowIndex], ref reservedPortParamVlaue);
        }
        private void dgvPortParams_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            HandleCellValueEndEdit(dgvPortParams, e.ColumnIndex, e.RowIndex, reservedPortParamVlaue);
        }
        private void dgvPortParams_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            ShowParamSettingWizardForm(e.ColumnIndex, e.RowIndex);
        }
        /// <summary>
        /// Same Delete handling, with group type code 4.
        /// </summary>
        private void dgvPortParams_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            ClearSelectedSettingValue(sender as DataGridView, paramsView.CurrentGroup, 4);
        }

        private void dgvPLCParams_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            CellBeginEdit(dgvPLCParams);
        }
        private void dgvPLCParams_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            ReserveCellValueBeforeEdit(dgvPLCParams[e.ColumnIndex, e.RowIndex], ref reservedPLCParamVlaue);
        }
        private void dgvPLCParams_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            HandleCellValueEndEdit(dgvPLCParams, e.ColumnIndex, e.RowIndex, reservedPLCParamVlaue);
        }
        private void dgvPLCParams_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            ShowParamSettingWizardForm(e.ColumnIndex, e.RowIndex);
        }
        /// <summary>
        /// Same Delete handling, with group type code 5.
        /// </summary>
        private void dgvPLCParams_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            ClearSelectedSettingValue(sender as DataGridView, paramsView.CurrentGroup, 5);
        }

        private void dgvEcatParams_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            CellBeginEdit(dgvEcatParams);
        }

        private void dgvEcatParams_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            ShowParamSettingWizardForm(e.ColumnIndex, e.RowIndex);
        }
        private void dgvEcatParams_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            ReserveCellValueBeforeEdit(dgvEcatParams[e.ColumnIndex, e.RowIndex], ref reservedEcatParamVlaue);
        }

        private void dgvEcatParams_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            HandleCellValueEndEdit(dgvEcatParams, e.ColumnIndex, e.RowIndex, reservedEcatParamVlaue);
        }
        /// <summary>
        /// Same Delete handling, with group type code 6.
        /// </summary>
        private void dgvEcatParams_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }
            ClearSelectedSettingValue(sender as DataGridView, paramsView.CurrentGroup, 6);
        }
        /// <summary>
        /// The handlers named Robot act on dgvCustomParams and keep their before-edit text in
        /// reservedRobotParamValue.
        /// </summary>
        private void dgvRobotParams_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            CellBeginEdit(dgvCustomParams);
        }

        private void dgvRobotParams_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            ReserveCellValueBeforeEdit(dgvCustomParams[e.ColumnIndex, e.RowIndex], ref reservedRobotParamValue);
        }

        private void dgvRobotParams_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            HandleCellValueEndEdit(dgvCustomParams, e.ColumnIndex, e.RowIndex, reservedRobotParamValue);
        }

        private void dgvRobotParams_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (e.ColumnIndex != 3) return;
            if (e.RowIndex < 0) return;
            ShowParamSettingWizardForm(e.ColumnIndex, e.RowIndex);
        }

        /// <summary>
        /// Same Delete handling, with group type code 7.
        /// </summary>
        private void dgvRobotParams_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            ClearSelectedSettingValue(sender as DataGridView, paramsView.CurrentGroup, 7);
        }

        /// <summary>
        /// BeginEdit(true) puts the current cell into edit mode with its whole content selected, so
        /// typing replaces it.
        /// </summary>
        private void CellBeginEdit(DevComponents.DotNetBar.Controls.DataGridViewX grid)
        {
            grid.BeginEdit(true);
        }
        /// <summary>
        /// A null cell is saved as an empty string, matching how HandleCellValueEndEdit reads a
        /// null cell, so a cell left empty counts as unchanged.
        /// </summary>
        private void ReserveCellValueBeforeEdit(DataGridViewCell dgvCell, ref string reservedValue)
        {
            if (dgvCell.Value == null)
            {
                reservedValue = "";
            }
            else
                reservedValue = dgvCell.Value.ToString();
        }
        /// <summary>
        /// Commits an edited setting cell. Unchanged text is ignored. Non-empty text is stored only
        /// if CheckParamVlaueString accepts it, and empty text clears the setting. The row is
        /// looked up in the group given by paramsView.CurrentGroup, not in the grid passed in.
        /// </summary>
        private void HandleCellValueEndEdit(DevComponents.DotNetBar.Controls.DataGridViewX grid, int column, int row, string reservedValue)
        {
            string newValue = "";

            if (grid[column, row].Value != null)
            {
                newValue = grid[column, row].Value.ToString();
            }
            if (reservedValue == newValue)
            {
                // 변화 없음
                return;
            }
            ParamGroupView pGroup = paramsView.GetGroup(paramsView.CurrentGroup);
            ParamView pViewData = pGroup.GetParamView(row);
            if (pViewData == null)
            {
                return;
            }
            uint paramAddress = pViewData.Address;

            // Rejected text leaves Items[3] as it was, so writing Items[column] back into the cell
            // below restores the last accepted value after the error message.
            if (!string.Equals(newValue, ""))
            {
                if (CheckParamVlaueString(newValue, paramAddress))
                {
                    SetParamSettingValue(paramAddress, newValue);
                    pViewData.Items[3] = newValue;
                    SetDirtyFlag();
                }
            }
            else
            {
                AParameter_ClearSettingValue(paramAddress);
                pViewData.Items[3] = "";
                SetDirtyFlag();
            }
            // Overwrites the cell with the view buffer's text so grid and buffer agree after an
            // accept, a clear or a rejection.
            grid[column, row].Value = pViewData.Items[column];

            // The write buttons are checked again because a setting may have been added or
            // removed.
            WriteAGroupParameters_UpdateButtonState();
            WriteAllParameters_UpdateButtonState();
        }

        /// <summary>
        /// Converts the text by the parameter's type code and stores the bytes through the byte[]
        /// overload; an address with no ParameterInfo is ignored.
        /// </summary>
        private void SetParamSettingValue(uint paramAddress, string valueString)
        {
            ParameterInfo paramInfo = GetParameterInfo(paramAddress);
            if (paramInfo != null)
            {
                byte[] paramValue = ParamStringToValue(valueString, paramInfo.DataType);
                SetParamSettingValue(paramAddress, paramValue);
            }
        }

        /// <summary>
        /// Clears the setting of each selected row of one grid, then redraws that group once
        /// through AGroupParamsValueData_Show. Row indices are mapped to addresses through the
        /// group view, and rows without a view entry are skipped. When nothing is selected, no
        /// redraw happens.
        /// </summary>
        private void ClearSelectedSettingValue(DataGridView dgvParams, int grpIndex, uint grpType)
        {
            if (dgvParams == null)
            {
                return;
            }

            DataGridViewSelectedRowCollection selectedRows = dgvParams.SelectedRows;
            if (selectedRows == null)
            {
                return;
            }

            ParamGroupView groupView = paramsView.GetGroup(grpIndex);
            uint address;
            ParamView pView;
            foreach (DataGridViewRow dgvrow in selectedRows)
            {
                if (dgvrow.Index < 0)
                {
                    continue;
                }
                pView = groupView.GetParamView(dgvrow.Index);
                if (pView == null)
                {
                    continue;
                }
                address = pView.Address;
                ClearSettingValue(grpType, address);
            }

            if (selectedRows.Count > 0)
            {
                AGroupParamsValueData_Show(grpIndex, grpType);
            }
        }

        private void ShowParamSettingWizardForm(int columnIndex, int rowIndex)
        {
        }

        /// <summary>
        /// Builds one CommBuffer with read commands for every group and starts the all-groups
        /// worker with it.
        /// </summary>
        private void ReadAllParameters_Start()
        {
            CommBuffer buffer = new CommBuffer();

            ReadAllParameters_GenerateCommBuffer(buffer);
            ReadAllParameters_Start(buffer);
        }
        private void ReadAllParameters_Start(CommBuffer buffer)
        {
            // When no group has valid commands, nothing is started and Communication_Start is not
            // called.
            if (!buffer.HasValidCommands())
            {
                return;
            }
            Communication_Start();

            if (!bgWorkerReadAllParameters.IsBusy)
            {
                // Result starts as ErrorUnknown, so a run that never stores a read result reports
                // failure rather than success.
                buffer.Result = (uint)CommTypes.Result.ErrorUnknown;
                bgWorkerReadAllParameters.RunWorkerAsync(buffer);
            }
        }
        private void ReadAllParameters_GenerateCommBuffer(CommBuffer buffer)
        {
            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                ReadAGroupParameters_GenerateCommBuffer(buffer, groupIndex);
            }
        }
        /// <summary>
        /// Only requests cancellation; the worker checks CancellationPending between groups and
        /// finishes on its own.
        /// </summary>
        private void ReadAllParameters_Cancel()
        {
            if (bgWorkerReadAllParameters.IsBusy)
            {
                bgWorkerReadAllParameters.CancelAsync();
            }
        }
        /// <summary>
        /// Runs on the worker thread. A missing buffer marks the run cancelled. Otherwise the
        /// buffer is returned as the result even when cancelled, but the completion handler ignores
        /// cancelled runs.
        /// </summary>
        private void bgWorkerReadAllParameters_DoWork(object sender, DoWorkEventArgs e)
        {
            CommBuffer buffer = e.Argument as CommBuffer;
            if (buffer == null)
            {
                e.Cancel = true;
                return;
            }

            ReadAllParameters(buffer);

            if (bgWorkerReadAllParameters.CancellationPending)
            {
                e.Cancel = true;
            }
            e.Result = buffer;
        }
        /// <summary>
        /// Reads group by group with one login shared by all groups and a logout at the end. Groups
        /// without valid commands are skipped. The first group whose Result is not Complete stops
        /// the loop and leaves its failure code in buffer.Result for the completion handler.
        /// </summary>
        private void ReadAllParameters(CommBuffer buffer)
        {
            PortComm.Server.CommServer pCommServer = DeviceComm.DriveCommService.GetActiveCommServer();

            uint commID = pCommServer.LogIn();
            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                if (bgWorkerReadAllParameters.CancellationPending)
                {
                    break;
                }
                if (!buffer.HasValidCommands(groupIndex))
                {
                    continue;
                }

                ReadAGroupParameters(pCommServer, buffer, groupIndex, commID);

                if (buffer.Result != (uint)CommTypes.Result.Complete)
                {
                    break;
                }
            }
            pCommServer.LogOut(commID);
        }
        /// <summary>
        /// Completion is handed to the UI thread with BeginInvoke only while the form has a live
        /// handle and is not disposed; otherwise the result is dropped.
        /// </summary>
        private void bgWorkerReadAllParameters_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncEventHandler(ReadAllParameters_Completed), new object[] { e });
            }
        }
        /// <summary>
        /// Each path ends with Communication_End: args of the wrong type, a cancelled run, a
        /// missing buffer, a failed read or a successful one. Only a Complete result shows the
        /// values; any other code goes to ShowCommErrorMessage.
        /// </summary>
        private void ReadAllParameters_Completed(EventArgs e)
        {
            RunWorkerCompletedEventArgs args = e as RunWorkerCompletedEventArgs;
            if (args == null)
            {
                Communication_End();
                return;
            }
            if (args.Cancelled)
            {
                Communication_End();
                return;
            }

            CommBuffer buffer = args.Result as CommBuffer;
            if (buffer == null)
            {
                Communication_End();
                return;
            }
            uint result = buffer.Result;
            if (result == (uint)CommTypes.Result.Complete)
            {
                ReadAllParameters_Show(buffer);
            }
            else
            {
                ShowCommErrorMessage(result);
            }
            Communication_End();
        }
        private void ReadAllParameters_Show(CommBuffer buffer)
        {
            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                ReadAGroupParameters_Show(buffer, groupIndex);
            }
        }

        /// <summary>
        /// Same flow as the all-groups read, but for one group on its own worker.
        /// </summary>
        private void ReadAGroupParameters_Start(int groupIndex)
        {
            CommBuffer buffer = new CommBuffer();

            ReadAGroupParameters_GenerateCommBuffer(buffer, groupIndex);
            ReadAGroupParameters_Start(groupIndex, buffer);
        }
        private void ReadAGroupParameters_Start(int groupIndex, CommBuffer buffer)
        {
            Communication_Start();

            if (!bgWorkerReadAGroupParameters.IsBusy)
            {
                // Tag carries the group index to DoWork, which casts it back to int.
                buffer.Tag = groupIndex;
                buffer.Result = (uint)CommTypes.Result.ErrorUnknown;
                bgWorkerReadAGroupParameters.RunWorkerAsync(buffer);
            }
        }

        /// <summary>
        /// Fills one group's command list with one triple per parameter, in address order: device
        /// serial number, parameter address, and the value's byte length from its type code. The
        /// data buffer gets 4 bytes per parameter, the largest length ParamValueLength returns, so
        /// 10 parameters reserve 40 bytes. The command code 0x03 goes to AddCommandList, and
        /// CommBuffer_Optimize then receives the finished group.
        /// </summary>
        private void ReadAGroupParameters_GenerateCommBuffer(CommBuffer buffer, int groupIndex)
        {
            uint[] groupsType = peData.GetGroupsType();
            ParamGroupData pgData = peData.GetParamGroupData(groupsType[groupIndex]);

            uint[] address = pgData.GetParamsAddress();
            uint cmd = 0x03;
            uint lstnCount = pgData.ParamCount;
            CommCmdBuffer cmdList = buffer.AddCommandList(groupIndex, cmd, lstnCount);
            uint count = 0;
            uint paramAddress;
            ParameterInfo pInfo;
            int valueLength = 0;
            int j = 0;
            for (uint i = 0; i < lstnCount; i++)
            {
                paramAddress = address[i];
                // Every address in the group must have a ParameterInfo, because its DataType is
                // read directly.
                pInfo = GetParameterInfo(paramAddress);
                valueLength = ParamValueLength(pInfo.DataType);

                cmdList.Items[j++] = srvProject.DataMgr.CommSetInfo.DeviceSn;
                cmdList.Items[j++] = paramAddress;
                cmdList.Items[j++] = (uint)valueLength;
                count++;
            }
            cmdList.CmdCount = lstnCount;
            cmdList.CmdIndex = 0;

            buffer.AddDataBuffer(groupIndex, lstnCount * sizeof(uint));

            CommBuffer_Optimize(buffer, groupIndex);
        }

        private void ReadAGroupParameters_Cancel()
        {
            if (bgWorkerReadAGroupParameters.IsBusy)
            {
                bgWorkerReadAGroupParameters.CancelAsync();
            }
        }
        /// <summary>
        /// Runs on the worker thread. It logs in, reads the one group named by Tag, logs out, and
        /// returns the buffer with its Result.
        /// </summary>
        private void bgWorkerReadAGroupParameters_DoWork(object sender, DoWorkEventArgs e)
        {
            CommBuffer buffer = e.Argument as CommBuffer;
            if (buffer == null)
            {
                e.Cancel = true;
                return;
            }

            PortComm.Server.CommServer pCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            uint commID = pCommServer.LogIn();

            ReadAGroupParameters(pCommServer, buffer, (int)buffer.Tag, commID);

            pCommServer.LogOut(commID);


            if (bgWorkerReadAGroupParameters.CancellationPending)
            {
                e.Cancel = true;
            }
            e.Result = buffer;
        }
        /// <summary>
        /// Reads one group command by command. ReadPn sends the triple and Communication_Wait
        /// blocks for the reply. Only CommandCompleteWithData is followed by ReadBuffer for csh[2]
        /// bytes, and each value is appended at a running offset, giving the layout
        /// ReadParameters_UpdateData replays. Any other reply stops the loop, and its code becomes
        /// buffer.Result; a group with no commands stays Complete.
        /// </summary>
        private void ReadAGroupParameters(PortComm.Server.CommServer commServer, CommBuffer buffer, int groupIndex, uint commID)
        {
            if (commServer == null)
            {
                return;
            }

            CommCmdBuffer cmdBuf;
            cmdBuf = buffer.GetCommandList(groupIndex);
            uint lstnCount = cmdBuf.CmdCount;
            CommDataBuffer dBuf = buffer.GetDataBuffer(groupIndex);
            uint buf_dataIndex = 0;
            uint[] csh = new uint[3];
            byte[] data = new byte[100];
            uint result = (uint)CommTypes.Result.Complete;

            // The first progress post has value 0 and a range from 0 to the command count, which
            // makes the UI reset the indicator. A group of 12 commands then posts 1 through 12 as
            // each value arrives.
            ProgressEventArgs prgsArgs = new ProgressEventArgs(groupIndex, 0, 0, (int)lstnCount);
            ReadAGroupParameters_BeginInvoke_UpdateProgress(prgsArgs);

            for (uint i = 0; i < lstnCount; i++)
            {
                if (bgWorkerReadAGroupParameters.CancellationPending)
                {
                    break;
                }

                Array.Copy(cmdBuf.Items, i * 3, csh, 0, 3);
                commServer.ReadPn(commID, csh);
                result = Communication_Wait(commServer, commID);

                if (result == (int)PortComm.Types.Result.CommandCompleteWithData)
                {
                    result = commServer.ReadBuffer(commID, csh[2], data);
                    if (result == (uint)PortComm.Types.Result.Complete)
                    {
                        Array.Copy(data, 0, dBuf.Items, buf_dataIndex, csh[2]);
                        buf_dataIndex += csh[2];

                        // Progress counts finished reads, so it is i + 1 after command i.
                        prgsArgs.PrgsValue = (int)i + 1;
                        ReadAGroupParameters_BeginInvoke_UpdateProgress(prgsArgs);
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            buffer.Result = result;
        }
        /// <summary>
        /// Posts a progress update to the UI thread without waiting. Nothing is posted once the
        /// form handle is gone or the form is disposed.
        /// </summary>
        private void ReadAGroupParameters_BeginInvoke_UpdateProgress(EventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncEventHandler(ReadAGroupParameters_UpdateProgress), new object[] { e });
            }
        }
        /// <summary>
        /// Runs on the UI thread. A value of 0 starts a new bar labelled with the group's name; any
        /// other value just moves the bar.
        /// </summary>
        private void ReadAGroupParameters_UpdateProgress(EventArgs args)
        {
            ProgressEventArgs prgsArgs = args as ProgressEventArgs;
            if (prgsArgs == null)
            {
                return;
            }
            if (prgsArgs.PrgsValue == 0)
            {
                string strText = GetCommonString("Read") + groupNames[prgsArgs.groupIndex] + "\"" + GetCommonString("ParamValue") + "\"";
                ResetProgressIndicator(prgsArgs.Minimum, prgsArgs.Maximum, prgsArgs.PrgsValue);
                SetProgressText(strText);
            }
            else
            {
                UpdateProgressIndicator(prgsArgs.PrgsValue);
            }
        }
        /// <summary>
        /// Same hand-off as the all-groups completion, but to ReadAGroupParameters_Completed.
        /// </summary>
        private void bgWorkerReadAGroupParameters_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncEventHandler(ReadAGroupParameters_Completed), new object[] { e });
            }
        }
    }
}
