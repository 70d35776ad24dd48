/*
 * Sets localized captions, tooltips and icons on the main window's menus and toolbars, then shows,
 * hides or removes them based on the run mode, whether a project is loaded and which drive family
 * that project reports. Run mode (stand-alone or component) decides whether file and communication
 * commands exist at all. ActiveProjectRelatedItems_UpdateState combines project presence with
 * series checks on theDrvPrj.DrvInfo to choose which menu items, toolbar items and state bars
 * appear. The shared fields theDrvPrj and theActiveCommServer are null when nothing is loaded, and
 * the helpers here test them before use. The Tool menu handlers disable a menu item while its
 * form-opening call runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using DevComponents.AdvTree;

using ServoLib.Project;
using ServoLib.Data;

namespace ServoLib.UI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Covers the standard toolbar, the single-drive state bar, the motor project toolbar and
        /// the two per-axis bars; captions come from GetCommonString and most tooltips copy the
        /// caption just set, so each Tooltip line must follow its Text line.
        /// </summary>
        private void InitializeToolBar()
        {
            // Main menu tool bar initialization       
            this.toolbarItem_NewProject.Text = GetCommonString("NewProject");
            // Reads Text back rather than calling GetCommonString again; placed before the Text
            // assignment it would pick up the old caption.
            this.toolbarItem_NewProject.Tooltip = this.toolbarItem_NewProject.Text;
            this.toolbarItem_NewProject.Image = Resource.New_16x16;
            this.toolbarItem_OpenProject.Text = GetCommonString("OpenProject");
            this.toolbarItem_OpenProject.Tooltip = this.toolbarItem_OpenProject.Text;
            this.toolbarItem_OpenProject.Image = Resource.Open_16x16;
            this.toolbarItem_SaveProject.Text = GetCommonString("SaveProject");
            this.toolbarItem_SaveProject.Tooltip = this.toolbarItem_SaveProject.Text;
            this.toolbarItem_SaveProject.Image = Resource.Save_16x16;
            this.toolbarItem_ParamEditor.Text = GetCommonString("ParameterEditor");
            this.toolbarItem_ParamEditor.Tooltip = this.toolbarItem_ParamEditor.Text;
            this.toolbarItem_ParamEditor.Image = Resource.ParamEditor_16x16;
            this.toolbarItem_PSTLoopWizard.Text = GetCommonString("PSTLoopWizard");
            this.toolbarItem_PSTLoopWizard.Tooltip = this.toolbarItem_PSTLoopWizard.Text;
            this.toolbarItem_PSTLoopWizard.Image = Resource.PSTLoopWizard_16x16;
            this.toolbarItem_MotorConfig.Text = GetCommonString("MotorConfig");
            this.toolbarItem_MotorConfig.Tooltip = this.toolbarItem_MotorConfig.Text;
            this.toolbarItem_MotorConfig.Image = Resource.MotorConfig;
            this.toolbarItem_DigitalIoSetting.Text = GetCommonString("DigitalIoSetting");
            this.toolbarItem_DigitalIoSetting.Tooltip = this.toolbarItem_DigitalIoSetting.Text;
            this.toolbarItem_DigitalIoSetting.Image = Resource.DiDoSetting_16x16;
            this.toolbarItem_CommSetting.Text = GetCommonString("CommSetting");
            this.toolbarItem_CommSetting.Image = Resource.CommSetting_16x16;
            this.toolbarItem_CommSetting.Tooltip = this.toolbarItem_CommSetting.Text;
            this.toolbarItem_Debug.Text = GetCommonString("DebugRun");
            this.toolbarItem_Debug.Image = Resource.Debug_16x16;
            this.toolbarItem_Debug.Tooltip = this.toolbarItem_Debug.Text;
            this.toolbarItem_MotionDebug.Text = GetCommonString("MotionDebug");
            this.toolbarItem_MotionDebug.Image = Resource.MotionDebug_16x16;
            this.toolbarItem_MotionDebug.Tooltip = this.toolbarItem_MotionDebug.Text;
            this.toolbarItem_DigitalIoMonitor.Text = GetCommonString("DigitalIoMonitor");
            this.toolbarItem_DigitalIoMonitor.Tooltip = this.toolbarItem_DigitalIoMonitor.Text;
            this.toolbarItem_DigitalIoMonitor.Image = Resource.DiDoMonitor_16x16;
            this.toolbarItem_StatusMonitor.Text = GetCommonString("StatusMonitor");
            this.toolbarItem_StatusMonitor.Image = Resource.StatusMonitor_16x16;
            this.toolbarItem_StatusMonitor.Tooltip = this.toolbarItem_StatusMonitor.Text;
            this.toolbarItem_AlarmInfoA.Text = GetCommonString("AlarmInfo");
            this.toolbarItem_AlarmInfoA.Image = Resource.AlarmInfo_16x16;
            this.toolbarItem_AlarmInfoA.Tooltip = this.toolbarItem_AlarmInfoA.Text;
            this.toolbarItem_Oscilloscope.Text = GetCommonString("Oscilloscope");
            this.toolbarItem_Oscilloscope.Image = Resource.Scope_16x16;
            this.toolbarItem_Oscilloscope.Tooltip = this.toolbarItem_Oscilloscope.Text;
            this.toolbarItem_ECam.Text = GetCommonString("ECam");
            this.toolbarItem_ECam.Image = Resource.ECam_16x16;
            this.toolbarItem_ECam.Tooltip = this.toolbarItem_ECam.Text;
            this.toolbarItem_PnMonitor.Text = GetCommonString("PnMonitor");
            this.toolbarItem_PnMonitor.Image = Resource.Pn;
            this.toolbarItem_PnMonitor.Tooltip = this.toolbarItem_PnMonitor.Text;
            this.toolbarItem_DeviceInfo.Text = GetCommonString("ViewServoInfo");
            this.toolbarItem_DeviceInfo.Image = Resource.DeviceInfo;
            this.toolbarItem_DeviceInfo.Tooltip = this.toolbarItem_DeviceInfo.Text;
            
            // Device State bar Initialization
            this.toolbarItem_Online.Text = GetCommonString("Main_ConnectToDrive");
            // State bar items get captions only; no tooltip or image is assigned to them here.
            this.toolbarItem_DriveSonOn.Text = GetCommonString("Main_SonOn");
            this.toolbarItem_DriveSonOff.Text = GetCommonString("Main_SonOff");
            this.toolbarItem_ConfirmAlarm.Text = GetCommonString("Main_ConfirmAlarm");
            this.toolbarItem_DriveEmg.Text = GetCommonString("Main_EmgStop");
            this.toolbarItem_DriveReboot.Text = GetCommonString("Main_Reboot");
            this.toolbarItem_SonInfo.Text = GetCommonString("Main_SonState");
            // Caption is four localized strings joined by "/", e.g. "Mode/Position/Speed/Torque"
            // if those are the strings returned; the item starts on a dark gray background.
            this.toolbarItem_DriveInfo.Text = GetCommonString("Main_ActiveMode") + "/" + GetCommonString("Main_ActivePosition") + "/" + GetCommonString("Main_ActiveSpeed") + "/" + GetCommonString("Main_ActiveTorque");
            this.toolbarItem_DriveInfo.BackColor = Color.DarkGray;
            // The standard state bar's offline note gets " ..." appended, while the motor project
            // toolbar's copy assigned further down does not.
            this.toolbarItem_OperationNote.Text = GetCommonString("Main_OfflineNote") + " ...";
            this.toolbarItem_AlarmInfo.Text = GetCommonString("Main_AlarmState"); //"Alarm Info"

            // Motor Project toolbar text
            this.toolbarItem_NewProject2.Text = GetCommonString("NewProject");
            this.toolbarItem_NewProject2.Tooltip = this.toolbarItem_NewProject2.Text;
            this.toolbarItem_NewProject2.Image = Resource.New_16x16;
            this.toolbarItem_OpenProject2.Text = GetCommonString("OpenProject");
            this.toolbarItem_OpenProject2.Tooltip = this.toolbarItem_OpenProject2.Text;
            this.toolbarItem_OpenProject2.Image = Resource.Open_16x16;
            this.toolbarItem_SaveProject2.Text = GetCommonString("SaveProject");
            this.toolbarItem_SaveProject2.Tooltip = this.toolbarItem_SaveProject2.Text;
            this.toolbarItem_SaveProject2.Image = Resource.Save_16x16;
            this.toolbarItem_CommSetting2.Text = GetCommonString("CommSetting");
            this.toolbarItem_CommSetting2.Tooltip = this.toolbarItem_CommSetting2.Text;
            this.toolbarItem_CommSetting2.Image = Resource.CommSetting_16x16;
            this.toolbarItem_RwPn.Text = GetCommonString("PnMonitor");
            this.toolbarItem_RwPn.Tooltip = this.toolbarItem_RwPn.Text;
            this.toolbarItem_RwPn.Image = Resource.Pn;
            this.toolbarItem_DeviceInfo2.Text = GetCommonString("ViewServoInfo");
            this.toolbarItem_DeviceInfo2.Tooltip = this.toolbarItem_DeviceInfo2.Text;
            this.toolbarItem_DeviceInfo2.Image = Resource.DeviceInfo;
            // The reboot item here gets text and tooltip but no image.
            this.toolbarItem_HotReboot2.Text = GetCommonString("Main_Reboot");
            this.toolbarItem_HotReboot2.Tooltip = this.toolbarItem_HotReboot2.Text;
            this.toolbarItem_Online2.Text = GetCommonString("Main_ConnectToDrive");
            this.toolbarItem_Online2.Tooltip = this.toolbarItem_Online2.Text;
            this.toolbarItem_OperationNote2.Text = GetCommonString("Main_OfflineNote");
            this.toolbarItem_OperationNote2.Tooltip = this.toolbarItem_OperationNote2.Text;
            // Device State bar Initialization
            this.labelItem_Axis1Caption.Text = GetCommonString("Axis1") + "：";
            this.toolbarItem_Axis1_SonOn.Text = GetCommonString("Main_SonOn");
            this.toolbarItem_Axis1_SonOn.Tooltip = this.toolbarItem_Axis1_SonOn.Text;
            this.toolbarItem_Axis1_SonOff.Text = GetCommonString("Main_SonOff");
            this.toolbarItem_Axis1_SonOff.Tooltip = this.toolbarItem_Axis1_SonOff.Text;
            this.toolbarItem_Axis1_ConfirmAlarm.Text = GetCommonString("Main_ConfirmAlarm");
            this.toolbarItem_Axis1_ConfirmAlarm.Tooltip = this.toolbarItem_Axis1_ConfirmAlarm.Text;
            this.toolbarItem_Axis1_EmcyStop.Text = GetCommonString("Main_EmgStop");
            this.toolbarItem_Axis1_EmcyStop.Tooltip = this.toolbarItem_Axis1_EmcyStop.Text;
            this.labelItem_Axis1_SonState.Text = GetCommonString("Main_SonState");
            this.labelItem_Axis1_SonState.Tooltip = this.labelItem_Axis1_SonState.Text;
            this.labelItem_Axis1_SonState.BackColor = Color.DarkGray;
            this.labelItem_Axis1_AlarmCode.Text = GetCommonString("Main_AlarmState"); //"Alarm Info"
            this.labelItem_Axis1_AlarmCode.Tooltip = this.labelItem_Axis1_AlarmCode.Text;
            this.labelItem_Axis1_AlarmCode.BackColor = Color.DarkGray;
            this.labelItem_Axis1_PVT.Text = GetCommonString("Main_ActiveMode") + "/" + GetCommonString("Main_ActivePosition") + "/" + GetCommonString("Main_ActiveSpeed") + "/" + GetCommonString("Main_ActiveTorque");
            this.labelItem_Axis1_PVT.Tooltip = this.labelItem_Axis1_PVT.Text;
            this.labelItem_Axis1_PVT.BackColor = Color.DarkGray;
            this.labelItem_Axis2Caption.Text = GetCommonString("Axis2") + "：";
            this.toolbarItem_Axis2_SonOn.Text = GetCommonString("Main_SonOn");
            // Axis 2 tooltips are read from the matching Axis 1 buttons, which already hold the
            // same localized strings, so the result equals the Axis 2 captions.
            this.toolbarItem_Axis2_SonOn.Tooltip = this.toolbarItem_Axis1_SonOn.Text;
            this.toolbarItem_Axis2_SonOff.Text = GetCommonString("Main_SonOff");
            this.toolbarItem_Axis2_SonOff.Tooltip = this.toolbarItem_Axis1_SonOff.Text;
            this.toolbarItem_Axis2_ConfirmAlarm.Text = GetCommonString("Main_ConfirmAlarm");
            this.toolbarItem_Axis2_ConfirmAlarm.Tooltip = this.toolbarItem_Axis1_ConfirmAlarm.Text;
            this.toolbarItem_Axis2_EmcyStop.Text = GetCommonString("Main_EmgStop");
            this.toolbarItem_Axis2_EmcyStop.Tooltip = this.toolbarItem_Axis1_EmcyStop.Text;
            this.labelItem_Axis2_SonState.Text = GetCommonString("Main_SonState");
            this.labelItem_Axis2_SonState.Tooltip = this.labelItem_Axis2_SonState.Text;
            this.labelItem_Axis2_SonState.BackColor = Color.DarkGray;
            this.labelItem_Axis2_AlarmCode.Text = GetCommonString("Main_AlarmState"); //"Alarm Info"
            this.labelItem_Axis2_AlarmCode.Tooltip = this.labelItem_Axis2_AlarmCode.Text;
            this.labelItem_Axis2_AlarmCode.BackColor = Color.DarkGray;
            this.labelItem_Axis2_PVT.Text = GetCommonString("Main_ActiveMode") + "/" + GetCommonString("Main_ActivePosition") + "/" + GetCommonString("Main_ActiveSpeed") + "/" + GetCommonString("Main_ActiveTorque");
            this.labelItem_Axis2_PVT.Tooltip = this.labelItem_Axis2_PVT.Text;
            this.labelItem_Axis2_PVT.BackColor = Color.DarkGray;
        }

        /// <summary>
        /// Only makes the state bar visible; ActiveProjectRelatedItems_UpdateState later sets this
        /// bar's visibility again from the project and drive series.
        /// </summary>
        private void InitializeDeviceStateBar()
        {
            this.bar_DriveState.Visible = true;
        }

        /// <summary>
        /// The status pane starts with placeholder strings for description, current device and
        /// communication parameters.
        /// </summary>
        private void InitializeStatusBar()
        {
            this.statusPane.Description = GetCommonString("Ready");
            this.statusPane.CurrentDevice = GetCommonString("DeviceName");
            this.statusPane.CurrentCommParam = GetCommonString("CommParams");
        }

        /// <summary>
        /// In component mode nothing is set up here.
        /// </summary>
        private void CommServer_InitializeCommParams()
        {
            // only used in Stand-alone Application Mode
            if (IsStandAloneMode())
            {
                CommServer_SetActiveParameters();
            }
        }
        /// <summary>
        /// If the project tree has no Axis node, neither the node text nor the window title
        /// changes.
        /// </summary>
        private void LoadProjectText(string text)
        {
            Node projectNode = this.projectTree.FindNode(projectTree.TreeNodeNames.Axis);
            if (projectNode != null)
            {
                projectNode.Text = text;
                // Title takes the form "<text> - <OEM main form text>" and is kept in
                // SoftwareTitle as well as shown.
                this.SoftwareTitle = text + " - " + IXRANEX.OEMManager.OEMResourceManager.GetString("ServoMainFormText");
                this.Text = SoftwareTitle;
            }
        }
        /// <summary>
        /// Restores the bare OEM caption; SoftwareTitle is left as it was.
        /// </summary>
        private void FormText_Clear()
        {
            this.Text = IXRANEX.OEMManager.OEMResourceManager.GetString("ServoMainFormText");
        }
        #region Create Empty Project

        /// <summary>
        /// Builds the single default axis: index 0, so AxisName becomes "Axis0", with empty
        /// AxisText and a Pn address base of 0.
        /// </summary>
        AxisInfo CreateDefaultAxisInfo()
        {
            AxisInfo axisInfo = new AxisInfo();
            axisInfo.AxisIndex = 0;
            axisInfo.AxisName = "Axis" + axisInfo.AxisIndex.ToString();
            axisInfo.AxisText = "";
            axisInfo.PnAddrBase = 0;

            return axisInfo;
        }
        #endregion
        /// <summary>
        /// Only drops the references; after this HasAvtiveProject and HasValidCommServer both
        /// return false.
        /// </summary>
        private void ClearProjectData()
        {
            theActiveCommServer = null;
            theDrvPrj = null;
        }

        /// <summary>
        /// The menu and toolbar updates below use this as their "project loaded" test.
        /// </summary>
        bool HasAvtiveProject()
        {
            if (theDrvPrj == null) return false;
            else return true;
        }

        bool HasValidCommServer()
        {
            if (theActiveCommServer != null) return true;
            else return false;
        }

        /// <summary>
        /// No null check: calling this with no project loaded throws a NullReferenceException, so
        /// callers must have a project open.
        /// </summary>
        void SetDirtyFlag()
        {
            theDrvPrj.SetDirtyFlag();
        }

        #region Run Mode
        /// <summary>
        /// 
        /// ===== Application Mode====
        /// 
        /// A.Stand-Alone Application
        /// B.Component Mode
        /// </summary>
        #region Running Mode
        private bool IsStandAloneMode()
        {
            // Returns true only when runMode equals StandAloneMode.
            if (String.Equals(runMode, StandAloneMode))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// If runMode matches neither mode, the run-mode items keep their current state.
        /// </summary>
        private void RunMode_Update()
        {
            if (runMode == StandAloneMode)
            {
                RunModeRelatedItems_UpdateState(true);
            }
            else if (runMode == ComponentMode)
            {
                RunModeRelatedItems_UpdateState(false);
            }
        }
        #endregion

        /// <summary>
        /// Shows or hides the file commands and the communication setup entries; with enable false
        /// the four toolbar items are also taken out of barStandard.Items.
        /// </summary>
        private void RunModeRelatedItems_UpdateState(bool enable)
        {
            this.buttonItemNew.Visible = enable;
            this.buttonItemOpen.Visible = enable;
            this.buttonItemSave.Visible = enable;
            this.buttonItemSaveAs.Visible = enable;
            this.buttonItemClose.Visible = enable;
            this.buttonItemRecent.Visible = enable;

            this.menuItem_CommSetup.Visible = enable;

            // Tool bar related
            this.toolbarItem_NewProject.Visible = enable;
            this.toolbarItem_OpenProject.Visible = enable;
            this.toolbarItem_SaveProject.Visible = enable;
            this.toolbarItem_CommSetting.Visible = enable;

            // Removal is not undone by a later call with true, which only sets Visible on items no
            // longer in the bar.
            if (!enable)
            {
                this.barStandard.Items.Remove(this.toolbarItem_NewProject);
                this.barStandard.Items.Remove(this.toolbarItem_OpenProject);
                this.barStandard.Items.Remove(this.toolbarItem_SaveProject);
                this.barStandard.Items.Remove(this.toolbarItem_CommSetting);
            }
        }

        /// <summary>
        /// Window arrange, minimize and close-all commands are enabled only while theClientFormMgr
        /// reports at least one child form.
        /// </summary>
        private void WindowMenuItems_UpdateState()
        {
            bool hasForm = theClientFormMgr.FormsCount > 0 ? true : false;

            this.menuItemOverlapArrange.Enabled = hasForm;
            this.buttonItemHorizontalArrange.Enabled = hasForm;
            this.buttonItemVerticalArrange.Enabled = hasForm;
            this.buttonItemMinimizeAll.Enabled = hasForm;
            this.menuItem_CloseAllWindow.Enabled = hasForm;
        }

        /// <summary>
        /// In stand-alone mode Save, Save As and Close appear only with a loaded project, while
        /// Options is always shown; then the series-based update runs.
        /// </summary>
        private void StandaloneProjectRelatedItems_UpdateState()
        {
            bool hasProject = HasAvtiveProject();

            this.buttonItemSave.Visible = hasProject;
            this.buttonItemSaveAs.Visible = hasProject;
            this.buttonItemClose.Visible = hasProject;

            this.menuItem_Option.Visible = true;

            // Tool bar related
            this.toolbarItem_SaveProject.Visible = hasProject;

            ActiveProjectRelatedItems_UpdateState();
        }
        /// <summary>
        /// In component mode Save, Save As, Close and Options stay hidden whether or not a project
        /// is loaded.
        /// </summary>
        private void ComponentProjectRelatedItems_UpdateState()
        {
            this.buttonItemSave.Visible = false;
            this.buttonItemSaveAs.Visible = false;
            this.buttonItemClose.Visible = false;

            this.menuItem_Option.Visible = false;

            // Tool bar related
            this.toolbarItem_SaveProject.Visible = false;

            ActiveProjectRelatedItems_UpdateState();
        }

        /// <summary>
        /// Example: with no project, isLTS600Series stays false so isLTSeries is true and
        /// isLTSeries2 is false; every item gated on hasActiveProject hides, but barStandard, Tool
        /// and Window stay visible. For an LTS600/LES600 project isLTSeries is false, so most
        /// menus, barStandard and the drive state bar hide while the device control and axis bars
        /// show.
        /// </summary>
        private void ActiveProjectRelatedItems_UpdateState()
        {
            bool hasActiveProject = HasAvtiveProject();
            // Both the LTS600 and LES600 checks count as the 600 family here.
            bool isLTS600Series = false;

            if (hasActiveProject)
            {
                isLTS600Series = theDrvPrj.DrvInfo.IsLTS600Series() || theDrvPrj.DrvInfo.IsLES600Series();
            }
            // Parameters
            bool isLTSeries = !isLTS600Series;

            // MC Command
            bool isRxSeries = true;
            // The default of true has no visible effect without a project, because each use of
            // isRxSeries or isLTSeries2 is also ANDed with hasActiveProject.
            if (hasActiveProject)
            {
                isRxSeries = theDrvPrj.DrvInfo.IsRxPlatformSeries();
            }
            // A project off the Rx platform gets PST loop wizard, motion-command debug and motion
            // debug; an Rx project gets motor config, encoder reset, servo-on controls and reboot
            // instead.
            bool isLTSeries2 = !isRxSeries;


            bool hasEcamProject = false;
            // IsECamProject is only called when a project exists.
            if (hasActiveProject)
            {
                if (IsECamProject(theDrvPrj))
                {
                    hasEcamProject = true;
                }
            }


            // ECam menu and toolbar entries need both an ECam project and a drive outside the 600
            // family.
            bool enableEcamMenu = hasEcamProject && isLTSeries;

            // Menu related
            this.menuItem_Axis1.Visible = false;
            this.menuItem_Axis2.Visible = false;
            this.menuItem_Setup.Visible = hasActiveProject && isLTSeries;
            this.menuItem_ParamEditor.Visible = hasActiveProject && isLTSeries;
            this.menuItem_PSTLoopWizard.Visible = hasActiveProject && isLTSeries2;
            this.menuItem_MotorConfig.Visible = hasActiveProject && isRxSeries && isLTSeries;
            this.menuItem_DiDoSetting.Visible = hasActiveProject && isLTSeries;
            this.menuItem_Online.Visible = hasActiveProject && isLTSeries;
            // Communication setup depends on run mode rather than series; in component mode it is
            // always hidden.
            this.menuItem_CommSetup.Visible = hasActiveProject && runMode != ComponentMode;
            this.menuItem_MCDebug.Visible = hasActiveProject && isLTSeries2;
            this.menuItem_Tool.Visible = true;

            this.memuItem_ECam.Visible = enableEcamMenu;

            this.menuItem_Scope.Visible = hasActiveProject && isLTSeries;
            this.menuItem_EncoderReset.Visible = hasActiveProject && isRxSeries && isLTSeries;
            this.menuItem_DriveHotReboot.Visible = hasActiveProject && isRxSeries;
            this.menuItem_Window.Visible = true;
            this.menuItem_DeviceInfo.Enabled = hasActiveProject;

            // Standard tool bar items
            this.barStandard.Visible = isLTSeries;
            this.toolbarItem_CommSetting.Visible = hasActiveProject && isLTSeries;
            this.toolbarItem_ParamEditor.Visible = hasActiveProject && isLTSeries;
            this.toolbarItem_PSTLoopWizard.Visible = hasActiveProject && isLTSeries2;
            this.toolbarItem_DigitalIoSetting.Visible = hasActiveProject && isLTSeries;
            this.toolbarItem_MotionDebug.Visible = hasActiveProject && isLTSeries2;
            this.toolbarItem_DigitalIoMonitor.Visible = hasActiveProject && isLTSeries;
            this.toolbarItem_StatusMonitor.Visible = hasActiveProject && isLTSeries;
            this.toolbarItem_AlarmInfoA.Visible = hasActiveProject && isLTSeries;
            this.toolbarItem_Debug.Visible = hasActiveProject && isLTSeries;
            this.toolbarItem_Oscilloscope.Visible = hasActiveProject && isLTSeries;
            this.toolbarItem_ECam.Visible = enableEcamMenu;
            this.toolbarItem_MotorConfig.Visible = hasActiveProject && isRxSeries && isLTSeries;
            this.toolbarItem_PnMonitor.Visible = hasActiveProject;
            this.toolbarItem_DeviceInfo.Visible = hasActiveProject;

            // State Bar
            this.bar_DriveState.Visible = hasActiveProject && isLTSeries;
            this.toolbarItem_DriveSonOn.Visible = hasActiveProject && isRxSeries && isLTSeries;
            this.toolbarItem_DriveSonOff.Visible = hasActiveProject && isRxSeries && isLTSeries;
            this.toolbarItem_SonInfo.Visible = hasActiveProject && isRxSeries && isLTSeries;
            this.toolbarItem_ConfirmAlarm.Visible = hasActiveProject && isRxSeries && isLTSeries;
            this.toolbarItem_DriveEmg.Visible = hasActiveProject && isRxSeries && isLTSeries;
            this.toolbarItem_DriveReboot.Visible = hasActiveProject && isRxSeries;
            this.toolbarItem_AlarmInfo.Visible = hasActiveProject && isRxSeries && isLTSeries;
            this.toolbarItem_DriveInfo.Visible = hasActiveProject && isRxSeries && isLTSeries;
            // The device control bar and both axis bars appear only for a loaded 600-family
            // project.
            this.bar_DeviceControl.Visible = hasActiveProject && isLTS600Series;
            this.bar_Axis1.Visible = hasActiveProject && isLTS600Series;
            this.bar_Axis2.Visible = hasActiveProject && isLTS600Series;

            // Bars are re-laid out after visibility changes so hidden items do not leave gaps.
            this.barMainMenu.RecalcLayout();
            this.barStandard.RecalcLayout();
            this.bar_DriveState.RecalcLayout();
            this.bar_Axis1.RecalcLayout();
            this.bar_Axis2.RecalcLayout();
        }
        #region === Dirty Flag Handler ===
        /// <summary>
        /// Reacts only in stand-alone mode and only when the sender is a DriveProject; Save in the
        /// menu and on the toolbar is enabled exactly while that project reports unsaved changes.
        /// </summary>
        private void srvProject_DirtyFlagChanged(object sender, EventArgs e)
        {
            // only when run mode is stan-alone
            if (runMode != StandAloneMode) return;

            DriveProject project = sender as DriveProject;
            if (project == null) return;

            bool hasDirty = project.IsDirty();
            this.buttonItemSave.Enabled = hasDirty;
            this.toolbarItem_SaveProject.Enabled = hasDirty;
        }
        #endregion

        #endregion Run Mode

        #region === Event Handler - Main - File Project ===
        /// <summary>
        /// Each file command hands off directly to the matching project method.
        /// </summary>
        private void buttonItemNew_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void buttonItemOpen_Click(object sender, EventArgs e)
        {
            OpenProject();
        }

        private void buttonItemClose_Click(object sender, EventArgs e)
        {
            CloseProject();
        }

        private void buttonItemSave_Click(object sender, EventArgs e)
        {
            SaveProject();
        }

        private void buttonItemSaveAs_Click(object sender, EventArgs e)
        {
            SaveAsProject();
        }

        private void buttonItemExit_Click(object sender, EventArgs e)
        {
            // Goes through the form's normal closing path.
            this.Close();
        }
        #endregion === Event Handler - Main - File Project ===

        #region === Event Handler - Main - Tool ===
        /// <summary>
        /// The menu item is disabled while ShowParamEditorForm runs and re-enabled when it returns;
        /// an exception from that call leaves the item disabled.
        /// </summary>
        private void buttonItemParamEditor_Click(object sender, EventArgs e)
        {
            this.menuItem_ParamEditor.Enabled = false;
            ShowParamEditorForm();
            this.menuItem_ParamEditor.Enabled = true;
        }

        /// <summary>
        /// Same pattern, except the clicked wizard button itself is the item disabled.
        /// </summary>
        private void buttonItemParamWizard_Click(object sender, EventArgs e)
        {
            this.buttonItemParamWizard.Enabled = false;
            ShowParamInitialWizardForm();
            this.buttonItemParamWizard.Enabled = true;
        }

        /// <summary>
        /// Disables the PST loop wizard menu item until ShowPSTLoopWizardForm returns.
        /// </summary>
        private void buttonItemPSTLoopWizard_Click(object sender, EventArgs e)
        {
            this.menuItem_PSTLoopWizard.Enabled = false;
            ShowPSTLoopWizardForm();
            this.menuItem_PSTLoopWizard.Enabled = true;
        }

        /// <summary>
        /// Disables the digital I/O setting menu item until ShowPortConfigForm returns.
        /// </summary>
        private void buttonItemDiDoSetting_Click(object sender, EventArgs e)
        {
            this.menuItem_DiDoSetting.Enabled = false;
            ShowPortConfigForm();
            this.menuItem_DiDoSetting.Enabled = true;
        }

        /// <summary>
        /// Disables the motor config menu item until ShowMotorConfigForm returns.
        /// </summary>
        private void buttonItem_MotorWizard_Click(object sender, EventArgs e)
        {
            this.menuItem_MotorConfig.Enabled = false;
            ShowMotorConfigForm();
            this.menuItem_MotorConfig.Enabled = true;
        }
        #endregion === Event Handler - Main - Tool ===

    } // public partial class MainForm : Form
}
