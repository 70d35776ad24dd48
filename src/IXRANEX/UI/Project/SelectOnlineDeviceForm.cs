/*
 * Lets the user pick one detected online drive from a grid to create a project from it. The
 * constructor builds only the header row. LoadOnlineDriveInfo then stores the
 * OnlineDriveInfoManager and adds one row per drive, with grid row i + 1 standing for manager
 * index i. Focusing a row converts it back to a manager index, marks that drive as selected in the
 * manager, and writes a summary of it into the bottom note. The Create button reads the manager's
 * selection, so LoadOnlineDriveInfo must have been called before the user can press it.
 */
using System;
using System.Windows.Forms;
using IXRANEX.ProductInfo;
using IXRANEX.UI.Project.Language;
using System.Drawing;
using DevAge.Drawing.VisualElements;
using DevAge.Drawing;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Views;
using SourceGrid.Selection;

namespace IXRANEX.UI.Project 
{
    public partial class SelectOnlineDeviceForm : Form
    {
        /// <summary>
        /// Shared by the grid filling code, the row focus handler and the Create button; it stays
        /// null until LoadOnlineDriveInfo is called.
        /// </summary>
        private OnlineDriveInfoManager theOnlineDrvInfoMgr;

        /// <summary>
        /// Adds the data rows after the header row that the constructor built, and selects the
        /// first drive when at least one row exists.
        /// </summary>
        public void LoadOnlineDriveInfo(OnlineDriveInfoManager data)
        {
            theOnlineDrvInfoMgr = data;
            ShowInDriveInfoGrid();
        }

        /// <summary>
        /// InitializeComponent must run first, because LoadUiText and LoadDriveInfoGrid change
        /// controls that it creates.
        /// </summary>
        public SelectOnlineDeviceForm()
        {
            InitializeComponent();
            LoadUiText();
            LoadDriveInfoGrid();
        }

        #region ui init
        /// <summary>
        /// Replaces the designer's default captions with strings looked up by key. The bottom note
        /// stays empty until a drive is selected or an error is shown.
        /// </summary>
        private void LoadUiText()
        {
            // 标题
            this.Text = GetUiText("Online_SelectDeviceTitle");
            label_TitleNote.Text = GetUiText("Online_SelectToCreateNote");
            button_Create.Text = GetUiText("Online_CreateProject");
            button_Cancel.Text = GetUiText("Online_Cancel");
       
        }

