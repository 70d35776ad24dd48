/*
 * Shows the drive's object dictionary as up to eight tabbed grids, one group per tab, and lets the
 * user add entries to a monitor list in three ways: typing a hex index and sub-index,
 * double-clicking a row, or selecting rows and pressing the add button. The constructor builds the
 * controls, fills the eight-slot grid and tab arrays and wires the handlers. Attach must be called
 * next: it picks the dictionary by drive type, then builds and fills each group's rows. Slot i of
 * theGridItems, theTabItems and groupList refers to one group, and grid row r holds item r - 1 of
 * that group because row 0 is the header. Every add path goes through theData.Add, raises
 * AddMonitorItem only after a successful add, and reports the outcome in the coloured message
 * label.
 */
namespace ServoLib.UI
{
    using DevComponents.DotNetBar;
    using SourceGrid;
    using SourceGrid.Selection;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class ObjectDictionaryListForm : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private SuperTabControl superTabControl_ODList;
        private SuperTabControlPanel superTabControlPanel3;
        private SourceGrid.Grid grid3;
        private SuperTabItem superTabItem3;
        private SuperTabControlPanel superTabControlPanel2;
        private SourceGrid.Grid grid2;
        private SuperTabItem superTabItem2;
        private SuperTabControlPanel superTabControlPanel1;
        private SourceGrid.Grid grid1;
        private SuperTabItem superTabItem1;
        private Label label_Message;
        private SuperTabControlPanel superTabControlPanel7;
        private SourceGrid.Grid grid7;
        private SuperTabItem superTabItem7;
        private SuperTabControlPanel superTabControlPanel8;
        private SourceGrid.Grid grid8;
        private SuperTabItem superTabItem8;
        private SuperTabControlPanel superTabControlPanel6;
        private SourceGrid.Grid grid6;
        private SuperTabItem superTabItem6;
        private SuperTabControlPanel superTabControlPanel5;
        private SourceGrid.Grid grid5;
        private SuperTabItem superTabItem5;
        private SuperTabControlPanel superTabControlPanel4;
        private SourceGrid.Grid grid4;
        private SuperTabItem superTabItem4;
        private TextBox textBox_SubIndex;
        private TextBox textBox_Index;
        private Button button_IndexAdd;
        private Label label_Index;
        private Label label_SubIndex;
        private GroupBox groupBox_IndexAdd;
        private Button button_Add;
        private PictureBox pictureBox_SelectAddHelp;
        private GroupBox groupBox_Add;
        private PictureBox pictureBox_IndexAddHelp;

        /// <summary>
        /// Raised with empty EventArgs once per add action that stored at least one new item, so
        /// listeners learn that the monitor list changed but not which items were added.
        /// </summary>
        public event EventHandler AddMonitorItem;

        /// <summary>
        /// The number of groups in the attached dictionary. It stays 0 until Attach, so the resize
        /// and load loops do nothing before then.
        /// </summary>
        private int groupCount = 0;
        /// <summary>
        /// The dictionary chosen in Attach from the drive type. The typed-index add looks items up
        /// through it.
        /// </summary>
        private ObjectDictionaryInfo info = null;
        /// <summary>
        /// The groups of that dictionary, indexed the same way as theGridItems and theTabItems.
        /// </summary>
        private List<ObjectDictionaryGroup> groupList = null;
        /// <summary>
        /// The monitor list that every add path writes into. Its Add result decides between the
        /// success and warning messages.
        /// </summary>
        private ObjectDictionaryData theData = null;
        /// <summary>
        /// The eight designer grids in slot order. The length of this array caps how many groups
        /// can be displayed.
        /// </summary>
        private SourceGrid.Grid[] theGridItems = null;
        private DevComponents.DotNetBar.SuperTabItem[] theTabItems = null;
        /// <summary>
        /// The last data row that received focus, or -1 before any did. Button_Add_Click uses it
        /// only to tell whether anything was ever focused.
        /// </summary>
        private int grid_SelectedRowIdx = -1;

        private IContainer components = null;

        /// <summary>
        /// Attach is not called here, so the form shows no tabs until a caller supplies the data
        /// and the drive info.
        /// </summary>
        public ObjectDictionaryListForm()
        {
            InitializeComponent();
            // This follows InitializeComponent because it uses the controls that
            // InitializeComponent creates.
            Initialize();
        }

        /// <summary>
        /// This must run before any add action, because the click and double-click handlers use
        /// info, theData and groupList without checking them for null. The drive type decides which
        /// dictionary, and therefore which groups and tabs, are shown.
        /// </summary>
        public void Attach(ObjectDictionaryData data, IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo)
        {
            theData = data;

            // IsCanDrive is tested before IsEcatDrive, so a drive for which both return true gets
            // the CAN dictionary. Any other drive falls back to the base ObjectDictionaryInfo.
            if (theDrvInfo.IsCanDrive())
            {
                info = new ObjectDictionaryInfo_620CAN();
            }
            else if (theDrvInfo.IsEcatDrive())
            {
                info = new ObjectDictionaryInfo_620ECAT();
            }
            else
            {
                info = new ObjectDictionaryInfo();
            }

            // These must be set before LoadAllGroup, which loops over groupCount and reads
            // groupList.
            groupCount = info.GroupCount;
            groupList = info.GroupList;

            // LoadAllGroup creates the rows and cells, and LoadAllGroupData then fills them. The
            // fill step only assigns values to cells that already exist, so this order must stay.
            LoadAllGroup();
            LoadAllGroupData();
        }

        /// <summary>
        /// Fills the grid and tab slot arrays before SizeChanged is wired, because that handler
        /// reads theGridItems.
        /// </summary>
        private void Initialize()
        {
            InitializeGridItems();
            InitializeTabItems();
            LoadUiText();

            this.ShowIcon = false;
            // The button stays disabled until a data row receives focus, as handled in
            // grid_Selection_FocusRowEntered.
            this.button_Add.Enabled = false;
            // Both help icons use the same image. Their tooltips differ only by the text key that
            // is read on hover.
            this.pictureBox_SelectAddHelp.Image = Resource.help;
            this.pictureBox_IndexAddHelp.Image = Resource.help;
            
            // 事件
            this.button_IndexAdd.Click += new EventHandler(this.Button_IndexAdd_Click);
            this.button_Add.Click += new EventHandler(this.Button_Add_Click);
            this.pictureBox_SelectAddHelp.MouseHover += new EventHandler(this.PictureBox_help_MouseHover);
            this.pictureBox_IndexAddHelp.MouseHover += new EventHandler(this.PictureBox_IndexAddHelp_MouseHover);
            this.SizeChanged += new EventHandler(this.ObjectDictionaryListForm_SizeChanged);
        }

