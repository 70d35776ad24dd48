/*
 * Builds the project navigation tree shown in advTreeProject for a DriveProject, in three layouts
 * of different depth. Each method empties the tree and the command registrations held by
 * projectTree, then suspends layout. It adds a root node named after the project and nests
 * function nodes beneath it through projectTree.AddNode. For each node that opens something, one
 * handler is registered under the node's name for both double-click and Enter, so mouse and
 * keyboard open the same form. Capability checks on drvPrj.DrvInfo decide which nodes appear, and
 * at the end layout resumes and the whole tree is expanded.
 */
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Linq.Expressions;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using System.Security.Cryptography;

using IXRANEX.ProductInfo;
using DevComponents.AdvTree;
using ServoLib.Project;

namespace ServoLib.UI
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Project

        /// <summary>
        /// 載入專案樹狀圖(標準)
        /// </summary>
        /// <param name="drvPrj"></param>
        private void LoadProjectTree(DriveProject drvPrj)
        {
            // Returns before touching the tree when there is no ProjectTree helper or no active
            // project, so the nodes and handlers already displayed stay as they are.
            if (projectTree == null || !HasAvtiveProject())
                return;

            // Handlers are registered by node name rather than by Node object, so the command
            // registrations are emptied together with the node collection and the rebuild below
            // re-attaches a handler for each node it creates.
            this.projectTree.ClearAllNodeCommands();
            this.advTreeProject.Nodes.Clear();
            // Layout is suspended after the clear and held through the many AddNode calls, so
            // individual insertions do not each trigger a layout pass.
            this.advTreeProject.SuspendLayout();

            // Names, texts and images come from three lookup objects on projectTree. Names are the
            // keys that commands are attached to, texts are what the user sees, and images are
            // indexes passed to AddNode.
            ProjectTree.NodeNames nodeNames = this.projectTree.TreeNodeNames;
            ProjectTree.NodeTexts nodeTexts = this.projectTree.TreeNodeTexts;
            ProjectTree.NodeImages nodeImages = this.projectTree.TreeNodeImages;

            string displayName = drvPrj.Property.Text;  // 專案名稱

            // A null or empty name gets the localized axis text and is written back into the
            // project, so later rebuilds and other readers of Property.Text see the same name. A
            // name made only of spaces is not empty under IsNullOrEmpty and is kept as it is.
            if (string.IsNullOrEmpty(displayName))  // 首次開啟未命名的專案, 預設為"軸"
            {
                displayName = nodeTexts.Axis;
                drvPrj.Property.Text = displayName;
            }

            // The root node carries the project's name rather than a fixed text, and every section
            // below is added into its Nodes collection, giving a single top-level entry.
            Node axis = projectTree.AddNode(advTreeProject.Nodes, nodeNames.Axis, displayName, nodeImages.IndexOfAxis);

            #region 設定

            // Parameter editing sits directly under the root, ahead of the Setting group, and
            // double-click and Enter both call ShowParamEditorForm through the node name.
            Node node_Parameter = this.projectTree.AddNode(axis.Nodes, nodeNames.ParameterEditor, nodeTexts.ParameterEditor, nodeImages.IndexOfParameterEditor);	// 參數設定
            this.projectTree.AttachNodeDBClickCommand(nodeNames.ParameterEditor, new ProjectTree.NodeDBClickHandleMethod(this.ShowParamEditorForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.ParameterEditor, new ProjectTree.NodeEnterHandleMethod(this.ShowParamEditorForm));
            // Setting is a group node with no handler of its own, and its children depend on the
            // drive platform checks below.
            Node setting = this.projectTree.AddNode(axis.Nodes, nodeNames.Setting, nodeTexts.Setting, nodeImages.IndexOfSetting);	// 系統組態

            // Rx-platform drives get a motor configuration entry, and other drives get the PST
            // loop wizard instead. Example: an Rx drive's Setting group holds MotorConfig then
            // DigitalIoSetting, while any other drive's holds PSTLoopWizard then DigitalIoSetting.
            if (drvPrj.DrvInfo.IsRxPlatformSeries())
            {
                Node motorconfig = this.projectTree.AddNode(setting.Nodes, nodeNames.MotorConfig, nodeTexts.MotorConfig, nodeImages.IndexOfMotorConfig);	//馬達組態
                this.projectTree.AttachNodeDBClickCommand(nodeNames.MotorConfig, new ProjectTree.NodeDBClickHandleMethod(this.ShowMotorConfigForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.MotorConfig, new ProjectTree.NodeEnterHandleMethod(this.ShowMotorConfigForm));
            }

            // This is the exact negation of the condition above, written as a separate test
            // instead of an else, so each build adds exactly one of the two entries.
            if (!drvPrj.DrvInfo.IsRxPlatformSeries())
            {
                Node pstLoopWizard = this.projectTree.AddNode(setting.Nodes, nodeNames.PSTLoopWizard, nodeTexts.PSTLoopWizard, nodeImages.IndexOfPSTLoopWizard);	//PST電流迴路高速精靈
                this.projectTree.AttachNodeDBClickCommand(nodeNames.PSTLoopWizard, new ProjectTree.NodeDBClickHandleMethod(this.ShowPSTLoopWizardForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.PSTLoopWizard, new ProjectTree.NodeEnterHandleMethod(this.ShowPSTLoopWizardForm));
            }

            // The DI/DO setting is added for every drive and is the last child created in the
            // Setting group.
            Node portconfig = this.projectTree.AddNode(setting.Nodes, nodeNames.DigitalIoSetting, nodeTexts.DigitalIoSetting, nodeImages.IndexOfDigitalIoSetting);	// DI/DO 設定
            this.projectTree.AttachNodeDBClickCommand(nodeNames.DigitalIoSetting, new ProjectTree.NodeDBClickHandleMethod(this.ShowPortConfigForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.DigitalIoSetting, new ProjectTree.NodeEnterHandleMethod(this.ShowPortConfigForm));

            #endregion

            #region 連線
            // Online groups the drive-operation entries, and for Rx drives the motor wizard is
            // added first.
            Node online = this.projectTree.AddNode(axis.Nodes, nodeNames.Online, nodeTexts.Online, nodeImages.IndexOfOnline);	// 連線
            if (drvPrj.DrvInfo.IsRxPlatformSeries())
            {
                Node motorwizard = this.projectTree.AddNode(online.Nodes, nodeNames.MotorWizard, nodeTexts.MotorWizard, nodeImages.IndexOfMotorWizard);	// 馬達精靈
                this.projectTree.AttachNodeDBClickCommand(nodeNames.MotorWizard, new ProjectTree.NodeDBClickHandleMethod(this.ShowMotorWizardForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.MotorWizard, new ProjectTree.NodeEnterHandleMethod(this.ShowMotorWizardForm));
            }

            // DebugRun is common to all platforms and follows the optional motor wizard.
            Node debugrun = this.projectTree.AddNode(online.Nodes, nodeNames.DebugRun, nodeTexts.DebugRun, nodeImages.IndexOfDebugRun);	// 測試運轉
            this.projectTree.AttachNodeDBClickCommand(nodeNames.DebugRun, new ProjectTree.NodeDBClickHandleMethod(this.ShowDebugRunForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.DebugRun, new ProjectTree.NodeEnterHandleMethod(this.ShowDebugRunForm));
            // Both branches add a debug entry, but under different node names and forms. Rx drives
            // get PositionDebug with ShowPositionDebugForm, and other drives get MotionDebug with
            // ShowMotionDebugForm.
            if (drvPrj.DrvInfo.IsRxPlatformSeries())
            {
                Node positiondebug = this.projectTree.AddNode(online.Nodes, nodeNames.PositionDebug, nodeTexts.PositionDebug, nodeImages.IndexOfPositionDebug);	// 運轉偵錯/調整
                this.projectTree.AttachNodeDBClickCommand(nodeNames.PositionDebug, new ProjectTree.NodeDBClickHandleMethod(this.ShowPositionDebugForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.PositionDebug, new ProjectTree.NodeEnterHandleMethod(this.ShowPositionDebugForm));
            }
            else
            {
                Node motiondebug = this.projectTree.AddNode(online.Nodes, nodeNames.MotionDebug, nodeTexts.MotionDebug, nodeImages.IndexOfMotionDebug);	// 運轉偵錯/調整
                this.projectTree.AttachNodeDBClickCommand(nodeNames.MotionDebug, new ProjectTree.NodeDBClickHandleMethod(this.ShowMotionDebugForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.MotionDebug, new ProjectTree.NodeEnterHandleMethod(this.ShowMotionDebugForm));
            }
            // The four tuning and analysis entries are added only for Rx drives. Example: an Rx
            // drive's Online group ends up with seven children (MotorWizard, DebugRun,
            // PositionDebug, InertiaIdentify, TuneFree, AutoTune, EasyFFT), while any other
            // drive's has two (DebugRun, MotionDebug).
            if (drvPrj.DrvInfo.IsRxPlatformSeries())
            {
                Node inertiaidentify = this.projectTree.AddNode(online.Nodes, nodeNames.InertiaIdentify, nodeTexts.InertiaIdentify, nodeImages.IndexOfInertiaIdentify);	// 慣量辨識
                this.projectTree.AttachNodeDBClickCommand(nodeNames.InertiaIdentify, new ProjectTree.NodeDBClickHandleMethod(this.ShowInertiaIdentifyForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.InertiaIdentify, new ProjectTree.NodeEnterHandleMethod(this.ShowInertiaIdentifyForm));
                Node tunefree = this.projectTree.AddNode(online.Nodes, nodeNames.TuneFree, nodeTexts.TuneFree, nodeImages.IndexOfTuneFree);	// TuneFree
                this.projectTree.AttachNodeDBClickCommand(nodeNames.TuneFree, new ProjectTree.NodeDBClickHandleMethod(this.ShowTuneFreeForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.TuneFree, new ProjectTree.NodeEnterHandleMethod(this.ShowTuneFreeForm));
                // The node name is AutoTune but the visible text comes from nodeTexts.AutoTuning.
                // Handlers are attached by the name, so the name is the key that must match in
                // both Attach calls.
                Node autotune = this.projectTree.AddNode(online.Nodes, nodeNames.AutoTune, nodeTexts.AutoTuning, nodeImages.IndexOfAutoTune);	// Auto Tuning
                this.projectTree.AttachNodeDBClickCommand(nodeNames.AutoTune, new ProjectTree.NodeDBClickHandleMethod(this.ShowAutoTuneForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.AutoTune, new ProjectTree.NodeEnterHandleMethod(this.ShowAutoTuneForm));
                Node easyFFT = this.projectTree.AddNode(online.Nodes, nodeNames.EasyFFT, nodeTexts.EasyFFT, nodeImages.IndexOfEasyFFT);	// Easy FFT
                this.projectTree.AttachNodeDBClickCommand(nodeNames.EasyFFT, new ProjectTree.NodeDBClickHandleMethod(this.ShowEasyFFTForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.EasyFFT, new ProjectTree.NodeEnterHandleMethod(this.ShowEasyFFTForm));
            }
            #endregion
            #region 監視
            // The Monitor group uses the literal name "Monitor" and a text from GetCommonString
            // instead of the nodeNames and nodeTexts objects. It reuses the Online image index and
            // has no handler attached.
            Node monitor = projectTree.AddNode(axis.Nodes, "Monitor", GetCommonString("Main_Monitor"), nodeImages.IndexOfOnline);
            // DI/DO monitor, status monitor and alarm info are added for every drive, in that
            // order.
            Node digitalio_monitor = this.projectTree.AddNode(monitor.Nodes, nodeNames.DigitalIoMonitor, nodeTexts.DigitalIoMonitor, nodeImages.IndexOfDigitalIoMonitor);	// DI/DO 監視
            this.projectTree.AttachNodeDBClickCommand(nodeNames.DigitalIoMonitor, new ProjectTree.NodeDBClickHandleMethod(this.ShowPortMonitorForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.DigitalIoMonitor, new ProjectTree.NodeEnterHandleMethod(this.ShowPortMonitorForm));
            Node statusmonitor = this.projectTree.AddNode(monitor.Nodes, nodeNames.StatusMonitor, nodeTexts.StatusMonitor, nodeImages.IndexOfStatusMonitor);	// 狀態監視器
            this.projectTree.AttachNodeDBClickCommand(nodeNames.StatusMonitor, new ProjectTree.NodeDBClickHandleMethod(this.ShowParamMonitorForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.StatusMonitor, new ProjectTree.NodeEnterHandleMethod(this.ShowParamMonitorForm));
            Node alarminfo = this.projectTree.AddNode(monitor.Nodes, nodeNames.AlarmInfo, nodeTexts.AlarmInfo, nodeImages.IndexOfAlarmInfo);	// 伺服警報資訊
            this.projectTree.AttachNodeDBClickCommand(nodeNames.AlarmInfo, new ProjectTree.NodeDBClickHandleMethod(this.ShowAlarmInfoForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.AlarmInfo, new ProjectTree.NodeEnterHandleMethod(this.ShowAlarmInfoForm));
            // IsCanDrive and IsEcatDrive are tested independently. A drive satisfying both gets
            // both fieldbus monitors, and one satisfying neither gets only the three common
            // monitor entries.
            if (drvPrj.DrvInfo.IsCanDrive())
            {
                Node canmonitor = this.projectTree.AddNode(monitor.Nodes, nodeNames.CANopenMonitor, nodeTexts.CANopenMonitor, nodeImages.IndexOfCANopenMonitor);	// CANopen 監視
                this.projectTree.AttachNodeDBClickCommand(nodeNames.CANopenMonitor, new ProjectTree.NodeDBClickHandleMethod(this.ShowCANopenMonitorForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.CANopenMonitor, new ProjectTree.NodeEnterHandleMethod(this.ShowCANopenMonitorForm));
            }
            if (drvPrj.DrvInfo.IsEcatDrive())
            {
                Node ecatmonitor = this.projectTree.AddNode(monitor.Nodes, nodeNames.EcatMonitor, nodeTexts.EcatMonitor, nodeImages.IndexOfEcatMonitor);	// EtherCAT 監視
                this.projectTree.AttachNodeDBClickCommand(nodeNames.EcatMonitor, new ProjectTree.NodeDBClickHandleMethod(this.ShowEtherCATMonitorForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.EcatMonitor, new ProjectTree.NodeEnterHandleMethod(this.ShowEtherCATMonitorForm));
            }
            #endregion


            #region 工具
            // 工具
            Node tool = this.projectTree.AddNode(axis.Nodes, nodeNames.Tool, nodeTexts.Tool, nodeImages.IndexOfTool);

            // ECam appears only when IsECamProject accepts the project, and when present it is
            // created before the other tools.
            if (IsECamProject(drvPrj))
            {
                Node ecam = this.projectTree.AddNode(tool.Nodes, nodeNames.ECam, nodeTexts.ECam, nodeImages.IndexOfECam);	// ECam
                this.projectTree.AttachNodeDBClickCommand(nodeNames.ECam, new ProjectTree.NodeDBClickHandleMethod(this.ShowECamForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.ECam, new ProjectTree.NodeEnterHandleMethod(this.ShowECamForm));
            }

            // Oscilloscope, manual Pn read/write and drive info are added unconditionally, so the
            // Tool group holds at least these three entries.
            Node oscilloscope = this.projectTree.AddNode(tool.Nodes, nodeNames.Oscilloscope, nodeTexts.Oscilloscope, nodeImages.IndexOfOscilloscope);	// Oscilloscope
            this.projectTree.AttachNodeDBClickCommand(nodeNames.Oscilloscope, new ProjectTree.NodeDBClickHandleMethod(this.ShowOscilloscopeForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.Oscilloscope, new ProjectTree.NodeEnterHandleMethod(this.ShowOscilloscopeForm));

            Node pnmonitor = this.projectTree.AddNode(tool.Nodes, nodeNames.ReadWritePn, nodeTexts.ReadWritePn, nodeImages.IndexOfReadWritePn);	// 手動指令
            this.projectTree.AttachNodeDBClickCommand(nodeNames.ReadWritePn, new ProjectTree.NodeDBClickHandleMethod(this.ShowPnMonitorForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.ReadWritePn, new ProjectTree.NodeEnterHandleMethod(this.ShowPnMonitorForm));

            Node deviceinfo = this.projectTree.AddNode(tool.Nodes, nodeNames.DriveInfo, nodeTexts.DriveInfo, nodeImages.IndexOfDriveInfo); //機組種類資訊
            this.projectTree.AttachNodeDBClickCommand(nodeNames.DriveInfo, new ProjectTree.NodeDBClickHandleMethod(this.ShowDeviceInfoForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.DriveInfo, new ProjectTree.NodeEnterHandleMethod(this.ShowDeviceInfoForm));
            #endregion

            // ResumeLayout(false) lifts the suspension without forcing an immediate layout pass,
            // and ExpandAll then opens every group so each entry is visible after a rebuild.
            this.advTreeProject.ResumeLayout(false);
            this.advTreeProject.ExpandAll();
        }
        private void LoadProjectTree_V2(DriveProject drvPrj)
        {
            // This variant checks the project and helper objects separately and does not consult
            // HasAvtiveProject, so it builds whenever both objects exist.
            if (drvPrj == null)
                return;

            if (projectTree == null)
                return;

            // This follows the same clear-then-suspend sequence as LoadProjectTree: command
            // registrations and nodes are emptied before any node is re-added.
            this.projectTree.ClearAllNodeCommands();
            this.advTreeProject.Nodes.Clear();
            this.advTreeProject.SuspendLayout();

            ProjectTree.NodeNames nodeNames = this.projectTree.TreeNodeNames;
            ProjectTree.NodeTexts nodeTexts = this.projectTree.TreeNodeTexts;
            ProjectTree.NodeImages nodeImages = this.projectTree.TreeNodeImages;

            string displayName = drvPrj.Property.Text;	//專案名稱

            // Defaulting works as in LoadProjectTree. A null or empty name becomes nodeTexts.Axis
            // and is stored in the project, while names made only of whitespace pass through
            // unchanged.
            if (string.IsNullOrEmpty(displayName))  // 首次開啟未命名的專案, 預設為"軸"
            {
                displayName = nodeTexts.Axis;
                drvPrj.Property.Text = displayName;
            }

            Node axis = projectTree.AddNode(advTreeProject.Nodes, nodeNames.Axis, displayName, nodeImages.IndexOfAxis);
            #region 設定
            Node node_Parameter = this.projectTree.AddNode(axis.Nodes, nodeNames.ParameterEditor, nodeTexts.ParameterEditor, nodeImages.IndexOfParameterEditor);	// 參數設定
            this.projectTree.AttachNodeDBClickCommand(nodeNames.ParameterEditor, new ProjectTree.NodeDBClickHandleMethod(this.ShowParamEditorForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.ParameterEditor, new ProjectTree.NodeEnterHandleMethod(this.ShowParamEditorForm));
            Node setting = this.projectTree.AddNode(axis.Nodes, nodeNames.Setting, nodeTexts.Setting, nodeImages.IndexOfSetting);		// 系統組態	

            // This layout has no platform branch for the Setting group. Motor configuration and
            // DI/DO setting are always present, and the PST loop wizard is not offered.
            Node motorconfig = this.projectTree.AddNode(setting.Nodes, nodeNames.MotorConfig, nodeTexts.MotorConfig, nodeImages.IndexOfMotorConfig);	//馬達組態
            this.projectTree.AttachNodeDBClickCommand(nodeNames.MotorConfig, new ProjectTree.NodeDBClickHandleMethod(this.ShowMotorConfigForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.MotorConfig, new ProjectTree.NodeEnterHandleMethod(this.ShowMotorConfigForm));

            Node portconfig = this.projectTree.AddNode(setting.Nodes, nodeNames.DigitalIoSetting, nodeTexts.DigitalIoSetting, nodeImages.IndexOfDigitalIoSetting);	// DI/DO 設定
            this.projectTree.AttachNodeDBClickCommand(nodeNames.DigitalIoSetting, new ProjectTree.NodeDBClickHandleMethod(this.ShowPortConfigForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.DigitalIoSetting, new ProjectTree.NodeEnterHandleMethod(this.ShowPortConfigForm));

            // The MC table entry needs both conditions. A 600-series CAN drive gets it as a third
            // Setting child, while a 600-series drive without CAN, or a CAN drive of another
            // series, does not.
            if (drvPrj.DrvInfo.Is600Series() && drvPrj.DrvInfo.IsCanDrive())
            {
                Node mctable = projectTree.AddNode(setting.Nodes, nodeNames.McTable, nodeTexts.McTable, nodeImages.IndexOfMcTable);
                this.projectTree.AttachNodeDBClickCommand(nodeNames.McTable, new ProjectTree.NodeDBClickHandleMethod(this.ShowMcTableForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.McTable, new ProjectTree.NodeEnterHandleMethod(this.ShowMcTableForm));
            }
            #endregion
            #region 連線
            // Every entry from the first layout's Rx-only Online branch is present here
            // unconditionally. The Online group always ends up with seven children: MotorWizard,
            // DebugRun, PositionDebug, InertiaIdentify, TuneFree, AutoTune and EasyFFT.
            Node online = this.projectTree.AddNode(axis.Nodes, nodeNames.Online, nodeTexts.Online, nodeImages.IndexOfOnline);	// 連線
            Node motorwizard = this.projectTree.AddNode(online.Nodes, nodeNames.MotorWizard, nodeTexts.MotorWizard, nodeImages.IndexOfMotorWizard);	// 馬達精靈
            this.projectTree.AttachNodeDBClickCommand(nodeNames.MotorWizard, new ProjectTree.NodeDBClickHandleMethod(this.ShowMotorWizardForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.MotorWizard, new ProjectTree.NodeEnterHandleMethod(this.ShowMotorWizardForm));

            Node debugrun = this.projectTree.AddNode(online.Nodes, nodeNames.DebugRun, nodeTexts.DebugRun, nodeImages.IndexOfDebugRun);	// 測試運轉
            this.projectTree.AttachNodeDBClickCommand(nodeNames.DebugRun, new ProjectTree.NodeDBClickHandleMethod(this.ShowDebugRunForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.DebugRun, new ProjectTree.NodeEnterHandleMethod(this.ShowDebugRunForm));

            // Both branches create the same PositionDebug node with the same name, text and image,
            // and only the handler differs: 700-series drives open ShowPositionDebugForm_V2.
            // Because commands are keyed by name, the tree looks identical and only the form it
            // opens changes.
            if (drvPrj.DrvInfo.Is700Series())
            {
                Node positiondebug = this.projectTree.AddNode(online.Nodes, nodeNames.PositionDebug, nodeTexts.PositionDebug, nodeImages.IndexOfPositionDebug);	// 運轉偵錯/調整
                this.projectTree.AttachNodeDBClickCommand(nodeNames.PositionDebug, new ProjectTree.NodeDBClickHandleMethod(this.ShowPositionDebugForm_V2));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.PositionDebug, new ProjectTree.NodeEnterHandleMethod(this.ShowPositionDebugForm_V2));
            }
            else
            {
                Node positiondebug = this.projectTree.AddNode(online.Nodes, nodeNames.PositionDebug, nodeTexts.PositionDebug, nodeImages.IndexOfPositionDebug);	// 運轉偵錯/調整
                this.projectTree.AttachNodeDBClickCommand(nodeNames.PositionDebug, new ProjectTree.NodeDBClickHandleMethod(this.ShowPositionDebugForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.PositionDebug, new ProjectTree.NodeEnterHandleMethod(this.ShowPositionDebugForm));
            }
            Node inertiaidentify = this.projectTree.AddNode(online.Nodes, nodeNames.InertiaIdentify, nodeTexts.InertiaIdentify, nodeImages.IndexOfInertiaIdentify);	// 慣量辨識
            this.projectTree.AttachNodeDBClickCommand(nodeNames.InertiaIdentify, new ProjectTree.NodeDBClickHandleMethod(this.ShowInertiaIdentifyForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.InertiaIdentify, new ProjectTree.NodeEnterHandleMethod(this.ShowInertiaIdentifyForm));

            Node tunefree = this.projectTree.AddNode(online.Nodes, nodeNames.TuneFree, nodeTexts.TuneFree, nodeImages.IndexOfTuneFree);	// TuneFree
            this.projectTree.AttachNodeDBClickCommand(nodeNames.TuneFree, new ProjectTree.NodeDBClickHandleMethod(this.ShowTuneFreeForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.TuneFree, new ProjectTree.NodeEnterHandleMethod(this.ShowTuneFreeForm));

            Node autotune = this.projectTree.AddNode(online.Nodes, nodeNames.AutoTune, nodeTexts.AutoTuning, nodeImages.IndexOfAutoTune);	// Auto Tuning
            this.projectTree.AttachNodeDBClickCommand(nodeNames.AutoTune, new ProjectTree.NodeDBClickHandleMethod(this.ShowAutoTuneForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.AutoTune, new ProjectTree.NodeEnterHandleMethod(this.ShowAutoTuneForm));

            Node easyFFT = this.projectTree.AddNode(online.Nodes, nodeNames.EasyFFT, nodeTexts.EasyFFT, nodeImages.IndexOfEasyFFT);	// Easy FFT
            this.projectTree.AttachNodeDBClickCommand(nodeNames.EasyFFT, new ProjectTree.NodeDBClickHandleMethod(this.ShowEasyFFTForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.EasyFFT, new ProjectTree.NodeEnterHandleMethod(this.ShowEasyFFTForm));
            #endregion
            #region 監視
            // The Monitor group is built as in LoadProjectTree, with the literal name, the
            // GetCommonString text and the Online image index.
            Node monitor = projectTree.AddNode(axis.Nodes, "Monitor", GetCommonString("Main_Monitor"), nodeImages.IndexOfOnline);
            Node digitalio_monitor = this.projectTree.AddNode(monitor.Nodes, nodeNames.DigitalIoMonitor, nodeTexts.DigitalIoMonitor, nodeImages.IndexOfDigitalIoMonitor);	// DI/DO 監視
            this.projectTree.AttachNodeDBClickCommand(nodeNames.DigitalIoMonitor, new ProjectTree.NodeDBClickHandleMethod(this.ShowPortMonitorForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.DigitalIoMonitor, new ProjectTree.NodeEnterHandleMethod(this.ShowPortMonitorForm));
            Node statusmonitor = this.projectTree.AddNode(monitor.Nodes, nodeNames.StatusMonitor, nodeTexts.StatusMonitor, nodeImages.IndexOfStatusMonitor);	// 狀態監視器
            this.projectTree.AttachNodeDBClickCommand(nodeNames.StatusMonitor, new ProjectTree.NodeDBClickHandleMethod(this.ShowParamMonitorForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.StatusMonitor, new ProjectTree.NodeEnterHandleMethod(this.ShowParamMonitorForm));
            Node alarminfo = this.projectTree.AddNode(monitor.Nodes, nodeNames.AlarmInfo, nodeTexts.AlarmInfo, nodeImages.IndexOfAlarmInfo);	// 伺服警報資訊
            this.projectTree.AttachNodeDBClickCommand(nodeNames.AlarmInfo, new ProjectTree.NodeDBClickHandleMethod(this.ShowAlarmInfoForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.AlarmInfo, new ProjectTree.NodeEnterHandleMethod(this.ShowAlarmInfoForm));
            // CANopen monitoring needs both a CAN drive and the CANopenMonitorEnabled feature
            // flag, one condition stricter than in LoadProjectTree. The EtherCAT monitor check
            // below is unchanged.
            if (drvPrj.DrvInfo.IsCanDrive() && drvPrj.DrvInfo.DrvFeature.CANopenMonitorEnabled)
            {
                Node canmonitor = this.projectTree.AddNode(monitor.Nodes, nodeNames.CANopenMonitor, nodeTexts.CANopenMonitor, nodeImages.IndexOfCANopenMonitor);	// CANopen 監視
                this.projectTree.AttachNodeDBClickCommand(nodeNames.CANopenMonitor, new ProjectTree.NodeDBClickHandleMethod(this.ShowCANopenMonitorForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.CANopenMonitor, new ProjectTree.NodeEnterHandleMethod(this.ShowCANopenMonitorForm));
            }
            if (drvPrj.DrvInfo.IsEcatDrive())
            {
                Node ecatmonitor = this.projectTree.AddNode(monitor.Nodes, nodeNames.EcatMonitor, nodeTexts.EcatMonitor, nodeImages.IndexOfEcatMonitor);	// EtherCAT 監視
                this.projectTree.AttachNodeDBClickCommand(nodeNames.EcatMonitor, new ProjectTree.NodeDBClickHandleMethod(this.ShowEtherCATMonitorForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.EcatMonitor, new ProjectTree.NodeEnterHandleMethod(this.ShowEtherCATMonitorForm));
            }
            #endregion

            #region 工具
            // Tool has no ECam entry in this layout. It always holds the oscilloscope, manual Pn
            // commands and drive info, in that order.
            Node tool = this.projectTree.AddNode(axis.Nodes, nodeNames.Tool, nodeTexts.Tool, nodeImages.IndexOfTool);		// 工具

            Node oscilloscope = this.projectTree.AddNode(tool.Nodes, nodeNames.Oscilloscope, nodeTexts.Oscilloscope, nodeImages.IndexOfOscilloscope);	// Oscilloscope
            this.projectTree.AttachNodeDBClickCommand(nodeNames.Oscilloscope, new ProjectTree.NodeDBClickHandleMethod(this.ShowOscilloscopeForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.Oscilloscope, new ProjectTree.NodeEnterHandleMethod(this.ShowOscilloscopeForm));

            Node pnmonitor = this.projectTree.AddNode(tool.Nodes, nodeNames.ReadWritePn, nodeTexts.ReadWritePn, nodeImages.IndexOfReadWritePn);		// 手動指令(P寫出指令)
            this.projectTree.AttachNodeDBClickCommand(nodeNames.ReadWritePn, new ProjectTree.NodeDBClickHandleMethod(this.ShowPnMonitorForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.ReadWritePn, new ProjectTree.NodeEnterHandleMethod(this.ShowPnMonitorForm));

            Node deviceinfo = this.projectTree.AddNode(tool.Nodes, nodeNames.DriveInfo, nodeTexts.DriveInfo, nodeImages.IndexOfDriveInfo); //機組種類資訊
            this.projectTree.AttachNodeDBClickCommand(nodeNames.DriveInfo, new ProjectTree.NodeDBClickHandleMethod(this.ShowDeviceInfoForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.DriveInfo, new ProjectTree.NodeEnterHandleMethod(this.ShowDeviceInfoForm));
            #endregion

            // Layout resumes without a forced pass and every group is expanded, matching the end
            // of LoadProjectTree.
            this.advTreeProject.ResumeLayout(false);
            this.advTreeProject.ExpandAll();
        }

        private void LoadProjectTree_V3(DriveProject drvPrj)
        {
            // Like LoadProjectTree_V2, this guards only on the project and helper objects, not on
            // HasAvtiveProject.
            if (drvPrj == null)
                return;

            if (projectTree == null)
                return;

            ProjectTree.NodeNames nodeNames = this.projectTree.TreeNodeNames;
            ProjectTree.NodeTexts nodeTexts = this.projectTree.TreeNodeTexts;
            ProjectTree.NodeImages nodeImages = this.projectTree.TreeNodeImages;

            // Commands and nodes are emptied and layout is suspended, as in the other two layouts,
            // before anything is added.
            this.projectTree.ClearAllNodeCommands();
            this.advTreeProject.Nodes.Clear();
            this.advTreeProject.SuspendLayout();


            string displayName = drvPrj.Property.Text;
            // Names that are empty or only whitespace both count as unnamed here, and they fall
            // back to the drive's VisibleModel instead of the generic axis text, which is stored
            // back into the project. Example: a project whose Text is three spaces shows and keeps
            // the model name, where the other two layouts would keep the spaces.
            if (string.IsNullOrWhiteSpace(displayName))  // 首次開啟未命名的專案, 預設為機種名
            {
                displayName = drvPrj.DrvInfo.VisibleModel;
                drvPrj.Property.Text = displayName;
            }

            // This tree is flatter. Project-level entries hang directly off the root instead of
            // inside Setting, Online, Monitor and Tool groups.
            DevComponents.AdvTree.Node axis = this.projectTree.AddNode(this.advTreeProject.Nodes,
                nodeNames.Axis, displayName, nodeImages.IndexOfAxis);

            // 專案層級
            Node settingNode = this.projectTree.AddNode(
                axis.Nodes,
                nodeNames.CommSetting,
                nodeTexts.CommSetting,
                nodeImages.IndexOfCommSetting);	// 系統組態

            // The communication-setting node opens ShowCommSettingDialog for both double-click and
            // Enter, registered under nodeNames.CommSetting.
            this.projectTree.AttachNodeDBClickCommand(nodeNames.CommSetting,
                new ProjectTree.NodeDBClickHandleMethod(this.ShowCommSettingDialog));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.CommSetting,
                new ProjectTree.NodeEnterHandleMethod(this.ShowCommSettingDialog));

            // P寫出
            Node node_P寫出 = this.projectTree.AddNode(
                axis.Nodes,
                nodeNames.ReadWritePn,
                nodeTexts.ReadWritePn,
                nodeImages.IndexOfReadWritePn);

            // Manual Pn read/write is a project-level entry in this layout, added directly after
            // the communication setting.
            this.projectTree.AttachNodeDBClickCommand(nodeNames.ReadWritePn,
                new ProjectTree.NodeDBClickHandleMethod(this.ShowPnMonitorForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.ReadWritePn,
                new ProjectTree.NodeEnterHandleMethod(this.ShowPnMonitorForm));

            // The EtherCAT monitor is also project-level and appears only for EtherCAT drives.
            // This layout adds no CANopen monitor.
            if (drvPrj.DrvInfo.IsEcatDrive())
            {
                // EtherCAT 監視
                Node node_EcatMonitor = this.projectTree.AddNode(
                    axis.Nodes,
                    nodeNames.EcatMonitor,
                    nodeTexts.EcatMonitor,
                    nodeImages.IndexOfEcatMonitor);

                this.projectTree.AttachNodeDBClickCommand(nodeNames.EcatMonitor,
                    new ProjectTree.NodeDBClickHandleMethod(this.ShowEtherCATMonitorForm));
                this.projectTree.AttachNodeKeyEnterCommand(nodeNames.EcatMonitor,
                    new ProjectTree.NodeEnterHandleMethod(this.ShowEtherCATMonitorForm));
            }

            // LoadProjectTree_V3_Axis is called once with axis number 0 and once with 1, both
            // under the same root, after the project-level entries and before drive info. axisNo
            // is only a local reused between the two calls.
            int axisNo = 0;
            this.LoadProjectTree_V3_Axis(axis, drvPrj, axisNo);
            axisNo = 1;
            this.LoadProjectTree_V3_Axis(axis, drvPrj, axisNo);

            // 軸共用
            Node deviceinfo = this.projectTree.AddNode(axis.Nodes, nodeNames.DriveInfo,
                nodeTexts.DriveInfo, nodeImages.IndexOfDriveInfo); //機組種類資訊

            // Drive info is shared by both axes, so it is created once, after the two axis calls,
            // and is the last node this method adds to the root.
            this.projectTree.AttachNodeDBClickCommand(nodeNames.DriveInfo,
                new ProjectTree.NodeDBClickHandleMethod(this.ShowDeviceInfoForm));
            this.projectTree.AttachNodeKeyEnterCommand(nodeNames.DriveInfo,
                new ProjectTree.NodeEnterHandleMethod(this.ShowDeviceInfoForm));

            // Layout is resumed without a forced pass, and ExpandAll opens the project-level
            // entries together with whatever the two axis calls added.
            this.advTreeProject.ResumeLayout(false);
            this.advTreeProject.ExpandAll();
        }

        #endregion
    }
}