        /// <summary>
        /// Builds only the fixed header row; ShowInDriveInfoGrid adds the data rows later.
        /// </summary>
        private void LoadDriveInfoGrid()
        {
            const int colCount = 6;
            const int rowHeight = 28;
            string strName = "";

            // border
            grid_DriveInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // Setup Grid
            grid_DriveInfo.EnableSort = false;
            grid_DriveInfo.ColumnsCount = colCount;
            grid_DriveInfo.DefaultHeight = rowHeight;
            // One fixed row keeps the header in view and unselectable as data, which is why row
            // indexes are shifted by one elsewhere.
            grid_DriveInfo.FixedRows = 1;

            // 默认列宽
            grid_DriveInfo.Columns[0].Width = 120;
            grid_DriveInfo.Columns[1].Width = 200;
            grid_DriveInfo.Columns[2].Width = 140;
            grid_DriveInfo.Columns[3].Width = 160;
            grid_DriveInfo.Columns[4].Width = 160;
            grid_DriveInfo.Columns[5].Width = 160;

            // Integrate with SelectionMode over GridVirtual.Selection Object
            SelectionBase selBase = grid_DriveInfo.Selection as SelectionBase;
            // When the selection object is not a SelectionBase, no focus handler is attached, so
            // clicking a row will not change the manager's selection.
            if (selBase != null)
            {
                // Giving the focused row the normal selection colour makes it look the same as any
                // other selected row.
                selBase.FocusBackColor = selBase.BackColor;
                selBase.EnableMultiSelection = false;

                // Remove the border around a single cell
                RectangleBorder border = selBase.Border;
                // The border is read out, changed and assigned back so that the new zero width
                // actually reaches the selection.
                border.SetWidth(0);
                selBase.Border = border;

                // Row选择切换时触发事件
                selBase.FocusRowEntered += new SourceGrid.RowEventHandler(grid_DriveInfo_Selection_FocusRowEntered);
            }

            // Prepare a great looking header
            DevAge.Drawing.VisualElements.ColumnHeader backgroundHeader = new DevAge.Drawing.VisualElements.ColumnHeader();
            // An alpha of 32 gives a faint grey tint over the header background.
            backgroundHeader.BackColor = Color.FromArgb(32, Color.Gray);

            SourceGrid.Cells.Views.ColumnHeader viewHeader = new SourceGrid.Cells.Views.ColumnHeader();
            viewHeader.Background = backgroundHeader;
            viewHeader.Font = new Font(Font.FontFamily, 10, FontStyle.Bold);
            viewHeader.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            viewHeader.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;

            // Starting at -1 means the first increment below gives row 0, the header row.
            int rowIdx = -1;
            int colIdx = 0;

            // ColumnHeader行
            ++rowIdx;
            grid_DriveInfo.Rows.Insert(rowIdx);
            grid_DriveInfo.Rows[rowIdx].AutoSizeMode = SourceGrid.AutoSizeMode.None;

            colIdx = 0;
            // The header order here must match the order in which grid_DriveInfo_AddRow fills its
            // cells.
            strName = GetUiText("Online_PortType");
            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(strName);
            grid_DriveInfo[rowIdx, colIdx].View = viewHeader;

            colIdx = 1;
            strName = GetUiText("Online_CommPort");
            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(strName);
            grid_DriveInfo[rowIdx, colIdx].View = viewHeader;

            colIdx = 2;
            strName = GetUiText("Online_Model");
            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(strName);
            grid_DriveInfo[rowIdx, colIdx].View = viewHeader;

            colIdx = 3;
            strName = GetUiText("Online_ControlType");
            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(strName);
            grid_DriveInfo[rowIdx, colIdx].View = viewHeader;        

            colIdx = 4;
            strName = GetUiText("Online_DriveSoftVersion");
            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(strName);
            grid_DriveInfo[rowIdx, colIdx].View = viewHeader;

            colIdx = 5;
            strName = GetUiText("Online_BuildDate");
            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.ColumnHeader(strName);
            grid_DriveInfo[rowIdx, colIdx].View = viewHeader;

            grid_DriveInfo.Invalidate();
        }

        private void grid_DriveInfo_Selection_FocusRowEntered(object sender, SourceGrid.RowEventArgs e)
        {
            // Subtracts one to skip the header row, so grid row 1 maps to manager index 0. Any
            // other row reaches the manager only if GetDriveInfo returns a drive for it.
            SelectOnlineDriveInfo(e.Row - 1);
        }

