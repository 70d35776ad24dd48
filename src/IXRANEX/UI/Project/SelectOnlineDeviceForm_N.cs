/*
 * Shows the online drives a caller has detected in a grid and lets the user pick one before
 * creating a project. The constructor builds the layout, the localized texts and the header row.
 * The caller then hands over an OnlineDriveInfoManager through LoadOnlineDriveInfo, which adds one
 * row per entry and preselects the first. Focusing a row maps grid row r to manager entry r-1,
 * marks that entry selected in the manager and writes a summary into the bottom note. Create
 * closes the dialog with OK only when the manager reports a selection, and Cancel closes it with
 * Cancel.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;
using SourceGrid;

using IXRANEX.UI.Project.Language;
using IXRANEX.ProductInfo;

namespace IXRANEX.UI.Project
{
    /// <summary>
    /// Modal picker whose result is read from DialogResult plus the manager's selected entry, which
    /// this form sets through SelectDriveInfo.
    /// </summary>
    public class SelectOnlineDeviceForm_N : Form
    {
        /// <summary>
        /// Stays null until LoadOnlineDriveInfo runs; the grid rows, row selection and the Create
        /// check all read from it.
        /// </summary>
        OnlineDriveInfoManager theOnlineDrvInfoMgr = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.Label label_TitleNote;
        private System.Windows.Forms.TableLayoutPanel tlp_Bottom;
        private System.Windows.Forms.Button button_Create;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_BottomNote;
        private SourceGrid.Grid grid_DriveInfo;

        /// <summary>
        /// Call this once after construction: the header row already exists, so the data rows are
        /// inserted from row 1 on.
        /// </summary>
        public void LoadOnlineDriveInfo(OnlineDriveInfoManager data)
        {
            theOnlineDrvInfoMgr = data;
            ShowInDriveInfoGrid();

        }

        /// <summary>
        /// InitializeComponent must run first because LoadUiText and LoadDriveInfoGrid set up
        /// controls that it creates.
        /// </summary>
        public SelectOnlineDeviceForm_N()
        {
            InitializeComponent();
            LoadUiText();
            LoadDriveInfoGrid();

        }

        /// <summary>
        /// Replaces the designer's fixed texts with strings looked up by key, so the dialog follows
        /// the current language.
        /// </summary>
        private void LoadUiText()
        {
            Text = GetUiText("Online_SelectDeviceTitle");
            label_TitleNote.Text = GetUiText("Online_SelectToCreateNote");

            button_Create.Text = GetUiText("Online_CreateProject");
            button_Cancel.Text = GetUiText("Online_Cancel");
        }

        /// <summary>
        /// Builds the frozen header row 0 and the grid's look; data rows are added later by
        /// ShowInDriveInfoGrid.
        /// </summary>
        private void LoadDriveInfoGrid()
        {
            int IMaxColumn = 7;
            int INormalRowHeight = 28;
            string sValueText = "";


            grid_DriveInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            grid_DriveInfo.EnableSort = false;
            // Seven columns replace the designer's six; each header and data row fills indices 0
            // to 6.
            grid_DriveInfo.ColumnsCount = IMaxColumn;
            grid_DriveInfo.DefaultHeight = INormalRowHeight;
            // One fixed row keeps the header in place and out of the data rows, so data row r
            // matches manager entry r-1.
            grid_DriveInfo.FixedRows = 1;



            grid_DriveInfo.Columns[0].Width = 120;
            grid_DriveInfo.Columns[1].Width = 200;
            grid_DriveInfo.Columns[2].Width = 100;
            grid_DriveInfo.Columns[3].Width = 140;
            grid_DriveInfo.Columns[4].Width = 160;
            grid_DriveInfo.Columns[5].Width = 160;
            grid_DriveInfo.Columns[6].Width = 160;



            SourceGrid.Selection.SelectionBase selectionBase = grid_DriveInfo.Selection as SourceGrid.Selection.SelectionBase;
            if (selectionBase != null)
            {
                // Giving the focused cell the normal selection color means the whole selected row
                // looks the same, with no separate focus highlight.
                selectionBase.FocusBackColor = selectionBase.BackColor; ;
                selectionBase.EnableMultiSelection = false;

                RectangleBorder border = selectionBase.Border;
                // The border is a value copy, so it is changed and then assigned back to take
                // effect.
                border.SetWidth(0);
                selectionBase.Border = border;

                // Each change of focused row runs the same selection logic as the first-row
                // preselect, keeping the manager's choice in step with the highlight.
                selectionBase.FocusRowEntered += new SourceGrid.RowEventHandler(grid_DriveInfo_Selection_FocusRowEntered);
            }




            DevAge.Drawing.VisualElements.ColumnHeader backColumnHeader = new DevAge.Drawing.VisualElements.ColumnHeader();
            // An alpha of 32 over gray gives a faint tinted header background.
            backColumnHeader.BackColor = Color.FromArgb(32, Color.Gray);






            SourceGrid.Cells.Views.ColumnHeader headerColStyle = new SourceGrid.Cells.Views.ColumnHeader()
            {
                Background = backColumnHeader,

                Font = new Font(this.Font.FontFamily, 10f, FontStyle.Bold),
                ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter,
                TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter//文字居中
            };




            // Starts at -1 so the first increment inserts the header at row 0.
            int iRowIdx = -1;
            int iColIdx = 0;


            {
                iRowIdx++;
                grid_DriveInfo.Rows.Insert(iRowIdx);
                // With autosize off, rows keep the 28-pixel DefaultHeight whatever their text.
                grid_DriveInfo.Rows[iRowIdx].AutoSizeMode = SourceGrid.AutoSizeMode.None;



                iColIdx = 0;
                sValueText = GetUiText("Online_PortType");
                grid_DriveInfo[iRowIdx, iColIdx] = new SourceGrid.Cells.ColumnHeader(sValueText);
                grid_DriveInfo[iRowIdx, iColIdx].View = headerColStyle;

                iColIdx = 1;
                sValueText = GetUiText("Online_CommPort");
                grid_DriveInfo[iRowIdx, iColIdx] = new SourceGrid.Cells.ColumnHeader(sValueText);
                grid_DriveInfo[iRowIdx, iColIdx].View = headerColStyle;

                iColIdx = 2;
                sValueText = GetUiText("Online_DeviceSn");
                grid_DriveInfo[iRowIdx, iColIdx] = new SourceGrid.Cells.ColumnHeader(sValueText);
                grid_DriveInfo[iRowIdx, iColIdx].View = headerColStyle;

                iColIdx = 3;
                sValueText = GetUiText("Online_Model");
                grid_DriveInfo[iRowIdx, iColIdx] = new SourceGrid.Cells.ColumnHeader(sValueText);
                grid_DriveInfo[iRowIdx, iColIdx].View = headerColStyle;

                iColIdx = 4;
                sValueText = GetUiText("Online_ControlType");
                grid_DriveInfo[iRowIdx, iColIdx] = new SourceGrid.Cells.ColumnHeader(sValueText);
                grid_DriveInfo[iRowIdx, iColIdx].View = headerColStyle;

                iColIdx = 5;
                sValueText = GetUiText("Online_DriveSoftVersion");
                grid_DriveInfo[iRowIdx, iColIdx] = new SourceGrid.Cells.ColumnHeader(sValueText);
                grid_DriveInfo[iRowIdx, iColIdx].View = headerColStyle;

                iColIdx = 6;
                sValueText = GetUiText("Online_BuildDate");
                grid_DriveInfo[iRowIdx, iColIdx] = new SourceGrid.Cells.ColumnHeader(sValueText);
                grid_DriveInfo[iRowIdx, iColIdx].View = headerColStyle;
            }

            grid_DriveInfo.Invalidate();
        }


        /// <summary>
        /// Row 0 is the header, so the focused grid row minus one is the manager index; for example
        /// row 3 selects entry 2.
        /// </summary>
        private void grid_DriveInfo_Selection_FocusRowEntered(object sender, SourceGrid.RowEventArgs e)
        {
            SelectOnlineDriveInfo(e.Row - 1);
        }


        /// <summary>
        /// Looks the entry up, and only when it exists marks it selected in the manager and writes
        /// a line of details separated by full-width commas. A port type outside the four handled
        /// leaves the note unchanged, though the manager selection has still moved.
        /// </summary>
        private void SelectOnlineDriveInfo(int index)
        {
            OnlineDriveInfo onlineDrvInfo = theOnlineDrvInfoMgr.GetDriveInfo(index);
            if (onlineDrvInfo != null)
            {
                theOnlineDrvInfoMgr.SelectDriveInfo(index);


                // The four branches differ only in where the port or adapter name is read from;
                // the other fields come from the same sources as the grid columns.
                if (onlineDrvInfo.PhyPortType == (uint)CE_DEVICE_TYPE.CE_SERIAL_PORT_TYPE)
                {
                    string message = GetUiText("Online_SelectedDevice") + ": "
                                    + onlineDrvInfo.SerialSettings.PortName + "，"
                                    + onlineDrvInfo.DrvInfo.VisibleModel + "，"
                                    + onlineDrvInfo.DeviceSn.ToString() + "，"
                                    + GetControlType(onlineDrvInfo.DrvInfo.BusType) + "，"
                                    + SoftVersion(onlineDrvInfo.Pn1325) + "，"
                                    + BuildDate(onlineDrvInfo.Pn1333, onlineDrvInfo.Pn1334, onlineDrvInfo.Pn1335);

                    ShowNormalNote(message);
                }
                else if (onlineDrvInfo.PhyPortType == (uint)CE_DEVICE_TYPE.CE_ETHERNET_HOST_TYPE)
                {
                    string message = GetUiText("Online_SelectedDevice") + ": "
                                    + onlineDrvInfo.EthernetSettings.NicName + "，"
                                    + onlineDrvInfo.DrvInfo.VisibleModel + "，"
                                    + onlineDrvInfo.DeviceSn.ToString() + "，"
                                    + GetControlType(onlineDrvInfo.DrvInfo.BusType) + "，"
                                    + SoftVersion(onlineDrvInfo.Pn1325) + "，"
                                    + BuildDate(onlineDrvInfo.Pn1333, onlineDrvInfo.Pn1334, onlineDrvInfo.Pn1335);

                    ShowNormalNote(message);
                }
                else if (onlineDrvInfo.PhyPortType == (uint)CE_DEVICE_TYPE.CE_WIFI_TYPE)
                {
                    string message = GetUiText("Online_SelectedDevice") + ": "
                                    + onlineDrvInfo.WifiSettings.PortName + "，"
                                    + onlineDrvInfo.DrvInfo.VisibleModel + "，"
                                    + onlineDrvInfo.DeviceSn.ToString() + "，"
                                    + GetControlType(onlineDrvInfo.DrvInfo.BusType) + "，"
                                    + SoftVersion(onlineDrvInfo.Pn1325) + "，"
                                    + BuildDate(onlineDrvInfo.Pn1333, onlineDrvInfo.Pn1334, onlineDrvInfo.Pn1335);

                    ShowNormalNote(message);
                }
                else if (onlineDrvInfo.PhyPortType == (uint)CE_DEVICE_TYPE.CE_WIFI_TO_SERIAL_PORT_TYPE)
                {
                    string message = GetUiText("Online_SelectedDevice") + ": "
                                    + onlineDrvInfo.WifiToSerialSettings.NicName + "，"
                                    + onlineDrvInfo.DrvInfo.VisibleModel + "，"
                                    + onlineDrvInfo.DeviceSn.ToString() + "，"
                                    + GetControlType(onlineDrvInfo.DrvInfo.BusType) + "，"
                                    + SoftVersion(onlineDrvInfo.Pn1325) + "，"
                                    + BuildDate(onlineDrvInfo.Pn1333, onlineDrvInfo.Pn1334, onlineDrvInfo.Pn1335);

                    ShowNormalNote(message);
                }
            }

        }

        private void ShowInDriveInfoGrid()
        {

            // With no manager loaded the grid keeps only its header.
            if (theOnlineDrvInfoMgr == null)
            {
                return;
            }

            OnlineDriveInfo loopInfo = null;
            // The row index advances with every manager index, so row i+1 shows entry i.
            int iRowIdx = 1;
            for (int i = 0, total = theOnlineDrvInfoMgr.GetDriveInfoCount(); i < total; i++)
            {
                loopInfo = theOnlineDrvInfoMgr.GetDriveInfo(i);
                if (loopInfo != null)
                {

                    if (loopInfo.DrvInfo.IsRxPlatformSeries())
                    {
                        grid_DriveInfo_AddRow(iRowIdx, loopInfo);
                    }
                    else
                    {
                        grid_DriveInfo_AddRow(iRowIdx, loopInfo);
                    }
                }
                iRowIdx++;

            }

            // RowsCount above 1 means at least one data row below the header.
            if (grid_DriveInfo.RowsCount > 1)
            {
                SourceGrid.Selection.SelectionBase selectionBase = grid_DriveInfo.Selection as SourceGrid.Selection.SelectionBase;
                if (selectionBase != null)
                {
                    // Focuses and highlights the first data row so the dialog opens with a visible
                    // choice.
                    selectionBase.SelectCell(new SourceGrid.Position(1, 0), true);
                    selectionBase.SelectRow(1, true);
                }
                // Selects entry 0 directly so the manager's selection and the bottom note match
                // the highlighted row.
                SelectOnlineDriveInfo(0);
            }

            grid_DriveInfo.Invalidate();
        }



        /// <summary>
        /// Inserts one data row at rowIdx with the seven columns in header order. An unknown port
        /// type leaves the port type and port name cells empty.
        /// </summary>
        void grid_DriveInfo_AddRow(int rowIdx, OnlineDriveInfo onlineDrvInfo)
        {
            string portTypeStr = "";
            string portNameStr = "";
            if (onlineDrvInfo.PhyPortType == (uint)CE_DEVICE_TYPE.CE_SERIAL_PORT_TYPE)
            {
                portTypeStr = GetUiText("Online_SerialPort");
                portNameStr = onlineDrvInfo.SerialSettings.PortName;
            }
            else if (onlineDrvInfo.PhyPortType == (uint)CE_DEVICE_TYPE.CE_ETHERNET_HOST_TYPE)
            {
                portTypeStr = GetUiText("Online_EthernetPort");
                portNameStr = onlineDrvInfo.EthernetSettings.NicName;
            }
            else if (onlineDrvInfo.PhyPortType == (uint)CE_DEVICE_TYPE.CE_WIFI_TYPE)
            {
                portTypeStr = GetUiText("Online_WifiFort");
                portNameStr = onlineDrvInfo.WifiSettings.PortName;
            }
            else if (onlineDrvInfo.PhyPortType == (uint)CE_DEVICE_TYPE.CE_WIFI_TO_SERIAL_PORT_TYPE)
            {
                portTypeStr = GetUiText("Online_WifiToSerialPort");
                portNameStr = onlineDrvInfo.WifiToSerialSettings.NicName;
            }




            grid_DriveInfo.Rows.Insert(rowIdx);
            grid_DriveInfo.Rows[rowIdx].AutoSizeMode = SourceGrid.AutoSizeMode.None;

            int colIdx = 0;
            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.Cell();
            grid_DriveInfo[rowIdx, colIdx].Value = portTypeStr;

            colIdx++;
            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.Cell();
            grid_DriveInfo[rowIdx, colIdx].Value = portNameStr;


            colIdx++;
            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.Cell();
            // The serial number is stored as its raw value; the cell's view turns it into text.
            grid_DriveInfo[rowIdx, colIdx].Value = onlineDrvInfo.DeviceSn;

            colIdx++;
            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.Cell();
            grid_DriveInfo[rowIdx, colIdx].Value = onlineDrvInfo.DrvInfo.VisibleModel;

            colIdx++;
            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.Cell();
            // The control-type, version and build-date cells use the same formatters as the bottom
            // note, so both show identical text.
            grid_DriveInfo[rowIdx, colIdx].Value = GetControlType(onlineDrvInfo.DrvInfo.BusType);

            colIdx++;
            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.Cell();
            grid_DriveInfo[rowIdx, colIdx].Value = SoftVersion(onlineDrvInfo.Pn1325);

            colIdx++;
            grid_DriveInfo[rowIdx, colIdx] = new SourceGrid.Cells.Cell();
            grid_DriveInfo[rowIdx, colIdx].Value = BuildDate(onlineDrvInfo.Pn1333, onlineDrvInfo.Pn1334, onlineDrvInfo.Pn1335);

        }




        /// <summary>
        /// Joins the three values with slashes and no zero padding; for example 12, 3 and 4 give
        /// "12/3/4".
        /// </summary>
        private string BuildDate(ushort pn1333, ushort pn1334, ushort pn1335)
        {
            return pn1333.ToString() + "/" + pn1334.ToString() + "/" + pn1335.ToString();
        }
        /// <summary>
        /// Divides by 1000 and keeps three decimals; for example 1234 gives "v1.234" and the ushort
        /// maximum 65535 gives "v65.535". The "F3" format follows the current culture, so the
        /// decimal separator can be a comma.
        /// </summary>
        private string SoftVersion(ushort pn1325)
        {
            return "v" + (pn1325 / 1000.0f).ToString("F3");
        }


        /// <summary>
        /// Only "PLS" is translated through the language table. "CAN", "EtherCAT" and any other
        /// string come back unchanged, and the comparison is case-sensitive.
        /// </summary>
        private string GetControlType(string busType)
        {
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

            return busType;
        }




        /// <summary>
        /// All user-visible text goes through LanguageManager keys; the result depends on what that
        /// manager returns for a key.
        /// </summary>
        private string GetUiText(string name)
        {
            return LanguageManager.GetString(name);
        }

        /// <summary>
        /// Expects LoadOnlineDriveInfo to have been called, since it reads the manager without a
        /// null check. Setting DialogResult on a modal form closes it, so OK is returned only after
        /// a device has been selected.
        /// </summary>
        private void button_Create_Click(object sender, EventArgs e)
        {

            if (theOnlineDrvInfoMgr.GetSelectedDriveInfo() == null)
            {
                string message = GetUiText("Online_CheckError1");

                // The dialog stays open and the note turns red until the user picks a row.
                ShowErrorNote(message);
                return;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without touching the manager's selection.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }



        /// <summary>
        /// The error and normal notes share one label, so each call replaces the previous message
        /// and its color.
        /// </summary>
        private void ShowErrorNote(string message)
        {
            label_BottomNote.ForeColor = Color.Red;
            label_BottomNote.Text = message;
        }
        /// <summary>
        /// Black text marks the informational device summary, set on each row selection.
        /// </summary>
        private void ShowNormalNote(string message)
        {
            label_BottomNote.ForeColor = Color.Black;
            label_BottomNote.Text = message;
        }

        /// <summary>
        /// Disposes the designer container before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and lays them out in a 3-column table with 10-pixel side margins.
        /// Its five rows hold the title (32), the grid (remaining height), the bottom note (32),
        /// the buttons (32) and a 15-pixel spacer. The label, button and window texts set here are
        /// replaced by LoadUiText, and the grid's six columns by LoadDriveInfoGrid.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.label_TitleNote = new System.Windows.Forms.Label();
            this.tlp_Bottom = new System.Windows.Forms.TableLayoutPanel();
            this.button_Create = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_BottomNote = new System.Windows.Forms.Label();
            this.grid_DriveInfo = new SourceGrid.Grid();
            this.tlp_Client.SuspendLayout();
            this.tlp_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.BackColor = System.Drawing.Color.Transparent;
            this.tlp_Client.ColumnCount = 3;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_Client.Controls.Add(this.label_TitleNote, 1, 0);
            this.tlp_Client.Controls.Add(this.tlp_Bottom, 1, 3);
            this.tlp_Client.Controls.Add(this.label_BottomNote, 1, 2);
            this.tlp_Client.Controls.Add(this.grid_DriveInfo, 1, 1);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 5;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlp_Client.Size = new System.Drawing.Size(964, 261);
            this.tlp_Client.TabIndex = 0;
            // 
            // label_TitleNote
            // 
            this.label_TitleNote.AutoSize = true;
            this.label_TitleNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_TitleNote.Location = new System.Drawing.Point(13, 3);
            this.label_TitleNote.Margin = new System.Windows.Forms.Padding(3);
            this.label_TitleNote.Name = "label_TitleNote";
            this.label_TitleNote.Size = new System.Drawing.Size(938, 26);
            this.label_TitleNote.TabIndex = 1;
            this.label_TitleNote.Text = "请选择一个伺服创建工程";
            this.label_TitleNote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tlp_Bottom
            // 
            this.tlp_Bottom.ColumnCount = 3;
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlp_Bottom.Controls.Add(this.button_Create, 0, 0);
            this.tlp_Bottom.Controls.Add(this.button_Cancel, 2, 0);
            this.tlp_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Bottom.Location = new System.Drawing.Point(10, 214);
            this.tlp_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Bottom.Name = "tlp_Bottom";
            this.tlp_Bottom.RowCount = 1;
            this.tlp_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.Size = new System.Drawing.Size(944, 32);
            this.tlp_Bottom.TabIndex = 2;
            // 
            // button_Create
            // 
            this.button_Create.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Create.Location = new System.Drawing.Point(2, 1);
            this.button_Create.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.button_Create.Name = "button_Create";
            this.button_Create.Size = new System.Drawing.Size(157, 30);
            this.button_Create.TabIndex = 0;
            this.button_Create.Text = "创建工程";
            this.button_Create.UseVisualStyleBackColor = true;
            this.button_Create.Click += new System.EventHandler(this.button_Create_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Cancel.Location = new System.Drawing.Point(785, 1);
            this.button_Cancel.Margin = new System.Windows.Forms.Padding(1, 1, 2, 1);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(157, 30);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label_BottomNote
            // 
            this.label_BottomNote.AutoSize = true;
            this.label_BottomNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BottomNote.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BottomNote.Location = new System.Drawing.Point(13, 185);
            this.label_BottomNote.Margin = new System.Windows.Forms.Padding(3);
            this.label_BottomNote.Name = "label_BottomNote";
            this.label_BottomNote.Size = new System.Drawing.Size(938, 26);
            this.label_BottomNote.TabIndex = 4;
            this.label_BottomNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grid_DriveInfo
            // 
            this.grid_DriveInfo.BackColor = System.Drawing.Color.White;
            this.grid_DriveInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid_DriveInfo.ColumnsCount = 6;
            this.grid_DriveInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_DriveInfo.EnableSort = false;
            this.grid_DriveInfo.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grid_DriveInfo.Location = new System.Drawing.Point(13, 32);
            this.grid_DriveInfo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grid_DriveInfo.Name = "grid_DriveInfo";
            this.grid_DriveInfo.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_DriveInfo.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_DriveInfo.Size = new System.Drawing.Size(938, 147);
            this.grid_DriveInfo.TabIndex = 6;
            this.grid_DriveInfo.TabStop = true;
            this.grid_DriveInfo.ToolTipText = "";
            // 
            // SelectOnlineDeviceForm_N
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 261);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "SelectOnlineDeviceForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "选择目标设备";
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.tlp_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