        /// <summary>
        /// Overwrites the captions from InitializeComponent with strings for the current language.
        /// </summary>
        private void LoadUiText()
        {
            this.Text = this.GetUiText("OD_ODListForm"); //对象字典列表
            this.label_Index.Text = this.GetUiText("OD_IndexHex"); // 索引(HEX)
            this.label_SubIndex.Text = this.GetUiText("OD_SubIndexHex"); // 子索引(HEX)
            this.button_IndexAdd.Text = this.GetUiText("OD_Add"); // 添加
            this.button_Add.Text = this.GetUiText("OD_AddSelected"); // 选择添加
        }

        /// <summary>
        /// Builds a fresh ToolTip on every hover. It appears after 500 ms, stays for 5 s and,
        /// because ShowAlways is set, also shows when the form is not active.
        /// </summary>
        private void PictureBox_IndexAddHelp_MouseHover(object sender, EventArgs e)
        {
            var t = new ToolTip();
            t.AutoPopDelay = 5000;
            t.InitialDelay = 500;
            t.ReshowDelay = 500;
            t.ShowAlways = true;

            t.SetToolTip(this.pictureBox_IndexAddHelp, this.GetUiText("OD_Tip_IndexAdd"));
        }

        /// <summary>
        /// Uses the same tooltip settings as the index help icon, but with the text for adding the
        /// selected rows.
        /// </summary>
        private void PictureBox_help_MouseHover(object sender, EventArgs e)
        {
            var t = new ToolTip();
            t.AutoPopDelay = 5000;
            t.InitialDelay = 500;
            t.ReshowDelay = 500;
            t.ShowAlways = true;

            t.SetToolTip(this.pictureBox_SelectAddHelp, this.GetUiText("OD_Tip_Add"));
        }

        /// <summary>
        /// Validates both boxes, looks the pair up in the dictionary picked by Attach, and adds the
        /// item. The failure stages are checked in order: bad format, entry not in the dictionary,
        /// then item already monitored. Each stage shows its own warning.
        /// </summary>
        private void Button_IndexAdd_Click(object sender, EventArgs e)
        {
            string message = "";
            // Here right holds the index text and left holds the sub-index text.
            string right = this.textBox_Index.Text;
            string left = this.textBox_SubIndex.Text;
            
            // An empty box fails both patterns, because each needs at least one digit. With at
            // most 4 and 2 hex digits the parsed values stay within 0..65535 and 0..255, so
            // Convert.ToInt32 cannot overflow. Example: "6040" and "1" give 24640 and 1.
            if (right != null && Regex.IsMatch(right, "^[0-9A-Fa-f]{1,4}$") &&
                left != null && Regex.IsMatch(left, "^[0-9A-Fa-f]{1,2}$"))
            {
                // A null result means this drive's dictionary has no entry for the index and
                // sub-index pair.
                ObjectDictionaryItem item = info.Contain(Convert.ToInt32(right, 16), Convert.ToInt32(left, 16));

                if (item != null)
                {
                    // When Add returns false, the user is told that the item is already in the
                    // monitor list.
                    if (theData.Add(item))
                    {
                        // The success text names the item by index, sub-index and parameter name,
                        // each formatted by ObjectDictionaryHelper and wrapped in 【】 brackets.
                        message = this.GetUiText("OD_AlreadyAdd") + "："
                                + "【" + this.GetUiText("OD_Index") + ":" + ObjectDictionaryHelper.Index_Decimal(item.ParamIndex) + "】-【"
                                + this.GetUiText("OD_SubIdx") + ":" + ObjectDictionaryHelper.SubIndex_Decimal(item.ParamSubIndex) + "】-【"
                                + this.GetUiText("OD_ParamName") + ":" + item.ParamName + "】";
                        // Listeners are notified only after the item has actually been added.
                        if (AddMonitorItem != null)
                        {
                            this.AddMonitorItem(this, new EventArgs()); 
                        }
                        this.ShowSuccessMessage(message);
                    }
                    else
                    {
                        message = this.GetUiText("OD_MonitorListIsExist");
                        this.ShowWarningMessage(message);
                    }
                }
                else
                {
                    message = this.GetUiText("OD_ODListIsNotExistParam");
                    this.ShowWarningMessage(message);
                }
            }
            else
            {
                message = this.GetUiText("OD_IndexFormatInvalid");
                this.ShowWarningMessage(message);
            }

            return;
        }

        /// <summary>
        /// Keeps the columns of every loaded grid spread across the tab control as the form is
        /// resized.
        /// </summary>
        private void ObjectDictionaryListForm_SizeChanged(object sender, EventArgs e)
        {
            UpdateGridsColumnsWidth();
        }

        /// <summary>
        /// At most 8 groups can be shown, one per grid. Any groups beyond that are never displayed.
        /// </summary>
        private void UpdateGridsColumnsWidth()
        {
            // Before Attach, groupCount is 0, so a resize during construction touches no grid.
            for (int i = 0; i < groupCount; i++)
            {
                if (i < theGridItems.Length)
                {
                    UpdateGridColumnsWidth(theGridItems[i]);
                }
            }
        }

