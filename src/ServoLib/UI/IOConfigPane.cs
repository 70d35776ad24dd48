/*
 * Lets the user assign and check the functions of a drive's DI, AI and DO terminals on a panel it
 * draws itself. Attach supplies the project, its drive description and an IOConfigData store.
 * ShowIOConfig then loads that store into an IOConfigView, which does the layout, hit testing and
 * drawing. Mouse moves and presses track the hovered and selected port, and a left-button release
 * dispatches on the port's type to a handler that toggles a PLC enable value, opens a
 * function-code popup menu, or opens an analog parameter dialog. Each edit is written back to the
 * store as a two-byte value; P, S and T edits on DI and DO ports are then checked for duplicate
 * codes before the view is reloaded and repainted.
 */
namespace ServoLib.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using IXRANEX.ProductInfo.Drive;

    using ServoLib.Project;

    using System.Drawing.Drawing2D;

    /// <summary>
    /// A UserControl with no child controls. Everything visible is painted by theCfgView in the
    /// Paint handler, and mouse positions are turned into ports by asking that same view for hit
    /// tests. Layout, drawing and hit testing therefore depend on one shared state, which
    /// DrawParameters_Update refreshes whenever the data or the size changes.
    /// </summary>
    public class IOConfigPane : UserControl
    {
        #region 建构、初始化、属性

        /// <summary>
        /// Project handed to the analog-input parameter dialog. AIPort_ShowSetupForm returns
        /// without opening anything while this is null.
        /// </summary>
        private DriveProject theDrvPrj = null;

        /// <summary>
        /// Drive description taken from the project in Attach. It supplies the per-group address
        /// lists used by the duplicate checks, and the drive-type tests that decide which menu
        /// groups appear. The menu builders dereference it without a null check, so it must be set
        /// before their menus are built.
        /// </summary>
        private DriveInfo theDrvInfo = null;

        /// <summary>
        /// Store of port function codes and parameters, keyed by parameter address. Writes go
        /// through Data_SetPortFuncCode and the duplicate checks read the values back. While it is
        /// null, writes are dropped and the checks report no clash.
        /// </summary>
        private IOConfigData theIOCfgData = null;

        /// <summary>
        /// Port under the mouse pointer. It is kept so that a repaint is requested only when the
        /// hovered port changes or reports that its own focus changed, not on every mouse move.
        /// </summary>
        private IOConfigViewPort theCurrentFocusedPort = null;

        /// <summary>
        /// Port chosen by the last mouse press. The release handler, every menu-item handler and
        /// the AI dialog read this field at the moment they run and keep no copy of it; each
        /// handler first checks that it holds the port type it expects.
        /// </summary>
        private IOConfigViewPort theCurrentSelectedPort = null;

        /// <summary>
        /// One popup shared by every port type and signal. Each Show method clears its items before
        /// adding new ones, so entries from an earlier port or signal do not remain and their
        /// handlers cannot fire for the wrong address.
        /// </summary>
        private ContextMenu theContextMenu_SelectPortFunction = null;

        /// <summary>
        /// View of the whole pane: it is loaded from the store, laid out for the client rectangle,
        /// asked for hit tests, told which ports clash, and drawn. It is created with the pane and
        /// is not replaced anywhere in this class.
        /// </summary>
        private IOConfigView theCfgView = new IOConfigView();

        private IContainer components = null;

        public void Attach(DriveProject drvPrj, IOConfigData data)
        {
            // The fields are set before ShowIOConfig runs, because ShowIOConfig reads
            // theIOCfgData. drvPrj must not be null, since its DrvInfo is read right away; data
            // may be null, in which case nothing is loaded or drawn from it.
            this.theDrvPrj = drvPrj;
            this.theDrvInfo = drvPrj.DrvInfo;
            this.theIOCfgData = data;
            if (theCfgView != null)
            {
                // The view is attached to the new drive description before ShowIOConfig loads data
                // into it, so the load and the layout that follows run against this drive rather
                // than one from an earlier Attach.
                theCfgView.Attach(drvPrj.DrvInfo);
                ShowIOConfig();
            }
        }

        /// <summary>
        /// 检查IO配置
        /// </summary>
        /// <returns>成功 true,失败 false</returns>
        public bool CheckIOConfig()
        {
            // Runs the six duplicate checks in a fixed order: DI P, S and T, then DO P, S and T.
            // It returns false at the first check that reports a clash. Because of that early
            // return, groups after the failing one keep whatever error flags they had from their
            // last check; for example, a clash in DI S leaves the DI T and all DO flags as they
            // were. Each check updates its group's flags in the view, but this method does not
            // repaint, so the caller must trigger a redraw for new flags to appear.
            if (DI_P_CheckSetup_Update())
            {
                return false;
            }

            if (DI_S_CheckSetup_Update())
            {
                return false;
            }
            if (DI_T_CheckSetup_Update())
            {
                return false;
            }
            if (DO_P_CheckSetup_Update())
            {
                return false;
            }
            if (DO_S_CheckSetup_Update())
            {
                return false;
            }
            if (DO_T_CheckSetup_Update())
            {
                return false;
            }

            // Reached only when all six checks returned false. That includes the case where no
            // store or drive description is attached, because each check reports no clash then.
            return true;
        }

        public void ShowIOConfig()
        {
            // Before Attach the store is null, so nothing is loaded and no repaint is requested.
            if (theIOCfgData != null)
            {
                ShowIOConfig(theIOCfgData);
            }
        }


        public IOConfigPane()
        {
            // InitializeComponent wires the size, paint and mouse handlers. Initialize then sets
            // the painting styles and creates the popup, so the popup exists before any mouse
            // event can reach a handler that fills it.
            InitializeComponent();

            Initialize();
        }

        private void Initialize()
        {
            // UserPaint together with AllPaintingInWmPaint sends all drawing through the Paint
            // handler and skips the separate background erase. OptimizedDoubleBuffer composes each
            // frame off screen first. Together these keep the frequent Invalidate calls from hover
            // tracking from flickering. ResizeRedraw makes a resize repaint the whole control; the
            // SizeChanged handler only recomputes layout and relies on this style for the repaint.
            this.SetStyle(
                      ControlStyles.UserPaint
                    | ControlStyles.ResizeRedraw
                    | ControlStyles.SupportsTransparentBackColor
                    | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.OptimizedDoubleBuffer,
                      true);

            InitializeContextMenu_SelectPortFunction();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Font-based autoscaling scales the 598×426 default size with the system font. The six
        /// event subscriptions below are the pane's only input and painting hooks; a handler that
        /// is not subscribed here never runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "IOConfigPane";
            this.Size = new Size(598, 426);
            this.SizeChanged += new EventHandler(this.DIOConfigPane_SizeChanged);
            this.Paint += new PaintEventHandler(this.DIOConfigPane_Paint);
            this.MouseDown += new MouseEventHandler(this.DIOConfigPane_MouseDown);
            this.MouseLeave += new EventHandler(this.DIOConfigPane_MouseLeave);
            this.MouseMove += new MouseEventHandler(this.DIOConfigPane_MouseMove);
            this.MouseUp += new MouseEventHandler(this.DIOConfigPane_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion

        #region 事件处理函数

        private void DIOConfigPane_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover tracking has four outcomes. If the pointer is over the same port as before,
            // the pane repaints only when that port reports a focus change, then resets the flag.
            // If it is over a different port, the old port's focus is cleared and the pane
            // repaints. If it is over a port after none, the pane repaints. If it is over no port,
            // the old port is cleared and the pane repaints. Moving across empty background with
            // nothing hovered requests no repaint, so such moves cost only the hit test.
            IOConfigViewPort focusedPort = theCfgView.SearchFocusedPort(e.Location);
            if (focusedPort != null)
            {
                if (theCurrentFocusedPort != null)
                {
                    if (theCurrentFocusedPort.Equals(focusedPort))
                    {
                        // The port's own FocusChanged flag catches a change that SearchFocusedPort
                        // recorded on the same port object. Comparing the old and new ports alone
                        // would miss such a change.
                        if (theCurrentFocusedPort.FocusChanged)
                        {
                            this.Invalidate();
                            // The flag is reset after Invalidate, so further moves over the same
                            // unchanged spot do not keep requesting repaints.
                            theCurrentFocusedPort.FocusChanged = false;
                        }
                    }
                    else
                    {
                        // The old port's focus is cleared before the field is replaced; otherwise
                        // that port would still be drawn as hovered.
                        theCurrentFocusedPort.ClearFocus();
                        theCurrentFocusedPort = focusedPort;
                        this.Invalidate();
                    }
                }
                else
                {
                    theCurrentFocusedPort = focusedPort;
                    this.Invalidate();
                }
            }
            else
            {
                if (theCurrentFocusedPort != null)
                {
                    theCurrentFocusedPort.ClearFocus();
                    theCurrentFocusedPort = null;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Without this handler the last hovered port would stay highlighted after the pointer
        /// leaves the control, because no further MouseMove would arrive to clear it.
        /// </summary>
        private void DIOConfigPane_MouseLeave(object sender, EventArgs e)
        {
            if (theCurrentFocusedPort != null)
            {
                theCurrentFocusedPort.ClearFocus();
                theCurrentFocusedPort = null;
                this.Invalidate();
            }
        }

        private void DIOConfigPane_MouseDown(object sender, MouseEventArgs e)
        {
            // Selection follows the same four-way logic as hover, but on press and for any mouse
            // button. A right click therefore changes the selection too, even though only a left
            // release acts on it. A press on empty space clears the selection, after which MouseUp
            // returns at once.
            IOConfigViewPort selectedPort = theCfgView.SearchSelectedPort(e.Location);
            if (selectedPort != null)
            {
                if (theCurrentSelectedPort != null)
                {
                    if (theCurrentSelectedPort.Equals(selectedPort))
                    {
                        // A second press on the already selected port repaints only when the port
                        // reports that its selection changed. The flag is then reset, so each
                        // change triggers a single repaint.
                        if (theCurrentSelectedPort.SelectionChanged)
                        {
                            this.Invalidate();
                            theCurrentSelectedPort.SelectionChanged = false;
                        }
                    }
                    else
                    {
                        theCurrentSelectedPort.ClearSelection();
                        theCurrentSelectedPort = selectedPort;
                        this.Invalidate();
                    }
                }
                else
                {
                    theCurrentSelectedPort = selectedPort;
                    this.Invalidate();
                }
            }
            else
            {
                if (theCurrentSelectedPort != null)
                {
                    theCurrentSelectedPort.ClearSelection();
                    theCurrentSelectedPort = null;
                    this.Invalidate();
                }
            }
        }

        private void DIOConfigPane_MouseUp(object sender, MouseEventArgs e)
        {
            // Acts on release, not press, and only for the left button. The port is not hit-tested
            // again here: pressing on a port, dragging off it and releasing still acts on the port
            // that was pressed. The release point is passed on, so a popup opens where the button
            // came up.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                // Dispatch is by the selected port's runtime type. A port of any type other than
                // these three is ignored.
                if (theCurrentSelectedPort is IOConfigViewDIPort)
                {
                    DIPort_HandleMouseLeftClickEvent(theCurrentSelectedPort as IOConfigViewDIPort, e.Location);
                }
                else if (theCurrentSelectedPort is IOConfigViewAIPort)
                {
                    AIPort_HandleMouseLeftClickEvent(theCurrentSelectedPort as IOConfigViewAIPort, e.Location);
                }
                else if (theCurrentSelectedPort is IOConfigViewDOPort)
                {
                    DOPort_HandleMouseLeftClickEvent(theCurrentSelectedPort as IOConfigViewDOPort, e.Location);
                }
            }
        }

        #endregion

        #region 功能函数

        private void InitializeContextMenu_SelectPortFunction()
        {
            // The popup starts empty; each Show method fills it at the moment it is opened.
            this.theContextMenu_SelectPortFunction = new ContextMenu();
        }

        #endregion

        #region 端子配置处理函数

        #region DI 端子处理函数

        private void DIPort_HandleMouseLeftClickEvent(IOConfigViewDIPort diPort, Point mouseLocation)
        {
            // The PLC_X area takes priority. A click there only flips the enable value and never
            // opens a signal menu.
            if (diPort.PlcXSelected)
            {
                DIPort_PlcX_ToggleState(diPort);
                return;
            }

            // A port that has the PLC_X feature and a non-zero enable value ignores clicks on its
            // P, S and T areas, so those functions can be changed only after PLC_X is switched
            // off. Ports without the feature, or with the value 0, fall through to the menu for
            // whichever area is selected. If no area is selected, nothing happens.
            if (diPort.PlcXEnabled)
            {
                if (diPort.PlcEnValue != 0)
                {
                    return;
                }
            }

            if (diPort.PSelected)
            {
                DIPort_PFunc_ShowContextMenu(mouseLocation);
            }
            else if (diPort.SSelected)
            {
                DIPort_SFunc_ShowContextMenu(mouseLocation);
            }
            else if (diPort.TSelected)
            {
                DIPort_TFunc_ShowContextMenu(mouseLocation);
            }

        }

        /// <summary>
        /// 【DI端子功能：PLC_X 状态取反】
        /// </summary>
        private void DIPort_PlcX_ToggleState(IOConfigViewDIPort diPort)
        {
            // 0 counts as disabled and is replaced by 1. Any other value, not just 1, counts as
            // enabled and is replaced by 0. ShowIOConfig afterwards reloads the view, so the next
            // click sees the port's new PlcEnValue. No duplicate check runs for this change.
            if (diPort.PlcEnValue == 0)
            {
                // 当前 PLC_X 为禁用状态，我们需要将它设置为 "使能状态"
                Data_SetPortFuncCode((uint)diPort.PlcEnAddress, (short)1);
            }
            else
            {
                // 当前 PLC_X 为使能状态，我们需要将它设置为 "禁用状态"
                Data_SetPortFuncCode((uint)diPort.PlcEnAddress, (short)0);
            }

            ShowIOConfig();
        }

        #region P 信号功能

        /// <summary>
        /// 【DI端子：P信号功能代码选择菜单】
        /// </summary>
        private void DIPort_PFunc_ShowContextMenu(Point mouseLocation)
        {
            // Builds up to three submenus in a fixed order: servo-related, PLC-related and
            // motion-control-related. Each holds one entry per code, labelled with the code's name
            // and note separated by a tab; Windows menus right-align the text after a tab into its
            // own column. A group whose code list is empty gets no submenu at all.
            this.theContextMenu_SelectPortFunction.MenuItems.Clear();

            ushort[] pFuncCodeItems = IOConfigHelper.Get_Drive_DI_PFuncCodeItems();
            if (pFuncCodeItems.Length > 0)
            {
                MenuItem parentMenuItem_Drive = new MenuItem();
                parentMenuItem_Drive.Text = "伺服相关...";
                this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_Drive);

                ushort funcCode = 0;
                MenuItem menuItem;
                for (int i = 0; i < pFuncCodeItems.Length; ++i)
                {
                    funcCode = pFuncCodeItems[i];

                    menuItem = new MenuItem();
                    // The code is stored boxed as a ushort. The click handler unboxes it with a
                    // ushort cast, which throws InvalidCastException if anything other than a
                    // boxed ushort is stored here.
                    menuItem.Tag = funcCode;
                    menuItem.Text = IOConfigHelper.DI_PFuncName(funcCode) + "\t" + IOConfigHelper.DI_PFuncNote(funcCode);
                    // Every entry in every group shares this one handler. The code in Tag is the
                    // only thing that tells the entries apart.
                    menuItem.Click += new EventHandler(menuItem_DIPort_PFunc_Click);
                    parentMenuItem_Drive.MenuItems.Add(menuItem);
                }
            }

            // For the three drive types tested here, only the servo group is offered, and the last
            // entry is a bus-input item instead of the delete item. That item is wired to the same
            // delete handler, so choosing it writes 0 to the P address, just as delete does. For
            // every other drive type the PLC and motion-control groups follow the servo group, and
            // the delete item comes last.
            if (!theDrvInfo.IsGSD700() && !theDrvInfo.IsGSD700_ECT() && !theDrvInfo.IsGSD600_ECT())
            {
                pFuncCodeItems = IOConfigHelper.Get_PLC_DI_PFuncCodeItems();
                if (pFuncCodeItems.Length > 0)
                {
                    MenuItem parentMenuItem_PLC = new MenuItem();
                    parentMenuItem_PLC.Text = "PLC相关...";
                    this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_PLC);

                    ushort funcCode = 0;
                    MenuItem menuItem;
                    for (int i = 0; i < pFuncCodeItems.Length; ++i)
                    {
                        funcCode = pFuncCodeItems[i];

                        menuItem = new MenuItem();
                        menuItem.Tag = funcCode;
                        menuItem.Text = IOConfigHelper.DI_PFuncName(funcCode) + "\t" + IOConfigHelper.DI_PFuncNote(funcCode);
                        menuItem.Click += new EventHandler(menuItem_DIPort_PFunc_Click);
                        parentMenuItem_PLC.MenuItems.Add(menuItem);
                    }
                }

                pFuncCodeItems = IOConfigHelper.Get_MC_DI_PFuncCodeItems();
                if (pFuncCodeItems.Length > 0)
                {
                    MenuItem parentMenuItem_MC = new MenuItem();
                    parentMenuItem_MC.Text = "运动控制相关...";
                    this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_MC);

                    ushort funcCode = 0;
                    MenuItem menuItem;
                    for (int i = 0; i < pFuncCodeItems.Length; ++i)
                    {
                        funcCode = pFuncCodeItems[i];

                        menuItem = new MenuItem();
                        menuItem.Tag = funcCode;
                        menuItem.Text = IOConfigHelper.DI_PFuncName(funcCode) + "\t" + IOConfigHelper.DI_PFuncNote(funcCode);
                        menuItem.Click += new EventHandler(menuItem_DIPort_PFunc_Click);
                        parentMenuItem_MC.MenuItems.Add(menuItem);
                    }
                }

                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "删除端子功能";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteDIPortPFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);
            }
            else
            {
                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "总线输入（BUS_IN）";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteDIPortPFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);
            }

            // The popup opens at the release point in pane coordinates. The chosen entry's Click
            // handler does the actual work.
            this.theContextMenu_SelectPortFunction.Show(this, mouseLocation);
        }

        /// <summary>
        /// 【DI端子：P信号功能代码选择菜单的 Menu 项点击】
        /// </summary>
        private void menuItem_DIPort_PFunc_Click(object sender, System.EventArgs e)
        {
            // The guards run in order: a port must be selected, it must be a DI port, the sender
            // must be a MenuItem, and the item must carry a Tag. If any guard fails, the click is
            // dropped without a message. The delete and bus items carry no Tag, but they use a
            // separate handler.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewDIPort diPort = theCurrentSelectedPort as IOConfigViewDIPort;
            if (diPort == null)
            {
                return;
            }

            MenuItem menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }

            if (menuItem.Tag == null)
            {
                return;
            }

            ushort funcCode = (ushort)menuItem.Tag;

            // The new code is written to the port's P address even if another DI port already
            // holds it. Duplicates are only marked by the check below, not refused, and the
            // check's return value is ignored here.
            Data_SetPortFuncCode((uint)diPort.PAddress, funcCode);

            // This must run after the write, because it reads the codes back from the store. Run
            // before the write, it would flag the previous assignment instead of the new one.
            DI_P_CheckSetup_Update();

            // Reloading the view makes the new code and any updated error flags visible at the
            // same time.
            ShowIOConfig();
        }

        /// <summary>
        /// 【DI端子：P信号功能代码选择菜单的 删除菜单项 点击】
        /// </summary>
        private void menuItem_DeleteDIPortPFunc_Click(object sender, System.EventArgs e)
        {
            // Writing 0 marks the port's P signal as unassigned. The duplicate check skips 0, so
            // this port drops out of any clash it was part of; other pairs that still share a code
            // stay flagged.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewDIPort diPort = theCurrentSelectedPort as IOConfigViewDIPort;
            if (diPort == null)
            {
                return;
            }

            Data_SetPortFuncCode((uint)diPort.PAddress, (ushort)0);

            DI_P_CheckSetup_Update();

            ShowIOConfig();
        }
        #endregion

        #region S 信号功能

        /// <summary>
        /// 【DI端子：S信号功能代码选择菜单】
        /// </summary>
        private void DIPort_SFunc_ShowContextMenu(Point mouseLocation)
        {
            // Same structure and drive-type rule as the DI P menu, but it uses the S code lists,
            // the S names and notes, and the S handlers, so every entry writes to the port's S
            // address.
            this.theContextMenu_SelectPortFunction.MenuItems.Clear();

            ushort[] sFuncCodeItems = IOConfigHelper.Get_Drive_DI_SFuncCodeItems();
            if (sFuncCodeItems.Length > 0)
            {
                MenuItem parentMenuItem_Drive = new MenuItem();
                parentMenuItem_Drive.Text = "伺服相关...";
                this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_Drive);

                ushort funcCode = 0;
                MenuItem menuItem;
                for (int i = 0; i < sFuncCodeItems.Length; ++i)
                {
                    funcCode = sFuncCodeItems[i];

                    menuItem = new MenuItem();
                    menuItem.Tag = funcCode;
                    menuItem.Text = IOConfigHelper.DI_SFuncName(funcCode) + "\t" + IOConfigHelper.DI_SFuncNote(funcCode);
                    menuItem.Click += new EventHandler(menuItem_DIPort_SFunc_Click);
                    parentMenuItem_Drive.MenuItems.Add(menuItem);
                }
            }

            // For the three drive types tested here, only the servo group and a bus-input item are
            // offered, and that item writes 0 through the S delete handler.
            if (!theDrvInfo.IsGSD700() && !theDrvInfo.IsGSD700_ECT() && !theDrvInfo.IsGSD600_ECT())
            {
                sFuncCodeItems = IOConfigHelper.Get_PLC_DI_SFuncCodeItems();
                if (sFuncCodeItems.Length > 0)
                {
                    MenuItem parentMenuItem_PLC = new MenuItem();
                    parentMenuItem_PLC.Text = "PLC相关...";
                    this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_PLC);

                    ushort funcCode = 0;
                    MenuItem menuItem;
                    for (int i = 0; i < sFuncCodeItems.Length; ++i)
                    {
                        funcCode = sFuncCodeItems[i];

                        menuItem = new MenuItem();
                        menuItem.Tag = funcCode;
                        menuItem.Text = IOConfigHelper.DI_SFuncName(funcCode) + "\t" + IOConfigHelper.DI_SFuncNote(funcCode);
                        menuItem.Click += new EventHandler(menuItem_DIPort_SFunc_Click);
                        parentMenuItem_PLC.MenuItems.Add(menuItem);
                    }
                }

                sFuncCodeItems = IOConfigHelper.Get_MC_DI_SFuncCodeItems();
                if (sFuncCodeItems.Length > 0)
                {
                    MenuItem parentMenuItem_MC = new MenuItem();
                    parentMenuItem_MC.Text = "运动控制相关...";
                    this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_MC);

                    ushort funcCode = 0;
                    MenuItem menuItem;
                    for (int i = 0; i < sFuncCodeItems.Length; ++i)
                    {
                        funcCode = sFuncCodeItems[i];

                        menuItem = new MenuItem();
                        menuItem.Tag = funcCode;
                        menuItem.Text = IOConfigHelper.DI_SFuncName(funcCode) + "\t" + IOConfigHelper.DI_SFuncNote(funcCode);
                        menuItem.Click += new EventHandler(menuItem_DIPort_SFunc_Click);
                        parentMenuItem_MC.MenuItems.Add(menuItem);
                    }
                }

                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "删除端子功能";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteDIPortSFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);
            }
            else
            {
                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "总线输入（BUS_IN）";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteDIPortSFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);
            }

            this.theContextMenu_SelectPortFunction.Show(this, mouseLocation);
        }

        /// <summary>
        ///  【DI端子：S信号功能代码选择菜单的 Menu 项点击】
        /// </summary>
        private void menuItem_DIPort_SFunc_Click(object sender, System.EventArgs e)
        {
            // Mirrors the DI P handler, but writes to the S address and then reruns the DI S
            // duplicate check. A Tag that is not a boxed ushort throws at the cast below.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewDIPort diPort = theCurrentSelectedPort as IOConfigViewDIPort;
            if (diPort == null)
            {
                return;
            }

            MenuItem menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }

            if (menuItem.Tag == null)
            {
                return;
            }

            ushort funcCode = (ushort)menuItem.Tag;

            // The write happens before the check, because the check reads codes back from the
            // store.
            Data_SetPortFuncCode((uint)diPort.SAddress, funcCode);

            DI_S_CheckSetup_Update();

            ShowIOConfig();
        }

        /// <summary>
        /// 【DI端子：S信号功能代码选择菜单的 删除菜单项 点击】
        /// </summary>
        private void menuItem_DeleteDIPortSFunc_Click(object sender, System.EventArgs e)
        {
            // Clears the S assignment by writing 0, reruns the DI S check so this port drops out
            // of any clash, and then reloads the view.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewDIPort diPort = theCurrentSelectedPort as IOConfigViewDIPort;
            if (diPort == null)
            {
                return;
            }

            Data_SetPortFuncCode((uint)diPort.SAddress, (ushort)0);

            DI_S_CheckSetup_Update();

            ShowIOConfig();
        }

        #endregion

        #region T 信号功能


        /// <summary>
        /// 【DI端子：T信号功能代码选择菜单】
        /// </summary>
        private void DIPort_TFunc_ShowContextMenu(Point mouseLocation)
        {
            // Same structure and drive-type rule as the DI P and S menus, built from the T code
            // lists, the T names and notes, and the T handlers, so every entry targets the port's
            // T address.
            this.theContextMenu_SelectPortFunction.MenuItems.Clear();

            ushort[] tFuncCodeItems = IOConfigHelper.Get_Drive_DI_TFuncCodeItems();
            if (tFuncCodeItems.Length > 0)
            {
                MenuItem parentMenuItem_Drive = new MenuItem();
                parentMenuItem_Drive.Text = "伺服相关...";
                this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_Drive);

                ushort funcCode = 0;
                MenuItem menuItem;
                for (int i = 0; i < tFuncCodeItems.Length; ++i)
                {
                    funcCode = tFuncCodeItems[i];

                    menuItem = new MenuItem();
                    menuItem.Tag = funcCode;
                    menuItem.Text = IOConfigHelper.DI_TFuncName(funcCode) + "\t" + IOConfigHelper.DI_TFuncNote(funcCode);
                    menuItem.Click += new EventHandler(menuItem_DIPort_TFunc_Click);
                    parentMenuItem_Drive.MenuItems.Add(menuItem);
                }
            }

            // For the three drive types tested here, only the servo group and a bus-input item
            // appear, and that item writes 0 through the T delete handler.
            if (!theDrvInfo.IsGSD700() && !theDrvInfo.IsGSD700_ECT() && !theDrvInfo.IsGSD600_ECT())
            {
                tFuncCodeItems = IOConfigHelper.Get_PLC_DI_TFuncCodeItems();
                if (tFuncCodeItems.Length > 0)
                {
                    MenuItem parentMenuItem_PLC = new MenuItem();
                    parentMenuItem_PLC.Text = "PLC相关...";
                    this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_PLC);

                    ushort funcCode = 0;
                    MenuItem menuItem;
                    for (int i = 0; i < tFuncCodeItems.Length; ++i)
                    {
                        funcCode = tFuncCodeItems[i];

                        menuItem = new MenuItem();
                        menuItem.Tag = funcCode;
                        menuItem.Text = IOConfigHelper.DI_TFuncName(funcCode) + "\t" + IOConfigHelper.DI_TFuncNote(funcCode);
                        menuItem.Click += new EventHandler(menuItem_DIPort_TFunc_Click);
                        parentMenuItem_PLC.MenuItems.Add(menuItem);
                    }
                }

                tFuncCodeItems = IOConfigHelper.Get_MC_DI_TFuncCodeItems();
                if (tFuncCodeItems.Length > 0)
                {
                    MenuItem parentMenuItem_MC = new MenuItem();
                    parentMenuItem_MC.Text = "运动控制相关...";
                    this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_MC);

                    ushort funcCode = 0;
                    MenuItem menuItem;
                    for (int i = 0; i < tFuncCodeItems.Length; ++i)
                    {
                        funcCode = tFuncCodeItems[i];

                        menuItem = new MenuItem();
                        menuItem.Tag = funcCode;
                        menuItem.Text = IOConfigHelper.DI_TFuncName(funcCode) + "\t" + IOConfigHelper.DI_TFuncNote(funcCode);
                        menuItem.Click += new EventHandler(menuItem_DIPort_TFunc_Click);
                        parentMenuItem_MC.MenuItems.Add(menuItem);
                    }
                }

                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "删除端子功能";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteDIPortTFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);
            }
            else
            {
                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "总线输入（BUS_IN）";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteDIPortTFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);

            }

            this.theContextMenu_SelectPortFunction.Show(this, mouseLocation);
        }

        /// <summary>
        ///  【DI端子：T信号功能代码选择菜单的 Menu 项点击】
        /// </summary>
        private void menuItem_DIPort_TFunc_Click(object sender, System.EventArgs e)
        {
            // Mirrors the DI P handler, but writes to the T address and then rechecks only the DI
            // T group. Clashes in other groups keep their current flags.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewDIPort diPort = theCurrentSelectedPort as IOConfigViewDIPort;
            if (diPort == null)
            {
                return;
            }

            MenuItem menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }

            if (menuItem.Tag == null)
            {
                return;
            }

            ushort funcCode = (ushort)menuItem.Tag;

            Data_SetPortFuncCode((uint)diPort.TAddress, funcCode);

            DI_T_CheckSetup_Update();

            ShowIOConfig();
        }

        /// <summary>
        /// 【DI端子：T信号功能代码选择菜单的 删除菜单项 点击】
        /// </summary>
        private void menuItem_DeleteDIPortTFunc_Click(object sender, System.EventArgs e)
        {
            // Writes 0 to the T address, which the DI T check treats as unassigned, then rechecks
            // that group and reloads the view.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewDIPort diPort = theCurrentSelectedPort as IOConfigViewDIPort;
            if (diPort == null)
            {
                return;
            }

            Data_SetPortFuncCode((uint)diPort.TAddress, (ushort)0);

            DI_T_CheckSetup_Update();

            ShowIOConfig();
        }

        #endregion

        #endregion

        #region AI 端子处理函数

        private void AIPort_HandleMouseLeftClickEvent(IOConfigViewAIPort aiPort, Point mouseLocation)
        {
            // AI ports have no PLC area, so dispatch depends only on the selected area. The
            // filter, bias and dead-zone areas all open the same dialog, which uses these
            // selection flags again to decide which field to select.
            if (aiPort.PSelected)
            {
                AIPort_PFunc_ShowContextMenu(mouseLocation);
            }
            else if (aiPort.SSelected)
            {
                AIPort_SFunc_ShowContextMenu(mouseLocation);
            }
            else if (aiPort.TSelected)
            {
                AIPort_TFunc_ShowContextMenu(mouseLocation);
            }
            else if (aiPort.AiFilterSelected)
            {
                AIPort_ShowSetupForm(mouseLocation);
            }
            else if (aiPort.AiBiasSelected)
            {
                AIPort_ShowSetupForm(mouseLocation);
            }
            else if (aiPort.AiDeadZoneSelected)
            {
                AIPort_ShowSetupForm(mouseLocation);
            }
        }

        #region P 信号功能

        /// <summary>
        /// 【AI端子：P信号功能代码选择菜单】
        /// </summary>
        private void AIPort_PFunc_ShowContextMenu(Point mouseLocation)
        {
            // A flat menu with no submenus, no drive-type test and no notes. Unlike the DI and DO
            // builders, this one shows the menu only when the code list is not empty. With an
            // empty list, a click on the area opens nothing, not even the delete item.
            this.theContextMenu_SelectPortFunction.MenuItems.Clear();

            ushort[] pFuncCodeItems = IOConfigHelper.Get_AI_PFuncCodeItems();
            if (pFuncCodeItems.Length > 0)
            {
                ushort funcCode = 0;
                MenuItem menuItem;
                for (int i = 0; i < pFuncCodeItems.Length; ++i)
                {
                    funcCode = pFuncCodeItems[i];

                    menuItem = new MenuItem();
                    menuItem.Tag = funcCode;
                    menuItem.Text = IOConfigHelper.AI_PFuncName(funcCode);
                    menuItem.Click += new EventHandler(menuItem_AIPort_PFunc_Click);
                    theContextMenu_SelectPortFunction.MenuItems.Add(menuItem);
                }

                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "删除端子功能";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteAIPortPFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);

                this.theContextMenu_SelectPortFunction.Show(this, mouseLocation);
            }
        }

        /// <summary>
        ///  【AI端子：P信号功能代码选择菜单的 Menu 项点击】
        /// </summary>
        private void menuItem_AIPort_PFunc_Click(object sender, System.EventArgs e)
        {
            // Same guards as the DI handlers, but no duplicate check follows. The analog code is
            // written to PFuncPnAddr and the view is reloaded, so two AI ports can hold the same
            // code without being flagged.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewAIPort aiPort = theCurrentSelectedPort as IOConfigViewAIPort;
            if (aiPort == null)
            {
                return;
            }

            MenuItem menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }

            if (menuItem.Tag == null)
            {
                return;
            }

            ushort funcCode = (ushort)menuItem.Tag;

            Data_SetPortFuncCode((uint)aiPort.PFuncPnAddr, funcCode);

            ShowIOConfig();
        }

        /// <summary>
        /// 【AI端子：P信号功能代码选择菜单的 删除菜单项 点击】
        /// </summary>
        private void menuItem_DeleteAIPortPFunc_Click(object sender, System.EventArgs e)
        {
            // Writing 0 clears the AI P function; no duplicate check runs for analog ports.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewAIPort aiPort = theCurrentSelectedPort as IOConfigViewAIPort;
            if (aiPort == null)
            {
                return;
            }

            Data_SetPortFuncCode((uint)aiPort.PFuncPnAddr, (ushort)0);

            ShowIOConfig();
        }
        #endregion

        #region S 信号功能

        /// <summary>
        /// 【AI端子：S信号功能代码选择菜单】
        /// </summary>
        private void AIPort_SFunc_ShowContextMenu(Point mouseLocation)
        {
            // Same flat, non-empty-only menu as the AI P menu, built from the S lists and names.
            // Every entry writes to SFuncPnAddr.
            this.theContextMenu_SelectPortFunction.MenuItems.Clear();

            ushort[] sFuncCodeItems = IOConfigHelper.Get_AI_SFuncCodeItems();
            if (sFuncCodeItems.Length > 0)
            {
                ushort funcCode = 0;
                MenuItem menuItem;
                for (int i = 0; i < sFuncCodeItems.Length; ++i)
                {
                    funcCode = sFuncCodeItems[i];

                    menuItem = new MenuItem();
                    menuItem.Tag = funcCode;
                    menuItem.Text = IOConfigHelper.AI_SFuncName(funcCode);
                    menuItem.Click += new EventHandler(menuItem_AIPort_SFunc_Click);
                    theContextMenu_SelectPortFunction.MenuItems.Add(menuItem);
                }

                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "删除端子功能";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteAIPortSFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);

                this.theContextMenu_SelectPortFunction.Show(this, mouseLocation);
            }
        }

        /// <summary>
        ///  【AI端子：S信号功能代码选择菜单的 Menu 项点击】
        /// </summary>
        private void menuItem_AIPort_SFunc_Click(object sender, System.EventArgs e)
        {
            // Writes the chosen S code to SFuncPnAddr with no duplicate check, then reloads the
            // view.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewAIPort aiPort = theCurrentSelectedPort as IOConfigViewAIPort;
            if (aiPort == null)
            {
                return;
            }

            MenuItem menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }

            if (menuItem.Tag == null)
            {
                return;
            }

            ushort funcCode = (ushort)menuItem.Tag;

            Data_SetPortFuncCode((uint)aiPort.SFuncPnAddr, funcCode);

            ShowIOConfig();
        }

        /// <summary>
        /// 【AI端子：S信号功能代码选择菜单的 删除菜单项 点击】
        /// </summary>
        private void menuItem_DeleteAIPortSFunc_Click(object sender, System.EventArgs e)
        {
            // Clears the AI S function by writing 0, then reloads the view.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewAIPort aiPort = theCurrentSelectedPort as IOConfigViewAIPort;
            if (aiPort == null)
            {
                return;
            }

            Data_SetPortFuncCode((uint)aiPort.SFuncPnAddr, (ushort)0);

            ShowIOConfig();
        }

        #endregion

        #region T 信号功能

        /// <summary>
        /// 【AI端子：T信号功能代码选择菜单】
        /// </summary>
        private void AIPort_TFunc_ShowContextMenu(Point mouseLocation)
        {
            // Same flat, non-empty-only menu as the other AI menus, built from the T lists and
            // names. Every entry writes to TFuncPnAddr.
            this.theContextMenu_SelectPortFunction.MenuItems.Clear();

            ushort[] tFuncCodeItems = IOConfigHelper.Get_AI_TFuncCodeItems();
            if (tFuncCodeItems.Length > 0)
            {
                ushort funcCode = 0;
                MenuItem menuItem;
                for (int i = 0; i < tFuncCodeItems.Length; ++i)
                {
                    funcCode = tFuncCodeItems[i];

                    menuItem = new MenuItem();
                    menuItem.Tag = funcCode;
                    menuItem.Text = IOConfigHelper.AI_TFuncName(funcCode);
                    menuItem.Click += new EventHandler(menuItem_AIPort_TFunc_Click);
                    theContextMenu_SelectPortFunction.MenuItems.Add(menuItem);
                }

                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "删除端子功能";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteAIPortTFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);

                this.theContextMenu_SelectPortFunction.Show(this, mouseLocation);
            }
        }

        /// <summary>
        ///  【AI端子：T信号功能代码选择菜单的 Menu 项点击】
        /// </summary>
        private void menuItem_AIPort_TFunc_Click(object sender, System.EventArgs e)
        {
            // Writes the chosen T code to TFuncPnAddr with no duplicate check, then reloads the
            // view.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewAIPort aiPort = theCurrentSelectedPort as IOConfigViewAIPort;
            if (aiPort == null)
            {
                return;
            }

            MenuItem menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }

            if (menuItem.Tag == null)
            {
                return;
            }

            ushort funcCode = (ushort)menuItem.Tag;

            Data_SetPortFuncCode((uint)aiPort.TFuncPnAddr, funcCode);

            ShowIOConfig();
        }

        /// <summary>
        /// 【AI端子：T信号功能代码选择菜单的 删除菜单项 点击】
        /// </summary>
        private void menuItem_DeleteAIPortTFunc_Click(object sender, System.EventArgs e)
        {
            // Clears the AI T function by writing 0, then reloads the view.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewAIPort aiPort = theCurrentSelectedPort as IOConfigViewAIPort;
            if (aiPort == null)
            {
                return;
            }

            Data_SetPortFuncCode((uint)aiPort.TFuncPnAddr, (ushort)0);

            ShowIOConfig();
        }

        #endregion

        #region 设置表格

        private void AIPort_ShowSetupForm(Point mouseLocation)
        {
            // The dialog needs the project, and the selected AI port supplies both the addresses
            // and the current values. If either is absent, the method ends without opening a
            // dialog.
            if (theDrvPrj == null)
            {
                return;
            }

            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewAIPort aiPort = theCurrentSelectedPort as IOConfigViewAIPort;
            if (aiPort == null)
            {
                return;
            }

            // The dialog receives the three parameter addresses and the values the view currently
            // holds, then selects the field for the clicked area. At most one of the three Select
            // calls below runs; if no area flag is set, none runs.
            AinParamsForm setupForm = new AinParamsForm();
            setupForm.Attach(theDrvPrj);
            setupForm.Text = aiPort.PortText;
            setupForm.SetParamsAddress(aiPort.FilterAddress, aiPort.BiasAddress, aiPort.DeadZoneAddress);
            setupForm.FilterC = aiPort.FilterValue;
            setupForm.BiasV = aiPort.BiasValue;
            setupForm.DeadZ = aiPort.DeadZoneValue;
            if (aiPort.AiFilterSelected)
            {
                setupForm.SelectFilterC();
            }
            else if (aiPort.AiBiasSelected)
            {
                setupForm.SelectBiasV();
            }
            else if (aiPort.AiDeadZoneSelected)
            {
                setupForm.SelectDeadZ();
            }
            setupForm.StartPosition = FormStartPosition.CenterParent;
            // Modal, with the pane as owner; CenterParent places the dialog over that owner.
            DialogResult result = setupForm.ShowDialog(this);
            // Cancelling or closing the dialog leaves the store untouched.
            if (result != DialogResult.OK)
            {
                return;
            }

            // After OK, all three values are written back, including any the user left alone; an
            // unchanged field simply rewrites its old value. Whichever Data_SetPortFuncCode
            // overload the value's type selects, it is stored as the same two-byte form used for
            // function codes.
            Data_SetPortFuncCode((uint)aiPort.FilterAddress, setupForm.FilterC);
            Data_SetPortFuncCode((uint)aiPort.BiasAddress, setupForm.BiasV);
            Data_SetPortFuncCode((uint)aiPort.DeadZoneAddress, setupForm.DeadZ);

            ShowIOConfig();
        }

        #endregion

        #endregion

        #region DO 端子处理函数

        private void DOPort_HandleMouseLeftClickEvent(IOConfigViewDOPort doPort, Point mouseLocation)
        {
            // Same rules as a DI click, with PLC_Y in place of PLC_X. The PLC_Y area toggles its
            // value and returns. A port with PLC_Y enabled at a non-zero value ignores clicks on
            // its P, S and T areas.
            if (doPort.PlcYSelected)
            {
                DOPort_PlcY_ToggleState(doPort);
                return;
            }

            if (doPort.PlcYEnabled)
            {
                if (doPort.PlcEnValue != 0)
                {
                    return;
                }
            }

            if (doPort.PSelected)
            {
                DOPort_PFunc_ShowContextMenu(mouseLocation);
            }
            else if (doPort.SSelected)
            {
                DOPort_SFunc_ShowContextMenu(mouseLocation);
            }
            else if (doPort.TSelected)
            {
                DOPort_TFunc_ShowContextMenu(mouseLocation);
            }

        }

        /// <summary>
        /// 【DO端子功能：PLC_Y 状态取反】
        /// </summary>
        private void DOPort_PlcY_ToggleState(IOConfigViewDOPort doPort)
        {
            // 0 becomes 1, and any non-zero value becomes 0. The reload afterwards makes the new
            // PlcEnValue the one the next click sees.
            if (doPort.PlcEnValue == 0)
            {
                // 当前 PLC_Y 为禁用状态，我们需要将它设置为 "使能状态"
                Data_SetPortFuncCode((uint)doPort.PlcEnAddress, (short)1);
            }
            else
            {
                // 当前 PLC_Y 为使能状态，我们需要将它设置为 "禁用状态"
                Data_SetPortFuncCode((uint)doPort.PlcEnAddress, (short)0);
            }

            ShowIOConfig();
        }

        #region P信号功能

        /// <summary>
        /// 【DO端子：P信号功能代码选择菜单】
        /// </summary>
        private void DOPort_PFunc_ShowContextMenu(Point mouseLocation)
        {
            // Same structure as the DI menus, built from the DO code lists, names and notes. For
            // the three drive types tested below, the last item is a bus-output entry that, like
            // delete, writes 0 to the P address.
            this.theContextMenu_SelectPortFunction.MenuItems.Clear();

            ushort[] pFuncCodeItems = IOConfigHelper.Get_Drive_DO_PFuncCodeItems();
            if (pFuncCodeItems.Length > 0)
            {
                MenuItem parentMenuItem_Drive = new MenuItem();
                parentMenuItem_Drive.Text = "伺服相关...";
                this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_Drive);

                ushort funcCode = 0;
                MenuItem menuItem;
                for (int i = 0; i < pFuncCodeItems.Length; ++i)
                {
                    funcCode = pFuncCodeItems[i];

                    menuItem = new MenuItem();
                    menuItem.Tag = funcCode;
                    menuItem.Text = IOConfigHelper.DO_PFuncName(funcCode) + "\t" + IOConfigHelper.DO_PFuncNote(funcCode);
                    menuItem.Click += new EventHandler(menuItem_DOPort_PFunc_Click);
                    parentMenuItem_Drive.MenuItems.Add(menuItem);
                }
            }

            if (!theDrvInfo.IsGSD700() && !theDrvInfo.IsGSD700_ECT() && !theDrvInfo.IsGSD600_ECT())
            {
                pFuncCodeItems = IOConfigHelper.Get_PLC_DO_PFuncCodeItems();
                if (pFuncCodeItems.Length > 0)
                {
                    MenuItem parentMenuItem_PLC = new MenuItem();
                    parentMenuItem_PLC.Text = "PLC相关...";
                    this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_PLC);

                    ushort funcCode = 0;
                    MenuItem menuItem;
                    for (int i = 0; i < pFuncCodeItems.Length; ++i)
                    {
                        funcCode = pFuncCodeItems[i];

                        menuItem = new MenuItem();
                        menuItem.Tag = funcCode;
                        menuItem.Text = IOConfigHelper.DO_PFuncName(funcCode) + "\t" + IOConfigHelper.DO_PFuncNote(funcCode);
                        menuItem.Click += new EventHandler(menuItem_DOPort_PFunc_Click);
                        parentMenuItem_PLC.MenuItems.Add(menuItem);
                    }
                }

                pFuncCodeItems = IOConfigHelper.Get_MC_DO_PFuncCodeItems();
                if (pFuncCodeItems.Length > 0)
                {
                    MenuItem parentMenuItem_MC = new MenuItem();
                    parentMenuItem_MC.Text = "运动控制相关...";
                    this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_MC);

                    ushort funcCode = 0;
                    MenuItem menuItem;
                    for (int i = 0; i < pFuncCodeItems.Length; ++i)
                    {
                        funcCode = pFuncCodeItems[i];

                        menuItem = new MenuItem();
                        menuItem.Tag = funcCode;
                        menuItem.Text = IOConfigHelper.DO_PFuncName(funcCode) + "\t" + IOConfigHelper.DO_PFuncNote(funcCode);
                        menuItem.Click += new EventHandler(menuItem_DOPort_PFunc_Click);
                        parentMenuItem_MC.MenuItems.Add(menuItem);
                    }
                }

                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "删除端子功能";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteDOPortPFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);
            }
            else
            {
                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "总线输出（BUS_OUT）";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteDOPortPFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);
            }

            this.theContextMenu_SelectPortFunction.Show(this, mouseLocation);
        }

        /// <summary>
        ///  【DO端子：P信号功能代码选择菜单的 Menu 项点击】
        /// </summary>
        private void menuItem_DOPort_PFunc_Click(object sender, System.EventArgs e)
        {
            // Mirrors the DI P handler, but for a DO port: it writes to the P address, reruns the
            // DO P duplicate check and reloads the view. The check's result is not used to reject
            // the edit.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewDOPort doPort = theCurrentSelectedPort as IOConfigViewDOPort;
            if (doPort == null)
            {
                return;
            }

            MenuItem menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }

            if (menuItem.Tag == null)
            {
                return;
            }

            ushort funcCode = (ushort)menuItem.Tag;

            Data_SetPortFuncCode((uint)doPort.PAddress, funcCode);

            // The check must follow the write, because it reads the stored codes back to find
            // pairs.
            DO_P_CheckSetup_Update();

            ShowIOConfig();
        }

        /// <summary>
        /// 【DO端子：P信号功能代码选择菜单的 删除菜单项 点击】
        /// </summary>
        private void menuItem_DeleteDOPortPFunc_Click(object sender, System.EventArgs e)
        {
            // Clears the DO P assignment by writing 0. The DO P check then treats the port as
            // unassigned and no longer flags it.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewDOPort doPort = theCurrentSelectedPort as IOConfigViewDOPort;
            if (doPort == null)
            {
                return;
            }

            Data_SetPortFuncCode((uint)doPort.PAddress, (ushort)0);

            DO_P_CheckSetup_Update();

            ShowIOConfig();
        }

        #endregion

        #region S信号功能

        /// <summary>
        /// 【DO端子：S信号功能代码选择菜单】
        /// </summary>
        private void DOPort_SFunc_ShowContextMenu(Point mouseLocation)
        {
            // Same structure and drive-type rule as the DO P menu, built from the S lists, names,
            // notes and handlers; every entry writes to the S address.
            this.theContextMenu_SelectPortFunction.MenuItems.Clear();

            ushort[] sFuncCodeItems = IOConfigHelper.Get_Drive_DO_SFuncCodeItems();
            if (sFuncCodeItems.Length > 0)
            {
                MenuItem parentMenuItem_Drive = new MenuItem();
                parentMenuItem_Drive.Text = "伺服相关...";
                this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_Drive);

                ushort funcCode = 0;
                MenuItem menuItem;
                for (int i = 0; i < sFuncCodeItems.Length; ++i)
                {
                    funcCode = sFuncCodeItems[i];

                    menuItem = new MenuItem();
                    menuItem.Tag = funcCode;
                    menuItem.Text = IOConfigHelper.DO_SFuncName(funcCode) + "\t" + IOConfigHelper.DO_SFuncNote(funcCode);
                    menuItem.Click += new EventHandler(menuItem_DOPort_SFunc_Click);
                    parentMenuItem_Drive.MenuItems.Add(menuItem);
                }
            }

            if (!theDrvInfo.IsGSD700() && !theDrvInfo.IsGSD700_ECT() && !theDrvInfo.IsGSD600_ECT())
            {
                sFuncCodeItems = IOConfigHelper.Get_PLC_DO_SFuncCodeItems();
                if (sFuncCodeItems.Length > 0)
                {
                    MenuItem parentMenuItem_PLC = new MenuItem();
                    parentMenuItem_PLC.Text = "PLC相关...";
                    this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_PLC);

                    ushort funcCode = 0;
                    MenuItem menuItem;
                    for (int i = 0; i < sFuncCodeItems.Length; ++i)
                    {
                        funcCode = sFuncCodeItems[i];

                        menuItem = new MenuItem();
                        menuItem.Tag = funcCode;
                        menuItem.Text = IOConfigHelper.DO_SFuncName(funcCode) + "\t" + IOConfigHelper.DO_SFuncNote(funcCode);
                        menuItem.Click += new EventHandler(menuItem_DOPort_SFunc_Click);
                        parentMenuItem_PLC.MenuItems.Add(menuItem);
                    }
                }

                sFuncCodeItems = IOConfigHelper.Get_MC_DO_SFuncCodeItems();
                if (sFuncCodeItems.Length > 0)
                {
                    MenuItem parentMenuItem_MC = new MenuItem();
                    parentMenuItem_MC.Text = "运动控制相关...";
                    this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_MC);

                    ushort funcCode = 0;
                    MenuItem menuItem;
                    for (int i = 0; i < sFuncCodeItems.Length; ++i)
                    {
                        funcCode = sFuncCodeItems[i];

                        menuItem = new MenuItem();
                        menuItem.Tag = funcCode;
                        menuItem.Text = IOConfigHelper.DO_SFuncName(funcCode) + "\t" + IOConfigHelper.DO_SFuncNote(funcCode);
                        menuItem.Click += new EventHandler(menuItem_DOPort_SFunc_Click);
                        parentMenuItem_MC.MenuItems.Add(menuItem);
                    }
                }

                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "删除端子功能";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteDOPortSFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);
            }
            else
            {
                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "总线输出（BUS_OUT）";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteDOPortSFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);
            }

            this.theContextMenu_SelectPortFunction.Show(this, mouseLocation);
        }

        /// <summary>
        /// 【DO端子：S信号功能代码选择菜单的 Menu 项点击】
        /// </summary>
        private void menuItem_DOPort_SFunc_Click(object sender, System.EventArgs e)
        {
            // Writes the chosen code to the DO port's S address, rechecks only the DO S group,
            // then reloads the view.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewDOPort doPort = theCurrentSelectedPort as IOConfigViewDOPort;
            if (doPort == null)
            {
                return;
            }

            MenuItem menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }

            if (menuItem.Tag == null)
            {
                return;
            }

            ushort funcCode = (ushort)menuItem.Tag;

            Data_SetPortFuncCode((uint)doPort.SAddress, funcCode);

            DO_S_CheckSetup_Update();

            ShowIOConfig();
        }

        /// <summary>
        /// 【DO端子：S信号功能代码选择菜单的 删除菜单项 点击】
        /// </summary>
        private void menuItem_DeleteDOPortSFunc_Click(object sender, System.EventArgs e)
        {
            // Writes 0 to the DO S address, rechecks that group so this port drops out of any
            // clash, then reloads the view.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewDOPort doPort = theCurrentSelectedPort as IOConfigViewDOPort;
            if (doPort == null)
            {
                return;
            }

            Data_SetPortFuncCode((uint)doPort.SAddress, (ushort)0);

            DO_S_CheckSetup_Update();

            ShowIOConfig();
        }

        #endregion

        #region T信号功能

        /// <summary>
        /// 【DO端子：T信号功能代码选择菜单】
        /// </summary>
        private void DOPort_TFunc_ShowContextMenu(Point mouseLocation)
        {
            // Same structure and drive-type rule as the other DO menus, built from the T lists,
            // names, notes and handlers; every entry writes to the T address.
            this.theContextMenu_SelectPortFunction.MenuItems.Clear();

            ushort[] tFuncCodeItems = IOConfigHelper.Get_Drive_DO_TFuncCodeItems();
            if (tFuncCodeItems.Length > 0)
            {
                MenuItem parentMenuItem_Drive = new MenuItem();
                parentMenuItem_Drive.Text = "伺服相关...";
                this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_Drive);

                ushort funcCode = 0;
                MenuItem menuItem;
                for (int i = 0; i < tFuncCodeItems.Length; ++i)
                {
                    funcCode = tFuncCodeItems[i];

                    menuItem = new MenuItem();
                    menuItem.Tag = funcCode;
                    menuItem.Text = IOConfigHelper.DO_TFuncName(funcCode) + "\t" + IOConfigHelper.DO_TFuncNote(funcCode);
                    menuItem.Click += new EventHandler(menuItem_DOPort_TFunc_Click);
                    parentMenuItem_Drive.MenuItems.Add(menuItem);
                }
            }

            if (!theDrvInfo.IsGSD700() && !theDrvInfo.IsGSD700_ECT() && !theDrvInfo.IsGSD600_ECT())
            {
                tFuncCodeItems = IOConfigHelper.Get_PLC_DO_TFuncCodeItems();
                if (tFuncCodeItems.Length > 0)
                {
                    MenuItem parentMenuItem_PLC = new MenuItem();
                    parentMenuItem_PLC.Text = "PLC相关...";
                    this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_PLC);

                    ushort funcCode = 0;
                    MenuItem menuItem;
                    for (int i = 0; i < tFuncCodeItems.Length; ++i)
                    {
                        funcCode = tFuncCodeItems[i];

                        menuItem = new MenuItem();
                        menuItem.Tag = funcCode;
                        menuItem.Text = IOConfigHelper.DO_TFuncName(funcCode) + "\t" + IOConfigHelper.DO_TFuncNote(funcCode);
                        menuItem.Click += new EventHandler(menuItem_DOPort_TFunc_Click);
                        parentMenuItem_PLC.MenuItems.Add(menuItem);
                    }
                }

                tFuncCodeItems = IOConfigHelper.Get_MC_DO_TFuncCodeItems();
                if (tFuncCodeItems.Length > 0)
                {
                    MenuItem parentMenuItem_MC = new MenuItem();
                    parentMenuItem_MC.Text = "运动控制相关...";
                    this.theContextMenu_SelectPortFunction.MenuItems.Add(parentMenuItem_MC);

                    ushort funcCode = 0;
                    MenuItem menuItem;
                    for (int i = 0; i < tFuncCodeItems.Length; ++i)
                    {
                        funcCode = tFuncCodeItems[i];

                        menuItem = new MenuItem();
                        menuItem.Tag = funcCode;
                        menuItem.Text = IOConfigHelper.DO_TFuncName(funcCode) + "\t" + IOConfigHelper.DO_TFuncNote(funcCode);
                        menuItem.Click += new EventHandler(menuItem_DOPort_TFunc_Click);
                        parentMenuItem_MC.MenuItems.Add(menuItem);
                    }
                }

                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "删除端子功能";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteDOPortTFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);
            }
            else
            {
                MenuItem deletePortFunctionMenuItem = new MenuItem();
                deletePortFunctionMenuItem.Text = "总线输出（BUS_OUT）";
                deletePortFunctionMenuItem.Click += new EventHandler(menuItem_DeleteDOPortTFunc_Click);
                theContextMenu_SelectPortFunction.MenuItems.Add(deletePortFunctionMenuItem);

            }

            this.theContextMenu_SelectPortFunction.Show(this, mouseLocation);
        }

        /// <summary>
        ///  【DO端子：T信号功能代码选择菜单的 Menu 项点击】
        /// </summary>
        private void menuItem_DOPort_TFunc_Click(object sender, System.EventArgs e)
        {
            // Writes the chosen code to the DO port's T address, rechecks only the DO T group,
            // then reloads the view.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewDOPort doPort = theCurrentSelectedPort as IOConfigViewDOPort;
            if (doPort == null)
            {
                return;
            }

            MenuItem menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }

            if (menuItem.Tag == null)
            {
                return;
            }

            ushort funcCode = (ushort)menuItem.Tag;

            Data_SetPortFuncCode((uint)doPort.TAddress, funcCode);

            DO_T_CheckSetup_Update();

            ShowIOConfig();
        }

        /// <summary>
        /// 【DO端子：T信号功能代码选择菜单的 删除菜单项 点击】
        /// </summary>
        private void menuItem_DeleteDOPortTFunc_Click(object sender, System.EventArgs e)
        {
            // Writes 0 to the DO T address, rechecks that group, then reloads the view.
            if (theCurrentSelectedPort == null)
            {
                return;
            }

            IOConfigViewDOPort doPort = theCurrentSelectedPort as IOConfigViewDOPort;
            if (doPort == null)
            {
                return;
            }

            Data_SetPortFuncCode((uint)doPort.TAddress, (ushort)0);

            DO_T_CheckSetup_Update();

            ShowIOConfig();
        }

        #endregion

        #endregion

        #endregion

        #region 操作函数

        /// <summary>
        /// Encodes the value with BitConverter, which uses the machine's byte order. On a
        /// little-endian PC, a ushort 0x0102 is stored as the bytes 0x02, 0x01. The checks decode
        /// it with BitConverter.ToUInt16 on the same machine, so the value comes back unchanged.
        /// When no store is attached, the write is dropped without notice.
        /// </summary>
        private void Data_SetPortFuncCode(uint address, ushort funcCode)
        {
            if (theIOCfgData != null)
            {
                theIOCfgData.SetPortFuncCode(address, BitConverter.GetBytes(funcCode));
            }
        }
        /// <summary>
        /// This overload is picked by the PLC toggles' (short) arguments. For the values 0 and 1 it
        /// produces the same two bytes as the ushort overload, so the choice of overload does not
        /// change what is stored.
        /// </summary>
        private void Data_SetPortFuncCode(uint address, short funcCode)
        {
            if (theIOCfgData != null)
            {
                theIOCfgData.SetPortFuncCode(address, BitConverter.GetBytes(funcCode));
            }
        }

        /// <summary>
        /// Returns true when at least one pair of DI ports holds the same non-zero P code. It
        /// clears the view's DI P error flags, then compares each port's code with the code of
        /// every later port. Both ends of each match are flagged by their position in the address
        /// list, so the view's flag index must equal that position. Example: addresses A0, A1 and
        /// A2 hold 5, 0 and 5. Index 0 meets index 2 with the value 5, so both are flagged and the
        /// method returns true. Index 1 is skipped, because 0 means unassigned.
        /// </summary>
        private bool DI_P_CheckSetup_Update()
        {
            // Without a store or a drive description, the check reports no clash and never reaches
            // the clear below, so any existing flags stay as they are.
            if (theIOCfgData == null)
            {
                return false;
            }

            if (theDrvInfo == null)
            {
                return false;
            }

            ushort[] pModePnAddrItems = theDrvInfo.DrvFeature.IoCfg.DiConfig.GetPModePnAddrItems();
            if (pModePnAddrItems == null)
            {
                return true;
            }

            bool foundErrorFlag = false;

            // Clearing first is what removes the error mark from a port whose clash has been
            // resolved. The loop below only ever sets flags to true.
            this.theCfgView.DIPort_PFunc_ClearErrorFlag();

            byte[] portIFuncCodeBuffer = null;
            ushort portIFuncCode = 0;
            byte[] portJFuncCodeBuffer = null;
            ushort portJFuncCode = 0;

            int pnCount = pModePnAddrItems.Length;
            int pnIndex1;
            int pnIndex2;
            // A pairwise scan: with n addresses the inner loop reads n(n−1)/2 codes from the
            // store, so 8 addresses give 28 inner reads per call. Three ports sharing one code are
            // all flagged, some of them more than once, which has no further effect because each
            // call just sets the flag to true.
            for (pnIndex1 = 0; pnIndex1 < pnCount; ++pnIndex1)
            {
                portIFuncCodeBuffer = theIOCfgData.GetPortFuncCode(pModePnAddrItems[pnIndex1]);
                // ToUInt16 reads the first two bytes of the stored buffer, so every stored value
                // must be at least two bytes long, as Data_SetPortFuncCode writes it. A shorter
                // buffer throws ArgumentException.
                portIFuncCode = BitConverter.ToUInt16(portIFuncCodeBuffer, 0);
                if (portIFuncCode == 0)
                {
                    continue;
                }

                for (pnIndex2 = pnIndex1 + 1; pnIndex2 < pnCount; ++pnIndex2)
                {
                    portJFuncCodeBuffer = theIOCfgData.GetPortFuncCode(pModePnAddrItems[pnIndex2]);
                    portJFuncCode = BitConverter.ToUInt16(portJFuncCodeBuffer, 0);
                    // An outer code of 0 has already been skipped, so an inner port holding 0 can
                    // never match, and unassigned ports are never flagged.
                    if (portIFuncCode == portJFuncCode)
                    {
                        theCfgView.DIPort_PFunc_SetErrorFlag(pnIndex1, true);
                        theCfgView.DIPort_PFunc_SetErrorFlag(pnIndex2, true);

                        foundErrorFlag = true;
                    }
                }
            }

            // true here means a clash, the reverse of CheckIOConfig's meaning, which is why
            // CheckIOConfig returns false whenever a check returns true.
            return foundErrorFlag;
        }

        /// <summary>
        /// The same pairwise duplicate scan as the DI P check, run over the S address list and the
        /// view's DI S flags. The clear, the skip of 0 and the return convention all work the same
        /// way.
        /// </summary>
        private bool DI_S_CheckSetup_Update()
        {
            if (theIOCfgData == null)
            {
                return false;
            }

            if (theDrvInfo == null)
            {
                return false;
            }

            ushort[] sModePnAddrItems = theDrvInfo.DrvFeature.IoCfg.DiConfig.GetSModePnAddrItems();
            if (sModePnAddrItems == null)
            {
                return true;
            }

            bool foundErrorFlag = false;

            this.theCfgView.DIPort_SFunc_ClearErrorFlag();

            byte[] portIFuncCodeBuffer = null;
            ushort portIFuncCode = 0;
            byte[] portJFuncCodeBuffer = null;
            ushort portJFuncCode = 0;

            int pnCount = sModePnAddrItems.Length;
            int pnIndex1;
            int pnIndex2;
            for (pnIndex1 = 0; pnIndex1 < pnCount; ++pnIndex1)
            {
                portIFuncCodeBuffer = theIOCfgData.GetPortFuncCode(sModePnAddrItems[pnIndex1]);
                portIFuncCode = BitConverter.ToUInt16(portIFuncCodeBuffer, 0);
                if (portIFuncCode == 0)
                {
                    continue;
                }

                for (pnIndex2 = pnIndex1 + 1; pnIndex2 < pnCount; ++pnIndex2)
                {
                    portJFuncCodeBuffer = theIOCfgData.GetPortFuncCode(sModePnAddrItems[pnIndex2]);
                    portJFuncCode = BitConverter.ToUInt16(portJFuncCodeBuffer, 0);
                    if (portIFuncCode == portJFuncCode)
                    {
                        theCfgView.DIPort_SFunc_SetErrorFlag(pnIndex1, true);
                        theCfgView.DIPort_SFunc_SetErrorFlag(pnIndex2, true);

                        foundErrorFlag = true;
                    }
                }
            }

            return foundErrorFlag;
        }

        /// <summary>
        /// The same pairwise duplicate scan as the DI P check, run over the T address list and the
        /// view's DI T flags.
        /// </summary>
        private bool DI_T_CheckSetup_Update()
        {
            if (theIOCfgData == null)
            {
                return false;
            }

            if (theDrvInfo == null)
            {
                return false;
            }

            ushort[] tModePnAddrItems = theDrvInfo.DrvFeature.IoCfg.DiConfig.GetTModePnAddrItems();
            if (tModePnAddrItems == null)
            {
                return true;
            }

            bool foundErrorFlag = false;

            this.theCfgView.DIPort_TFunc_ClearErrorFlag();

            byte[] portIFuncCodeBuffer = null;
            ushort portIFuncCode = 0;
            byte[] portJFuncCodeBuffer = null;
            ushort portJFuncCode = 0;

            int pnCount = tModePnAddrItems.Length;
            int pnIndex1;
            int pnIndex2;
            for (pnIndex1 = 0; pnIndex1 < pnCount; ++pnIndex1)
            {
                portIFuncCodeBuffer = theIOCfgData.GetPortFuncCode(tModePnAddrItems[pnIndex1]);
                portIFuncCode = BitConverter.ToUInt16(portIFuncCodeBuffer, 0);
                if (portIFuncCode == 0)
                {
                    continue;
                }

                for (pnIndex2 = pnIndex1 + 1; pnIndex2 < pnCount; ++pnIndex2)
                {
                    portJFuncCodeBuffer = theIOCfgData.GetPortFuncCode(tModePnAddrItems[pnIndex2]);
                    portJFuncCode = BitConverter.ToUInt16(portJFuncCodeBuffer, 0);
                    if (portIFuncCode == portJFuncCode)
                    {
                        theCfgView.DIPort_TFunc_SetErrorFlag(pnIndex1, true);
                        theCfgView.DIPort_TFunc_SetErrorFlag(pnIndex2, true);

                        foundErrorFlag = true;
                    }
                }
            }

            return foundErrorFlag;
        }

        /// <summary>
        /// The same pairwise duplicate scan, run over the DO P address list from DoConfig and the
        /// view's DO P flags. Flag indexes are positions in that list.
        /// </summary>
        private bool DO_P_CheckSetup_Update()
        {
            if (theIOCfgData == null)
            {
                return false;
            }

            if (theDrvInfo == null)
            {
                return false;
            }

            ushort[] pModePnAddrItems = theDrvInfo.DrvFeature.IoCfg.DoConfig.GetPModePnAddrItems();
            if (pModePnAddrItems == null)
            {
                return true;
            }

            bool foundErrorFlag = false;

            this.theCfgView.DOPort_PFunc_ClearErrorFlag();

            byte[] portIFuncCodeBuffer = null;
            ushort portIFuncCode = 0;
            byte[] portJFuncCodeBuffer = null;
            ushort portJFuncCode = 0;

            int pnCount = pModePnAddrItems.Length;
            int pnIndex1;
            int pnIndex2;
            for (pnIndex1 = 0; pnIndex1 < pnCount; ++pnIndex1)
            {
                portIFuncCodeBuffer = theIOCfgData.GetPortFuncCode(pModePnAddrItems[pnIndex1]);
                portIFuncCode = BitConverter.ToUInt16(portIFuncCodeBuffer, 0);
                if (portIFuncCode == 0)
                {
                    continue;
                }

                for (pnIndex2 = pnIndex1 + 1; pnIndex2 < pnCount; ++pnIndex2)
                {
                    portJFuncCodeBuffer = theIOCfgData.GetPortFuncCode(pModePnAddrItems[pnIndex2]);
                    portJFuncCode = BitConverter.ToUInt16(portJFuncCodeBuffer, 0);
                    if (portIFuncCode == portJFuncCode)
                    {
                        theCfgView.DOPort_PFunc_SetErrorFlag(pnIndex1, true);
                        theCfgView.DOPort_PFunc_SetErrorFlag(pnIndex2, true);

                        foundErrorFlag = true;
                    }
                }
            }

            return foundErrorFlag;
        }

        /// <summary>
        /// The same pairwise duplicate scan, run over the DO S address list and the view's DO S
        /// flags.
        /// </summary>
        private bool DO_S_CheckSetup_Update()
        {
            if (theIOCfgData == null)
            {
                return false;
            }

            if (theDrvInfo == null)
            {
                return false;
            }

            ushort[] sModePnAddrItems = theDrvInfo.DrvFeature.IoCfg.DoConfig.GetSModePnAddrItems();
            if (sModePnAddrItems == null)
            {
                return true;
            }

            bool foundErrorFlag = false;

            this.theCfgView.DOPort_SFunc_ClearErrorFlag();

            byte[] portIFuncCodeBuffer = null;
            ushort portIFuncCode = 0;
            byte[] portJFuncCodeBuffer = null;
            ushort portJFuncCode = 0;

            int pnCount = sModePnAddrItems.Length;
            int pnIndex1;
            int pnIndex2;
            for (pnIndex1 = 0; pnIndex1 < pnCount; ++pnIndex1)
            {
                portIFuncCodeBuffer = theIOCfgData.GetPortFuncCode(sModePnAddrItems[pnIndex1]);
                portIFuncCode = BitConverter.ToUInt16(portIFuncCodeBuffer, 0);
                if (portIFuncCode == 0)
                {
                    continue;
                }

                for (pnIndex2 = pnIndex1 + 1; pnIndex2 < pnCount; ++pnIndex2)
                {
                    portJFuncCodeBuffer = theIOCfgData.GetPortFuncCode(sModePnAddrItems[pnIndex2]);
                    portJFuncCode = BitConverter.ToUInt16(portJFuncCodeBuffer, 0);
                    if (portIFuncCode == portJFuncCode)
                    {
                        theCfgView.DOPort_SFunc_SetErrorFlag(pnIndex1, true);
                        theCfgView.DOPort_SFunc_SetErrorFlag(pnIndex2, true);

                        foundErrorFlag = true;
                    }
                }
            }

            return foundErrorFlag;
        }

        /// <summary>
        /// The same pairwise duplicate scan, run over the DO T address list and the view's DO T
        /// flags.
        /// </summary>
        private bool DO_T_CheckSetup_Update()
        {
            if (theIOCfgData == null)
            {
                return false;
            }

            if (theDrvInfo == null)
            {
                return false;
            }

            ushort[] tModePnAddrItems = theDrvInfo.DrvFeature.IoCfg.DoConfig.GetTModePnAddrItems();
            if (tModePnAddrItems == null)
            {
                return true;
            }

            bool foundErrorFlag = false;

            this.theCfgView.DOPort_TFunc_ClearErrorFlag();

            byte[] portIFuncCodeBuffer = null;
            ushort portIFuncCode = 0;
            byte[] portJFuncCodeBuffer = null;
            ushort portJFuncCode = 0;

            int pnCount = tModePnAddrItems.Length;
            int pnIndex1;
            int pnIndex2;
            for (pnIndex1 = 0; pnIndex1 < pnCount; ++pnIndex1)
            {
                portIFuncCodeBuffer = theIOCfgData.GetPortFuncCode(tModePnAddrItems[pnIndex1]);
                portIFuncCode = BitConverter.ToUInt16(portIFuncCodeBuffer, 0);
                if (portIFuncCode == 0)
                {
                    continue;
                }

                for (pnIndex2 = pnIndex1 + 1; pnIndex2 < pnCount; ++pnIndex2)
                {
                    portJFuncCodeBuffer = theIOCfgData.GetPortFuncCode(tModePnAddrItems[pnIndex2]);
                    portJFuncCode = BitConverter.ToUInt16(portJFuncCodeBuffer, 0);
                    if (portIFuncCode == portJFuncCode)
                    {
                        theCfgView.DOPort_TFunc_SetErrorFlag(pnIndex1, true);
                        theCfgView.DOPort_TFunc_SetErrorFlag(pnIndex2, true);

                        foundErrorFlag = true;
                    }
                }
            }

            return foundErrorFlag;
        }

        #endregion

        #region 显示函数

        /// <summary>
        /// Loads, lays out and repaints, in that order. The view takes the store's current values,
        /// DrawParameters_Update fits it to the present client size, and Invalidate schedules a
        /// Paint. Every edit path in this class ends with this call, so the screen shows the stored
        /// values after each edit.
        /// </summary>
        private void ShowIOConfig(IOConfigData ioData)
        {
            if (ioData == null)
            {
                return;
            }
            if (theCfgView != null)
            {
                theCfgView.LoadData(ioData);
            }

            DrawParameters_Update();

            this.Invalidate();
        }

        #endregion

        #region 绘图处理

        /// <summary>
        /// Recomputes the layout only. The repaint itself comes from the ResizeRedraw style set in
        /// Initialize.
        /// </summary>
        private void DIOConfigPane_SizeChanged(object sender, System.EventArgs e)
        {
            DrawParameters_Update();
        }

        private void DrawParameters_Update()
        {
            // Shrinking by one pixel makes Width and Height end on the last visible pixel column
            // and row instead of one past them. For the default 598×426 client area, the view gets
            // a 0, 0, 597, 425 rectangle. This matters for outlines, because GDI+ strokes a
            // rectangle out to x + Width and y + Height.
            Rectangle rect = this.ClientRectangle;
            rect.Width--;
            rect.Height--;

            if (theCfgView != null)
            {
                theCfgView.DrawParameters_Update(rect);
            }
        }

        private void DIOConfigPane_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // HighQuality smoothing turns on anti-aliasing for the lines and curves the view
            // draws. Text rendering is a separate setting and is left unchanged.
            g.SmoothingMode = SmoothingMode.HighQuality;

            if (theCfgView != null)
            {
                // The view draws everything with this event's Graphics. It must not keep that
                // object after Draw returns, because the object belongs to the paint event.
                theCfgView.Draw(g);
            }
        }

        #endregion

    }
}