        /// <summary>
        /// Updates the manager's selection before it builds the note. A drive whose port type
        /// matches no branch is still selected, but the note keeps its previous text.
        /// </summary>
        private void SelectOnlineDriveInfo(int index)
        {
            OnlineDriveInfo driveInfo = theOnlineDrvInfoMgr.GetDriveInfo(index);

            if (driveInfo != null)
            {
                theOnlineDrvInfoMgr.SelectDriveInfo(index);

                // Each branch differs only in where the port name comes from; the remaining parts
                // are joined with a full-width comma.
                if (driveInfo.PhyPortType == (uint)PhyPortTypeEnum.PPT_Serial)
                {
                    // 串口
                    string message = GetUiText("Online_SelectedDevice") + ": " +
                             driveInfo.SerialSettings.PortName + "，" +
                             driveInfo.DrvInfo.VisibleModel + "，" +
                             GetControlType(driveInfo.DrvInfo.BusType) + "，" +
                             SoftVersion(driveInfo.Pn1325) + "，" +
                             BuildDate(driveInfo.Pn1333, driveInfo.Pn1334, driveInfo.Pn1335);
                    ShowNormalNote(message);
                }
                else if (driveInfo.PhyPortType == (uint)PhyPortTypeEnum.PPT_Ethernet)
                {
                    // 以太网口
                    string message = GetUiText("Online_SelectedDevice") + ": " +
                             driveInfo.EthernetSettings.NicName + "，" +
                             driveInfo.DrvInfo.VisibleModel + "，" +
                             GetControlType(driveInfo.DrvInfo.BusType) + "，" +
                             SoftVersion(driveInfo.Pn1325) + "，" +
                             BuildDate(driveInfo.Pn1333, driveInfo.Pn1334, driveInfo.Pn1335);
                    ShowNormalNote(message);
                }
                else if (driveInfo.PhyPortType == (uint)PhyPortTypeEnum.PPT_Wifi)
                {
                    // wifi口
                    string message = GetUiText("Online_SelectedDevice") + ": " +
                             driveInfo.WifiSettings.PortName + "，" +
                             driveInfo.DrvInfo.VisibleModel + "，" +
                             GetControlType(driveInfo.DrvInfo.BusType) + "，" +
                             SoftVersion(driveInfo.Pn1325) + "，" +
                             BuildDate(driveInfo.Pn1333, driveInfo.Pn1334, driveInfo.Pn1335);
                    ShowNormalNote(message);
                }
                else if (driveInfo.PhyPortType == (uint)PhyPortTypeEnum.PPT_WifiToSerial)
                {
                    // wifiToSerial口
                    string message = GetUiText("Online_SelectedDevice") + ": " +
                             driveInfo.WifiToSerialSettings.NicName + "，" +
                             driveInfo.DrvInfo.VisibleModel + "，" +
                             GetControlType(driveInfo.DrvInfo.BusType) + "，" +
                             SoftVersion(driveInfo.Pn1325) + "，" +
                             BuildDate(driveInfo.Pn1333, driveInfo.Pn1334, driveInfo.Pn1335);
                    ShowNormalNote(message);
                }
            }
        }

        private void ShowInDriveInfoGrid()
        {
            // Nothing is shown until a manager has been supplied.
            if (theOnlineDrvInfoMgr == null)
            {
                return;
            }

            OnlineDriveInfo onlineDrvInfo = null;
            // rowIdx stays equal to i + 1 throughout the loop, which is the mapping the focus
            // handler reverses with e.Row - 1.
            int rowIdx = 0 + 1; // Header行
            int onlineDrvInfoCount = theOnlineDrvInfoMgr.GetDriveInfoCount();
            for (int i = 0; i < onlineDrvInfoCount; i++)
            {
                onlineDrvInfo = theOnlineDrvInfoMgr.GetDriveInfo(i);

                if (onlineDrvInfo != null)
                {
                    // Both branches call grid_DriveInfo_AddRow with the same arguments, so
                    // RX-platform and other drives produce identical rows.
                    if (onlineDrvInfo.DrvInfo.IsRxPlatformSeries())
                    {
                        // rx平台型号伺服
                        grid_DriveInfo_AddRow(rowIdx, onlineDrvInfo);
                    }
                    else
                    {
                        // 其他型号伺服
                        grid_DriveInfo_AddRow(rowIdx, onlineDrvInfo);
                    }
     
                }
                rowIdx += 1;
            }

            // 默认选择行
            if (grid_DriveInfo.RowsCount > 1)
            {
                SelectionBase selBase = grid_DriveInfo.Selection as SelectionBase;
                if (selBase != null)
                {
                    // Selects the cell and then the whole row, so the first drive row is both
                    // focused and highlighted.
                    selBase.SelectCell(new SourceGrid.Position(1, 0), true);
                    selBase.SelectRow(1, true);
                }

                // Called directly so that the manager's selection and the note are set for drive 0
                // even if the selection calls above raise no focus event.
                SelectOnlineDriveInfo(0);

            }

            grid_DriveInfo.Invalidate();
        }