        private void UpdateGridColumnsWidth(SourceGrid.Grid grid)
        {
            // The widths are read back from the columns after being set, so the list holds the
            // base widths that were actually applied.
            var widthArray = new List<int>();

            int indexWidth = 100;
            grid.Columns[0].Width = indexWidth;
            widthArray.Add(grid.Columns[0].Width);

            int subIndexWidth = 100;
            grid.Columns[1].Width = subIndexWidth;
            widthArray.Add(grid.Columns[1].Width);

            int paramNameWidth = 180;
            grid.Columns[2].Width = paramNameWidth;
            widthArray.Add(grid.Columns[2].Width);

            int dataTypeWidth = 100;
            grid.Columns[3].Width = dataTypeWidth;
            widthArray.Add(grid.Columns[3].Width);

            int sumWidth = 0;
            foreach (int current in widthArray)
            {
                sumWidth += current;
            }

            // The four columns are set back to their base widths (100 + 100 + 180 + 100 = 480) on
            // every call, so repeated resizing never compounds the scaling. They are stretched
            // only when the tab control is wider than 490. Example: a width of 715 gives 705 / 480
            // ≈ 1.469, so the columns become 146, 146, 264 and 146. That totals 702 because each
            // width is truncated to an int.
            if (sumWidth < this.superTabControl_ODList.Width - 10)
            {
                // The guard requires the available width to exceed the sum, so par is always above
                // 1 and the columns only grow.
                float par = (float)(this.superTabControl_ODList.Width - 10) / (float)sumWidth;
                grid.Columns[0].Width = (int)(par * (float)widthArray[0]);
                grid.Columns[1].Width = (int)(par * (float)widthArray[1]);
                grid.Columns[2].Width = (int)(par * (float)widthArray[2]);
                grid.Columns[3].Width = (int)(par * (float)widthArray[3]);
            }
        }

        /// <summary>
        /// There are eight fixed slots. Each slot's Tag is its position, which lines up with the
        /// group index and with theTabItems.
        /// </summary>
        private void InitializeGridItems()
        {
            // Slot i holds designer grid i + 1, so group 0 lands in grid1 and group 7 in grid8.
            theGridItems = new SourceGrid.Grid[8];

            theGridItems[0] = this.grid1;
            theGridItems[1] = this.grid2;
            theGridItems[2] = this.grid3;
            theGridItems[3] = this.grid4;
            theGridItems[4] = this.grid5;
            theGridItems[5] = this.grid6;
            theGridItems[6] = this.grid7;
            theGridItems[7] = this.grid8;

            int count = theGridItems.Length;
            for (int i = 0; i < count; i++)
            {
                // LoadGroup later writes the same index into the Tag, and Grid_MouseDoubleClick
                // reads it back as the group number.
                theGridItems[i].Tag = i;
            }
        }

        /// <summary>
        /// All tabs start hidden. Only tabs that receive a group in LoadGroup become visible, so
        /// unused slots stay out of view.
        /// </summary>
        private void InitializeTabItems()
        {
            // Uses the same slot order as theGridItems, so GetSelectRowsIdx can turn the position
            // of the selected tab into a group index.
            theTabItems = new DevComponents.DotNetBar.SuperTabItem[8];

            theTabItems[0] = superTabItem1;
            theTabItems[1] = superTabItem2;
            theTabItems[2] = superTabItem3;
            theTabItems[3] = superTabItem4;
            theTabItems[4] = superTabItem5;
            theTabItems[5] = superTabItem6;
            theTabItems[6] = superTabItem7;
            theTabItems[7] = superTabItem8;

            int count = theTabItems.Length;
            for (int i = 0; i < count; i++)
            {
                theTabItems[i].Tag = i;
            }
        }

        /// <summary>
        /// Out-of-range page numbers and hidden tabs are ignored, so the current tab is left as it
        /// is.
        /// </summary>
        public void ActiveTabPage(int pageIndex)
        {
            // Lets a caller pick a tab by group index. For example, ActiveTabPage(2) shows the
            // third group's tab if it was loaded, and ActiveTabPage(8) does nothing.
            if (pageIndex < 0 || pageIndex >= theTabItems.Length)
            {
                return;
            }
            if (theTabItems[pageIndex].Visible)
            {
                this.superTabControl_ODList.SelectedTab = theTabItems[pageIndex];
            }
        }

        /// <summary>
        /// Passes the same index i for the grid, the tab and the group, which keeps the slot arrays
        /// and groupList aligned. Groups from index 8 on are skipped.
        /// </summary>
        private void LoadAllGroup()
        {
            for (int i = 0; i < groupCount; i++)
            {
                if (i < theGridItems.Length)
                {
                    LoadGroup(theGridItems[i], theTabItems[i], groupList[i], i);
                }
            }
        }

