/*
 * Compares two copies of the same Pn data for one axis of a drive project and lets the user copy
 * values between them. The left grid shows each parameter's current value from the parameter
 * editor data. The right grid shows the port function code from the I/O configuration data.
 * LoadToCompare must run first: it stores the axis, drive info, port configuration and parameter
 * data in fields, sets the title, and builds both grids through CompareToShow. Each sync button
 * copies two bytes per UInt16 Pn in one direction. It then calls RefreshSyncView, which updates
 * the rows CompareToShow built, in the same order, and raises the matching completion event.
 * Scroll and focus handlers keep the two grids aligned row for row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ServoLib.Language;

using ServoLib.Data;
using ServoLib.Project;
using ServoLib.DataX;

using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI
{
    public class PortDataSyncForm : Form
    {
        #region Fields
        /// <summary>
        /// Selects the axis data and the drive feature through its AxisIndex. All five data fields
        /// are set only in LoadToCompare, and each method below returns early while any of the four
        /// it checks is null.
        /// </summary>
        private AxisInfo theAxisInfo = null;
        private DriveProject theDrvProj = null;
        private DriveInfo theDrvInfo = null;

        /// <summary>
        /// I/O configuration side: supplies the list of Pns to compare and a two-byte port function
        /// code for each one, shown in the right grid.
        /// </summary>
        private PortConfigData thePortsCfgData = null;

        /// <summary>
        /// Parameter editor side: its NowBuffer for each Pn is shown in the left grid and is read
        /// or overwritten by the two sync methods.
        /// </summary>
        private ParamEditorDataX theParamsDataX = null;
        #endregion // Fields

        #region Constructors
        /// <summary>
        /// Creates the designer controls first so Initialize can set their texts; the grids stay
        /// empty until LoadToCompare is called.
        /// </summary>
        public PortDataSyncForm()
        {
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// Replaces the designer's default texts with strings looked up by key through GetUiText.
        /// </summary>
        private void Initialize()
        {
            this.Text = GetUiText("PortsSync_Title");

            label_LeftCaption.Text = GetUiText("PortsSync_LeftCaption");

            label_RightCaption.Text = GetUiText("PortsSync_RightCaption");
            
            button_SyncFromParamEditor.Text = GetUiText("PortsSync_FromParamEditor");
            label_SyncFromParamEditor.Text = GetUiText("PortsSync_FromParamEditorNote");

            button_SyncToParamEditor.Text = GetUiText("PortsSync_ToParamEditor");
            label_SyncToParamEditor.Text = GetUiText("PortsSync_ToParamEditorNote");

            button_Exit.Text = GetUiText("PortsSync_Exit");
        }
        #endregion // Constructors

        #region Load2Compare
        /// <summary>
        /// Raised only after the matching sync has written its data and refreshed the grids,
        /// passing on the button's EventArgs; a null check allows for no subscribers.
        /// </summary>
        public event EventHandler<EventArgs> SyncFromParamEditorCompleted;
        public event EventHandler<EventArgs> SyncToParamEditorCompleted;

        /// <summary>
        /// drvProj and axisInfo are dereferenced before any check, so neither may be null. If
        /// GetAxisData returns null, the two data fields keep their earlier values (null on a new
        /// form), and CompareToShow then returns without building rows.
        /// </summary>
        public void LoadToCompare(DriveProject drvProj, AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;
            theDrvProj = drvProj;
            theDrvInfo = drvProj.DrvInfo;

            AxisData axisData = drvProj.DataMgr.GetAxisData(theAxisInfo.AxisIndex);
            if (axisData != null)
            {
                thePortsCfgData = axisData.DIoData;
                theParamsDataX = axisData.ParamsData;
            }

            // For these two drive series the title is prefixed with the axis text and a colon, so
            // each axis's dialog can be told apart; other drives get the plain title.
            if (theDrvInfo.IsLTS600Series() || theDrvInfo.IsLES600Series())
            {
                this.Text = theAxisInfo.AxisText + ": " + GetUiText("PortsSync_Title");
            }
            else
            {
                this.Text = GetUiText("PortsSync_Title");
            }

            // The grids are built only when a feature exists for this axis and has
            // ParamEditorEnabled set. The sync buttons do not check this, so they still act on the
            // data when the grids are empty.
            IXRANEX.ProductInfo.Drive.Feature.DriveFeature df = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (df != null)
            {
                if (df.ParamEditorEnabled)
                {
                    CompareToShow();
                }
            }
        }
        #endregion // Load2Compare




        #region CompareToShow
        /// <summary>
        /// Builds both grids from the current data, inserts header row 0 in each, then one data row
        /// per qualifying Pn. It also attaches the scroll and focus handlers that link the two
        /// grids.
        /// </summary>
        private void CompareToShow()
        {
            if (theDrvInfo == null || theAxisInfo == null ||
                theParamsDataX == null || thePortsCfgData == null)
            {
                return;
            }

            if (grid_Left == null || grid_Right == null)
            {
                return;
            }

            PnInfoManager pnInfoMgr = theDrvInfo.PnInfoMgr;
            if (pnInfoMgr == null) { return; }

            PnTextInfo textInfo = pnInfoMgr.ThePnNameInfo;
            if (textInfo == null) { return; }


            // Data rows use this as DefaultHeight; the header rows get two pixels more.
            int rowHeight = 24;


            #region const define
            // col and item are scratch variables reused for every cell in both grids.
            int col = 0;
            string item = "";

            SourceGrid.Cells.Views.Cell lineCellLeft = null;
            SourceGrid.Cells.Views.Cell lineCellRight = null;
            #endregion // const define


            #region Init Left Grid
            // Columns 0 to 3 hold the address text, name, value and data type. FixedRows and
            // FixedColumns keep header row 0 and column 0 in view while scrolling.
            int cntLeft = 4;// Addr PnName Value DataType
            grid_Left.BorderStyle = BorderStyle.FixedSingle;

            grid_Left.ColumnsCount = cntLeft;
            grid_Left.DefaultHeight = rowHeight;
            grid_Left.EnableSort = false;
            grid_Left.VScrollPositionChanged += grid_Left_VScrollPositionChanged;

            grid_Left.Columns[0].Width = 80;
            grid_Left.Columns[1].Width = 300;
            grid_Left.Columns[2].Width = 80;
            grid_Left.Columns[3].Width = 80;

            grid_Left.FixedRows = 1;
            grid_Left.FixedColumns = 1;

            // The cast reaches the border and focus colour settings. If Selection is not a
            // SelectionBase, that styling and the focus-row linking are both skipped.
            SourceGrid.Selection.SelectionBase theSelectionBaseLeft = grid_Left.Selection as SourceGrid.Selection.SelectionBase;
            if (theSelectionBaseLeft != null)
            {
                DevAge.Drawing.RectangleBorder theFocusBorderLeft = theSelectionBaseLeft.Border;
                theFocusBorderLeft.SetWidth(0); // make border invisible
                theSelectionBaseLeft.Border = theFocusBorderLeft;

                // Setting the focus colour equal to the normal back colour keeps the focused cell
                // from getting a second highlight on top of the row selection.
                theSelectionBaseLeft.FocusBackColor = theSelectionBaseLeft.BackColor;
                theSelectionBaseLeft.EnableMultiSelection = false;

                theSelectionBaseLeft.FocusRowEntered += grid_Left_FocusRowEntered;
            }

            DevAge.Drawing.VisualElements.ColumnHeader elementColumnHeaderLeft = new DevAge.Drawing.VisualElements.ColumnHeader();
            elementColumnHeaderLeft.BackColor = Color.FromArgb(32, Color.Gray);

            SourceGrid.Cells.Views.ColumnHeader viewColumnHeaderLeft = new SourceGrid.Cells.Views.ColumnHeader();
            viewColumnHeaderLeft.Background = elementColumnHeaderLeft;
            viewColumnHeaderLeft.Font = new Font(Font.FontFamily, 10, FontStyle.Bold);

            // lRow holds the index of the last row inserted into the left grid. Starting at -1 and
            // incrementing before each insert puts the header at index 0.
            int lRow = -1;

            lRow++;
            grid_Left.Rows.Insert(lRow);
            grid_Left.Rows[lRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            grid_Left.Rows[lRow].Height = rowHeight + 2;

            col = 0;
            item = GetUiText("ParamsForm_PnAddr");
            grid_Left[lRow, col] = new SourceGrid.Cells.ColumnHeader(item);
            grid_Left[lRow, col].View = viewColumnHeaderLeft;

            col = 1;
            item = GetUiText("ParamsForm_ParamName");
            grid_Left[lRow, col] = new SourceGrid.Cells.ColumnHeader(item);
            grid_Left[lRow, col].View = viewColumnHeaderLeft;

            col = 2;
            item = GetUiText("ParamsForm_NowValue");
            grid_Left[lRow, col] = new SourceGrid.Cells.ColumnHeader(item);
            grid_Left[lRow, col].View = viewColumnHeaderLeft;

            col = 3;
            item = GetUiText("ParamsForm_DataType");
            grid_Left[lRow, col] = new SourceGrid.Cells.ColumnHeader(item);
            grid_Left[lRow, col].View = viewColumnHeaderLeft;
            #endregion // Init Left Grid


            #region Init Right Grid
            // The right grid uses the same layout as the left one. Only its value column differs:
            // it shows the port function code, headed by the set-value text.
            int cntRight = 4;// Addr PnName Value DataType
            grid_Right.BorderStyle = BorderStyle.FixedSingle;

            grid_Right.ColumnsCount = cntRight;
            grid_Right.DefaultHeight = rowHeight;
            grid_Right.EnableSort = false;
            grid_Right.VScrollPositionChanged += grid_Right_VScrollPositionChanged;

            grid_Right.Columns[0].Width = 80;
            grid_Right.Columns[1].Width = 300;
            grid_Right.Columns[2].Width = 80;
            grid_Right.Columns[3].Width = 80;

            grid_Right.FixedRows = 1;
            grid_Right.FixedColumns = 1;

            SourceGrid.Selection.SelectionBase theSelectionBaseRight = grid_Right.Selection as SourceGrid.Selection.SelectionBase;
            if (theSelectionBaseRight != null)
            {
                DevAge.Drawing.RectangleBorder theFocusBorderRight = theSelectionBaseRight.Border;
                theFocusBorderRight.SetWidth(0); // make border invisible
                theSelectionBaseRight.Border = theFocusBorderRight;

                theSelectionBaseRight.FocusBackColor = theSelectionBaseRight.BackColor;
                theSelectionBaseRight.EnableMultiSelection = false;

                theSelectionBaseRight.FocusRowEntered += grid_Right_FocusRowEntered;
            }

            DevAge.Drawing.VisualElements.ColumnHeader elementColumnHeaderRight = new DevAge.Drawing.VisualElements.ColumnHeader();
            elementColumnHeaderRight.BackColor = Color.FromArgb(32, Color.Gray);

            SourceGrid.Cells.Views.ColumnHeader viewColumnHeaderRight = new SourceGrid.Cells.Views.ColumnHeader();
            viewColumnHeaderRight.Background = elementColumnHeaderRight;
            viewColumnHeaderRight.Font = new Font(Font.FontFamily, 10, FontStyle.Bold);

            // rRow plays the same role for the right grid as lRow does for the left.
            int rRow = -1;

            rRow++;
            grid_Right.Rows.Insert(rRow);
            grid_Right.Rows[rRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            grid_Right.Rows[rRow].Height = rowHeight + 2;

            col = 0;
            item = GetUiText("ParamsForm_PnAddr");
            grid_Right[rRow, col] = new SourceGrid.Cells.ColumnHeader(item);
            grid_Right[rRow, col].View = viewColumnHeaderLeft;

            col = 1;
            item = GetUiText("ParamsForm_ParamName");
            grid_Right[rRow, col] = new SourceGrid.Cells.ColumnHeader(item);
            grid_Right[rRow, col].View = viewColumnHeaderLeft;

            col = 2;
            item = GetUiText("ParamsForm_SetValue");
            grid_Right[rRow, col] = new SourceGrid.Cells.ColumnHeader(item);
            grid_Right[rRow, col].View = viewColumnHeaderLeft;

            col = 3;
            item = GetUiText("ParamsForm_DataType");
            grid_Right[rRow, col] = new SourceGrid.Cells.ColumnHeader(item);
            grid_Right[rRow, col].View = viewColumnHeaderLeft;
            #endregion // Init Right Grid




            // Each grid gets one shared view for equal rows and one cyan view for differing rows.
            // Every cell is given one of these by reference, so a row's colour follows the view it
            // points to.
            SourceGrid.Cells.Views.Cell lineCellLeftEq = new SourceGrid.Cells.Views.Cell();
            SourceGrid.Cells.Views.Cell lineCellLeftDif = new SourceGrid.Cells.Views.Cell();
            lineCellLeftDif.BackColor = Color.Cyan;

            SourceGrid.Cells.Views.Cell lineCellRightEq = new SourceGrid.Cells.Views.Cell();
            SourceGrid.Cells.Views.Cell lineCellRightDif = new SourceGrid.Cells.Views.Cell();
            lineCellRightDif.BackColor = Color.Cyan;

            // GetPnItems fills an array sized by GetPnCnt. Each uint entry is then cast to a
            // ushort Pn number.
            int pnCnt = thePortsCfgData.GetPnCnt();
            uint[] portPnArr = new uint[pnCnt];
            thePortsCfgData.GetPnItems(portPnArr);

            PnInfo pnInfo = null;
            ParamDataX paramX = null;
            byte[] codeBuf = null;

            ushort thePn = 0;
            int i = 0;
            // A Pn gets a row only when its PnInfo, parameter and function code all exist and its
            // type is UInt16. Since both grids use the same filter, lRow and rRow advance together
            // and row n on the left matches row n on the right.
            while (i < pnCnt)
            {
                thePn = (ushort)portPnArr[i];

                pnInfo = pnInfoMgr.GetPnInfo(thePn);
                paramX = theParamsDataX.GetParam(thePn);
                codeBuf = thePortsCfgData.GetPortFuncCode(thePn);

                if (pnInfo != null && paramX != null && codeBuf != null)
                {
                    if (pnInfo.DataType == (uint)PnDataType.UInt16)
                    {
                        // Only the first two bytes are compared, so both buffers need at least two
                        // bytes or indexing throws. For example, code bytes 05 00 against
                        // NowBuffer 05 00 give the plain view; if either byte differs, both rows
                        // turn cyan.
                        if (codeBuf[0] != paramX.NowBuffer[0] || codeBuf[1] != paramX.NowBuffer[1])
                        {
                            lineCellLeft = lineCellLeftDif;
                            lineCellRight = lineCellRightDif;
                        }
                        else
                        {
                            lineCellLeft = lineCellLeftEq;
                            lineCellRight = lineCellRightEq;
                        }


                        lRow++;
                        grid_Left.Rows.Insert(lRow);
                        grid_Left.Rows[lRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                        col = 0;
                        grid_Left[lRow, col] = new SourceGrid.Cells.Cell();
                        grid_Left[lRow, col].View = lineCellLeft;
                        // Column 0 shows the Pn number formatted by PnNameText; column 1 shows its
                        // name from the PnTextInfo table.
                        item = ParamHelper.PnNameText((ushort)thePn);
                        grid_Left[lRow, col].Value = item;

                        col = 1;
                        grid_Left[lRow, col] = new SourceGrid.Cells.Cell();
                        grid_Left[lRow, col].View = lineCellLeft;
                        item = textInfo.Get((uint)thePn);
                        grid_Left[lRow, col].Value = item;

                        col = 2;
                        grid_Left[lRow, col] = new SourceGrid.Cells.Cell();
                        grid_Left[lRow, col].View = lineCellLeft;
                        // The left value is the parameter's NowBuffer, formatted as a decimal
                        // according to its data type.
                        item = ParamHelper.ParamValueString_Decimal(paramX.NowBuffer, pnInfo.DataType);
                        grid_Left[lRow, col].Value = item;

                        col = 3;
                        grid_Left[lRow, col] = new SourceGrid.Cells.Cell();
                        grid_Left[lRow, col].View = lineCellLeft;
                        item = ParamHelper.ParamDataTypeString(pnInfo.DataType);
                        grid_Left[lRow, col].Value = item;




                        rRow++;
                        grid_Right.Rows.Insert(rRow);
                        grid_Right.Rows[rRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;


                        col = 0;
                        grid_Right[rRow, col] = new SourceGrid.Cells.Cell();
                        grid_Right[rRow, col].View = lineCellRight;
                        item = ParamHelper.PnNameText((ushort)thePn);
                        grid_Right[rRow, col].Value = item;

                        col = 1;
                        grid_Right[rRow, col] = new SourceGrid.Cells.Cell();
                        grid_Right[rRow, col].View = lineCellRight;
                        item = textInfo.Get((uint)thePn);
                        grid_Right[rRow, col].Value = item;

                        col = 2;
                        grid_Right[rRow, col] = new SourceGrid.Cells.Cell();
                        grid_Right[rRow, col].View = lineCellRight;
                        // The right value is the function code bytes formatted the same way, so
                        // equal bytes always show equal text in both grids.
                        item = ParamHelper.ParamValueString_Decimal(codeBuf, pnInfo.DataType);
                        grid_Right[rRow, col].Value = item;

                        col = 3;
                        grid_Right[rRow, col] = new SourceGrid.Cells.Cell();
                        grid_Right[rRow, col].View = lineCellRight;
                        item = ParamHelper.ParamDataTypeString(pnInfo.DataType);
                        grid_Right[rRow, col].Value = item;
                    }
                }

                i++;
            }
            // Repaints both grids after all rows and views have been set.
            grid_Left.Invalidate();
            grid_Right.Invalidate();
        }

        /// <summary>
        /// Copies the left grid's vertical scroll value to the right grid. The equality check stops
        /// the right grid's own handler from writing the value back and starting a loop. A value
        /// outside the right scroll bar's Minimum to Maximum range is ignored rather than assigned.
        /// </summary>
        private void grid_Left_VScrollPositionChanged(object sender, SourceGrid.ScrollPositionChangedEventArgs e)
        {
            int leftVal = grid_Left.VScrollBar.Value;
            if (grid_Right.VScrollBar.Value == leftVal)
            {
                return;
            }

            if (leftVal < grid_Right.VScrollBar.Minimum ||
                leftVal > grid_Right.VScrollBar.Maximum)
            {
                return;
            }

            grid_Right.VScrollBar.Value = leftVal;
        }

        /// <summary>
        /// Selects the same row index in the right grid when focus enters a left row, which works
        /// because rows line up by index. The equality check stops the echo from the right grid's
        /// handler, and indexes past the right grid's row count are ignored.
        /// </summary>
        private void grid_Left_FocusRowEntered(object sender, SourceGrid.RowEventArgs e)
        {
            if (grid_Right.Selection.ActivePosition.Row == e.Row)
            {
                return;
            }

            if (e.Row < 0 || e.Row >= grid_Right.RowsCount)
            {
                return;
            }

            grid_Right.Selection.SelectRow(e.Row, true);
        }

        /// <summary>
        /// Mirror of the left scroll handler: copies the right scroll value to the left grid under
        /// the same equality and range checks.
        /// </summary>
        private void grid_Right_VScrollPositionChanged(object sender, SourceGrid.ScrollPositionChangedEventArgs e)
        {
            int rightVal = grid_Right.VScrollBar.Value;
            if (grid_Left.VScrollBar.Value == rightVal)
            {
                return;
            }

            if (rightVal < grid_Left.VScrollBar.Minimum ||
                rightVal > grid_Left.VScrollBar.Maximum)
            {
                return;
            }

            grid_Left.VScrollBar.Value = rightVal;
        }

        /// <summary>
        /// Mirror of the left focus handler: selects the same row index in the left grid, skipping
        /// echoes and indexes past the left grid's rows.
        /// </summary>
        private void grid_Right_FocusRowEntered(object sender, SourceGrid.RowEventArgs e)
        {
            if (grid_Left.Selection.ActivePosition.Row == e.Row)
            {
                return;
            }

            if (e.Row < 0 || e.Row >= grid_Left.RowsCount)
            {
                return;
            }

            grid_Left.Selection.SelectRow(e.Row, true);
        }
        #endregion // CompareToShow
        






        #region Sync
        /// <summary>
        /// Writes the data first, then refreshes the colours and values from it, then shows the
        /// green status text and raises SyncFromParamEditorCompleted. The status text stays until
        /// the next sync.
        /// </summary>
        private void button_SyncFromParamEditor_Click(object sender, EventArgs e)
        {
            SyncFromParameterEditor();

            RefreshSyncView();

            label_SyncResult.Text = GetUiText("PortSync_FromParamEditorCompleted");
            label_SyncResult.BackColor = Color.DarkGreen;
            label_SyncResult.ForeColor = Color.White;

            if (SyncFromParamEditorCompleted != null)
            {
                SyncFromParamEditorCompleted(this, e);
            }
        }

        /// <summary>
        /// For each UInt16 Pn with PnInfo and a parameter, copies the first two bytes of NowBuffer
        /// into a two-byte buffer and stores it as that Pn's port function code. NowBuffer must
        /// hold at least two bytes for Array.Copy to succeed.
        /// </summary>
        private void SyncFromParameterEditor()
        {
            if (theDrvInfo == null || theAxisInfo == null ||
                theParamsDataX == null || thePortsCfgData == null)
            {
                return;
            }
            
            PnInfoManager pnInfoMgr = theDrvInfo.PnInfoMgr;
            if (pnInfoMgr == null) { return; }

            int pnCnt = thePortsCfgData.GetPnCnt();
            uint[] portPnArr = new uint[pnCnt];
            thePortsCfgData.GetPnItems(portPnArr);

            PnInfo pnInfo = null;
            ParamDataX paramX = null;
            byte[] codeBuf = new byte[2];

            ushort thePn = 0;
            int i = 0;
            while (i < pnCnt)
            {
                thePn = (ushort)portPnArr[i];

                pnInfo = pnInfoMgr.GetPnInfo(thePn);
                paramX = theParamsDataX.GetParam(thePn);
                
                if (pnInfo != null && paramX != null && codeBuf != null)
                {
                    if (pnInfo.DataType == (uint)PnDataType.UInt16)
                    {
                        Array.Copy(paramX.NowBuffer, codeBuf, 2);
                        thePortsCfgData.SetPortFuncCode((ushort)thePn, codeBuf);
                    }
                }

                i++;
            }
        }

        /// <summary>
        /// Updates the existing rows in place instead of rebuilding them. It walks the same Pn list
        /// with the same filter as CompareToShow, so the nth qualifying Pn lands on row n. Only the
        /// value column text changes; all four cells get the equal or cyan view again.
        /// </summary>
        private void RefreshSyncView()
        {
            if (theDrvInfo == null || theAxisInfo == null ||
                theParamsDataX == null || thePortsCfgData == null)
            {
                return;
            }

            if (grid_Left == null || grid_Right == null)
            {
                return;
            }

            PnInfoManager pnInfoMgr = theDrvInfo.PnInfoMgr;
            if (pnInfoMgr == null) { return; }

            PnTextInfo textInfo = pnInfoMgr.ThePnNameInfo;
            if (textInfo == null) { return; }


            int col = 0;
            string item = "";
            SourceGrid.Cells.Views.Cell lineCellLeft = null;
            SourceGrid.Cells.Views.Cell lineCellRight = null;

            SourceGrid.Cells.Views.Cell lineCellLeftEq = new SourceGrid.Cells.Views.Cell();
            SourceGrid.Cells.Views.Cell lineCellLeftDif = new SourceGrid.Cells.Views.Cell();
            lineCellLeftDif.BackColor = Color.Cyan;
            SourceGrid.Cells.Views.Cell lineCellRightEq = new SourceGrid.Cells.Views.Cell();
            SourceGrid.Cells.Views.Cell lineCellRightDif = new SourceGrid.Cells.Views.Cell();
            lineCellRightDif.BackColor = Color.Cyan;

            // Both counters start on header row 0 and are incremented before use, so the first
            // qualifying Pn updates row 1.
            int lRow = 0;
            int rRow = 0;
            int pnCnt = thePortsCfgData.GetPnCnt();
            uint[] portPnArr = new uint[pnCnt];
            thePortsCfgData.GetPnItems(portPnArr);

            PnInfo pnInfo = null;
            ParamDataX paramX = null;
            byte[] codeBuf = null;

            ushort thePn = 0;
            int i = 0;
            while (i < pnCnt)
            {
                thePn = (ushort)portPnArr[i];

                pnInfo = pnInfoMgr.GetPnInfo(thePn);
                paramX = theParamsDataX.GetParam(thePn);
                codeBuf = thePortsCfgData.GetPortFuncCode(thePn);

                if (pnInfo != null && paramX != null && codeBuf != null)
                {
                    if (pnInfo.DataType == (uint)PnDataType.UInt16)
                    {
                        if (codeBuf[0] != paramX.NowBuffer[0] || codeBuf[1] != paramX.NowBuffer[1])
                        {
                            lineCellLeft = lineCellLeftDif;
                            lineCellRight = lineCellRightDif;
                        }
                        else
                        {
                            lineCellLeft = lineCellLeftEq;
                            lineCellRight = lineCellRightEq;
                        }





                        lRow++;
                        // If the grid has fewer rows than qualifying Pns, for instance because
                        // CompareToShow returned early, the write for this row is skipped instead
                        // of indexing past the end.
                        if (lRow < grid_Left.RowsCount)
                        {
                            col = 0;
                            grid_Left[lRow, col].View = lineCellLeft;

                            col = 1;
                            grid_Left[lRow, col].View = lineCellLeft;

                            col = 2;
                            item = ParamHelper.ParamValueString_Decimal(paramX.NowBuffer, pnInfo.DataType);
                            grid_Left[lRow, col].Value = item;
                            grid_Left[lRow, col].View = lineCellLeft;

                            col = 3;
                            grid_Left[lRow, col].View = lineCellLeft;
                        }





                        rRow++;
                        if (rRow < grid_Right.RowsCount)
                        {
                            col = 0;
                            grid_Right[rRow, col].View = lineCellRight;

                            col = 1;
                            grid_Right[rRow, col].View = lineCellRight;

                            col = 2;
                            item = ParamHelper.ParamValueString_Decimal(codeBuf, pnInfo.DataType);
                            grid_Right[rRow, col].View = lineCellRight;
                            grid_Right[rRow, col].Value = item;

                            col = 3;
                            grid_Right[rRow, col].View = lineCellRight;
                        }
                    }
                }

                i++;
            }
            grid_Left.Invalidate();
            grid_Right.Invalidate();
        }
        #endregion // Sync

        #region SyncToParameterEditor
        /// <summary>
        /// Same sequence as the other sync button, in the opposite direction, ending with
        /// SyncToParamEditorCompleted.
        /// </summary>
        private void button_SyncToParamEditor_Click(object sender, EventArgs e)
        {
            SyncToParameterEditor();

            RefreshSyncView();

            label_SyncResult.Text = GetUiText("PortSync_ToParamEditorCompleted");
            label_SyncResult.BackColor = Color.DarkGreen;
            label_SyncResult.ForeColor = Color.White;

            if (SyncToParamEditorCompleted != null)
            {
                SyncToParamEditorCompleted(this, e);
            }
        }

        /// <summary>
        /// For each UInt16 Pn with PnInfo, a parameter and a function code, overwrites the first
        /// two bytes of the array returned by NowBuffer with the function code. Any later bytes of
        /// that array are left unchanged.
        /// </summary>
        private void SyncToParameterEditor()
        {
            if (theDrvInfo == null || theAxisInfo == null ||
                theParamsDataX == null || thePortsCfgData == null)
            {
                return;
            }

            PnInfoManager pnInfoMgr = theDrvInfo.PnInfoMgr;
            if (pnInfoMgr == null) { return; }

            int pnCnt = thePortsCfgData.GetPnCnt();
            uint[] portPnArr = new uint[pnCnt];
            thePortsCfgData.GetPnItems(portPnArr);

            PnInfo pnInfo = null;
            ParamDataX paramX = null;
            byte[] codeBuf = null;

            ushort thePn = 0;
            int i = 0;
            while (i < pnCnt)
            {
                thePn = (ushort)portPnArr[i];

                pnInfo = pnInfoMgr.GetPnInfo(thePn);
                paramX = theParamsDataX.GetParam(thePn);
                codeBuf = thePortsCfgData.GetPortFuncCode(thePn);

                if (pnInfo != null && paramX != null && codeBuf != null)
                {
                    if (pnInfo.DataType == (uint)PnDataType.UInt16)
                    {
                        Array.Copy(codeBuf, paramX.NowBuffer, 2);
                    }
                }

                i++;
            }
        }
        #endregion // SyncToParameterEditor




        /// <summary>
        /// Setting DialogResult closes a form shown with ShowDialog. Nothing is undone, so any sync
        /// already done stays in the data.
        /// </summary>
        private void button_Exit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Every UI string on this form is looked up by key in the shared common strings of
        /// LanguageManager.
        /// </summary>
        private string GetUiText(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }

        #region Designer support code
        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent never assigns it, so it stays
        /// null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tlp_Client;
        private SourceGrid.Grid grid_Left;
        private SourceGrid.Grid grid_Right;
        private Panel panel_Bottom;
        private Button button_Exit;
        private Label label_LeftCaption;
        private Label label_RightCaption;
        private Button button_SyncFromParamEditor;
        private Button button_SyncToParamEditor;
        private Label label_SyncToParamEditor;
        private Label label_SyncFromParamEditor;
        private Label label_SyncResult;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table: captions in row 0, the two grids in row 1, the status label
        /// in row 2 and the button panel in row 3, with the last two spanning both columns.
        /// Initialize replaces the designer texts, and CompareToShow resets both grids to four
        /// columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Client = new TableLayoutPanel();
            this.label_SyncResult = new Label();
            this.grid_Left = new SourceGrid.Grid();
            this.grid_Right = new SourceGrid.Grid();
            this.panel_Bottom = new Panel();
            this.label_SyncToParamEditor = new Label();
            this.label_SyncFromParamEditor = new Label();
            this.button_SyncToParamEditor = new Button();
            this.button_Exit = new Button();
            this.button_SyncFromParamEditor = new Button();
            this.label_LeftCaption = new Label();
            this.label_RightCaption = new Label();
            this.tlp_Client.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlp_Client.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlp_Client.Controls.Add(this.label_SyncResult, 0, 2);
            this.tlp_Client.Controls.Add(this.grid_Left, 0, 1);
            this.tlp_Client.Controls.Add(this.grid_Right, 1, 1);
            this.tlp_Client.Controls.Add(this.panel_Bottom, 0, 3);
            this.tlp_Client.Controls.Add(this.label_LeftCaption, 0, 0);
            this.tlp_Client.Controls.Add(this.label_RightCaption, 1, 0);
            this.tlp_Client.Dock = DockStyle.Fill;
            this.tlp_Client.Location = new Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 4;
            this.tlp_Client.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlp_Client.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tlp_Client.RowStyles.Add(new RowStyle(SizeType.Absolute, 155F));
            this.tlp_Client.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlp_Client.Size = new Size(982, 562);
            this.tlp_Client.TabIndex = 2;
            // 
            // label_SyncResult
            // 
            this.label_SyncResult.BorderStyle = BorderStyle.FixedSingle;
            this.tlp_Client.SetColumnSpan(this.label_SyncResult, 2);
            this.label_SyncResult.Dock = DockStyle.Fill;
            this.label_SyncResult.Font = new Font("Microsoft YaHei", 10.8F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(134)));
            this.label_SyncResult.Location = new Point(3, 362);
            this.label_SyncResult.Margin = new Padding(3, 3, 3, 1);
            this.label_SyncResult.Name = "label_SyncResult";
            this.label_SyncResult.Size = new Size(976, 44);
            this.label_SyncResult.TabIndex = 9;
            this.label_SyncResult.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // grid_Left
            // 
            this.grid_Left.BorderStyle = BorderStyle.FixedSingle;
            this.grid_Left.ColumnsCount = 6;
            this.grid_Left.Dock = DockStyle.Fill;
            this.grid_Left.EnableSort = false;
            this.grid_Left.Location = new Point(3, 36);
            this.grid_Left.Margin = new Padding(3, 0, 3, 3);
            this.grid_Left.Name = "grid_Left";
            this.grid_Left.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Left.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_Left.Size = new Size(485, 320);
            this.grid_Left.TabIndex = 4;
            this.grid_Left.TabStop = true;
            this.grid_Left.ToolTipText = "";
            // 
            // grid_Right
            // 
            this.grid_Right.BorderStyle = BorderStyle.FixedSingle;
            this.grid_Right.ColumnsCount = 6;
            this.grid_Right.Dock = DockStyle.Fill;
            this.grid_Right.EnableSort = false;
            this.grid_Right.Location = new Point(494, 36);
            this.grid_Right.Margin = new Padding(3, 0, 3, 3);
            this.grid_Right.Name = "grid_Right";
            this.grid_Right.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Right.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_Right.Size = new Size(485, 320);
            this.grid_Right.TabIndex = 5;
            this.grid_Right.TabStop = true;
            this.grid_Right.ToolTipText = "";
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.BorderStyle = BorderStyle.FixedSingle;
            this.tlp_Client.SetColumnSpan(this.panel_Bottom, 2);
            this.panel_Bottom.Controls.Add(this.label_SyncToParamEditor);
            this.panel_Bottom.Controls.Add(this.label_SyncFromParamEditor);
            this.panel_Bottom.Controls.Add(this.button_SyncToParamEditor);
            this.panel_Bottom.Controls.Add(this.button_Exit);
            this.panel_Bottom.Controls.Add(this.button_SyncFromParamEditor);
            this.panel_Bottom.Dock = DockStyle.Fill;
            this.panel_Bottom.Location = new Point(3, 407);
            this.panel_Bottom.Margin = new Padding(3, 0, 3, 5);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new Size(976, 150);
            this.panel_Bottom.TabIndex = 6;
            // 
            // label_SyncToParamEditor
            // 
            this.label_SyncToParamEditor.AutoSize = true;
            this.label_SyncToParamEditor.Font = new Font("Microsoft YaHei", 10.8F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(134)));
            this.label_SyncToParamEditor.Location = new Point(327, 66);
            this.label_SyncToParamEditor.Name = "label_SyncToParamEditor";
            this.label_SyncToParamEditor.Size = new Size(451, 20);
            this.label_SyncToParamEditor.TabIndex = 5;
            this.label_SyncToParamEditor.Text = "从“I/O配置”同步到“参数编辑器”，更新参数编辑器“当前值”";
            this.label_SyncToParamEditor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_SyncFromParamEditor
            // 
            this.label_SyncFromParamEditor.AutoSize = true;
            this.label_SyncFromParamEditor.Font = new Font("Microsoft YaHei", 10.8F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(134)));
            this.label_SyncFromParamEditor.Location = new Point(327, 25);
            this.label_SyncFromParamEditor.Name = "label_SyncFromParamEditor";
            this.label_SyncFromParamEditor.Size = new Size(451, 20);
            this.label_SyncFromParamEditor.TabIndex = 4;
            this.label_SyncFromParamEditor.Text = "从“参数编辑器”同步到“I/O配置”，获取参数编辑器“当前值”";
            this.label_SyncFromParamEditor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // button_SyncToParamEditor
            // 
            this.button_SyncToParamEditor.Font = new Font("Microsoft YaHei", 10.8F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(134)));
            this.button_SyncToParamEditor.Location = new Point(21, 60);
            this.button_SyncToParamEditor.Name = "button_SyncToParamEditor";
            this.button_SyncToParamEditor.Size = new Size(300, 32);
            this.button_SyncToParamEditor.TabIndex = 2;
            this.button_SyncToParamEditor.Text = "参数编辑器 <<< I/O配置";
            this.button_SyncToParamEditor.UseVisualStyleBackColor = true;
            this.button_SyncToParamEditor.Click += new EventHandler(this.button_SyncToParamEditor_Click);
            // 
            // button_Exit
            // 
            this.button_Exit.Font = new Font("Microsoft YaHei", 10.8F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(134)));
            this.button_Exit.Location = new Point(21, 100);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new Size(300, 32);
            this.button_Exit.TabIndex = 1;
            this.button_Exit.Text = "退出";
            this.button_Exit.UseVisualStyleBackColor = true;
            this.button_Exit.Click += new EventHandler(this.button_Exit_Click);
            // 
            // button_SyncFromParamEditor
            // 
            this.button_SyncFromParamEditor.Font = new Font("Microsoft YaHei", 10.8F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(134)));
            this.button_SyncFromParamEditor.Location = new Point(21, 19);
            this.button_SyncFromParamEditor.Name = "button_SyncFromParamEditor";
            this.button_SyncFromParamEditor.Size = new Size(300, 32);
            this.button_SyncFromParamEditor.TabIndex = 0;
            this.button_SyncFromParamEditor.Text = "参数编辑器 >>> I/O配置";
            this.button_SyncFromParamEditor.UseVisualStyleBackColor = true;
            this.button_SyncFromParamEditor.Click += new EventHandler(this.button_SyncFromParamEditor_Click);
            // 
            // label_LeftCaption
            // 
            this.label_LeftCaption.BorderStyle = BorderStyle.FixedSingle;
            this.label_LeftCaption.Dock = DockStyle.Fill;
            this.label_LeftCaption.Font = new Font("Microsoft YaHei", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(134)));
            this.label_LeftCaption.Location = new Point(3, 3);
            this.label_LeftCaption.Margin = new Padding(3, 3, 3, 1);
            this.label_LeftCaption.Name = "label_LeftCaption";
            this.label_LeftCaption.Size = new Size(485, 32);
            this.label_LeftCaption.TabIndex = 7;
            this.label_LeftCaption.Text = "< 参数编辑器中I/O配置Pn数据 >";
            this.label_LeftCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_RightCaption
            // 
            this.label_RightCaption.AutoSize = true;
            this.label_RightCaption.BorderStyle = BorderStyle.FixedSingle;
            this.label_RightCaption.Dock = DockStyle.Fill;
            this.label_RightCaption.Font = new Font("Microsoft YaHei", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(134)));
            this.label_RightCaption.Location = new Point(494, 3);
            this.label_RightCaption.Margin = new Padding(3, 3, 3, 1);
            this.label_RightCaption.Name = "label_RightCaption";
            this.label_RightCaption.Size = new Size(485, 32);
            this.label_RightCaption.TabIndex = 8;
            this.label_RightCaption.Text = "< I/O配置中Pn数据 >";
            this.label_RightCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PortDataSyncForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(982, 562);
            this.Controls.Add(this.tlp_Client);
            this.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(900, 600);
            this.Name = "PortDataSyncForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "I/O配置：数据同步";
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion // Designer support code
    }
}