        /// <summary>
        /// Inserts the row at rowIdx and fills its six cells in the header's column order. A port
        /// type that matches no branch leaves the type and port cells as empty strings.
        /// </summary>
        private void grid_DriveInfo_AddRow(int rowIdx, OnlineDriveInfo onlineDrvInfo)
        {
            string type = "";
            string port = "";

            if (onlineDrvInfo.PhyPortType == (uint)PhyPortTypeEnum.PPT_Serial)
            {
                type = GetUiText("Online_SerialPort");
                port = onlineDrvInfo.SerialSettings.PortName;
            }
            else if (onlineDrvInfo.PhyPortType == (uint)PhyPortTypeEnum.PPT_Ethernet)
            {
                type = GetUiText("Online_EthernetPort");
                port = onlineDrvInfo.EthernetSettings.NicName;
            }
            else if (onlineDrvInfo.PhyPortType == (uint)PhyPortTypeEnum.PPT_Wifi)
            {
                type = GetUiText("Online_WifiFort");
                port = onlineDrvInfo.WifiSettings.PortName;
            }
            else if (onlineDrvInfo.PhyPortType == (uint)PhyPortTypeEnum.PPT_WifiToSerial)
            {
                type = GetUiText("Online_WifiToSerialPort");
                port = onlineDrvInfo.WifiToSerialSettings.NicName;
            }

            grid_DriveInfo.Rows.Insert(rowIdx);
            grid_DriveInfo.Rows[rowIdx].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            int colIdx = 0;

            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.Cell();
            grid_DriveInfo[rowIdx, colIdx].Value = type;
            colIdx += 1;

            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.Cell();
            grid_DriveInfo[rowIdx, colIdx].Value = port;
            colIdx += 1;

            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.Cell();
            grid_DriveInfo[rowIdx, colIdx].Value = onlineDrvInfo.DrvInfo.VisibleModel;
            colIdx += 1;

            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.Cell();
            grid_DriveInfo[rowIdx, colIdx].Value = GetControlType(onlineDrvInfo.DrvInfo.BusType);
            colIdx += 1;

            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.Cell();
            grid_DriveInfo[rowIdx, colIdx].Value = SoftVersion(onlineDrvInfo.Pn1325);
            colIdx += 1;

            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.Cell();
            grid_DriveInfo[rowIdx, colIdx].Value = BuildDate(onlineDrvInfo.Pn1333, onlineDrvInfo.Pn1334, onlineDrvInfo.Pn1335);
        }

        /// <summary>
        /// Joins the three values with slashes and no padding, so 1, 2 and 3 give "1/2/3".
        /// </summary>
        private string BuildDate(ushort pn1333, ushort pn1334, ushort pn1335)
        {
            return pn1333.ToString() + "/" + pn1334.ToString() + "/" + pn1335.ToString();
        }

        private string SoftVersion(ushort pn1325)
        {
            // Divides by 1000 and keeps three decimals: 1234 gives "v1.234" and 25 gives "v0.025".
            // The decimal separator follows the current culture.
            return "v" + (pn1325 / 1000f).ToString("F3");
        }

        private string GetControlType(string busType)
        {
            // Only "PLS" is translated. "CAN", "EtherCAT" and any other string are returned
            // unchanged, including null.
            if (busType == "PLS")
            {
                return GetUiText("Online_PulseType");
            }
            else if (busType == "CAN")
            {
                return "CAN";
            }
            else if (busType == "EtherCAT")
            {
                return "EtherCAT";
            }
            else
            {
                return busType;
            }
        }

        private string GetUiText(string name)
        {
            // Every caption, header and message on this form is looked up by key through this
            // method.
            return Language.LanguageManager.GetString(name);
        }

        #endregion

        private void button_Create_Click(object sender, EventArgs e)
        {
            // The selection checked here is the one that SelectOnlineDriveInfo sets; without one,
            // a red note is shown and the dialog stays open.
            if (theOnlineDrvInfoMgr.GetSelectedDriveInfo() == null)
            {
                string message = GetUiText("Online_CheckError1");
                ShowErrorNote(message);
                return;
            }

            // Setting DialogResult on a modal form closes it and returns OK to the caller, which
            // can then read the selected drive from the manager.
            this.DialogResult = DialogResult.OK;          
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Closes the modal form with Cancel; the manager's selection is not cleared.
            this.DialogResult = DialogResult.Cancel;
        }

        private void ShowErrorNote(string message)
        {
            // Red marks the note as an error; ShowNormalNote sets it back to black on the next
            // valid selection.
            label_BottomNote.ForeColor = System.Drawing.Color.Red;
            label_BottomNote.Text = message;
        }

        private void ShowNormalNote(string message)
        {
            // Restores black text, because an earlier ShowErrorNote may have left the label red.
            label_BottomNote.ForeColor = System.Drawing.Color.Black;
            label_BottomNote.Text = message;
        }
    }
}
