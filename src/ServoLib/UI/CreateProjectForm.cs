/*
 * Collects what the owner needs to create a drive project, either from a model picked in the drive
 * info catalog (offline) or from a drive that answers a link test (online). The constructor fills
 * the UI text, the series and model lists and a working copy of the saved link settings, then
 * hooks up the scan worker and the form's Load and FormClosing events. Offline, a series choice
 * fills the model list and a model choice sets theSelectedDrvInfo, the description and a default
 * name. Online, Create starts the scan worker, whose events are passed to the UI thread with
 * BeginInvoke; at the end of a scan the settings are saved and a found drive is offered for
 * selection. Either Create path stores the matching create event in theCreateProject and closes
 * the dialog, and ShowDialog raises that event only after the modal loop has returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.UI.Project;
using PortComm.Worker;
using ServoLib.DataX;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace ServoLib.UI
{
    /// <summary>
    /// New project dialog. Offline: pick a model of the drive info. Online: test the link set in
    /// the settings pane (CommTestWorker); the drive that answers is offered in
    /// SelectOnlineDeviceForm. Either way the owner builds the project on CreateProjectOffline /
    /// CreateProjectOnline, raised when the dialog has closed, from GetOfflineSetup /
    /// GetOnlineSetup and GetOnlineDriveInfoManager.
    /// </summary>
    public partial class CreateProjectForm : Form
    {
        /// <summary>
        /// Raised in Load before the save path box is filled, so a subscriber can set FilePath
        /// first; if it stays empty the Personal folder is used.
        /// </summary>
        public event EventHandler GetFilePath;
        /// <summary>
        /// Raised only after the user confirms a folder with Browse, when FilePath already holds
        /// that folder.
        /// </summary>
        public event EventHandler SetFilePath;
        /// <summary>
        /// Neither create event is raised while the dialog is open; ShowDialog raises the one
        /// stored in theCreateProject, and only if a Create path succeeded.
        /// </summary>
        public event EventHandler<EventArgs> CreateProjectOffline;
        public event EventHandler<EventArgs> CreateProjectOnline;

        /// <summary>
        /// An empty value means no folder is set yet; Load replaces it with the Personal folder.
        /// </summary>
        private string filePath = "";
        /// <summary>
        /// Parallel to the series combo box: entry i is the series key whose display text is combo
        /// item i.
        /// </summary>
        private List<string> theSeriesItems = new List<string>();
        /// <summary>
        /// Parallel to the model list box, so a list index maps straight to its DriveInfo.
        /// </summary>
        private List<DriveInfo> theModelItems = new List<DriveInfo>();
        /// <summary>
        /// Null when no model is selected; offline Create then refuses, and GetOfflineSetup leaves
        /// the product fields of the setup untouched.
        /// </summary>
        private DriveInfo theSelectedDrvInfo = null;
        /// <summary>
        /// Last name the form generated; starting at "" makes the empty name box count as not typed
        /// by the user.
        /// </summary>
        private string theDefaultProjectName = "";
        /// <summary>
        /// Holds the subscribers of CreateProjectOffline or CreateProjectOnline as they were when
        /// Create succeeded; it stays null on cancel, so nothing is raised then.
        /// </summary>
        private EventHandler<EventArgs> theCreateProject = null;

        /// <summary>
        /// Source and sink of the saved link settings through SettingData and CommitSettingData.
        /// </summary>
        private UcOnlinePane ucOnlinePane = new UcOnlinePane();
        /// <summary>
        /// Working copy shared by both settings panes and passed to the scan worker; it is written
        /// back only when a scan ends.
        /// </summary>
        private CommSettings theOnlineSettings = new CommSettings();
        private UcSerialSettingPane ucSerialSettingPane = new UcSerialSettingPane();
        private UcWifiToSerialSettingPane ucWifiToSerialSettingPane = new UcWifiToSerialSettingPane();
        /// <summary>
        /// The pane now shown in panel_Settings, which decides where scan messages go.
        /// </summary>
        private UserControl theActiveSettingPane = null;

        private CommTestWorker theScanWorker = new CommTestWorker();
        /// <summary>
        /// Replaced at each scan start and read when the scan ends.
        /// </summary>
        private CommTestData theScanData = null;
        /// <summary>
        /// Cleared at each scan start; after a scan that found a drive it holds that drive for the
        /// owner.
        /// </summary>
        private OnlineDriveInfoManager theOnlineDrvInfoMgr = new OnlineDriveInfoManager();

        /// <summary>
        /// Signature used to pass each worker event to the UI thread through BeginInvoke.
        /// </summary>
        private delegate void AsyncMethod(CommWorkerEventArgs e);

        public CreateProjectForm()
        {
            InitializeComponent();

            this.LoadUiText();
            this.LoadModelItems();
            this.LoadOnlineSettings();

            // Each handler only forwards its event to the UI thread, where the matching _Update
            // method touches the controls.
            this.theScanWorker.WorkStart += new EventHandler<CommWorkerEventArgs>(TheScanWorker_WorkStart);
            this.theScanWorker.WorkMessageUpdate += new EventHandler<CommWorkerEventArgs>(TheScanWorker_WorkMessageUpdate);
            this.theScanWorker.HasException += new EventHandler<CommWorkerEventArgs>(TheScanWorker_HasException);
            this.theScanWorker.WorkEnd += new EventHandler<CommWorkerEventArgs>(TheScanWorker_WorkEnd);

            // The path is fetched on Load rather than here, so an owner that subscribes to
            // GetFilePath after construction is still asked.
            this.Load += new EventHandler(CreateProjectForm_Load);
            // Closing the dialog stops a scan that is still running.
            this.FormClosing += new FormClosingEventHandler(CreateProjectForm_FormClosing);
        }

        /// <summary>
        /// Folder the project is saved in; the owner may fill it on GetFilePath.
        /// </summary>
        public string FilePath
        {
            get { return this.filePath; }
            set { this.filePath = value; }
        }

        /// <summary>
        /// The owner builds the project only once the dialog has closed: closing the old project
        /// closes the owner's docked windows, and Mono ignores a close while a modal dialog is up.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            // Blocks until DialogResult is set, by Create, Cancel or the window being closed.
            DialogResult result = base.ShowDialog(owner);
            if (this.theCreateProject != null)
            {
                this.theCreateProject(this, new EventArgs());
            }
            return result;
        }

        public OnlineDriveInfoManager GetOnlineDriveInfoManager()
        {
            return this.theOnlineDrvInfoMgr;
        }

        public void GetOfflineSetup(ProjectSetup prjSetup)
        {
            // Product fields are filled only when a model is selected; the station type, name and
            // path are set in every case.
            if (this.theSelectedDrvInfo != null)
            {
                prjSetup.ProductInternalID = this.theSelectedDrvInfo.InternalID;
                prjSetup.ProductInternalModel = this.theSelectedDrvInfo.InternalModel;
                prjSetup.ProductSeries = this.theSelectedDrvInfo.Series;
                prjSetup.BusType = this.theSelectedDrvInfo.BusType;
                prjSetup.FirmwareVersion = this.theSelectedDrvInfo.FirmwareVersion;
            }
            prjSetup.DbusStationType = 0;
            this.GetNameAndPath(prjSetup);
        }

        /// <summary>
        /// Only name, path and the save flag are given here; the drive itself comes from
        /// GetOnlineDriveInfoManager.
        /// </summary>
        public void GetOnlineSetup(ProjectSetup prjSetup)
        {
            this.GetNameAndPath(prjSetup);
        }

        private void GetNameAndPath(ProjectSetup prjSetup)
        {
            // Values are trimmed but checked only when save-after-create is ticked, so they may be
            // empty or invalid otherwise.
            prjSetup.ProjectName = this.textBox_ProjectName.Text.Trim();
            prjSetup.ProjectPath = this.textBox_SavePath.Text.Trim();
            prjSetup.SaveProjectAfterCreated = this.checkBox_SaveAfterCreate.Checked;
        }

        #region Init

        private void LoadUiText()
        {
            this.Text = GetUiText("CreateProj_Title");
            this.tabPage_Offline.Text = GetUiText("CreateNewProject_Offline");
            this.tabPage_Online.Text = GetUiText("CreateNewProject_Online");
            this.label_Series.Text = GetUiText("CreateProj_ProductSeries");
            this.label_Model.Text = GetUiText("CreateProj_SelectModel");
            this.radioButton_SerialPort.Text = GetCommText("SerialPort");
            this.radioButton_WifiToSerialPort.Text = GetUiText("CreateProj_WifiToSerialPort");
            this.label_ProjectName.Text = GetUiText("CreateProj_ProjectName");
            this.label_SavePath.Text = GetUiText("CreateProj_SavePath");
            this.button_Browse.Text = GetUiText("CreateProj_Browse");
            this.checkBox_SaveAfterCreate.Text = GetUiText("CreateProj_SaveAfterCreate");
            this.button_Create.Text = GetUiText("CreateProj_Create");
            this.button_Cancel.Text = GetUiText("CreateProj_Cancel");
        }

        private void CreateProjectForm_Load(object sender, EventArgs e)
        {
            // The owner may fill FilePath here.
            if (this.GetFilePath != null)
            {
                this.GetFilePath(this, new EventArgs());
            }
            // Still null or empty after the event, so the Personal folder is used.
            if (string.IsNullOrEmpty(this.filePath))
            {
                this.filePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            this.textBox_SavePath.Text = this.filePath;
        }

        private void CreateProjectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stop is called only while the worker runs.
            if (this.theScanWorker.IsRunning)
            {
                this.theScanWorker.Stop();
            }
        }

        #endregion

        #region Offline

        private void LoadModelItems()
        {
            // Keys go to theSeriesItems and their display text to the combo box in the same order,
            // keeping both aligned by index.
            DriveInfoManager drvInfoMgr = DriveInfoService.GetDriveInfoManager();
            this.comboBox_Series.Items.Clear();
            this.theSeriesItems.Clear();
            foreach (string series in drvInfoMgr.GetDriveSeriesItems())
            {
                this.theSeriesItems.Add(series);
                this.comboBox_Series.Items.Add(drvInfoMgr.GetDriveSeriesText(series));
            }
            // Setting SelectedIndex raises SelectedIndexChanged, so the model list is filled for
            // the first series.
            if (this.comboBox_Series.Items.Count > 0)
            {
                this.comboBox_Series.SelectedIndex = 0;
            }
        }

        private void comboBox_Series_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.comboBox_Series.SelectedIndex;
            // Both lists are cleared before the index check, so an invalid index leaves them empty
            // rather than stale.
            this.listBox_Model.Items.Clear();
            this.theModelItems.Clear();
            if (index < 0 || index >= this.theSeriesItems.Count)
            {
                return;
            }

            DriveInfoManager drvInfoMgr = DriveInfoService.GetDriveInfoManager();
            foreach (uint id in drvInfoMgr.GetDriveSeriesInternalIDs(this.theSeriesItems[index]))
            {
                DriveInfo drvInfo = drvInfoMgr.GetDriveInfo(id);
                // An ID with no DriveInfo is skipped in both lists at once, which keeps them
                // aligned by index.
                if (drvInfo != null)
                {
                    this.theModelItems.Add(drvInfo);
                    this.listBox_Model.Items.Add(drvInfo.VisibleModel);
                }
            }
            if (this.listBox_Model.Items.Count > 0)
            {
                this.listBox_Model.SelectedIndex = 0;
            }
        }

        private void listBox_Model_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.listBox_Model.SelectedIndex;
            // An index of -1 or one past theModelItems gives null, which clears the description.
            this.theSelectedDrvInfo = (index >= 0 && index < this.theModelItems.Count) ? this.theModelItems[index] : null;
            if (this.theSelectedDrvInfo == null)
            {
                this.label_Description.Text = "";
                return;
            }

            // Three lines: series, bus type and firmware version of the chosen model.
            this.label_Description.Text = GetUiText("CreateProj_ProductSeries") + " " + this.theSelectedDrvInfo.Series + "\n"
                + GetUiText("CreateProj_BusType") + " " + this.theSelectedDrvInfo.BusType + "\n"
                + GetUiText("CreateProj_FirmwareVersion") + " " + this.theSelectedDrvInfo.FirmwareVersion;
            this.SetDefaultProjectName(this.theSelectedDrvInfo);
        }

        /// <summary>
        /// The project is named after the chosen or found model unless the user has typed a name.
        /// </summary>
        private void SetDefaultProjectName(DriveInfo drvInfo)
        {
            // Example: with the box empty and the default still "", choosing model A1 sets the
            // name to A1_, the date as yyyyMMdd, an underscore and the time as HHmmss; once the
            // user types another name, later choices leave it alone.
            if (this.textBox_ProjectName.Text == this.theDefaultProjectName)
            {
                this.theDefaultProjectName = drvInfo.VisibleModel + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
                this.textBox_ProjectName.Text = this.theDefaultProjectName;
            }
        }

        #endregion

        #region Online

        /// <summary>
        /// The online pane carries the link settings kept in the user preferences; the settings
        /// panes edit a copy of them.
        /// </summary>
        private void LoadOnlineSettings()
        {
            // Ethernet and Wi-Fi settings are copied too, though no pane here edits them and they
            // are not written back.
            CommSettingData data = this.ucOnlinePane.SettingData;
            this.theOnlineSettings.PhyPortType = data.PhyPortType;
            this.theOnlineSettings.ProtocolType = data.ProtocolType;
            this.theOnlineSettings.DeviceSn = data.SlaveNumber;
            this.theOnlineSettings.GetSerialCommSettings().CopyFrom(data.GetSerialCommSettings());
            this.theOnlineSettings.GetEthernetCommSettings().CopyFrom(data.GetEthernetCommSettings());
            this.theOnlineSettings.GetWifiCommSettings().CopyFrom(data.GetWifiCommSettings());
            this.theOnlineSettings.GetWifiToSerialCommSettings().CopyFrom(data.GetWifiToSerialCommSettings());

            // Both panes edit the same settings object, so a change in either lands in one place.
            this.ucSerialSettingPane.Attach(this.theOnlineSettings);
            this.ucWifiToSerialSettingPane.Attach(this.theOnlineSettings);
            this.ucSerialSettingPane.Dock = DockStyle.Fill;
            this.ucWifiToSerialSettingPane.Dock = DockStyle.Fill;

            // Any port type other than Wi-Fi-to-serial starts on the serial pane.
            if (this.theOnlineSettings.PhyPortType == CommSettings.PhyPortTypeCode.WIFI_TO_SERIAL_PORT)
            {
                this.radioButton_WifiToSerialPort.Checked = true;
            }
            else
            {
                this.radioButton_SerialPort.Checked = true;
            }
        }

        /// <summary>
        /// Only port type, protocol, station number and the serial and Wi-Fi-to-serial settings are
        /// written back before CommitSettingData.
        /// </summary>
        private void CommitOnlineSettings()
        {
            CommSettingData data = this.ucOnlinePane.SettingData;
            data.PhyPortType = this.theOnlineSettings.PhyPortType;
            data.ProtocolType = this.theOnlineSettings.ProtocolType;
            data.SlaveNumber = this.theOnlineSettings.DeviceSn;
            data.GetSerialCommSettings().CopyFrom(this.theOnlineSettings.GetSerialCommSettings());
            data.GetWifiToSerialCommSettings().CopyFrom(this.theOnlineSettings.GetWifiToSerialCommSettings());
            this.ucOnlinePane.CommitSettingData();
        }

        private void radioButton_PortType_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            // Unchecking a button also raises CheckedChanged; only the newly checked one acts, so
            // the pane swap happens once per switch.
            if (radioButton == null || !radioButton.Checked)
            {
                return;
            }

            UserControl pane;
            if (radioButton == this.radioButton_WifiToSerialPort)
            {
                // Each port type is paired with a fixed protocol, so the protocol follows the
                // radio button.
                this.theOnlineSettings.PhyPortType = CommSettings.PhyPortTypeCode.WIFI_TO_SERIAL_PORT;
                this.theOnlineSettings.ProtocolType = CommSettings.ProtocolTypeCode.UMCP_WIFI_MODULE;
                pane = this.ucWifiToSerialSettingPane;
                this.ucWifiToSerialSettingPane.LoadSettings();
            }
            else
            {
                this.theOnlineSettings.PhyPortType = CommSettings.PhyPortTypeCode.SERIAL_PORT;
                this.theOnlineSettings.ProtocolType = CommSettings.ProtocolTypeCode.PPLC_SERIAL_PORT;
                pane = this.ucSerialSettingPane;
                this.ucSerialSettingPane.LoadSettings();
            }

            // The panel holds one pane at a time.
            this.panel_Settings.Controls.Clear();
            this.panel_Settings.Controls.Add(pane);
            this.theActiveSettingPane = pane;
        }

        private void Scan_Run()
        {
            // A second Create while scanning is ignored.
            if (this.theScanWorker.IsRunning)
            {
                return;
            }

            // Old results are cleared so a failed scan leaves the manager empty.
            this.theOnlineDrvInfoMgr.Clear();
            // A fresh data object per run keeps an earlier result from passing the end-of-scan
            // check.
            this.theScanData = new CommTestData();

            CommTestWorkerParam param = new CommTestWorkerParam();
            param.Data = this.theScanData;
            // The worker tests the working copy, so edits not yet saved are what gets tried.
            param.Settings = this.theOnlineSettings;
            this.theScanWorker.Run(param);
        }

        private void TheScanWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            // Without a live handle BeginInvoke cannot run, so events arriving after the form is
            // gone are dropped.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Scan_WorkStart_Update), e);
            }
        }

        private void Scan_WorkStart_Update(CommWorkerEventArgs e)
        {
            // Mode tabs and Create stay disabled until the scan ends or fails.
            this.SetControlsEnabled(false);
            // Both panes are cleared, whichever is active.
            this.ActivePane_ClearOutputInfo();
            this.ShowNote(GetUiText("Online_ScanStart"), Color.RoyalBlue);
        }

        private void TheScanWorker_WorkMessageUpdate(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Scan_WorkMessageUpdate_Update), e);
            }
        }

        private void Scan_WorkMessageUpdate_Update(CommWorkerEventArgs e)
        {
            this.ActivePane_ShowOutputInfo(e.Message);
        }

        private void TheScanWorker_HasException(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Scan_HasException_Update), e);
            }
        }

        private void Scan_HasException_Update(CommWorkerEventArgs e)
        {
            // On failure controls come back and the exception message, if any, is shown; settings
            // are not saved on this path.
            this.SetControlsEnabled(true);
            if (e.ExceptionObject != null)
            {
                this.ShowNote(e.ExceptionObject.Message, Color.Red);
            }
        }

        private void TheScanWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Scan_WorkEnd_Update), e);
            }
        }

        /// <summary>
        /// A drive that answered with a known model is listed for selection; choosing it creates
        /// the project and closes the dialog.
        /// </summary>
        private void Scan_WorkEnd_Update(CommWorkerEventArgs e)
        {
            // The settings are saved at every scan end, whether a drive was found or not.
            this.SetControlsEnabled(true);
            this.CommitOnlineSettings();

            // A drive counts as found only with scan data, an Ack for the drive info read and a
            // non-null DriveInfoRead.
            if (this.theScanData == null
                || this.theScanData.ReadDriveInfoCommStatus != PortComm.CommStatus.Ack
                || this.theScanData.DriveInfoRead == null)
            {
                this.ShowNote(GetUiText("OnlineScan_NoDeviceFound"), Color.Red);
                return;
            }

            this.theOnlineDrvInfoMgr.AddDriveInfo(this.theScanData.OnlineDrvInfo);
            this.ShowNote(GetUiText("Online_ScanFinish"), Color.DarkGreen);

            SelectOnlineDeviceForm selectForm = new SelectOnlineDeviceForm();
            selectForm.LoadOnlineDriveInfo(this.theOnlineDrvInfoMgr);
            selectForm.StartPosition = FormStartPosition.CenterParent;
            // Anything but OK keeps the dialog open, so the user can scan again.
            if (selectForm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // The default name comes from DriveInfoRead, while the manager holds OnlineDrvInfo.
            this.SetDefaultProjectName(this.theScanData.DriveInfoRead);
            this.theCreateProject = this.CreateProjectOnline;
            // Setting DialogResult ends the modal loop, and ShowDialog then raises the stored
            // event.
            this.DialogResult = DialogResult.OK;
        }

        private void ActivePane_ShowOutputInfo(string message)
        {
            // Messages go only to the active pane; any other pane gets nothing.
            if (this.theActiveSettingPane == this.ucSerialSettingPane)
            {
                this.ucSerialSettingPane.ShowOutputInfo(message);
            }
            else if (this.theActiveSettingPane == this.ucWifiToSerialSettingPane)
            {
                this.ucWifiToSerialSettingPane.ShowOutputInfo(message);
            }
        }

        private void ActivePane_ClearOutputInfo()
        {
            this.ucSerialSettingPane.ClearOutputInfo();
            this.ucWifiToSerialSettingPane.ClearOutputInfo();
        }

        private void SetControlsEnabled(bool enabled)
        {
            // Disabling the tabs keeps the mode from changing mid-scan.
            this.tabControl_Mode.Enabled = enabled;
            this.button_Create.Enabled = enabled;
            if (enabled)
            {
                this.ucSerialSettingPane.CommStop_Update();
                this.ucWifiToSerialSettingPane.CommStop_Update();
            }
            else
            {
                this.ucSerialSettingPane.CommRun_Update();
                this.ucWifiToSerialSettingPane.CommRun_Update();
            }
        }

        #endregion

        #region Buttons

        private void tabControl_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // On the online tab Create starts a scan, and the label says so.
            this.button_Create.Text = (this.tabControl_Mode.SelectedTab == this.tabPage_Online)
                ? GetUiText("CreateProj_CreateOnline") : GetUiText("CreateProj_Create");
            // Any note from the other tab is cleared.
            this.ShowNote("", Color.RoyalBlue);
        }

        private void button_Browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = GetUiText("CreateProj_PleaseSelectSavePath");
            // The browser opens at the folder in the box.
            dlg.SelectedPath = this.textBox_SavePath.Text;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.filePath = dlg.SelectedPath;
                this.textBox_SavePath.Text = this.filePath;
                // SetFilePath is raised only when a folder was confirmed.
                if (this.SetFilePath != null)
                {
                    this.SetFilePath(this, new EventArgs());
                }
            }
        }

        private void button_Create_Click(object sender, EventArgs e)
        {
            // Name and path are checked before either mode proceeds.
            if (!this.CheckNameAndPath())
            {
                return;
            }

            if (this.tabControl_Mode.SelectedTab == this.tabPage_Online)
            {
                this.Scan_Run();
                return;
            }

            // Offline creation needs a chosen model.
            if (this.theSelectedDrvInfo == null)
            {
                this.ShowNote(GetUiText("CreateProj_PleaseSelectModel"), Color.Red);
                return;
            }

            // Only handlers subscribed at this moment are stored for ShowDialog to raise.
            this.theCreateProject = this.CreateProjectOffline;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Name and folder matter only when the project is saved right after it is created.
        /// </summary>
        private bool CheckNameAndPath()
        {
            // Without saving, no checks run and the name and path pass as typed.
            if (!this.checkBox_SaveAfterCreate.Checked)
            {
                return true;
            }

            string name = this.textBox_ProjectName.Text.Trim();
            // An empty name or any character not allowed in a file name is rejected.
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                this.ShowNote(PlainText(GetUiText("CreateProj_InvalidNameNote")), Color.Red);
                return false;
            }

            string path = this.textBox_SavePath.Text.Trim();
            // The folder must already exist; it is not created here.
            if (path.Length == 0 || path.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || !Directory.Exists(path))
            {
                this.ShowNote(PlainText(GetUiText("CreateProj_InvalidPathNote")), Color.Red);
                return false;
            }

            return true;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // theCreateProject stays null on this path, so ShowDialog raises no create event.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        private void ShowNote(string message, Color color)
        {
            this.label_Note.ForeColor = color;
            this.label_Note.Text = message;
        }

        /// <summary>
        /// The notes carry HTML line markup; the label shows the text alone.
        /// </summary>
        private static string PlainText(string markup)
        {
            // Removes every run from < to the next >, so "a<br>b" becomes "ab"; null gives "".
            return Regex.Replace(markup ?? "", "<[^>]*>", "");
        }

        private static string GetUiText(string name)
        {
            // Looks up the text by key in the project UI language table.
            return IXRANEX.UI.Project.Language.LanguageManager.GetString(name);
        }

        private static string GetCommText(string name)
        {
            return CommLanguage.LanguageManager.GetString(name);
        }
    }
}