        /// <summary>
        /// 加载并显示参数分组
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="superTabItem"></param>
        /// <param name="group"></param>
        /// <param name="groupIndex"></param>
        private void LoadGroup(SourceGrid.Grid grid, DevComponents.DotNetBar.SuperTabItem superTabItem, ObjectDictionaryGroup group, int groupIndex)
        {
            grid.Visible = true;
            superTabItem.Visible = true;
            // Removing the handler before adding it keeps a single handler if the group is loaded
            // again.
            grid.MouseDoubleClick -= Grid_MouseDoubleClick;
            grid.MouseDoubleClick += Grid_MouseDoubleClick;

            // Data rows are 30 pixels high. The four columns are index, sub-index, parameter name
            // and data type.
            int rowHeight = 30;
            int colCount = 4;
            // 显示数据行数
            int dataRowCount = group.Count;

            // The tab caption becomes the group name, replacing the text set in
            // InitializeComponent.
            superTabItem.Text = group.GroupName;
            // Re-sets the group index that the double-click handler reads from the grid Tag.
            grid.Tag = groupIndex;

            grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // This replaces the 6 columns set in the designer with the 4 that are filled below.
            grid.ColumnsCount = colCount;
            grid.DefaultHeight = rowHeight;
            // Sorting stays off so the grid row order keeps matching the item order.
            // GetSelectRowsIdx and Button_Add_Click rely on that when they map row r to item r -
            // 1.
            grid.EnableSort = false;

            // Called after ColumnsCount is set to 4, because it writes the widths of columns 0 to
            // 3.
            UpdateGridColumnsWidth(grid);

            // 设置【选择方式】的边框线为0和【选择行】
            SelectionBase selection = grid.Selection as SelectionBase;
            if (selection != null)
            {
                // Remove Selection View Change
                DevAge.Drawing.RectangleBorder selBorder = selection.Border;
                // A zero-width border, together with a focus colour equal to the selection colour,
                // makes the focused row look the same as the other selected rows.
                selBorder.SetWidth(0);
                selection.Border = selBorder;
                selection.FocusBackColor = selection.BackColor;

                // Active Selection Row
                selection.EnableMultiSelection = true;

                // Active Selection Event
                selection.FocusRowEntered += new RowEventHandler(this.grid_Selection_FocusRowEntered);
            }

            // Header
            grid.FixedRows = 1;
            DevAge.Drawing.VisualElements.ColumnHeader _columnHeaderBackground1 = new DevAge.Drawing.VisualElements.ColumnHeader();
            // An alpha of 32 out of 255 gives the header a faint grey background.
            _columnHeaderBackground1.BackColor = Color.FromArgb(32, Color.Gray);
            SourceGrid.Cells.Views.ColumnHeader _customHeaderView = new SourceGrid.Cells.Views.ColumnHeader();
            _customHeaderView.Background = _columnHeaderBackground1;
            // The header uses bold 10 pt text in the form's own font family.
            _customHeaderView.Font = new System.Drawing.Font(this.Font.FontFamily, 10.0F, System.Drawing.FontStyle.Bold);

            int j = 0;
            string value = "";

            // @Header
            int r = 0;
            // Clearing the rows first makes a repeated load rebuild the grid instead of appending
            // to it.
            grid.RowsCount = 0;
            grid.Rows.Insert(r);
            // Automatic sizing is off so that the fixed heights set here are kept.
            grid.Rows[r].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            // The header row is 2 pixels taller than the data rows, so 32 against 30.
            grid.Rows[r].Height = rowHeight + 2;
            j = 0;
            // 索引
            value = this.GetUiText("OD_Index");
            grid[r, j] = new SourceGrid.Cells.ColumnHeader(value);
            grid[r, j].View = _customHeaderView;
            j++;
            // 子索引
            value = this.GetUiText("OD_SubIdx");
            grid[r, j] = new SourceGrid.Cells.ColumnHeader(value);
            grid[r, j].View = _customHeaderView;
            j++;
            // 参数名称
            value = this.GetUiText("OD_ParamName");
            grid[r, j] = new SourceGrid.Cells.ColumnHeader(value);
            grid[r, j].View = _customHeaderView;
            j++;
            // 数据类型
            value = this.GetUiText("OD_DataType");
            grid[r, j] = new SourceGrid.Cells.ColumnHeader(value);
            grid[r, j].View = _customHeaderView;
            j++;

            // EDIT FIELD
            // 行统一字段编辑框
            SourceGrid.Cells.Editors.TextBox editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editor.EnableEdit = false;

            // 行统一字段颜色
            SourceGrid.Cells.Controllers.CheckBox checkBox = new SourceGrid.Cells.Controllers.CheckBox();

            // @Data Row
            value = "";
            // The cells are created empty here and get their values in grid_ShowGridItem. Each row
            // and cell Tag is the item's index within the group.
            for (int i = 0; i < dataRowCount; i++)
            {
                r++;
                grid.Rows.Insert(r);
                grid.Rows[r].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                grid.Rows[r].Tag = i; // 获得行的组内下标
                j = 0;
                // 索引值
                value = "";
                grid[r, j] = new SourceGrid.Cells.Cell(value);
                grid[r, j].Tag = i;
                j++;
                // 子索引值
                value = "";
                grid[r, j] = new SourceGrid.Cells.Cell(value);
                grid[r, j].Tag = i;
                j++;
                // 参数名称
                value = "";
                grid[r, j] = new SourceGrid.Cells.Cell(value);
                grid[r, j].Tag = i;
                j++;
                // 数据类型
                value = "";
                grid[r, j] = new SourceGrid.Cells.Cell(value);
                grid[r, j].Tag = i;
                j++;
            }

            // Requests a repaint so the new header and empty rows appear.
            grid.Invalidate();
        }

        /// <summary>
        /// 加载所有分组的所有数据项
        /// </summary>
        private void LoadAllGroupData()
        {
            // Runs the same slot loop as LoadAllGroup, so each group's data goes to the grid whose
            // rows were built for it.
            for (int i = 0; i < groupCount; i++)
            {
                if (i < theGridItems.Length)
                {
                    LoadGroupData(theGridItems[i], groupList[i], i);
                }
            }
        }

