/*
 * Builds the project navigation tree for drive axes, dispatches tree clicks and Enter presses to
 * the forms registered for each node, and runs a background device read before some tuning forms
 * open. LoadProjectTree_V3_Axis adds one subtree per axis, with node names from GetNodeName and
 * the AxisInfo stored in each leaf's Tag. LoadProjectTree_620 rebuilds a single-drive tree with
 * fixed names and no Tag. The KeyDown and NodeDoubleClick handlers pick the command table from the
 * Tag: an AxisInfo Tag goes through the V3 table with an ActivateFormEventArgs, and a null Tag
 * goes through the plain table by node name. ReadBeforeOpen_Run fills the shared
 * theReadBeforeOpenData and starts the worker created by LoadReadBeforeOpenWorker, which must run
 * first. The worker's events are marshalled to the UI thread, where TaskEnd checks the read data
 * and opens the inertia identify, auto tune or tune free form, and progress text goes to a modal
 * note form held in theReadBeforeOpenNoteForm.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using ServoLib.Project;
using ServoLib.Data;
using PortComm.Server;
using IXRANEX.ProductInfo.Drive.Feature;
using DevComponents.DotNetBar;

namespace ServoLib.UI
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Appends one axis subtree under treeNode_Parent and returns without adding anything when
        /// either the AxisInfo or the DriveFeature for axisIdx is null. The Setting, Online,
        /// Monitor and Tool nodes are plain grouping nodes with no Tag and no command. Every leaf
        /// except ScopeDebug gets a name from GetNodeName, the axisInfo as its Tag, and V3
        /// double-click and Enter commands under that same name, so the tree event handlers below
        /// send it through the V3 tables.
        /// </summary>
        private void LoadProjectTree_V3_Axis(DevComponents.AdvTree.Node treeNode_Parent, DriveProject drvPrj, int axisIdx)
        {
            AxisInfo axisInfo = drvPrj.DataMgr.GetAxisInfo(axisIdx);
            if (axisInfo == null)
            {
                return;
            }

            DriveFeature drvFeature = drvPrj.DrvInfo.GetDriveFeature(axisIdx);
            if (drvFeature == null)
            {
                return;
            }

            ProjectTree.NodeNames nodeNames = projectTree.TreeNodeNames;
            ProjectTree.NodeTexts nodeTexts = projectTree.TreeNodeTexts;
            ProjectTree.NodeImages nodeImages = projectTree.TreeNodeImages;

            // An empty axis text falls back to the localized axis label plus the one-based index,
            // so axisIdx 0 with label "Axis" gives "Axis1". The value is written back to axisInfo
            // so later rebuilds reuse it.
            string axisText = axisInfo.AxisText;
            if (String.IsNullOrEmpty(axisText))
            {
                axisText = nodeTexts.Axis + (axisIdx + 1).ToString();
                axisInfo.AxisText = axisText;
            }

            string nodeName;
            string axisName = axisInfo.AxisName;
            // The axis node's name is the AxisName as stored, while its visible text is axisText.
            // Every child below hangs off this node or one of its group nodes.
            Node node_Axis = projectTree.AddNode(treeNode_Parent.Nodes, axisName, axisText, nodeImages.IndexOfAxis);

            // Node_ParameterEdit
            nodeName = this.GetNodeName(axisInfo, nodeNames.ParameterEditor);
            // GetNodeName derives the node name from the axis and the base name. The resulting
            // string is both the node's Name and the key the commands are attached under, and
            // advTreeProject dispatches by node.Name, so the two must stay identical.
            Node node_ParameterEdit = projectTree.AddNode(node_Axis.Nodes, nodeName, nodeTexts.ParameterEditor, nodeImages.IndexOfParameterEditor); 
            // A non-null AxisInfo Tag is what makes the key and double-click handlers build an
            // ActivateFormEventArgs and use the V3 command table for this node.
            node_ParameterEdit.Tag = axisInfo;
            // The same handler method is attached for both double-click and Enter, so either
            // gesture opens the parameter editor for this axis.
            projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowParamEditorForm));
            projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowParamEditorForm));

            // Node_Setting
            nodeName = this.GetNodeName(axisInfo, nodeNames.Setting);
            // Setting is only a container: with no Tag and no command, activating it falls to the
            // plain command table under its name.
            Node node_Setting = projectTree.AddNode(node_Axis.Nodes, nodeName, nodeTexts.Setting, nodeImages.IndexOfSetting);

            // Node_MotorConfig
            nodeName = this.GetNodeName(axisInfo, nodeNames.MotorConfig);
            // The motor configuration node sits under Setting instead of the axis node and carries
            // the axisInfo for the V3 dispatch.
            Node node_MotorConfig = projectTree.AddNode(node_Setting.Nodes, nodeName, nodeTexts.MotorConfig, nodeImages.IndexOfMotorConfig);
            node_MotorConfig.Tag = axisInfo;
            projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowMotorConfigForm));
            projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowMotorConfigForm));

            // Node_DigitalIoSetting
            nodeName = this.GetNodeName(axisInfo, nodeNames.DigitalIoSetting);
            // The digital I/O setting node opens the port configuration form through the V3 path,
            // under Setting like the motor configuration node.
            Node node_DigitalIoSetting = projectTree.AddNode(node_Setting.Nodes, nodeName, nodeTexts.DigitalIoSetting, nodeImages.IndexOfDigitalIoSetting); 
            node_DigitalIoSetting.Tag = axisInfo;
            projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowPortConfigForm));
            projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowPortConfigForm));

            // Node_Online
            nodeName = this.GetNodeName(axisInfo, nodeNames.Online);
            // Online groups the interactive tools. Its first child, the motor wizard, appears only
            // when the drive feature allows it, so the position of later children can shift.
            Node node_Online = projectTree.AddNode(node_Axis.Nodes, nodeName, nodeTexts.Online, nodeImages.IndexOfOnline);

            //Node_MotorWizard
            if (drvFeature.MotorWizardEnabled)
            {
                // The motor wizard is added only when drvFeature.MotorWizardEnabled is true, and
                // the feature comes from the DriveFeature looked up for this axisIdx.
                nodeName = this.GetNodeName(axisInfo, nodeNames.MotorWizard);
                Node node_MotorWizard = projectTree.AddNode(node_Online.Nodes, nodeName, nodeTexts.MotorWizard, nodeImages.IndexOfMotorWizard);
                node_MotorWizard.Tag = axisInfo;
                projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowMotorWizardForm));
                projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowMotorWizardForm));
            }

            // Node_DebugRun
            nodeName = this.GetNodeName(axisInfo, nodeNames.DebugRun);
            // The debug run node is always present under Online and dispatches to ShowDebugRunForm
            // with the axisInfo.
            Node node_DebugRun = projectTree.AddNode(node_Online.Nodes, nodeName, nodeTexts.DebugRun, nodeImages.IndexOfDebugRun); 
            node_DebugRun.Tag = axisInfo;
            projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowDebugRunForm));
            projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowDebugRunForm));

            // Node_PositionDebug
            nodeName = this.GetNodeName(axisInfo, nodeNames.PositionDebug);
            // The position debug node uses the V3 ShowPositionDebugForm, unlike the single-drive
            // tree, which attaches ShowPositionDebugForm_V2.
            Node node_PositionDebug = projectTree.AddNode(node_Online.Nodes, nodeName, nodeTexts.PositionDebug, nodeImages.IndexOfPositionDebug); 
            node_PositionDebug.Tag = axisInfo;
            projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowPositionDebugForm));
            projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowPositionDebugForm));

            // Node_ScopeDebug
            Node node_ScopeDebug = projectTree.AddNode(node_Online.Nodes, nodeNames.ScopeDebug, nodeTexts.ScopeDebug, nodeImages.IndexOfScopeDebug); 
            // ScopeDebug is the exception in this subtree: it keeps the fixed nodeNames.ScopeDebug
            // name, gets no Tag and registers through the plain command tables, so activating it
            // calls ShowOscDebugForm without any axis argument.
            projectTree.AttachNodeDBClickCommand(nodeNames.ScopeDebug, new ProjectTree.NodeDBClickHandleMethod(ShowOscDebugForm));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.ScopeDebug, new ProjectTree.NodeEnterHandleMethod(ShowOscDebugForm));

            // Node_InertiaIdentify
            nodeName = this.GetNodeName(axisInfo, nodeNames.InertiaIdentify);
            // Inertia identify, tune free and auto tune share a name pattern that
            // ReadBeforeOpen_TaskEnd rebuilds with GetNodeName to decide which form to open after
            // the device read.
            Node node_InertiaIdentify = projectTree.AddNode(node_Online.Nodes, nodeName, nodeTexts.InertiaIdentify, nodeImages.IndexOfInertiaIdentify); 
            node_InertiaIdentify.Tag = axisInfo;
            projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowInertiaIdentifyForm));
            projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowInertiaIdentifyForm));

            // Node_TuneFree
            nodeName = this.GetNodeName(axisInfo, nodeNames.TuneFree);
            // The tune free node name is one of the three that ReadBeforeOpen_TaskEnd compares
            // against e2.FormName.
            Node node_TuneFree = projectTree.AddNode(node_Online.Nodes, nodeName, nodeTexts.TuneFree, nodeImages.IndexOfTuneFree); 
            node_TuneFree.Tag = axisInfo;
            projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowTuneFreeForm));
            projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowTuneFreeForm));

            // Node_AutoTune
            nodeName = this.GetNodeName(axisInfo, nodeNames.AutoTune);
            // The display text comes from nodeTexts.AutoTuning while the name comes from
            // nodeNames.AutoTune. ReadBeforeOpen_TaskEnd matches on the name, not the text.
            Node node_AutoTune = projectTree.AddNode(node_Online.Nodes, nodeName, nodeTexts.AutoTuning, nodeImages.IndexOfAutoTune); 
            node_AutoTune.Tag = axisInfo;
            projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowAutoTuneForm));
            projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowAutoTuneForm));

            // Node_EasyFFT
            if (drvFeature.EasyFFTEnabled)
            {
                // The EasyFFT node exists only when drvFeature.EasyFFTEnabled is true, and it is
                // appended after auto tune inside Online.
                nodeName = this.GetNodeName(axisInfo, nodeNames.EasyFFT);
                Node node_EasyFFT = projectTree.AddNode(node_Online.Nodes, nodeName, nodeTexts.EasyFFT, nodeImages.IndexOfEasyFFT);
                node_EasyFFT.Tag = axisInfo;
                projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowEasyFFTForm));
                projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowEasyFFTForm));
            }

            // Node_Monitor
            string monitorText = GetCommonString("Main_Monitor");
            // The Monitor group uses the literal base name "Monitor" rather than a NodeNames
            // entry, and its text comes from the common string table.
            nodeName = this.GetNodeName(axisInfo, "Monitor");
            // Monitor is added directly under the axis node and reuses the Online image index. It
            // has no Tag and no command.
            Node node_Monitor = projectTree.AddNode(node_Axis.Nodes, nodeName, monitorText, nodeImages.IndexOfOnline); 

            // Node_DigitalIoMonitor
            nodeName = this.GetNodeName(axisInfo, nodeNames.DigitalIoMonitor);
            // The digital I/O monitor node opens ShowPortMonitorForm for this axis.
            Node node_DigitalIoMonitor = projectTree.AddNode(node_Monitor.Nodes, nodeName, nodeTexts.DigitalIoMonitor, nodeImages.IndexOfDigitalIoMonitor); 
            node_DigitalIoMonitor.Tag = axisInfo;
            projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowPortMonitorForm));
            projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowPortMonitorForm));

            // Node_StatusMonitor
            nodeName = this.GetNodeName(axisInfo, nodeNames.StatusMonitor);
            // The status monitor node is wired to ShowParamMonitorForm.
            Node node_StatusMonitor = projectTree.AddNode(node_Monitor.Nodes, nodeName, nodeTexts.StatusMonitor, nodeImages.IndexOfStatusMonitor); 
            node_StatusMonitor.Tag = axisInfo;
            projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowParamMonitorForm));
            projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowParamMonitorForm));

            // Node_AlarmInfo
            nodeName = this.GetNodeName(axisInfo, nodeNames.AlarmInfo);
            // The alarm information node is the last child of Monitor in this layout.
            Node node_AlarmInfo = projectTree.AddNode(node_Monitor.Nodes, nodeName, nodeTexts.AlarmInfo, nodeImages.IndexOfAlarmInfo); 
            node_AlarmInfo.Tag = axisInfo;
            projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowAlarmInfoForm));
            projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowAlarmInfoForm));

            // Node_Tools
            nodeName = this.GetNodeName(axisInfo, nodeNames.Tool);
            // Tool is another container under the axis node, holding the oscilloscope and the
            // encoder reset.
            Node node_Tool = projectTree.AddNode(node_Axis.Nodes, nodeName, nodeTexts.Tool, nodeImages.IndexOfTool); 

            // Node_Oscilloscope
            nodeName = this.GetNodeName(axisInfo, nodeNames.Oscilloscope);
            // The oscilloscope node uses the V3 ShowOscilloscopeForm, while the single-drive tree
            // attaches ShowOscilloscopeForm_620.
            Node node_Oscilloscope = projectTree.AddNode(node_Tool.Nodes, nodeName, nodeTexts.Oscilloscope, nodeImages.IndexOfOscilloscope); 
            node_Oscilloscope.Tag = axisInfo;
            projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowOscilloscopeForm));
            projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowOscilloscopeForm));

            // Node_EncoderReset
            nodeName = this.GetNodeName(axisInfo, nodeNames.EncoderReset);
            // The encoder reset node is the last one added for the axis.
            Node node_EncReset = projectTree.AddNode(node_Tool.Nodes, nodeName, nodeTexts.EncoderReset, nodeImages.IndexOfEncoderReset);
            node_EncReset.Tag = axisInfo;
            projectTree.AttachNodeDBClickCommandV3(nodeName, new ProjectTree.NodeDBClickHandleMethodV3(ShowEncoderResetForm));
            projectTree.AttachNodeKeyEnterCommandV3(nodeName, new ProjectTree.NodeEnterHandleMethodV3(ShowEncoderResetForm));
        }

        /// <summary>
        /// Rebuilds the entire tree for a single drive and returns early when drvPrj or projectTree
        /// is null. Unlike the per-axis builder, nodes use fixed NodeNames entries and never get a
        /// Tag, so every activation goes through the plain command tables by name. Command
        /// registrations and nodes are cleared first, so repeated calls replace the tree rather
        /// than add to it.
        /// </summary>
        private void LoadProjectTree_620(DriveProject drvPrj)
        {
            if (drvPrj == null) { return; }
            if (projectTree == null) { return; }

            string axisText;
            Node node_Axis;
            Node node_Axis_ParameterEdit;
            Node node_Axis_Setting;
            Node node_Axis_Setting_MotorConfig;
            Node node_Axis_Setting_DigitalIoSetting;
            Node node_Axis_Setting_McTable;

            Node node_Axis_Online;
            Node node_Axis_Online_Monitor;

            Node node_Axis_Online_MotorWizard;
            Node node_Axis_Online_DebugRun;
            Node node_Axis_Online_PositionDebug;
            Node node_Axis_Online_ScopeDebug;
            Node node_Axis_Online_Monitor_DigitalIoMonitor;
            Node node_Axis_Online_Monitor_StatusMonitor;
            Node node_Axis_Online_Monitor_ObjectDictionaryMonitor;
            Node node_Axis_Online_Monitor_AlarmInfo;
            Node node_Axis_Online_Monitor_CANopenMonitor;
            Node node_Axis_Online_Monitor_EcatMonitor;

            Node node_Axis_Tool;
            Node node_Axis_ToolOscilloscope;
            Node node_Axis_ToolReadWritePn;
            Node node_Axis_ToolDeviceInfo;

            // The command registrations are cleared along with the nodes so that no handler from
            // an earlier tree stays keyed to a name that is no longer shown.
            projectTree.ClearAllNodeCommands();

            advTreeProject.Nodes.Clear();

            // Layout is suspended while the many AddNode calls run and is resumed near the end
            // before the tree is expanded.
            this.advTreeProject.SuspendLayout();

            ProjectTree.NodeNames nodeNames = projectTree.TreeNodeNames;
            ProjectTree.NodeTexts nodeTexts = projectTree.TreeNodeTexts;
            ProjectTree.NodeImages nodeImages = projectTree.TreeNodeImages;

            #region Axis

            // An empty project text falls back to the plain axis label, with no index, and is
            // saved back into drvPrj.Property.Text.
            axisText = drvPrj.Property.Text;
            if (String.IsNullOrEmpty(axisText))
            {
                axisText = nodeTexts.Axis;
                drvPrj.Property.Text = axisText;
            }

            // Axis
            node_Axis = projectTree.AddNode(this.advTreeProject.Nodes, nodeNames.Axis, axisText, nodeImages.IndexOfAxis);

            // Axis_ParameterEdit
            node_Axis_ParameterEdit = projectTree.AddNode(node_Axis.Nodes, nodeNames.ParameterEditor, nodeTexts.ParameterEditor, nodeImages.IndexOfParameterEditor); 
            // The parameter editor is attached through the plain delegate types, which take no
            // ActivateFormEventArgs.
            projectTree.AttachNodeDBClickCommand(nodeNames.ParameterEditor, new ProjectTree.NodeDBClickHandleMethod(ShowParamEditorForm));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.ParameterEditor, new ProjectTree.NodeEnterHandleMethod(ShowParamEditorForm));

            // Axis_Setting
            node_Axis_Setting = projectTree.AddNode(node_Axis.Nodes, nodeNames.Setting, nodeTexts.Setting, nodeImages.IndexOfSetting);

            // Axis_Setting_MotorConfig
            node_Axis_Setting_MotorConfig = projectTree.AddNode(node_Axis_Setting.Nodes, nodeNames.MotorConfig, nodeTexts.MotorConfig, nodeImages.IndexOfMotorConfig); 
            projectTree.AttachNodeDBClickCommand(nodeNames.MotorConfig, new ProjectTree.NodeDBClickHandleMethod(ShowMotorConfigForm));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.MotorConfig, new ProjectTree.NodeEnterHandleMethod(ShowMotorConfigForm));

            // Axis_Setting_DigitalIoSetting
            node_Axis_Setting_DigitalIoSetting = projectTree.AddNode(node_Axis_Setting.Nodes, nodeNames.DigitalIoSetting, nodeTexts.DigitalIoSetting, nodeImages.IndexOfDigitalIoSetting); 
            projectTree.AttachNodeDBClickCommand(nodeNames.DigitalIoSetting, new ProjectTree.NodeDBClickHandleMethod(ShowPortConfigForm));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.DigitalIoSetting, new ProjectTree.NodeEnterHandleMethod(ShowPortConfigForm));

            // Axis_Setting_McTable
            if (drvPrj.DrvInfo.IsCanDrive())
            {
                // The McTable node is added only when DrvInfo reports a CAN drive. Otherwise
                // Setting holds just motor and digital I/O configuration.
                node_Axis_Setting_McTable = projectTree.AddNode(node_Axis_Setting.Nodes, nodeNames.McTable, nodeTexts.McTable, nodeImages.IndexOfMcTable);
                projectTree.AttachNodeDBClickCommand(nodeNames.McTable, new ProjectTree.NodeDBClickHandleMethod(ShowMcTableForm));
                projectTree.AttachNodeKeyEnterCommand(nodeNames.McTable, new ProjectTree.NodeEnterHandleMethod(ShowMcTableForm));
            }

            #endregion

            #region Axis_Online

            // Axis_Online
            node_Axis_Online = projectTree.AddNode(node_Axis.Nodes, nodeNames.Online, nodeTexts.Online, nodeImages.IndexOfOnline);

            // Axis_Online_MotorWizard
            node_Axis_Online_MotorWizard = projectTree.AddNode(node_Axis_Online.Nodes, nodeNames.MotorWizard, nodeTexts.MotorWizard, nodeImages.IndexOfMotorWizard);
            // The motor wizard here is unconditional and uses the _620 form variant instead of the
            // feature-gated ShowMotorWizardForm.
            projectTree.AttachNodeDBClickCommand(nodeNames.MotorWizard, new ProjectTree.NodeDBClickHandleMethod(ShowMotorWizardForm_620));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.MotorWizard, new ProjectTree.NodeEnterHandleMethod(ShowMotorWizardForm_620));

            // Axis_Online_DebugRun
            node_Axis_Online_DebugRun = projectTree.AddNode(node_Axis_Online.Nodes, nodeNames.DebugRun, nodeTexts.DebugRun, nodeImages.IndexOfDebugRun);
            projectTree.AttachNodeDBClickCommand(nodeNames.DebugRun, new ProjectTree.NodeDBClickHandleMethod(ShowDebugRunForm));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.DebugRun, new ProjectTree.NodeEnterHandleMethod(ShowDebugRunForm));

            // Axis_Online_PositionDebug
            node_Axis_Online_PositionDebug = projectTree.AddNode(node_Axis_Online.Nodes, nodeNames.PositionDebug, nodeTexts.PositionDebug, nodeImages.IndexOfPositionDebug); 
            // Position debug in this layout opens the _V2 form.
            projectTree.AttachNodeDBClickCommand(nodeNames.PositionDebug, new ProjectTree.NodeDBClickHandleMethod(ShowPositionDebugForm_V2));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.PositionDebug, new ProjectTree.NodeEnterHandleMethod(ShowPositionDebugForm_V2));

            // Axis_Online_ScopeDebug
            node_Axis_Online_ScopeDebug = projectTree.AddNode(node_Axis_Online.Nodes, nodeNames.ScopeDebug, nodeTexts.ScopeDebug, nodeImages.IndexOfScopeDebug); 
            // ScopeDebug is registered under the same fixed name the per-axis builder uses.
            projectTree.AttachNodeDBClickCommand(nodeNames.ScopeDebug, new ProjectTree.NodeDBClickHandleMethod(ShowOscDebugForm));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.ScopeDebug, new ProjectTree.NodeEnterHandleMethod(ShowOscDebugForm));

            #endregion

            #region Axis_Online_Monitor

            // Axis_Online_Monitor
            string monitorText = GetCommonString("Main_Monitor");
            // Despite its variable name, the Monitor group is added under node_Axis, beside Online
            // and not inside it, with the literal name "Monitor".
            node_Axis_Online_Monitor = projectTree.AddNode(node_Axis.Nodes, "Monitor", monitorText, nodeImages.IndexOfOnline); 

            // Axis_Online_Monitor_DigitalIoMonitor
            node_Axis_Online_Monitor_DigitalIoMonitor = projectTree.AddNode(node_Axis_Online_Monitor.Nodes, nodeNames.DigitalIoMonitor, nodeTexts.DigitalIoMonitor, nodeImages.IndexOfDigitalIoMonitor); 
            projectTree.AttachNodeDBClickCommand(nodeNames.DigitalIoMonitor, new ProjectTree.NodeDBClickHandleMethod(ShowPortMonitorForm));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.DigitalIoMonitor, new ProjectTree.NodeEnterHandleMethod(ShowPortMonitorForm));

            // Axis_Online_Monitor_StatusMonitor
            node_Axis_Online_Monitor_StatusMonitor = projectTree.AddNode(node_Axis_Online_Monitor.Nodes, nodeNames.StatusMonitor, nodeTexts.StatusMonitor, nodeImages.IndexOfStatusMonitor); 
            projectTree.AttachNodeDBClickCommand(nodeNames.StatusMonitor, new ProjectTree.NodeDBClickHandleMethod(ShowParamMonitorForm));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.StatusMonitor, new ProjectTree.NodeEnterHandleMethod(ShowParamMonitorForm));

            // Axis_Online_Monitor_ObjectDictionaryMonitor
            node_Axis_Online_Monitor_ObjectDictionaryMonitor = projectTree.AddNode(node_Axis_Online_Monitor.Nodes, nodeNames.ObjectDictionaryMonitor, nodeTexts.ObjectDictionaryMonitor, nodeImages.IndexOfObjectDictionaryMonitor); 
            // The object dictionary monitor exists only in this layout and uses the _620 form.
            projectTree.AttachNodeDBClickCommand(nodeNames.ObjectDictionaryMonitor, new ProjectTree.NodeDBClickHandleMethod(ShowObjectDictionaryMonitorForm_620));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.ObjectDictionaryMonitor, new ProjectTree.NodeEnterHandleMethod(ShowObjectDictionaryMonitorForm_620));

            // Axis_Online_Monitor_AlarmInfo
            node_Axis_Online_Monitor_AlarmInfo = projectTree.AddNode(node_Axis_Online_Monitor.Nodes, nodeNames.AlarmInfo, nodeTexts.AlarmInfo, nodeImages.IndexOfAlarmInfo); 
            projectTree.AttachNodeDBClickCommand(nodeNames.AlarmInfo, new ProjectTree.NodeDBClickHandleMethod(ShowAlarmInfoForm));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.AlarmInfo, new ProjectTree.NodeEnterHandleMethod(ShowAlarmInfoForm));

            // Axis_Online_Monitor_CANopenMonitor
            if (drvPrj.DrvInfo.IsCanDrive() && drvPrj.DrvInfo.DrvFeature.CANopenMonitorEnabled)
            {
                // The CANopen monitor needs both a CAN drive and the CANopenMonitorEnabled feature
                // flag. A CAN drive without the flag still gets McTable but no CANopen monitor.
                node_Axis_Online_Monitor_CANopenMonitor = projectTree.AddNode(node_Axis_Online_Monitor.Nodes, nodeNames.CANopenMonitor, nodeTexts.CANopenMonitor, nodeImages.IndexOfCANopenMonitor);
                projectTree.AttachNodeDBClickCommand(nodeNames.CANopenMonitor, new ProjectTree.NodeDBClickHandleMethod(ShowCANopenMonitorForm));
                projectTree.AttachNodeKeyEnterCommand(nodeNames.CANopenMonitor, new ProjectTree.NodeEnterHandleMethod(ShowCANopenMonitorForm));
            }
            
            // Axis_Online_Monitor_EcatMonitor
            if (drvPrj.DrvInfo.IsEcatDrive())
            {
                // The EtherCAT monitor depends only on IsEcatDrive, with no feature flag check.
                node_Axis_Online_Monitor_EcatMonitor = projectTree.AddNode(node_Axis_Online_Monitor.Nodes, nodeNames.EcatMonitor, nodeTexts.EcatMonitor, nodeImages.IndexOfEcatMonitor);
                projectTree.AttachNodeDBClickCommand(nodeNames.EcatMonitor, new ProjectTree.NodeDBClickHandleMethod(ShowEtherCATMonitorForm));
                projectTree.AttachNodeKeyEnterCommand(nodeNames.EcatMonitor, new ProjectTree.NodeEnterHandleMethod(ShowEtherCATMonitorForm));
            }
            #endregion

            #region Axis_Tool

            // Axis_Tool
            node_Axis_Tool = projectTree.AddNode(node_Axis.Nodes, nodeNames.Tool, nodeTexts.Tool, nodeImages.IndexOfTool); 

            // Axis_Tool_Oscilloscope
            node_Axis_ToolOscilloscope = projectTree.AddNode(node_Axis_Tool.Nodes, nodeNames.Oscilloscope, nodeTexts.Oscilloscope, nodeImages.IndexOfOscilloscope); 
            // The oscilloscope uses the _620 form variant.
            projectTree.AttachNodeDBClickCommand(nodeNames.Oscilloscope, new ProjectTree.NodeDBClickHandleMethod(ShowOscilloscopeForm_620));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.Oscilloscope, new ProjectTree.NodeEnterHandleMethod(ShowOscilloscopeForm_620));

            // Axis_Tool_ReadWritePn
            node_Axis_ToolReadWritePn = projectTree.AddNode(node_Axis_Tool.Nodes, nodeNames.ReadWritePn, nodeTexts.ReadWritePn, nodeImages.IndexOfReadWritePn); 
            // Read/write Pn opens ShowPnMonitorForm.
            projectTree.AttachNodeDBClickCommand(nodeNames.ReadWritePn, new ProjectTree.NodeDBClickHandleMethod(ShowPnMonitorForm));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.ReadWritePn, new ProjectTree.NodeEnterHandleMethod(ShowPnMonitorForm));

            // Axis_Tool_DeviceInfo
            node_Axis_ToolDeviceInfo = projectTree.AddNode(node_Axis_Tool.Nodes, nodeNames.DriveInfo, nodeTexts.DriveInfo, nodeImages.IndexOfDriveInfo);
            // The drive information node opens ShowDeviceInfoForm.
            projectTree.AttachNodeDBClickCommand(nodeNames.DriveInfo, new ProjectTree.NodeDBClickHandleMethod(ShowDeviceInfoForm));
            projectTree.AttachNodeKeyEnterCommand(nodeNames.DriveInfo, new ProjectTree.NodeEnterHandleMethod(ShowDeviceInfoForm));

            #endregion

            // Passing false resumes layout without forcing an immediate layout pass. ExpandAll
            // then opens every group.
            this.advTreeProject.ResumeLayout(false);

            advTreeProject.ExpandAll();
        }

        /// <summary>
        /// Handles only the Enter key, acting on the currently selected node. The node is disabled
        /// while its command runs synchronously and re-enabled afterwards.
        /// </summary>
        private void advTreeProject_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) { return; }
            
            Node node_Item = advTreeProject.SelectedNode;
            if (node_Item == null) { return; }

            node_Item.Enabled = false;
            // A Tag that is not an AxisInfo yields null from the as-cast, so nothing is dispatched
            // for such a node. Only a null Tag takes the plain path.
            if (node_Item.Tag != null)
            {
                AxisInfo axisInfo = node_Item.Tag as AxisInfo;
                if (axisInfo != null)
                {
                    ActivateFormEventArgs e1 = new ActivateFormEventArgs();
                    e1.AxisInfoObject = axisInfo;
                    e1.FormName = node_Item.Name;
                    // The form text is built by GetFormText from the axis and the node's visible
                    // text, and the form name is the node's Name, the key that TaskEnd later
                    // compares against.
                    e1.FormText = this.GetFormText(axisInfo, node_Item.Text);
                    this.projectTree.ExecuteNodeKyeEnterCommandV3(node_Item.Name, e1);
                }
            }
            else
            {
                // Nodes from the single-drive tree and the group nodes of the per-axis tree reach
                // this branch and are looked up by name only.
                this.projectTree.ExecuteNodeKyeEnterCommand(node_Item.Name);
            }
            node_Item.Enabled = true;
        }

        /// <summary>
        /// Same dispatch as the Enter handler, but triggered by a left-button double-click. Other
        /// buttons and a null node or projectTree are ignored.
        /// </summary>
        private void advTreeProject_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) { return; }

            Node node_Item = e.Node;
            if (node_Item == null) { return; }
            if (projectTree == null) { return; }

            node_Item.Enabled = false;
            if (node_Item.Tag != null)
            {
                AxisInfo axisInfo = node_Item.Tag as AxisInfo;
                if (axisInfo != null)
                {
                    ActivateFormEventArgs e1 = new ActivateFormEventArgs();
                    e1.AxisInfoObject = axisInfo;
                    e1.FormName = node_Item.Name;
                    e1.FormText = this.GetFormText(axisInfo, node_Item.Text);
                    this.projectTree.ExecuteNodeDBClickCommandV3(node_Item.Name, e1);
                }
            }
            else
            {
                this.projectTree.ExecuteNodeDBClickCommand(node_Item.Name);
            }
            node_Item.Enabled = true;
        }

        /// <summary>
        /// Each render of the project bar refreshes the tree.
        /// </summary>
        private void barProject_PostRender(object sender, RenderBarEventArgs e)
        {
            this.RefreshProjectTree();
        }

        /// <summary>
        /// The tree is redrawn only while the bar is in auto-hide mode and currently visible, so a
        /// docked bar skips the extra refresh.
        /// </summary>
        private void RefreshProjectTree()
        {
            if (barProject.AutoHide && barProject.Visible)
            {
                advTreeProject.Refresh();
            }
        }

        /// <summary>
        /// Removes the nodes only. Commands registered on projectTree are left as they are.
        /// </summary>
        private void ClearProjectTree()
        {
            advTreeProject.Nodes.Clear();
        }

        /// <summary>
        /// Starts the background device read for a form activation request. A call made while the
        /// worker is already running is ignored, so the request e is dropped rather than queued.
        /// </summary>
        private void ReadBeforeOpen_Run(ActivateFormEventArgs e)
        {
            if (theReadBeforeOpenWorker.IsRunning) { return; }

            ReadBeforeOpenWorkerParameter param = new ReadBeforeOpenWorkerParameter();
            param.DeviceSn = this.theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = this.theActiveCommServer;
            param.DrvInfo = theDrvInfo;

            // DrvInfoRead and Pn1325 are reset to null and 0 because ReadBeforeOpen_TaskEnd treats
            // exactly these values as "not identified". Without the reset, results from an earlier
            // read could pass the checks.
            theReadBeforeOpenData.DrvInfoRead = null;
            theReadBeforeOpenData.Pn1325 = 0;
            // The activation request is stored so that TaskEnd knows which tuning form to open
            // once the read succeeds.
            theReadBeforeOpenData.ActivateFormParam = e;  // Data

            // The worker receives the same theReadBeforeOpenData object that
            // ReadBeforeOpen_TaskEnd later inspects, so both sides share one instance.
            param.Data = theReadBeforeOpenData;  // Data

            theReadBeforeOpenWorker.Run(param);
        }

        /// <summary>
        /// Stops the worker only if it is running. Calling this when idle does nothing.
        /// </summary>
        private void ReadBeforeOpen_Stop()
        {
            if (theReadBeforeOpenWorker.IsRunning)
            {
                theReadBeforeOpenWorker.Stop();
            }
        }

        /// <summary>
        /// Creates the worker and subscribes all six events. This must run before
        /// ReadBeforeOpen_Run or ReadBeforeOpen_Stop, which dereference theReadBeforeOpenWorker
        /// without a null check.
        /// </summary>
        private void LoadReadBeforeOpenWorker()
        {
            theReadBeforeOpenWorker = new ReadBeforeOpenWorker();

            theReadBeforeOpenWorker.WorkStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(TheReadBeforeOpenWorker_WorkStart);
            theReadBeforeOpenWorker.WorkEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(TheReadBeforeOpenWorker_WorkEnd);
            theReadBeforeOpenWorker.TaskStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(TheReadBeforeOpenWorker_TaskStart);
            theReadBeforeOpenWorker.TaskEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(TheReadBeforeOpenWorker_TaskEnd);
            theReadBeforeOpenWorker.CommErrorRetry += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(TheReadBeforeOpenWorker_CommErrorRetry);
            theReadBeforeOpenWorker.HasException += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(TheReadBeforeOpenWorker_HasException);
        }

        /// <summary>
        /// Worker events are re-posted to the UI thread with BeginInvoke. The check on the handle
        /// and disposal skips the post when the form has no window handle, since BeginInvoke throws
        /// in that case. The same pattern repeats for each event below.
        /// </summary>
        private void TheReadBeforeOpenWorker_WorkStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadBeforeOpen_WorkStart), e);
            }
        }

        /// <summary>
        /// Runs on the UI thread and updates the UI for the start of communication.
        /// </summary>
        private void ReadBeforeOpen_WorkStart(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            CommStart_Update();
        }

        private void TheReadBeforeOpenWorker_WorkEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadBeforeOpen_WorkEnd), e);
            }
        }

        /// <summary>
        /// Runs on the UI thread and restores the UI when the worker finishes.
        /// </summary>
        private void ReadBeforeOpen_WorkEnd(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }

        private void TheReadBeforeOpenWorker_TaskStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadBeforeOpen_TaskStart), e);
            }
        }

        /// <summary>
        /// Only task ID 1 shows the "reading online device info" text, both in the status bar and
        /// in the note dialog. Other tasks and a null task are ignored.
        /// </summary>
        private void ReadBeforeOpen_TaskStart(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }

            if (e.Task.ID == 1)
            {
                string msg = GetCommonString("Main_ReadingOnlineDeviceInfo");
                this.StatusBar_ShowMessage(msg);
                this.ReadBeforeOpen_ShowMessage(msg);
            }
        }

        private void TheReadBeforeOpenWorker_TaskEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadBeforeOpen_TaskEnd), e);
            }
        }

        /// <summary>
        /// Decides what happens after the device read, which is task ID 1. A Result of 1 counts as
        /// success, but the form still opens only if DrvInfoRead is non-null and Pn1325 is
        /// non-zero. If e2.FormName matches none of the three tuning node names, nothing opens and
        /// the note dialog stays up. For example, a request from an axis's inertia identify node
        /// carries the name GetNodeName(axis, InertiaIdentify), which matches the first branch and
        /// calls ShowInertiaIdentifyForm(e2, Pn1325).
        /// </summary>
        private void ReadBeforeOpen_TaskEnd(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                    // A null DrvInfoRead after a successful task means the model was not
                    // identified. A warning is shown and no form opens.
                    if (theReadBeforeOpenData.DrvInfoRead == null)  // DrvInfo
                    {
                        string msg = GetCommonString("Error_CanNotIdentifyDeviceModel");
                        this.StatusBar_ShowWarningMessage(msg);
                        this.ReadBeforeOpen_ShowMessage(msg);
                        return;
                    }

                    // Pn1325 equal to 0 is taken as "version unknown", the same value
                    // ReadBeforeOpen_Run reset it to.
                    if (theReadBeforeOpenData.Pn1325 == 0)  // Version
                    {
                        string msg = GetCommonString("Error_CanNotIdentifyDeviceVersion");
                        this.StatusBar_ShowWarningMessage(msg);
                        this.ReadBeforeOpen_ShowMessage(msg);
                        return;
                    }

                    ActivateFormEventArgs e2 = theReadBeforeOpenData.ActivateFormParam;
                    if (e2 == null) { return; }
                    
                    // The expected names are rebuilt with the same GetNodeName call used when the
                    // tree was built, so they match the FormName copied from node.Name.
                    string formName_InertiaIdentify = GetNodeName(e2.AxisInfoObject, projectTree.TreeNodeNames.InertiaIdentify);
                    string formName_AutoTune = GetNodeName(e2.AxisInfoObject, projectTree.TreeNodeNames.AutoTune);
                    string formName_TuneFree = GetNodeName(e2.AxisInfoObject, projectTree.TreeNodeNames.TuneFree);
                    
                    if (e2.FormName.Equals(formName_InertiaIdentify))
                    {
                        // The modal note dialog is closed before the tuning form opens. Closing it
                        // fires FormClosed, which clears theReadBeforeOpenNoteForm.
                        if (theReadBeforeOpenNoteForm != null) { theReadBeforeOpenNoteForm.Close(); }
                        this.ShowInertiaIdentifyForm(e2, theReadBeforeOpenData.Pn1325);
                    }
                    else if (e2.FormName.Equals(formName_AutoTune))
                    {
                        if (theReadBeforeOpenNoteForm != null) { theReadBeforeOpenNoteForm.Close(); }
                        this.ShowAutoTuneForm(e2, theReadBeforeOpenData.Pn1325);
                    }
                    else if (e2.FormName.Equals(formName_TuneFree))
                    {
                        if (theReadBeforeOpenNoteForm != null) { theReadBeforeOpenNoteForm.Close(); }
                        this.ShowTuneFreeForm(e2, theReadBeforeOpenData.Pn1325);
                    }
                }
                else
                {
                    // Any Result other than 1 is reported as a communication failure, in both the
                    // status bar and the note dialog.
                    string msg = GetCommonString("CommError_CanNotReadDeviceInfo");
                    this.StatusBar_ShowWarningMessage(msg);
                    this.ReadBeforeOpen_ShowMessage(msg);
                }
            }
        }

        private void TheReadBeforeOpenWorker_CommErrorRetry(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadBeforeOpen_CommErrorRetry), e);
            }
        }

        /// <summary>
        /// Builds the retry text from the localized prefix and full-width parentheses: TryIndex 2
        /// with TryCount 3 gives the prefix followed by "（2/3） ...". This goes only to the status
        /// bar, not to the note dialog.
        /// </summary>
        private void ReadBeforeOpen_CommErrorRetry(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            string msg = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            this.StatusBar_ShowWarningMessage(msg);
        }

        private void TheReadBeforeOpenWorker_HasException(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadBeforeOpen_HasException), e);
            }
        }

        /// <summary>
        /// Calls CommEnd_Update to restore the UI and then shows the exception message after "
        /// &gt;&gt; " in both the status bar and the note dialog.
        /// </summary>
        private void ReadBeforeOpen_HasException(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();

            string msg = GetCommonString("Comm_HasException") + " >> " + e.ExceptionObject.Message;
            this.StatusBar_ShowWarningMessage(msg);
            this.ReadBeforeOpen_ShowMessage(msg);
        }

        /// <summary>
        /// The first message creates the note dialog and shows it with ShowDialog, which does not
        /// return until the dialog closes. The modal loop keeps processing the BeginInvoke
        /// callbacks above, so later messages take the else branch and only replace the text, and
        /// TaskEnd can close the dialog from inside that loop.
        /// </summary>
        private void ReadBeforeOpen_ShowMessage(string message)
        {
            if (theReadBeforeOpenNoteForm == null)
            {
                theReadBeforeOpenNoteForm = new ReadBeforeOpenNoteForm();
                // The message and start position are set before ShowDialog, because ShowDialog
                // blocks and CenterParent applies only to a form that has not been shown yet.
                theReadBeforeOpenNoteForm.ShowMessage(message);
                theReadBeforeOpenNoteForm.StartPosition = FormStartPosition.CenterParent;
                // The FormClosed subscription resets the field, so the next message after closing
                // creates a fresh dialog instead of writing to a closed one.
                theReadBeforeOpenNoteForm.FormClosed += new FormClosedEventHandler(TheReadBeforeOpenNoteForm_FormClosed);
                theReadBeforeOpenNoteForm.ShowDialog(this);
            }
            else
            {
                theReadBeforeOpenNoteForm.ShowMessage(message);
            }
        }

        /// <summary>
        /// Clearing the reference marks that no note dialog is open, which the null checks in
        /// ReadBeforeOpen_ShowMessage and ReadBeforeOpen_TaskEnd rely on.
        /// </summary>
        private void TheReadBeforeOpenNoteForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            theReadBeforeOpenNoteForm = null;
        }
    }
}
