/*
 * Paints a servo drive's I/O map and lets the user pick a cell in it. In the middle is a
 * fixed-width device panel with port name rows. To its left is an input block and to its right an
 * output block, each split into position, speed and torque function cells. Callers push names,
 * function texts, addresses, error flags and analog parameter strings into the per-group PortInfo
 * arrays through the public setters, then call RefreshPorts to repaint. DrawParams_Update turns
 * the client size into rectangles stored on each PortInfo, and both painting and mouse hit-testing
 * read those same rectangles, so it runs at construction and after every resize. Hovering sets
 * focus flags for highlighting, a left click sets selection flags and raises ActivatePortSetting,
 * and the checkboxes over the device panel mark ports as PLC-owned or choose each extended port's
 * direction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;
using ServoLib.Language;

namespace ServoLib.UI
{
    public partial class DigitalIoSettingPane : UserControl
    {
        #region PortStruct

        // 定义端口信息结构
        public class PortInfo
        {
            #region Member

            /// <summary>
            /// Type codes kept in PortInfo.Type. DrawIPorts lights its mode headers only for an
            /// IPort or AinPort selection, and DrawOPorts only for an OPort one. The three
            /// analog-parameter codes therefore never light a header, even though selecting such a
            /// cell sets all three selection flags.
            /// </summary>
            public const uint IPort = 1; // 输入端口
            public const uint OPort = 2; // 输出端口
            public const uint AinPort = 3; // 模拟输入端口
            public const uint AinFC = 4; // FilterConst
            public const uint AinBV = 5; // BiasVoltage
            public const uint AinDZ = 6; // DeadZone

            /// <summary>
            /// When false, the port is drawn with the disabled text colour and skipped by both the
            /// click and the hover search, so it can be neither highlighted nor selected. The EDI
            /// and EDO ports are set to false in the constructor.
            /// </summary>
            private bool enabled = true; // 端口是否可用
            /// <summary>
            /// Set from the port's checkbox through DI_EnablePlcPort or DO_EnablePlcPort. Like a
            /// disabled port, a PLC-owned port gets greyed function text and is skipped by the
            /// click and hover searches.
            /// </summary>
            private bool plcEnabled = false; // 端口的功能是否转给PLC
            /// <summary>
            /// Hover flags for the P, S and T cells, written by the mouse-move search. For an
            /// ordinary port at most one of them is true at a time; analog parameter cells set all
            /// three together.
            /// </summary>
            private bool pFocused = false;
            private bool sFocused = false;
            private bool tFocused = false;
            /// <summary>
            /// Selection flags set by a left click and cleared on the previously selected port at
            /// the next click. They choose the highlighted image for the clicked cell and for the
            /// matching mode header.
            /// </summary>
            private bool pSelected = false;
            private bool sSelected = false;
            private bool tSelected = false;
            /// <summary>
            /// Per-mode error flags. A true flag makes DrawPortFunc draw a red frame one pixel
            /// inside that mode's function cell.
            /// </summary>
            private bool pHasError = false;
            private bool sHasError = false;
            private bool tHasError = false;

            /// <summary>
            /// Addresses handed in by the *_SetPortAddresses methods. The control stores them
            /// without drawing them, so a listener reads them from the PortInfo it receives as
            /// event sender or in a checkbox Tag.
            /// </summary>
            private uint pAddress   = 0; // P位置功能地址
            private uint sAddress   = 0; // S速度功能地址
            private uint tAddress   = 0; // T转矩功能地址
            /// <summary>
            /// Filled only for DI and DO ports, through DI_SetTagAddresses and DO_SetTagAddresses.
            /// </summary>
            private uint tagAddress = 0; // 标记地址

            /// <summary>
            /// Defaults to IPort. InitializePortInfo overwrites it with the group's code right
            /// after creating each object.
            /// </summary>
            private uint type = IPort;
            private string name = ""; // 端口名称
            /// <summary>
            /// This and the other Rectangle fields are layout results written by DrawParams_Update.
            /// They stay empty until the first layout pass, so hit tests before it find nothing.
            /// </summary>
            private Rectangle nameRect = new Rectangle(); // 端口名称绘图位置

            /// <summary>
            /// Text painted in the P function cell; the S and T string and rectangle pairs below
            /// follow the same pattern.
            /// </summary>
            private string pFunc = ""; // P位置功能设置值
            private Rectangle pFuncRect = new Rectangle(); // P位置功能标签绘图位置 
            private string sFunc = ""; // S速度功能设置值
            private Rectangle sFuncRect = new Rectangle(); // S速度功能标签绘图位置 
            private string tFunc = ""; // T转矩功能设置值
            private Rectangle tFuncRect = new Rectangle(); // T转矩功能标签绘图位置 

            /// <summary>
            /// Label text for the row. For DI, DO, EDI and EDO ports it is also written onto the
            /// checkbox control. For position ports it is painted directly by DrawPosLowText, since
            /// those rows have no checkbox.
            /// </summary>
            private string chkBoxText = ""; // 对应checkbox文字
            private Rectangle chkBoxRect = new Rectangle(); // 对应checkbox绘图位置

            #endregion Member

            #region Property

            /// <summary>
            /// Plain accessors. No property raises an event or invalidates the control, so a caller
            /// changing one directly must call RefreshPorts to see the result.
            /// </summary>
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }

            public bool PlcEnabled
            {
                get { return plcEnabled; }
                set { plcEnabled = value; }
            }

            public bool PSelected
            {
                get { return pSelected; }
                set { pSelected = value; }
            }

            public bool SSelected
            {
                get { return sSelected; }
                set { sSelected = value; }
            }

            public bool TSelected
            {
                get { return tSelected; }
                set { tSelected = value; }
            }

            public bool PFocused
            {
                get { return pFocused; }
                set { pFocused = value; }
            }

            public bool SFocused
            {
                get { return sFocused; }
                set { sFocused = value; }
            }

            public bool TFocused
            {
                get { return tFocused; }
                set { tFocused = value; }
            }

            public bool PHasError
            {
                get { return pHasError; }
                set { pHasError = value; }
            }

            public bool SHasError
            {
                get { return sHasError; }
                set { sHasError = value; }
            }

            public bool THasError
            {
                get { return tHasError; }
                set { tHasError = value; }
            }

            public uint PAddress
            {
                get { return pAddress; }
                set { pAddress = value; }
            }

            public uint SAddress
            {
                get { return sAddress; }
                set { sAddress = value; }
            }

            public uint TAddress
            {
                get { return tAddress; }
                set { tAddress = value; }
            }

            public uint TagAddress
            {
                get { return tagAddress; }
                set { tagAddress = value; }
            }

            /// <summary>
            /// Compared with the type codes by DrawIPorts and DrawOPorts to decide which block's
            /// mode header lights for the current selection.
            /// </summary>
            public uint Type
            {
                get { return type; }
                set { type = value; }
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            /// <summary>
            /// For ordinary ports this is the name cell on the device panel. For analog parameter
            /// PortInfo objects it is the value cell itself, which is what both parameter searches
            /// test.
            /// </summary>
            public Rectangle NameRect
            {
                get { return nameRect; }
                set { nameRect = value; }
            }

            public string PFunc
            {
                get { return pFunc; }
                set { pFunc = value; }
            }

            public Rectangle PFuncRect
            {
                get { return pFuncRect; }
                set { pFuncRect = value; }
            }

            public string SFunc
            {
                get { return sFunc; }
                set { sFunc = value; }
            } 

            public Rectangle SFuncRect
            {
                get { return sFuncRect; }
                set { sFuncRect = value; }
            }

            public string TFunc
            {
                get { return tFunc; }
                set { tFunc = value; }
            }

            public Rectangle TFuncRect
            {
                get { return tFuncRect; }
                set { tFuncRect = value; }
            }

            public string ChkBoxText
            {
                get { return chkBoxText; }
                set { chkBoxText = value; }
            }

            public Rectangle ChkBoxRect
            {
                get { return chkBoxRect; }
                set { chkBoxRect = value; }
            }

            #endregion Property
        }

        #endregion PortStruct

        /// <summary>
        /// One PortInfo array per port group, each created in InitializePortInfo with its fixed
        /// count. The public setters copy caller arrays into these by index, so caller arrays
        /// follow the same port order.
        /// </summary>
        private PortInfo[] diPortsInfo;  // 数字输入端口
        private PortInfo[] ediPortsInfo; // 数字附加输入端口
        /// <summary>
        /// Position ports are laid out between the DI and EDI rows. They have name cells and a text
        /// cell but no function cells and no checkbox control.
        /// </summary>
        private PortInfo[] posPortsInfo; // 位置变量输入端口
        /// <summary>
        /// Analog ports get a name cell, function cells in the input block, and three parameter
        /// cells to the right of their name on the device panel.
        /// </summary>
        private PortInfo[] ainPortsInfo; // 模拟输入端口
        private PortInfo[] doPortsInfo;  // 数字输出端口
        private PortInfo[] edoPortsInfo; // 数字附加输出端口

        /// <summary>
        /// For each analog port there is a PortInfo holding a parameter cell's rectangle and flags,
        /// plus the value string shown in that cell. Index i of each pair belongs to analog port i.
        /// </summary>
        private PortInfo[] ainFiltCInfo; // 滤波器常数
        private string[] ainFiltC;
        private PortInfo[] ainBiasVInfo; // 偏置电压
        private string[] ainBiasV;
        private PortInfo[] ainDeadZInfo; // 不感带
        private string[] ainDeadZ;

        /// <summary>
        /// Designer checkboxes collected by index, so that box i is moved onto port i's ChkBoxRect
        /// and reports port i when toggled.
        /// </summary>
        private CheckBoxX[] diChkBoxes;  // 数字输入端口Checkbox
        private CheckBoxX[] doChkBoxes;  // 数字输出端口Checkbox
        private CheckBoxX[] ediChkBoxes; // 数字附加输入端口Checkbox
        private CheckBoxX[] edoChkBoxes; // 数字附加输出端口Checkbox

        // Description Text
        private string textDeviceName = "";
        /// <summary>
        /// Captions filled by InitializeText. The three analog captions carry a second line with
        /// the unit, which is why their header cells are two rows tall.
        /// </summary>
        private string textInput = "";
        private string textOutput = "";
        private string textPositionMode = "";
        private string textSpeedMode = "";
        private string textTorqueMode = "";
        private string textAinFiltC = "";
        private string textAinBiasV = "";
        private string textAinDeadZ = "";
        /// <summary>
        /// textColor is the normal brush colour. disabledTextColor is used for disabled ports and
        /// their checkboxes, and for the function text of PLC-owned ports.
        /// </summary>
        private Color textColor;
        private Color disabledTextColor;

        // Port Count
        private int diPortsCount = 12;
        /// <summary>
        /// Group sizes. The checkbox arrays built in InitializeCheckBoxes have matching lengths (12
        /// DI, 6 EDI, 8 DO, 6 EDO), and PortChkBox_UpdateLocation indexes them by port index, so a
        /// count and its array must change together.
        /// </summary>
        private int ediPortsCount = 6;
        private int posPortsCount = 2;
        private int ainPortsCount = 2;
        private int doPortsCount = 8;
        private int edoPortsCount = 6;

        private Color bkColor; // 控制面板背景颜色
        private Color bkBorderColor; // 控制面板背景框颜色

        /// <summary>
        /// deviceImage fills the device panel and both function blocks. portImage is the normal
        /// cell background and portFocusImage the highlighted one.
        /// </summary>
        private Image deviceImage; // 驱动器图片
        private Image portImage; // 端口图片
        private Image portFocusImage; // 端口图片
        /// <summary>
        /// One 240-pixel strip per analog row covering its three parameter cells. The mouse
        /// handlers use it as a quick pre-test before searching the individual cells.
        /// </summary>
        private Rectangle[] ainParamsRect; // 模拟输入端口参数位置

        /// <summary>
        /// Set at the end of Initialize. The SizeChanged handler does nothing until then, because
        /// layout walks port arrays that do not yet exist earlier.
        /// </summary>
        private bool initialized = false; // 控件是否初始化标记

        /// <summary>
        /// Port whose cell was last clicked, or null. The header drawing in DrawIPorts and
        /// DrawOPorts reads its flags and Type.
        /// </summary>
        private PortInfo selectedPortInfo = null; // 当前选中端口
        /// <summary>
        /// Port under the pointer after the last mouse move, plus a snapshot of its three focus
        /// flags. UpdateFocusedPort compares these to skip repaints while the pointer stays in the
        /// same cell.
        /// </summary>
        private PortInfo FocusedPort = null;
        private bool PFocused = false;
        private bool SFocused = false;
        private bool TFocused = false;

        #region Drawing Params
        /// <summary>
        /// Layout rectangles recomputed by DrawParams_Update: the background, the device panel and
        /// its title, and the input and output blocks with their caption row and P/S/T header
        /// cells.
        /// </summary>
        private Rectangle bkRect = new Rectangle();
        private Rectangle deviceRect = new Rectangle();
        private Rectangle deviceNameRect = new Rectangle();
        private Rectangle iPortsRect = new Rectangle();
        private Rectangle iPortsNameRect = new Rectangle();
        private Rectangle iPortsPModeRect = new Rectangle();
        private Rectangle iPortsSModeRect = new Rectangle();
        private Rectangle iPortsTModeRect = new Rectangle();
        private Rectangle oPortsRect = new Rectangle();
        private Rectangle oPortsNameRect = new Rectangle();
        private Rectangle oPortsPModeRect = new Rectangle();
        private Rectangle oPortsSModeRect = new Rectangle();
        private Rectangle oPortsTModeRect = new Rectangle();

        /// <summary>
        /// Header cells for the three analog parameter columns. Each is two rows tall and sits
        /// directly above the first analog row's parameter cells.
        /// </summary>
        private Rectangle ainFiltCRect = new Rectangle();
        private Rectangle ainBiasVRect = new Rectangle();
        private Rectangle ainDeadZRect = new Rectangle();
        #endregion Drawing Params

        #region Constructor

        /// <summary>
        /// The order matters. InitializeComponent creates the checkboxes that Initialize collects,
        /// the extended ports are disabled using colours Initialize has set, and layout runs before
        /// the checkboxes are moved onto the rectangles it computed.
        /// </summary>
        public DigitalIoSettingPane()
        {
            InitializeComponent();
            Initialize();

            // Extended input and output ports start greyed, unclickable, and with inactive
            // checkboxes.
            EDI_EnablePorts(false);
            EDO_EnablePorts(false);
            // First layout pass from the designer size, so paint and hit tests have rectangles
            // before the first resize.
            DrawParams_Update();
            PortChkBox_UpdateLocation();
        }

        #endregion Constructor

        # region Event

        /// <summary>
        /// ActivatePortSetting is raised with the clicked PortInfo as sender. PortsPlcEnChanged is
        /// raised with the checkbox as sender and its PortInfo in Tag. ExPortsDirectionChanged is
        /// raised with this control as sender.
        /// </summary>
        public event EventHandler ActivatePortSetting = null;
        public event EventHandler PortsPlcEnChanged = null;
        public event EventHandler ExPortsDirectionChanged = null;


        #endregion Event

        #region Function

        #region Out Calling
        
        /// <summary>
        /// Setters only change stored data and never repaint, so callers call this once after a
        /// batch of updates.
        /// </summary>
        public void RefreshPorts()
        {
            this.Invalidate();
        }

        /// <summary>
        /// Copies one tag address per DI port; addrs must hold at least 12 entries.
        /// </summary>
        public void DI_SetTagAddresses(uint[] addrs)
        {
            SetPortTagAddresses(diPortsInfo, addrs);
        }

        /// <summary>
        /// Same for the 8 DO ports.
        /// </summary>
        public void DO_SetTagAddresses(uint[] addrs)
        {
            SetPortTagAddresses(doPortsInfo, addrs);
        }

        /// <summary>
        /// The loop bound is the port count, so the caller's array must be at least that long;
        /// entries beyond it are ignored.
        /// </summary>
        private void SetPortTagAddresses(PortInfo[] portsInfo, uint[] addrs)
        {
            int count = portsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                portsInfo[i].TagAddress = addrs[i];
            }
        }

        /// <summary>
        /// Each of the three arrays supplies the address used for that mode's cell of each DI port.
        /// </summary>
        public void DI_SetPortAddresses(uint[] pAddrs, uint[] sAddrs, uint[] tAddrs)
        {
            SetPortAddresses(diPortsInfo, pAddrs, sAddrs, tAddrs);
        }

        /// <summary>
        /// Addresses for the two position ports.
        /// </summary>
        public void POS_LOW_SetPortAddresses(uint[] pAddrs, uint[] sAddrs, uint[] tAddrs)
        {
            SetPortAddresses(posPortsInfo, pAddrs, sAddrs, tAddrs);
        }

        public void EDI_SetPortAddresses(uint[] pAddrs, uint[] sAddrs, uint[] tAddrs)
        {
            SetPortAddresses(ediPortsInfo, pAddrs, sAddrs, tAddrs);
        }

        public void AIN_SetPortAddresses(uint[] pAddrs, uint[] sAddrs, uint[] tAddrs)
        {
            SetPortAddresses(ainPortsInfo, pAddrs, sAddrs, tAddrs);
        }

        /// <summary>
        /// A parameter cell has one address, so the same array feeds the P, S and T slots; a
        /// listener gets that address whichever slot it reads.
        /// </summary>
        public void AIN_FilterC_SetPortAddresses(uint[] addrs)
        {
            SetPortAddresses(ainFiltCInfo, addrs, addrs, addrs);
        }

        public void AIN_BiasV_SetPortAddresses(uint[] addrs)
        {
            SetPortAddresses(ainBiasVInfo, addrs, addrs, addrs);
        }

        public void AIN_DeadZ_SetPortAddresses(uint[] addrs)
        {
            SetPortAddresses(ainDeadZInfo, addrs, addrs, addrs);
        }

        public void DO_SetPortAddresses(uint[] pAddrs, uint[] sAddrs, uint[] tAddrs)
        {
            SetPortAddresses(doPortsInfo, pAddrs, sAddrs, tAddrs);
        }

        public void EDO_SetPortAddresses(uint[] pAddrs, uint[] sAddrs, uint[] tAddrs)
        {
            SetPortAddresses(edoPortsInfo, pAddrs, sAddrs, tAddrs);
        }

        /// <summary>
        /// Index i of each of the three arrays goes to port i. Every array needs at least as many
        /// entries as there are ports in the group.
        /// </summary>
        private void SetPortAddresses(PortInfo[] portsInfo, uint[] pAddrs, uint[] sAddrs, uint[] tAddrs)
        {
            int count = portsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                portsInfo[i].PAddress = pAddrs[i];
                portsInfo[i].SAddress = sAddrs[i];
                portsInfo[i].TAddress = tAddrs[i];
            }
        }

        public void DI_SetPortNames(string[] names)
        {
            SetPortNames(diPortsInfo, names);
        }

        public void POS_LOW_SetPortsName(string[] names)
        {
            SetPortNames(posPortsInfo, names);
        }

        public void EDI_SetPortNames(string[] names)
        {
            SetPortNames(ediPortsInfo, names);
        }

        /// <summary>
        /// One name array labels the analog port rows and also the three parameter-cell PortInfo
        /// objects for each row. A listener therefore sees the port name whichever of that port's
        /// cells was clicked.
        /// </summary>
        public void AIN_SetPortNames(string[] names)
        {
            SetPortNames(ainPortsInfo, names);
            SetPortNames(ainFiltCInfo, names);
            SetPortNames(ainBiasVInfo, names);
            SetPortNames(ainDeadZInfo, names);
        }

        public void DO_SetPortNames(string[] names)
        {
            SetPortNames(doPortsInfo, names);
        }

        public void EDO_SetPortNames(string[] names)
        {
            SetPortNames(edoPortsInfo, names);
        }

        /// <summary>
        /// Unlike the other setters this loops over the names. A shorter array renames only the
        /// leading ports and leaves the rest as they were, while the array may not be longer than
        /// the port group.
        /// </summary>
        private void SetPortNames(PortInfo[] portsInfo, string[] names)
        {
            int count = names.Length;
            for (int i = 0; i < count; ++i)
            {
                portsInfo[i].Name = names[i];
            }
        }

        /// <summary>
        /// Position ports have no checkbox control, so their text is stored only on the PortInfo
        /// and painted by DrawPosLowText.
        /// </summary>
        public void POS_LOW_SetText(string[] texts)
        {
            SetCheckBoxText(posPortsInfo, texts);
        }

        /// <summary>
        /// Stores the text on the PortInfo and also sets it as the caption of the matching checkbox
        /// control.
        /// </summary>
        public void DI_SetCheckBoxText(string[] texts)
        {
            SetCheckBoxText(diPortsInfo, texts);
            SetCheckBoxText(diChkBoxes, texts);
        }

        public void EDI_SetCheckBoxText(string[] texts)
        {
            SetCheckBoxText(ediPortsInfo, texts);
            SetCheckBoxText(ediChkBoxes, texts);
        }

        public void DO_SetCheckBoxText(string[] texts)
        {
            SetCheckBoxText(doPortsInfo, texts);
            SetCheckBoxText(doChkBoxes, texts);
        }

        public void EDO_SetCheckBoxText(string[] texts)
        {
            SetCheckBoxText(edoPortsInfo, texts);
            SetCheckBoxText(edoChkBoxes, texts);
        }

        /// <summary>
        /// Copies texts by port index; texts must cover every port in the group.
        /// </summary>
        private void SetCheckBoxText(PortInfo[] portsInfo, string[] texts)
        {
            int count = portsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                portsInfo[i].ChkBoxText = texts[i];
            }
        }

        /// <summary>
        /// Overload for the checkbox controls, bounded by the number of boxes.
        /// </summary>
        private void SetCheckBoxText(CheckBoxX[] chkBoxes, string[] texts)
        {
            int count = chkBoxes.Length;
            for (int i = 0; i < count; ++i)
            {
                chkBoxes[i].Text = texts[i];
            }
        }

        /// <summary>
        /// Sets the position-mode error flags of the DI, position and EDI groups in one call. SI_
        /// and TI_ do the same for the speed and torque modes. Analog ports take their flags
        /// through AIN_SetPortErrors.
        /// </summary>
        public void PI_SetPortErrors(bool[] diErrs, bool[] posErrs, bool[] ediErrs)
        {
            P_SetPortErrors(diPortsInfo, diErrs);
            P_SetPortErrors(posPortsInfo, posErrs);
            P_SetPortErrors(ediPortsInfo, ediErrs);
        }

        /// <summary>
        /// Output counterpart for the DO and EDO groups; SO_ and TO_ follow for the other modes.
        /// </summary>
        public void PO_SetPortErrors(bool[] doErrs, bool[] edoErrs)
        {
            P_SetPortErrors(doPortsInfo, doErrs);
            P_SetPortErrors(edoPortsInfo, edoErrs);
        }

        public void SI_SetPortErrors(bool[] diErrs, bool[] posErrs, bool[] ediErrs)
        {
            S_SetPortErrors(diPortsInfo, diErrs);
            S_SetPortErrors(posPortsInfo, posErrs);
            S_SetPortErrors(ediPortsInfo, ediErrs);
        }

        public void SO_SetPortErrors(bool[] doErrs, bool[] edoErrs)
        {
            S_SetPortErrors(doPortsInfo, doErrs);
            S_SetPortErrors(edoPortsInfo, edoErrs);
        }

        public void TI_SetPortErrors(bool[] diErrs, bool[] posErrs, bool[] ediErrs)
        {
            T_SetPortErrors(diPortsInfo, diErrs);
            T_SetPortErrors(posPortsInfo, posErrs);
            T_SetPortErrors(ediPortsInfo, ediErrs);
        }

        public void TO_SetPortErrors(bool[] doErrs, bool[] edoErrs)
        {
            T_SetPortErrors(doPortsInfo, doErrs);
            T_SetPortErrors(edoPortsInfo, edoErrs);
        }

        /// <summary>
        /// P_, S_ and T_SetPortErrors differ only in which flag they write; errs must have one
        /// entry per port.
        /// </summary>
        private void P_SetPortErrors(PortInfo[] portsInfo, bool[] errs)
        {
            int count = portsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                portsInfo[i].PHasError = errs[i];
            }
        }

        private void S_SetPortErrors(PortInfo[] portsInfo, bool[] errs)
        {
            int count = portsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                portsInfo[i].SHasError = errs[i];
            }
        }

        private void T_SetPortErrors(PortInfo[] portsInfo, bool[] errs)
        {
            int count = portsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                portsInfo[i].THasError = errs[i];
            }
        }

        /// <summary>
        /// The P_, S_ and T_ *_SetPortFuncs families store the text shown in that mode's column of
        /// the function grid for one port group.
        /// </summary>
        public void P_DI_SetPortFuncs(string[] pFuncs)
        {
            P_SetPortFuncs(diPortsInfo, pFuncs);
        }

        public void P_POS_LOW_SetPortFuncs(string[] pFuncs)
        {
            P_SetPortFuncs(posPortsInfo, pFuncs);
        }

        public void P_EDI_SetPortFuncs(string[] pFuncs)
        {
            P_SetPortFuncs(ediPortsInfo, pFuncs);
        }

        public void P_AIN_SetPortFuncs(string[] pFuncs)
        {
            P_SetPortFuncs(ainPortsInfo, pFuncs);
        }

        public void P_DO_SetPortFuncs(string[] pFuncs)
        {
            P_SetPortFuncs(doPortsInfo, pFuncs);
        }

        public void P_EDO_SetPortFuncs(string[] pFuncs)
        {
            P_SetPortFuncs(edoPortsInfo, pFuncs);
        }

        public void S_DI_SetPortFuncs(string[] sFuncs)
        {
            S_SetPortFuncs(diPortsInfo, sFuncs);
        }

        public void S_POS_LOW_SetPortFuncs(string[] sFuncs)
        {
            S_SetPortFuncs(posPortsInfo, sFuncs);
        }

        public void S_EDI_SetPortFuncs(string[] sFuncs)
        {
            S_SetPortFuncs(ediPortsInfo, sFuncs);
        }

        public void S_AIN_SetPortFuncs(string[] sFuncs)
        {
            S_SetPortFuncs(ainPortsInfo, sFuncs);
        }

        public void S_DO_SetPortFuncs(string[] sFuncs)
        {
            S_SetPortFuncs(doPortsInfo, sFuncs);
        }

        public void S_EDO_SetPortFuncs(string[] sFuncs)
        {
            S_SetPortFuncs(edoPortsInfo, sFuncs);
        }

        public void T_DI_SetPortFuncs(string[] tFuncs)
        {
            T_SetPortFuncs(diPortsInfo, tFuncs);
        }

        public void T_POS_LOW_SetPortFuncs(string[] tFuncs)
        {
            T_SetPortFuncs(posPortsInfo, tFuncs);
        }

        public void T_EDI_SetPortFuncs(string[] tFuncs)
        {
            T_SetPortFuncs(ediPortsInfo, tFuncs);
        }

        public void T_AIN_SetPortFuncs(string[] tFuncs)
        {
            T_SetPortFuncs(ainPortsInfo, tFuncs);
        }

        public void T_DO_SetPortFuncs(string[] tFuncs)
        {
            T_SetPortFuncs(doPortsInfo, tFuncs);
        }

        public void T_EDO_SetPortFuncs(string[] tFuncs)
        {
            T_SetPortFuncs(edoPortsInfo, tFuncs);
        }

        /// <summary>
        /// Index i of pFuncs goes to port i; the array must cover the whole group.
        /// </summary>
        private void P_SetPortFuncs(PortInfo[] portsInfo, string[] pFuncs)
        {
            int count = portsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                portsInfo[i].PFunc = pFuncs[i];
            }
        }

        private void S_SetPortFuncs(PortInfo[] portsInfo, string[] sFuncs)
        {
            int count = portsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                portsInfo[i].SFunc = sFuncs[i];
            }
        }

        private void T_SetPortFuncs(PortInfo[] portsInfo, string[] tFuncs)
        {
            int count = portsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                portsInfo[i].TFunc = tFuncs[i];
            }
        }

        /// <summary>
        /// Copies exactly as many strings as there are analog ports, 2, into the stored values.
        /// values must hold at least that many; extra entries are ignored. The bias voltage and
        /// dead zone setters below work the same way.
        /// </summary>
        public void AIN_SetFilterCValue(string[] values)
        {
            Array.Copy(values, ainFiltC, ainFiltC.Length);
        }

        public void AIN_SetBiasVValue(string[] values)
        {
            Array.Copy(values, ainBiasV, ainBiasV.Length);
        }

        public void AIN_SetDeadZValue(string[] values)
        {
            Array.Copy(values, ainDeadZ, ainDeadZ.Length);
        }

        /// <summary>
        /// Sets all three mode error flags of each analog port from three parallel arrays.
        /// </summary>
        public void AIN_SetPortErrors(bool[] pErrs, bool[] sErrs, bool[] tErrs)
        {
            int count = ainPortsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                ainPortsInfo[i].PHasError = pErrs[i];
                ainPortsInfo[i].SHasError = sErrs[i];
                ainPortsInfo[i].THasError = tErrs[i];
            }
        }

        /// <summary>
        /// A value of 0 checks the EDI box and 1 checks the EDO box. Any assignment that changes a
        /// box runs its CheckedChanged handler, which sets the partner to the opposite state. A
        /// change that reaches the EDO side raises ExPortsDirectionChanged, so loading directions
        /// here can notify listeners. The array needs one entry per extended port, 6.
        /// </summary>
        public void SetExPortsDirection(UInt16[] exPortsDirection)
        {
            int count = ediChkBoxes.Length;

            for (int i = 0; i < count; ++i)
            {
                ediChkBoxes[i].Checked = (exPortsDirection[i] == 0);
                edoChkBoxes[i].Checked = (exPortsDirection[i] == 1);
            }
        }

        /// <summary>
        /// Writes 0 when only the EDI box is checked and 1 when only the EDO box is. If both or
        /// neither are checked, the caller's entry is left unchanged.
        /// </summary>
        public void GetExPortsDirection(UInt16[] exPortsDirection)
        {
            int count = ediChkBoxes.Length;

            for (int i = 0; i < count; ++i)
            {
                if (ediChkBoxes[i].Checked && !edoChkBoxes[i].Checked)
                {
                    exPortsDirection[i] = 0;
                }
                else if (!ediChkBoxes[i].Checked && edoChkBoxes[i].Checked)
                {
                    exPortsDirection[i] = 1;
                }
            }
        }

        /// <summary>
        /// A value of 1 checks the box and any other value unchecks it. Each change runs the
        /// checkbox handler, which marks the port as PLC-owned or not, repaints and raises
        /// PortsPlcEnChanged, just as a user click would.
        /// </summary>
        public void DI_SetPLCFunc(UInt16[] values)
        {
            int count = diChkBoxes.Length;
            for (int i = 0; i < count; ++i)
            {
                diChkBoxes[i].Checked = (values[i] == 1);
            }
        }

        /// <summary>
        /// Output counterpart, covering the 8 DO boxes.
        /// </summary>
        public void DO_SetPLCFunc(UInt16[] values)
        {
            int count = doChkBoxes.Length;
            for (int i = 0; i < count; ++i)
            {
                doChkBoxes[i].Checked = (values[i] == 1);
            }
        }

        #endregion Out Calling

        /// <summary>
        /// Style comes first because it sets the colours and images. Checkboxes come before
        /// PortInfo because the enable helpers walk both. The flag is set last so that SizeChanged
        /// lays out only once every array exists.
        /// </summary>
        private void Initialize()
        {
            InitializeStyle();
            InitializeCheckBoxes();
            InitializeText();
            InitializePortInfo();
        
            initialized = true;
        }

        private void InitializeStyle()
        {
            // User painting with optimized double buffering avoids flicker. ResizeRedraw repaints
            // the whole surface on resize, which is needed because every rectangle depends on the
            // size.
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer,
                true);

            textColor = Color.SteelBlue;
            disabledTextColor = Color.DarkGray;
            // Alpha 255 makes the background fully opaque.
            bkColor = Color.FromArgb(255, Color.WhiteSmoke);
            bkBorderColor = Color.SteelBlue;

            deviceImage = Resource.ServoDevice;
            portImage = Resource.IoPortA;
            portFocusImage = Resource.IoPortHiA;
        }

        private void InitializeCheckBoxes()
        {
            // Order inside each array is the port index: box i is positioned on port i's
            // ChkBoxRect, and its designer-wired handler passes the same index i.
            diChkBoxes = new CheckBoxX[12]{checkBoxDI0, checkBoxDI1, checkBoxDI2, checkBoxDI3,
                                              checkBoxDI4, checkBoxDI5, checkBoxDI6, checkBoxDI7,
                                              checkBoxDI8, checkBoxDI9, checkBoxDI10, checkBoxDI11};
            doChkBoxes = new CheckBoxX[8]{    checkBoxDO0, checkBoxDO1, checkBoxDO2, checkBoxDO3,
                                              checkBoxDO4, checkBoxDO5, checkBoxDO6, checkBoxDO7 };
            ediChkBoxes = new CheckBoxX[6] { checkBoxEDI0, checkBoxEDI1, checkBoxEDI2,
                                              checkBoxEDI3, checkBoxEDI4, checkBoxEDI5 };
            edoChkBoxes = new CheckBoxX[6] { checkBoxEDO0, checkBoxEDO1, checkBoxEDO2,
                                              checkBoxEDO3, checkBoxEDO4, checkBoxEDO5 };
        }

        private void InitializeText()
        {
            // The device title is a fixed literal; the other captions come from the language
            // manager.
            textDeviceName = "SERVO";
            textInput = GetCommonString("Input");
            textOutput = GetCommonString("Output");
            textPositionMode = GetCommonString("PositionMode");
            textSpeedMode = GetCommonString("SpeedMode");
            textTorqueMode = GetCommonString("TorqueMode");
            // The embedded newline puts the unit on a second line inside the two-row header cell.
            textAinFiltC = GetCommonString("AinFiltConst") + "\n(0.25mS)";
            textAinBiasV = GetCommonString("AinBiasVoltage") + "\n(mV)";
            textAinDeadZ = GetCommonString("AinDeadZone") + "\n(mV)";
        }

        /// <summary>
        /// Thin wrapper over the language manager lookup for common UI strings.
        /// </summary>
        private static string GetCommonString(string stringName)
        {
            return Language.LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// Creates every PortInfo array with its group size and type code. The analog group also
        /// gets its strip array and three parameter PortInfo arrays with matching value strings,
        /// all ainPortsCount long, because DrawDeviceAINPort reads them with one shared index.
        /// </summary>
        private void InitializePortInfo()
        {
            diPortsInfo = new PortInfo[diPortsCount];
            InitializePortInfo(diPortsInfo, PortInfo.IPort);

            posPortsInfo = new PortInfo[posPortsCount];
            InitializePortInfo(posPortsInfo, PortInfo.IPort);

            ediPortsInfo = new PortInfo[ediPortsCount];
            InitializePortInfo(ediPortsInfo, PortInfo.IPort);

            ainPortsInfo = new PortInfo[ainPortsCount];
            InitializePortInfo(ainPortsInfo, PortInfo.AinPort);
            ainParamsRect = new Rectangle[ainPortsInfo.Length];

            ainFiltCInfo = new PortInfo[ainPortsCount];
            // Value strings stay null until AIN_SetFilterCValue and its siblings copy values in.
            ainFiltC = new string[ainPortsCount];
            InitializePortInfo(ainFiltCInfo, PortInfo.AinFC);

            ainBiasVInfo = new PortInfo[ainPortsCount];
            ainBiasV = new string[ainPortsCount];
            InitializePortInfo(ainBiasVInfo, PortInfo.AinBV);

            ainDeadZInfo = new PortInfo[ainPortsCount];
            ainDeadZ = new string[ainPortsCount];
            InitializePortInfo(ainDeadZInfo, PortInfo.AinDZ);

            doPortsInfo = new PortInfo[doPortsCount];
            InitializePortInfo(doPortsInfo, PortInfo.OPort);

            edoPortsInfo = new PortInfo[edoPortsCount];
            InitializePortInfo(edoPortsInfo, PortInfo.OPort);
        }

        /// <summary>
        /// Fills the array with fresh PortInfo objects carrying the given type code; all flags and
        /// texts start at their field defaults.
        /// </summary>
        private void InitializePortInfo(PortInfo[] portsInfo, uint portType)
        {
            int count = portsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                portsInfo[i] = new PortInfo();
                portsInfo[i].Type = portType;
            }
        }

        /// <summary>
        /// Changes both the PortInfo flag, which governs drawing and hit-testing, and the
        /// checkbox's Enabled state and text colour, so the painted cells and the controls stay in
        /// step.
        /// </summary>
        private void EDI_EnablePorts(bool enable)
        {
            foreach (PortInfo port in ediPortsInfo)
            {
                port.Enabled = enable;
            }
            foreach (CheckBoxX chk in ediChkBoxes)
            {
                chk.Enabled = enable;
                chk.TextColor = (enable) ? textColor : disabledTextColor;
            }
        }

        private void EDO_EnablePorts(bool enable)
        {
            foreach (PortInfo port in edoPortsInfo)
            {
                port.Enabled = enable;
            }
            foreach (CheckBoxX chk in edoChkBoxes)
            {
                chk.Enabled = enable;
                chk.TextColor = (enable) ? textColor : disabledTextColor;
            }
        }

        /// <summary>
        /// Selects the function or parameter cell under a left click and reports it to
        /// ActivatePortSetting.
        /// </summary>
        private void DigitalIoSettingPane_MouseDown(object sender, MouseEventArgs e)
        {
            // Right and middle clicks neither change nor clear the selection.
            if (e.Button != MouseButtons.Left) return;

            // The old selection is cleared before the hit test, so a click on empty space leaves
            // nothing selected and the repaint removes its highlight.
            UnSelectedCurrentPort();

            // The input and output blocks are tested first by their outer rectangles. The analog
            // parameter area is checked only outside both, and its cells are searched only if one
            // of the strips contains the point.
            if (iPortsRect.Contains(e.Location))
            {
                selectedPortInfo = SearchSelectedIPort(e.Location);
            }
            else if (oPortsRect.Contains(e.Location))
            {
                selectedPortInfo = SearchSelectedOPort(e.Location);
            }
            else
            {
                bool canSearch = false;
                foreach (Rectangle rect in ainParamsRect)
                {
                    if (rect.Contains(e.Location))
                    {
                        canSearch = true;
                        break;
                    }
                }
                if (canSearch)
                {
                    selectedPortInfo = SearchSelectedAinParam(e.Location);
                }
            }


            // Repaint whatever the outcome, so that a cleared selection disappears too.
            Invalidate();

            // Listeners are told only about a hit. The sender is the PortInfo itself, with its
            // selection flags already set.
            if (ActivatePortSetting != null && selectedPortInfo != null)
            {
                ActivatePortSetting(selectedPortInfo, new EventArgs());
            }
        }

        /// <summary>
        /// Drops all three selection flags on the current port and forgets it.
        /// </summary>
        private void UnSelectedCurrentPort()
        {
            if (selectedPortInfo != null)
            {
                selectedPortInfo.PSelected = false;
                selectedPortInfo.SSelected = false;
                selectedPortInfo.TSelected = false;
                selectedPortInfo = null;
            }
        }

        /// <summary>
        /// Tries the filter constant, bias voltage and dead zone cells in that order and returns
        /// the first hit, or null.
        /// </summary>
        private PortInfo SearchSelectedAinParam(Point mouseLocation)
        {
            PortInfo port = SearchAinParamPort(ainFiltCInfo, mouseLocation);
            if (port != null) return port;

            port = SearchAinParamPort(ainBiasVInfo, mouseLocation);
            if (port != null) return port;

            port = SearchAinParamPort(ainDeadZInfo, mouseLocation);
            if (port != null) return port;

            return port;
        }

        /// <summary>
        /// Tests NameRect, which holds the parameter cell, and sets all three selection flags
        /// because such a cell has no P/S/T split. These cells are not filtered by the Enabled or
        /// PlcEnabled flags.
        /// </summary>
        private PortInfo SearchAinParamPort(PortInfo[] portsInfo, Point mouseLocation)
        {
            PortInfo selectedPort = null;
            foreach (PortInfo port in portsInfo)
            {
                if (port.NameRect.Contains(mouseLocation))
                {
                    port.PSelected = true;
                    port.SSelected = true;
                    port.TSelected = true;
                    selectedPort = port;
                    break;
                }
            }
            return selectedPort;
        }

        /// <summary>
        /// Searches the DI, EDI and analog groups in that order. Position ports have no function
        /// cells, so they are not searched.
        /// </summary>
        private PortInfo SearchSelectedIPort(Point mouseLocation)
        {
            PortInfo port = SearchSelectedPort(diPortsInfo, mouseLocation);
            if (port != null) return port;

            port = SearchSelectedPort(ediPortsInfo, mouseLocation);
            if (port != null) return port;

            port = SearchSelectedPort(ainPortsInfo, mouseLocation);
            if (port != null) return port;

            return port;
        }

        /// <summary>
        /// Searches DO ports first, then EDO ports.
        /// </summary>
        private PortInfo SearchSelectedOPort(Point mouseLocation)
        {
            PortInfo port = SearchSelectedPort(doPortsInfo, mouseLocation);
            if (port != null) return port;

            port = SearchSelectedPort(edoPortsInfo, mouseLocation);
            if (port != null) return port;
            
            return port;
        }

        /// <summary>
        /// Returns the first enabled, non-PLC port whose P, S or T cell contains the point, setting
        /// only that mode's selection flag. If the point is in no cell it returns null and no flag
        /// changes.
        /// </summary>
        private PortInfo SearchSelectedPort(PortInfo[] portsInfo, Point mouseLocation)
        {
            PortInfo selectedPort = null;
            foreach (PortInfo port in portsInfo)
            {
                // 端口未使能或功能已转给PLC，则不能操作
                if ((!port.Enabled) || (port.PlcEnabled))
                {
                    continue;
                }

                // The cells of one port do not overlap, so the first match ends the loop.
                if (port.PFuncRect.Contains(mouseLocation))
                {
                    port.PSelected = true;
                    selectedPort = port;
                    break;
                }
                if (port.SFuncRect.Contains(mouseLocation))
                {
                    port.SSelected = true;
                    selectedPort = port;
                    break;
                }
                if (port.TFuncRect.Contains(mouseLocation))
                {
                    port.TSelected = true;
                    selectedPort = port;
                    break;
                }
            }
            return selectedPort;
        }

        /// <summary>
        /// Tracks the hovered cell for highlighting. Ordinary ports are searched first, and the
        /// result is handed to ClearFocusedPort or UpdateFocusedPort. Only when no ordinary port is
        /// under the pointer are the analog parameter cells tried.
        /// </summary>
        private void DigitalIoSettingPane_MouseMove(object sender, MouseEventArgs e)
        {
            PortInfo FocusedPort = null;
            if (iPortsRect.Contains(e.Location))
            {
                FocusedPort = SearchFocusedIPort(e.Location);
            }
            else if (oPortsRect.Contains(e.Location))
            {
                FocusedPort = SearchFocusedOPort(e.Location);
            }

            // With nothing under the pointer the previous hover is cleared. ClearFocusedPort
            // repaints only if something was hovered, so movement over blank areas costs no
            // repaint.
            if (FocusedPort == null)
            {
                ClearFocusedPort();
            }
            else
            {
                UpdateFocusedPort(FocusedPort);
            }

            // Parameter cells lie outside both blocks, so they are tested only after the block
            // search found nothing.
            if (FocusedPort == null)
            {
                bool canSearch = false;
                foreach (Rectangle rect in ainParamsRect)
                {
                    if (rect.Contains(e.Location))
                    {
                        canSearch = true;
                        break;
                    }
                }
                if (canSearch)
                {
                    FocusedPort = SearchFocusedAinParam(e.Location);
                }
            }
            // When an ordinary port was found, UpdateFocusedPort has already stored it in the
            // field, so UpdateFocusedAinParam sees the same object and returns at once. Only a
            // parameter cell gets past its first check.
            if (FocusedPort != null)
            {
                UpdateFocusedAinParam(FocusedPort);
            }
        }

        /// <summary>
        /// Drops the hover flags of the remembered port and repaints so its highlight goes away.
        /// </summary>
        private void ClearFocusedPort()
        {
            if (FocusedPort != null)
            {
                FocusedPort.PFocused = false;
                FocusedPort.SFocused = false;
                FocusedPort.TFocused = false;
                FocusedPort = null;
                Invalidate();
            }
        }

        /// <summary>
        /// The search has already set the new port's focus flags, and this compares them with the
        /// snapshot to see whether anything visible changed. Moving inside the P cell of one DI
        /// port finds PFocused true on both the port and the snapshot, so it returns. Moving on to
        /// the same port's S cell finds SFocused true on the port but false in the snapshot, so the
        /// snapshot is refreshed and the control repaints.
        /// </summary>
        private void UpdateFocusedPort(PortInfo focusedPort)
        {
            if (FocusedPort != null)
            {
                if (focusedPort.Equals(FocusedPort))
                {
                    if (((focusedPort.PFocused && PFocused) 
                        || (focusedPort.SFocused && SFocused)
                        || (focusedPort.TFocused && TFocused)))
                    {
                        return;
                    }
                }
                else
                {
                    // A different port takes over the hover, so the old one's flags are cleared
                    // and it loses its highlight at the repaint.
                    FocusedPort.PFocused = false;
                    FocusedPort.SFocused = false;
                    FocusedPort.TFocused = false;
                }
            }

            FocusedPort = focusedPort;
            PFocused = FocusedPort.PFocused;
            SFocused = FocusedPort.SFocused;
            TFocused = FocusedPort.TFocused;
            Invalidate();
        }

        /// <summary>
        /// Parameter cells set all three flags at once, so comparing the object is enough: hovering
        /// the same cell again returns without a repaint.
        /// </summary>
        private void UpdateFocusedAinParam(PortInfo focusedPort)
        {
            if (FocusedPort != null)
            {
                if (focusedPort.Equals(FocusedPort))
                {
                    return;
                }
                else
                {
                    FocusedPort.PFocused = false;
                    FocusedPort.SFocused = false;
                    FocusedPort.TFocused = false;
                }
            }

            FocusedPort = focusedPort;
            PFocused = FocusedPort.PFocused;
            SFocused = FocusedPort.SFocused;
            TFocused = FocusedPort.TFocused;
            Invalidate();
        }

        /// <summary>
        /// Hover counterpart of SearchSelectedIPort, covering the DI, EDI and analog groups.
        /// </summary>
        private PortInfo SearchFocusedIPort(Point mouseLocation)
        {
            PortInfo port = SearchFocusedPort(diPortsInfo, mouseLocation);
            if (port != null) return port;

            port = SearchFocusedPort(ediPortsInfo, mouseLocation);
            if (port != null) return port;

            port = SearchFocusedPort(ainPortsInfo, mouseLocation);
            if (port != null) return port;
            
            return port;
        }

        /// <summary>
        /// Hover counterpart of SearchSelectedOPort, covering DO and then EDO.
        /// </summary>
        private PortInfo SearchFocusedOPort(Point mouseLocation)
        {
            PortInfo port = SearchFocusedPort(doPortsInfo, mouseLocation);
            if (port != null) return port;

            port = SearchFocusedPort(edoPortsInfo, mouseLocation);
            if (port != null) return port;
            
            return port;
        }

        /// <summary>
        /// Works like SearchSelectedPort but sets one focus flag and clears the other two, so the
        /// flags always say which single cell of the port is hovered.
        /// </summary>
        private PortInfo SearchFocusedPort(PortInfo[] portsInfo, Point mouseLocation)
        {
            PortInfo focusedPort = null;
            foreach (PortInfo port in portsInfo)
            {
                // 端口未使能或功能已转给PLC，则不能操作
                if ((!port.Enabled) || (port.PlcEnabled))
                {
                    continue;
                }

                if (port.PFuncRect.Contains(mouseLocation))
                {
                    port.PFocused = true;
                    port.SFocused = false;
                    port.TFocused = false;
                    focusedPort = port;
                    break;
                }
                if (port.SFuncRect.Contains(mouseLocation))
                {
                    port.PFocused = false;
                    port.SFocused = true;
                    port.TFocused = false;
                    focusedPort = port;
                    break;
                }
                if (port.TFuncRect.Contains(mouseLocation))
                {
                    port.PFocused = false;
                    port.SFocused = false;
                    port.TFocused = true;
                    focusedPort = port;
                    break;
                }
            }
            return focusedPort;
        }

        /// <summary>
        /// Tries the three parameter groups in the same order as the click search.
        /// </summary>
        private PortInfo SearchFocusedAinParam(Point mouseLocation)
        {
            PortInfo port = SearchFocusedAinParamPort(ainFiltCInfo, mouseLocation);
            if (port != null) return port;

            port = SearchFocusedAinParamPort(ainBiasVInfo, mouseLocation);
            if (port != null) return port;

            port = SearchFocusedAinParamPort(ainDeadZInfo, mouseLocation);
            if (port != null) return port;
            
            return port;
        }

        /// <summary>
        /// Sets all three focus flags on the parameter cell under the pointer, matching how
        /// DrawAinParam tests for a highlight.
        /// </summary>
        private PortInfo SearchFocusedAinParamPort(PortInfo[] portsInfo, Point mouseLocation)
        {
            PortInfo focusedPort = null;
            foreach (PortInfo port in portsInfo)
            {
                if (port.NameRect.Contains(mouseLocation))
                {
                    port.PFocused = true;
                    port.SFocused = true;
                    port.TFocused = true;
                    focusedPort = port;
                    break;
                }
            }
            return focusedPort;
        }

        /// <summary>
        /// Each DI checkbox handler passes its fixed index and the box's new state; the index must
        /// match the box's position in diChkBoxes.
        /// </summary>
        private void checkBoxDI0_CheckedChanged(object sender, EventArgs e)
        {
            DI_EnablePlcPort(0, checkBoxDI0.Checked);
        }

        private void checkBoxDI1_CheckedChanged(object sender, EventArgs e)
        {
            DI_EnablePlcPort(1, checkBoxDI1.Checked);
        }

        private void checkBoxDI2_CheckedChanged(object sender, EventArgs e)
        {
            DI_EnablePlcPort(2, checkBoxDI2.Checked);
        }

        private void checkBoxDI3_CheckedChanged(object sender, EventArgs e)
        {
            DI_EnablePlcPort(3, checkBoxDI3.Checked);
        }

        private void checkBoxDI4_CheckedChanged(object sender, EventArgs e)
        {
            DI_EnablePlcPort(4, checkBoxDI4.Checked);
        }

        private void checkBoxDI5_CheckedChanged(object sender, EventArgs e)
        {
            DI_EnablePlcPort(5, checkBoxDI5.Checked);
        }

        private void checkBoxDI6_CheckedChanged(object sender, EventArgs e)
        {
            DI_EnablePlcPort(6, checkBoxDI6.Checked);
        }

        private void checkBoxDI7_CheckedChanged(object sender, EventArgs e)
        {
            DI_EnablePlcPort(7, checkBoxDI7.Checked);
        }

        private void checkBoxDI8_CheckedChanged(object sender, EventArgs e)
        {
            DI_EnablePlcPort(8, checkBoxDI8.Checked);
        }

        private void checkBoxDI9_CheckedChanged(object sender, EventArgs e)
        {
            DI_EnablePlcPort(9, checkBoxDI9.Checked);
        }

        private void checkBoxDI10_CheckedChanged(object sender, EventArgs e)
        {
            DI_EnablePlcPort(10, checkBoxDI10.Checked);
        }

        private void checkBoxDI11_CheckedChanged(object sender, EventArgs e)
        {
            DI_EnablePlcPort(11, checkBoxDI11.Checked);
        }

        /// <summary>
        /// Marks the port as PLC-owned or not, repaints so its function text greys out or returns,
        /// and notifies listeners with the checkbox and port.
        /// </summary>
        private void DI_EnablePlcPort(int index, bool enable)
        {
            if (index < 0 || index > diPortsInfo.Length)
            {
                return;
            }
            diPortsInfo[index].PlcEnabled = enable;
            Invalidate();
            PortPlcEnChanged_RiseEvent(diChkBoxes[index], diPortsInfo[index]);
        }

        /// <summary>
        /// The DO handlers mirror the DI ones, with indexes 0 to 7.
        /// </summary>
        private void checkBoxDO0_CheckedChanged(object sender, EventArgs e)
        {
            DO_EnablePlcPort(0, checkBoxDO0.Checked);
        }

        private void checkBoxDO1_CheckedChanged(object sender, EventArgs e)
        {
            DO_EnablePlcPort(1, checkBoxDO1.Checked);
        }

        private void checkBoxDO2_CheckedChanged(object sender, EventArgs e)
        {
            DO_EnablePlcPort(2, checkBoxDO2.Checked);
        }

        private void checkBoxDO3_CheckedChanged(object sender, EventArgs e)
        {
            DO_EnablePlcPort(3, checkBoxDO3.Checked);
        }

        private void checkBoxDO4_CheckedChanged(object sender, EventArgs e)
        {
            DO_EnablePlcPort(4, checkBoxDO4.Checked);
        }

        private void checkBoxDO5_CheckedChanged(object sender, EventArgs e)
        {
            DO_EnablePlcPort(5, checkBoxDO5.Checked);
        }

        private void checkBoxDO6_CheckedChanged(object sender, EventArgs e)
        {
            DO_EnablePlcPort(6, checkBoxDO6.Checked);
        }

        private void checkBoxDO7_CheckedChanged(object sender, EventArgs e)
        {
            DO_EnablePlcPort(7, checkBoxDO7.Checked);
        }

        /// <summary>
        /// Output counterpart of DI_EnablePlcPort.
        /// </summary>
        private void DO_EnablePlcPort(int index, bool enable)
        {
            if (index < 0 || index > doPortsInfo.Length)
            {
                return;
            }
            doPortsInfo[index].PlcEnabled = enable;
            Invalidate();
            PortPlcEnChanged_RiseEvent(doChkBoxes[index], doPortsInfo[index]);
        }

        /// <summary>
        /// The PortInfo is attached to the checkbox's Tag only when someone listens. The checkbox
        /// is then passed as sender, so a listener can read both its Checked state and the port.
        /// </summary>
        private void PortPlcEnChanged_RiseEvent(CheckBoxX chkBox, PortInfo portInfo)
        {
            if (PortsPlcEnChanged != null)
            {
                chkBox.Tag = portInfo;
                PortsPlcEnChanged(chkBox, new EventArgs());
            }
        }

        /// <summary>
        /// The EDI and EDO handlers forward only the index; the partner checkbox is looked up by
        /// that same index.
        /// </summary>
        private void checkBoxEDI0_CheckedChanged(object sender, EventArgs e)
        {
            EDI_CheckChanged(0);
        }

        private void checkBoxEDI1_CheckedChanged(object sender, EventArgs e)
        {
            EDI_CheckChanged(1);
        }

        private void checkBoxEDI2_CheckedChanged(object sender, EventArgs e)
        {
            EDI_CheckChanged(2);
        }

        private void checkBoxEDI3_CheckedChanged(object sender, EventArgs e)
        {
            EDI_CheckChanged(3);
        }

        private void checkBoxEDI4_CheckedChanged(object sender, EventArgs e)
        {
            EDI_CheckChanged(4);
        }

        private void checkBoxEDI5_CheckedChanged(object sender, EventArgs e)
        {
            EDI_CheckChanged(5);
        }

        private void checkBoxEDO0_CheckedChanged(object sender, EventArgs e)
        {
            EDO_CheckChanged(0);
        }

        private void checkBoxEDO1_CheckedChanged(object sender, EventArgs e)
        {
            EDO_CheckChanged(1);
        }

        private void checkBoxEDO2_CheckedChanged(object sender, EventArgs e)
        {
            EDO_CheckChanged(2);
        }

        private void checkBoxEDO3_CheckedChanged(object sender, EventArgs e)
        {
            EDO_CheckChanged(3);
        }

        private void checkBoxEDO4_CheckedChanged(object sender, EventArgs e)
        {
            EDO_CheckChanged(4);
        }

        private void checkBoxEDO5_CheckedChanged(object sender, EventArgs e)
        {
            EDO_CheckChanged(5);
        }

        /// <summary>
        /// Keeps the pair opposite: checking EDI unchecks EDO. When that assignment changes the EDO
        /// box, its handler runs and raises ExPortsDirectionChanged, so this side needs no event of
        /// its own.
        /// </summary>
        private void EDI_CheckChanged(int index)
        {
            edoChkBoxes[index].Checked = !ediChkBoxes[index].Checked;
        }

        /// <summary>
        /// Sets EDI to the opposite state, which can re-enter EDI_CheckChanged. That call reassigns
        /// EDO its current value, so the exchange settles after one round. Then
        /// ExPortsDirectionChanged is raised, and GetExPortsDirection reads the result.
        /// </summary>
        private void EDO_CheckChanged(int index)
        {
            ediChkBoxes[index].Checked = !edoChkBoxes[index].Checked;

            if (ExPortsDirectionChanged != null)
            {
                ExPortsDirectionChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Recomputes every rectangle and moves the checkboxes for the new size. ResizeRedraw has
        /// already scheduled the repaint.
        /// </summary>
        private void DigitalIoSettingChart_SizeChanged(object sender, EventArgs e)
        {
            if (!initialized) return;

            DrawParams_Update();
            PortChkBox_UpdateLocation();
        }


        /// <summary>
        /// Computes every rectangle from the client size. The device height is split into 30 rows:
        /// 3 for captions, 12 DI, a gap, 2 position, a gap, 6 EDI, three more of which the last two
        /// hold the analog captions, and 2 analog rows. For example, a client height of 640 gives
        /// bkRect height 639, device height 639 - 40 = 599, and row height (int)(599 / 30f) = 19.
        /// </summary>
        private void DrawParams_Update()
        {
            // Visible area update
            bkRect = this.ClientRectangle;
            // GDI+ DrawRectangle covers width + 1 by height + 1 pixels, so shrinking by one keeps
            // the right and bottom border inside the client area.
            bkRect.Width--;
            bkRect.Height--;

            int deviceHCenter = bkRect.Left + bkRect.Width / 2;

            // The panel is a fixed 390 pixels wide, centred horizontally, with 20 pixels left free
            // above and below.
            int deviceWidth = 390;
            int deviceTopSpace = 20;
            int deviceBottomSpace = 20;
            deviceRect = new Rectangle(deviceHCenter - deviceWidth / 2,
                                       bkRect.Top + deviceTopSpace,
                                       deviceWidth,
                                       bkRect.Height - deviceTopSpace - deviceBottomSpace);

            // An 80x20 title cell centred on the panel, 15 pixels below its top.
            deviceNameRect = new Rectangle(deviceHCenter - 80 / 2, 
                                           deviceRect.Top + 15, 80, 20);

            int deviceVLineCount = 30;
            // Float division and then truncation; the leftover height stays unused below the last
            // row.
            int portTopSpace = (int)(deviceRect.Height / (float)deviceVLineCount);


            // I-Ports Info
            Rectangle portNameRect = deviceRect;
            // The name column starts at the device's left edge, three rows down, below the caption
            // area.
            portNameRect.Height = portTopSpace;
            portNameRect.Offset(0, portTopSpace * 3);
            portNameRect.Width = 100;

            Rectangle chkRect = portNameRect; 
            // The checkbox rectangle starts 2 pixels right of the 100-pixel name cell and is 80
            // wide.
            chkRect.Offset(chkRect.Width + 2, 0);
            chkRect.Width = 80;

            int portsCount = diPortsInfo.Length;
            // Name and checkbox rectangles advance one row per port together, so each DI port
            // reads across a single line.
            for (int i = 0; i < portsCount; i++)
            {
                diPortsInfo[i].NameRect = portNameRect;
                portNameRect.Offset(0, portTopSpace);

                diPortsInfo[i].ChkBoxRect = chkRect;
                chkRect.Offset(0, portTopSpace);
            }

            // After one blank row, the position rows get a wider 130-pixel name cell and a
            // 70-pixel text cell.
            portNameRect.Width = 130;
            portNameRect.Offset(0, portTopSpace);

            chkRect = portNameRect;
            chkRect.Offset(chkRect.Width + 2, 0);
            chkRect.Width = 70;

            portsCount = posPortsInfo.Length;
            for (int i = 0; i < portsCount; i++)
            {
                posPortsInfo[i].NameRect = portNameRect;
                portNameRect.Offset(0, portTopSpace);

                posPortsInfo[i].ChkBoxRect = chkRect;
                chkRect.Offset(0, portTopSpace);
            }


            // After another blank row, the widths go back to 100 and 80 for the extended inputs.
            portNameRect.Width = 100;
            portNameRect.Offset(0, portTopSpace);

            chkRect = portNameRect;
            chkRect.Offset(chkRect.Width + 2, 0);
            chkRect.Width = 80;

            portsCount = ediPortsInfo.Length;
            for (int i = 0; i < portsCount; i++)
            {
                ediPortsInfo[i].NameRect = portNameRect;
                portNameRect.Offset(0, portTopSpace);

                ediPortsInfo[i].ChkBoxRect = chkRect;
                chkRect.Offset(0, portTopSpace);
            }

            // The analog rows start three rows further down; the two rows just above them take the
            // parameter captions.
            portNameRect.Width = 100;
            portNameRect.Height = portTopSpace;
            portNameRect.Offset(0, portTopSpace * 3);

            portsCount = ainPortsInfo.Length;
            for (int i = 0; i < portsCount; i++)
            {
                ainPortsInfo[i].NameRect = portNameRect;

                // The strip starts right after the 100-pixel name and spans 240 pixels. It is
                // split into three 80-pixel cells for filter constant, bias voltage and dead zone,
                // which exactly fill it.
                ainParamsRect[i] = portNameRect;
                ainParamsRect[i].Width = 240;
                ainParamsRect[i].Offset(portNameRect.Width, 0);

                Rectangle paramRect = ainParamsRect[i];
                paramRect.Width = 80;
                ainFiltCInfo[i].NameRect = paramRect;
                paramRect.Offset(paramRect.Width, 0);
                ainBiasVInfo[i].NameRect = paramRect;
                paramRect.Offset(paramRect.Width, 0);
                ainDeadZInfo[i].NameRect = paramRect;

                portNameRect.Offset(0, portTopSpace);
            }
            // The captions are placed from the first analog row's cells: same x and width, two
            // rows tall, moved up by their own height so they end where that row begins.
            if (ainPortsInfo.Length > 0)
            {
                ainFiltCRect = ainFiltCInfo[0].NameRect;
                ainFiltCRect.Height = portTopSpace * 2;
                ainFiltCRect.Offset(0, -ainFiltCRect.Height);

                ainBiasVRect = ainBiasVInfo[0].NameRect;
                ainBiasVRect.Height = portTopSpace * 2;
                ainBiasVRect.Offset(0, -ainBiasVRect.Height);

                ainDeadZRect = ainDeadZInfo[0].NameRect;
                ainDeadZRect.Height = portTopSpace * 2;
                ainDeadZRect.Offset(0, -ainDeadZRect.Height);
            }


            // O-Ports Info
            int portRight = deviceRect.Right;
            int portTop = deviceRect.Top;
            int portWidth = 100;
            int portHeight = portTopSpace;

            // Outputs mirror inputs: the 100-pixel name cell is flush with the device's right
            // edge, and the 80-pixel checkbox rectangle lies 2 pixels to its left.
            portNameRect = new Rectangle(portRight - portWidth, portTop, portWidth, portHeight);

            chkRect = portNameRect;
            chkRect.Width = 80;
            chkRect.Offset(-chkRect.Width - 2, 0);


            // DO rows start at row 3, level with the first DI row.
            portNameRect.Offset(0, portTopSpace * 3);
            chkRect.Offset(0, portTopSpace * 3);

            portsCount = doPortsInfo.Length;
            for (int i = 0; i < portsCount; i++)
            {
                doPortsInfo[i].NameRect = portNameRect;
                portNameRect.Offset(0, portTopSpace);

                doPortsInfo[i].ChkBoxRect = chkRect;
                chkRect.Offset(0, portTopSpace);
            }

            // Eight rows are skipped after the 8 DO rows that started at row 3, so the extended
            // outputs start at row 19, level with the extended inputs.
            portNameRect.Offset(0, portTopSpace * 8);
            chkRect = portNameRect;
            chkRect.Width = 80;
            chkRect.Offset(-chkRect.Width - 2, 0);
            portsCount = edoPortsInfo.Length;
            for (int i = 0; i < portsCount; i++)
            {
                edoPortsInfo[i].NameRect = portNameRect;
                portNameRect.Offset(0, portTopSpace);

                edoPortsInfo[i].ChkBoxRect = chkRect;
                chkRect.Offset(0, portTopSpace);
            }


            // I/O Ports Params Update
            portWidth = 65;

            // The input block is three 65-pixel columns, 195 in total, ending 5 pixels left of the
            // device and as tall as it.
            portRight = deviceRect.Left - 5;
            portTop = deviceRect.Top;
            portWidth *= 3;
            portHeight = deviceRect.Height;

            iPortsRect = new Rectangle(portRight - portWidth, portTop, portWidth, portHeight);
            iPortsNameRect = iPortsRect;
            // The caption row is 3 pixels taller than a port row; the three mode headers sit
            // directly below it, each one column wide.
            iPortsNameRect.Height = portTopSpace + 3;
            iPortsPModeRect = iPortsNameRect;
            iPortsPModeRect.Width = portWidth / 3;
            iPortsPModeRect.Offset(0, portTopSpace + 3);
            iPortsSModeRect = iPortsPModeRect;
            iPortsSModeRect.Offset(portWidth / 3, 0);
            iPortsTModeRect = iPortsSModeRect;
            iPortsTModeRect.Offset(portWidth / 3, 0);

            Rectangle iPortRect = iPortsRect;
            iPortRect.Width = portWidth / 3;
            iPortRect.Height = portTopSpace;
            // Function cells use the same row numbers as the name cells on the device panel, so
            // each port's name and its P/S/T cells line up.
            iPortRect.Offset(0, portTopSpace * 3);
            portsCount = diPortsInfo.Length;
            for (int i = 0; i < portsCount; i++)
            {
                PortDrawParam_Update(diPortsInfo[i], iPortRect);
                iPortRect.Offset(0, portTopSpace);
            }

            // One blank row before the position ports' function cells, matching the name column.
            iPortRect.Offset(0, portTopSpace);
            portsCount = posPortsInfo.Length;
            for (int i = 0; i < portsCount; i++)
            {
                PortDrawParam_Update(posPortsInfo[i], iPortRect);
                iPortRect.Offset(0, portTopSpace);
            }

            iPortRect.Offset(0, portTopSpace);
            portsCount = ediPortsInfo.Length;
            for (int i = 0; i < portsCount; i++)
            {
                PortDrawParam_Update(ediPortsInfo[i], iPortRect);
                iPortRect.Offset(0, portTopSpace);
            }

            iPortRect.Height = portTopSpace;
            // Analog function rows start after the three-row gap, at row 28 like their names.
            iPortRect.Offset(0, portTopSpace * 3);
            portsCount = ainPortsInfo.Length;
            for (int i = 0; i < portsCount; i++)
            {
                PortDrawParam_Update(ainPortsInfo[i], iPortRect);
                iPortRect.Offset(0, portTopSpace);
            }


            // The output block starts 5 pixels right of the device and reuses the input block's
            // width, top and height.
            portRight = deviceRect.Right + 5; // 新变更布局后区域变化

            oPortsRect = new Rectangle(portRight, portTop, portWidth, portHeight);
            oPortsNameRect = oPortsRect;
            oPortsNameRect.Height = portTopSpace + 3;
            oPortsPModeRect = oPortsNameRect;
            oPortsPModeRect.Width = portWidth / 3;
            oPortsPModeRect.Offset(0, portTopSpace + 3);
            oPortsSModeRect = oPortsPModeRect;
            oPortsSModeRect.Offset(portWidth / 3, 0);
            oPortsTModeRect = oPortsSModeRect;
            oPortsTModeRect.Offset(portWidth / 3, 0);

            Rectangle oPortRect = oPortsRect;
            oPortRect.Width = portWidth / 3;
            oPortRect.Height = portTopSpace;
            oPortRect.Offset(0, portTopSpace * 3);
            portsCount = doPortsInfo.Length;
            for (int i = 0; i < portsCount; i++)
            {
                PortDrawParam_Update(doPortsInfo[i], oPortRect);
                oPortRect.Offset(0, portTopSpace);
            }

            // The same eight-row skip as the name column keeps the EDO function cells on rows 19
            // to 24.
            oPortRect.Offset(0, portTopSpace * 8);
            portsCount = edoPortsInfo.Length;
            for (int i = 0; i < portsCount; i++)
            {
                PortDrawParam_Update(edoPortsInfo[i], oPortRect);
                oPortRect.Offset(0, portTopSpace);
            }
        }

        /// <summary>
        /// Places P in the given cell and S and T one and two cell widths to the right. For
        /// example, a 65-wide cell at x = 100 yields S at 165 and T at 230.
        /// </summary>
        private void PortDrawParam_Update(PortInfo portInfo, Rectangle portRect)
        {
            portInfo.PFuncRect = portRect;

            Rectangle sRect = portRect;
            sRect.Offset(portRect.Width, 0);
            portInfo.SFuncRect = sRect;

            Rectangle tRect = portInfo.SFuncRect;
            tRect.Offset(portRect.Width, 0);
            portInfo.TFuncRect = tRect;
        }

        /// <summary>
        /// Moves each checkbox control onto its port's ChkBoxRect and sizes the check mark 4 pixels
        /// smaller than the row. A 19-pixel row gives a 15x15 mark inside an 80x19 box. It relies
        /// on the rectangles from DrawParams_Update.
        /// </summary>
        private void PortChkBox_UpdateLocation()
        {
            PortInfo info;

            int count = diPortsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                info = diPortsInfo[i];
                diChkBoxes[i].Size = new Size(info.ChkBoxRect.Width, info.ChkBoxRect.Height);
                diChkBoxes[i].CheckSignSize = new Size(info.ChkBoxRect.Height - 4, info.ChkBoxRect.Height - 4);
                diChkBoxes[i].Location = info.ChkBoxRect.Location;
            }

            count = doPortsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                info = doPortsInfo[i];
                doChkBoxes[i].Size = new Size(info.ChkBoxRect.Width, info.ChkBoxRect.Height);
                doChkBoxes[i].CheckSignSize = new Size(info.ChkBoxRect.Height - 4, info.ChkBoxRect.Height - 4);
                doChkBoxes[i].Location = info.ChkBoxRect.Location;
            }

            count = ediPortsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                info = ediPortsInfo[i];
                ediChkBoxes[i].Size = new Size(info.ChkBoxRect.Width, info.ChkBoxRect.Height);
                ediChkBoxes[i].CheckSignSize = new Size(info.ChkBoxRect.Height - 4, info.ChkBoxRect.Height - 4);
                ediChkBoxes[i].Location = info.ChkBoxRect.Location;
            }

            count = edoPortsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                info = edoPortsInfo[i];
                edoChkBoxes[i].Size = new Size(info.ChkBoxRect.Width, info.ChkBoxRect.Height);
                edoChkBoxes[i].CheckSignSize = new Size(info.ChkBoxRect.Height - 4, info.ChkBoxRect.Height - 4);
                edoChkBoxes[i].Location = info.ChkBoxRect.Location;
            }
        }

        /// <summary>
        /// Later layers paint over earlier ones: background, then device panel, then the two
        /// function blocks.
        /// </summary>
        private void DigitalIoSettingChart_Paint(object sender, PaintEventArgs e)
        {
            DrawBackground(e.Graphics);
            DrawDevice(e.Graphics);
            DrawIPorts(e.Graphics);
            DrawOPorts(e.Graphics);
        }

        /// <summary>
        /// The brush and pen are created per paint and disposed here.
        /// </summary>
        private void DrawBackground(Graphics g)
        {
            SolidBrush bkBrush = new SolidBrush(bkColor);
            Pen bkBorderPen = new Pen(bkBorderColor);
            g.FillRectangle(bkBrush, bkRect);
            g.DrawRectangle(bkBorderPen, bkRect);
            bkBrush.Dispose();
            bkBorderPen.Dispose();
        }

        /// <summary>
        /// Fills the device panel and writes its title, then draws the name cells and checkbox
        /// frames of every group with a near-aligned format.
        /// </summary>
        private void DrawDevice(Graphics g)
        {
            // Stock pens from Pens are shared objects and are not disposed, unlike the brush and
            // format created here.
            Pen penBorder = Pens.SteelBlue;

            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;


            SolidBrush textBr = new SolidBrush(textColor);

            g.DrawImage(deviceImage, deviceRect);
            g.DrawRectangle(penBorder, deviceRect);

            g.DrawString(textDeviceName, this.Font, textBr, deviceNameRect, format);

            format.Alignment = StringAlignment.Near;

            foreach (PortInfo port in diPortsInfo)
            {
                DrawDeviceIPort(g, textBr, penBorder, format, port);
            }

            foreach (PortInfo port in posPortsInfo)
            {
                DrawDeviceIPort(g, textBr, penBorder, format, port);
            }

            // Drawn after the position rows' cells so the text lands on top of their frames.
            DrawPosLowText(g, textBr, penBorder, format);

            foreach (PortInfo port in ediPortsInfo)
            {
                DrawDeviceIPort(g, textBr, penBorder, format, port);
            }

            int count = ainPortsInfo.Length;
            for(int i = 0; i < count; ++i)
            {
                DrawDeviceAINPort(g, textBr, penBorder, format, i);
            }

            foreach (PortInfo port in doPortsInfo)
            {
                DrawDeviceOPort(g, textBr, penBorder, format, port);
            }

            foreach (PortInfo port in edoPortsInfo)
            {
                DrawDeviceOPort(g, textBr, penBorder, format, port);
            }

            format.Dispose();
            textBr.Dispose();
        }

        /// <summary>
        /// Draws an analog port's name cell, the shared caption cells, and its three parameter
        /// cells with their values, all taken from the given index.
        /// </summary>
        private void DrawDeviceAINPort(Graphics g, SolidBrush brush, Pen pen, StringFormat format, int index)
        {
            DrawDeviceIPort(g, brush, pen, format, ainPortsInfo[index]);
            DrawAinParamsName(g, brush, pen, format);
            DrawAinParam(g, brush, pen, format, ainFiltCInfo[index], ainFiltC[index]);
            DrawAinParam(g, brush, pen, format, ainBiasVInfo[index], ainBiasV[index]);
            DrawAinParam(g, brush, pen, format, ainDeadZInfo[index], ainDeadZ[index]);
        }

        /// <summary>
        /// Caption cells for the three parameter columns. The format is switched to centred and
        /// restored to near because the caller reuses it.
        /// </summary>
        private void DrawAinParamsName(Graphics g, SolidBrush brush, Pen pen, StringFormat format)
        {
            format.Alignment = StringAlignment.Center;

            g.DrawImage(portImage, ainFiltCRect);
            g.DrawRectangle(pen, ainFiltCRect);
            Rectangle rect = ainFiltCRect;
            // A one-pixel downward nudge centres the text visually inside the framed cell; the
            // other cells use the same offset.
            rect.Offset(0, 1);
            g.DrawString(textAinFiltC, this.Font, brush, rect, format);

            g.DrawImage(portImage, ainBiasVRect);
            g.DrawRectangle(pen, ainBiasVRect);
            rect = ainBiasVRect;
            rect.Offset(0, 1);
            g.DrawString(textAinBiasV, this.Font, brush, rect, format);

            g.DrawImage(portImage, ainDeadZRect);
            g.DrawRectangle(pen, ainDeadZRect);
            rect = ainDeadZRect;
            rect.Offset(0, 1);
            g.DrawString(textAinDeadZ, this.Font, brush, rect, format);

            format.Alignment = StringAlignment.Near;
        }

        /// <summary>
        /// Lights the cell when it is selected or hovered, unlike the name cells, which light only
        /// on selection.
        /// </summary>
        private void DrawAinParam(Graphics g, SolidBrush brush, Pen pen, StringFormat format, PortInfo portInfo, string valueString)
        {
            if (portInfo != null)
            {
                bool hilight = portInfo.PSelected || portInfo.SSelected || portInfo.TSelected
                || portInfo.PFocused || portInfo.SFocused || portInfo.TFocused;

                g.DrawImage(hilight ? portFocusImage : portImage, portInfo.NameRect);
                g.DrawRectangle(pen, portInfo.NameRect);

                Rectangle rect = portInfo.NameRect;
                rect.Offset(0, 1);

                format.Alignment = StringAlignment.Center;
                g.DrawString(valueString, this.Font, brush, rect, format);
                format.Alignment = StringAlignment.Near;
            }
        }

        /// <summary>
        /// Position ports have no checkbox, so their label text is painted in the rectangle a
        /// checkbox would occupy, 10 pixels in from its left edge.
        /// </summary>
        private void DrawPosLowText(Graphics g, SolidBrush brush, Pen pen, StringFormat format)
        {
            PortInfo portInfo;
            Rectangle textRect;

            int count = posPortsInfo.Length;
            for (int i = 0; i < count; ++i)
            {
                portInfo = posPortsInfo[i];

                // 位置输入信号文字绘制
                textRect = portInfo.ChkBoxRect;
                textRect.Offset(10, 1);
                g.DrawString(posPortsInfo[i].ChkBoxText, this.Font, brush, textRect, format);
            }
        }

        /// <summary>
        /// Draws the name cell, lit when any mode of the port is selected, and an empty framed cell
        /// under the checkbox. The checkboxes have a transparent background, so this frame shows
        /// through them. Disabled ports get the grey colour, and the shared brush is reset to the
        /// normal colour at the end for the next call.
        /// </summary>
        private void DrawDeviceIPort(Graphics g, SolidBrush brush, Pen pen, StringFormat format, PortInfo portInfo)
        {
            Color textColor = brush.Color;
            if (!portInfo.Enabled) brush.Color = this.disabledTextColor;
            if (portInfo != null)
            {
                bool hilight = portInfo.PSelected || portInfo.SSelected || portInfo.TSelected;
                g.DrawImage(hilight ? portFocusImage : portImage, portInfo.NameRect);
                g.DrawRectangle(pen, portInfo.NameRect);

                Rectangle rect = portInfo.NameRect;
                rect.Offset(5, 1);
                g.DrawString(portInfo.Name, this.Font, brush, rect, format);

                // 端口信号使能文字绘制
                g.DrawImage(portImage, portInfo.ChkBoxRect);
                g.DrawRectangle(pen, portInfo.ChkBoxRect);
            }
            brush.Color = this.textColor;
        }

        /// <summary>
        /// Output version of DrawDeviceIPort; the name text is indented 20 pixels instead of 5.
        /// </summary>
        private void DrawDeviceOPort(Graphics g, SolidBrush brush, Pen pen, StringFormat format, PortInfo portInfo)
        {
            Color textColor = brush.Color;
            if (!portInfo.Enabled) brush.Color = this.disabledTextColor;
            if (portInfo != null)
            {
                bool hilight = portInfo.PSelected || portInfo.SSelected || portInfo.TSelected;
                g.DrawImage(hilight ? portFocusImage : portImage, portInfo.NameRect);
                g.DrawRectangle(pen, portInfo.NameRect);

                Rectangle rect = portInfo.NameRect;
                rect.Offset(20, 1);
                g.DrawString(portInfo.Name, this.Font, brush, rect, format);

                // 端口信号使能文字绘制
                g.DrawImage(portImage, portInfo.ChkBoxRect);
                g.DrawRectangle(pen, portInfo.ChkBoxRect);
            }
            brush.Color = this.textColor;
        }

        /// <summary>
        /// Draws the input block: background, caption, the three mode headers and each port's
        /// function cells. A header is lit when the selected port is an input or analog port with
        /// that mode selected.
        /// </summary>
        private void DrawIPorts(Graphics g)
        {
            Pen penBorder = Pens.SteelBlue;

            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;

            SolidBrush textBr = new SolidBrush(textColor);

            g.DrawImage(deviceImage, iPortsRect);
            g.DrawRectangle(penBorder, iPortsRect);

            g.DrawImage(portImage, iPortsNameRect);
            g.DrawRectangle(penBorder, iPortsNameRect);
            Rectangle rect = iPortsNameRect;
            rect.Offset(0, 1);
            g.DrawString(textInput, this.Font, textBr, rect, format);


            Image image = portImage;
            if (selectedPortInfo != null)
            {
                if (selectedPortInfo.PSelected
                    && (selectedPortInfo.Type == PortInfo.IPort || selectedPortInfo.Type == PortInfo.AinPort))
                {
                    image = portFocusImage;
                }
            }
            g.DrawImage(image, iPortsPModeRect);
            g.DrawRectangle(penBorder, iPortsPModeRect);
            rect = iPortsPModeRect;
            rect.Offset(0, 1);
            g.DrawString(textPositionMode, this.Font, textBr, rect, format);


            image = portImage;
            if (selectedPortInfo != null)
            {
                if (selectedPortInfo.SSelected
                    && (selectedPortInfo.Type == PortInfo.IPort || selectedPortInfo.Type == PortInfo.AinPort))
                {
                    image = portFocusImage;
                }
            }
            g.DrawImage(image, iPortsSModeRect);
            g.DrawRectangle(penBorder, iPortsSModeRect);
            rect = iPortsSModeRect;
            rect.Offset(0, 1);
            g.DrawString(textSpeedMode, this.Font, textBr, rect, format);

            image = portImage;
            if (selectedPortInfo != null)
            {
                if (selectedPortInfo.TSelected
                    && (selectedPortInfo.Type == PortInfo.IPort || selectedPortInfo.Type == PortInfo.AinPort))
                {
                    image = portFocusImage;
                }
            }
            g.DrawImage(image, iPortsTModeRect);
            g.DrawRectangle(penBorder, iPortsTModeRect);
            rect = iPortsTModeRect;
            rect.Offset(0, 1);
            g.DrawString(textTorqueMode, this.Font, textBr, rect, format);


            // DI, EDI and analog ports get function cells; position ports are not drawn here.
            foreach (PortInfo port in diPortsInfo)
            {
                DrawPortFunc(g, textBr, penBorder, format, port);
            }

            foreach (PortInfo port in ediPortsInfo)
            {
                DrawPortFunc(g, textBr, penBorder, format, port);
            }

            foreach (PortInfo port in ainPortsInfo)
            {
                DrawPortFunc(g, textBr, penBorder, format, port);
            }

            format.Dispose();
            textBr.Dispose();
        }

        /// <summary>
        /// Output block counterpart; a header lights only when the selected port's Type is OPort.
        /// </summary>
        private void DrawOPorts(Graphics g)
        {
            Pen penBorder = Pens.SteelBlue;

            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;


            SolidBrush textBr = new SolidBrush(textColor);

            g.DrawImage(deviceImage, oPortsRect);
            g.DrawRectangle(penBorder, oPortsRect);

            g.DrawImage(portImage, oPortsNameRect);
            g.DrawRectangle(penBorder, oPortsNameRect);
            Rectangle rect = oPortsNameRect;
            rect.Offset(0, 1);
            g.DrawString(textOutput, this.Font, textBr, rect, format);


            Image image = portImage;
            if (selectedPortInfo != null)
            {
                if (selectedPortInfo.PSelected && selectedPortInfo.Type == PortInfo.OPort)
                {
                    image = portFocusImage;
                }
            }
            g.DrawImage(image, oPortsPModeRect);
            g.DrawRectangle(penBorder, oPortsPModeRect);
            rect = oPortsPModeRect;
            rect.Offset(0, 1);
            g.DrawString(textPositionMode, this.Font, textBr, rect, format);


            image = portImage;
            if (selectedPortInfo != null)
            {
                if (selectedPortInfo.SSelected && selectedPortInfo.Type == PortInfo.OPort)
                {
                    image = portFocusImage;
                }
            }
            g.DrawImage(image, oPortsSModeRect);
            g.DrawRectangle(penBorder, oPortsSModeRect);
            rect = oPortsSModeRect;
            rect.Offset(0, 1);
            g.DrawString(textSpeedMode, this.Font, textBr, rect, format);

            image = portImage;
            if (selectedPortInfo != null)
            {
                if (selectedPortInfo.TSelected && selectedPortInfo.Type == PortInfo.OPort)
                {
                    image = portFocusImage;
                }
            }
            g.DrawImage(image, oPortsTModeRect);
            g.DrawRectangle(penBorder, oPortsTModeRect);
            rect = oPortsTModeRect;
            rect.Offset(0, 1);
            g.DrawString(textTorqueMode, this.Font, textBr, rect, format);



            foreach (PortInfo port in doPortsInfo)
            {
                DrawPortFunc(g, textBr, penBorder, format, port);
            }

            foreach (PortInfo port in edoPortsInfo)
            {
                DrawPortFunc(g, textBr, penBorder, format, port);
            }

            format.Dispose();
            textBr.Dispose();
        }

        /// <summary>
        /// Draws the three function cells of one port. Each cell's image is lit when that mode is
        /// selected or hovered, an error flag adds a red frame one pixel inside, and the text is
        /// grey when the port is disabled or PLC-owned. The caller's brush colour is saved and
        /// restored.
        /// </summary>
        private void DrawPortFunc(Graphics g, SolidBrush brush, Pen pen, StringFormat format, PortInfo portInfo)
        {
            Pen penError = Pens.Red;
            Color textColor = brush.Color;
            Rectangle rect;

            if (!portInfo.Enabled || portInfo.PlcEnabled)
            {
                brush.Color = disabledTextColor;
            }

            bool hilight = portInfo.PSelected || portInfo.PFocused;
            g.DrawImage(hilight ? portFocusImage : portImage, portInfo.PFuncRect);
            g.DrawRectangle(pen, portInfo.PFuncRect);

            if (portInfo.PHasError)
            {
                rect = portInfo.PFuncRect;
                // Inflate(-1, -1) shrinks the cell by one pixel on every side, so a 65x19 cell at
                // (100, 57) gets its red frame at (101, 58) sized 63x17, inside the normal border.
                rect.Inflate(-1, -1);
                g.DrawRectangle(penError, rect);
            }

            rect = portInfo.PFuncRect;
            rect.Offset(0, 1);
            g.DrawString(portInfo.PFunc, this.Font, brush, rect, format);

            hilight = portInfo.SSelected || portInfo.SFocused;
            g.DrawImage(hilight ? portFocusImage : portImage, portInfo.SFuncRect);
            g.DrawRectangle(pen, portInfo.SFuncRect);
            if (portInfo.SHasError)
            {
                rect = portInfo.SFuncRect;
                rect.Inflate(-1, -1);
                g.DrawRectangle(penError, rect);
            }
            rect = portInfo.SFuncRect;
            rect.Offset(0, 1);
            g.DrawString(portInfo.SFunc, this.Font, brush, rect, format);

            hilight = portInfo.TSelected || portInfo.TFocused;
            g.DrawImage(hilight ? portFocusImage : portImage, portInfo.TFuncRect);
            g.DrawRectangle(pen, portInfo.TFuncRect);
            if (portInfo.THasError)
            {
                rect = portInfo.TFuncRect;
                rect.Inflate(-1, -1);
                g.DrawRectangle(penError, rect);
            }
            rect = portInfo.TFuncRect;
            rect.Offset(0, 1);
            g.DrawString(portInfo.TFunc, this.Font, brush, rect, format);

            brush.Color = textColor;
        }
        #endregion Function
    }
}