        /// <summary>
        /// 加载其中一个分组的所有数据项
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="group"></param>
        /// <param name="groupIndex"></param>
        private void LoadGroupData(SourceGrid.Grid grid, ObjectDictionaryGroup group, int groupIndex)
        {
            List<ObjectDictionaryItem> items = group.Items;
            ObjectDictionaryItem item = null;

            // 显示数据行数
            int dataRowCount = group.Count;
            // Row 0 is the header, so item i goes into grid row i + 1.
            int rowIndex = 1;

            // Relies on LoadGroup having created rows 1 to Count for this group. For example, a
            // group of 3 items fills rows 1, 2 and 3.
            for (int i = 0; i < dataRowCount; i++)
            {
                item = items[i];

                this.grid_ShowGridItem(grid, item, rowIndex);
                rowIndex++;
            }
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="item"></param>
        /// <param name="rowIndex"></param>
        private void grid_ShowGridItem(SourceGrid.Grid grid, ObjectDictionaryItem item, int rowIndex)
        {
            // A null item leaves its row blank, but the row keeps its Tag, so a double-click on it
            // still looks up the item.
            if (item == null)
            {
                return;
            }

            // One view object is shared by the four cells of the row.
            SourceGrid.Cells.Views.Cell valueView = new SourceGrid.Cells.Views.Cell();
            // Writes the same in-group index that LoadGroup stored. For example, row 1 gets 0.
            grid.Rows[rowIndex].Tag = rowIndex - 1;

            int colIndex = 0;

            // 索引值
            grid[rowIndex, colIndex].View = valueView;
            // The index and sub-index are shown as ObjectDictionaryHelper formats them. The same
            // helpers format the success messages, so the list and the messages agree.
            grid[rowIndex, colIndex].Value = ObjectDictionaryHelper.Index_Decimal(item.ParamIndex);
            colIndex++;

            // 子索引值
            grid[rowIndex, colIndex].Value = ObjectDictionaryHelper.SubIndex_Decimal(item.ParamSubIndex);
            grid[rowIndex, colIndex].View = valueView;
            colIndex++;

            // 参数名称
            grid[rowIndex, colIndex].Value = item.ParamName.ToString();
            grid[rowIndex, colIndex].View = valueView;
            colIndex++;

            // 数据类型
            grid[rowIndex, colIndex].Value = ObjectDictionaryHelper.DataTypeString(item.ParamDataType);
            grid[rowIndex, colIndex].View = valueView;
            colIndex++;
        }

        /// <summary>
        /// 设置【选择方式】改变的已点击缓存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_Selection_FocusRowEntered(object sender, RowEventArgs e)
        {
            // Focus on the header row disables adding. The last data row that was recorded is
            // kept.
            int rowIndex = e.Row;
            // 排除表头行
            if (rowIndex < 1)
            {
                this.button_Add.Enabled = false;
                return;
            }

            // The button is enabled for the whole form, not per grid, so it stays enabled when the
            // user switches tabs.
            this.button_Add.Enabled = true;
            grid_SelectedRowIdx = rowIndex;
        }

        /// <summary>
        /// 动态添加参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string message = "";
            SourceGrid.Grid theGrid = sender as SourceGrid.Grid;
            // 组号
            int groupIdx = (int)theGrid.Tag;
            // 行号
            int rowIndex = theGrid.MouseDownPosition.Row;
            // A row below 1 is either the header or a point outside any row, so neither adds
            // anything.
            if (groupIdx < 0 || rowIndex < 1)
            {
                return;
            }

            // 获得组内参数下标
            int itemIndex = (int)theGrid.Rows[rowIndex].Tag;
            // 获得数据项
            ObjectDictionaryItem theItem = this.groupList[groupIdx].Items[itemIndex];

            // 动态添加监控数据项
            if (theData.Add(theItem))
            {
                message = this.GetUiText("OD_AlreadyAdd") + "："
                        + "【" + this.GetUiText("OD_Index") + ":" + ObjectDictionaryHelper.Index_Decimal(theItem.ParamIndex) + "】-【"
                        + this.GetUiText("OD_SubIdx") + ":" + ObjectDictionaryHelper.SubIndex_Decimal(theItem.ParamSubIndex) + "】-【"
                        + this.GetUiText("OD_ParamName") + ":" + theItem.ParamName + "】";
                if (AddMonitorItem != null)
                {
                    this.AddMonitorItem(this, new EventArgs());
                }
                this.ShowSuccessMessage(message);

                return;
            }
            else
            {
                message = this.GetUiText("OD_MonitorListIsExist");
                this.ShowWarningMessage(message);

                return;
            }
        }

        /// <summary>
        /// 批量动态添加参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_Click(object sender, EventArgs e)
        {
            string message = "";
            // This is -1 only until a data row has first been focused. The rows actually added
            // come from the grid selection, not from this value.
            if (this.grid_SelectedRowIdx == -1)
            {
                message = this.GetUiText("OD_NotSelectedParam");
                this.ShowWarningMessage(message);

                return;
            }

            // Holds pairs of group index and grid row for the rows selected on the current tab.
            List<Tuple<int, int>> indexList = this.GetSelectRowsIdx();
            if (indexList == null)
            {
                return;
            }

            // 无选择项
            if (indexList.Count == 0)
            {
                return;
            }

            ObjectDictionaryItem theItem = null;
            // Counts only the items that Add accepted. For example, selecting three rows of which
            // one is already monitored gives 2.
            int count = 0;
            foreach (var item in indexList)
            {
                // Item2 is a grid row number, and row 0 is the header, so subtracting 1 gives the
                // item's index within its group. Example: grid row 3 maps to Items[2].
                theItem = this.groupList[item.Item1].Items[item.Item2 - 1];
                if (theData.Add(theItem))
                {
                    count++;
                }
            }
            // AddMonitorItem is raised at most once per batch, and only if at least one item was
            // new. Items already present are skipped without a message of their own.
            if (count != 0)
            {
                if (AddMonitorItem != null)
                {
                    this.AddMonitorItem(this, new EventArgs()); 
                }

                // The message shows that count followed by the localized unit text.
                message = this.GetUiText("OD_AlreadyAdd") + "："
                        + count.ToString() + " " + this.GetUiText("OD_MonitorItemBranch");
                this.ShowSuccessMessage(message);
            }
            else
            {
                message = this.GetUiText("OD_NotAdd");
                this.ShowWarningMessage(message);
            }
        }

        /// <summary>
        /// 获取选择行的下标
        /// </summary>
        /// <returns></returns>
        private List<Tuple<int, int>> GetSelectRowsIdx()
        {
            // Filled with (group index, grid row) pairs. It stays empty when no tab slot matches
            // the selected tab or no row is selected.
            List<Tuple<int, int>> indexList = new List<Tuple<int, int>>();

            // Only the grid on the currently selected tab is read. Rows picked earlier on other
            // tabs are ignored, and the loop stops at the first matching tab.
            for (int i = 0; i < theTabItems.Length; i++)
            {
                if (this.superTabControl_ODList.SelectedTab == theTabItems[i])
                {
                    // 不含表头
                    for (int j = 1; j <= groupList[i].Count; j++)
                    {
                        if (theGridItems[i].Selection.IsSelectedRow(j))
                        {
                            indexList.Add(new Tuple<int, int>(i, j));
                        }
                    }

                    break;
                }
            }


            return indexList;
        }

        #region Message

        /// <summary>
        /// Every message style sets both colours, so the previous message's colours never carry
        /// over.
        /// </summary>
        private void Show_Label(string message)
        {
            // Only the text changes here, so the label keeps the colours of the last styled
            // message.
            this.label_Message.Text = message;
        }

        /// <summary>
        /// 通用消息
        /// </summary>
        /// <param name="message"></param>
        private void ShowNormalMessage(string message)
        {
            // Black text on light grey marks a neutral message.
            this.label_Message.BackColor = Color.LightGray;
            this.label_Message.ForeColor = Color.Black;
            this.label_Message.Text = message;
        }

