/*
 * Routes the main window's menu and toolbar clicks to the forms and drive commands they open or
 * start, and runs the project lifecycle of new, open, save, save-as and close around the shared
 * fields theDrvPrj and theDrvInfo. New projects come from CreateProjectForm, which raises events
 * handled here; online creation also copies the live connection settings into the project.
 * Creating and loading both raise the CreateNewProject event and then read theDrvPrj, so a
 * subscriber must leave theDrvPrj set by then. Any create or open first closes the active project
 * through CloseProject, which may ask to save and can abort the whole operation. Saving releases
 * the project's exclusive file handle, writes the file, then takes the handle again.
 */
using PortComm.Ethernet;
using PortComm.Serial;
using PortComm.Wifi;
using ServoLib.Data;
using ServoLib.DataX;
using DevComponents.AdvTree;
using System;
using System.IO;
using System.Windows.Forms;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo;
using IXRANEX.UI.Project;
using IXRANEX.UI;
using SourceGrid.Cells.Editors;
using DevComponents.DotNetBar;
using ServoLib.File;
using ServoLib.Project;
using PortComm;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace ServoLib.UI
{
    public partial class MainForm : Form
    {
        #region 菜单事件

        private void buttonItemDiDoMonitor_Click(object sender, EventArgs e)
        {
            // The menu item stays disabled for as long as the show call runs, so repeated clicks
            // cannot start it again during that time; the same pattern appears in the other
            // guarded handlers below.
            menuItem_DiDoMonitor.Enabled = false;

            ShowPortMonitorForm();

            menuItem_DiDoMonitor.Enabled = true;
        }

        private void buttonItemSetupComm_Click(object sender, EventArgs e)
        {
            menuItem_CommSetup.Enabled = false;

            ShowCommSettingDialog();

            menuItem_CommSetup.Enabled = true;
        }

        private void buttonItemDebug_Click(object sender, EventArgs e)
        {
            menuItem_Debug.Enabled = false;

            ShowDebugRunForm();

            menuItem_Debug.Enabled = true;
        }

        private void buttonItemMCDebug_Click(object sender, EventArgs e)
        {
            menuItem_MCDebug.Enabled = false;

            ShowMotionDebugForm();

            menuItem_MCDebug.Enabled = true;
        }

        private void buttonItemStatusMonitor_Click(object sender, EventArgs e)
        {
            menuItem_StatusMonitor.Enabled = false;

            ShowParamMonitorForm();

            menuItem_StatusMonitor.Enabled = true;
        }

        private void buttonItemAlarmInfo_Click(object sender, EventArgs e)
        {
            menuItem_AlarmInfo.Enabled = false;

            ShowAlarmInfoForm();

            menuItem_AlarmInfo.Enabled = true;
        }

        private void buttonItemECam_Click(object sender, EventArgs e)
        {
            ShowECamForm();
        }

        private void buttonItemPosCapCmp_Click(object sender, EventArgs e)
        {
        }

        private void buttonItemScope_Click(object sender, EventArgs e)
        {
            // The _620 oscilloscope is used only when the drive is both an Rx platform model and a
            // 620 series model; any other combination, including a null-safe miss on either test,
            // gets the general oscilloscope.
            if(theDrvInfo.IsRxPlatformSeries() && theDrvInfo.Is620Series())
            {
                ShowOscilloscopeForm_620();
            }
            else
            {
                ShowOscilloscopeForm();
            }
        }

        private void buttonItemAutoGain_Click(object sender, EventArgs e)
        {
        }

        private void buttonItemSystemAnalysis_Click(object sender, EventArgs e)
        {
        }

        private void menuItem_EncoderReset_Click(object sender, EventArgs e)
        {
            ShowEncoderResetForm();
        }

        private void buttonItem_DriveHotReboot_Click(object sender, EventArgs e)
        {
            ShowDriveHotRebootForm();
        }

        private void buttonItem_Option_Click(object sender, EventArgs e)
        {
            ShowOptionsForm();
        }

        private void buttonItemOverlapArrange_Click(object sender, EventArgs e)
        {
            // Children are set back to Normal first so that LayoutMdi arranges restored windows
            // rather than leaving one maximized over the rest.
            UpdateMdiChildrenWindowState(FormWindowState.Normal);
            LayoutMdi(MdiLayout.Cascade);
        }

        private void buttonItemHorizontalArrange_Click(object sender, EventArgs e)
        {
            UpdateMdiChildrenWindowState(FormWindowState.Normal);
            // TileVertical lays the children out as columns side by side, despite this handler's
            // name.
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void buttonItemVerticalArrange_Click(object sender, EventArgs e)
        {
            UpdateMdiChildrenWindowState(FormWindowState.Normal);
            // TileHorizontal stacks the children as rows.
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void buttonItemMinimizeAll_Click(object sender, EventArgs e)
        {
            UpdateMdiChildrenWindowState(FormWindowState.Minimized);
            // ArrangeIcons lines up the now-minimized children along the bottom of the MDI client
            // area.
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// Applies one window state to every MDI child; an empty MdiChildren array simply does
        /// nothing.
        /// </summary>
        private void UpdateMdiChildrenWindowState(FormWindowState state)
        {
            foreach(Form childForm in this.MdiChildren)
            {
                childForm.WindowState = state;
            }
        }

        private void buttonItemCloseAllWindow_Click(object sender, EventArgs e)
        {
            CloseAllChildForms();
            CloseAllToolForms();
        }

        /// <summary>
        /// Document windows live in dock pages, so closing all child forms means closing those
        /// pages.
        /// </summary>
        private void CloseAllChildForms()
        {
            CloseAllDocumentDockPage();
        }

        /// <summary>
        /// Closes each registered singleton tool form by name; names whose form is not currently
        /// created return null and are skipped.
        /// </summary>
        private void CloseAllToolForms()
        {
            Form singletonFormObj = null;

            string[] formNames = singletonToolForms.GetFormNames();
            foreach(string formName in formNames)
            {
                singletonFormObj = singletonToolForms.GetForm(formName);
                if(singletonFormObj != null)
                {
                    singletonFormObj.Close();
                }
            }
        }

        private void buttonItemDeviceInfo_Click(object sender, EventArgs e)
        {
            ShowDeviceInfoForm();
        }

        private void buttonItemAbout_Click(object sender, EventArgs e)
        {
            ShowAboutForm();
        }

        #endregion

        #region 工具条事件

        private void toolbarItemNewProject_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void toolbarItemOpenProject_Click(object sender, EventArgs e)
        {
            OpenProject();
        }

        private void toolbarItemSave_Click(object sender, EventArgs e)
        {
            SaveProject();
        }

        private void toolbarItemParamEditor_Click(object sender, EventArgs e)
        {
            toolbarItem_ParamEditor.Enabled = false;

            ShowParamEditorForm();

            toolbarItem_ParamEditor.Enabled = true;
        }

        private void toolbarItemPSTLoopWizard_Click(object sender, EventArgs e)
        {
            toolbarItem_PSTLoopWizard.Enabled = false;

            ShowPSTLoopWizardForm();

            toolbarItem_PSTLoopWizard.Enabled = true;
        }

        private void toolbarItemDogitalIoSetting_Click(object sender, EventArgs e)
        {
            toolbarItem_DigitalIoSetting.Enabled = false;

            ShowPortConfigForm();

            toolbarItem_DigitalIoSetting.Enabled = true;
        }

        private void toolbarItem_MotorConfig_Click(object sender, EventArgs e)
        {
            menuItem_MotorConfig.Enabled = false;

            ShowMotorConfigForm();

            menuItem_MotorConfig.Enabled = true;
        }

        private void toolbarItemDigitalIoMonitor_Click(object sender, EventArgs e)
        {
            toolbarItem_DigitalIoMonitor.Enabled = false;

            ShowPortMonitorForm();

            toolbarItem_DigitalIoMonitor.Enabled = true;
        }

        private void toolbarItemCommSetting_Click(object sender, EventArgs e)
        {
            toolbarItem_CommSetting.Enabled = false;

            ShowCommSettingDialog();

            toolbarItem_CommSetting.Enabled = true;
        }

        private void toolbarItemDebug_Click(object sender, EventArgs e)
        {
            toolbarItem_Debug.Enabled = false;

            ShowDebugRunForm();

            toolbarItem_Debug.Enabled = true;
        }

        private void toolbarItemStatusMonitor_Click(object sender, EventArgs e)
        {
            toolbarItem_StatusMonitor.Enabled = false;

            ShowParamMonitorForm();

            toolbarItem_StatusMonitor.Enabled = true;
        }

        private void toolbarItemAlarmInfo_Click(object sender, EventArgs e)
        {
            toolbarItem_AlarmInfoA.Enabled = false;

            ShowAlarmInfoForm();

            toolbarItem_AlarmInfoA.Enabled = true;
        }

        private void toolbarItemOscilloscope_Click(object sender, EventArgs e)
        {
            if(theDrvInfo.IsRxPlatformSeries() && theDrvInfo.Is620Series())
            {
                ShowOscilloscopeForm_620();
            }
            else
            {
                ShowOscilloscopeForm();
            }
        }

        private void toolbarItemMotionDebug_Click(object sender, EventArgs e)
        {
            ShowMotionDebugForm();
        }

        private void toolbarItemPnMonitor_Click(object sender, EventArgs e)
        {
            ShowPnMonitorForm();
        }

        private void toolbarItemViewDeviceInfo_Click(object sender, EventArgs e)
        {
            ShowDeviceInfoForm();
        }

        private void toolbarItemECam_Click(object sender, EventArgs e)
        {
            ShowECamForm();
        }

        /// <summary>
        /// Acts as a toggle: one button both starts and stops device monitoring depending on
        /// whether it is running now.
        /// </summary>
        private void toolbarItem_Online_Click(object sender, EventArgs e)
        {
            if(!DeviceMonitor_IsRunning())
            {
                DeviceMonitor_Start();
            }
            else
            {
                DeviceMonitor_Stop();
            }
        }
        private void toolbarItem_DriveSonOn_Click(object sender, EventArgs e)
        {
            SonOn_Start();
        }

        private void toolbarItem_DriveSonOff_Click(object sender, EventArgs e)
        {
            SonOff_Start();
        }

        private void toolbarItem_ConfirmAlarm_Click(object sender, EventArgs e)
        {
            ConfirmAlarm_Start();
        }

        private void toolbarItem_DriveEmg_Click(object sender, EventArgs e)
        {
            Emg_Start();
        }

        private void toolbarItem_DriveReboot_Click(object sender, EventArgs e)
        {
            ShowDriveHotRebootForm();
        }

        private void toolbarItem_NewProject2_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void toolbarItem_OpenProject2_Click(object sender, EventArgs e)
        {
            OpenProject();
        }

        private void toolbarItem_SaveProject2_Click(object sender, EventArgs e)
        {
            SaveProject();
        }

        private void toolbarItem_CommSetting2_Click(object sender, EventArgs e)
        {
            ShowCommSettingDialog();
        }

        private void toolbarItem_RwPn_Click(object sender, EventArgs e)
        {
            ShowPnMonitorForm();
        }

        private void toolbarItem_DeviceInfo2_Click(object sender, EventArgs e)
        {
            ShowDeviceInfoForm();
        }

        private void toolbarItem_HotReboot2_Click(object sender, EventArgs e)
        {
            ShowDriveHotRebootForm();
        }

        private void toolbarItem_Online2_Click(object sender, EventArgs e)
        {
            if(!DeviceMonitor_IsRunning())
            {
                DeviceMonitor_Start();
            }
            else
            {
                DeviceMonitor_Stop();
            }
        }

        /// <summary>
        /// Axis 1 buttons reuse the single-drive commands, while the Axis 2 buttons below call the
        /// separate "2" variants.
        /// </summary>
        private void toolbarItem_Axis1_SonOn_Click(object sender, EventArgs e)
        {
            SonOn_Start();
        }

        private void toolbarItem_Axis1_SonOff_Click(object sender, EventArgs e)
        {
            SonOff_Start();
        }

        private void toolbarItem_Axis1_ConfirmAlarm_Click(object sender, EventArgs e)
        {
            ConfirmAlarm_Start();
        }

        private void toolbarItem_Axis1_EmcyStop_Click(object sender, EventArgs e)
        {
            Emg_Start();
        }

        private void toolbarItem_Axis2_SonOn_Click(object sender, EventArgs e)
        {
            SonOn2_Start();
        }

        private void toolbarItem_Axis2_SonOff_Click(object sender, EventArgs e)
        {
            SonOff2_Start();
        }

        private void toolbarItem_Axis2_ConfirmAlarm_Click(object sender, EventArgs e)
        {
            ConfirmAlarm2_Start();
        }

        private void toolbarItem_Axis2_EmcyStop_Click(object sender, EventArgs e)
        {
            Emg2_Start();
        }

        /// <summary>
        /// True only for a loaded project whose drive info is LTS600 or LES600 series; with no
        /// project or no drive info it returns false instead of throwing.
        /// </summary>
        private bool IsLxS600Proj()
        {
            if(theDrvPrj == null)
            {
                return false;
            }

            if(theDrvPrj.DrvInfo == null)
            {
                return false;
            }

            return theDrvPrj.DrvInfo.IsLTS600Series() || theDrvPrj.DrvInfo.IsLES600Series();
        }

        /// <summary>
        /// A null project yields false; for a non-null project the answer comes straight from its
        /// drive info.
        /// </summary>
        private bool IsECamProject(DriveProject prj)
        {
            if(prj == null)
            {
                return false;
            }

            return prj.DrvInfo.IsEcamDrive();
        }

        #endregion

        #region 工程操作

        /// <summary>
        /// The dialog does not create anything itself; it raises four events handled below: path
        /// lookup, path change, offline creation and online creation.
        /// </summary>
        private void NewProject()
        {
            CreateProjectForm dlg = new CreateProjectForm();

            dlg.Text = this.GetCommonString("CreateNewProject");
            // Pre-fills the dialog with the most recently used path from user preferences.
            dlg.GetFilePath += new EventHandler(NewPrjDlg_GetFilePath);
            dlg.SetFilePath += new EventHandler(NewPrjDlg_SetFilePath);
            dlg.CreateProjectOffline += new EventHandler<EventArgs>(NewPrjDlg_CreateProjectOffline);
            dlg.CreateProjectOnline += new EventHandler<EventArgs>(NewPrjDlg_CreateProjectOnline);
            
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this); 
        }


        private void NewPrjDlg_GetFilePath(object sender, EventArgs e)
        {
            CreateProjectForm createProjForm = sender as CreateProjectForm;
            if(createProjForm == null)
            {
                return;
            }
            // The sender check keeps these handlers inert if they are ever wired to something
            // other than CreateProjectForm.
            createProjForm.FilePath = UserPreference_GetRecentPath();
        }

        private void NewPrjDlg_SetFilePath(object sender, EventArgs e)
        {
            CreateProjectForm createProjForm = sender as CreateProjectForm;
            if(createProjForm == null)
            {
                return;
            }
            // A path chosen in the dialog becomes the new working path straight away, before any
            // project is created.
            UpdateWorkpath(createProjForm.FilePath);
        }

        private void NewPrjDlg_CreateProjectOnline(object sender, EventArgs e)
        {
            CreateProjectForm createProjForm = sender as CreateProjectForm;
            if(createProjForm == null)
            {
                return;
            }

            // Online creation needs a drive selected in the dialog's online list; if there is no
            // manager or no selection the handler returns without creating a project.
            OnlineDriveInfoManager onlineDrvMgr = createProjForm.GetOnlineDriveInfoManager();
            if(onlineDrvMgr == null)
            {
                return;
            }

            OnlineDriveInfo selectedDrvInfo = onlineDrvMgr.GetSelectedDriveInfo();
            if(selectedDrvInfo == null)
            {
                return;
            }

            ProjectSetup prjSetup = new ProjectSetup();
            createProjForm.GetOnlineSetup(prjSetup);

            // The product identity, bus type and firmware version are taken from the drive that
            // answered online, so the project matches the connected hardware rather than a
            // catalogue choice.
            prjSetup.ProductInternalID = selectedDrvInfo.DrvInfo.InternalID;
            prjSetup.ProductInternalModel = selectedDrvInfo.DrvInfo.InternalModel;
            prjSetup.ProductSeries = selectedDrvInfo.DrvInfo.Series;
            prjSetup.BusType = selectedDrvInfo.DrvInfo.BusType;
            prjSetup.FirmwareVersion = selectedDrvInfo.DrvInfo.FirmwareVersion;
            prjSetup.DbusStationType = 0;

            CreateNewProject_Online(prjSetup, selectedDrvInfo);

            // Brings the main window back to the front after the dialog-driven creation.
            this.Activate();
        }

        private void NewPrjDlg_CreateProjectOffline(object sender, EventArgs e)
        {
            CreateProjectForm createProjForm = sender as CreateProjectForm;
            if(createProjForm == null)
            {
                return;
            }

            ProjectSetup prjSetup = new ProjectSetup();
            // The offline setup carries the product chosen in the dialog; only its
            // ProductInternalID is looked up in CreateNewProject_Offline.
            createProjForm.GetOfflineSetup(prjSetup);

            CreateNewProject_Offline(prjSetup);

            this.Activate();
        }

        /// <summary>
        /// Same flow as the offline variant plus one extra step: after the project exists, its comm
        /// settings are overwritten with those used to reach the online drive. It returns nothing,
        /// so the dialog handler cannot tell whether creation succeeded.
        /// </summary>
        private void CreateNewProject_Online(ProjectSetup prjSetup,OnlineDriveInfo onlineDrvInfo)
        {
            DriveInfo drvInfo = onlineDrvInfo.DrvInfo;
            if(drvInfo == null)
            {
                return;
            }

            //更新客户使用和偏好配置结构对应的设备参数
            UserPreference_SetDeviceParameters(drvInfo.DrvSeries, drvInfo.InternalModel);

            // The device preferences above are written before this close, so they change even if
            // the user then cancels closing the current project.
            if(HasAvtiveProject())
            {
                if(!CloseProject())
                {
                    return;
                }
            }

            // If the user cancels closing the old project, or creation fails, no comm settings are
            // copied and no status message is shown.
            if(!CreateProject(prjSetup))
            {
                return;
            }

            // 使用当前在线驱动器连接信息来替换默认的
            if(theDrvPrj != null)
            {
                // Only the sub-settings objects that exist on the new project are filled; a null
                // transport section is skipped rather than created.
                CommSettings commSettings = theDrvPrj.DataMgr.CommSetInfo;
                if(commSettings != null)
                {
                    // 设置为和在线连接驱动器时一样的通讯连接参数
                    commSettings.PhyPortType = onlineDrvInfo.PhyPortType;
                    commSettings.ProtocolType = onlineDrvInfo.ProtocolType;
                    commSettings.DeviceSn = onlineDrvInfo.DeviceSn;
                    
                    SerialCommSettings serialCommSettings = commSettings.GetSerialCommSettings();
                    if(serialCommSettings != null)
                    {
                        serialCommSettings.CopyFrom(onlineDrvInfo.SerialSettings);
                    }

                    EthernetCommSettings ethernetCommSettings = commSettings.GetEthernetCommSettings();
                    if(ethernetCommSettings != null)
                    {
                        ethernetCommSettings.CopyFrom(onlineDrvInfo.EthernetSettings);
                    }

                    WifiCommSettings wifiCommSettings = commSettings.GetWifiCommSettings();
                    if(wifiCommSettings != null)
                    {
                        wifiCommSettings.CopyFrom(onlineDrvInfo.WifiSettings);
                    }

                    WifiToSerialCommSettings wifiToSerialCommSettings = commSettings.GetWifiToSerialCommSettings();
                    if(wifiToSerialCommSettings != null)
                    {
                        wifiToSerialCommSettings.CopyFrom(onlineDrvInfo.WifiToSerialSettings);
                    }

                    // Runs once after all sections are copied so that dependent parts react to the
                    // final connection settings.
                    CommSettingChanged_Update();
                }
            }

            // 根据配置选择决定是否要立即保存新建的工程文件
            string prjPath = prjSetup.ProjectPath;
            // The name is normalised in three cases: "Axis" has no extension and becomes
            // ServoFile.ProjectFileName("Axis"); "Axis.txt" has a foreign extension and becomes
            // ServoFile.ProjectFileName("Axis.txt"); a name already passing IsProjectFile is kept.
            // The result is then joined to ProjectPath.
            string prjName = prjSetup.ProjectName;

            if(prjSetup.SaveProjectAfterCreated)
            {
                UpdateWorkpath(prjPath);

                if(!Path.HasExtension(prjName))
                {
                    prjName = ServoFile.ProjectFileName(prjName);
                }
                else
                {
                    if(!ServoFile.IsProjectFile(prjName))
                    {
                        prjName = ServoFile.ProjectFileName(prjName);
                    }
                }

                prjName = Path.Combine(prjPath, prjName);
                // A failed save stops here, so the success message is not shown; the project
                // itself stays created and open.
                if(!SaveProject(prjName))
                {
                    return;
                }
            }

            // The full saved path is appended only when the project was saved right away;
            // otherwise the message carries no file name.
            string info = GetCommonString("CreateProjectSuccess") + (prjSetup.SaveProjectAfterCreated ? ":" + prjName : "");            
            StatusBar_Update(info);
        }

        /// <summary>
        /// Returns false when the product ID is unknown, when the user keeps the old project open,
        /// or when the immediate save fails; a true result means the project exists and, if
        /// requested, was written to disk.
        /// </summary>
        private bool CreateNewProject_Offline(ProjectSetup prjSetup)
        {
            DriveInfo drvInfo = DriveInfoService.GetDriveInfo(prjSetup.ProductInternalID);
            if(drvInfo == null)
            {
                return false;
            }

            //更新客户使用和偏好配置结构对应的设备参数
            UserPreference_SetDeviceParameters(drvInfo.DrvSeries, drvInfo.InternalModel);

            // Closing may ask to save the old project; answering Cancel there, or a failed save,
            // ends creation with false.
            if(HasAvtiveProject())
            {
                if(!CloseProject())
                {
                    return false;
                }
            }

            if(!CreateProject(prjSetup))
            {
                return false;
            }

            string prjPath = prjSetup.ProjectPath;
            string prjName = prjSetup.ProjectName;

            // The same three-way name normalisation as in the online variant applies before the
            // file is written.
            if(prjSetup.SaveProjectAfterCreated)
            {
                UpdateWorkpath(prjPath);

                if(!Path.HasExtension(prjName))
                {
                    prjName = ServoFile.ProjectFileName(prjName);
                }
                else
                {
                    if(!ServoFile.IsProjectFile(prjName))
                    {
                        prjName = ServoFile.ProjectFileName(prjName);
                    }
                }

                prjName = Path.Combine(prjPath, prjName);
                if(!SaveProject(prjName))
                {
                    return false;
                }
            }

            // This message replaces the shorter one already shown by CreateProject.
            string info = GetCommonString("CreateProjectSuccess") + (prjSetup.SaveProjectAfterCreated ? ":" + prjName : "");
            StatusBar_Update(info);

            return true;
        }

        /// <summary>
        /// Raises CreateNewProject with the setup and then marks theDrvPrj dirty, so a fresh
        /// project counts as unsaved and CloseProject will prompt for it. Returns true on every
        /// path.
        /// </summary>
        private bool CreateProject(ProjectSetup prjSetup)
        {
            if(CreateNewProject != null)
            {
                CreateNewProjectEventArgs eventArgs = new CreateNewProjectEventArgs();
                eventArgs.PrjSetup = prjSetup;

                CreateNewProject(this, eventArgs);

                // 设置新创建的工程文件的为"脏"标志
                theDrvPrj.SetDirtyFlag();
            }

            // Menu and toolbar items that depend on having a project are refreshed whether or not
            // the event had a subscriber.
            StandaloneProjectRelatedItems_UpdateState();
          
            string info = GetCommonString("CreateProjectSuccess");
            StatusBar_Update(info);

            return true;
        }

        private bool OpenProject()
        {
            // The dialog starts from the most recent path and validates the chosen name through
            // OpenProject_Check before it reports OK.
            FileForm dlg = new FileForm();

            dlg.Text = this.GetCommonString("OpenProject");
            dlg.FileName = "";
            dlg.FileFilter = this.GetCommonString("SrvFileFilter");
            dlg.FilePath = UserPreference_GetRecentPath();
            dlg.AttachCheckFileNameMethod(new FileForm.CheckMethod(this.OpenProject_Check));

            dlg.StartPosition = FormStartPosition.CenterScreen;
            DialogResult result = dlg.ShowDialog(this);
            if(result != DialogResult.OK)
            {
                return false;
            }

            string path = dlg.FilePath;
            // The folder of the chosen file becomes the working path even if opening the file then
            // fails.
            UpdateWorkpath(path);

            return OpenProjectFile(dlg.FileFullName);
        }

        /// <summary>
        /// Validation callback run by the file dialog: the file must exist, be recognised as a
        /// project file, and open for reading. Problems are shown inside the dialog, and a false
        /// result keeps the user there.
        /// </summary>
        private bool OpenProject_Check(string fileName, FileForm parent)
        {
            if(!System.IO.File.Exists(fileName))
            {
                string info = this.GetCommonString("FileNotExist") + "\n" + fileName;
                parent.ShowWarningMessage(info);

                return false;
            }

            if(!ServoFile.IsProjectFile(fileName))
            {
                string info = this.GetCommonString("UnsupportedFile") + "\n" + fileName;
                parent.ShowWarningMessage(info);

                return false;
            }

            FileInfo fileInfo = new FileInfo(fileName);
            if(fileInfo == null)
            {
                string info = this.GetCommonString("ReadFileInfoFail") + "\n" + fileName;
                parent.ShowWarningMessage(info);

                return false;
            }

            try
            {
                // The stream is opened only to probe access and closed at once; an IOException is
                // reported as the file being occupied by another user.
                FileStream inFile = fileInfo.OpenRead();
                if(inFile != null)
                {
                    inFile.Close();
                }

                return true;
            }
            catch(IOException)
            {
                string info = this.GetCommonString("CanNotOpenOccupiedFile") + "\n" + fileName;
                parent.ShowWarningMessage(info);

                return false;
            }
        }

        /// <summary>
        /// Checks the file, closes the current project, loads the new one, then takes an exclusive
        /// handle on the file and refreshes the menus and the recent-file list. Any failed step
        /// returns false; a failure after the close leaves no project open.
        /// </summary>
        private bool OpenProjectFile(string fileName)
        {
            // Repeats the dialog's checks but reports through message boxes, since no file dialog
            // is there to show them.
            if(!OpenProjectFile_Check(fileName))
            {
                return false;
            }

            if(HasAvtiveProject())
            {
                if(!CloseProject())
                {
                    return false;
                }
            }

            if(!LoadProjectData(fileName))
            {
                return false;
            }

            // The handle is taken only after the data is loaded, because the loader reads the same
            // file.
            theDrvPrj.FileMgr.ExclusiveOpenProjectFile();

            StandaloneProjectRelatedItems_UpdateState();

            MenuItem_UpdateRecentFileList();       

            string info = this.GetCommonString("LoadProjectSuccess") + " " + fileName;
            StatusBar_Update(info);

            return true;
        }

        /// <summary>
        /// Same rules as OpenProject_Check: exists, project file type, readable without
        /// IOException, each with its own warning.
        /// </summary>
        private bool OpenProjectFile_Check(string fileName)
        {
            if(!System.IO.File.Exists(fileName))
            {
                string info = this.GetCommonString("FileNotExist") + "\n" + fileName;
                ShowMessage(info, MessageIcon.Warning, MessageBoxButtons.OK);

                return false;
            }

            if(!ServoFile.IsProjectFile(fileName))
            {
                string info = this.GetCommonString("UnsupportedFile") + "\n" + fileName;
                ShowMessage(info, MessageIcon.Warning, MessageBoxButtons.OK);

                return false;
            }

            FileInfo fileInfo = new FileInfo(fileName);
            if(fileInfo == null)
            {
                string info = this.GetCommonString("ReadFileInfoFail") + "\n" + fileName;
                ShowMessage(info, MessageIcon.Warning, MessageBoxButtons.OK);

                return false;
            }

            try
            {
                FileStream inFile = fileInfo.OpenRead();
                if(inFile != null)
                {
                    inFile.Close();
                }

                return true;
            }
            catch(IOException)
            {
                string info = this.GetCommonString("CanNotOpenOccupiedFile") + "\n" + fileName;
                ShowMessage(info, MessageIcon.Warning, MessageBoxButtons.OK);

                return false;
            }
        }

        /// <summary>
        /// Reads the file twice: first only its property block, to find the drive model; then,
        /// after an empty project for that drive has been created, the full data into theDrvPrj. An
        /// unknown model or any exception shows an error and returns false.
        /// </summary>
        private bool LoadProjectData(string fileName)
        {
            try
            {
                DriveProjectProperty propOnly = new DriveProjectProperty();
                DriveProjectFileHelper.LoadProjectProperty(fileName, propOnly);

                // The displayed project title always comes from the file name, whatever title the
                // property block stores.
                propOnly.Text = Path.GetFileNameWithoutExtension(fileName);
                                
                DriveInfo drvInfo = DriveInfoService.GetDriveInfo(propOnly.InternalModel);
                if(drvInfo == null)
                {
                    string info = GetCommonString("LoadProjectFail");
                    ShowErrorMessage(info);

                    return false;
                }
                                
                // 根据工程文件的驱动器信息创建一个新的空工程，便于把数据加载进去
                ProjectSetup prjSetup = new ProjectSetup();

                // The series is fixed to "DRIVE" here rather than copied from drvInfo, unlike
                // online creation.
                prjSetup.ProductInternalID = drvInfo.InternalID;
                prjSetup.ProductInternalModel = drvInfo.InternalModel;
                prjSetup.ProductSeries = "DRIVE";
                prjSetup.BusType = drvInfo.BusType;
                prjSetup.DbusStationType = 0;
                prjSetup.FirmwareVersion = drvInfo.FirmwareVersion;
                prjSetup.ProjectName = propOnly.Text;

                if(CreateNewProject != null)
                {
                    CreateNewProjectEventArgs eventArgs = new CreateNewProjectEventArgs();
                    eventArgs.PrjSetup = prjSetup;

                    CreateNewProject(this, eventArgs);

                    // 设置新创建的工程文件的为"脏"标志
                    theDrvPrj.SetDirtyFlag();
                }

                // 加载工程文件的数据
                DriveProjectFileHelper.LoadProjectFileData(fileName, theDrvPrj);
                // The file's comm settings replace the ones the new project took from the preferences.
                CommServer_InitializeCommParams();
                // Creation marked the project dirty; the data has now been read from disk and
                // matches the file exactly, so the flag is cleared and the close prompt is not
                // shown needlessly.
                theDrvPrj.ClearDirtyFlag();

                // 记录工程文件名(需要该值的初始化是因为，文件操作都需要它)
                theDrvPrj.FileMgr.ReserveProjectFileName(fileName);

                // Only successful loads reach this point, so failed files never enter the recent
                // list.
                UserPreference_UpdateRecentFileList(fileName);

                return true;
            }
            catch(Exception e)
            {
                string info = GetCommonString("LoadProjectFail") + "\n" + e.Message;
                ShowErrorMessage(info);

                return false;
            }
        }


        /// <summary>
        /// Returns false when there is no active project or the user stops the close. With unsaved
        /// changes the user picks Yes to save first, No to discard, or Cancel to abort. Yes may
        /// open the save-as dialog, and cancelling that also aborts the close.
        /// </summary>
        private bool CloseProject()
        {
            if(!HasAvtiveProject())
                return false;

            if(theDrvPrj.IsDirty())
            {
                string question = GetCommonString("WhetherSaveProject");
                DialogResult result = ShowQuestion(question, MessageBoxButtons.YesNoCancel);
                if(result == DialogResult.Cancel)
                {
                    return false;
                }

                if(  result == DialogResult.Yes )
                {
                    if(!SaveProject())
                    {
                        return false;
                    }
                }
            }

            // 逐个关闭并清除通讯界面服务器
            DeviceMonitor_Stop();
            // Monitoring and all windows are shut down before the comm servers stop, so no open
            // form still uses a connection that is being torn down.
            MonitorStop_Update();
            CloseAllToolForms();
            CloseAllChildForms();
            DeviceComm.DriveCommService.StopAllCommServer();

            // 清除各管理对象包含的内容
            ClearProjectTree();
            // The exclusive handle is released before the project data is cleared, while FileMgr
            // still refers to the file.
            theDrvPrj.FileMgr.CloseExclusiveOpenedProjectFile();
            ClearProjectData();
        
            // 更新工具条和菜单的状态
            StandaloneProjectRelatedItems_UpdateState();

            // 通知状态栏
            string info = GetCommonString("ProjectClosed");
            // The status bar and window title are reset last, after all project state has been
            // cleared.
            StatusBar_Update(info);

            FormText_Clear();

            return true;
        }
        
        /// <summary>
        /// A project never written to disk goes through the save-as dialog; otherwise it is written
        /// back to the file name FileMgr recorded.
        /// </summary>
        private bool SaveProject()
        {
            if(!theDrvPrj.FileMgr.HasProjectBeenSaved)
            {
                return SaveAsProject();
            }
            
            return SaveProject(theDrvPrj.FileMgr.ProjectFileName);
        }

        private bool SaveAsProject()
        {
            FileForm dlg = new FileForm();

            dlg.Text = this.GetCommonString("SaveProject");
            // The current project title is offered as the default file name.
            dlg.FileName = theDrvPrj.Property.Text;
            dlg.FileFilter = this.GetCommonString("SrvFileFilter");
            dlg.FilePath = UserPreference_GetRecentPath();
            dlg.AttachCheckFileNameMethod(new FileForm.CheckMethod(this.SaveProject_Check));

            dlg.StartPosition = FormStartPosition.CenterScreen;
            DialogResult result = dlg.ShowDialog(this);
            if(result != DialogResult.OK)
            {
                return false;
            }

            string path = dlg.FilePath;
            // The chosen folder becomes the working path before the write, so it is kept even if
            // saving fails.
            UpdateWorkpath(path);

            if(!SaveProject(dlg.FileFullName))
            {
                return false;
            }

            MenuItem_UpdateRecentFileList();
            // SaveProjectData may have renamed the project after the new file, so the displayed
            // project text is refreshed from the property.
            LoadProjectText(theDrvPrj.Property.Text);

            return true;
        }

        /// <summary>
        /// Validation callback for the save dialog: a new file name is accepted at once; an
        /// existing file must be readable, and the user must confirm overwriting it. An IOException
        /// while probing means it cannot be overwritten.
        /// </summary>
        private bool SaveProject_Check(string fileName, FileForm parent)
        {
            if(!System.IO.File.Exists(fileName))
            {
                // 文件不存在，可保存到该系统文件，继续
                return true;
            }

            FileInfo fileInfo = new FileInfo(fileName);
            if(fileInfo == null)
            {
                string info = this.GetCommonString("FileExistAndCantOverwrite") + ":\n" + fileName;
                parent.ShowWarningMessage(info);

                return false;
            }

            try
            {
                FileStream inFile = fileInfo.OpenRead();
                if(inFile != null)
                {
                    inFile.Close();
                }

                // 确实是个可读文件，现在由用户选择是否可覆盖
                string overwriteInfo = this.GetCommonString("WhetherOverwriteFile") + "\n" + fileName;

                // Any answer other than Yes keeps the user in the dialog to choose another name.
                DialogResult result = parent.ShowQuestion(overwriteInfo);
                if(result == DialogResult.Yes)
                {
                    return true;
                }

                return false;
            }
            catch(IOException)
            {
                string info = this.GetCommonString("FileExistAndCantOverwrite") + ":\n" + fileName;
                parent.ShowWarningMessage(info);

                return false;
            }
        }

        private bool SaveProject(string fileName)
        {
            // The exclusive handle is released first because fileName may be the file this project
            // is holding open; it is taken again only after a successful write.
            theDrvPrj.FileMgr.CloseExclusiveOpenedProjectFile();
            if(!SaveProjectData(fileName))
            {
                return false;
            }

            theDrvPrj.FileMgr.ExclusiveOpenProjectFile();

            string info = GetCommonString("SaveProjectSuccess") + " " + fileName;
            StatusBar_Update(info);

            return true;
        }

        private bool SaveProjectData(string fileName)
        {
            // 保存原来的工程标题
            string oldProjectTitle = theDrvPrj.Property.Text;

            // The project title follows the file name: saving as "Lathe" plus the project
            // extension turns the title into "Lathe". An empty base name leaves the title as it
            // is.
            try
            {
                string newProjectTitle = Path.GetFileNameWithoutExtension(fileName);
                if(!string.Equals(newProjectTitle, theDrvPrj.Property.Text) &&
                    !string.IsNullOrEmpty(newProjectTitle))
                {
                    theDrvPrj.Property.Text = newProjectTitle;
                }

                // 保存工程文件
                DriveProjectFileHelper.SaveProjectFileData(fileName, theDrvPrj);

                // 保存成功，清除"脏"标志
                theDrvPrj.ClearDirtyFlag();
                // The recorded name makes later plain saves go to this file without asking,
                // through HasProjectBeenSaved.
                theDrvPrj.FileMgr.ReserveProjectFileName(fileName);

                // 更新最近访问文件历史
                UserPreference_UpdateRecentFileList(fileName);

                // On success the title change stays; the catch below puts back the old title so a
                // failed save does not rename the project.
                return true;
            }
            catch(Exception e)
            {
                theDrvPrj.Property.Text = oldProjectTitle;

                string info = GetCommonString("SaveProjectFail") + "\n" + e.Message;
                ShowErrorMessage(info);

                return false;
            }
        }
        #endregion

        #region 工程树操作

        private void InitializeProjectTree()
        {
            // 创建树选项的点击事件
            this.advTreeProject.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(advTreeProject_NodeDoubleClick);
            // The tree gets its double-click and key handlers before ProjectTree wraps it, and
            // projectTree is only usable after this method has run.
            this.advTreeProject.KeyDown += new KeyEventHandler(advTreeProject_KeyDown);

            // 工程树管理器
            projectTree = new ProjectTree(advTreeProject);
        }

        #endregion
    }
}
