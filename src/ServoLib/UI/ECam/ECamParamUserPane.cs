/*
 * Assembles the ECam parameter editor: a grid of name/value rows above an info pane for the
 * current row, with the relation chart (ECamParamPane) to the right. Row contents live in an
 * ECamParamsViewBuffer that callers fill through GetViewBuffer and then push to the grid with
 * ECamParams_Show or ECamParam_Show. Moving the grid's current cell updates the info pane and
 * highlights the chart block for that row's group. A left click on a chart block scrolls to and
 * selects the first row of its group, with fixed tables tying rows and groups both ways. Finished
 * cell edits leave the control through ECamParamValueChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ServoLib.Language;

namespace ServoLib.UI.ECam
{
    public class ECamParamUserPane : UserControl
    {
        /// <summary>
        /// Holds one ECamParamViewBuffer per grid row; its RowsCount sets the grid's row count.
        /// </summary>
        private ECamParamsViewBuffer viewBuffer;

        private SplitContainer splitContainer_Client;
        private SplitContainer splitContainer_Left;
        private DataGridViewEx dgvParam;
        private ECamParamPane paramPane;
        private ECamParamInfoPane paramInfoPane;
        private DataGridViewTextBoxColumn ColumnParamName;
        private DataGridViewTextBoxColumn ColumnParamValue;

        /// <summary>
        /// Row of the grid's current cell, set by dgvParam_CurrentCellChanged and read by the chart
        /// and info updates; starts at row 0.
        /// </summary>
        private int CurrentRowIndex = 0;

        /// <summary>
        /// Background for rows whose buffer is a group title; every other row with a buffer gets
        /// paramBackColor.
        /// </summary>
        private Color groupTitleBackColor = Color.Wheat;
        private Color paramBackColor = Color.White;

        private IContainer components = null;

        public ECamParamUserPane()
        {
            InitializeComponent();

            InitializeText();
            // The view buffer must exist before InitializeParamGrid, which reads its RowsCount.
            InitializeViewBuffer();

            InitializeParamGrid();
            InitializeParamsChart();

            // Handlers are attached only after the rows and combo cells exist, so building the
            // grid does not run them.
            InitializeEventHandlers();                        
        }

        public ECamParamsViewBuffer GetViewBuffer()
        {
            return viewBuffer;
        }

        public void MonitorState_Update(bool enable)
        {
            paramPane.MonitorState_Update(enable);
        }

        public void MonitorParams_Update(string[] paramsValue)
        {
            paramPane.MonitorParams_Update(paramsValue);
        }

        public void ECamParamsChart_Show()
        {
            paramPane.RefreshView();
        }
        
        /// <summary>
        /// Overrides one value cell's read-only flag; an out-of-range row is ignored, and the next
        /// ECamParams_Show recomputes the flag from the buffer.
        /// </summary>
        public void ECamParam_UpdateState(int rowIndex, bool readOnly)
        {
            ParamGridCell_UpdateState(rowIndex, readOnly);
        }

        /// <summary>
        /// Full refresh in this order: row styles and read-only flags, then names and values, then
        /// the chart highlight and the info pane for CurrentRowIndex.
        /// </summary>
        public void ECamParams_Show()
        {
            ParamsGrid_UpdateState();
            ShowParamsInGrid();
            ParamsRelationChart_Update();
            CurrentParamInfo_Update();
        }

        public void ECamParam_Show(int rowIndex)
        {
            // Reloads one row's name and value from the buffer without touching styles, the chart
            // or the info pane.
            ShowParamInGrid(rowIndex);
        }

        public event EventHandler ECamParamValueChanged;

        #region Initialization
        private void InitializeViewBuffer()
        {
            viewBuffer = new ECamParamsViewBuffer();
        }

        private void InitializeText()
        {
            ColumnParamName.HeaderText = LanguageManager.GetCommonString("ParameterName");
            ColumnParamValue.HeaderText = LanguageManager.GetCommonString("ParamValue");
        }

        private void InitializeParamGrid()
        {
            // The grid has exactly as many rows as the buffer; the fixed combo-cell rows below, up
            // to row 36, assume at least 37 rows.
            dgvParam.RowCount = viewBuffer.RowsCount;

            dgvParam.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dgvParam.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Blue;

            string[] itemList = ECamText.ECamSwitchItems();
            // Value cells (column 1) at fixed rows are replaced by combo cells that hold the
            // choice texts for those parameters.
            dgvParam[1, 1] = CreateDataGridViewComboBoxCell(itemList);

            itemList = ECamText.MasterSourceItems();
            dgvParam[1, 3] = CreateDataGridViewComboBoxCell(itemList);

            itemList = ECamText.MasterPhaseCompsTypeItems();
            dgvParam[1, 6] = CreateDataGridViewComboBoxCell(itemList);

            itemList = ECamText.MasterPhaseCompsTrigItems();
            dgvParam[1, 9] = CreateDataGridViewComboBoxCell(itemList);

            itemList = ECamText.EnDiffGearItems();
            dgvParam[1, 14] = CreateDataGridViewComboBoxCell(itemList);

            itemList = ECamText.ClutchEngageSystemItems();
            dgvParam[1, 16] = CreateDataGridViewComboBoxCell(itemList);

            itemList = ECamText.ClutchEngageControlPnItems();
            dgvParam[1, 17] = CreateDataGridViewComboBoxCell(itemList);

            itemList = ECamText.ClutchDisengageTypeItems();
            dgvParam[1, 19] = CreateDataGridViewComboBoxCell(itemList);


            itemList = ECamText.DisengageDirectionItems();
            dgvParam[1, 21] = CreateDataGridViewComboBoxCell(itemList);

            itemList = ECamText.EntryPointSelectionItems();
            dgvParam[1, 28] = CreateDataGridViewComboBoxCell(itemList);



            itemList = ECamText.ECamCountItems();
            dgvParam[1, 31] = CreateDataGridViewComboBoxCell(itemList);

            itemList = ECamText.ECamSwitchDirectionItems();
            dgvParam[1, 35] = CreateDataGridViewComboBoxCell(itemList);

            itemList = ECamText.ECamSwitchControlItems();
            dgvParam[1, 36] = CreateDataGridViewComboBoxCell(itemList);            
        }

        private DataGridViewComboBoxCell CreateDataGridViewComboBoxCell(string[] items)
        {
            DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
            // DisplayStyle Nothing draws the cell like plain text, so the drop-down button appears
            // only while the cell is being edited.
            cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            cell.FlatStyle = FlatStyle.Flat;
            cell.Items.AddRange(items);
            return cell;
        }

        private void InitializeParamsChart()
        {
            // The three monitored names are looked up by address, and their order must match the
            // value order of MonitorParams_Update. Only the second one, the cam phase, carries a
            // unit: the degree sign.
            string[] paramsText = new string[3];
            paramsText[0] = ECamText.ParamName(0x348);
            paramsText[1] = ECamText.ParamName(0x355);
            paramsText[2] = ECamText.ParamName(0x361);

            string[] paramsUnit = { "", "°", "" };           
            paramPane.MonitorParamsText_Set(paramsText, paramsUnit);
        }

        private void InitializeEventHandlers()
        {
            dgvParam.DataError += dgvParam_DataError;
            dgvParam.CurrentCellChanged += dgvParam_CurrentCellChanged;
            dgvParam.CellMouseClick += dgvParam_CellMouseClick;
            dgvParam.CellEndEdit += dgvParam_CellEndEdit;

            paramPane.ActiveParamSetting += paramPane_ActiveParamSetting;        
        }

        /// <summary>
        /// Subscribing to DataError, even with an empty body, keeps the grid from showing its
        /// default error dialog, for example when a combo cell is given a value that is not in its
        /// item list.
        /// </summary>
        private void dgvParam_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        #endregion

        #region Event handlers
        private void dgvParam_CurrentCellChanged(object sender, EventArgs e)
        {
            // When no cell is current, CurrentRowIndex keeps its last row and nothing is
            // refreshed.
            if (dgvParam.CurrentCell == null)
            {
                return;
            }

            CurrentRowIndex = dgvParam.CurrentCell.RowIndex;
            CurrentParamInfo_Update();
            ParamsRelationChart_Update();
        }

        private void paramPane_ActiveParamSetting(object sender, EventArgs e)
        {
            // Runs for left clicks on a chart block: the block index picks the first parameter row
            // of its group, and an unknown index does nothing. Example: block 5 selects row 16,
            // which ParamsRelationChart_Update maps back to group 5, so the chart highlight stays
            // on the clicked block.
            ECamParamBlock paramBlock = sender as ECamParamBlock;
            if (paramBlock == null)
            {
                return;
            }

            switch (paramBlock.Index)
            {
                // 1. ECam开关	
                case 0:
                    dgvParam_SelectParamGroup(1);
                    break;
                // 2. 主定义块	
                case 1:
                    dgvParam_SelectParamGroup(3);
                    break;        		
                // 3. 主偏置补偿	
                case 2:                            
                    dgvParam_SelectParamGroup(6);
                    break;
                // 4. 可选齿轮	
                case 3:      
                    dgvParam_SelectParamGroup(11);
                    break;
                // 5. 差速齿轮开关
                case 4:
                    dgvParam_SelectParamGroup(14);
                    break;
                // 6. 离合器
                case 5:
                    dgvParam_SelectParamGroup(16);
                    break;
                // 7. 纠偏		
                case 6:
                    dgvParam_SelectParamGroup(25);
                    break;
                // 8. ECam表	
                case 7:
                    dgvParam_SelectParamGroup(28);
                    break;
                // 9. 偏置输出
                case 8:
                    dgvParam_SelectParamGroup(38);
                    break;
            }
        }

        private void dgvParam_SelectParamGroup(int rowIndex)
        {
            // Scrolls so that the row above the target is the first one displayed, then makes the
            // target row current and selected. Example: rowIndex 16 puts row 15 at the top and
            // selects row 16.
            int rowIndex2 = rowIndex - 1;
            if (rowIndex2 < 0 || rowIndex2 >= dgvParam.RowCount)
            {
                return;
            }
            dgvParam.FirstDisplayedScrollingRowIndex = rowIndex2;

            // The first check already ensures rowIndex ≥ 1; this one catches a target one past the
            // last row whose predecessor is still valid.
            if (rowIndex < 0 || rowIndex >= dgvParam.RowCount)
            {
                return;
            }

            dgvParam.ClearSelection();
            // Setting CurrentCell fires dgvParam_CurrentCellChanged, which updates the info pane
            // and reselects the chart block; that path never raises ActiveParamSetting, so the two
            // controls do not call each other in a loop.
            dgvParam.CurrentCell = dgvParam[0, rowIndex];
            dgvParam.CurrentCell.Selected = true;
        }

        private void dgvParam_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Ignores the name column and header clicks (RowIndex -1); a click on a value cell
            // enters edit mode at once with its text selected.
            if (e.ColumnIndex != 1 || e.RowIndex < 0 || e.RowIndex >= dgvParam.RowCount)
            {
                return;
            }
            dgvParam.BeginEdit(true);
        }

        private void dgvParam_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Reports each finished edit with the row index and the cell's current value; it is
            // not compared with the previous value, so an edit that ends unchanged still raises
            // the event.
            DataGridViewCell cell = dgvParam[e.ColumnIndex, e.RowIndex];
            if (cell == null)
            {
                return;
            }
            
            var args = new ECamParamValueChangedEventArgs();
            args.Index = e.RowIndex; 
            args.NewValue = cell.Value;

            if (ECamParamValueChanged != null)
            {
                ECamParamValueChanged(this, args);
            }
        }
        #endregion

        #region ParamsView
        private void ParamsGrid_UpdateState()
        {
            ECamParamViewBuffer paramBuffer;

            int rowsCount = viewBuffer.RowsCount;
            // Rows with a null buffer keep their earlier style and read-only state. Group-title
            // rows are always read-only; other rows follow IsReadonly.
            for (int i = 0; i < rowsCount; i++)
            {
                paramBuffer = viewBuffer.GetParamBuffer(i);
                if (paramBuffer != null)
                {
                    dgvParam.Rows[i].DefaultCellStyle.BackColor = paramBuffer.IsGroupTitle ? groupTitleBackColor : paramBackColor;
                    dgvParam[1, i].ReadOnly = paramBuffer.IsGroupTitle || paramBuffer.IsReadonly;
                }
            }
        }

        private void ParamGridCell_UpdateState(int rowIndex, bool readOnly)
        {
            if (rowIndex < 0 || rowIndex >= dgvParam.RowCount)
            {
                return;
            }

            dgvParam[1, rowIndex].ReadOnly = readOnly;        
        }

        private void ShowParamsInGrid()
        {
            ECamParamViewBuffer paramBuffer;

            int rowsCount = viewBuffer.RowsCount;
            // Column 0 gets Buffer[0] and column 1 gets Buffer[1]; rows with a null buffer keep
            // whatever they showed before.
            for (int i = 0; i < rowsCount; i++)
            {
                paramBuffer = viewBuffer.GetParamBuffer(i);
                if (paramBuffer != null)
                {
                    dgvParam[0, i].Value = paramBuffer.Buffer[0];
                    dgvParam[1, i].Value = paramBuffer.Buffer[1];
                }
            }
        }

        private void ShowParamInGrid(int rowIndex)
        {
            ECamParamViewBuffer paramBuffer = viewBuffer.GetParamBuffer(rowIndex);

            if (paramBuffer != null)
            {
                dgvParam[0, rowIndex].Value = paramBuffer.Buffer[0];
                dgvParam[1, rowIndex].Value = paramBuffer.Buffer[1];
            }
        }
        #endregion

        #region ParamsChart
        /// <summary>
        /// Maps the current row to its group's chart block: rows 0–1 → 0, 2–4 → 1, 5–9 → 2, 10–12 →
        /// 3, 13–14 → 4, 15–23 → 5, 24–26 → 6, 27–36 → 7 and 37–39 → 8. Rows from 40 up leave
        /// groupIndex at -1, which is still passed to SelectParamBlock. Example: row 20 selects
        /// block 5.
        /// </summary>
        private void ParamsRelationChart_Update(){
            int groupIndex = -1;    
            switch (CurrentRowIndex)
            {
                case 0:
                case 1:
                    groupIndex = 0;
                    break;
                case 2:
                case 3:
                case 4:
                    groupIndex = 1;
                    break;
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    groupIndex = 2;
                    break;
                case 10:
                case 11:
                case 12:
                    groupIndex = 3;
                    break;
                case 13:
                case 14:
                    groupIndex = 4;
                    break;
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                    groupIndex = 5;
                    break;
                case 24:
                case 25:
                case 26:
                    groupIndex = 6;
                    break;
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                    groupIndex = 7;
                    break;
                case 37:
                case 38:
                case 39:
                    groupIndex = 8;
                    break;
            }

            paramPane.SelectParamBlock(groupIndex);        
        }

        private void CurrentParamInfo_Update()
        {
            // Name and note are looked up by the row's parameter address, not by its row index; a
            // row without a buffer leaves the info pane as it was.
            var param = viewBuffer.GetParamBuffer(CurrentRowIndex);
            if (param == null)
            {
                return;
            }

            string paramName = ECamText.ParamName(param.Address);
            paramInfoPane.SetParamName(paramName);

            string paramNote = ECamText.ParamNote(param.Address);
            paramInfoPane.SetParamNote(paramNote);

            paramInfoPane.RefreshView();
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer_Client = new SplitContainer();
            this.splitContainer_Left = new SplitContainer();
            this.dgvParam = new DataGridViewEx();
            this.ColumnParamName = new DataGridViewTextBoxColumn();
            this.ColumnParamValue = new DataGridViewTextBoxColumn();
            this.paramInfoPane = new ECamParamInfoPane();
            this.paramPane = new ECamParamPane();
            this.splitContainer_Client.Panel1.SuspendLayout();
            this.splitContainer_Client.Panel2.SuspendLayout();
            this.splitContainer_Client.SuspendLayout();
            this.splitContainer_Left.Panel1.SuspendLayout();
            this.splitContainer_Left.Panel2.SuspendLayout();
            this.splitContainer_Left.SuspendLayout();
            ((ISupportInitialize)(this.dgvParam)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer_Client
            // 
            this.splitContainer_Client.Dock = DockStyle.Fill;
            this.splitContainer_Client.Location = new Point(0, 0);
            this.splitContainer_Client.Name = "splitContainer_Client";
            this.splitContainer_Client.Panel1.Controls.Add(this.splitContainer_Left);
            this.splitContainer_Client.Panel1MinSize = 150;
            this.splitContainer_Client.Panel2.Controls.Add(this.paramPane);
            this.splitContainer_Client.Panel2MinSize = 100;
            this.splitContainer_Client.Size = new Size(900, 600);
            this.splitContainer_Client.SplitterDistance = 500;
            this.splitContainer_Client.TabIndex = 1;
            // 
            // splitContainer_Left
            // 
            this.splitContainer_Left.Dock = DockStyle.Fill;
            this.splitContainer_Left.Location = new Point(0, 0);
            this.splitContainer_Left.Name = "splitContainer_Left";
            this.splitContainer_Left.Orientation = Orientation.Horizontal;
            this.splitContainer_Left.Panel1.Controls.Add(this.dgvParam);
            this.splitContainer_Left.Panel1MinSize = 100;
            this.splitContainer_Left.Panel2.Controls.Add(this.paramInfoPane);
            this.splitContainer_Left.Panel2MinSize = 80;
            this.splitContainer_Left.Size = new Size(500, 600);
            this.splitContainer_Left.SplitterDistance = 496;
            this.splitContainer_Left.TabIndex = 0;
            // 
            // dgvParam
            // 
            this.dgvParam.AllowUserToAddRows = false;
            this.dgvParam.AllowUserToDeleteRows = false;
            this.dgvParam.AllowUserToResizeRows = false;
            this.dgvParam.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvParam.Columns.AddRange(new DataGridViewColumn[] {
                this.ColumnParamName,
                this.ColumnParamValue});
            this.dgvParam.Dock = DockStyle.Fill;
            this.dgvParam.Location = new Point(0, 0);
            this.dgvParam.Name = "dgvParam";
            this.dgvParam.RowHeadersVisible = false;
            this.dgvParam.RowTemplate.Height = 20;
            this.dgvParam.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvParam.Size = new Size(500, 496);
            this.dgvParam.TabIndex = 0;
            // 
            // ColumnParamName
            // 
            this.ColumnParamName.HeaderText = "参数名称";
            this.ColumnParamName.Name = "ColumnParamName";
            this.ColumnParamName.ReadOnly = true;
            this.ColumnParamName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnParamValue
            // 
            this.ColumnParamValue.HeaderText = "参数值";
            this.ColumnParamValue.Name = "ColumnParamValue";
            this.ColumnParamValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // paramInfoPane
            // 
            this.paramInfoPane.Dock = DockStyle.Fill;
            this.paramInfoPane.Location = new Point(0, 0);
            this.paramInfoPane.Name = "paramInfoPane";
            this.paramInfoPane.Size = new Size(500, 100);
            this.paramInfoPane.TabIndex = 0;
            // 
            // paramPane
            // 
            this.paramPane.Dock = DockStyle.Fill;
            this.paramPane.Location = new Point(0, 0);
            this.paramPane.Name = "paramPane";
            this.paramPane.Size = new Size(396, 600);
            this.paramPane.TabIndex = 0;
            // 
            // ECamParamUserPane
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer_Client);
            this.Name = "ECamParamUserPane";
            this.Size = new Size(900, 600);
            this.splitContainer_Client.Panel1.ResumeLayout(false);
            this.splitContainer_Client.Panel2.ResumeLayout(false);
            this.splitContainer_Client.ResumeLayout(false);
            this.splitContainer_Left.Panel1.ResumeLayout(false);
            this.splitContainer_Left.Panel2.ResumeLayout(false);
            this.splitContainer_Left.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvParam)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Grid that commits the current edit on Enter and reports the key as handled, so the base
        /// class's own Enter handling is skipped.
        /// </summary>
        private class DataGridViewEx : DataGridView
        {
            protected override bool ProcessDialogKey(Keys keyData)
            {
                // Masking with KeyCode makes Enter match with any modifier held, such as
                // Shift+Enter.
                if ((keyData & Keys.KeyCode) == Keys.Enter)
                {
                    this.EndEdit();
                    return true;
                }

                return base.ProcessDialogKey(keyData);
            }
        }
    }
}
