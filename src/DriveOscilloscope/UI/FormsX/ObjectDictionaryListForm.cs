/*
 * Shows a drive's object dictionary as up to eight tabbed, read-only grids and lets the user add
 * entries to a channel parameter manager, either by typing a hex index and sub-index or by
 * double-clicking a row. Attach with the manager and drive info picks a dictionary by drive kind.
 * LoadAllGroup then builds the header and blank rows, and LoadAllGroupData fills them. Both walk
 * the grid and tab arrays that the constructor sets up. The two text handlers keep validity flags
 * and lock the type combo on a dictionary hit. Add and double-click call the manager, colour the
 * status label and raise UpdateDateSourceByOD.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DriveOscilloscope.DataX;
using DriveOscilloscope.Language;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Views;
using SourceGrid.Selection;
using IXRANEX.ProductInfo.Drive;
using Cell = SourceGrid.Cells.Views.Cell;
// The dictionaries themselves are ServoLib's.
using ObjectDictionaryGroup = ServoLib.UI.ObjectDictionaryGroup;
using ObjectDictionaryInfo = ServoLib.UI.ObjectDictionaryInfo;
using ObjectDictionaryInfo_620CAN = ServoLib.UI.ObjectDictionaryInfo_620CAN;
using ObjectDictionaryInfo_620ECAT = ServoLib.UI.ObjectDictionaryInfo_620ECAT;
using ObjectDictionaryItem = ServoLib.UI.ObjectDictionaryItem;

namespace DriveOscilloscope.UI.FormsX
{
    /// <summary>
    /// 对象字典列表窗体
    /// </summary>
    public class ObjectDictionaryListForm : Form
    {
        /// <summary>
        /// Zero until Attach, so a resize before then touches no grid.
        /// </summary>
        int groupCount;
        /// <summary>
        /// The dictionary Attach chose. Contain(index, subIndex) returns the matching item or null,
        /// and both text handlers and Add depend on it, so it is null until Attach runs.
        /// </summary>
        ObjectDictionaryInfo info;
        /// <summary>
        /// Taken from info. Entry i belongs to grid i and tab i, and the double-click handler
        /// indexes it by the grid's tag.
        /// </summary>
        private List<ObjectDictionaryGroup> groupList;
        /// <summary>
        /// Receives every AddItem, Contain and ChangeDataType call from this form. Only Attach sets
        /// it.
        /// </summary>
        DriveOscChParamManager theChParamMgr;

        /// <summary>
        /// Raised after each add attempt with the index, sub-index, optional channel and whether
        /// the source was newly added.
        /// </summary>
        public event EventHandler UpdateDateSourceByOD;

        /// <summary>
        /// The eight designer grids, filled in the constructor. An array position is also the group
        /// index shown in that grid.
        /// </summary>
        Grid[] theGridItems;
        /// <summary>
        /// Runs parallel to theGridItems, so tab i shows grid i's group. ActiveTabPage and
        /// GetSelectRowsIdx rely on that pairing.
        /// </summary>
        SuperTabItem[] theTabItems;

        /// <summary>
        /// The grid row of the last focused data row in any grid. It stays -1 until one is focused.
        /// </summary>
        int grid_SelectedRowIdx = -1;

        /// <summary>
        /// 初始化实例
        /// </summary>
        public ObjectDictionaryListForm()
        {
            // Creates the controls, so it must come before Initialize, which fills the arrays from
            // them and wires their events.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 加载数据列表
        /// </summary>
        /// <param name="chParamMgr">通道参数管理者</param>
        /// <param name="theDrvInfo">驱动信息</param>
        public void Attach(DriveOscChParamManager chParamMgr, DriveInfo theDrvInfo)
        {
            // Attach must run before the user types in the index boxes or clicks Add, since those
            // handlers use info and theChParamMgr.
            theChParamMgr = chParamMgr;//添加数据对象
            // A CAN check comes first, then EtherCAT. Any other drive gets the base dictionary.
            if(theDrvInfo.IsCanDrive()){
                info = new ObjectDictionaryInfo_620CAN();//加载记录数据
            }else if (theDrvInfo.IsEcatDrive()){
                info = new ObjectDictionaryInfo_620ECAT();//加载记录数据
            }else{
                info = new ObjectDictionaryInfo();//加载记录数据
            }
            
            // Only the first eight groups get a grid and a tab. Any further groups are not shown.
            groupCount = info.GroupCount;
            // Its length is not checked against groupCount here. LoadAllGroup and LoadAllGroupData
            // index it only for i below both groupCount and 8.
            groupList = info.GroupList;
            // Order matters. LoadAllGroupData writes into cells that LoadAllGroup creates, so
            // running it first would index rows that do not exist. A second Attach rebuilds the
            // rows, because LoadGroup resets RowsCount.
            LoadAllGroup();//加载标签界面
            LoadAllGroupData();//加载标签组中的数据
        }

        /// <summary>
        /// 加载数据列表
        /// </summary>
        /// <param name="ChannelsCount">通道数量</param>
        public void Attach(int ChannelsCount)
        {
            // SelectedIndex in this combo later becomes ChIdx in the event args, so a channel is
            // passed by its position in this item list.
            string[] items = DriveOscHelper.GetTrigerChannelItems(ChannelsCount);

            // Clearing first makes a repeated call replace the channel list instead of appending
            // to it.
            comboBox_Ch.Items.Clear();
            comboBox_Ch.Items.AddRange(items);
            // This needs at least one channel item. Setting index 0 on an empty list throws.
            comboBox_Ch.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // Both arrays must exist before anything indexes them. The SizeChanged handler reads
            // theGridItems only once groupCount is non-zero.
            InitializeGridItems();
            InitializeTabItems();
            LoadUiText();

            this.ShowIcon = false;
            // These handlers are wired once per form. The per-grid double-click handler is wired
            // later, in LoadGroup, when Attach runs.
            button_IndexAdd.Click += Button_IndexAdd_Click;
            button_IndexAdd.MouseHover += Button_IndexAddHelp_MouseHover;
            this.textBox_Index.TextChanged += TextBox_Index_TextChanged;
            this.textBox_SubIndex.TextChanged += TextBox_SubIndex_TextChanged;
            // A resize before Attach loops over zero groups, so it touches no grid.
            this.SizeChanged += ObjectDictionaryListForm_SizeChanged;
            // The channel combo starts disabled in the designer, so channels are not passed until
            // this box is ticked.
            this.checkBox_SetCh.CheckedChanged += CheckBox_SetCh_CheckedChanged;// 同时设置对应通道

            // List order must match ObjectDictionaryHelper.GetDataTypeValueByIdx, because Add
            // turns SelectedIndex into a type value through it.
            this.comboBox_DataType.Items.AddRange(ObjectDictionaryHelper.GetDataTypeListText());
        }

        /// <summary>
        /// The enabled state of the channel combo, not the check box, is what Add and double-click
        /// read to decide whether to pass a channel.
        /// </summary>
        private void CheckBox_SetCh_CheckedChanged(object sender, EventArgs e)
        {
            // Only Enabled changes. The combo keeps its selection, so ticking the box again reuses
            // the channel chosen before.
            if (checkBox_SetCh.Checked)
            {
                this.comboBox_Ch.Enabled = true;
            }
            else
            { 
                this.comboBox_Ch.Enabled = false;
            }            
        }

        // 加载界面文本
        private void LoadUiText()
        {
            // Every caption is looked up by key through LanguageManager, so a renamed key changes
            // only the text, not the layout.
            this.Text = GetUiText("OD_ODListForm");
            label_Index.Text = GetUiText("OD_IndexHex");
            label_SubIndex.Text = GetUiText("OD_SubIndexHex");
            button_IndexAdd.Text = GetUiText("OD_Add");
            checkBox_SetCh.Text = GetUiText("OD_AlsoSetChannel");
            label_Message.Text = GetUiText("OD_DoubleClickQuicklyAdd");
        }

        // 按键帮助
        private void Button_IndexAddHelp_MouseHover(object sender, EventArgs e)
        {
            // A new ToolTip is created on each hover and bound to the button. SetToolTip replaces
            // the button's tip text with the localized hint.
            System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
            // The tip appears after 500 ms and stays for 5 s.
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(this.button_IndexAdd, GetUiText("OD_Tip_SupportDefineAdd"));
        }
        // 子索引 文本框
        bool flag_Index = false;
        /// <summary>
        /// flag_subIndex is set by the index box handler and is true while that text is 1 to 4 hex
        /// digits. flag_Index, declared above, is set by the sub-index handler and is true while
        /// that text is 1 to 2 hex digits. Add needs both, and the lookup runs only when both hold,
        /// so Convert.ToUInt32 never sees bad text.
        /// </summary>
        bool flag_subIndex = false;
        /// <summary>
        /// Validates the sub-index text and records the result in flag_Index. When the index box is
        /// also valid, it looks the pair up and locks the type combo on a hit.
        /// </summary>
        private void TextBox_SubIndex_TextChanged(object sender, EventArgs e)
        {
            // Unlock first so that a pair not in the dictionary frees a type that an earlier match
            // locked.
            this.comboBox_DataType.Enabled = true;
            // Both boxes are read fresh, because the lookup needs the current text of the other
            // box as well.
            string index = this.textBox_Index.Text;
            string sub_index = this.textBox_SubIndex.Text;
            // One or two hex digits in either case. "1a" passes; "" and "100" fail and clear the
            // flag, and Add then refuses.
            if (sub_index != null && Regex.IsMatch(sub_index, @"^[0-9A-Fa-f]{1,2}$"))
            { 
                flag_Index = true;
                if (flag_subIndex)
                {                       
                    // The index text is 1 to 4 hex digits here, so the values run up to FFFF =
                    // 65535 and FF = 255.
                    ObjectDictionaryItem find_item = info.Contain((int)Convert.ToUInt32(index,16), (int)Convert.ToUInt32(sub_index, 16));
                    // A miss means a custom pair. The combo stays enabled with whatever item it
                    // already showed, and the user must pick the type.
                    if (find_item != null)
                    { 
                        // The type string must match an entry from GetDataTypeListText. The box is
                        // then disabled so the dictionary type cannot be overridden.
                        this.comboBox_DataType.SelectedItem = ObjectDictionaryHelper.DataTypeString(find_item.ParamDataType);// 切换到对象字典类型
                        this.comboBox_DataType.Enabled = false;
                    }
                }
            }
            else
            {
                flag_Index = false;
            }
        }

        // 索引 文本框
        private void TextBox_Index_TextChanged(object sender, EventArgs e)
        {
            // This mirrors the sub-index handler. Whichever box changes last runs the lookup, once
            // the other box is already valid.
            this.comboBox_DataType.Enabled = true;
            // Same pattern as the sub-index handler, but for up to four digits. For example,
            // "6041" parses to 0x6041 = 24641.
            string index = this.textBox_Index.Text;
            string sub_index = this.textBox_SubIndex.Text;
            // An empty box or five digits such as "60410" fails. The flag then goes false, and the
            // type combo stays unlocked.
            if (index != null && Regex.IsMatch(index, @"^[0-9A-Fa-f]{1,4}$"))
            {               
                flag_subIndex = true;
                if (flag_Index)
                {   
                    // flag_Index is true only while the sub-index text matched its pattern, so
                    // this conversion cannot throw on bad sub-index text.
                    ObjectDictionaryItem find_item = info.Contain((int)Convert.ToUInt32(index, 16), (int)Convert.ToUInt32(sub_index, 16));
                    if (find_item != null)
                    {
                        this.comboBox_DataType.SelectedItem = ObjectDictionaryHelper.DataTypeString(find_item.ParamDataType);// 切换到对象字典类型
                        this.comboBox_DataType.Enabled = false;
                    }
                }
            }
            else
            {
                flag_subIndex = false;
            }
        }

        // 增加数据项
        void Button_IndexAdd_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order: channel, index format, data type. The first failure
            // shows a warning and returns without raising the event.
            string message = "";
            string index = this.textBox_Index.Text;
            string sub_index = this.textBox_SubIndex.Text;

            // The channel is checked only when the option is on. Otherwise ChIdx is left as
            // constructed.
            if (this.comboBox_Ch.Enabled && this.comboBox_Ch.SelectedItem == null)
            {
                message = GetUiText("OD_NotSelectCH");
                ShowWarningMessage(message);
                return;
            }

            // The flags reflect each box's last TextChanged. A box never edited keeps its false
            // flag, so two empty boxes fail here.
            if (!flag_subIndex || !flag_Index)
            {
                message = GetUiText("OD_IndexFormatInvalid");
                ShowWarningMessage(message);
                return;
            }
            // Custom pairs have no dictionary type, so the user must pick one.
            if (this.comboBox_DataType.SelectedIndex == -1)
            {
                message = GetUiText("OD_NotSetDataType");
                ShowWarningMessage(message);
                return;
            }

            ChDataSourceEventArgs args = new ChDataSourceEventArgs();
            // Parsed as hex from the typed text. For example, "60" gives 96 and "0060" also gives
            // 96.
            args.Index = Convert.ToUInt32(index, 16);
            args.SubIndex = Convert.ToUInt32(sub_index, 16);
            if (this.comboBox_Ch.Enabled)
            {
                // A position in the channel combo. It is left at its constructed value when the
                // option is off.
                args.ChIdx = this.comboBox_Ch.SelectedIndex;
            }
            
            // 数据管理者中 如果之前已经有数据
            if (theChParamMgr.Contain(Convert.ToUInt32(index, 16), Convert.ToUInt32(sub_index, 16)))
            {              
                message = GetUiText("OD_DataSoureceIsExist");
                // The combo's position goes through GetDataTypeValueByIdx to a dictionary type
                // code, then through ConvertDataType to the manager's type number.
                if (theChParamMgr.ChangeDataType(Convert.ToUInt32(index, 16), Convert.ToUInt32(sub_index, 16), ConvertDataType(ObjectDictionaryHelper.GetDataTypeValueByIdx(this.comboBox_DataType.SelectedIndex))))
                {
                    message += "," + GetUiText("OD_AlreadyChangeParamType");
                }
                this.ShowWarningMessage(message);
                // Load false tells listeners that no new source appeared, even if the type was
                // changed.
                args.Load = false;
            }
            else
            {
                // A dictionary hit uses the dictionary's own type and name. The combo is already
                // locked to that type by the text handlers.
                ObjectDictionaryItem findItem = info.Contain((int)Convert.ToUInt32(index, 16), (int)Convert.ToUInt32(sub_index, 16));
                // A dictionary hit is added under the item's own index, sub-index, type and name,
                // not the typed values.
                if (findItem != null)
                {
                    // AddItem's boolean decides between the success and exists messages. Load
                    // becomes true only on success.
                    if (theChParamMgr.AddItem(findItem.ParamIndex, findItem.ParamSubIndex, ConvertDataType(findItem.ParamDataType), findItem.ParamName))
                    {
                        // The message is built from the item's formatted hex index and sub-index
                        // and its name, inside the bracket pairs used by every add message.
                        message = GetUiText("OD_AlreadyAdd") + "：【" + GetUiText("OD_Index") + ":" + ObjectDictionaryHelper.Index_Hex(findItem.ParamIndex) + "】-【"
                            + GetUiText("OD_SubIdx") + ":" + ObjectDictionaryHelper.SubIndex_Hex(findItem.ParamSubIndex) + "】-【"
                            + GetUiText("OD_ParamName") + ":" + findItem.ParamName + "】";
                        args.Load = true;
                        this.ShowSuccessMessage(message);
                    }
                    else
                    {
                        // AddItem returned false although Contain found no entry. The same exists
                        // warning is shown, and Load keeps its constructed value.
                        message = GetUiText("OD_DataSoureceIsExist");
                        ShowWarningMessage(message);
                    }
                }
                else 
                {
                    // A pair not in the dictionary is added with the combo's type and a name built
                    // from the typed hex text.
                    if (theChParamMgr.AddItem(Convert.ToUInt32(index, 16), Convert.ToUInt32(sub_index, 16), ConvertDataType(ObjectDictionaryHelper.GetDataTypeValueByIdx(this.comboBox_DataType.SelectedIndex)), ObjectDictionaryHelper.IdxAndSubidxFormat(index, sub_index)))
                    {
                        // It echoes the text as typed with an h suffix, so leading zeros and
                        // letter case appear as the user entered them.
                        message = GetUiText("OD_CustomAdd") + "：【" + GetUiText("OD_Index") + ":" + index
                            + "h】-【" + GetUiText("OD_SubIdx") + ":" + sub_index
                            + "h】-【" + GetUiText("OD_ParamName") + ":" + ObjectDictionaryHelper.IdxAndSubidxFormat(index, sub_index) + "】";
                        this.ShowSuccessMessage(message);
                        args.Load = true;
                    }
                    else
                    {
                        message = GetUiText("OD_DataSoureceIsExist");
                        ShowWarningMessage(message);
                    }
                }
            }
            
            // Raised on every path that passes validation, including when AddItem fails. In that
            // case Load keeps the value it was constructed with.
            if(UpdateDateSourceByOD!=null)
                UpdateDateSourceByOD(this, args);
        }

        /// <summary>
        /// Rescales column widths on every form resize. Before Attach, groupCount is zero and
        /// nothing happens.
        /// </summary>
        void ObjectDictionaryListForm_SizeChanged(object sender, EventArgs e)
        {
            UpdateGridsColumnsWidth();
        }

        // 更新表格宽度
        private void UpdateGridsColumnsWidth()
        {
            // groupCount can exceed eight. The length check keeps the loop inside the fixed grid
            // array.
            for (int i = 0; groupCount > i; i++)
            {
                if (i < theGridItems.Length)
                {
                    this.UpdateGridColumnsWidth(theGridItems[i]);
                }
            }
        }
        // 更新表格宽度
        private void UpdateGridColumnsWidth(SourceGrid.Grid grid)
        {
            // Widths are reset to the base 100/100/180/100 (sum 480) on every call, so repeated
            // resizes scale from the base and do not compound.
            List<int> list = new List<int>();
            // The list keeps the base widths so that the scale factor below multiplies them rather
            // than the current ones.
            grid.Columns[0].Width = 100;
            list.Add(grid.Columns[0].Width);
            grid.Columns[1].Width = 100;
            list.Add(grid.Columns[1].Width);
            grid.Columns[2].Width = 180;
            list.Add(grid.Columns[2].Width);
            grid.Columns[3].Width = 100;
            list.Add(grid.Columns[3].Width);

            // Always 480 with these four base widths.
            int sum = 0;
            foreach (var v in list)
            {
                sum += v;
            }

            // Columns grow only when the tab control is wider than sum + 10. With a width of 970
            // the factor is 960 / 480 = 2, giving 200/200/360/200. When narrower, the base widths
            // stay and the grid scrolls.
            if (sum < this.superTabControl_ODList.Width - 10)
            {
                // The 10 px margin keeps the scaled columns inside the tab control. The factor is
                // computed fresh from the base sum on every call.
                float x = (this.superTabControl_ODList.Width - 10) / (float)sum;
                // Each width is truncated, so the total can fall a little short. At a width of 834
                // the factor is 824/480 ≈ 1.717, which gives 171/171/309/171 = 822.
                grid.Columns[0].Width = (int)(x * list[0]);
                grid.Columns[1].Width = (int)(x * list[1]);
                grid.Columns[2].Width = (int)(x * list[2]);
                grid.Columns[3].Width = (int)(x * list[3]);
            }

        }

        // 初始化表格集合
        private void InitializeGridItems()
        {
            // Exactly eight grids. This length, not the dictionary, caps how many groups can be
            // shown.
            theGridItems = new SourceGrid.Grid[8];
            theGridItems[0] = this.grid1;
            theGridItems[1] = this.grid2;
            theGridItems[2] = this.grid3;
            theGridItems[3] = this.grid4;
            theGridItems[4] = this.grid5;
            theGridItems[5] = this.grid6;
            theGridItems[6] = this.grid7;
            theGridItems[7] = this.grid8;
            // The tag is the array position. LoadGroup sets it again to the same group index,
            // which the double-click handler casts back to int.
            for (int i = theGridItems.Length, j = 0; j < i; j++)
                theGridItems[j].Tag = j;   
        }

        // 初始化标签组
        void InitializeTabItems()
        {
            // Eight tabs, one for each grid in the same order. Each tag is set to its position as
            // well.
            theTabItems = new SuperTabItem[8];
            theTabItems[0] = this.superTabItem1;
            theTabItems[1] = this.superTabItem2;
            theTabItems[2] = this.superTabItem3;
            theTabItems[3] = this.superTabItem4;
            theTabItems[4] = this.superTabItem5;
            theTabItems[5] = this.superTabItem6;
            theTabItems[6] = this.superTabItem7;
            theTabItems[7] = this.superTabItem8;
            for (int i = theTabItems.Length, j = 0; j < i; j++)
                theTabItems[j].Tag = j;             
        }

        // 激活标签 接口
        public void ActiveTabPage(int pageIndex)
        {
            // Out-of-range indexes and tabs of groups that were never loaded are ignored.
            if (pageIndex >= 0 && pageIndex < theTabItems.Length && theTabItems[pageIndex].Visible)
                this.superTabControl_ODList.SelectedTab = theTabItems[pageIndex];
        }

        #region 绘制表格

        /// <summary>
        /// Builds the header and empty data rows of each shown group. LoadAllGroupData must follow
        /// to fill them.
        /// </summary>
        void LoadAllGroup()
        {
            for (int i = 0; groupCount > i; i++)
            {
                if (i < theGridItems.Length)
                    LoadGroup(theGridItems[i], theTabItems[i], groupList[i], i);
            }
        }

        /// <summary>
        /// Sets up one grid: visibility, double-click wiring, sizing, selection style, a header
        /// row, then one blank, tagged row per item.
        /// </summary>
        void LoadGroup(Grid grid, SuperTabItem superTabItem, ObjectDictionaryGroup group, int groupIndex)
        {
            // The designer hides every grid and tab, so only groups loaded here become visible.
            // ActiveTabPage checks that visibility.
            grid.Visible = true;
            superTabItem.Visible = true;
            // Remove before add so that calling Attach again does not stack double-click handlers.
            grid.MouseDoubleClick -= Grid_MouseDoubleClick;
            grid.MouseDoubleClick += Grid_MouseDoubleClick;

            int rowHeight = 30;
            // The designer gives each grid six columns. Four is set here to match the index,
            // sub-index, name and type headers.
            int columnCount = 4;
            int rowCount = group.Count;

            // The tab caption becomes the group's name, replacing the designer text.
            superTabItem.Text = group.GroupName;
            grid.Tag = groupIndex;
            grid.BorderStyle = BorderStyle.FixedSingle;
            grid.ColumnsCount = columnCount;
            grid.DefaultHeight = rowHeight;
            grid.EnableSort = false;
            // Column widths are set before any row exists. This uses the same scaling as a resize.
            this.UpdateGridColumnsWidth(grid);

            // If Selection is not a SelectionBase, the styling and focus tracking are skipped, and
            // grid_SelectedRowIdx is not updated for that grid.
            SelectionBase selection = grid.Selection as SelectionBase;
            if (selection != null)
            {
                DevAge.Drawing.RectangleBorder r = selection.Border;

                // A zero border and a focus colour equal to the selection colour keep the focused
                // cell from looking different from the rest of its row.
                r.SetWidth(0);
                selection.Border = r;
                selection.FocusBackColor = selection.BackColor;

                selection.EnableMultiSelection = false;
                selection.FocusRowEntered += this.grid_Selection_FocusRowEntered;
            }

            // Row 0 is the header, so data rows run from 1 to group.Count.
            grid.FixedRows = 1;
            //create a model to share between all cells, this is faster and require less memory

            DevAge.Drawing.VisualElements.ColumnHeader columnHeaderModel = new DevAge.Drawing.VisualElements.ColumnHeader();
            // Gray at alpha 32, a light translucent tint behind the header text.
            columnHeaderModel.BackColor = Color.FromArgb(32, Color.Gray);           

            //create the view and assign it to the column header
            SourceGrid.Cells.Views.ColumnHeader headerView = new SourceGrid.Cells.Views.ColumnHeader();
            headerView.Background = columnHeaderModel;
            headerView.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);

            int col = 0;
            string strShow = "";
            int row = 0;
            // Clearing to zero rows first drops the rows of an earlier Attach before the header is
            // inserted again.
            grid.RowsCount = 0;
            grid.Rows.Insert(row);
            //define header for this row
            grid.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            // Header row: 30 + 2 = 32 px.
            grid.Rows[row].Height = rowHeight + 2;//表头高度

            col = 0;
            strShow = GetUiText("OD_Index");//表头名称
            grid[row, col] = new SourceGrid.Cells.ColumnHeader(strShow);
            grid[row,col].View = headerView;
            col++;
            strShow = GetUiText("OD_SubIdx");//表头名称
            grid[row, col] = new SourceGrid.Cells.ColumnHeader(strShow);
            grid[row, col].View = headerView;
            col++;
            strShow = GetUiText("OD_ParamName");//表头名称
            grid[row, col] = new SourceGrid.Cells.ColumnHeader(strShow);
            grid[row, col].View = headerView;
            col++;
            strShow = GetUiText("OD_DataType");//表头名称
            grid[row, col] = new SourceGrid.Cells.ColumnHeader(strShow);
            grid[row, col].View = headerView;
            col++;

            SourceGrid.Cells.Editors.TextBox editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editor.EnableEdit = false;

            SourceGrid.Cells.Controllers.CheckBox chkController = new SourceGrid.Cells.Controllers.CheckBox();

            // 加载数据
            strShow = "";
            // One row per group.Count. Row numbers run from 1 to Count, and row j+1 holds item j.
            for (int i = rowCount, j = 0; j < i; j++)
            {
                row++;
                grid.Rows.Insert(row);
                //定义行 高度
                grid.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                // Row tag = item position in the group = grid row - 1. The double-click handler
                // relies on this to find the item.
                grid.Rows[row].Tag = j;

                col = 0;
                strShow = "";
                // Cells start empty. LoadGroupData fills them and must run after this so that the
                // rows exist.
                grid[row, col] = new SourceGrid.Cells.Cell(strShow);
                // Each cell is also tagged with the item position, the same value as its row's
                // tag.
                grid[row,col].Tag = j; col++;
                strShow = "";
                grid[row, col] = new SourceGrid.Cells.Cell(strShow);
                grid[row,col].Tag = j;col++;
                strShow = "";
                grid[row, col] = new SourceGrid.Cells.Cell(strShow);
                grid[row,col].Tag = j;col++;
                strShow = "";
                grid[row, col] = new SourceGrid.Cells.Cell(strShow);//创建文本框  单元格
                grid[row,col].Tag = j;col++;
            }

            // Repaints once, after all rows are in place.
            grid.Invalidate();

        }

        // 加载组中的数据
        void LoadAllGroupData()
        {
            // Uses the same bounds as LoadAllGroup, so it fills only grids that received rows.
            for (int i = 0; groupCount > i; i++)
            {
                if (i < theGridItems.Length)
                {
                    LoadGroupData(theGridItems[i], groupList[i], i);
                }
            }
        }

        // 加载组中数据
        void LoadGroupData(Grid grid, ObjectDictionaryGroup group, int groupIndex)
        {
            // Assumes group.Items has at least group.Count entries. Each item goes to grid row j +
            // 1.
            List<ObjectDictionaryItem> items = group.Items;
            ObjectDictionaryItem item = null;

            int itemCount = group.Count;
            // Starts at 1 to skip the header. The rows were already inserted by LoadGroup, one per
            // item.
            int rowIndex = 1;
            for (int j = 0; j < itemCount; j++)
            {
                item = items[j];
                // A null item returns early, so its pre-made row keeps empty cells.
                grid_ShowGridItem(grid, item, rowIndex);                
                rowIndex += 1;
            }
        }

        // 表格 显示条目数据
        void grid_ShowGridItem(Grid grid, ObjectDictionaryItem item, int rowIndex)
        {
            // A null item leaves its row blank.
            if (item == null)
            {
                return;
            }

            // One new view per row, shared by that row's four cells.
            Cell model = new Cell();

            // Rewrites the same tag LoadGroup gave this row (grid row minus one), so the
            // double-click lookup still finds item j.
            grid.Rows[rowIndex].Tag = (rowIndex - 1);

            int col = 0;
            grid[rowIndex, col].View = model;

            // Index and sub-index appear as hex strings from the helper, and the type appears as
            // its display string.
            grid[rowIndex, col].Value = ObjectDictionaryHelper.Index_Hex(item.ParamIndex); col++;
            grid[rowIndex, col].Value = ObjectDictionaryHelper.SubIndex_Hex(item.ParamSubIndex); grid[rowIndex, col].View = model; col++;
            grid[rowIndex, col].Value = item.ParamName.ToString(); grid[rowIndex, col].View = model; col++;
            grid[rowIndex, col].Value = ObjectDictionaryHelper.DataTypeString(item.ParamDataType); grid[rowIndex, col].View = model; col++;

        }

        /// <summary>
        /// Records only the row number, not which grid it came from, so the value is whichever grid
        /// last had a row focused.
        /// </summary>
        void grid_Selection_FocusRowEntered(object sender, RowEventArgs e)
        {
            int gridRowIndex = e.Row;//描述被命中的单元是从哪一行那一列开始的
            // Ignores the header row.
            if (gridRowIndex < 1)//对命中的单行进行判断
            {
                return;
            }
            // It keeps the last focused row number across tab changes. It is never reset to -1
            // after a row has been focused.
            grid_SelectedRowIdx = gridRowIndex;//获取选中行的 行号
        }

        /// <summary>
        /// Adds the double-clicked row's item using the dictionary's own values. The typed text and
        /// the type combo play no part.
        /// </summary>
        void Grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string message = "";
            Grid thisGrid = sender as Grid;         
            // The tag was set to the group index in InitializeGridItems and again in LoadGroup, so
            // it picks the matching groupList entry.
            int groupIndex = (int)thisGrid.Tag;//描述被命中的单元是从哪个的列表开始的
            // Row 0 is the header, and anything below it is no row. Both are ignored.
            int gridRowIndex = (int)thisGrid.MouseDownPosition.Row;//描述被命中的单元是从哪一行那一列开始的
            if (groupIndex < 0 || gridRowIndex < 1)
            {
                return;
            }

            // The row tag, not the row number, gives the item index, because row 0 is the header.
            int itemIndex = (int)thisGrid.Rows[gridRowIndex].Tag;//获取选中行的 行号对应的项目号             
            // The group and the row's tag together select the item. For example, grid 2, row 5
            // gives tag 4, which is groupList[2].Items[4].
            ObjectDictionaryItem clickItem = groupList[groupIndex].Items[itemIndex];           

            ChDataSourceEventArgs args = new ChDataSourceEventArgs();
            args.Index = clickItem.ParamIndex;
            args.SubIndex = clickItem.ParamSubIndex;
            // A channel is passed only while the combo is enabled, the same rule Add uses.
            if (this.comboBox_Ch.Enabled)
            {
                args.ChIdx = this.comboBox_Ch.SelectedIndex;
            }
            // There is no pre-check here. AddItem's result alone decides between success and the
            // exists warning, and the type always comes from the dictionary.
            if (theChParamMgr.AddItem(clickItem.ParamIndex, clickItem.ParamSubIndex, ConvertDataType(clickItem.ParamDataType), clickItem.ParamName))
            {
                message = GetUiText("OD_AlreadyAdd") + "：【" + GetUiText("OD_Index") + ":" + ObjectDictionaryHelper.Index_Hex(clickItem.ParamIndex) + "】-【"
                    + GetUiText("OD_SubIdx") + ":" + ObjectDictionaryHelper.SubIndex_Hex(clickItem.ParamSubIndex) + "】-【"
                    + GetUiText("OD_ParamName") + ":" + clickItem.ParamName + "】";
                // Load is true only on success. On failure it keeps its constructed value.
                args.Load = true;
                this.ShowSuccessMessage(message);
            }
            else
            {
                message = GetUiText("OD_DataSoureceIsExist");
                ShowWarningMessage(message);
            }
            

            // Raised even when AddItem fails, with Load as constructed.
            if (UpdateDateSourceByOD != null)
                UpdateDateSourceByOD(this, args);
        }

        #endregion


        /// <summary>
        /// Maps a dictionary data-type code to the type number the channel manager takes. For
        /// example, 0x0007 gives 3. Any code not listed gives 1, the same as 0x0008.
        /// </summary>
        private int ConvertDataType(int dataType)
        {
            // A switch over a fixed set of codes. Only 0x000a gives 0, and an unlisted code falls
            // to 1.
            int resoultType = 0;
            switch (dataType)
            {
                case 0x0001: resoultType = 6; break;
                case 0x0006: resoultType = 5; break;
                case 0x0002: resoultType = 4; break;
                case 0x0007: resoultType = 3; break;
                case 0x0003: resoultType = 2; break;
                case 0x0008: resoultType = 1; break;
                case 0x000a: resoultType = 0; break;
                default: resoultType = 1; break;
            }
            return resoultType;
        }


        // 获取选中行的索引
        List<Tuple<int, int>> GetSelectRowsIdx()
        {
            // Collects (group, grid row) pairs for the selected rows of the active tab only. The
            // list is empty when none of the eight tabs is selected.
            List<Tuple<int, int>> datas = new List<Tuple<int, int>>();
            for (int i = 0; i < theTabItems.Length; i++)
            {
                if (this.superTabControl_ODList.SelectedTab == theTabItems[i])
                {
                    // The loop runs up to and including Count because grid rows are offset by the
                    // header. The pairs are (group, grid row); the item index is the row - 1.
                    for (int j = 0; j <= groupList[i].Count; j++)
                    {
                        // Row 0, the header, is tested as well, because j starts at 0.
                        if (theGridItems[i].Selection.IsSelectedRow(j) == true)
                            datas.Add(new Tuple<int, int>(i, j));
                    }
                    // Only the active tab's grid is scanned. The loop stops at the first matching
                    // tab.
                    break;
                }
            }
            return datas;
        }

        /// <summary>
        /// The four message helpers differ only in colours: gray on black for normal, orange for
        /// warning, red for error and dark green for success. Each one replaces the label text.
        /// </summary>
        private void ShowNormalMessage(string message)
        {
            label_Message.BackColor = Color.LightGray;
            label_Message.ForeColor = Color.Black;
            label_Message.Text = message;
        }

        private void ShowWarningMessage(string message)
        {
            label_Message.BackColor = Color.Orange;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }

        private void ShowErrorMessage(string message)
        {
            label_Message.BackColor = Color.Red;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }

        private void ShowSuccessMessage(string message)
        {
            label_Message.BackColor = Color.DarkGreen;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }

        /// <summary>
        /// Every text on the form goes through this key lookup.
        /// </summary>
        private string GetUiText(string name)
        {
            return LanguageManager.GetString(name);
        }

        /// <summary>
        /// Disposes the designer container, then the base form.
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
        /// Designer fields. The grids and tab items are reached through theGridItems and
        /// theTabItems, not by name, once the constructor has run.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevComponents.DotNetBar.SuperTabControl superTabControl_ODList;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private SourceGrid.Grid grid3;
        private DevComponents.DotNetBar.SuperTabItem superTabItem3;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private SourceGrid.Grid grid2;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private SourceGrid.Grid grid1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private System.Windows.Forms.Label label_Message;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel7;
        private SourceGrid.Grid grid7;
        private DevComponents.DotNetBar.SuperTabItem superTabItem7;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel8;
        private SourceGrid.Grid grid8;
        private DevComponents.DotNetBar.SuperTabItem superTabItem8;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel6;
        private SourceGrid.Grid grid6;
        private DevComponents.DotNetBar.SuperTabItem superTabItem6;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private SourceGrid.Grid grid5;
        private DevComponents.DotNetBar.SuperTabItem superTabItem5;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private SourceGrid.Grid grid4;
        private DevComponents.DotNetBar.SuperTabItem superTabItem4;
        private System.Windows.Forms.TextBox textBox_SubIndex;
        private System.Windows.Forms.TextBox textBox_Index;
        private System.Windows.Forms.Button button_IndexAdd;
        private System.Windows.Forms.Label label_Index;
        private System.Windows.Forms.Label label_SubIndex;
        private System.Windows.Forms.GroupBox groupBox_IndexAdd;
        private System.Windows.Forms.PictureBox pictureBox_IndexAddHelp;
        private System.Windows.Forms.ComboBox comboBox_DataType;
        private System.Windows.Forms.Label label_DataType;
        private System.Windows.Forms.CheckBox checkBox_SetCh;
        private System.Windows.Forms.ComboBox comboBox_Ch;

        /// <summary>
        /// Lays out a single-column table: the 90 px input box on top, the tab control filling the
        /// middle and a 40 px message label at the bottom. All eight grids and tabs start hidden
        /// until LoadGroup shows them.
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
            this.comboBox_Ch = new System.Windows.Forms.ComboBox();
            this.checkBox_SetCh = new System.Windows.Forms.CheckBox();
            this.comboBox_DataType = new System.Windows.Forms.ComboBox();
            this.label_DataType = new System.Windows.Forms.Label();
            this.pictureBox_IndexAddHelp = new System.Windows.Forms.PictureBox();
            this.textBox_Index = new System.Windows.Forms.TextBox();
            this.button_IndexAdd = new System.Windows.Forms.Button();
            this.label_Index = new System.Windows.Forms.Label();
            this.label_SubIndex = new System.Windows.Forms.Label();
            this.textBox_SubIndex = new System.Windows.Forms.TextBox();
            this.label_Message = new System.Windows.Forms.Label();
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
            this.SuspendLayout();
            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.superTabControl_ODList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_IndexAdd, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Message, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(834, 401);
            this.tableLayoutPanel1.TabIndex = 0;
            // superTabControl_ODList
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
            this.superTabControl_ODList.Location = new System.Drawing.Point(3, 96);
            this.superTabControl_ODList.Margin = new System.Windows.Forms.Padding(3, 6, 3, 2);
            this.superTabControl_ODList.Name = "superTabControl_ODList";
            this.superTabControl_ODList.Padding = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.superTabControl_ODList.ReorderTabsEnabled = true;
            this.superTabControl_ODList.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl_ODList.SelectedTabIndex = 0;
            this.superTabControl_ODList.Size = new System.Drawing.Size(828, 263);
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
            this.superTabControl_ODList.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2008Document;
            this.superTabControl_ODList.Text = "superTabControl1";
            // superTabControlPanel1
            this.superTabControlPanel1.Controls.Add(this.grid1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 33);
            this.superTabControlPanel1.Margin = new System.Windows.Forms.Padding(3, 16, 3, 16);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(828, 230);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // grid1
            this.grid1.ColumnsCount = 6;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.EnableSort = false;
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid1.Name = "grid1";
            this.grid1.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid1.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid1.Size = new System.Drawing.Size(828, 230);
            this.grid1.TabIndex = 3;
            this.grid1.TabStop = true;
            this.grid1.ToolTipText = "";
            this.grid1.Visible = false;
            // superTabItem1
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "1000";
            this.superTabItem1.Visible = false;
            // superTabControlPanel3
            this.superTabControlPanel3.Controls.Add(this.grid3);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(828, 263);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.superTabItem3;
            // grid3
            this.grid3.ColumnsCount = 6;
            this.grid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid3.EnableSort = false;
            this.grid3.Location = new System.Drawing.Point(0, 0);
            this.grid3.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid3.Name = "grid3";
            this.grid3.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid3.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid3.Size = new System.Drawing.Size(828, 263);
            this.grid3.TabIndex = 5;
            this.grid3.TabStop = true;
            this.grid3.ToolTipText = "";
            this.grid3.Visible = false;
            // superTabItem3
            this.superTabItem3.AttachedControl = this.superTabControlPanel3;
            this.superTabItem3.GlobalItem = false;
            this.superTabItem3.Name = "superTabItem3";
            this.superTabItem3.Text = "1600";
            this.superTabItem3.Visible = false;
            // superTabControlPanel2
            this.superTabControlPanel2.Controls.Add(this.grid2);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(828, 263);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // grid2
            this.grid2.ColumnsCount = 6;
            this.grid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid2.EnableSort = false;
            this.grid2.Location = new System.Drawing.Point(0, 0);
            this.grid2.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid2.Name = "grid2";
            this.grid2.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid2.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid2.Size = new System.Drawing.Size(828, 263);
            this.grid2.TabIndex = 4;
            this.grid2.TabStop = true;
            this.grid2.ToolTipText = "";
            this.grid2.Visible = false;
            // superTabItem2
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "1400";
            this.superTabItem2.Visible = false;
            // superTabControlPanel4
            this.superTabControlPanel4.Controls.Add(this.grid4);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(828, 263);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.superTabItem4;
            // grid4
            this.grid4.ColumnsCount = 6;
            this.grid4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid4.EnableSort = false;
            this.grid4.Location = new System.Drawing.Point(0, 0);
            this.grid4.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid4.Name = "grid4";
            this.grid4.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid4.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid4.Size = new System.Drawing.Size(828, 263);
            this.grid4.TabIndex = 6;
            this.grid4.TabStop = true;
            this.grid4.ToolTipText = "";
            this.grid4.Visible = false;
            // superTabItem4
            this.superTabItem4.AttachedControl = this.superTabControlPanel4;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.Name = "superTabItem4";
            this.superTabItem4.Text = "1800";
            this.superTabItem4.Visible = false;
            // superTabControlPanel5
            this.superTabControlPanel5.Controls.Add(this.grid5);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.Size = new System.Drawing.Size(828, 263);
            this.superTabControlPanel5.TabIndex = 0;
            this.superTabControlPanel5.TabItem = this.superTabItem5;
            // grid5
            this.grid5.ColumnsCount = 6;
            this.grid5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid5.EnableSort = false;
            this.grid5.Location = new System.Drawing.Point(0, 0);
            this.grid5.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid5.Name = "grid5";
            this.grid5.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid5.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid5.Size = new System.Drawing.Size(828, 263);
            this.grid5.TabIndex = 6;
            this.grid5.TabStop = true;
            this.grid5.ToolTipText = "";
            this.grid5.Visible = false;
            // superTabItem5
            this.superTabItem5.AttachedControl = this.superTabControlPanel5;
            this.superTabItem5.GlobalItem = false;
            this.superTabItem5.Name = "superTabItem5";
            this.superTabItem5.Text = "1A00";
            this.superTabItem5.Visible = false;
            // superTabControlPanel6
            this.superTabControlPanel6.Controls.Add(this.grid6);
            this.superTabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel6.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            this.superTabControlPanel6.Size = new System.Drawing.Size(828, 263);
            this.superTabControlPanel6.TabIndex = 0;
            this.superTabControlPanel6.TabItem = this.superTabItem6;
            // grid6
            this.grid6.ColumnsCount = 6;
            this.grid6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid6.EnableSort = false;
            this.grid6.Location = new System.Drawing.Point(0, 0);
            this.grid6.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid6.Name = "grid6";
            this.grid6.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid6.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid6.Size = new System.Drawing.Size(828, 263);
            this.grid6.TabIndex = 6;
            this.grid6.TabStop = true;
            this.grid6.ToolTipText = "";
            this.grid6.Visible = false;
            // superTabItem6
            this.superTabItem6.AttachedControl = this.superTabControlPanel6;
            this.superTabItem6.GlobalItem = false;
            this.superTabItem6.Name = "superTabItem6";
            this.superTabItem6.Text = "1B00";
            this.superTabItem6.Visible = false;
            // superTabControlPanel7
            this.superTabControlPanel7.Controls.Add(this.grid7);
            this.superTabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel7.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel7.Name = "superTabControlPanel7";
            this.superTabControlPanel7.Size = new System.Drawing.Size(828, 263);
            this.superTabControlPanel7.TabIndex = 0;
            this.superTabControlPanel7.TabItem = this.superTabItem7;
            // grid7
            this.grid7.ColumnsCount = 6;
            this.grid7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid7.EnableSort = false;
            this.grid7.Location = new System.Drawing.Point(0, 0);
            this.grid7.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid7.Name = "grid7";
            this.grid7.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid7.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid7.Size = new System.Drawing.Size(828, 263);
            this.grid7.TabIndex = 7;
            this.grid7.TabStop = true;
            this.grid7.ToolTipText = "";
            this.grid7.Visible = false;
            // superTabItem7
            this.superTabItem7.AttachedControl = this.superTabControlPanel7;
            this.superTabItem7.GlobalItem = false;
            this.superTabItem7.Name = "superTabItem7";
            this.superTabItem7.Text = "1C12";
            this.superTabItem7.Visible = false;
            // superTabControlPanel8
            this.superTabControlPanel8.Controls.Add(this.grid8);
            this.superTabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel8.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel8.Name = "superTabControlPanel8";
            this.superTabControlPanel8.Size = new System.Drawing.Size(828, 263);
            this.superTabControlPanel8.TabIndex = 0;
            this.superTabControlPanel8.TabItem = this.superTabItem8;
            // grid8
            this.grid8.ColumnsCount = 6;
            this.grid8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid8.EnableSort = false;
            this.grid8.Location = new System.Drawing.Point(0, 0);
            this.grid8.Margin = new System.Windows.Forms.Padding(3, 16, 3, 1);
            this.grid8.Name = "grid8";
            this.grid8.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid8.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid8.Size = new System.Drawing.Size(828, 263);
            this.grid8.TabIndex = 7;
            this.grid8.TabStop = true;
            this.grid8.ToolTipText = "";
            this.grid8.Visible = false;
            // superTabItem8
            this.superTabItem8.AttachedControl = this.superTabControlPanel8;
            this.superTabItem8.GlobalItem = false;
            this.superTabItem8.Name = "superTabItem8";
            this.superTabItem8.Text = "A402";
            this.superTabItem8.Visible = false;
            // groupBox_IndexAdd
            this.groupBox_IndexAdd.Controls.Add(this.comboBox_Ch);
            this.groupBox_IndexAdd.Controls.Add(this.checkBox_SetCh);
            this.groupBox_IndexAdd.Controls.Add(this.comboBox_DataType);
            this.groupBox_IndexAdd.Controls.Add(this.label_DataType);
            this.groupBox_IndexAdd.Controls.Add(this.pictureBox_IndexAddHelp);
            this.groupBox_IndexAdd.Controls.Add(this.textBox_Index);
            this.groupBox_IndexAdd.Controls.Add(this.button_IndexAdd);
            this.groupBox_IndexAdd.Controls.Add(this.label_Index);
            this.groupBox_IndexAdd.Controls.Add(this.label_SubIndex);
            this.groupBox_IndexAdd.Controls.Add(this.textBox_SubIndex);
            this.groupBox_IndexAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_IndexAdd.Location = new System.Drawing.Point(3, 3);
            this.groupBox_IndexAdd.Name = "groupBox_IndexAdd";
            this.groupBox_IndexAdd.Size = new System.Drawing.Size(828, 84);
            this.groupBox_IndexAdd.TabIndex = 10;
            this.groupBox_IndexAdd.TabStop = false;
            // comboBox_Ch
            this.comboBox_Ch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Ch.Enabled = false;
            this.comboBox_Ch.FormattingEnabled = true;
            this.comboBox_Ch.Location = new System.Drawing.Point(350, 52);
            this.comboBox_Ch.Name = "comboBox_Ch";
            this.comboBox_Ch.Size = new System.Drawing.Size(121, 25);
            this.comboBox_Ch.TabIndex = 48;
            // checkBox_SetCh
            this.checkBox_SetCh.AutoSize = true;
            this.checkBox_SetCh.Location = new System.Drawing.Point(485, 56);
            this.checkBox_SetCh.Name = "checkBox_SetCh";
            this.checkBox_SetCh.Size = new System.Drawing.Size(123, 21);
            this.checkBox_SetCh.TabIndex = 47;
            this.checkBox_SetCh.Text = "同时设置对应通道";
            this.checkBox_SetCh.UseVisualStyleBackColor = true;
            // comboBox_DataType
            this.comboBox_DataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataType.FormattingEnabled = true;
            this.comboBox_DataType.Location = new System.Drawing.Point(350, 19);
            this.comboBox_DataType.Name = "comboBox_DataType";
            this.comboBox_DataType.Size = new System.Drawing.Size(121, 25);
            this.comboBox_DataType.TabIndex = 49;
            // label_DataType
            this.label_DataType.Location = new System.Drawing.Point(251, 23);
            this.label_DataType.Name = "label_DataType";
            this.label_DataType.Size = new System.Drawing.Size(93, 17);
            this.label_DataType.TabIndex = 48;
            this.label_DataType.Text = "数据类型";
            this.label_DataType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // pictureBox_IndexAddHelp
            this.pictureBox_IndexAddHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_IndexAddHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_IndexAddHelp.Location = new System.Drawing.Point(797, 58);
            this.pictureBox_IndexAddHelp.Name = "pictureBox_IndexAddHelp";
            this.pictureBox_IndexAddHelp.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_IndexAddHelp.TabIndex = 47;
            this.pictureBox_IndexAddHelp.TabStop = false;
            // textBox_Index
            this.textBox_Index.Location = new System.Drawing.Point(103, 20);
            this.textBox_Index.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_Index.Name = "textBox_Index";
            this.textBox_Index.Size = new System.Drawing.Size(113, 23);
            this.textBox_Index.TabIndex = 5;
            // button_IndexAdd
            this.button_IndexAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_IndexAdd.Location = new System.Drawing.Point(651, 44);
            this.button_IndexAdd.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.button_IndexAdd.Name = "button_IndexAdd";
            this.button_IndexAdd.Size = new System.Drawing.Size(140, 32);
            this.button_IndexAdd.TabIndex = 4;
            this.button_IndexAdd.Text = "添加";
            this.button_IndexAdd.UseVisualStyleBackColor = true;
            // label_Index
            this.label_Index.Location = new System.Drawing.Point(7, 23);
            this.label_Index.Name = "label_Index";
            this.label_Index.Size = new System.Drawing.Size(90, 17);
            this.label_Index.TabIndex = 2;
            this.label_Index.Text = "索引(HEX)";
            this.label_Index.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // label_SubIndex
            this.label_SubIndex.Location = new System.Drawing.Point(4, 56);
            this.label_SubIndex.Name = "label_SubIndex";
            this.label_SubIndex.Size = new System.Drawing.Size(93, 17);
            this.label_SubIndex.TabIndex = 3;
            this.label_SubIndex.Text = "子索引(HEX)";
            this.label_SubIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // textBox_SubIndex
            this.textBox_SubIndex.Location = new System.Drawing.Point(103, 53);
            this.textBox_SubIndex.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_SubIndex.Name = "textBox_SubIndex";
            this.textBox_SubIndex.Size = new System.Drawing.Size(113, 23);
            this.textBox_SubIndex.TabIndex = 6;
            // label_Message
            this.label_Message.BackColor = System.Drawing.Color.Transparent;
            this.label_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Message.Location = new System.Drawing.Point(3, 364);
            this.label_Message.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(828, 34);
            this.label_Message.TabIndex = 11;
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // ObjectDictionaryListForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 401);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ObjectDictionaryListForm";
            this.Text = "列表";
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
            this.ResumeLayout(false);

        }
    }
}