        /// <summary>
        /// 警告消息
        /// </summary>
        /// <param name="message"></param>
        private void ShowWarningMessage(string message)
        {
            // Orange marks every add attempt that stored nothing: bad format, unknown entry,
            // duplicate, no selection, or a batch with no new items.
            this.label_Message.BackColor = Color.Orange;
            this.label_Message.ForeColor = Color.White;
            this.label_Message.Text = message;
        }

        /// <summary>
        /// 错误消息
        /// </summary>
        /// <param name="message"></param>
        private void ShowErrorMessage(string message)
        {
            this.label_Message.BackColor = Color.Red;
            this.label_Message.ForeColor = Color.White;
            this.label_Message.Text = message;
        }

        /// <summary>
        /// 成功消息
        /// </summary>
        /// <param name="message"></param>
        private void ShowSuccessMessage(string message)
        {
            // Dark green is used only after Add has stored at least one item.
            this.label_Message.BackColor = Color.DarkGreen;
            this.label_Message.ForeColor = Color.White;
            this.label_Message.Text = message;
        }

        #endregion

        private string GetUiText(string stringName)
        {
            // Every caption, column header and message in this form is resolved through this key
            // lookup.
            return LanguageX.LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// The status code is first mapped to a text key, and that key is then looked up in the
        /// current language.
        /// </summary>
        private string GetCommStatusString(uint commStatus)
        {
            string name = Utility.CommStatusText.Get(commStatus);

            return LanguageX.LanguageManager.GetCommonString(name);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when called from Dispose() and when it
            // exists. base.Dispose then releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a four-row table: the index entry box (60 px), the tab control filling the
        /// rest, the select-add box (50 px) and the message label (40 px). The eight grids start
        /// hidden with six columns, and their tabs start hidden with fixed captions. LoadGroup
        /// reshapes and shows only the slots it fills.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.superTabControl_ODList = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid1 = new SourceGrid.Grid();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid3 = new SourceGrid.Grid();
            this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid2 = new SourceGrid.Grid();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid4 = new SourceGrid.Grid();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid5 = new SourceGrid.Grid();
            this.superTabItem5 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid6 = new SourceGrid.Grid();
            this.superTabItem6 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid7 = new SourceGrid.Grid();
            this.superTabItem7 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grid8 = new SourceGrid.Grid();
            this.superTabItem8 = new DevComponents.DotNetBar.SuperTabItem();
            this.groupBox_IndexAdd = new System.Windows.Forms.GroupBox();
            this.pictureBox_IndexAddHelp = new System.Windows.Forms.PictureBox();
            this.textBox_Index = new System.Windows.Forms.TextBox();
            this.button_IndexAdd = new System.Windows.Forms.Button();
            this.label_Index = new System.Windows.Forms.Label();
            this.label_SubIndex = new System.Windows.Forms.Label();
            this.textBox_SubIndex = new System.Windows.Forms.TextBox();
            this.label_Message = new System.Windows.Forms.Label();
            this.groupBox_Add = new System.Windows.Forms.GroupBox();
            this.pictureBox_SelectAddHelp = new System.Windows.Forms.PictureBox();
            this.button_Add = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl_ODList)).BeginInit();
            this.superTabControl_ODList.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.superTabControlPanel6.SuspendLayout();
            this.superTabControlPanel7.SuspendLayout();
            this.superTabControlPanel8.SuspendLayout();
            this.groupBox_IndexAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IndexAddHelp)).BeginInit();
            this.groupBox_Add.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SelectAddHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.superTabControl_ODList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_IndexAdd, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Message, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_Add, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(721, 540);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // superTabControl_ODList
            // 
            this.superTabControl_ODList.CloseButtonOnTabsAlwaysDisplayed = false;
            this.superTabControl_ODList.ControlBox.CloseBox.Name = "";
            this.superTabControl_ODList.ControlBox.MenuBox.Name = "";
            this.superTabControl_ODList.ControlBox.Name = "";
            this.superTabControl_ODList.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl_ODList.ControlBox.MenuBox,
            this.superTabControl_ODList.ControlBox.CloseBox});
            this.superTabControl_ODList.Controls.Add(this.superTabControlPanel1);
            this.superTabControl_ODList.Controls.Add(this.superTabControlPanel3);
            this.superTabControl_ODList.Controls.Add(this.superTabControlPanel2);
            this.superTabControl_ODList.Controls.Add(this.superTabControlPanel4);
            this.superTabControl_ODList.Controls.Add(this.superTabControlPanel5);
            this.superTabControl_ODList.Controls.Add(this.superTabControlPanel6);
            this.superTabControl_ODList.Controls.Add(this.superTabControlPanel7);
            this.superTabControl_ODList.Controls.Add(this.superTabControlPanel8);
            this.superTabControl_ODList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl_ODList.Location = new System.Drawing.Point(3, 66);
            this.superTabControl_ODList.Margin = new System.Windows.Forms.Padding(3, 6, 3, 2);
            this.superTabControl_ODList.Name = "superTabControl_ODList";
            this.superTabControl_ODList.Padding = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.superTabControl_ODList.ReorderTabsEnabled = true;
            this.superTabControl_ODList.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl_ODList.SelectedTabIndex = 0;
            this.superTabControl_ODList.Size = new System.Drawing.Size(715, 382);
            this.superTabControl_ODList.TabFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl_ODList.TabIndex = 9;
            this.superTabControl_ODList.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1,
            this.superTabItem2,
            this.superTabItem3,
            this.superTabItem4,
            this.superTabItem5,
            this.superTabItem6,
            this.superTabItem7,
            this.superTabItem8});
            this.superTabControl_ODList.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.WinMoFlatTabs;
            this.superTabControl_ODList.Text = "superTabControl1";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.grid1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 33);
            this.superTabControlPanel1.Margin = new System.Windows.Forms.Padding(3, 16, 3, 16);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(715, 349);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // grid1
            // 
            this.grid1.ColumnsCount = 6;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.EnableSort = false;
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid1.Name = "grid1";
            this.grid1.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid1.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid1.Size = new System.Drawing.Size(715, 349);
            this.grid1.TabIndex = 3;
            this.grid1.TabStop = true;
            this.grid1.ToolTipText = "";
            this.grid1.Visible = false;
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "1000";
            this.superTabItem1.Visible = false;
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.grid3);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(715, 382);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.superTabItem3;
            // 
            // grid3
            // 
            this.grid3.ColumnsCount = 6;
            this.grid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid3.EnableSort = false;
            this.grid3.Location = new System.Drawing.Point(0, 0);
            this.grid3.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid3.Name = "grid3";
            this.grid3.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid3.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid3.Size = new System.Drawing.Size(715, 382);
            this.grid3.TabIndex = 5;
            this.grid3.TabStop = true;
            this.grid3.ToolTipText = "";
            this.grid3.Visible = false;
            // 
            // superTabItem3
            // 
            this.superTabItem3.AttachedControl = this.superTabControlPanel3;
            this.superTabItem3.GlobalItem = false;
            this.superTabItem3.Name = "superTabItem3";
            this.superTabItem3.Text = "1600";
            this.superTabItem3.Visible = false;
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.grid2);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(715, 382);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // 
            // grid2
            // 
            this.grid2.ColumnsCount = 6;
            this.grid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid2.EnableSort = false;
            this.grid2.Location = new System.Drawing.Point(0, 0);
            this.grid2.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid2.Name = "grid2";
            this.grid2.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid2.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid2.Size = new System.Drawing.Size(715, 382);
            this.grid2.TabIndex = 4;
            this.grid2.TabStop = true;
            this.grid2.ToolTipText = "";
            this.grid2.Visible = false;
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "1400";
            this.superTabItem2.Visible = false;
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.grid4);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(715, 382);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.superTabItem4;
            // 
            // grid4
            // 
            this.grid4.ColumnsCount = 6;
            this.grid4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid4.EnableSort = false;
            this.grid4.Location = new System.Drawing.Point(0, 0);
            this.grid4.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid4.Name = "grid4";
            this.grid4.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid4.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid4.Size = new System.Drawing.Size(715, 382);
            this.grid4.TabIndex = 6;
            this.grid4.TabStop = true;
            this.grid4.ToolTipText = "";
            this.grid4.Visible = false;
            // 
            // superTabItem4
            // 
            this.superTabItem4.AttachedControl = this.superTabControlPanel4;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.Name = "superTabItem4";
            this.superTabItem4.Text = "1800";
            this.superTabItem4.Visible = false;
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Controls.Add(this.grid5);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.Size = new System.Drawing.Size(715, 382);
            this.superTabControlPanel5.TabIndex = 0;
            this.superTabControlPanel5.TabItem = this.superTabItem5;
            // 
            // grid5
            // 
            this.grid5.ColumnsCount = 6;
            this.grid5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid5.EnableSort = false;
            this.grid5.Location = new System.Drawing.Point(0, 0);
            this.grid5.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid5.Name = "grid5";
            this.grid5.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid5.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid5.Size = new System.Drawing.Size(715, 382);
            this.grid5.TabIndex = 6;
            this.grid5.TabStop = true;
            this.grid5.ToolTipText = "";
            this.grid5.Visible = false;
            // 
            // superTabItem5
            // 
            this.superTabItem5.AttachedControl = this.superTabControlPanel5;
            this.superTabItem5.GlobalItem = false;
            this.superTabItem5.Name = "superTabItem5";
            this.superTabItem5.Text = "1A00";
            this.superTabItem5.Visible = false;
            // 
            // superTabControlPanel6
            // 
            this.superTabControlPanel6.Controls.Add(this.grid6);
            this.superTabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel6.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            this.superTabControlPanel6.Size = new System.Drawing.Size(715, 382);
            this.superTabControlPanel6.TabIndex = 0;
            this.superTabControlPanel6.TabItem = this.superTabItem6;
            // 
            // grid6
            // 
            this.grid6.ColumnsCount = 6;
            this.grid6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid6.EnableSort = false;
            this.grid6.Location = new System.Drawing.Point(0, 0);
            this.grid6.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid6.Name = "grid6";
            this.grid6.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid6.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid6.Size = new System.Drawing.Size(715, 382);
            this.grid6.TabIndex = 6;
            this.grid6.TabStop = true;
            this.grid6.ToolTipText = "";
            this.grid6.Visible = false;
            // 
            // superTabItem6
            // 
            this.superTabItem6.AttachedControl = this.superTabControlPanel6;
            this.superTabItem6.GlobalItem = false;
            this.superTabItem6.Name = "superTabItem6";
            this.superTabItem6.Text = "1B00";
            this.superTabItem6.Visible = false;
            // 
            // superTabControlPanel7
            // 
            this.superTabControlPanel7.Controls.Add(this.grid7);
            this.superTabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel7.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel7.Name = "superTabControlPanel7";
            this.superTabControlPanel7.Size = new System.Drawing.Size(715, 382);
            this.superTabControlPanel7.TabIndex = 0;
            this.superTabControlPanel7.TabItem = this.superTabItem7;
            // 
            // grid7
            // 
            this.grid7.ColumnsCount = 6;
            this.grid7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid7.EnableSort = false;
            this.grid7.Location = new System.Drawing.Point(0, 0);
            this.grid7.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid7.Name = "grid7";
            this.grid7.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid7.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid7.Size = new System.Drawing.Size(715, 382);
            this.grid7.TabIndex = 7;
            this.grid7.TabStop = true;
            this.grid7.ToolTipText = "";
            this.grid7.Visible = false;
            // 
            // superTabItem7
            // 
            this.superTabItem7.AttachedControl = this.superTabControlPanel7;
            this.superTabItem7.GlobalItem = false;
            this.superTabItem7.Name = "superTabItem7";
            this.superTabItem7.Text = "1C12";
            this.superTabItem7.Visible = false;
            // 
            // superTabControlPanel8
            // 
            this.superTabControlPanel8.Controls.Add(this.grid8);
            this.superTabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel8.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel8.Name = "superTabControlPanel8";
            this.superTabControlPanel8.Size = new System.Drawing.Size(715, 382);
            this.superTabControlPanel8.TabIndex = 0;
            this.superTabControlPanel8.TabItem = this.superTabItem8;
            // 
            // grid8
            // 
            this.grid8.ColumnsCount = 6;
            this.grid8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid8.EnableSort = false;
            this.grid8.Location = new System.Drawing.Point(0, 0);
            this.grid8.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid8.Name = "grid8";
            this.grid8.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid8.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid8.Size = new System.Drawing.Size(715, 382);
            this.grid8.TabIndex = 7;
            this.grid8.TabStop = true;
            this.grid8.ToolTipText = "";
            this.grid8.Visible = false;
            // 
            // superTabItem8
            // 
            this.superTabItem8.AttachedControl = this.superTabControlPanel8;
            this.superTabItem8.GlobalItem = false;
            this.superTabItem8.Name = "superTabItem8";
            this.superTabItem8.Text = "A402";
            this.superTabItem8.Visible = false;
            // 
            // groupBox_IndexAdd
            // 
            this.groupBox_IndexAdd.Controls.Add(this.pictureBox_IndexAddHelp);
            this.groupBox_IndexAdd.Controls.Add(this.textBox_Index);
            this.groupBox_IndexAdd.Controls.Add(this.button_IndexAdd);
            this.groupBox_IndexAdd.Controls.Add(this.label_Index);
            this.groupBox_IndexAdd.Controls.Add(this.label_SubIndex);
            this.groupBox_IndexAdd.Controls.Add(this.textBox_SubIndex);
            this.groupBox_IndexAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_IndexAdd.Location = new System.Drawing.Point(3, 3);
            this.groupBox_IndexAdd.Name = "groupBox_IndexAdd";
            this.groupBox_IndexAdd.Size = new System.Drawing.Size(715, 54);
            this.groupBox_IndexAdd.TabIndex = 10;
            this.groupBox_IndexAdd.TabStop = false;
            // 
            // pictureBox_IndexAddHelp
            // 
            this.pictureBox_IndexAddHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_IndexAddHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_IndexAddHelp.Location = new System.Drawing.Point(670, 32);
            this.pictureBox_IndexAddHelp.Name = "pictureBox_IndexAddHelp";
            this.pictureBox_IndexAddHelp.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_IndexAddHelp.TabIndex = 47;
            this.pictureBox_IndexAddHelp.TabStop = false;
            // 
            // textBox_Index
            // 
            this.textBox_Index.Location = new System.Drawing.Point(103, 20);
            this.textBox_Index.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_Index.Name = "textBox_Index";
            this.textBox_Index.Size = new System.Drawing.Size(113, 23);
            this.textBox_Index.TabIndex = 5;
            // 
            // button_IndexAdd
            // 
            this.button_IndexAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_IndexAdd.Location = new System.Drawing.Point(530, 18);
            this.button_IndexAdd.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.button_IndexAdd.Name = "button_IndexAdd";
            this.button_IndexAdd.Size = new System.Drawing.Size(134, 32);
            this.button_IndexAdd.TabIndex = 4;
            this.button_IndexAdd.Text = "添加";
            this.button_IndexAdd.UseVisualStyleBackColor = true;
            // 
            // label_Index
            // 
            this.label_Index.Location = new System.Drawing.Point(7, 23);
            this.label_Index.Name = "label_Index";
            this.label_Index.Size = new System.Drawing.Size(90, 17);
            this.label_Index.TabIndex = 2;
            this.label_Index.Text = "索引(HEX)";
            this.label_Index.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_SubIndex
            // 
            this.label_SubIndex.Location = new System.Drawing.Point(237, 23);
            this.label_SubIndex.Name = "label_SubIndex";
            this.label_SubIndex.Size = new System.Drawing.Size(93, 17);
            this.label_SubIndex.TabIndex = 3;
            this.label_SubIndex.Text = "子索引(HEX)";
            this.label_SubIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_SubIndex
            // 
            this.textBox_SubIndex.Location = new System.Drawing.Point(336, 20);
            this.textBox_SubIndex.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_SubIndex.Name = "textBox_SubIndex";
            this.textBox_SubIndex.Size = new System.Drawing.Size(113, 23);
            this.textBox_SubIndex.TabIndex = 6;
            // 
            // label_Message
            // 
            this.label_Message.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.label_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Message.Location = new System.Drawing.Point(3, 503);
            this.label_Message.Margin = new System.Windows.Forms.Padding(3);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(715, 34);
            this.label_Message.TabIndex = 11;
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_Add
            // 
            this.groupBox_Add.Controls.Add(this.pictureBox_SelectAddHelp);
            this.groupBox_Add.Controls.Add(this.button_Add);
            this.groupBox_Add.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Add.Location = new System.Drawing.Point(3, 450);
            this.groupBox_Add.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.groupBox_Add.Name = "groupBox_Add";
            this.groupBox_Add.Size = new System.Drawing.Size(715, 47);
            this.groupBox_Add.TabIndex = 12;
            this.groupBox_Add.TabStop = false;
            // 
            // pictureBox_SelectAddHelp
            // 
            this.pictureBox_SelectAddHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_SelectAddHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_SelectAddHelp.Location = new System.Drawing.Point(670, 26);
            this.pictureBox_SelectAddHelp.Name = "pictureBox_SelectAddHelp";
            this.pictureBox_SelectAddHelp.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_SelectAddHelp.TabIndex = 46;
            this.pictureBox_SelectAddHelp.TabStop = false;
            // 
            // button_Add
            // 
            this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Add.Location = new System.Drawing.Point(530, 12);
            this.button_Add.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(134, 32);
            this.button_Add.TabIndex = 11;
            this.button_Add.Text = "选择添加";
            this.button_Add.UseVisualStyleBackColor = true;
            // 
            // ObjectDictionaryListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 540);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ObjectDictionaryListForm";
            this.Text = "添加参数";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl_ODList)).EndInit();
            this.superTabControl_ODList.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.superTabControlPanel5.ResumeLayout(false);
            this.superTabControlPanel6.ResumeLayout(false);
            this.superTabControlPanel7.ResumeLayout(false);
            this.superTabControlPanel8.ResumeLayout(false);
            this.groupBox_IndexAdd.ResumeLayout(false);
            this.groupBox_IndexAdd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IndexAddHelp)).EndInit();
            this.groupBox_Add.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SelectAddHelp)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
