/*
 * Builds and hosts a SourceGrid table of oscilloscope channel settings for the drive data object
 * passed in through LoadSettings. The constructor and LoadSettings both run Initialize, which
 * rebuilds the grid from scratch. Until LoadSettings supplies a non-null DriveOscData, the grid
 * keeps its designer state. The table has one fixed header row and eight channel rows, CH1 to CH8,
 * each with five columns, and every cell in a channel row carries its zero-based channel index as
 * its Tag. Channel parameters are picked from a drop-down list supplied by the data's
 * ChParamManager.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DriveOscilloscope.Language;
using DriveOscilloscope.Data;

using SourceGrid.Cells;
using SourceGrid;

using DevAge.Drawing;
using DevAge.Drawing.VisualElements;



using DeviceComm.Drive;

namespace ServoLib.UI.Scope
{
    public partial class UcScopeChannelsPane : UserControl
    {
        private string theOscSetup_CheckErrorMessage = string.Empty;

        /// <summary>
        /// 当前选中的驱动示波器
        /// </summary>
        private DriveOscData theOscData_Active=null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UcScopeChannelsPane()
        {
            // The designer must create grid_Channels first, because grid_Channels_Load works on
            // it.
            InitializeComponent();
            // At construction theOscData_Active is still null, so this returns without building
            // any rows.
            Initialize();
        }

        private void Initialize()
        {
            // This is the only step today, so calling Initialize again always rebuilds the whole
            // grid.
            grid_Channels_Load();
       
        }
        public void LoadSettings(DriveOscData oscData )
        {
            // Store the data before rebuilding, since grid_Channels_Load reads it. Passing null
            // leaves the current grid untouched.
            this.theOscData_Active = oscData;
            Initialize();
        }
        /// <summary>
        /// 检查并更新，用以运行下一次采样前
        /// </summary>
        /// <returns>true:参数合法可以使用,false,参数存在问题需要用户处理</returns>
        public bool ChannelsSetup_CheckAndUpdate()
        {
            // The result is false only when no data has been loaded; otherwise the method returns
            // true.
            if (theOscData_Active == null)
            {
                return false;
            }

            //电机采样设置
            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;

            int channelsCount = sampleSetup.ChannelsCount;//有效的通道数
            return true;

        }

        #region 通道参数设置控件
        ////////////////////////////////////////
        //通道参数设置控件

        /// <summary>
        /// 驱动参数表
        /// </summary>
        private void grid_Channels_Load()
        {

            // Three guards leave the grid unchanged when there is no data, no parameter manager,
            // or no grid control.
            if (theOscData_Active == null)
            {
                return;
            }
            //驱动参数
            DriveOscChParamManager chParamManager = theOscData_Active.ChParamManager;
            if (chParamManager == null)
            {
                return;
            }

            if (grid_Channels == null)
            {
                return;
            }

            // This count must match the five Columns[0..4] widths and the five header cells below,
            // so change all three together.
            int coloumnCount = 5;       //默认5列数据
            int rowHeight = 24;

            //基本设置
            this.grid_Channels.BorderStyle = System.Windows.Forms.BorderStyle.None;    //默认边框样式无
            this.grid_Channels.EnableSort = false;          //不允许排序

            // Columns[0] to Columns[4] are indexed only after the column count has been set.
            this.grid_Channels.ColumnsCount = coloumnCount;      //设置列数
            this.grid_Channels.DefaultHeight = rowHeight;        //默认行高像素
            // Row 0, the header, stays fixed while the channel rows scroll.
            this.grid_Channels.FixedRows = 1;               //固定行数
            this.grid_Channels.FixedColumns = 0;            //固定列数

            //设置各列默认宽度
            this.grid_Channels.Columns[0].Width = 72;   //使能状态
            this.grid_Channels.Columns[1].Width = 100;   //通道名称
            this.grid_Channels.Columns[2].Width = 100;  //通道颜色
            this.grid_Channels.Columns[3].Width = 400;  //通道参数
            this.grid_Channels.Columns[4].Width = 200;  //数据类型



            //选中设置
            SourceGrid.Selection.SelectionBase selectionBase = grid_Channels.Selection as SourceGrid.Selection.SelectionBase;
            // A thin 1-pixel border and a transparent fill for both normal and focused states
            // outline the selected column without tinting its cells.
            if (selectionBase != null)
            {
                RectangleBorder border = selectionBase.Border;
                border.SetWidth(1);
                selectionBase.Border = border;

                selectionBase.BackColor = Color.Transparent;
                selectionBase.FocusBackColor = selectionBase.BackColor;
            }
            
            #region 单元格式

            /////////////////////////
            //顶部标题单元格式
            DevAge.Drawing.VisualElements.ColumnHeader headerBack = new DevAge.Drawing.VisualElements.ColumnHeader();
            // An alpha of 32 out of 255 draws Gray at roughly 12.5% opacity over the header
            // background.
            headerBack.BackColor = System.Drawing.Color.FromArgb(32, Color.Gray);//r3子面板（标题）背景色

            SourceGrid.Cells.Views.ColumnHeader headerView =new SourceGrid.Cells.Views.ColumnHeader ();
            headerView.Background = headerBack;
            // Uses the control's own font family at 10 point bold, so headers follow the font the
            // designer set.
            headerView.Font = new Font(this.Font.FontFamily, 10, System.Drawing.FontStyle.Bold);//.r3子面板（标题）字体
            headerView.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            headerView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;


            //左侧菜单单元格式
            SourceGrid.Cells.Views.Cell comboxView = new SourceGrid.Cells.Views.Cell();
            // This view is applied only to the colour column of each channel row.
            comboxView.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            #endregion

            #region 插入行

            // Clearing first makes a repeated LoadSettings call replace the rows instead of
            // appending a second set.
            this.grid_Channels.RowsCount = 0;               //清除已有行

            // Starting at -1 means the first increment puts the header at row 0. Channel i then
            // lands on row i + 1.
            int rowIndex = -1;                      //当前行索引号
            int colIndex = 0;                       //当前列索引号
            string name;                            //插入文本框单元的字符

            //标题行
            rowIndex++;
            grid_Channels.Rows.Insert(rowIndex);
            grid_Channels.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            colIndex = 0;
            name = "使能状态";
            grid_Channels[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(name);
            grid_Channels[rowIndex, colIndex].View = headerView;

            colIndex = 1;
            name = "通道名称";
            grid_Channels[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(name);
            grid_Channels[rowIndex, colIndex].View = headerView;

            colIndex = 2;
            name = "通道颜色";
            grid_Channels[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(name);
            grid_Channels[rowIndex, colIndex].View = headerView;
       
            colIndex = 3;
            name = "通道参数";
            grid_Channels[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(name);
            grid_Channels[rowIndex, colIndex].View = headerView;

            colIndex = 4;
            name = "数据类型";
            grid_Channels[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(name);
            grid_Channels[rowIndex, colIndex].View = headerView;



            string[] comboboxItems = chParamManager.GetChParamTextItems();
            // One editor instance is created per rebuild and shared by the parameter cell of all
            // eight channel rows. Its items come from the channel parameter manager.
            SourceGrid.Cells.Editors.ComboBox editorCombobox = new SourceGrid.Cells.Editors.ComboBox(typeof(string), comboboxItems, true);
            // Editing opens on a single click, any key, receiving focus, or F2.
            editorCombobox.EditableMode = EditableMode.SingleClick | EditableMode.AnyKey | EditableMode.Focus | EditableMode.F2Key;
            //编辑菜单样式
            editorCombobox.Control.DropDownStyle = ComboBoxStyle.DropDownList;



            //当选中发生改变时的相关处理
            editorCombobox.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_ChannelParameterItems_SelectionChangeCommitted);


            //参数列表

            int drvParamCount = 8;        //有多少参数

            // The row count is fixed at 8 and does not read the sample setup's channel count. Rows
            // 1 to 8 are labelled CH1 to CH8.
            for (int i = 0; i < drvParamCount; i++)
            {
                rowIndex++;
                grid_Channels.Rows.Insert(rowIndex);
                grid_Channels.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                //第1列
                colIndex = 0;
                string strEnable = "";
                grid_Channels[rowIndex, colIndex] = new SourceGrid.Cells.Cell(strEnable);
                // The Tag holds the zero-based channel index; for example row 3 shows CH3 and its
                // Tag is 2.
                grid_Channels[rowIndex, colIndex].Tag = i;

                //第2列
                colIndex = 1;
                string strName = "CH" + (i + 1).ToString();
                grid_Channels[rowIndex, colIndex] = new SourceGrid.Cells.Cell(strName);
                grid_Channels[rowIndex, colIndex].Tag = i;

                //第3列
                colIndex = 2;
                string strColor = "";
                grid_Channels[rowIndex, colIndex] = new SourceGrid.Cells.Cell(strColor);
                grid_Channels[rowIndex, colIndex].Tag = i;
                grid_Channels[rowIndex, colIndex].View = comboxView;

                //第4列
                colIndex = 3;
                // The cell starts with no value; the user fills it by choosing from the shared
                // combo box editor.
                grid_Channels[rowIndex, colIndex] = new SourceGrid.Cells.Cell();//参数输入框，没有值
                grid_Channels[rowIndex, colIndex].Editor = editorCombobox;      //编辑菜单
                grid_Channels[rowIndex, colIndex].Tag = i;          //作为行号使用

                //第5列
                colIndex = 4;
                string strUnit = "" ;
                grid_Channels[rowIndex, colIndex] = new SourceGrid.Cells.Cell(strUnit);
                grid_Channels[rowIndex, colIndex].Tag = i;//作为行号使用
            }

            #endregion


            
            // Forces a repaint so the rebuilt rows appear.
            this.grid_Channels.Invalidate();                            //刷新                 
        }

          #endregion


        /// <summary>
        /// 通道选通
        /// </summary>
        private void ComboBoxCell_ChannelEnableControl_SelectionChangeCommitted(object sender,EventArgs e)
        {
           

        }

        #region 如下为测试代码

        /// <summary>
        /// Bound to SelectionChangeCommitted of the shared parameter editor's combo box during each
        /// grid rebuild.
        /// </summary>
        private void ComboBoxCell_ChannelParameterItems_SelectionChangeCommitted(object sender, EventArgs e)
        {
        

        }

        #endregion

        #region 外部处理函数
        /// <summary>
        /// Looks up the UI text for the given key through LanguageManager.
        /// </summary>
        private string GetUiText(string name)
        {
            return LanguageManager.GetString(name);
        }

        #endregion

        #region 释放资源

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// UserControl release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }//endof class UcScopeChannelsPane : UserControl
}
