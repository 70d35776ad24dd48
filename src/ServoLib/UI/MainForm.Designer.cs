using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ServoLib.UI
{
    public partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dotNetBarManagerMain = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite_Client = new DevComponents.DotNetBar.DockSite();
            this.bar_Document = new DevComponents.DotNetBar.Bar();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.barProject = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerProject = new DevComponents.DotNetBar.PanelDockContainer();
            this.advTreeProject = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.dockContainerItemProject = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.barStatus = new DevComponents.DotNetBar.Bar();
            this.statusPane = new StatusPane();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.barMainMenu = new DevComponents.DotNetBar.Bar();
            this.menuItem_Project = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemNew = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOpen = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemClose = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRecent = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemExit = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_Setup = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_ParamEditor = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemParamWizard = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_PSTLoopWizard = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_MotorConfig = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_DiDoSetting = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_Online = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_CommSetup = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_Debug = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_MCDebug = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_DiDoMonitor = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_StatusMonitor = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_AlarmInfo = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_Axis1 = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_Axis2 = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_Tool = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_Scope = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemAutoGain = new DevComponents.DotNetBar.ButtonItem();
            this.memuItem_ECam = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPosCapCmp = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSystemAnalysis = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_EncoderReset = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_DriveHotReboot = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_Option = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_Window = new DevComponents.DotNetBar.ButtonItem();
            this.menuItemOverlapArrange = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemHorizontalArrange = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemVerticalArrange = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMinimizeAll = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_CloseAllWindow = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_Help = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_UserManual = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_DeviceInfo = new DevComponents.DotNetBar.ButtonItem();
            this.menuItem_About = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem_Version = new DevComponents.DotNetBar.LabelItem();
            this.barStandard = new DevComponents.DotNetBar.Bar();
            this.toolbarItem_NewProject = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_OpenProject = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_SaveProject = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_CommSetting = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_ParamEditor = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_PSTLoopWizard = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_MotorConfig = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_DigitalIoSetting = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_Debug = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_MotionDebug = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_DigitalIoMonitor = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_StatusMonitor = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_AlarmInfoA = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_Oscilloscope = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_ECam = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_PnMonitor = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_DeviceInfo = new DevComponents.DotNetBar.ButtonItem();
            this.bar_DriveState = new DevComponents.DotNetBar.Bar();
            this.toolbarItem_Online = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_DriveSonOn = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_DriveSonOff = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_ConfirmAlarm = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_DriveEmg = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_DriveReboot = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_SonInfo = new DevComponents.DotNetBar.LabelItem();
            this.toolbarItem_AlarmInfo = new DevComponents.DotNetBar.LabelItem();
            this.toolbarItem_DriveInfo = new DevComponents.DotNetBar.LabelItem();
            this.toolbarItem_OperationNote = new DevComponents.DotNetBar.LabelItem();
            this.bar_DeviceControl = new DevComponents.DotNetBar.Bar();
            this.toolbarItem_NewProject2 = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_OpenProject2 = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_SaveProject2 = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_CommSetting2 = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_RwPn = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_DeviceInfo2 = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_Online2 = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_HotReboot2 = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_OperationNote2 = new DevComponents.DotNetBar.LabelItem();
            this.bar_Axis1 = new DevComponents.DotNetBar.Bar();
            this.labelItem_Axis1Caption = new DevComponents.DotNetBar.LabelItem();
            this.toolbarItem_Axis1_SonOn = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_Axis1_SonOff = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_Axis1_ConfirmAlarm = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_Axis1_EmcyStop = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem_Axis1_SonState = new DevComponents.DotNetBar.LabelItem();
            this.labelItem_Axis1_AlarmCode = new DevComponents.DotNetBar.LabelItem();
            this.labelItem_Axis1_PVT = new DevComponents.DotNetBar.LabelItem();
            this.bar_Axis2 = new DevComponents.DotNetBar.Bar();
            this.labelItem_Axis2Caption = new DevComponents.DotNetBar.LabelItem();
            this.toolbarItem_Axis2_SonOn = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_Axis2_SonOff = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_Axis2_ConfirmAlarm = new DevComponents.DotNetBar.ButtonItem();
            this.toolbarItem_Axis2_EmcyStop = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem_Axis2_SonState = new DevComponents.DotNetBar.LabelItem();
            this.labelItem_Axis2_AlarmCode = new DevComponents.DotNetBar.LabelItem();
            this.labelItem_Axis2_PVT = new DevComponents.DotNetBar.LabelItem();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.styleManagerMain = new DevComponents.DotNetBar.StyleManager(this.components);
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItem2 = new DevComponents.DotNetBar.DockContainerItem();
            this.deviceStatePane_RebootFlag = new DeviceStatePane();
            this.dockSite_Client.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar_Document)).BeginInit();
            this.dockSite1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barProject)).BeginInit();
            this.barProject.SuspendLayout();
            this.panelDockContainerProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeProject)).BeginInit();
            this.dockSite8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barStatus)).BeginInit();
            this.barStatus.SuspendLayout();
            this.dockSite7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barMainMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar_DriveState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar_DeviceControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar_Axis1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar_Axis2)).BeginInit();
            this.SuspendLayout();
            // 
            // dotNetBarManagerMain
            // 
            this.dotNetBarManagerMain.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManagerMain.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManagerMain.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManagerMain.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManagerMain.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManagerMain.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManagerMain.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManagerMain.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManagerMain.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManagerMain.BottomDockSite = this.dockSite4;
            this.dotNetBarManagerMain.EnableFullSizeDock = false;
            this.dotNetBarManagerMain.FillDockSite = this.dockSite_Client;
            this.dotNetBarManagerMain.LeftDockSite = this.dockSite1;
            this.dotNetBarManagerMain.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.dotNetBarManagerMain.ParentForm = this;
            this.dotNetBarManagerMain.RightDockSite = this.dockSite2;
            this.dotNetBarManagerMain.ShowCustomizeContextMenu = false;
            this.dotNetBarManagerMain.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dotNetBarManagerMain.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManagerMain.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManagerMain.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManagerMain.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManagerMain.TopDockSite = this.dockSite3;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite4.Location = new System.Drawing.Point(0, 605);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(1443, 0);
            this.dockSite4.TabIndex = 3;
            this.dockSite4.TabStop = false;
            // 
            // dockSite_Client
            // 
            this.dockSite_Client.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite_Client.Controls.Add(this.bar_Document);
            this.dockSite_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockSite_Client.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.bar_Document, 1177, 445)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSite_Client.Location = new System.Drawing.Point(266, 160);
            this.dockSite_Client.Name = "dockSite_Client";
            this.dockSite_Client.Size = new System.Drawing.Size(1177, 445);
            this.dockSite_Client.TabIndex = 0;
            this.dockSite_Client.TabStop = false;
            // 
            // bar_Document
            // 
            this.bar_Document.AccessibleDescription = "DotNetBar Bar (bar_Document)";
            this.bar_Document.AccessibleName = "DotNetBar Bar";
            this.bar_Document.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar_Document.AlwaysDisplayDockTab = true;
            this.bar_Document.AntiAlias = true;
            this.bar_Document.BarType = DevComponents.DotNetBar.eBarType.DockWindow;
            this.bar_Document.CanCustomize = false;
            this.bar_Document.CanDockBottom = false;
            this.bar_Document.CanDockDocument = true;
            this.bar_Document.CanDockLeft = false;
            this.bar_Document.CanDockRight = false;
            this.bar_Document.CanDockTop = false;
            this.bar_Document.CanHide = true;
            this.bar_Document.CanUndock = false;
            this.bar_Document.CloseSingleTab = true;
            this.bar_Document.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.bar_Document.DockTabCloseButtonVisible = true;
            this.bar_Document.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bar_Document.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar_Document.Location = new System.Drawing.Point(0, 0);
            this.bar_Document.Name = "bar_Document";
            this.bar_Document.Size = new System.Drawing.Size(1177, 445);
            this.bar_Document.Stretch = true;
            this.bar_Document.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar_Document.TabIndex = 0;
            this.bar_Document.TabNavigation = true;
            this.bar_Document.TabStop = false;
            this.bar_Document.WrapItemsDock = true;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Controls.Add(this.barProject);
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barProject, 263, 445)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSite1.Location = new System.Drawing.Point(0, 160);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(266, 445);
            this.dockSite1.TabIndex = 0;
            this.dockSite1.TabStop = false;
            // 
            // barProject
            // 
            this.barProject.AccessibleDescription = "DotNetBar Bar (barProject)";
            this.barProject.AccessibleName = "DotNetBar Bar";
            this.barProject.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barProject.AutoSyncBarCaption = true;
            this.barProject.CloseSingleTab = true;
            this.barProject.Controls.Add(this.panelDockContainerProject);
            this.barProject.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.barProject.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barProject.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemProject});
            this.barProject.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barProject.Location = new System.Drawing.Point(0, 0);
            this.barProject.Name = "barProject";
            this.barProject.Size = new System.Drawing.Size(263, 445);
            this.barProject.Stretch = true;
            this.barProject.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barProject.TabIndex = 0;
            this.barProject.TabStop = false;
            this.barProject.Text = "工程";
            this.barProject.PostRender += new DevComponents.DotNetBar.RenderBarEventHandler(this.barProject_PostRender);
            // 
            // panelDockContainerProject
            // 
            this.panelDockContainerProject.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainerProject.Controls.Add(this.advTreeProject);
            this.panelDockContainerProject.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainerProject.Name = "panelDockContainerProject";
            this.panelDockContainerProject.Size = new System.Drawing.Size(257, 419);
            this.panelDockContainerProject.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerProject.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerProject.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainerProject.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerProject.Style.GradientAngle = 90;
            this.panelDockContainerProject.TabIndex = 0;
            // 
            // advTreeProject
            // 
            this.advTreeProject.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeProject.AllowDrop = true;
            this.advTreeProject.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advTreeProject.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeProject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeProject.DragDropEnabled = false;
            this.advTreeProject.DragDropNodeCopyEnabled = false;
            this.advTreeProject.HotTracking = true;
            this.advTreeProject.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advTreeProject.Location = new System.Drawing.Point(0, 0);
            this.advTreeProject.Name = "advTreeProject";
            this.advTreeProject.NodesConnector = this.nodeConnector1;
            this.advTreeProject.NodeStyle = this.elementStyle1;
            this.advTreeProject.PathSeparator = ";";
            this.advTreeProject.Size = new System.Drawing.Size(257, 419);
            this.advTreeProject.Styles.Add(this.elementStyle1);
            this.advTreeProject.TabIndex = 0;
            this.advTreeProject.Text = "Project";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Class = "";
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // dockContainerItemProject
            // 
            this.dockContainerItemProject.Control = this.panelDockContainerProject;
            this.dockContainerItemProject.Image = Resource.Project_16x16;
            this.dockContainerItemProject.Name = "dockContainerItemProject";
            this.dockContainerItemProject.Text = "工程";
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.Location = new System.Drawing.Point(1443, 160);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 445);
            this.dockSite2.TabIndex = 1;
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.Controls.Add(this.barStatus);
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point(0, 605);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(1443, 26);
            this.dockSite8.TabIndex = 7;
            this.dockSite8.TabStop = false;
            // 
            // barStatus
            // 
            this.barStatus.AccessibleDescription = "DotNetBar Bar (barStatus)";
            this.barStatus.AccessibleName = "DotNetBar Bar";
            this.barStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
            this.barStatus.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.barStatus.CanDockLeft = false;
            this.barStatus.CanDockRight = false;
            this.barStatus.CanDockTab = false;
            this.barStatus.CanDockTop = false;
            this.barStatus.CanUndock = false;
            this.barStatus.Controls.Add(this.statusPane);
            this.barStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barStatus.DockOffset = 27;
            this.barStatus.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;
            this.barStatus.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.barStatus.Location = new System.Drawing.Point(0, 1);
            this.barStatus.Name = "barStatus";
            this.barStatus.Size = new System.Drawing.Size(1443, 25);
            this.barStatus.Stretch = true;
            this.barStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barStatus.TabIndex = 1;
            this.barStatus.TabStop = false;
            this.barStatus.Text = "Status";
            // 
            // statusPane
            // 
            this.statusPane.BackColor = System.Drawing.Color.Transparent;
            this.statusPane.CurrentCommParam = "";
            this.statusPane.CurrentDevice = "";
            this.statusPane.Description = "";
            this.statusPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusPane.Location = new System.Drawing.Point(0, 0);
            this.statusPane.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.statusPane.Name = "statusPane";
            this.statusPane.Size = new System.Drawing.Size(1443, 25);
            this.statusPane.TabIndex = 0;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point(0, 160);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 445);
            this.dockSite5.TabIndex = 4;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(1443, 160);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 445);
            this.dockSite6.TabIndex = 5;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.Controls.Add(this.barMainMenu);
            this.dockSite7.Controls.Add(this.barStandard);
            this.dockSite7.Controls.Add(this.bar_DriveState);
            this.dockSite7.Controls.Add(this.bar_DeviceControl);
            this.dockSite7.Controls.Add(this.bar_Axis1);
            this.dockSite7.Controls.Add(this.bar_Axis2);
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.Location = new System.Drawing.Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(1443, 160);
            this.dockSite7.TabIndex = 6;
            this.dockSite7.TabStop = false;
            // 
            // barMainMenu
            // 
            this.barMainMenu.AccessibleDescription = "DotNetBar Bar (barMainMenu)";
            this.barMainMenu.AccessibleName = "DotNetBar Bar";
            this.barMainMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.barMainMenu.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barMainMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuItem_Project,
            this.menuItem_Setup,
            this.menuItem_Online,
            this.menuItem_Axis1,
            this.menuItem_Axis2,
            this.menuItem_Tool,
            this.menuItem_Window,
            this.menuItem_Help,
            this.labelItem_Version});
            this.barMainMenu.Location = new System.Drawing.Point(0, 0);
            this.barMainMenu.MenuBar = true;
            this.barMainMenu.Name = "barMainMenu";
            this.barMainMenu.Size = new System.Drawing.Size(1443, 25);
            this.barMainMenu.Stretch = true;
            this.barMainMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barMainMenu.TabIndex = 0;
            this.barMainMenu.TabStop = false;
            this.barMainMenu.Text = "Main menu";
            // 
            // menuItem_Project
            // 
            this.menuItem_Project.Name = "menuItem_Project";
            this.menuItem_Project.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemNew,
            this.buttonItemOpen,
            this.buttonItemClose,
            this.buttonItemSave,
            this.buttonItemSaveAs,
            this.buttonItemRecent,
            this.buttonItemExit});
            this.menuItem_Project.Text = "工程(&F)";
            // 
            // buttonItemNew
            // 
            this.buttonItemNew.Name = "buttonItemNew";
            this.buttonItemNew.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
            this.buttonItemNew.Text = "新建(&N)...";
            this.buttonItemNew.Click += new System.EventHandler(this.buttonItemNew_Click);
            // 
            // buttonItemOpen
            // 
            this.buttonItemOpen.Name = "buttonItemOpen";
            this.buttonItemOpen.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlO);
            this.buttonItemOpen.Text = "打开(&O)...";
            this.buttonItemOpen.Click += new System.EventHandler(this.buttonItemOpen_Click);
            // 
            // buttonItemClose
            // 
            this.buttonItemClose.Name = "buttonItemClose";
            this.buttonItemClose.Text = "关闭(&C)";
            this.buttonItemClose.Click += new System.EventHandler(this.buttonItemClose_Click);
            // 
            // buttonItemSave
            // 
            this.buttonItemSave.BeginGroup = true;
            this.buttonItemSave.Name = "buttonItemSave";
            this.buttonItemSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.buttonItemSave.Text = "保存(&S)";
            this.buttonItemSave.Click += new System.EventHandler(this.buttonItemSave_Click);
            // 
            // buttonItemSaveAs
            // 
            this.buttonItemSaveAs.Name = "buttonItemSaveAs";
            this.buttonItemSaveAs.Text = "另存为...";
            this.buttonItemSaveAs.Click += new System.EventHandler(this.buttonItemSaveAs_Click);
            // 
            // buttonItemRecent
            // 
            this.buttonItemRecent.BeginGroup = true;
            this.buttonItemRecent.Name = "buttonItemRecent";
            this.buttonItemRecent.Text = "最近的工程...";
            // 
            // buttonItemExit
            // 
            this.buttonItemExit.BeginGroup = true;
            this.buttonItemExit.Name = "buttonItemExit";
            this.buttonItemExit.Text = "退出(&X)";
            this.buttonItemExit.Click += new System.EventHandler(this.buttonItemExit_Click);
            // 
            // menuItem_Setup
            // 
            this.menuItem_Setup.Name = "menuItem_Setup";
            this.menuItem_Setup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuItem_ParamEditor,
            this.buttonItemParamWizard,
            this.menuItem_PSTLoopWizard,
            this.menuItem_MotorConfig,
            this.menuItem_DiDoSetting});
            this.menuItem_Setup.Text = "设置(&S)";
            // 
            // menuItem_ParamEditor
            // 
            this.menuItem_ParamEditor.Name = "menuItem_ParamEditor";
            this.menuItem_ParamEditor.Text = "参数编辑器(&E)";
            this.menuItem_ParamEditor.Click += new System.EventHandler(this.buttonItemParamEditor_Click);
            // 
            // buttonItemParamWizard
            // 
            this.buttonItemParamWizard.Name = "buttonItemParamWizard";
            this.buttonItemParamWizard.Text = "参数初始化向导(&I)";
            this.buttonItemParamWizard.Visible = false;
            this.buttonItemParamWizard.Click += new System.EventHandler(this.buttonItemParamWizard_Click);
            // 
            // menuItem_PSTLoopWizard
            // 
            this.menuItem_PSTLoopWizard.Name = "menuItem_PSTLoopWizard";
            this.menuItem_PSTLoopWizard.Text = "三环设置向导(&L)";
            this.menuItem_PSTLoopWizard.Click += new System.EventHandler(this.buttonItemPSTLoopWizard_Click);
            // 
            // menuItem_MotorConfig
            // 
            this.menuItem_MotorConfig.Name = "menuItem_MotorConfig";
            this.menuItem_MotorConfig.Text = "电机配置(&M)";
            this.menuItem_MotorConfig.Click += new System.EventHandler(this.buttonItem_MotorWizard_Click);
            // 
            // menuItem_DiDoSetting
            // 
            this.menuItem_DiDoSetting.Name = "menuItem_DiDoSetting";
            this.menuItem_DiDoSetting.Text = "DI/DO配置(&S)";
            this.menuItem_DiDoSetting.Click += new System.EventHandler(this.buttonItemDiDoSetting_Click);
            // 
            // menuItem_Online
            // 
            this.menuItem_Online.Name = "menuItem_Online";
            this.menuItem_Online.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuItem_CommSetup,
            this.menuItem_Debug,
            this.menuItem_MCDebug,
            this.menuItem_DiDoMonitor,
            this.menuItem_StatusMonitor,
            this.menuItem_AlarmInfo});
            this.menuItem_Online.Text = "在线(&O)";
            // 
            // menuItem_CommSetup
            // 
            this.menuItem_CommSetup.Name = "menuItem_CommSetup";
            this.menuItem_CommSetup.Text = "通讯设置(&C)";
            this.menuItem_CommSetup.Click += new System.EventHandler(this.buttonItemSetupComm_Click);
            // 
            // menuItem_Debug
            // 
            this.menuItem_Debug.BeginGroup = true;
            this.menuItem_Debug.Name = "menuItem_Debug";
            this.menuItem_Debug.Text = "调试(&D)";
            this.menuItem_Debug.Click += new System.EventHandler(this.buttonItemDebug_Click);
            // 
            // menuItem_MCDebug
            // 
            this.menuItem_MCDebug.Name = "menuItem_MCDebug";
            this.menuItem_MCDebug.Text = "定位运行(&P)";
            this.menuItem_MCDebug.Click += new System.EventHandler(this.buttonItemMCDebug_Click);
            // 
            // menuItem_DiDoMonitor
            // 
            this.menuItem_DiDoMonitor.BeginGroup = true;
            this.menuItem_DiDoMonitor.Name = "menuItem_DiDoMonitor";
            this.menuItem_DiDoMonitor.Text = "DI/DO监视(&M)";
            this.menuItem_DiDoMonitor.Click += new System.EventHandler(this.buttonItemDiDoMonitor_Click);
            // 
            // menuItem_StatusMonitor
            // 
            this.menuItem_StatusMonitor.Name = "menuItem_StatusMonitor";
            this.menuItem_StatusMonitor.Text = "状态监视(&S)";
            this.menuItem_StatusMonitor.Click += new System.EventHandler(this.buttonItemStatusMonitor_Click);
            // 
            // menuItem_AlarmInfo
            // 
            this.menuItem_AlarmInfo.Name = "menuItem_AlarmInfo";
            this.menuItem_AlarmInfo.Text = "告警信息(&A)";
            this.menuItem_AlarmInfo.Click += new System.EventHandler(this.buttonItemAlarmInfo_Click);
            // 
            // menuItem_Axis1
            // 
            this.menuItem_Axis1.Name = "menuItem_Axis1";
            this.menuItem_Axis1.Text = "轴1";
            // 
            // menuItem_Axis2
            // 
            this.menuItem_Axis2.Name = "menuItem_Axis2";
            this.menuItem_Axis2.Text = "轴2";
            // 
            // menuItem_Tool
            // 
            this.menuItem_Tool.Name = "menuItem_Tool";
            this.menuItem_Tool.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuItem_Scope,
            this.buttonItemAutoGain,
            this.memuItem_ECam,
            this.buttonItemPosCapCmp,
            this.buttonItemSystemAnalysis,
            this.menuItem_EncoderReset,
            this.menuItem_DriveHotReboot,
            this.menuItem_Option});
            this.menuItem_Tool.Text = "工具(&T)";
            // 
            // menuItem_Scope
            // 
            this.menuItem_Scope.Name = "menuItem_Scope";
            this.menuItem_Scope.Text = "示波器(&S)";
            this.menuItem_Scope.Click += new System.EventHandler(this.buttonItemScope_Click);
            // 
            // buttonItemAutoGain
            // 
            this.buttonItemAutoGain.BeginGroup = true;
            this.buttonItemAutoGain.Name = "buttonItemAutoGain";
            this.buttonItemAutoGain.Text = "自动增益调整(&G)";
            this.buttonItemAutoGain.Visible = false;
            this.buttonItemAutoGain.Click += new System.EventHandler(this.buttonItemAutoGain_Click);
            // 
            // memuItem_ECam
            // 
            this.memuItem_ECam.Name = "memuItem_ECam";
            this.memuItem_ECam.Text = "电子凸轮(&C)";
            this.memuItem_ECam.Visible = false;
            this.memuItem_ECam.Click += new System.EventHandler(this.buttonItemECam_Click);
            // 
            // buttonItemPosCapCmp
            // 
            this.buttonItemPosCapCmp.Name = "buttonItemPosCapCmp";
            this.buttonItemPosCapCmp.Text = "高速位置抓取/比较(&H)";
            this.buttonItemPosCapCmp.Visible = false;
            this.buttonItemPosCapCmp.Click += new System.EventHandler(this.buttonItemPosCapCmp_Click);
            // 
            // buttonItemSystemAnalysis
            // 
            this.buttonItemSystemAnalysis.BeginGroup = true;
            this.buttonItemSystemAnalysis.Name = "buttonItemSystemAnalysis";
            this.buttonItemSystemAnalysis.Text = "系统分析(&A)";
            this.buttonItemSystemAnalysis.Visible = false;
            this.buttonItemSystemAnalysis.Click += new System.EventHandler(this.buttonItemSystemAnalysis_Click);
            // 
            // menuItem_EncoderReset
            // 
            this.menuItem_EncoderReset.BeginGroup = true;
            this.menuItem_EncoderReset.Name = "menuItem_EncoderReset";
            this.menuItem_EncoderReset.Text = "多圈绝对值编码器复位...";
            this.menuItem_EncoderReset.Click += new System.EventHandler(this.menuItem_EncoderReset_Click);
            // 
            // menuItem_DriveHotReboot
            // 
            this.menuItem_DriveHotReboot.Name = "menuItem_DriveHotReboot";
            this.menuItem_DriveHotReboot.Text = "驱动器热重启...";
            this.menuItem_DriveHotReboot.Click += new System.EventHandler(this.buttonItem_DriveHotReboot_Click);
            // 
            // menuItem_Option
            // 
            this.menuItem_Option.BeginGroup = true;
            this.menuItem_Option.Name = "menuItem_Option";
            this.menuItem_Option.Text = "软件选项";
            this.menuItem_Option.Click += new System.EventHandler(this.buttonItem_Option_Click);
            // 
            // menuItem_Window
            // 
            this.menuItem_Window.Name = "menuItem_Window";
            this.menuItem_Window.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuItemOverlapArrange,
            this.buttonItemHorizontalArrange,
            this.buttonItemVerticalArrange,
            this.buttonItemMinimizeAll,
            this.menuItem_CloseAllWindow});
            this.menuItem_Window.Text = "窗口(&W)";
            // 
            // menuItemOverlapArrange
            // 
            this.menuItemOverlapArrange.Name = "menuItemOverlapArrange";
            this.menuItemOverlapArrange.Text = "重叠显示(&O)";
            this.menuItemOverlapArrange.Visible = false;
            this.menuItemOverlapArrange.Click += new System.EventHandler(this.buttonItemOverlapArrange_Click);
            // 
            // buttonItemHorizontalArrange
            // 
            this.buttonItemHorizontalArrange.Name = "buttonItemHorizontalArrange";
            this.buttonItemHorizontalArrange.Text = "水平排列显示(&H)";
            this.buttonItemHorizontalArrange.Visible = false;
            this.buttonItemHorizontalArrange.Click += new System.EventHandler(this.buttonItemHorizontalArrange_Click);
            // 
            // buttonItemVerticalArrange
            // 
            this.buttonItemVerticalArrange.Name = "buttonItemVerticalArrange";
            this.buttonItemVerticalArrange.Text = "垂直排列显示(&V)";
            this.buttonItemVerticalArrange.Visible = false;
            this.buttonItemVerticalArrange.Click += new System.EventHandler(this.buttonItemVerticalArrange_Click);
            // 
            // buttonItemMinimizeAll
            // 
            this.buttonItemMinimizeAll.Name = "buttonItemMinimizeAll";
            this.buttonItemMinimizeAll.Text = "全部最小化(&M)";
            this.buttonItemMinimizeAll.Visible = false;
            this.buttonItemMinimizeAll.Click += new System.EventHandler(this.buttonItemMinimizeAll_Click);
            // 
            // menuItem_CloseAllWindow
            // 
            this.menuItem_CloseAllWindow.BeginGroup = true;
            this.menuItem_CloseAllWindow.Name = "menuItem_CloseAllWindow";
            this.menuItem_CloseAllWindow.Text = "关闭所有窗口(&C)";
            this.menuItem_CloseAllWindow.Click += new System.EventHandler(this.buttonItemCloseAllWindow_Click);
            // 
            // menuItem_Help
            // 
            this.menuItem_Help.Name = "menuItem_Help";
            this.menuItem_Help.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuItem_UserManual,
            this.menuItem_DeviceInfo,
            this.menuItem_About});
            this.menuItem_Help.Text = "帮助(&H)";
            // 
            // menuItem_UserManual
            // 
            this.menuItem_UserManual.Name = "menuItem_UserManual";
            this.menuItem_UserManual.Text = "手册";
            // 
            // menuItem_DeviceInfo
            // 
            this.menuItem_DeviceInfo.Name = "menuItem_DeviceInfo";
            this.menuItem_DeviceInfo.Text = "设备信息(&I)...";
            this.menuItem_DeviceInfo.Click += new System.EventHandler(this.buttonItemDeviceInfo_Click);
            // 
            // menuItem_About
            // 
            this.menuItem_About.BeginGroup = true;
            this.menuItem_About.Name = "menuItem_About";
            this.menuItem_About.Text = "关于Eservo(&A)";
            this.menuItem_About.Click += new System.EventHandler(this.buttonItemAbout_Click);
            // 
            // labelItem_Version
            // 
            this.labelItem_Version.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItem_Version.Name = "labelItem_Version";
            this.labelItem_Version.PaddingLeft = 10;
            this.labelItem_Version.PaddingRight = 10;
            this.labelItem_Version.Text = "1.0";
            this.labelItem_Version.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // barStandard
            // 
            this.barStandard.AccessibleDescription = "DotNetBar Bar (barStandard)";
            this.barStandard.AccessibleName = "DotNetBar Bar";
            this.barStandard.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barStandard.DockLine = 1;
            this.barStandard.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barStandard.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003SingleDot;
            this.barStandard.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolbarItem_NewProject,
            this.toolbarItem_OpenProject,
            this.toolbarItem_SaveProject,
            this.toolbarItem_CommSetting,
            this.toolbarItem_ParamEditor,
            this.toolbarItem_PSTLoopWizard,
            this.toolbarItem_MotorConfig,
            this.toolbarItem_DigitalIoSetting,
            this.toolbarItem_Debug,
            this.toolbarItem_MotionDebug,
            this.toolbarItem_DigitalIoMonitor,
            this.toolbarItem_StatusMonitor,
            this.toolbarItem_AlarmInfoA,
            this.toolbarItem_Oscilloscope,
            this.toolbarItem_ECam,
            this.toolbarItem_PnMonitor,
            this.toolbarItem_DeviceInfo});
            this.barStandard.Location = new System.Drawing.Point(0, 26);
            this.barStandard.Name = "barStandard";
            this.barStandard.Size = new System.Drawing.Size(583, 26);
            this.barStandard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barStandard.TabIndex = 2;
            this.barStandard.TabStop = false;
            this.barStandard.Text = "标准";
            // 
            // toolbarItem_NewProject
            // 
            this.toolbarItem_NewProject.Name = "toolbarItem_NewProject";
            this.toolbarItem_NewProject.Text = "01";
            this.toolbarItem_NewProject.Click += new System.EventHandler(this.toolbarItemNewProject_Click);
            // 
            // toolbarItem_OpenProject
            // 
            this.toolbarItem_OpenProject.Name = "toolbarItem_OpenProject";
            this.toolbarItem_OpenProject.Text = "02";
            this.toolbarItem_OpenProject.Click += new System.EventHandler(this.toolbarItemOpenProject_Click);
            // 
            // toolbarItem_SaveProject
            // 
            this.toolbarItem_SaveProject.Name = "toolbarItem_SaveProject";
            this.toolbarItem_SaveProject.Text = "03";
            this.toolbarItem_SaveProject.Click += new System.EventHandler(this.toolbarItemSave_Click);
            // 
            // toolbarItem_CommSetting
            // 
            this.toolbarItem_CommSetting.BeginGroup = true;
            this.toolbarItem_CommSetting.Name = "toolbarItem_CommSetting";
            this.toolbarItem_CommSetting.Text = "04";
            this.toolbarItem_CommSetting.Click += new System.EventHandler(this.toolbarItemCommSetting_Click);
            // 
            // toolbarItem_ParamEditor
            // 
            this.toolbarItem_ParamEditor.BeginGroup = true;
            this.toolbarItem_ParamEditor.Name = "toolbarItem_ParamEditor";
            this.toolbarItem_ParamEditor.Text = "05";
            this.toolbarItem_ParamEditor.Click += new System.EventHandler(this.toolbarItemParamEditor_Click);
            // 
            // toolbarItem_PSTLoopWizard
            // 
            this.toolbarItem_PSTLoopWizard.Name = "toolbarItem_PSTLoopWizard";
            this.toolbarItem_PSTLoopWizard.Text = "06";
            this.toolbarItem_PSTLoopWizard.Click += new System.EventHandler(this.toolbarItemPSTLoopWizard_Click);
            // 
            // toolbarItem_MotorConfig
            // 
            this.toolbarItem_MotorConfig.Name = "toolbarItem_MotorConfig";
            this.toolbarItem_MotorConfig.Text = "MotorConfig";
            this.toolbarItem_MotorConfig.Click += new System.EventHandler(this.toolbarItem_MotorConfig_Click);
            // 
            // toolbarItem_DigitalIoSetting
            // 
            this.toolbarItem_DigitalIoSetting.Name = "toolbarItem_DigitalIoSetting";
            this.toolbarItem_DigitalIoSetting.Text = "07";
            this.toolbarItem_DigitalIoSetting.Click += new System.EventHandler(this.toolbarItemDogitalIoSetting_Click);
            // 
            // toolbarItem_Debug
            // 
            this.toolbarItem_Debug.BeginGroup = true;
            this.toolbarItem_Debug.Name = "toolbarItem_Debug";
            this.toolbarItem_Debug.Text = "08";
            this.toolbarItem_Debug.Click += new System.EventHandler(this.toolbarItemDebug_Click);
            // 
            // toolbarItem_MotionDebug
            // 
            this.toolbarItem_MotionDebug.BeginGroup = true;
            this.toolbarItem_MotionDebug.Name = "toolbarItem_MotionDebug";
            this.toolbarItem_MotionDebug.Text = "13";
            this.toolbarItem_MotionDebug.Click += new System.EventHandler(this.toolbarItemMotionDebug_Click);
            // 
            // toolbarItem_DigitalIoMonitor
            // 
            this.toolbarItem_DigitalIoMonitor.Name = "toolbarItem_DigitalIoMonitor";
            this.toolbarItem_DigitalIoMonitor.Text = "09";
            this.toolbarItem_DigitalIoMonitor.Click += new System.EventHandler(this.toolbarItemDigitalIoMonitor_Click);
            // 
            // toolbarItem_StatusMonitor
            // 
            this.toolbarItem_StatusMonitor.BeginGroup = true;
            this.toolbarItem_StatusMonitor.Name = "toolbarItem_StatusMonitor";
            this.toolbarItem_StatusMonitor.Text = "10";
            this.toolbarItem_StatusMonitor.Click += new System.EventHandler(this.toolbarItemStatusMonitor_Click);
            // 
            // toolbarItem_AlarmInfoA
            // 
            this.toolbarItem_AlarmInfoA.Name = "toolbarItem_AlarmInfoA";
            this.toolbarItem_AlarmInfoA.Text = "11";
            this.toolbarItem_AlarmInfoA.Click += new System.EventHandler(this.toolbarItemAlarmInfo_Click);
            // 
            // toolbarItem_Oscilloscope
            // 
            this.toolbarItem_Oscilloscope.BeginGroup = true;
            this.toolbarItem_Oscilloscope.Name = "toolbarItem_Oscilloscope";
            this.toolbarItem_Oscilloscope.Text = "12";
            this.toolbarItem_Oscilloscope.Click += new System.EventHandler(this.toolbarItemOscilloscope_Click);
            // 
            // toolbarItem_ECam
            // 
            this.toolbarItem_ECam.BeginGroup = true;
            this.toolbarItem_ECam.Name = "toolbarItem_ECam";
            this.toolbarItem_ECam.Text = "14";
            this.toolbarItem_ECam.Click += new System.EventHandler(this.toolbarItemECam_Click);
            // 
            // toolbarItem_PnMonitor
            // 
            this.toolbarItem_PnMonitor.BeginGroup = true;
            this.toolbarItem_PnMonitor.Name = "toolbarItem_PnMonitor";
            this.toolbarItem_PnMonitor.Text = "读写Pn";
            // 
            // toolbarItem_DeviceInfo
            // 
            this.toolbarItem_DeviceInfo.BeginGroup = true;
            this.toolbarItem_DeviceInfo.Name = "toolbarItem_DeviceInfo";
            this.toolbarItem_DeviceInfo.Text = "设备信息";
            this.toolbarItem_DeviceInfo.Click += new System.EventHandler(this.toolbarItemViewDeviceInfo_Click);
            // 
            // bar_DriveState
            // 
            this.bar_DriveState.AccessibleDescription = "DotNetBar Bar (bar_DriveState)";
            this.bar_DriveState.AccessibleName = "DotNetBar Bar";
            this.bar_DriveState.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar_DriveState.BarType = DevComponents.DotNetBar.eBarType.DockWindow;
            this.bar_DriveState.CanDockTab = false;
            this.bar_DriveState.CanReorderTabs = false;
            this.bar_DriveState.DockLine = 2;
            this.bar_DriveState.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar_DriveState.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003SingleDot;
            this.bar_DriveState.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolbarItem_Online,
            this.toolbarItem_DriveSonOn,
            this.toolbarItem_DriveSonOff,
            this.toolbarItem_ConfirmAlarm,
            this.toolbarItem_DriveEmg,
            this.toolbarItem_DriveReboot,
            this.toolbarItem_SonInfo,
            this.toolbarItem_AlarmInfo,
            this.toolbarItem_DriveInfo,
            this.toolbarItem_OperationNote});
            this.bar_DriveState.ItemSpacing = 3;
            this.bar_DriveState.Location = new System.Drawing.Point(0, 53);
            this.bar_DriveState.Name = "bar_DriveState";
            this.bar_DriveState.Size = new System.Drawing.Size(1410, 26);
            this.bar_DriveState.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar_DriveState.TabIndex = 3;
            this.bar_DriveState.TabStop = false;
            this.bar_DriveState.Text = "设备状态";
            this.bar_DriveState.WrapItemsDock = true;
            // 
            // toolbarItem_Online
            // 
            this.toolbarItem_Online.Name = "toolbarItem_Online";
            this.toolbarItem_Online.Text = "连接驱动器";
            this.toolbarItem_Online.Click += new System.EventHandler(this.toolbarItem_Online_Click);
            // 
            // toolbarItem_DriveSonOn
            // 
            this.toolbarItem_DriveSonOn.BeginGroup = true;
            this.toolbarItem_DriveSonOn.Enabled = false;
            this.toolbarItem_DriveSonOn.Name = "toolbarItem_DriveSonOn";
            this.toolbarItem_DriveSonOn.Text = "使能ON";
            this.toolbarItem_DriveSonOn.Click += new System.EventHandler(this.toolbarItem_DriveSonOn_Click);
            // 
            // toolbarItem_DriveSonOff
            // 
            this.toolbarItem_DriveSonOff.Enabled = false;
            this.toolbarItem_DriveSonOff.Name = "toolbarItem_DriveSonOff";
            this.toolbarItem_DriveSonOff.Text = "使能OFF";
            this.toolbarItem_DriveSonOff.Click += new System.EventHandler(this.toolbarItem_DriveSonOff_Click);
            // 
            // toolbarItem_ConfirmAlarm
            // 
            this.toolbarItem_ConfirmAlarm.BeginGroup = true;
            this.toolbarItem_ConfirmAlarm.Enabled = false;
            this.toolbarItem_ConfirmAlarm.Name = "toolbarItem_ConfirmAlarm";
            this.toolbarItem_ConfirmAlarm.Text = "确认报警";
            this.toolbarItem_ConfirmAlarm.Click += new System.EventHandler(this.toolbarItem_ConfirmAlarm_Click);
            // 
            // toolbarItem_DriveEmg
            // 
            this.toolbarItem_DriveEmg.BeginGroup = true;
            this.toolbarItem_DriveEmg.Enabled = false;
            this.toolbarItem_DriveEmg.Name = "toolbarItem_DriveEmg";
            this.toolbarItem_DriveEmg.Text = "紧急停止";
            this.toolbarItem_DriveEmg.Click += new System.EventHandler(this.toolbarItem_DriveEmg_Click);
            // 
            // toolbarItem_DriveReboot
            // 
            this.toolbarItem_DriveReboot.BeginGroup = true;
            this.toolbarItem_DriveReboot.Enabled = false;
            this.toolbarItem_DriveReboot.Name = "toolbarItem_DriveReboot";
            this.toolbarItem_DriveReboot.Text = "驱动器热重启";
            this.toolbarItem_DriveReboot.Click += new System.EventHandler(this.toolbarItem_DriveReboot_Click);
            // 
            // toolbarItem_SonInfo
            // 
            this.toolbarItem_SonInfo.BackColor = System.Drawing.Color.DarkGray;
            this.toolbarItem_SonInfo.BeginGroup = true;
            this.toolbarItem_SonInfo.Name = "toolbarItem_SonInfo";
            this.toolbarItem_SonInfo.PaddingTop = 2;
            this.toolbarItem_SonInfo.Text = "使能状态";
            this.toolbarItem_SonInfo.TextAlignment = System.Drawing.StringAlignment.Center;
            this.toolbarItem_SonInfo.Width = 100;
            // 
            // toolbarItem_AlarmInfo
            // 
            this.toolbarItem_AlarmInfo.BackColor = System.Drawing.Color.DarkGray;
            this.toolbarItem_AlarmInfo.BeginGroup = true;
            this.toolbarItem_AlarmInfo.Name = "toolbarItem_AlarmInfo";
            this.toolbarItem_AlarmInfo.PaddingTop = 2;
            this.toolbarItem_AlarmInfo.Text = "报警状态";
            this.toolbarItem_AlarmInfo.TextAlignment = System.Drawing.StringAlignment.Center;
            this.toolbarItem_AlarmInfo.Width = 100;
            // 
            // toolbarItem_DriveInfo
            // 
            this.toolbarItem_DriveInfo.BackColor = System.Drawing.Color.DarkGray;
            this.toolbarItem_DriveInfo.BeginGroup = true;
            this.toolbarItem_DriveInfo.Name = "toolbarItem_DriveInfo";
            this.toolbarItem_DriveInfo.PaddingLeft = 5;
            this.toolbarItem_DriveInfo.PaddingTop = 2;
            this.toolbarItem_DriveInfo.Text = "当前模式/当前位置/当前速度/当前转矩";
            this.toolbarItem_DriveInfo.Width = 400;
            // 
            // toolbarItem_OperationNote
            // 
            this.toolbarItem_OperationNote.BackColor = System.Drawing.Color.DarkGray;
            this.toolbarItem_OperationNote.BeginGroup = true;
            this.toolbarItem_OperationNote.Name = "toolbarItem_OperationNote";
            this.toolbarItem_OperationNote.PaddingLeft = 5;
            this.toolbarItem_OperationNote.PaddingTop = 2;
            this.toolbarItem_OperationNote.Text = "离线状态，点击“连接驱动器”...";
            this.toolbarItem_OperationNote.Width = 360;
            // 
            // bar_DeviceControl
            // 
            this.bar_DeviceControl.AccessibleDescription = "DotNetBar Bar (bar_DeviceControl)";
            this.bar_DeviceControl.AccessibleName = "DotNetBar Bar";
            this.bar_DeviceControl.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar_DeviceControl.DockLine = 3;
            this.bar_DeviceControl.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar_DeviceControl.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003SingleDot;
            this.bar_DeviceControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolbarItem_NewProject2,
            this.toolbarItem_OpenProject2,
            this.toolbarItem_SaveProject2,
            this.toolbarItem_CommSetting2,
            this.toolbarItem_RwPn,
            this.toolbarItem_DeviceInfo2,
            this.toolbarItem_Online2,
            this.toolbarItem_HotReboot2,
            this.toolbarItem_OperationNote2});
            this.bar_DeviceControl.Location = new System.Drawing.Point(0, 80);
            this.bar_DeviceControl.Name = "bar_DeviceControl";
            this.bar_DeviceControl.Size = new System.Drawing.Size(821, 26);
            this.bar_DeviceControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar_DeviceControl.TabIndex = 6;
            this.bar_DeviceControl.TabStop = false;
            this.bar_DeviceControl.Text = "设备控制";
            this.bar_DeviceControl.WrapItemsDock = true;
            // 
            // toolbarItem_NewProject2
            // 
            this.toolbarItem_NewProject2.Name = "toolbarItem_NewProject2";
            this.toolbarItem_NewProject2.Text = "新建";
            this.toolbarItem_NewProject2.Click += new System.EventHandler(this.toolbarItem_NewProject2_Click);
            // 
            // toolbarItem_OpenProject2
            // 
            this.toolbarItem_OpenProject2.Name = "toolbarItem_OpenProject2";
            this.toolbarItem_OpenProject2.Text = "打开";
            this.toolbarItem_OpenProject2.Click += new System.EventHandler(this.toolbarItem_OpenProject2_Click);
            // 
            // toolbarItem_SaveProject2
            // 
            this.toolbarItem_SaveProject2.Name = "toolbarItem_SaveProject2";
            this.toolbarItem_SaveProject2.Text = "保存";
            this.toolbarItem_SaveProject2.Click += new System.EventHandler(this.toolbarItem_SaveProject2_Click);
            // 
            // toolbarItem_CommSetting2
            // 
            this.toolbarItem_CommSetting2.BeginGroup = true;
            this.toolbarItem_CommSetting2.Name = "toolbarItem_CommSetting2";
            this.toolbarItem_CommSetting2.Text = "通讯";
            this.toolbarItem_CommSetting2.Click += new System.EventHandler(this.toolbarItem_CommSetting2_Click);
            // 
            // toolbarItem_RwPn
            // 
            this.toolbarItem_RwPn.Name = "toolbarItem_RwPn";
            this.toolbarItem_RwPn.Text = "读写Pn";
            this.toolbarItem_RwPn.Click += new System.EventHandler(this.toolbarItem_RwPn_Click);
            // 
            // toolbarItem_DeviceInfo2
            // 
            this.toolbarItem_DeviceInfo2.Name = "toolbarItem_DeviceInfo2";
            this.toolbarItem_DeviceInfo2.Text = "设备信息";
            this.toolbarItem_DeviceInfo2.Click += new System.EventHandler(this.toolbarItem_DeviceInfo2_Click);
            // 
            // toolbarItem_Online2
            // 
            this.toolbarItem_Online2.BeginGroup = true;
            this.toolbarItem_Online2.Name = "toolbarItem_Online2";
            this.toolbarItem_Online2.Text = "连接/断开";
            this.toolbarItem_Online2.Click += new System.EventHandler(this.toolbarItem_Online2_Click);
            // 
            // toolbarItem_HotReboot2
            // 
            this.toolbarItem_HotReboot2.BeginGroup = true;
            this.toolbarItem_HotReboot2.Enabled = false;
            this.toolbarItem_HotReboot2.Name = "toolbarItem_HotReboot2";
            this.toolbarItem_HotReboot2.Text = "驱动器热重启";
            this.toolbarItem_HotReboot2.Click += new System.EventHandler(this.toolbarItem_HotReboot2_Click);
            // 
            // toolbarItem_OperationNote2
            // 
            this.toolbarItem_OperationNote2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toolbarItem_OperationNote2.BeginGroup = true;
            this.toolbarItem_OperationNote2.Name = "toolbarItem_OperationNote2";
            this.toolbarItem_OperationNote2.PaddingLeft = 5;
            this.toolbarItem_OperationNote2.PaddingTop = 2;
            this.toolbarItem_OperationNote2.Text = "离线状态，点击“连接驱动器”...";
            this.toolbarItem_OperationNote2.Width = 400;
            // 
            // bar_Axis1
            // 
            this.bar_Axis1.AccessibleDescription = "DotNetBar Bar (bar_Axis1)";
            this.bar_Axis1.AccessibleName = "DotNetBar Bar";
            this.bar_Axis1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar_Axis1.DockLine = 4;
            this.bar_Axis1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar_Axis1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003SingleDot;
            this.bar_Axis1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem_Axis1Caption,
            this.toolbarItem_Axis1_SonOn,
            this.toolbarItem_Axis1_SonOff,
            this.toolbarItem_Axis1_ConfirmAlarm,
            this.toolbarItem_Axis1_EmcyStop,
            this.labelItem_Axis1_SonState,
            this.labelItem_Axis1_AlarmCode,
            this.labelItem_Axis1_PVT});
            this.bar_Axis1.Location = new System.Drawing.Point(0, 107);
            this.bar_Axis1.Name = "bar_Axis1";
            this.bar_Axis1.Size = new System.Drawing.Size(898, 26);
            this.bar_Axis1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar_Axis1.TabIndex = 4;
            this.bar_Axis1.TabStop = false;
            this.bar_Axis1.Text = "轴1";
            this.bar_Axis1.WrapItemsDock = true;
            // 
            // labelItem_Axis1Caption
            // 
            this.labelItem_Axis1Caption.Name = "labelItem_Axis1Caption";
            this.labelItem_Axis1Caption.Text = "轴1：";
            this.labelItem_Axis1Caption.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // toolbarItem_Axis1_SonOn
            // 
            this.toolbarItem_Axis1_SonOn.BeginGroup = true;
            this.toolbarItem_Axis1_SonOn.Enabled = false;
            this.toolbarItem_Axis1_SonOn.Name = "toolbarItem_Axis1_SonOn";
            this.toolbarItem_Axis1_SonOn.Text = "使能ON";
            this.toolbarItem_Axis1_SonOn.Click += new System.EventHandler(this.toolbarItem_Axis1_SonOn_Click);
            // 
            // toolbarItem_Axis1_SonOff
            // 
            this.toolbarItem_Axis1_SonOff.Enabled = false;
            this.toolbarItem_Axis1_SonOff.Name = "toolbarItem_Axis1_SonOff";
            this.toolbarItem_Axis1_SonOff.Text = "使能OFF";
            this.toolbarItem_Axis1_SonOff.Click += new System.EventHandler(this.toolbarItem_Axis1_SonOff_Click);
            // 
            // toolbarItem_Axis1_ConfirmAlarm
            // 
            this.toolbarItem_Axis1_ConfirmAlarm.BeginGroup = true;
            this.toolbarItem_Axis1_ConfirmAlarm.Enabled = false;
            this.toolbarItem_Axis1_ConfirmAlarm.Name = "toolbarItem_Axis1_ConfirmAlarm";
            this.toolbarItem_Axis1_ConfirmAlarm.Text = "确认报警";
            this.toolbarItem_Axis1_ConfirmAlarm.Click += new System.EventHandler(this.toolbarItem_Axis1_ConfirmAlarm_Click);
            // 
            // toolbarItem_Axis1_EmcyStop
            // 
            this.toolbarItem_Axis1_EmcyStop.BeginGroup = true;
            this.toolbarItem_Axis1_EmcyStop.Enabled = false;
            this.toolbarItem_Axis1_EmcyStop.Name = "toolbarItem_Axis1_EmcyStop";
            this.toolbarItem_Axis1_EmcyStop.Text = "紧急停止";
            this.toolbarItem_Axis1_EmcyStop.Click += new System.EventHandler(this.toolbarItem_Axis1_EmcyStop_Click);
            // 
            // labelItem_Axis1_SonState
            // 
            this.labelItem_Axis1_SonState.BackColor = System.Drawing.SystemColors.ControlDark;
            this.labelItem_Axis1_SonState.BeginGroup = true;
            this.labelItem_Axis1_SonState.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelItem_Axis1_SonState.Name = "labelItem_Axis1_SonState";
            this.labelItem_Axis1_SonState.PaddingLeft = 5;
            this.labelItem_Axis1_SonState.PaddingTop = 2;
            this.labelItem_Axis1_SonState.Text = "使能状态";
            this.labelItem_Axis1_SonState.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelItem_Axis1_SonState.Width = 100;
            // 
            // labelItem_Axis1_AlarmCode
            // 
            this.labelItem_Axis1_AlarmCode.BackColor = System.Drawing.SystemColors.ControlDark;
            this.labelItem_Axis1_AlarmCode.BeginGroup = true;
            this.labelItem_Axis1_AlarmCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelItem_Axis1_AlarmCode.Name = "labelItem_Axis1_AlarmCode";
            this.labelItem_Axis1_AlarmCode.PaddingLeft = 5;
            this.labelItem_Axis1_AlarmCode.PaddingTop = 2;
            this.labelItem_Axis1_AlarmCode.Text = "报警状态";
            this.labelItem_Axis1_AlarmCode.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelItem_Axis1_AlarmCode.Width = 100;
            // 
            // labelItem_Axis1_PVT
            // 
            this.labelItem_Axis1_PVT.BackColor = System.Drawing.SystemColors.ControlDark;
            this.labelItem_Axis1_PVT.BeginGroup = true;
            this.labelItem_Axis1_PVT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelItem_Axis1_PVT.Name = "labelItem_Axis1_PVT";
            this.labelItem_Axis1_PVT.PaddingLeft = 5;
            this.labelItem_Axis1_PVT.PaddingTop = 2;
            this.labelItem_Axis1_PVT.Text = "当前模式/当前位置/当前速度/当前转矩";
            this.labelItem_Axis1_PVT.Width = 400;
            // 
            // bar_Axis2
            // 
            this.bar_Axis2.AccessibleDescription = "DotNetBar Bar (bar_Axis2)";
            this.bar_Axis2.AccessibleName = "DotNetBar Bar";
            this.bar_Axis2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar_Axis2.DockLine = 5;
            this.bar_Axis2.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar_Axis2.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003SingleDot;
            this.bar_Axis2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem_Axis2Caption,
            this.toolbarItem_Axis2_SonOn,
            this.toolbarItem_Axis2_SonOff,
            this.toolbarItem_Axis2_ConfirmAlarm,
            this.toolbarItem_Axis2_EmcyStop,
            this.labelItem_Axis2_SonState,
            this.labelItem_Axis2_AlarmCode,
            this.labelItem_Axis2_PVT});
            this.bar_Axis2.Location = new System.Drawing.Point(0, 134);
            this.bar_Axis2.Name = "bar_Axis2";
            this.bar_Axis2.Size = new System.Drawing.Size(898, 26);
            this.bar_Axis2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar_Axis2.TabIndex = 5;
            this.bar_Axis2.TabStop = false;
            this.bar_Axis2.Text = "轴2";
            this.bar_Axis2.WrapItemsDock = true;
            // 
            // labelItem_Axis2Caption
            // 
            this.labelItem_Axis2Caption.Name = "labelItem_Axis2Caption";
            this.labelItem_Axis2Caption.Text = "轴2：";
            this.labelItem_Axis2Caption.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // toolbarItem_Axis2_SonOn
            // 
            this.toolbarItem_Axis2_SonOn.BeginGroup = true;
            this.toolbarItem_Axis2_SonOn.Enabled = false;
            this.toolbarItem_Axis2_SonOn.Name = "toolbarItem_Axis2_SonOn";
            this.toolbarItem_Axis2_SonOn.Text = "使能ON";
            this.toolbarItem_Axis2_SonOn.Click += new System.EventHandler(this.toolbarItem_Axis2_SonOn_Click);
            // 
            // toolbarItem_Axis2_SonOff
            // 
            this.toolbarItem_Axis2_SonOff.Enabled = false;
            this.toolbarItem_Axis2_SonOff.Name = "toolbarItem_Axis2_SonOff";
            this.toolbarItem_Axis2_SonOff.Text = "使能OFF";
            this.toolbarItem_Axis2_SonOff.Click += new System.EventHandler(this.toolbarItem_Axis2_SonOff_Click);
            // 
            // toolbarItem_Axis2_ConfirmAlarm
            // 
            this.toolbarItem_Axis2_ConfirmAlarm.BeginGroup = true;
            this.toolbarItem_Axis2_ConfirmAlarm.Enabled = false;
            this.toolbarItem_Axis2_ConfirmAlarm.Name = "toolbarItem_Axis2_ConfirmAlarm";
            this.toolbarItem_Axis2_ConfirmAlarm.Text = "确认报警";
            this.toolbarItem_Axis2_ConfirmAlarm.Click += new System.EventHandler(this.toolbarItem_Axis2_ConfirmAlarm_Click);
            // 
            // toolbarItem_Axis2_EmcyStop
            // 
            this.toolbarItem_Axis2_EmcyStop.BeginGroup = true;
            this.toolbarItem_Axis2_EmcyStop.Enabled = false;
            this.toolbarItem_Axis2_EmcyStop.Name = "toolbarItem_Axis2_EmcyStop";
            this.toolbarItem_Axis2_EmcyStop.Text = "紧急停止";
            this.toolbarItem_Axis2_EmcyStop.Click += new System.EventHandler(this.toolbarItem_Axis2_EmcyStop_Click);
            // 
            // labelItem_Axis2_SonState
            // 
            this.labelItem_Axis2_SonState.BackColor = System.Drawing.SystemColors.ControlDark;
            this.labelItem_Axis2_SonState.BeginGroup = true;
            this.labelItem_Axis2_SonState.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelItem_Axis2_SonState.Name = "labelItem_Axis2_SonState";
            this.labelItem_Axis2_SonState.PaddingLeft = 5;
            this.labelItem_Axis2_SonState.PaddingTop = 2;
            this.labelItem_Axis2_SonState.Text = "使能状态";
            this.labelItem_Axis2_SonState.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelItem_Axis2_SonState.Width = 100;
            // 
            // labelItem_Axis2_AlarmCode
            // 
            this.labelItem_Axis2_AlarmCode.BackColor = System.Drawing.SystemColors.ControlDark;
            this.labelItem_Axis2_AlarmCode.BeginGroup = true;
            this.labelItem_Axis2_AlarmCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelItem_Axis2_AlarmCode.Name = "labelItem_Axis2_AlarmCode";
            this.labelItem_Axis2_AlarmCode.PaddingLeft = 5;
            this.labelItem_Axis2_AlarmCode.PaddingTop = 2;
            this.labelItem_Axis2_AlarmCode.Text = "报警状态";
            this.labelItem_Axis2_AlarmCode.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelItem_Axis2_AlarmCode.Width = 100;
            // 
            // labelItem_Axis2_PVT
            // 
            this.labelItem_Axis2_PVT.BackColor = System.Drawing.SystemColors.ControlDark;
            this.labelItem_Axis2_PVT.BeginGroup = true;
            this.labelItem_Axis2_PVT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelItem_Axis2_PVT.Name = "labelItem_Axis2_PVT";
            this.labelItem_Axis2_PVT.PaddingLeft = 5;
            this.labelItem_Axis2_PVT.PaddingTop = 2;
            this.labelItem_Axis2_PVT.Text = "当前模式/当前位置/当前速度/当前转矩";
            this.labelItem_Axis2_PVT.Width = 400;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new System.Drawing.Point(0, 160);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(1443, 0);
            this.dockSite3.TabIndex = 2;
            this.dockSite3.TabStop = false;
            // 
            // styleManagerMain
            // 
            this.styleManagerMain.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2010Silver;
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.Text = "dockContainerItem1";
            // 
            // dockContainerItem2
            // 
            this.dockContainerItem2.Name = "dockContainerItem2";
            this.dockContainerItem2.Text = "dockContainerItem2";
            // 
            // deviceStatePane_RebootFlag
            // 
            this.deviceStatePane_RebootFlag.BackColor = System.Drawing.Color.Transparent;
            this.deviceStatePane_RebootFlag.Description = "";
            this.deviceStatePane_RebootFlag.Location = new System.Drawing.Point(9, 1);
            this.deviceStatePane_RebootFlag.Margin = new System.Windows.Forms.Padding(4);
            this.deviceStatePane_RebootFlag.Name = "deviceStatePane_RebootFlag";
            this.deviceStatePane_RebootFlag.Size = new System.Drawing.Size(343, 16);
            this.deviceStatePane_RebootFlag.State = -1;
            this.deviceStatePane_RebootFlag.TabIndex = 0;
            this.deviceStatePane_RebootFlag.TipText = "";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1443, 631);
            this.Controls.Add(this.dockSite_Client);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(638, 476);
            this.Name = "MainForm";
            this.Text = "Lorvebex";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
            this.dockSite_Client.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar_Document)).EndInit();
            this.dockSite1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barProject)).EndInit();
            this.barProject.ResumeLayout(false);
            this.panelDockContainerProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeProject)).EndInit();
            this.dockSite8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barStatus)).EndInit();
            this.barStatus.ResumeLayout(false);
            this.dockSite7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barMainMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar_DriveState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar_DeviceControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar_Axis1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar_Axis2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
