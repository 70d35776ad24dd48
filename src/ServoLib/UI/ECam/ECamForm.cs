/*
 * Edits a drive's ECam setup: a parameter page of 40 register rows and up to four cam pages that
 * share one design pane, one setting dialog and two charts. Attach supplies the ECamController
 * that every other member reads and writes, and creates the upload, download, format and monitor
 * workers. An edit goes from a pane or dialog event through a check method into the controller.
 * The view buffers are then rebuilt from controller data and the pane is redrawn, so the screen
 * always reflects stored values rather than raw entries. Worker events are posted back to the
 * form's thread with BeginInvoke, and every transfer is bracketed by Communication_Start and
 * Communication_End. Three public events tell the host when all parameters, a single parameter, or
 * the cam settings change.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ServoLib.Data.ECamModel;
using ServoLib.Project;

namespace ServoLib.UI.ECam
{
    public partial class ECamForm : Form
    {
        #region Members
        /// <summary>
        /// Upload, download and format treat both codes as "no communication error". Any other code
        /// shows its mapped message.
        /// </summary>
        private const UInt32 COMM_STATUS_NORMAL = 10000;
        private const UInt32 COMM_STATUS_TIMEOUT = 10100;

        /// <summary>
        /// Null until Attach runs. ECamForm_VisibleChanged uses that null as its guard. Every
        /// handler that reaches the controller assumes it is set, so none of them may run before
        /// Attach.
        /// </summary>
        private ECamController eCamController;
        /// <summary>
        /// Built once in the constructor and kept for the form's life. ECamParamUserPane_Active and
        /// ECamDesignUserPane_Active swap this pane and the design pane in and out of tlpClient
        /// rather than creating new ones.
        /// </summary>
        private ECamParamUserPane paramUserPane;
        /// <summary>
        /// One design pane serves all four cam pages. Switching cams refills its view buffer from
        /// the chosen cam's data through RefreshECam, so it always shows the cam last refreshed.
        /// </summary>
        private ECamDesignUserPane designUserPane;
        /// <summary>
        /// Shared with the setting dialog through AttachViewBuffer. The Refresh handlers read the
        /// user's entries from it.
        /// </summary>
        private ECamSettingViewBuffer eCamSettingViewBuffer = new ECamSettingViewBuffer();
        /// <summary>
        /// Null whenever no setting dialog exists. ECamSettingDialog_Show creates it lazily, and
        /// its FormClosed handler sets it back to null, which is why every dialog helper tests it
        /// before use.
        /// </summary>
        private ECamSettingForm eCamSettingDialog = null;
        /// <summary>
        /// Each worker below is paired with AsyncInvokeMethod delegates created once in its
        /// _Initialize method. Its event handlers hand those delegates to BeginInvoke, so progress
        /// and completion code always runs on the form's thread.
        /// </summary>
        private ECamUploader eCamUploader;
        private AsyncInvokeMethod Upload_UpdateProgessMethod;
        private AsyncInvokeMethod Upload_CompleteMethod;
        private ECamDownloader eCamDownloader;
        private AsyncInvokeMethod Download_UpdateProgressMethod;
        private AsyncInvokeMethod Download_CompleteMethod;
        private ECamFormater eCamFormater;
        private AsyncInvokeMethod Format_UpdateProgressMethod;
        private AsyncInvokeMethod Format_CompleteMethod;
        /// <summary>
        /// The monitor has only a completion delegate, because Monitor_Initialize subscribes to
        /// Completed alone. Polling continues by resuming the worker after each good read.
        /// </summary>
        private ECamMonitor eCamMonitor;
        private AsyncInvokeMethod Monitor_ReadCompleteMethod;

        /// <summary>
        /// InitializeText sets button and tab text, so it must follow InitializeComponent. The
        /// panes are built here, but nothing that needs the controller runs before Attach.
        /// </summary>
        public ECamForm()
        {
            // Creates the designer controls that InitializeText, both pane setups and the event
            // wiring below all touch, so it has to come first.
            InitializeComponent();
            InitializeText();

            // Both panes are built and filled with labels here. Neither is placed in tlpClient
            // until a page is activated on the first show.
            ECamParamUserPane_Initialize();
            ECamDesignUserPane_Initialize();
            // Form and tab events are attached after both panes exist, because VisibleChanged and
            // tab changes reach into the panes at once.
            InitializeEventHandlers();
        }

        /// <summary>
        /// Call this before showing the form; until then ECamForm_VisibleChanged returns at once.
        /// The communication workers are created first, and the cam tables are generated last.
        /// </summary>
        public void Attach(ECamController controller)
        {
            // Stored before anything else because every _Initialize call below and the table
            // generation read it straight away.
            eCamController = controller;

            Download_Initialize();
            Upload_Initialize();
            FormatCamBlock_Initialize();
            Monitor_Initialize();
            // Generates the tables for every cam in use now, so each design page has curve data
            // before the form is first shown.
            ECamCountChanged_UpdateECamTables();
        }

        public event EventHandler ECamParamsHasBeenUpdated;
        /// <summary>
        /// Raised after a successful upload, after an .ecm import, and after a download that
        /// included parameters. The sender is the form.
        /// </summary>
        private void ECamParamsHasBeenUpdated_RaiseEvent()
        {
            // Invoking an event with no subscribers would throw a NullReferenceException, so each
            // raise helper checks for subscribers first.
            if (ECamParamsHasBeenUpdated != null)
            {
                ECamParamsHasBeenUpdated(this, new EventArgs());
            }
        }

        public event EventHandler ECamParamHasBeenUpdated;
        /// <summary>
        /// Raised at the end of ParamValue_Update for each edited row, including rows whose entry
        /// was refused. Early returns for empty input or a missing row buffer skip it.
        /// </summary>
        private void ECamParamHasBeenUpdated_RaiseEvent(uint address)
        {
            if (ECamParamHasBeenUpdated != null)
            {
                // The register address is passed as sender (a boxed uint), not the form. Handlers
                // must cast sender to get it.
                ECamParamHasBeenUpdated(address, new EventArgs());
            }
        }

        public event EventHandler ECamSettingHasBeenUpdated;
        /// <summary>
        /// Raised after each change made through the design pane or the setting dialog that reached
        /// the controller. The sender is the form.
        /// </summary>
        private void ECamSettingHasBeenUpdated_RaiseEvent()
        {
            if (ECamSettingHasBeenUpdated != null)
            {
                ECamSettingHasBeenUpdated(this, new EventArgs());
            }
        }

        #endregion

        #region Text
        /// <summary>
        /// These fields stay empty until InitializeText fills them from the language tables. The
        /// export and import handlers build dialog titles, file filters, default names and result
        /// messages from them.
        /// </summary>
        private string textECam = "";
        private string textEcmFileFilter = "";
        private string textImport = "";
        private string textImportOK = "";
        private string textImportFail = "";
        private string textExport = "";
        private string textExportOK = "";
        private string textExportFail = "";
        private string textCsvFileFilter = "";
        private string textExportECamTable = "";
        private string textImportECamTable = "";

        private void InitializeText()
        {
            // GetCommonString is a lookup through LanguageManager. InitializeText is called only
            // from the constructor, so the text is fixed in the language active when the form is
            // built.
            textECam = GetCommonString("ECamA");
            textEcmFileFilter = GetCommonString("EcmFileFilter");

            textImport = GetCommonString("Import");
            textImportOK = GetCommonString("ImportSuccess");
            textImportFail = GetCommonString("ImportFail");

            textExport = GetCommonString("Export");
            textExportOK = GetCommonString("ExportSuccess");
            textExportFail = GetCommonString("ExportFail");

            textCsvFileFilter = GetCommonString("CsvFileFilter");

            textImportECamTable = GetCommonString("ECam_ImportECamTableA");
            textExportECamTable = GetCommonString("ECam_ExportECamTableA");
            

            // localizate buttons text
            buttonItem_Export.Tooltip = GetCommonString("ECam_ExportAll");
            buttonItem_Import.Tooltip = GetCommonString("ECam_ImportAll");
            buttonItem_ExportECamTable.Tooltip = GetCommonString("ECam_ExportECamTable");
            buttonItem_ImportECamTable.Tooltip = GetCommonString("ECam_ImportECamTable");
            superTabItem_Param.Text = GetCommonString("Parameter");
            // Tab captions number the cams from 0, the same numbering used by the setting dialog
            // title and the default table export file name.
            superTabItem_Cam0.Text = GetCommonString("ECamA") + "-0";
            superTabItem_Cam1.Text = GetCommonString("ECamA") + "-1";
            superTabItem_Cam2.Text = GetCommonString("ECamA") + "-2";
            superTabItem_Cam3.Text = GetCommonString("ECamA") + "-3";
            buttonItem_StartMonitor.Text = GetCommonString("StartMonitor");
            buttonItem_StopMonitor.Text = GetCommonString("StopMonitor");
            buttonItem_Upload.Text = GetCommonString("Upload");
            buttonItem_Download.Text = GetCommonString("Download");
            buttonItem_FormatCamBlock.Text = GetCommonString("FormatEcamData");
            buttonItem_Export.Text = GetCommonString("ExportEcamSet");
            buttonItem_Import.Text = GetCommonString("ImportEcamSet");
            buttonItem_ExportECamTable.Text = GetCommonString("ECam_ExportECamTableA");
            buttonItem_ImportECamTable.Text = GetCommonString("ECam_ImportECamTableA");
        }
        #endregion

        #region EventHandlers
        private void InitializeEventHandlers()
        {
            // The form-level events are attached in code. The handlers keep the setting dialog in
            // step with the form and stop the workers on close.
            this.VisibleChanged += new System.EventHandler(ECamForm_VisibleChanged);
            this.Activated += new EventHandler(ECamForm_Activated);
            this.Deactivate += new System.EventHandler(ECamForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ECamForm_FormClosing);
            // Tab selection drives SwitchActivePage, which keeps eCamController.ActivePageIndex
            // matched to the shown page.
            this.superTabStrip.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabStrip_SelectedTabChanged);
        }

        /// <summary>
        /// Does nothing until Attach has supplied the controller, and nothing on hide. On each show
        /// it rebuilds the tabs and page, then reads parameters, but not tables, from the drive.
        /// </summary>
        private void ECamForm_VisibleChanged(object sender, EventArgs e)
        {
            if (eCamController == null)
            {
                return;
            }

            if (!Visible)
            {
                return;
            }
            
            // The stop button starts disabled; monitoring begins only from its start button.
            buttonItem_StopMonitor.Enabled = false;

            // Tab visibility is refreshed for the current count before the stored ActivePageIndex
            // is applied. A page left over from a larger count is then reset to 0 by
            // SwitchActivePage.
            ECamCountChanged_UpdatePages();
            SwitchActivePage(eCamController.ActivePageIndex);
            // Selects setting point 0 so the insert and delete buttons match it.
            CurrentSettingPointChanged_Update(0);

            // Locks the toolbar, tabs and panes for the parameter read. Upload_Complete releases
            // them on every exit path.
            Communication_Start();
            Upload_Start(true, false, eCamController.TargetCamTable, eCamController.TargetCamBlockIndex);
        }

        private void ECamForm_Activated(object sender, EventArgs e)
        {
            // Brings back a setting dialog that Deactivate hid. If no dialog exists, nothing
            // happens.
            ECamSettingDialog_Active();
        }
        private void ECamForm_Deactivate(object sender, EventArgs e)
        {
            // Hides the dialog rather than closing it, so its entries and position survive while
            // another window is active.
            ECamSettingDialog_Hide();
        }
        private void ECamForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The dialog is closed first. Close raises FormClosed, which clears eCamSettingDialog
            // before the workers are stopped.
            ECamSettingDialog_Close();

            // Stops the transfer and polling workers so they do not keep posting to a form that is
            // closing. The posting handlers also skip BeginInvoke once the form is disposed.
            Download_Stop();
            Upload_Stop();
            Monitor_Stop();
        }

        private void superTabStrip_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            // SelectedTabIndex is used directly as the page number, with the parameter tab as 0. A
            // value of -1 passes the count test but matches no branch, so the only effect is
            // disabling the table export and import buttons.
            SwitchActivePage(superTabStrip.SelectedTabIndex);
        }
        
        /// <summary>
        /// Page 0 is the parameter page and pages 1 to 4 are cams 0 to 3. An index above the cam
        /// count only resets ActivePageIndex to 0; the shown pane and tab stay as they are. With 2
        /// cams, page 2 is accepted and page 3 resets.
        /// </summary>
        private void SwitchActivePage(int index)
        {
            // The count comes from the stored parameters. With a count of 4, every page from 0 to
            // 4 is accepted. With a count of 0, only the parameter page is.
            int camCount = eCamController.GetECamCount();
            if (index > camCount)
            {
                eCamController.ActivePageIndex = 0;
            }
            else
            {
                if (index == 0)
                {
                    ECamParamUserPane_Active();
                    eCamController.ActivePageIndex = (int)index;
                }
                else if (index > 0 && index < 5)
                {
                    ECamDesignUserPane_Active(index);
                    eCamController.ActivePageIndex = (int)index;
                }
            
                if (index == 0)
                {
                    // The dialog belongs to cam pages. It is hidden, not closed, on the parameter
                    // page and comes back when a cam page is chosen.
                    ECamSettingDialog_Hide();
                }
                else if (index > 0 && index < 5)
                {
                    ECamSettingDialog_Active();
                    // Retitles and refills an existing dialog for the newly chosen cam. It never
                    // creates one; that only happens through ECamSettingDialog_Show.
                    SwitchECamSettingDialog_Update();
                }
            
                // Table export and import act on one cam, so they are enabled only on cam pages.
                ExportImportButtons_Update(index > 0 && index < 5);
            }
        }

        #endregion

        #region ECam Params

        private void ECamParamUserPane_Active()
        {
            // Switch views between ECamParamPane and ECamDesignPane
            if (!tlpClient.Controls.Contains(paramUserPane))
            {
                // Removing the other pane by index frees row 2 of tlpClient, so the incoming pane
                // takes that same cell in column 0.
                int idx = tlpClient.Controls.IndexOf(designUserPane);
                if (idx >= 0)
                {
                    tlpClient.Controls.RemoveAt(idx);
                }
                tlpClient.Controls.Add(paramUserPane, 0, 2);
            }

            // The order matters: the value column is rebuilt from stored bytes, the pane is drawn
            // from that buffer, and only then are read-only states applied to the drawn rows.
            ECamParamsViewBuffer_Update();
            paramUserPane.ECamParams_Show();
            AllParams_UpdateState();
        }

        private void ECamDesignUserPane_Active(int index)
        {
            // Switch view between ECamDesignPane and ECamParamPane
            if (!tlpClient.Controls.Contains(designUserPane))
            {
                int idx = tlpClient.Controls.IndexOf(paramUserPane);
                if (idx >= 0)
                {
                    tlpClient.Controls.RemoveAt(idx);
                }
                tlpClient.Controls.Add(designUserPane, 0, 2);
            }

            // Pages 1 to 4 map to cams 0 to 3. Passing false means switching tabs only redraws;
            // the curve is not regenerated.
            int eCamIndex = (int)index - 1;
            RefreshECam(eCamIndex, false);
        }

        /// <summary>
        /// Returns -1 on the parameter page. Callers that pass the result on should be on a cam
        /// page.
        /// </summary>
        private int CurrentECamIndex()
        {
            // Valid results are 0 to 3. For example, an ActivePageIndex of 3 gives cam 2, and 0 or
            // 5 gives -1.
            if ((eCamController.ActivePageIndex < 1)
                || (eCamController.ActivePageIndex > 4))
            {
                return -1;
            }
            return eCamController.ActivePageIndex - 1;
        }

        /// <summary>
        /// Builds 40 rows in a fixed order. Group titles carry only a label; every other row
        /// carries a register address. The "Pn[n]" prefix is that address in decimal (0x0345 =
        /// 837). "Pn[a:b]" marks a value spanning two registers, and ParamValue_Update writes those
        /// rows as 4-byte values while single-register rows get 2 bytes. ECamParam_UpdateState and
        /// ECamParamsViewBuffer_Update both depend on these row positions.
        /// </summary>
        private void ECamParamUserPane_Initialize()
        {
            // Docked to fill its cell. It is added to tlpClient only when the parameter page is
            // activated.
            paramUserPane = new ECamParamUserPane();
            paramUserPane.Dock = System.Windows.Forms.DockStyle.Fill;

            // The view buffer belongs to the pane. Rows are taken in order by rowIndex and filled
            // in place, so the call order below fixes each row's index.
            ECamParamsViewBuffer viewBuffer = paramUserPane.GetViewBuffer();
            int rowIndex = 0;
            // Column 0 holds each row's label. ECamParamsViewBuffer_Update later writes the value
            // text into column 1 of the same rows.
            int rowData = 0;
            ECamParamViewBuffer xBuffer;

            // ECam Switch
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            // A title row sets IsGroupTitle and a label only; no address is given.
            // ParamValue_Update therefore finds no case for it.
            xBuffer.IsGroupTitle = true;
            xBuffer.Buffer[rowData] = ECamText.ParamGroupName(0);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0345;
            xBuffer.Buffer[rowData] = "Pn[837]." + ECamText.ParamName(xBuffer.Address);

            // Start Method
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.IsGroupTitle = true;
            xBuffer.Buffer[rowData] = ECamText.ParamGroupName(1);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0346;
            xBuffer.Buffer[rowData] = "Pn[838]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0347;
            xBuffer.Buffer[rowData] = "Pn[839]." + ECamText.ParamName(xBuffer.Address);

            // Phase Compensation Speed
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.IsGroupTitle = true;
            xBuffer.Buffer[rowData] = ECamText.ParamGroupName(2);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0362;
            xBuffer.Buffer[rowData] = "Pn[866]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0363;
            // This row spans two registers, so the next row starts at 0x0365 and 0x0364 gets no
            // row of its own.
            xBuffer.Buffer[rowData] = "Pn[867:868]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0365;
            xBuffer.Buffer[rowData] = "Pn[869]." + ECamText.ParamName(xBuffer.Address) + "(mS)";
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0368;
            xBuffer.Buffer[rowData] = "Pn[872]." + ECamText.ParamName(xBuffer.Address);

            // Optional Gear
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.IsGroupTitle = true;
            xBuffer.Buffer[rowData] = ECamText.ParamGroupName(3);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0369;
            xBuffer.Buffer[rowData] = "Pn[873:874]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x036B;
            xBuffer.Buffer[rowData] = "Pn[875:876]." + ECamText.ParamName(xBuffer.Address);

            // Differential Gear
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.IsGroupTitle = true;
            xBuffer.Buffer[rowData] = ECamText.ParamGroupName(4);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0375;
            xBuffer.Buffer[rowData] = "Pn[885]." + ECamText.ParamName(xBuffer.Address);



            // Engagement Control
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.IsGroupTitle = true;
            xBuffer.Buffer[rowData] = ECamText.ParamGroupName(5);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x034A;
            xBuffer.Buffer[rowData] = "Pn[842]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x034B;
            xBuffer.Buffer[rowData] = "Pn[843]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x034C;
            xBuffer.Buffer[rowData] = "Pn[844:845]." + ECamText.ParamName(xBuffer.Address);

            // Disengage Control
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            // No title row precedes this block, so 0x034E lands at row 19, directly after 0x034C
            // at row 18. The row numbers in ECamParam_UpdateState rely on that.
            xBuffer.Address = 0x034E;
            xBuffer.Buffer[rowData] = "Pn[846]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0350;
            xBuffer.Buffer[rowData] = "Pn[848]." + ECamText.ParamName(xBuffer.Address) + "(0.01°)";
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x035D;
            xBuffer.Buffer[rowData] = "Pn[861]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0351;
            xBuffer.Buffer[rowData] = "Pn[849:850]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0353;
            xBuffer.Buffer[rowData] = "Pn[851:852]." + ECamText.ParamName(xBuffer.Address);

            // Step Angle Compensation
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.IsGroupTitle = true;
            xBuffer.Buffer[rowData] = ECamText.ParamGroupName(6);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x036D;
            // The label passes the literal 0x036D rather than xBuffer.Address. The two are equal
            // here and must stay equal if this row's address changes.
            xBuffer.Buffer[rowData] = "Pn[877:878]." + ECamText.ParamName(0x036D);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x036F;
            // The unit suffix here is a localised string, while other rows append fixed text such
            // as "(0.01°)".
            xBuffer.Buffer[rowData] = "Pn[879:880]." + ECamText.ParamName(0x036F) + GetCommonString("PulsePerSecond");

            // Entry Point
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.IsGroupTitle = true;
            xBuffer.Buffer[rowData] = ECamText.ParamGroupName(7);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0356;
            xBuffer.Buffer[rowData] = "Pn[854]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0357;
            xBuffer.Buffer[rowData] = "Pn[855]." + ECamText.ParamName(xBuffer.Address) + "(0.01°)";
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0358;
            xBuffer.Buffer[rowData] = "Pn[856:857]." + ECamText.ParamName(xBuffer.Address);

            // Other Params
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            // Other Params also has no title row, so 0x035A is row 31, directly after 0x0358 at
            // row 30.
            xBuffer.Address = 0x035A;
            xBuffer.Buffer[rowData] = "Pn[858]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x035B;
            xBuffer.Buffer[rowData] = "Pn[859]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x035C;
            xBuffer.Buffer[rowData] = "Pn[860]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x035E;
            xBuffer.Buffer[rowData] = "Pn[862]." + ECamText.ParamName(xBuffer.Address) + "(0.01°)";
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x035F;
            xBuffer.Buffer[rowData] = "Pn[863]." + ECamText.ParamName(xBuffer.Address);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0360;
            xBuffer.Buffer[rowData] = "Pn[864]." + ECamText.ParamName(xBuffer.Address);

            // Moniter Params
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.IsGroupTitle = true;
            xBuffer.Buffer[rowData] = ECamText.ParamGroupName(8);
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0373;
            // Rows 38 and 39 close the list, giving 40 rows in all. Adding a row anywhere above
            // shifts every row index that follows it.
            xBuffer.Buffer[rowData] = "Pn[883]." + ECamText.ParamName(0x0373) + "(0.01°)";
            xBuffer = viewBuffer.GetParamBuffer(rowIndex++);
            xBuffer.Address = 0x0374;
            xBuffer.Buffer[rowData] = "Pn[884]." + ECamText.ParamName(0x0374) + "(0.01°)";

            // attach events
            paramUserPane.ECamParamValueChanged += new EventHandler(paramUserPane_ECamParamValueChanged);
        }

        /// <summary>
        /// Grid edits arrive through this one event. The row index in the event data is what
        /// ParamValue_Update uses to find the row's register address.
        /// </summary>
        private void paramUserPane_ECamParamValueChanged(object sender, EventArgs e)
        {
            // An event carrying any other argument type is ignored, so the edit is neither stored
            // nor redrawn.
            ECamParamValueChangedEventArgs eventData = e as ECamParamValueChangedEventArgs;
            if (eventData != null)
            {
                ParamValue_Update(eventData.Index, eventData.NewValue);
            }
        }

        /// <summary>
        /// Null or empty input redraws the row from stored data, which discards the edit. A value
        /// that fails its check is not stored, and the refresh at the end then shows the stored
        /// value again.
        /// </summary>
        private void ParamValue_Update(int rowIndex, object newValue)
        {
            if (newValue == null)
            {
                paramUserPane.ECamParam_Show(rowIndex);
                return;
            }
            string newValueText = newValue.ToString();
            if (string.IsNullOrEmpty(newValueText))
            {
                paramUserPane.ECamParam_Show(rowIndex);
                return;
            }

            // View Buffer Param
            ECamParamsViewBuffer viewBuffer = paramUserPane.GetViewBuffer();
            // If no buffer exists for the row, the edit is dropped without redrawing the row or
            // raising ECamParamHasBeenUpdated.
            ECamParamViewBuffer paramViewBuffer = viewBuffer.GetParamBuffer(rowIndex);
            if (paramViewBuffer == null)
            {
                return;
            }
            // An address with no case below stores nothing. The row is still redrawn from stored
            // data, and ECamParamHasBeenUpdated is still raised with that address.
            uint address = paramViewBuffer.Address;
            
            // Each case must write the width the register holds: 2 bytes for single Pn rows and 4
            // bytes (I32, U32 or int) for Pn[a:b] rows. Choice-list rows map the shown item text
            // back to its UInt16 code through ECamText. Cases that change a value other rows
            // depend on also recompute which of those rows are read-only.
            switch (address)
            {
                case 0x0345:
                    ECamSwitchValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x0346:
                    // 0x0346 decides whether 0x0347 is editable, so that rule runs right after the
                    // store.
                    MasterSourceValue_Update(newValueText, paramViewBuffer);
                    TimeAxisCyclePulseCount_UpdateState();
                    break;
                case 0x0347:
                    I16_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x034A:
                    // 0x034A feeds two rules: 0x034B, which also depends on 0x034E, and 0x034C.
                    EngagementSystemValue_Update(newValueText, paramViewBuffer);
                    EngagementControlPn_UpdateState();
                    EngagementControlDisplace_UpdateState();
                    break;
                case 0x034B:
                    EngagementControlPnValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x034C:
                    I32_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x034E:
                    // 0x034E feeds five rules: the ones for 0x034B, 0x0350, 0x035D, 0x0351 and
                    // 0x0353.
                    DisengageTypeValue_Update(newValueText, paramViewBuffer);
                    EngagementControlPn_UpdateState();
                    DisengagePhase_UpdateState();
                    DisengageDirection_UpdateState();
                    SpecifiedDisplace_UpdateState();
                    CycleEngageLeading_UpdateState();
                    break;
                case 0x034F:
                    DisengageStateValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x0350:
                    U16_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x035D:
                    DisengageDirectionValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x0351:
                case 0x0353:
                    I32_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x0356:
                    // 0x0356 gates 0x0357, so its rule runs after the store.
                    EntranceSelectionValue_Update(newValueText, paramViewBuffer);
                    ECamCurveEntranceSetting_UpdateState();
                    break;
                case 0x0357:
                    U16_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x0358:
                    U32_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x035A:
                    // The store happens here. Tab and table updates for the new count wait until
                    // the row has been redrawn further below.
                    ECamCountValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x035B:
                    U16_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x035C:
                    I16_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x035E:
                    U16_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x035F:
                    SwitchingDirectionValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x0360:
                    SwitchingControlValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x0362:
                    // 0x0362 gates 0x0365, which is editable only when 0x0362 is 1.
                    MasterPhaseCompensationTypeValue_Update(newValueText, paramViewBuffer);
                    MasterPhaseCompensationTime_UpdateState();
                    break;
                case 0x0363:
                    I32_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x0365:
                    U16_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x0368:
                    MasterPhaseCompensationTrigValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x0369:
                    I32_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x036B:
                    // The denominator goes through the stricter check, which also refuses zero,
                    // before 4 bytes are stored.
                    OptionalGearDominator_Update(newValueText, paramViewBuffer);
                    break;
                case 0x036D:
                    I32_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x036F:
                    U32_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x0373:
                case 0x0374:
                    U16_ParamValue_Update(newValueText, paramViewBuffer);
                    break;
                case 0x0375:
                    DiffGearValue_Update(newValueText, paramViewBuffer);
                    break;
            }

            // update view-buffer and ParamPane
            ECamParamsViewBuffer_Update();
            // The whole value column was rebuilt just above, but only the edited row is redrawn. A
            // refused entry therefore shows the stored value again.
            paramUserPane.ECamParam_Show(rowIndex);

            // A change of the cam count (0x035A) shows or hides cam tabs and regenerates the table
            // of every cam now in use. This runs after the row has been redrawn.
            if (address == 0x035A)
            {
                // Shows or hides the cam tabs for the new count before the tables are regenerated,
                // matching the order used on import.
                ECamCountChanged_UpdatePages();
                ECamCountChanged_UpdateECamTables();
            }

            // raise event
            ECamParamHasBeenUpdated_RaiseEvent(address);
        }

        private void ECamSwitchValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            // ECamSwitchItemValue maps the shown item text to its UInt16 code. GetBytes on a
            // UInt16 gives 2 bytes in machine order, the width of one register. The choice-list
            // methods below follow the same pattern with their own ECamText lookup and no
            // CheckParamValue call.
            UInt16 newValue = ECamText.ECamSwitchItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void MasterSourceValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            UInt16 newValue = ECamText.MasterSourceSelectionItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void EngagementSystemValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            UInt16 newValue = ECamText.ClutchEngageSystemItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void EngagementControlPnValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            UInt16 newValue = ECamText.ClutchEngageControlPnItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void DisengageTypeValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            UInt16 newValue = ECamText.ClutchDisengageTypeItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void DisengageStateValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            UInt16 newValue = ECamText.ClutchDisengageStateItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void DisengageDirectionValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            UInt16 newValue = ECamText.DisengageDirectionItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void EntranceSelectionValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            UInt16 newValue = ECamText.EntryPointSelectionItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void ECamCountValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            UInt16 newValue = ECamText.ECamCountItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void SwitchingDirectionValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            UInt16 newValue = ECamText.ECamSwitchDirectionItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void SwitchingControlValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            UInt16 newValue = ECamText.ECamSwitchControlItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void MasterPhaseCompensationTypeValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            UInt16 newValue = ECamText.MasterPhaseCompsTypeItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void MasterPhaseCompensationTrigValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            UInt16 newValue = ECamText.MasterPhaseCompsTrigItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void OptionalGearDominator_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            // Declared as int so GetBytes yields 4 bytes, the width of the two registers
            // Pn[875:876].
            int newValue = 0;
            if (!OptinalGearDominator_Check(paramViewBuffer.Address, newValueText, ref newValue))
            {
                return;
            }
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        /// <summary>
        /// Zero is refused after the normal range check, with the same message, so a zero never
        /// reaches SetParamValue for this row.
        /// </summary>
        private bool OptinalGearDominator_Check(UInt32 address, string newValueText, ref int newValue)
        {
            if (!CheckParamValue(address, newValueText, ref newValue))
            {
                return false;
            }
            if (newValue == 0)
            {
                string msg = GetECamMessage("ECam_ParamSetError");
                ShowErrorMessage(msg);
                return false;
            }
            return true;
        }

        private void DiffGearValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            UInt16 newValue = ECamText.EnDiffGearItemValue(newValueText);
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void I16_ParamValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            // Parsing into Int16 limits the entry to -32768 through 32767 before the table check.
            // The 2 bytes from GetBytes match a single register.
            Int16 newValue = 0;
            if (!CheckParamValue(paramViewBuffer.Address, newValueText, ref newValue))
            {
                return;
            }
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void U16_ParamValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            // Parsing into UInt16 limits the entry to 0 through 65535, so "-1" and "70000" are
            // refused before the table check.
            UInt16 newValue = 0;
            if (!CheckParamValue(paramViewBuffer.Address, newValueText, ref newValue))
            {
                return;
            }
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void I32_ParamValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            // Int32 gives the 4 bytes stored for a two-register row. Entries outside the Int32
            // range fail to parse.
            Int32 newValue = 0;
            if (!CheckParamValue(paramViewBuffer.Address, newValueText, ref newValue))
            {
                return;
            }
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        private void U32_ParamValue_Update(string newValueText, ECamParamViewBuffer paramViewBuffer)
        {
            // UInt32 accepts 0 through 4294967295. Any negative entry fails to parse, and 4 bytes
            // are stored.
            UInt32 newValue = 0;
            if (!CheckParamValue(paramViewBuffer.Address, newValueText, ref newValue))
            {
                return;
            }
            byte[] oldValue = BitConverter.GetBytes(newValue);
            this.SetParamValue(paramViewBuffer.Address, oldValue);
        }

        /// <summary>
        /// The four overloads differ only in the parse type, which also bounds the value. "70000"
        /// fails the UInt16 overload and "-1" fails both unsigned ones before the range check from
        /// the parameter table runs. TryParse uses the current culture with integer style, so
        /// decimals and group separators are rejected. Both failures show the same message.
        /// </summary>
        private bool CheckParamValue(UInt32 address, string newValueText, ref Int32 newValue)
        {
            // On failure TryParse sets newValue to 0, but every caller returns without using it.
            if (!Int32.TryParse(newValueText, out newValue))
            {
                string msg = GetECamMessage("ECam_ParamSetError");
                ShowErrorMessage(msg);
                return false;
            }
            // The range check receives the controller's TheParameterInfoManager with the address
            // and the parsed value. A parsed value outside that range is still refused.
            if (!ECamParamCheck.Check(eCamController.TheParameterInfoManager, address, newValue))
            {
                string msg = GetECamMessage("ECam_ParamSetError");
                ShowErrorMessage(msg);
                return false;
            }
            return true;
        }

        private bool CheckParamValue(UInt32 address, string newValueText, ref UInt32 newValue)
        {
            if (!UInt32.TryParse(newValueText, out newValue))
            {
                string msg = GetECamMessage("ECam_ParamSetError");
                ShowErrorMessage(msg);
                return false;
            }
            if (!ECamParamCheck.Check(eCamController.TheParameterInfoManager, address, newValue))
            {
                string msg = GetECamMessage("ECam_ParamSetError");
                ShowErrorMessage(msg);
                return false;
            }
            return true;
        }

        private bool CheckParamValue(UInt32 address, string newValueText, ref Int16 newValue)
        {
            if (!Int16.TryParse(newValueText, out newValue))
            {
                string msg = GetECamMessage("ECam_ParamSetError");
                ShowErrorMessage(msg);
                return false;
            }
            if (!ECamParamCheck.Check(eCamController.TheParameterInfoManager, address, newValue))
            {
                string msg = GetECamMessage("ECam_ParamSetError");
                ShowErrorMessage(msg);
                return false;
            }
            return true;
        }

        private bool CheckParamValue(UInt32 address, string newValueText, ref UInt16 newValue)
        {
            if (!UInt16.TryParse(newValueText, out newValue))
            {
                string msg = GetECamMessage("ECam_ParamSetError");
                ShowErrorMessage(msg);
                return false;
            }
            if (!ECamParamCheck.Check(eCamController.TheParameterInfoManager, address, newValue))
            {
                string msg = GetECamMessage("ECam_ParamSetError");
                ShowErrorMessage(msg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Callers read at least the first 2 bytes with BitConverter, so the returned buffer must
        /// hold that many. Byte order is the machine's, the same as the GetBytes calls that write
        /// these values.
        /// </summary>
        private byte[] GetParamValue(UInt32 address)
        {
            // The parameter set is fetched from the controller on each call rather than held in a
            // field, so reads follow whatever set the controller holds at that moment.
            ECamParams eCamParams = eCamController.GetECamParams();
            return eCamParams.GetParamValue(address);
        }

        /// <summary>
        /// Does nothing when the controller has no parameter set.
        /// </summary>
        private void SetParamValue(UInt32 address, byte[] paramValueBuffer)
        {
            ECamParams eCamParams = eCamController.GetECamParams();
            if (eCamParams != null)
            {
                eCamParams.SetParamValue(address, paramValueBuffer);
            }
        }

        /// <summary>
        /// Every rule reads the stored parameter values, not the grid text, so this must run after
        /// the values have been stored. Only the rows mapped in ECamParam_UpdateState are toggled.
        /// </summary>
        private void AllParams_UpdateState()
        {
            // Runs as a group when the parameter page is shown, so rows loaded by an upload or
            // import get the right state. A single edit in ParamValue_Update calls only the rules
            // that value affects.
            TimeAxisCyclePulseCount_UpdateState();
            EngagementControlPn_UpdateState();
            MasterPhaseCompensationTime_UpdateState();
            EngagementControlDisplace_UpdateState();
            DisengagePhase_UpdateState();
            DisengageDirection_UpdateState();
            SpecifiedDisplace_UpdateState();
            CycleEngageLeading_UpdateState();
            ECamCurveEntranceSetting_UpdateState();
        }

        private void TimeAxisCyclePulseCount_UpdateState()
        {
            // Only the first 2 bytes are read, matching the single register 0x0346. With 0x0346
            // equal to 3, row 0x0347 is editable; any other value, 0 included, makes it read-only.
            byte[] value = GetParamValue(0x0346);
            UInt16 eCamSwitch = BitConverter.ToUInt16(value, 0);
            const UInt16 SAFFIRE = 0x0003;
            bool readOnly = eCamSwitch != SAFFIRE;
            ECamParam_UpdateState(0x0347, readOnly);
        }

        /// <summary>
        /// 0x034B stays editable when either 0x034A is 4 or 0x034E is 2. It is read-only only when
        /// both differ.
        /// </summary>
        private void EngagementControlPn_UpdateState()
        {
            byte[] value;
            const int CAM_LINK = 4;

            // Worked cases: 0x034A = 4 with 0x034E = 0 leaves 0x034B editable, and so does 0x034A
            // = 1 with 0x034E = 2. Only a pair such as 1 and 0 locks it.
            value = GetParamValue(0x034A);
            UInt16 engageSystem = BitConverter.ToUInt16(value, 0);
            value = GetParamValue(0x034E);
            UInt16 disengageType = BitConverter.ToUInt16(value, 0);

            bool readOnly = (engageSystem != CAM_LINK) && (disengageType != 2);
            ECamParam_UpdateState(0x034B, readOnly);
        }

        private void MasterPhaseCompensationTime_UpdateState()
        {
            // 0x0365 is editable only when 0x0362 is 1. Values 0, 2 and above make it read-only.
            byte[] value = GetParamValue(0x0362);
            UInt16 compsItem = BitConverter.ToUInt16(value, 0);
            const UInt16 COMPS_SNAP = 0x0001;

            bool readOnly = (compsItem != COMPS_SNAP);
            ECamParam_UpdateState(0x0365, readOnly);
        }

        private void EngagementControlDisplace_UpdateState()
        {
            // 0x034C is editable only when 0x034A is 5. Values 4 and 5 of 0x034A therefore unlock
            // different rows: 4 unlocks 0x034B, 5 unlocks 0x034C.
            byte[] value = GetParamValue(0x034A);
            UInt16 engageSystem = BitConverter.ToUInt16(value, 0);
            const UInt16 SPECIFY_ON = 0x0005;

            bool readOnly = engageSystem != SPECIFY_ON;
            ECamParam_UpdateState(0x034C, readOnly);
        }

        private void DisengagePhase_UpdateState()
        {
            // 0x0350 and 0x035D, below, follow the same rule on 0x034E, so the two rows always
            // change state together.
            byte[] value = GetParamValue(0x034E);
            UInt16 disengageType = BitConverter.ToUInt16(value, 0);
            const UInt16 SPECIFIED_PHASE = 0x0003;

            bool readOnly = disengageType != SPECIFIED_PHASE;
            ECamParam_UpdateState(0x0350, readOnly);
        }

        private void DisengageDirection_UpdateState()
        {
            byte[] value = GetParamValue(0x034E);
            UInt16 disengageType = BitConverter.ToUInt16(value, 0);
            const UInt16 SPECIFIED_PHASE = 0x0003;

            bool readOnly = disengageType != SPECIFIED_PHASE;
            ECamParam_UpdateState(0x035D, readOnly);
        }

        private void SpecifiedDisplace_UpdateState()
        {
            // 0x0351 is editable only for type 4. Type 3 instead unlocks 0x0350 and 0x035D.
            byte[] value = GetParamValue(0x034E);
            UInt16 disengageType = BitConverter.ToUInt16(value, 0);
            const UInt16 SPECIFIED_DISPLACEMENT = 0x0004;

            bool readOnly = disengageType != SPECIFIED_DISPLACEMENT;
            ECamParam_UpdateState(0x0351, readOnly);
        }

        /// <summary>
        /// 0x0353 is editable for either of two disengage types, 3 or 4.
        /// </summary>
        private void CycleEngageLeading_UpdateState()
        {
            byte[] value = GetParamValue(0x034E);
            UInt16 disengageType = BitConverter.ToUInt16(value, 0);
            const UInt16 SPECIFIED_DISPLACEMENT = 0x0004;
            const UInt16 SPECIFIED_PHASE = 0x0003;
            
            // Taken together with the rules above, type 3 unlocks 0x0350, 0x035D and 0x0353, and
            // type 4 unlocks 0x0351 and 0x0353.
            bool readOnly = (disengageType != SPECIFIED_DISPLACEMENT)
                && (disengageType != SPECIFIED_PHASE);
            ECamParam_UpdateState(0x0353, readOnly);
        }

        /// <summary>
        /// 0x0357 is editable only while the entry selection is 0.
        /// </summary>
        private void ECamCurveEntranceSetting_UpdateState()
        {
            byte[] value = GetParamValue(0x0356);
            UInt16 entrySelection = BitConverter.ToUInt16(value, 0);

            bool readOnly = entrySelection != 0;
            ECamParam_UpdateState(0x0357, readOnly);
        }

        /// <summary>
        /// Row numbers are positions in the list built by ECamParamUserPane_Initialize, and
        /// group-title rows are counted. 0x0347 is row 4 because rows 0 and 2 are titles. Adding or
        /// reordering rows there means changing these numbers. An address not listed here passes -1
        /// to the pane.
        /// </summary>
        private void ECamParam_UpdateState(UInt32 address, bool readOnly)
        {
            Int32 rowIndex = -1;
            switch (address)
            {
                case 0x0347:
                    rowIndex = 4;
                    break;
                case 0x0365:
                    rowIndex = 8;
                    break;
                case 0x034B:
                    rowIndex = 17;
                    break;
                case 0x034C:
                    rowIndex = 18;
                    break;
                case 0x0350:
                    rowIndex = 20;
                    break;
                case 0x035D:
                    rowIndex = 21;
                    break;
                case 0x0351:
                    rowIndex = 22;
                    break;
                case 0x0353:
                    rowIndex = 23;
                    break;
                case 0x0357:
                    rowIndex = 29;
                    break;
            }
            paramUserPane.ECamParam_UpdateState(rowIndex, readOnly);
        }

        /// <summary>
        /// Mirrors the row order of ECamParamUserPane_Initialize exactly. Each bare
        /// viewBufferIndex++ skips a group-title row, and the Disengage Control and Other Params
        /// blocks have no title row to skip. The formatter for each row is chosen by position, not
        /// by address, so the two methods must change together. Column 1 holds the value text and
        /// column 0 the label.
        /// </summary>
        private void ECamParamsViewBuffer_Update()
        {
            // Fetched once and used for every row. Each row's bytes are read by the address stored
            // in that row at construction.
            ECamParamsViewBuffer viewBuffer = paramUserPane.GetViewBuffer();
            ECamParams eCamParams = eCamController.GetECamParams();
            int viewBufferIndex = 0;
            // Column 1 is the value column. The labels written at construction remain in column 0.
            int dataIndex = 1;

            // ECam Switch
            viewBufferIndex++;
            // After the bare increment steps over title row 0, this reads row 1, address 0x0345.
            ECamParamViewBuffer xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            UInt32 address = xViewBuffer.Address;
            byte[] paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = ECamSwitch_ValueText(address, paramValue);
            // Start Method
            viewBufferIndex++;
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = MasterSourceSelection_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            // 0x0347 is decoded as a signed Int16, matching I16_ParamValue_Update, so the bytes FF
            // FF show as -1.
            xViewBuffer.Buffer[dataIndex] = TimeAxisCyclePulseCount_ValueText(address, paramValue);

            // Phase Compensation Speed
            viewBufferIndex++;
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = MasterPhaseCompsType_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            // 0x0363 spans two registers, so it is decoded as Int32 from 4 bytes, matching its I32
            // write.
            xViewBuffer.Buffer[dataIndex] = MasterPhaseCompsValue_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = MasterPhaseCompsTime_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = MasterPhaseCompsTrig_ValueText(address, paramValue);

            // Optional Gear
            viewBufferIndex++;
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = OptionalGearNumerator_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = OptionalGearDominator_ValueText(address, paramValue);

            // Differential Gear
            viewBufferIndex++;
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = EnDifferentialGear_ValueText(address, paramValue);

            // Engagement Control
            viewBufferIndex++;
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = ClutchEngageSystem_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = ClutchEngageControlPn_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = ClutchEngageControlSpecifyDisplace_ValueText(address, paramValue);

            // Disengage Control
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            // Row 19 follows row 18 directly, so no index is skipped before this read.
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = ClutchDisengageType_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = DisengagePhase_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = DisengageDirection_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = DisengageSpecifyDisplace_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = ClutchCycleEngageLeading_ValueText(address, paramValue);

            // Step Angle Compensation
            viewBufferIndex++;
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = StepAngleCompensationBase_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = StepAngleCompensationSpeed_ValueText(address, paramValue);

            // Entry Point
            viewBufferIndex++;
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = EntryPointSelection_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = EntryPointSetting_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            // 0x0358 is decoded as UInt32, matching its U32 write, so values above 2147483647
            // still show as positive.
            xViewBuffer.Buffer[dataIndex] = MasterCyclePulseCount_ValueText(address, paramValue);

            // Other Params
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            // Rows 31 to 36 follow one another with no title row in between.
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = ECamTableCount_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = TargetECamIndex_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            // 0x035C is decoded as a signed Int16, matching I16_ParamValue_Update.
            xViewBuffer.Buffer[dataIndex] = ECamMagnification_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = ECamSwitchPhase_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = ECamSwitchDirection_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = ECamSwitchControl_ValueText(address, paramValue);

            // Moniter Params
            viewBufferIndex++;
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = PhaseCmpOutON_ValueText(address, paramValue);
            xViewBuffer = viewBuffer.GetParamBuffer(viewBufferIndex++);
            address = xViewBuffer.Address;
            paramValue = eCamParams.GetParamValue(address);
            xViewBuffer.Buffer[dataIndex] = PhaseCmpOutOFF_ValueText(address, paramValue);
        }

        /// <summary>
        /// Each helper below turns one row's stored bytes into text. Choice rows read a UInt16 at
        /// offset 0 and map it through ECamText. Numeric rows print the integer in the same width
        /// and sign as the row's write method.
        /// </summary>
        private string ECamSwitch_ValueText(UInt32 address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.ECamSwitchItemText(value);
        }

        private string MasterSourceSelection_ValueText(UInt32 address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.MasterSourceSelectionItemText(value);
        }

        /// <summary>
        /// A signed 16-bit read: the bytes FF FF give -1, not 65535.
        /// </summary>
        private string TimeAxisCyclePulseCount_ValueText(UInt32 address, byte[] paramValue)
        {
            return BitConverter.ToInt16(paramValue, 0).ToString();
        }
 
        private string MasterPositionMonitor_ValueText(UInt32 address, byte[] paramValue)
        {
            return BitConverter.ToInt32(paramValue, 0).ToString();
        }

        private string MasterPhaseCompsType_ValueText(UInt32 address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.MasterPhaseCompsTypeItemText(value);
        }

        /// <summary>
        /// Reads 4 bytes as a signed Int32, because this row spans two registers.
        /// </summary>
        private string MasterPhaseCompsValue_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToInt32(paramValue, 0).ToString();
        }

        /// <summary>
        /// Unsigned 16-bit read, matching the U16 write used for 0x0365.
        /// </summary>
        private string MasterPhaseCompsTime_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToUInt16(paramValue, 0).ToString();
        }

        private string MasterPhaseCompsTrig_ValueText(UInt32 address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.MasterPhaseCompsTrigItemText(value);
        }

        /// <summary>
        /// The numerator and denominator of the optional gear are both read as Int32, matching the
        /// 4-byte writes for these two-register rows.
        /// </summary>
        private string OptionalGearNumerator_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToInt32(paramValue, 0).ToString();
        }

        private string OptionalGearDominator_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToInt32(paramValue, 0).ToString();
        }

        private string EnDifferentialGear_ValueText(uint address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.EnDiffGearItemText(value);
        }

        private string ClutchEngageSystem_ValueText(uint address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.ClutchEngageSystemItemText(value);
        }

        private string ClutchEngageControlPn_ValueText(uint address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.ClutchEngageControlPnItemText(value);
        }

        /// <summary>
        /// A two-register row, read as a signed Int32.
        /// </summary>
        private string ClutchEngageControlSpecifyDisplace_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToInt32(paramValue, 0).ToString();
        }

        private string ClutchDisengageType_ValueText(UInt32 address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.ClutchDisengageTypeItemText(value);
        }

        private string ClutchDisengageState_ValueText(UInt32 address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.ClutchDisengageStateItemText(value);
        }

        private string DisengagePhase_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToUInt16(paramValue, 0).ToString();
        }

        private string DisengageDirection_ValueText(uint address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.DisengageDirectionItemText(value);
        }

        private string DisengageSpecifyDisplace_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToInt32(paramValue, 0).ToString();
        }

        private string ClutchCycleEngageLeading_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToInt32(paramValue, 0).ToString();
        }

        private string ClutchPhaseMonitor_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToUInt16(paramValue, 0).ToString();
        }

        private string StepAngleCompensationBase_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToInt32(paramValue, 0).ToString();
        }

        private string StepAngleCompensationSpeed_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToInt32(paramValue, 0).ToString();
        }

        private string EntryPointSelection_ValueText(UInt32 address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.EntryPointSelectionItemText(value);
        }

        private string EntryPointSetting_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToUInt16(paramValue, 0).ToString();
        }

        /// <summary>
        /// Read as UInt32 to match U32_ParamValue_Update for 0x0358.
        /// </summary>
        private string MasterCyclePulseCount_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToUInt32(paramValue, 0).ToString();
        }

        private string ECamTableCount_ValueText(UInt32 address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.ECamCountItemText(value);
        }

        private string TargetECamIndex_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToUInt16(paramValue, 0).ToString();
        }

        /// <summary>
        /// Read as a signed Int16 to match the I16 write for 0x035C.
        /// </summary>
        private string ECamMagnification_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToInt16(paramValue, 0).ToString();
        }

        private string ECamSwitchPhase_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToUInt16(paramValue, 0).ToString();
        }

        private string ECamSwitchDirection_ValueText(UInt32 address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.ECamSwitchDirectionItemText(value);
        }
        private string ECamSwitchControl_ValueText(UInt32 address, byte[] paramValue)
        {
            UInt16 value = BitConverter.ToUInt16(paramValue, 0);
            return ECamText.ECamSwitchControlItemText(value);
        }
        private string CurrentValidECamIndex_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToUInt16(paramValue, 0).ToString();
        }

        private string PhaseCmpOutON_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToUInt16(paramValue, 0).ToString();
        }

        private string PhaseCmpOutOFF_ValueText(uint address, byte[] paramValue)
        {
            return BitConverter.ToUInt16(paramValue, 0).ToString();
        }

        private void ECamCountChanged_UpdatePages()
        {
            // Called whenever the count may have changed: on each show, after an upload, after a
            // file import, and after an edit of 0x035A.
            UInt16 viewCount = eCamController.GetECamCount();
            // Cam0's tab is always shown. A count of 2 shows Cam0 and Cam1 only.
            superTabItem_Cam3.Visible = (viewCount > 3);
            // With a count of 4, all three extra tabs show. With 1 or 0, none of them does.
            superTabItem_Cam2.Visible = (viewCount > 2);
            superTabItem_Cam1.Visible = (viewCount > 1);
        }

        /// <summary>
        /// Calculate All ECam Tables On Count Changed.
        /// </summary>
        private void ECamCountChanged_UpdateECamTables()
        {
            // update ecam count for eCamController
            eCamController.ECamCountChanged_Update();

            // calculate ecam tables
            UInt16 viewCount = eCamController.GetECamCount();
            // The controller's count is refreshed first, so the loop covers exactly the cams now
            // in use. A count of 0 generates nothing.
            for (UInt16 index = 0; index < viewCount; index++)
            { 
                // Each generation result is ignored here. A cam whose generate type is not
                // recognised just keeps the data it had.
                CaculateInterpolationData(index);
            }
        }

        /// <summary>
        /// The order matters: data is regenerated first, then the grids and charts are filled from
        /// it, the axes rescaled, and the pane redrawn.
        /// </summary>
        private void RefreshECam(int eCamIndex, bool caculateInterpData)
        {
            // Calculate Interpolation Points
            if (caculateInterpData)
            {
                CaculateInterpolationData(eCamIndex);
            }

            // The design view buffer is filled for eCamIndex only. Because all cams share the one
            // pane, the pane shows whichever cam was refreshed last.
            ECamDesignViewBuffer_Update(eCamIndex);
            // Axis ranges come from the cam's current value ranges, so each refresh rescales the
            // charts to fit the data just drawn.
            ECamChart_ResetVisibleRange(eCamIndex);
            designUserPane.RefreshView();
        }

        /// <summary>
        /// An unrecognised generate type returns false and leaves the data as it was.
        /// </summary>
        private bool CaculateInterpolationData(int eCamIndex)
        {
            // A null cam makes the method return false without calling any generator.
            ECamData eCamData = eCamController.GetECamData(eCamIndex);
            if (eCamData == null)
            {
                return false;
            }

            bool blRet = false;
            // GenerateType is an int compared with the ECamGenerateType values cast to int, so
            // each stored type selects exactly one controller generator.
            switch( eCamData.GenerateType )
            {
                case (int) ECamGenerateType.Monolithic:
                    blRet = eCamController.GenerateAsMonoithic(eCamIndex);
                    break;
                case (int) ECamGenerateType.Sections:
                    blRet = eCamController.GenerateAsSubsection(eCamIndex);
                    break;
                case (int)ECamGenerateType.Flyingsaw:
                    blRet = eCamController.GenerateFlyingShear(eCamIndex);
                    break;
                case (int)ECamGenerateType.Traceshear:
                    blRet = eCamController.GenerateTraceShear(eCamIndex);
                    break;
                case (int)ECamGenerateType.UserReated:
                    blRet = eCamController.GenerateManualCreation(eCamIndex);
                    break;
                case (int)ECamGenerateType.Velocity:
                    blRet = eCamController.GenerateVelocityFitting(eCamIndex);
                    break;
            }
            return blRet;
        }

        #endregion

        #region ECam Design

        private void ECamDesignUserPane_Initialize()
        {
            // Created once. The handlers attached below all act on the cam chosen by
            // CurrentECamIndex at the moment the event arrives.
            designUserPane = new ECamDesignUserPane();
            designUserPane.Dock = System.Windows.Forms.DockStyle.Fill;

            // attach event handlers
            designUserPane.XUnitChanged += new EventHandler(designUserPane_XUnitChanged);
            // Each design-pane handler reads its event data, acts on the current cam through the
            // controller, regenerates or redraws through RefreshECam, and raises
            // ECamSettingHasBeenUpdated where data changed.
            designUserPane.CurrentSettingPointChanged += new EventHandler(designUserPane_CurrentSettingPointChanged);
            designUserPane.CurrentInterpPointChanged += new EventHandler(designUserPane_CurrentInterpPointChanged);
            designUserPane.ECamGenerateTypeChanged += new EventHandler(designUserPane_ECamGenerateTypeChanged);
            designUserPane.InsertSettingPoint += new EventHandler(designUserPane_InsertSettingPoint);
            designUserPane.DeleteSettingPoint += new EventHandler(designUserPane_DeleteSettingPoint);
            designUserPane.SettingPointPhaseChanged += new EventHandler(designUserPane_SettingPointPhaseChanged);
            designUserPane.SettingPointDisplaceChanged += new EventHandler(designUserPane_SettingPointDisplaceChanged);
            designUserPane.ECamTypeChanged += new EventHandler(designUserPane_ECamTypeChanged);
            designUserPane.InterpPointDisplaceChanged += new EventHandler(designUserPane_InterpPointDisplaceChanged);
            designUserPane.CurvePaneMouseMove += new EventHandler(designUserPane_CurvePaneMouseMove);
            designUserPane.CurvePaneMouseDown += new EventHandler(designUserPane_CurvePaneMouseDown);
            designUserPane.ActiveCurveSettingDialog += new EventHandler(designUserPane_ActiveCurveSettingDialog);
        }

        /// <summary>
        /// The new unit text arrives as sender, not as event data. Only the unit-dependent view
        /// fields are rebuilt; the curve is not regenerated.
        /// </summary>
        private void designUserPane_XUnitChanged(object sender, EventArgs e)
        {
            string newValueText = sender as string;
            if (String.IsNullOrEmpty(newValueText))
            {
                return;
            }
            // XUnitItemValue maps the shown unit text back to its ECamUnit code.
            int newValue = ECamText.XUnitItemValue(newValueText);

            int eCamIndex = CurrentECamIndex();
            // The controller stores the unit first. ECamXUnitChanged_ViewBuffer_Update then
            // rewrites phase, grid and trace-shear text in that unit.
            eCamController.SetXUnit(eCamIndex, newValue);
            ECamXUnitChanged_ViewBuffer_Update(eCamIndex);

            designUserPane.XUnitChanged_RefreshView();
            
            // The dialog takes its phase text from the design view buffer, so it is refreshed only
            // after that buffer has been rebuilt.
            ECamSettingDialog_Refresh();
            ECamSettingHasBeenUpdated_RaiseEvent();
        }

        private void designUserPane_CurrentSettingPointChanged(object sender, EventArgs e)
        {
            ECamSettingPointEventArgs eventArgs = e as ECamSettingPointEventArgs;
            if (eventArgs == null)
            {
                return;
            }
            int settingPointIndex = eventArgs.Index;
            // Selecting a setting point also moves the selected interpolation row, so the
            // interpolation view is redrawn as well.
            CurrentSettingPointChanged_Update(settingPointIndex);

            designUserPane.CurrentInterpPointChanged_RefreshView();
        }

        /// <summary>
        /// Brings insert and delete enablement, and the selected interpolation row, in line with
        /// the given setting point.
        /// </summary>
        private void CurrentSettingPointChanged_Update(int index)
        {
            int eCamIndex = CurrentECamIndex();

            // enable buttons
            bool blEnable = eCamController.CanInsertSettingPointAt(eCamIndex, index);
            // The buttons follow the controller's rules for this point index. The insert and
            // delete handlers check the same rules again before acting.
            designUserPane.EnableInsertSettingPointButton(blEnable);

            blEnable = eCamController.CanDeleteSettingPointAt(eCamIndex, index);
            designUserPane.EnableDeleteSettingPointButton(blEnable);

            // pick up interp point
            int interpIndex = eCamController.GetSettingPointInterpIndex(eCamIndex, index);
            // Each setting point maps to one interpolation index, which selects the matching row
            // in the interpolation grid.
            designUserPane.SelectInterpPointInGrid(interpIndex);
        }

        private void designUserPane_CurrentInterpPointChanged(object sender, EventArgs e)
        {
            ECamSettingPointEventArgs eventArgs = e as ECamSettingPointEventArgs;
            if (eventArgs == null)
            {
                return;
            }
            int interpIndex = eventArgs.Index;
            CurrentInterpPointChanged_Update(interpIndex);

            designUserPane.CurrentInterpPointChanged_RefreshView();
        }

        private void CurrentInterpPointChanged_Update(int interpIndex)
        {
            int eCamIndex = CurrentECamIndex();
            // An invalid interpolation index is ignored, so the chart selection stays where it
            // was.
            if (!eCamController.InterpIndexIsValid(eCamIndex, interpIndex))
            {
                return;
            }
            designUserPane.SelectInpterpPointInChart(interpIndex);
        }

        private void designUserPane_ECamGenerateTypeChanged(object sender, EventArgs e)
        {
            ECamGenerateTypeChangedEventArgs eventArgs = e as ECamGenerateTypeChangedEventArgs;
            if (eventArgs == null)
            {
                return;
            }

            int eCamIndex = CurrentECamIndex();
            int oldGenerateType = eCamController.GetGenreateType(eCamIndex);
            // Choosing the current type again does nothing. A real change regenerates the cam and
            // opens or refreshes the setting dialog for the new type.
            if (eventArgs.NewGenerateType == oldGenerateType)
            {
                return;
            }
            // Stored before RefreshECam, which regenerates the cam with the newly chosen
            // generator.
            eCamController.SetGenerateType(eCamIndex, eventArgs.NewGenerateType);
                       
            RefreshECam(eCamIndex, true);
            // For a type that has a dialog, this opens or refreshes it. For other types it
            // disables the dialog button and refreshes any dialog already open.
            ECamSettingDialog_Show();
            ECamSettingHasBeenUpdated_RaiseEvent();
        }

        private void designUserPane_InsertSettingPoint(object sender, EventArgs e)
        {
            ECamSettingPointEventArgs eventArgs = e as ECamSettingPointEventArgs;
            if (eventArgs == null)
            {
                return;
            }

            int eCamIndex = CurrentECamIndex();
            int eCamPointIndex = eventArgs.Index;
            // The check is repeated here even though it also drives the button state. Afterwards
            // the same index is re-selected so the buttons reflect the new list.
            if (!eCamController.CanInsertSettingPointAt(eCamIndex, eCamPointIndex))
            {
                return;
            }

            // insert
            eCamController.InsertSettingPointAt(eCamIndex, eCamPointIndex);
            // The cam is regenerated at once so that the new point is part of the curve and the
            // grids before the buttons are recomputed.
            RefreshECam(eCamIndex, true);
            CurrentSettingPointChanged_Update(eCamPointIndex);
            ECamSettingHasBeenUpdated_RaiseEvent();
        }

        private void designUserPane_DeleteSettingPoint(object sender, EventArgs e)
        {
            ECamSettingPointEventArgs eventArgs = e as ECamSettingPointEventArgs;
            if (eventArgs == null)
            {
                return;
            }

            int eCamIndex = CurrentECamIndex();
            int eCamPointIndex = eventArgs.Index;
            if (!eCamController.CanDeleteSettingPointAt(eCamIndex, eCamPointIndex))
            {
                return;
            }

            // delete
            eCamController.DeleteSettingPointAt(eCamIndex, eCamPointIndex);
            // After the delete, the same index is re-selected, so the buttons are computed for
            // whichever point now holds that index.
            RefreshECam(eCamIndex, true);
            CurrentSettingPointChanged_Update(eCamPointIndex);
            ECamSettingHasBeenUpdated_RaiseEvent();
        }

        /// <summary>
        /// A value that fails the check is not stored, but the cam is still regenerated and
        /// redrawn, which puts the stored value back in the grid.
        /// </summary>
        private void designUserPane_SettingPointPhaseChanged(object sender, EventArgs e)
        {
            ECamSettingPointEventArgs eventArgs = e as ECamSettingPointEventArgs;
            if (eventArgs == null)
            {
                return;
            }

            int eCamIndex = CurrentECamIndex();
            int ptIndex = eventArgs.Index;
            double newValue = 0d;
            // NewValue is the raw cell value. The controller parses and validates it and returns
            // the parsed double through ref, and only a passing value is stored.
            if (SettingPointX_Check(eCamIndex, ptIndex, eventArgs.NewValue, ref newValue))
            {
                eCamController.SettinPointX_Update(eCamIndex, ptIndex, newValue);
            }

            RefreshECam(eCamIndex, true);
            ECamSettingHasBeenUpdated_RaiseEvent();
        }

        private bool SettingPointX_Check(int eCamIndex, int ptIndex, object newValueObj, ref double newValue)
        {
            // A null cell value is refused without a message. The caller still regenerates, which
            // redraws the stored phase.
            if (newValueObj == null)
            {
                return false;
            }

            string newValueText = newValueObj.ToString();
            // The controller does both the parse and the range check. Either failure shows the
            // same phase error.
            if (!eCamController.SettingPointX_Check(eCamIndex, ptIndex, newValueText, ref newValue))
            {
                string msg = GetECamMessage("ECam_PhaseSetError");
                ShowErrorMessage(msg);
                return false;
            }
            return true;
        }

        private void designUserPane_SettingPointDisplaceChanged(object sender, EventArgs e)
        {
            ECamSettingPointEventArgs eventArgs = e as ECamSettingPointEventArgs;
            if (eventArgs == null)
            {
                return;
            }

            int eCamIndex = CurrentECamIndex();
            int ptIndex = eventArgs.Index;
            int newValue = 0;
            // Displacement is an int, unlike the double phase, so the controller's check decides
            // how fractional text is treated.
            if (SettingPointY_Check(eCamIndex, ptIndex, eventArgs.NewValue, ref newValue))
            {
                eCamController.SettingPointY_Update(eCamIndex, ptIndex, newValue);
            }

            RefreshECam(eCamIndex, true);
            ECamSettingHasBeenUpdated_RaiseEvent();
        }

        private bool SettingPointY_Check(int eCamIndex, int ptIndex, object newValueObj, ref int newValue)
        {
            if (newValueObj == null)
            {
                return false;
            }

            string newValueText = newValueObj.ToString();
            if (!eCamController.SettingPointY_Check(eCamIndex, ptIndex, newValueText, ref newValue))
            {
                // Setting-point and interpolation-point displacement share this error message.
                string msg = GetECamMessage("ECam_DisplaceSetError");
                ShowErrorMessage(msg);
                return false;
            }
            return true;
        }

        private void designUserPane_ECamTypeChanged(object sender, EventArgs e)
        {
            ECamSettingPointEventArgs eventArgs = e as ECamSettingPointEventArgs;
            if (eventArgs == null)
            {
                return;
            }

            if (eventArgs.NewValue == null)
            {
                return;
            }
            string newValueText = eventArgs.NewValue.ToString();

            int eCamIndex = CurrentECamIndex();
            int ptIndex = eventArgs.Index;
            // The type text is mapped to a code without any check. The stored code then shapes
            // that section in the regeneration below.
            int newValue = ECamText.ECamTypeItemValue(newValueText);
            eCamController.SettingPointECamType_Update(eCamIndex, ptIndex, newValue);

            RefreshECam(eCamIndex, true);
            ECamSettingHasBeenUpdated_RaiseEvent();
        }

        private void designUserPane_InterpPointDisplaceChanged(object sender, EventArgs e)
        {
            ECamSettingPointEventArgs eventArgs = e as ECamSettingPointEventArgs;
            if (eventArgs == null)
            {
                return;
            }

            int eCamIndex = CurrentECamIndex();
            int ptIndex = eventArgs.Index;
            int newValue = 0;
            // These edits come from the interpolation grid, which
            // ECamInterpolationGrid_ViewBuffer_Update makes editable only for UserReated cams.
            if (InterpPointY_Check(eCamIndex, ptIndex, eventArgs.NewValue, ref newValue))
            {
                eCamController.InterpPointY_Update(eCamIndex, ptIndex, newValue);
            }

            RefreshECam(eCamIndex, true);
            ECamSettingHasBeenUpdated_RaiseEvent();
        }

        private bool InterpPointY_Check(int eCamIndex, int interpIndex, object newValueObj, ref int newValue)
        {
            if (newValueObj == null)
            {
                return false;
            }

            string newValueText = newValueObj.ToString();
            if (!eCamController.InterpPointY_Check(eCamIndex, interpIndex, newValueText, ref newValue))
            {
                string msg = GetECamMessage("ECam_DisplaceSetError");
                ShowErrorMessage(msg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// When head and tail are continuous, the slope fields are not read. Otherwise both slopes
        /// must parse before any value is stored.
        /// </summary>
        private void Monolithic_RefreshECam()
        {
            int eCamIndex = CurrentECamIndex();
            // The dialog can outlive a change of generate type, so the current type is checked
            // again before anything is read from it.
            if (eCamController.GetGenreateType(eCamIndex) != (int)ECamGenerateType.Monolithic)
            {
                return;
            }

            bool headTailContinuous = eCamSettingViewBuffer.HeadTailIsContinuous;
            if (headTailContinuous)
            {
                // Only the flag is stored in continuous mode. The stored slopes are left as they
                // were, and the dialog's slope entries are not read.
                eCamController.SetHeadTailContinuity(eCamIndex, headTailContinuous);                
                RefreshECam(eCamIndex, true);
            }
            else
            {
                // get new start slope value
                string newValueText = eCamSettingViewBuffer.StartSlope;
                // Both slopes are parsed into locals, and all three values are stored only after
                // both parses succeed.
                double startSlope = 0d;
                if (!StartSlope_Check(newValueText, ref startSlope))
                {
                    return;
                }

                // get new end slope value
                newValueText = eCamSettingViewBuffer.EndSlope;
                double endSlope = 0d;
                if (!EndSlope_Check(newValueText, ref endSlope))
                {
                    return;
                }
                
                eCamController.SetHeadTailContinuity(eCamIndex, headTailContinuous);
                eCamController.SetStartSlope(eCamIndex, startSlope);
                eCamController.SetEndSlope(eCamIndex, endSlope);
                RefreshECam(eCamIndex, true);
                ECamSettingHasBeenUpdated_RaiseEvent();
            }
        }

        private bool StartSlope_Check(string text, ref double startSlope)
        {
            // Double.TryParse with no format arguments uses the current culture and allows a
            // decimal point and group separators. Under a culture that groups with commas, "1,000"
            // reads as 1000.
            if (!Double.TryParse(text, out startSlope))
            {
                string msg = GetECamMessage("ECam_StartSlopeSetError");
                ShowErrorMessage(msg);
                return false;
            }
            return true;
        }

        private bool EndSlope_Check(string text, ref double endSlope)
        {
            if (!Double.TryParse(text, out endSlope))
            {
                string msg = GetECamMessage("ECam_EndSlopeSetError");
                ShowErrorMessage(msg);
                return false;
            }
            return true;
        }

        private void FlyingShear_RefreshECam()
        {
            int eCamIndex = CurrentECamIndex();
            if (eCamController.GetGenreateType(eCamIndex) != (int)ECamGenerateType.Flyingsaw)
            {
                return;
            }

            // reset adjust value
            eCamController.SetFlyingShearAdjustValue(eCamIndex, 0d);
            // The adjust value was zeroed just above, and false is passed, so the typed start
            // velocity is used unchanged.
            FlyingShear_RefreshECam(eCamIndex, false);
        }

        /// <summary>
        /// Every field is parsed and checked before any setter runs, so one bad field leaves the
        /// stored cam untouched. The values are stored before the generation check, though. If that
        /// check fails they stay stored, and the setting points are not regenerated.
        /// </summary>
        private void FlyingShear_RefreshECam(int eCamIndex, bool adjustStartVelocity)
        {
            // check new start velocity
            string newValueText = eCamSettingViewBuffer.StartVelocity1;
            double startVelocity = 0d;
            // The typed start velocity is parsed even when the adjusted value below will replace
            // it, so an unparsable field still stops a slider change.
            if (!StartVelocity_Check(newValueText, ref startVelocity))
            {
                return;
            }

            // check new sync velocity
            newValueText = eCamSettingViewBuffer.SyncVelocity1;
            double syncVelocity = 0d;
            if (!SyncVelocity_Check(newValueText, ref syncVelocity))
            {
                return;
            }

            // calculate start velocity on speed adjust
            if (adjustStartVelocity)
            {
                // Takes the synchronous velocity already stored in the controller, not
                // syncVelocity that was just parsed from the dialog.
                double adjustValue = eCamController.GetFlyingShearAdjustValue(eCamIndex);
                double soverallDistance = eCamController.GetSychronizeVelocity(eCamIndex);
                // An adjust of exactly zero uses the synchronous velocity unchanged.
                if (adjustValue > 0.0d || adjustValue < 0.0d)
                {
                    // The ×100 and /100 cancel, so startVelocity = sync + |sync| × adjustValue.
                    // Taking the magnitude means a positive adjust raises the value even when sync
                    // is negative: sync -20 with adjust 2 gives -20 + 40 = 20.
                    startVelocity = soverallDistance + System.Math.Abs(soverallDistance) * 100d * (adjustValue / 100d) ;    
                }
                else
                {
                    startVelocity = soverallDistance;
                }
            }

            // check new Sync start phase
            newValueText = eCamSettingViewBuffer.SyncStartPhase1;
            double syncStartPhase = 0d;
            if (!SyncStartPhase_Check(eCamIndex, newValueText, ref syncStartPhase))
            {
                return;
            }

            // check new Sync end phase
            newValueText = eCamSettingViewBuffer.SyncEndPhase1;
            double syncEndPhase = 0d;
            if (!SyncEndPhase_Check(eCamIndex, newValueText, ref syncEndPhase))
            {
                return;
            }

            // check new cycle displacement
            newValueText = eCamSettingViewBuffer.CycleDisplacement;
            double cycleDisplacement = 0d;
            if (!CycleDisplacement_Check(newValueText, ref cycleDisplacement))
            {
                return;
            }

            // This flag is always false on this path, whether or not the start velocity was
            // adjusted.
            bool adjustSpeedFlag = false;

            // The values are stored in one block, after every field has passed. Only the
            // generation check below can still stop the refresh.
            eCamController.SetStartVelocity(eCamIndex, startVelocity);
            eCamController.SetSynchronizeVelocity(eCamIndex, syncVelocity);
            eCamController.SetSyncStartPhase(eCamIndex, syncStartPhase);
            eCamController.SetSyncEndPhase(eCamIndex, syncEndPhase);
            eCamController.SetECamCycleDisplacement(eCamIndex, cycleDisplacement);
            eCamController.SetFlyingsawControlFlag(eCamIndex, adjustSpeedFlag);

            // check FlyingShear SettingPoints calculation
            UInt32 errorType = 0;
            // The check returns an error type through ref, and the controller turns that type into
            // the message shown.
            if (!eCamController.FlyingShear_SettingPoints_Generate_Check(eCamIndex, ref errorType))
            {
                string msg = eCamController.GetErrorMessage(errorType);
                ShowErrorMessage(msg);
                return;
            }
            // Generates the setting points from the stored values. RefreshECam then interpolates
            // between them and redraws.
            eCamController.FlyingShear_SettingPoints_Generate(eCamIndex);

            RefreshECam(eCamIndex, true);
            ECamSettingHasBeenUpdated_RaiseEvent();
        }

        private bool StartVelocity_Check(string text, ref double startVelocity)
        {
            if (!Double.TryParse(text, out startVelocity))
            {
                string msg = GetECamMessage("ECam_StartVelocitySetError");
                ShowErrorMessage(msg);
                return false;
            }
            return true;
        }

        private bool SyncVelocity_Check(string text, ref double syncVelocity)
        {
            if (!Double.TryParse(text, out syncVelocity))
            {
                string msg = GetECamMessage("ECam_SyncVelocitySetError");
                ShowErrorMessage(msg);
                return false;
            }
            return true;
        }

        private bool SyncStartPhase_Check(int eCamIndex, string text, ref double phase)
        {
            double phaseValue = 0d;
            if (!Double.TryParse(text, out phaseValue))
            {
                string msg = GetECamMessage("ECam_SyncStartPhaseSetError");
                ShowErrorMessage(msg);
                return false;
            }
            // The controller check takes the value by ref and may change it. The result is copied
            // out only on success, so phase is left untouched on failure.
            if (!eCamController.FlyingShear_SyncPhase_Check(eCamIndex, ref phaseValue))
            {
                string msg = GetECamMessage("ECam_SyncStartPhaseSetError");
                ShowErrorMessage(msg);
                return false;
            }
            phase = phaseValue;
            return true;
        }

        private bool SyncEndPhase_Check(int eCamIndex, string text, ref double phase)
        {
            double phaseValue = 0d;
            if (!Double.TryParse(text, out phaseValue))
            {
                string msg = GetECamMessage("ECam_SyncEndPhaseSetError");
                ShowErrorMessage(msg);
                return false;
            }
            // Start and end phases share one controller check and differ only in their error
            // messages.
            if (!eCamController.FlyingShear_SyncPhase_Check(eCamIndex, ref phaseValue))
            {
                string msg = GetECamMessage("ECam_SyncEndPhaseSetError");
                ShowErrorMessage(msg);
                return false;
            }
            phase = phaseValue;
            return true;
        }

        /// <summary>
        /// Parsed as Int32, so "12.5" is refused even though the stored value is a double.
        /// </summary>
        private bool CycleDisplacement_Check(string text, ref double cycleDisplacement)
        {
            int cycleDisplacementValue = 0;
            if (!Int32.TryParse(text, out cycleDisplacementValue))
            {
                string msg = GetECamMessage("ECam_CycleDisplacementSetError");
                ShowErrorMessage(msg);
                return false;
            }
            cycleDisplacement = cycleDisplacementValue;
            return true;
        }

        /// <summary>
        /// As with the flying shear, all fields are checked before anything is stored, while the
        /// generation check runs after the setters. The acc/dec mode is taken from the dialog
        /// without a check.
        /// </summary>
        private void TraceShear_RefereshECam()
        {
            int eCamIndex = CurrentECamIndex();
            if (eCamController.GetGenreateType(eCamIndex) != (int)ECamGenerateType.Traceshear)
            {
                return;
            }

            // check new AccDec mode
            int accDecMode = eCamSettingViewBuffer.AccDecMode;

            // check new Sync velocity
            string newValueText = eCamSettingViewBuffer.SyncVelocity2;
            // Trace shear reads the dialog's second set of fields, such as SyncVelocity2, which
            // are separate from the flying-shear fields.
            double syncVelocity = 0d;
            // SyncVelocity_Check is shared with the flying shear, so both modes show the same
            // velocity error.
            if (!SyncVelocity_Check(newValueText, ref syncVelocity))
            {
                return;
            }

            // check new Sync start phase
            newValueText = eCamSettingViewBuffer.SyncStartPhase2;
            double syncStartPhase = 0d;
            if (!SyncStartPhase2_Check(eCamIndex, newValueText, ref syncStartPhase))
            {
                return;
            }

            // check new Sync end phase
            newValueText = eCamSettingViewBuffer.SyncEndPhase2;
            double syncEndPhase = 0d;
            if (!SyncEndPhase2_Check(eCamIndex, newValueText, ref syncEndPhase))
            {
                return;
            }

            // check new return velocity
            newValueText = eCamSettingViewBuffer.ReturnVelocity;
            double returnVelocity = 0d;
            if (!ReturnVelocity_Check(newValueText, ref returnVelocity))
            {
                return;
            }

            // check new idle zone width
            newValueText = eCamSettingViewBuffer.IdleZoneWidth;
            double idleZoneWidth = 0d;
            if (!IdleZoneWidth_Check(eCamIndex, newValueText, ref idleZoneWidth))
            {
                return;
            }

            // apply new value in eCamController
            eCamController.SetAccDecMode(eCamIndex, accDecMode);
            // ECamSettingGrid_ViewBuffer_Update writes notes only for AccDecMode 1 and 2. For any
            // other stored mode, the note column keeps its previous text.
            eCamController.SetSyncVelocity2(eCamIndex, syncVelocity);
            eCamController.SetSyncStartPhase2(eCamIndex, syncStartPhase);
            eCamController.SetSyncEndPhase2(eCamIndex, syncEndPhase);
            eCamController.SetReturnVelocity(eCamIndex, returnVelocity);
            eCamController.SetIdleZoneWidth(eCamIndex, idleZoneWidth);

            // check TraceShear SettingPoints calculation
            UInt32 errorType = 0;
            // The same check-then-generate order as the flying shear: values already stored stay
            // stored when this check fails.
            if (!eCamController.TraceShear_SettingPoints_Generate_Check(eCamIndex, ref errorType))
            {
                string msg = eCamController.GetErrorMessage(errorType);
                ShowErrorMessage(msg);
                return;
            }
            eCamController.TraceShear_SettingPoints_Generate(eCamIndex);

            RefreshECam(eCamIndex, true);
            ECamSettingHasBeenUpdated_RaiseEvent();
        }

        private bool SyncStartPhase2_Check(int eCamIndex, string text, ref double phase)
        {
            double phaseValue = 0d;
            if (!Double.TryParse(text, out phaseValue))
            {
                string msg = GetECamMessage("ECam_SyncStartPhaseSetError");
                ShowErrorMessage(msg);
                return false;
            }
            // Trace-shear phases use their own controller check, which may adjust the value
            // through ref before it is copied out.
            if (!eCamController.TraceShear_SyncPhase_Check(eCamIndex, ref phaseValue))
            {
                string msg = GetECamMessage("ECam_SyncStartPhaseSetError");
                ShowErrorMessage(msg);
                return false;
            }
            phase = phaseValue;
            return true;
        }

        private bool SyncEndPhase2_Check(int eCamIndex, string text, ref double phase)
        {
            double phaseValue = 0d;
            if (!Double.TryParse(text, out phaseValue))
            {
                string msg = GetECamMessage("ECam_SyncEndPhaseSetError");
                ShowErrorMessage(msg);
                return false;
            }
            if (!eCamController.TraceShear_SyncPhase_Check(eCamIndex, ref phaseValue))
            {
                string msg = GetECamMessage("ECam_SyncEndPhaseSetError");
                ShowErrorMessage(msg);
                return false;
            }
            phase = phaseValue;
            return true;
        }

        private bool ReturnVelocity_Check(string text, ref double returnVelocity)
        {
            double returnVelocityValue = 0d;
            // The return velocity is only parsed. No controller check runs for it here.
            if (!Double.TryParse(text, out returnVelocityValue))
            {
                string msg = GetECamMessage("ECam_ReturnVelocitySetError");
                ShowErrorMessage(msg);
                return false;
            }
            returnVelocity = returnVelocityValue;
            return true;
        }

        private bool IdleZoneWidth_Check(int eCamIndex, string text, ref double idleZoneWidth)
        {
            double idleZoneWidthValue = 0d;
            if (!Double.TryParse(text, out idleZoneWidthValue))
            {
                string msg = GetECamMessage("ECam_IdleZoneWidthSetError");
                ShowErrorMessage(msg);
                return false;
            }
            // The controller check may adjust the width through ref. Only a passing value is
            // copied out to the caller.
            if (!eCamController.TraceShear_IdleZoneWidth_Check(eCamIndex, ref idleZoneWidthValue))
            {
                string msg = GetECamMessage("ECam_IdleZoneWidthSetError");
                ShowErrorMessage(msg);
                return false;
            }
            idleZoneWidth = idleZoneWidthValue;
            return true;
        }

        /// <summary>
        /// The only public refresh. It does nothing unless the current cam uses Velocity
        /// generation.
        /// </summary>
        public void VelocityFitting_RefreshECam()
        {
            int eCamIndex = CurrentECamIndex();
            if (eCamController.GetGenreateType(eCamIndex) != (int)ECamGenerateType.Velocity)
            {
                return;
            }

            VelocityFitting_RefreshECam(eCamIndex);

        }
        private void VelocityFitting_RefreshECam(int eCamIndex)
        {
            // Every value here is a fixed literal, not read from eCamSettingViewBuffer, so each
            // call stores the same six settings for the cam.
            double syncStartPhaseA = 120;
            double syncEndPhaseA = 240;
            double targetVelocity = 10;
            double targetDisplacement = 10000;
            bool returnToOrg = false;
            double sCurvePortion = 0.5;

            eCamController.SetSyncStartPhaseA(eCamIndex, syncStartPhaseA);
            eCamController.SetSyncEndPhaseA(eCamIndex, syncEndPhaseA);
            eCamController.SetTargetVelocity(eCamIndex, targetVelocity);
            eCamController.SetTargetDisplacement(eCamIndex, targetDisplacement);
            eCamController.SetReturnToOrg(eCamIndex, returnToOrg);
            eCamController.SetSCurvePortion(eCamIndex, sCurvePortion);

            // check vel
            UInt32 errorType = 0;
            // The same check-then-generate pattern as the flying and trace shear. A failed check
            // shows the controller's message and skips the redraw.
            if (!eCamController.VelocityFitting_SettingPoints_Generate_Check(eCamIndex, ref errorType))
            {
                string msg = eCamController.GetErrorMessage(errorType);
                ShowErrorMessage(msg);
                return;
            }
            eCamController.VelocityFitting_SettingPoints_Generate(eCamIndex);

            RefreshECam(eCamIndex, true);
            ECamSettingHasBeenUpdated_RaiseEvent();
        }

        private bool NeedECamSettingDialog(int eCamGenType)
        {
            // Sections, UserReated and Velocity have no setting dialog, so the button that opens
            // it is disabled for them.
            return (eCamGenType == (int)ECamGenerateType.Monolithic)
                || (eCamGenType == (int)ECamGenerateType.Flyingsaw)
                || (eCamGenType == (int)ECamGenerateType.Traceshear);
        }

        private void designUserPane_ActiveCurveSettingDialog(object sender, EventArgs e)
        {
            ECamSettingDialog_Show();
        }

        #region ECamSettingDialog

        /// <summary>
        /// The dialog is created once and reused; FormClosed resets the field to null, so the next
        /// call builds a new one. For generate types with no dialog, only its button is disabled,
        /// and an open dialog is refreshed rather than closed.
        /// </summary>
        private void ECamSettingDialog_Show()
        {
            int eCamIndex = CurrentECamIndex();
            // On the parameter page there is no cam, so the method returns before touching the
            // button or the dialog.
            if (eCamIndex < 0)
            {
                return;
            }
            int eCamGenType = eCamController.GetGenreateType(eCamIndex);
            bool bShowDialog = NeedECamSettingDialog(eCamGenType);
            // The button state follows the type even when a dialog already exists.
            designUserPane.EnableSettingCurveParamsButton(bShowDialog);
            if (!bShowDialog)
            {
                if (eCamSettingDialog != null)
                {
                    ECamSettingDialog_Refresh();
                }
            }
            else
            {
                if (eCamSettingDialog == null)
                {
                    eCamSettingDialog = new ECamSettingForm();
                    // The shared view buffer is attached before the handlers, so the dialog's
                    // edits land in eCamSettingViewBuffer, where the refresh methods read them.
                    eCamSettingDialog.AttachViewBuffer(eCamSettingViewBuffer);
                    ECamSettingDialog_Initialize();
                    // A new dialog is filled before its first Show, so it never opens with empty
                    // fields.
                    ECamSettingDialog_Refresh();
                }
                if (eCamSettingDialog.Visible)
                {
                    ECamSettingDialog_Refresh();
                }
                else
                {
                    // show
                    Point screenPoint = this.PointToScreen(this.ClientRectangle.Location);
                    // Places the dialog 20 pixels right of and 70 below the form's client origin,
                    // in screen coordinates. Show(this) makes the dialog owned by this form.
                    screenPoint.Offset(20, 70);

                    eCamSettingDialog.Location = screenPoint;
                    eCamSettingDialog.Show(this);
                }
            }
        }

        private void ECamSettingDialog_Initialize()
        {
            // A manual start position lets the Location set in ECamSettingDialog_Show take effect
            // instead of a default placement.
            eCamSettingDialog.StartPosition = FormStartPosition.Manual;
            eCamSettingDialog.FormClosed += new FormClosedEventHandler(eCamSettingDialog_FormClosed);
            // RefreshECamTable regenerates from every dialog field, RefreshECamTableA only from
            // the flying-shear adjust slider, and the two range events recompute the trace-shear
            // hint text.
            eCamSettingDialog.RefreshECamTable += new EventHandler(eCamSettingDialog_RefreshECamTable);
            eCamSettingDialog.RefreshECamTableA += new EventHandler(eCamSettingDialog_RefreshECamTableA);
            eCamSettingDialog.RefreshIdleZoneRange += new EventHandler(eCamSettingDialog_RefreshIdleZoneRange);
            eCamSettingDialog.RefreshReturnVelocityRange += new EventHandler(eCamSettingDialog_RefreshReturnVelocityRange);
        }

        private void eCamSettingDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the reference is what lets ECamSettingDialog_Show recreate the dialog.
            // Every other dialog helper checks for null first.
            eCamSettingDialog = null;
        }
        
        private void ECamSettingDialog_Close()
        {
            if (eCamSettingDialog != null)
            {
                // Close raises FormClosed, which sets eCamSettingDialog to null.
                eCamSettingDialog.Close();
            }
        }

        private void ECamSettingDialog_Hide()
        {
            if (eCamSettingDialog != null)
            {
                if (eCamSettingDialog.Visible)
                {
                    // Hidden, not closed, so the same dialog and its entries come back when
                    // ECamSettingDialog_Active runs.
                    eCamSettingDialog.Hide();
                }
            }
        }

        private void ECamSettingDialog_Active()
        {
            if (eCamSettingDialog != null)
            {
                if (!eCamSettingDialog.Visible)
                {
                    // Shown with no owner argument, unlike Show(this) in ECamSettingDialog_Show.
                    eCamSettingDialog.Show();
                }
            }
        }

        private void SwitchECamSettingDialog_Update()
        {
            int eCamIndex = CurrentECamIndex();
            if (eCamIndex < 0)
            {
                return;
            }

            if (eCamSettingDialog != null)
            {
                ECamSettingDialog_Refresh();
            }
        }

        private void ECamSettingDialog_Refresh()
        {
            if (eCamSettingDialog == null)
            {
                return;
            }

            // title
            int eCamIndex = CurrentECamIndex();
            // eCamIndex is zero-based, matching the tab captions that end in -0 to -3.
            eCamSettingDialog.Text = GetCommonString("ECamA") + " " + eCamIndex.ToString() + "-" + GetCommonString("SetCurvePara");
            
            // state type
            ECamData eCamData = eCamController.GetECamData(eCamIndex);
            // The generate type picks the dialog layout. All fields for every layout are then
            // refilled, whichever layout is shown.
            int generateType = eCamController.GetGenreateType(eCamIndex);
            // Types with no own layout, such as Velocity and UserReated, fall to the Sections
            // layout.
            switch (generateType)
            {
                case (int)ECamGenerateType.Monolithic:
                    eCamSettingDialog.MonolithicMode_Enable();
                    break;
                case (int)ECamGenerateType.Sections:
                    eCamSettingDialog.SectionsMode_Enable();
                    break;
                case (int)ECamGenerateType.Flyingsaw:
                    eCamSettingDialog.FlyingShearMode_Enable();
                    break;
                case (int)ECamGenerateType.Traceshear:
                    eCamSettingDialog.TraceShearMode_Enable();
                    break;
                default:
                    eCamSettingDialog.SectionsMode_Enable();
                    break;
            }

            // state data
            ECamSettingDialog_Refresh(eCamData);
        }

        private void ECamSettingDialog_Refresh(ECamData eCamData)
        {
            // Reads from the design pane's view buffer, so ECamDesignViewBuffer_Update must
            // already have run for the current cam. Only head-tail continuity comes from eCamData
            // directly, and the two range strings come from the dialog's own view buffer.
            ECamDesignViewBuffer viewBuffer = designUserPane.GetViewBuffer();
            
            // Monolithic state
            bool continue_T_T_2 = eCamData.HeadTailIsContinuous;
            eCamSettingDialog.SetHeadTailContinuity(continue_T_T_2);
            
            string value = viewBuffer.StartSlope;
            eCamSettingDialog.SetStartSlope(value);
            
            value = viewBuffer.EndSlope;
            eCamSettingDialog.SetEndSlope(value);

            // FlyingShear state
            value = viewBuffer.StartVelocity;
            eCamSettingDialog.SetStartVelocity1(value);

            value = viewBuffer.SyncVelocity;
            eCamSettingDialog.SetSyncVelocity1(value);

            value = viewBuffer.SyncStartPhase;
            eCamSettingDialog.SetSyncStartPhase1(value);

            value = viewBuffer.SyncEndPhase;
            eCamSettingDialog.SetSyncEndPhase1(value);

            value = viewBuffer.CycleDisplacement;
            eCamSettingDialog.SetCycleDisplacement(value);

            int adjustValue = viewBuffer.FlyingShearAdjustValue;
            eCamSettingDialog.SetAdjustValue1(adjustValue);

            value = viewBuffer.FlyingShearAdjustValueText;
            eCamSettingDialog.SetAdjustValue1Text(value);

            // TraceShear state
            eCamSettingDialog.SetAccDecMode(viewBuffer.Ts_AccDecMode);

            value = viewBuffer.Ts_SyncVelocity;
            eCamSettingDialog.SetSyncVelocity2(value);

            value = viewBuffer.Ts_SyncStartPhase;
            eCamSettingDialog.SetSyncStartPhase2(value);

            value = viewBuffer.Ts_SyncEndPhase;
            eCamSettingDialog.SetSyncEndPhase2(value);

            value = viewBuffer.Ts_ReturnVelocity;
            eCamSettingDialog.SetReturnVelocity(value);

            value = eCamSettingViewBuffer.ReturnVelocityRange;
            eCamSettingDialog.SetReturnVelocityRange(value);

            value = viewBuffer.Ts_IdleZoneWidth;
            eCamSettingDialog.SetIdleZoneWidth(value);

            value = eCamSettingViewBuffer.IdleZoneRange;
            eCamSettingDialog.SetIdleZoneRange(value);

            eCamSettingDialog.SetPhaseUnit(viewBuffer.Ts_PhaseUnit);
        }

        private void eCamSettingDialog_RefreshECamTable(object sender, EventArgs e)
        {
            int eCamIndex = CurrentECamIndex();
            if (eCamIndex < 0)
            {
                return;
            }
            // Only the three dialog types have a refresh method. For any other type the switch
            // does nothing, and the dialog is just refilled.
            int eCamGenType = eCamController.GetGenreateType(eCamIndex);
            switch (eCamGenType)
            {
                case (int)ECamGenerateType.Monolithic:
                    Monolithic_RefreshECam();
                    break;
                case (int)ECamGenerateType.Flyingsaw:
                    FlyingShear_RefreshECam();
                    break;
                case (int)ECamGenerateType.Traceshear:
                    TraceShear_RefereshECam();
                    break;
            }

            // The dialog is always refilled from the design view buffer, so an entry that was
            // refused is replaced by the stored value.
            ECamSettingDialog_Refresh();
        }

        private void eCamSettingDialog_RefreshECamTableA(object sender, EventArgs e)
        {
            int eCamIndex = CurrentECamIndex();
            if (eCamIndex < 0)
            {
                return;
            }
            int eCamGenType = eCamController.GetGenreateType(eCamIndex);
            if (eCamGenType != (int)ECamGenerateType.Flyingsaw)
            {
                return;
            }

            // new adjust value
            int value = eCamSettingViewBuffer.AdjustValue1;
            // Only the adjust slider changes here. FlyingShear_RefreshECam then derives the start
            // velocity from it instead of using the typed value.
            eCamController.SetFlyingShearAdjustValue(eCamIndex, value);
            FlyingShear_RefreshECam(eCamIndex, true);

            ECamSettingDialog_Refresh();
        }

        private void eCamSettingDialog_RefreshIdleZoneRange(object sender, EventArgs e)
        {
            int eCamIndex = CurrentECamIndex();
            if (eCamIndex < 0)
            {
                return;
            }
            int eCamGenType = eCamController.GetGenreateType(eCamIndex);
            if (eCamGenType != (int)ECamGenerateType.Traceshear)
            {
                return;
            }

            // These stay empty when the controller cannot supply a range, and an empty string
            // clears the shown range.
            string minText = "";
            string maxText = "";
            string valueText = "";
            double minSrcPhase = 0d;
            double maxSrcPhase = 0d;
            if (eCamController.TraceShear_GetIdleZoneRange(eCamIndex, ref minSrcPhase, ref maxSrcPhase))
            {
                // F2 gives two decimals, so a range of 12.3 to 90 shows as "12.30 ~ 90.00".
                minText = minSrcPhase.ToString("F2");
                maxText = maxSrcPhase.ToString("F2");
                valueText = minText + " ~ " + maxText;
            }

            // Stored in the shared buffer, from which ECamSettingDialog_Refresh passes it to the
            // dialog.
            eCamSettingViewBuffer.IdleZoneRange = valueText;
            // update SettingForm view-buffer
            ECamSettingDialog_Refresh();
        }

        private void eCamSettingDialog_RefreshReturnVelocityRange(object sender, EventArgs e)
        {
            int eCamIndex = CurrentECamIndex();
            if (eCamIndex < 0)
            {
                return;
            }
            int eCamGenType = eCamController.GetGenreateType(eCamIndex);
            if (eCamGenType != (int)ECamGenerateType.Traceshear)
            {
                return;
            }

            string valueMinText = "";
            string valueMaxText = "";
            string valueText = "";
            double minVelocity = 0d;
            double maxVelocity = 0d;
            if (eCamController.TraceShear_GetReturnVelocityRange(eCamIndex, ref minVelocity, ref maxVelocity))
            {
                valueMinText = minVelocity.ToString("F2");
                valueMaxText = maxVelocity.ToString("F2");
                valueText = valueMinText + " ~ " + valueMaxText;
            }

            eCamSettingViewBuffer.ReturnVelocityRange = valueText;
            // updatee SettingForm view-buffer
            ECamSettingDialog_Refresh();
        }
        #endregion

        #region CurvePane

        private void designUserPane_CurvePaneMouseMove(object sender, EventArgs e)
        {
            // The pane forwards plain EventArgs. Only mouse events carry the location needed for
            // the legend hit test.
            MouseEventArgs eventData = e as MouseEventArgs;
            if (eventData == null)
            {
                return;
            }

            // The chart's controller does the legend hit test. If the pane has no controller, the
            // move is ignored.
            ECamPlotController ecamPlotController = designUserPane.GetCurveChartController();
            if (ecamPlotController == null)
            {
                return;
            }

            // The chart is redrawn only when the legend focus actually changed. The cam's
            // ECamCurveView is passed to GetCurveState here and to SetCurveState whenever the
            // chart is rebuilt.
            if (!ecamPlotController.Legend_FocusState_Update(eventData.Location))
            {
                return;
            }

            int eCamIndex = CurrentECamIndex();
            ECamCurveView eCamCurveView = eCamController.GetECamCurveView(eCamIndex);
            if (eCamCurveView != null)
            { 
                ecamPlotController.GetCurveState(eCamCurveView);
            }
            designUserPane.ECamCurveChart_RefreshView();
        }

        private void designUserPane_CurvePaneMouseDown(object sender, EventArgs e)
        {
            MouseEventArgs eventData = e as MouseEventArgs;
            if (eventData == null)
            {
                return;
            }

            ECamPlotController ecamPlotController = designUserPane.GetCurveChartController();
            if (ecamPlotController == null)
            {
                return;
            }

            // The chart is redrawn only when a legend entry's visibility actually changed.
            if (!ecamPlotController.Legend_VisibleState_Update(eventData.Location))
            {
                return;
            }

            int eCamIndex = CurrentECamIndex();
            ECamCurveView eCamCurveView = eCamController.GetECamCurveView(eCamIndex);
            if (eCamCurveView != null)
            {
                ecamPlotController.GetCurveState(eCamCurveView);
            }
            designUserPane.ECamCurveChart_RefreshView();
        }
        #endregion

        #region ECamViewBuffer
        private void ECamXUnitChanged_ViewBuffer_Update(int eCamIndex)
        {
            // get ECam Data
            ECamData eCamData = eCamController.GetECamData(eCamIndex);

            // get design-pane viewBuffer
            ECamDesignViewBuffer viewBuffer = designUserPane.GetViewBuffer();

            // update viewbuffer
            ECamSettingUnit_ViewBuffer_Update(viewBuffer, eCamData);
            // Used on a unit change. It rebuilds only the unit-dependent text, without touching
            // the generate type, the head-tail fields or the charts.
            ECamFlyingShearParams_ViewBuffer_Update(viewBuffer, eCamData);
            ECamTraceShearParams_ViewBuffer_Update(viewBuffer, eCamData);
            ECamSettingGrid_ViewBuffer_Update(viewBuffer, eCamData);
            ECamInterpolationGrid_ViewBuffer_Update(viewBuffer, eCamData);
        }

        private void ECamDesignViewBuffer_Update(int eCamIndex)
        {
            // get ECam Data
            ECamData eCamData = eCamController.GetECamData(eCamIndex);

            // get design-pane viewBuffer
            ECamDesignViewBuffer viewBuffer = designUserPane.GetViewBuffer();

            // update viewbuffer
            ECamSettingUnit_ViewBuffer_Update(viewBuffer, eCamData);
            // Fills every part of the design pane from the cam's current data. It runs after any
            // regeneration in RefreshECam.
            ECamGenrateType_ViewBuffer_Update(viewBuffer, eCamData);
            ECamHeadTailContinuity_ViewBuffer_Update(viewBuffer, eCamData);
            ECamFlyingShearParams_ViewBuffer_Update(viewBuffer, eCamData);
            ECamTraceShearParams_ViewBuffer_Update(viewBuffer, eCamData);
            ECamSettingGrid_ViewBuffer_Update(viewBuffer, eCamData);
            ECamInterpolationGrid_ViewBuffer_Update(viewBuffer, eCamData);
            ECamSimulationChart_ViewBuffer_Update(eCamData);
            ECamCurveChart_ViewBuffer_Update(eCamIndex, eCamData);
        }

        private void ECamSettingUnit_ViewBuffer_Update(ECamDesignViewBuffer viewBuffer,
            ECamData eCamData)
        {
            // X Unit
            switch (eCamData.XUnit)
            {
                // Unknown X units fall back to degrees; Y is always pulses.
                case (int)ECamUnit.Angle:
                    viewBuffer.XUnit = (int)ECamUnit.Angle;
                    break;
                case (int)ECamUnit.Pulse:
                    viewBuffer.XUnit = (int)ECamUnit.Pulse;
                    break;
                default:
                    viewBuffer.XUnit = (int)ECamUnit.Angle;
                    break;
            }
            // Y Unit
            switch (eCamData.YUnit)
            {
                case (int)ECamUnit.Pulse:
                    viewBuffer.YUnit = (int)ECamUnit.Pulse;
                    break;
                default:
                    viewBuffer.YUnit = (int)ECamUnit.Pulse;
                    break;
            }
        }

        private void ECamGenrateType_ViewBuffer_Update(ECamDesignViewBuffer viewBuffer,
            ECamData eCamData)
        {
            // GenerateType
            viewBuffer.ECamGenType = eCamData.GenerateType;
        }

        private void ECamHeadTailContinuity_ViewBuffer_Update(ECamDesignViewBuffer viewBuffer,
            ECamData eCamData)
        {
            // Head-Tail Continuity
            viewBuffer.HeadTailIsContinuous = eCamData.HeadTailIsContinuous;
            // Slopes can be set only when head and tail are not continuous.
            viewBuffer.HeadTailIsSetable = !eCamData.HeadTailIsContinuous;
            // ToString uses the current culture, the same culture Double.TryParse uses when
            // Monolithic_RefreshECam reads the slope back.
            viewBuffer.StartSlope = eCamData.StartSlope.ToString();
            viewBuffer.EndSlope = eCamData.EndSlope.ToString();
        }

        private void ECamFlyingShearParams_ViewBuffer_Update(ECamDesignViewBuffer viewBuffer,
            ECamData eCamData)
        {
            // FlyingShear Params
            viewBuffer.StartVelocity = eCamData.StartVelocity.ToString();
            viewBuffer.SyncVelocity = eCamData.SynchronizeVelocity.ToString();
            
            // Degrees are shown with two decimals. Pulse values are converted from degrees and
            // shown as whole pulses.
            if (eCamData.XUnit == (int)ECamUnit.Angle)
            {
                viewBuffer.SyncStartPhase = eCamData.SyncStartPhase.ToString("F2");
                viewBuffer.SyncEndPhase = eCamData.SyncEndPhase.ToString("F2");
                viewBuffer.SyncPhaseUnit = "Degree";
            }
            else if (eCamData.XUnit == (int)ECamUnit.Pulse)
            {
                // ConvertPhase_A2PUnit takes the degrees by ref, and its return value is what is
                // shown. F0 rounds the result to whole pulses.
                double phaseValue = eCamData.SyncStartPhase;
                phaseValue = eCamController.ConvertPhase_A2PUnit(eCamData, ref phaseValue);
                viewBuffer.SyncStartPhase = phaseValue.ToString("F0");

                phaseValue = eCamData.SyncEndPhase;
                phaseValue = eCamController.ConvertPhase_A2PUnit(eCamData, ref phaseValue);
                viewBuffer.SyncEndPhase = phaseValue.ToString("F0");

                viewBuffer.SyncPhaseUnit = "PLS";
            }

            viewBuffer.CycleDisplacement = eCamData.CycleDisplacement.ToString();
            // The adjust value is shown in hundredths: 150 shows as 1.5.
            viewBuffer.FlyingShearAdjustValue = (int)eCamData.FlyingShearAdjustValue;
            viewBuffer.FlyingShearAdjustValueText = 
                (eCamData.FlyingShearAdjustValue / 100d).ToString();

            // The flying-saw enabled state is passed through unchanged for the pane.
            viewBuffer.FlyingsawIsEnabled = eCamData.FlyingsawIsEnabled;
        }

        private void ECamTraceShearParams_ViewBuffer_Update(ECamDesignViewBuffer viewBuffer,
            ECamData eCamData)
        {
            // TraceShear Params
            viewBuffer.Ts_AccDecMode = eCamData.AccDecMode;
            viewBuffer.Ts_SyncVelocity = eCamData.SyncVelocity2.ToString();
            viewBuffer.Ts_ReturnVelocity = eCamData.ReturnVelocity.ToString();
            // For an X unit other than Angle or Pulse, no phase, idle-width or unit text is
            // written, so those fields keep their previous text.
            if (eCamData.XUnit == (int)ECamUnit.Angle)
            {
                viewBuffer.Ts_SyncStartPhase = eCamData.SyncStartPhase2.ToString("F2");
                viewBuffer.Ts_SyncEndPhase = eCamData.SyncEndPhase2.ToString("F2");
                viewBuffer.Ts_IdleZoneWidth = eCamData.IdleZoneWidth.ToString("F2");
                viewBuffer.Ts_PhaseUnit = "Degree";
            }
            else if (eCamData.XUnit == (int)ECamUnit.Pulse)
            {
                double phaseValue = eCamData.SyncStartPhase2;
                phaseValue = eCamController.ConvertPhase_A2PUnit(eCamData, ref phaseValue);
                viewBuffer.Ts_SyncStartPhase = phaseValue.ToString("F0");

                phaseValue = eCamData.SyncEndPhase2;
                phaseValue = eCamController.ConvertPhase_A2PUnit(eCamData, ref phaseValue);
                viewBuffer.Ts_SyncEndPhase = phaseValue.ToString("F0");

                // In pulse units, the idle width is shown as the pulse span from (360 - width)° to
                // 360°. Each end is converted separately, so any rounding in ConvertPhase_A2PUnit
                // applies at both ends.
                phaseValue = 360d - eCamData.IdleZoneWidth;
                double startPhase = eCamController.ConvertPhase_A2PUnit(eCamData, ref phaseValue);
                phaseValue = 360d;
                phaseValue = eCamController.ConvertPhase_A2PUnit(eCamData, ref phaseValue);
                viewBuffer.Ts_IdleZoneWidth = (phaseValue - startPhase).ToString("F0");

                viewBuffer.Ts_PhaseUnit = "PLS";
            }
        }

        private void ECamSettingGrid_ViewBuffer_Update(ECamDesignViewBuffer viewBuffer,
            ECamData eCamData)
        {
            // Setting Grid
            int settingPointsCount = eCamData.SettingPointsCount;
            ECamSettingPointViewBuffer settingPointViewBuffer;
            
            if (eCamData.XUnit == (int)ECamUnit.Angle)
            {
                double[] x = eCamData.X;
                for (int index = 0; index < settingPointsCount; index++)
                {
                    settingPointViewBuffer = viewBuffer.GetSettingPointViewBuffer(index);
                    // Degrees are shown with two decimals, so 90 shows as 90.00.
                    settingPointViewBuffer.Buffer[0] = x[index].ToString("F2");
                }
            }
            else if (eCamData.XUnit == (int)ECamUnit.Pulse)
            {
                double phaseValue = 0d;
                for (int index = 0; index < settingPointsCount; index++)
                {
                    phaseValue = eCamData.X[index];
                    phaseValue = eCamController.ConvertPhase_A2PUnit(eCamData, ref phaseValue );
                    settingPointViewBuffer = viewBuffer.GetSettingPointViewBuffer(index);
                    settingPointViewBuffer.Buffer[0] = phaseValue.ToString("F0");
                }
            }

            double[] y = eCamData.Y;
            for (int index = 0; index < settingPointsCount; index++)
            {
                settingPointViewBuffer = viewBuffer.GetSettingPointViewBuffer(index);
                // Y is rounded to whole pulses by F0, whereas the interpolation grid truncates.
                // For example, 12.7 shows as 13 here but as 12 there.
                settingPointViewBuffer.Buffer[1] = y[index].ToString("F0");
            }
            int[] sectionECamTypes = eCamData.SectionsECamType;
            // These modes have no per-section curve type, so the type column is hidden and
            // blanked.
            if ((eCamData.GenerateType == (int)ECamGenerateType.Monolithic)
                || (eCamData.GenerateType == (int)ECamGenerateType.Flyingsaw)
                || (eCamData.GenerateType == (int)ECamGenerateType.Traceshear)
                || (eCamData.GenerateType == (int)ECamGenerateType.Velocity))
            {
                viewBuffer.ECamTypeColumnIsValid = false;
                for (int index = 0; index < settingPointsCount; index++)
                {
                    settingPointViewBuffer = viewBuffer.GetSettingPointViewBuffer(index);
                    settingPointViewBuffer.Buffer[2] = "";
                }
            }
            else
            {
                viewBuffer.ECamTypeColumnIsValid = true;

                // Point 0 has no section before it, so its type cell stays blank; section types
                // start at index 1.
                settingPointViewBuffer = viewBuffer.GetSettingPointViewBuffer(0);
                settingPointViewBuffer.Buffer[2] = "";
                for (int index = 1; index < settingPointsCount; index++)
                {
                    settingPointViewBuffer = viewBuffer.GetSettingPointViewBuffer(index);
                    settingPointViewBuffer.Buffer[2] = 
                        ECamText.ECamTypeItemText(sectionECamTypes[index]);
                }
            }

            // Cleared first, so only the Flyingsaw, Traceshear and Velocity branches turn the note
            // column on. Velocity turns it on but leaves every note blank.
            viewBuffer.NoteColumnIsValid = false;
            if (eCamData.GenerateType == (int)ECamGenerateType.Flyingsaw)
            {
                viewBuffer.NoteColumnIsValid = true;

                // Flying-saw notes mark rows 3 and 4 as sync start and end. When the two phases
                // coincide, only row 3 is marked, as a single sync point.
                if (eCamData.SyncStartPhase == eCamData.SyncEndPhase)
                {
                    for (int index = 0; index < settingPointsCount; index++)
                    {
                        settingPointViewBuffer = viewBuffer.GetSettingPointViewBuffer(index);
                        settingPointViewBuffer.Buffer[3] =
                            (index == 3) ? ECamText.SyncPoint() : "";
                    }
                }
                else
                {
                    for (int ptIndex = 0; ptIndex < settingPointsCount; ptIndex++)
                    {
                        settingPointViewBuffer = viewBuffer.GetSettingPointViewBuffer(ptIndex);
                        if (ptIndex == 3)
                        {
                            settingPointViewBuffer.Buffer[3] = ECamText.SyncStartPoint();
                        }
                        else if (ptIndex == 4)
                        {
                            settingPointViewBuffer.Buffer[3] = ECamText.SyncEndPoint();
                        }
                        else
                        {
                            settingPointViewBuffer.Buffer[3] = "";
                        }
                    }
                }
            }
            else if (eCamData.GenerateType == (int)ECamGenerateType.Traceshear)
            {
                viewBuffer.NoteColumnIsValid = true;

                // Mode 1 marks rows 1, 2, 3 and 6; mode 2 marks rows 3, 4, 7 and 14. Any other
                // mode leaves column 3 as the previous refresh wrote it.
                if (eCamData.AccDecMode == 1)
                {
                    for (int ptIndex = 0; ptIndex < settingPointsCount; ptIndex++)
                    {
                        settingPointViewBuffer = viewBuffer.GetSettingPointViewBuffer(ptIndex);
                        switch (ptIndex)
                        {
                            case 1:
                                settingPointViewBuffer.Buffer[3] = ECamText.SyncStartPoint();
                                break;
                            case 2:
                                settingPointViewBuffer.Buffer[3] = ECamText.SyncEndPoint();
                                break;
                            case 3:
                                settingPointViewBuffer.Buffer[3] = ECamText.ReturnStartPoint();
                                break;
                            case 6:
                                settingPointViewBuffer.Buffer[3] = ECamText.IdleStartPoint();
                                break;
                            default:
                                settingPointViewBuffer.Buffer[3] = "";
                                break;
                        }
                    }
                }
                else if (eCamData.AccDecMode == 2)
                {
                    for (int ptIndex = 0; ptIndex < settingPointsCount; ptIndex++)
                    {
                        settingPointViewBuffer = viewBuffer.GetSettingPointViewBuffer(ptIndex);
                        switch (ptIndex)
                        {
                            case 3:
                                settingPointViewBuffer.Buffer[3] = ECamText.SyncStartPoint();
                                break;
                            case 4:
                                settingPointViewBuffer.Buffer[3] = ECamText.SyncEndPoint();
                                break;
                            case 7:
                                settingPointViewBuffer.Buffer[3] = ECamText.ReturnStartPoint();
                                break;
                            case 14:
                                settingPointViewBuffer.Buffer[3] = ECamText.IdleStartPoint();
                                break;
                            default:
                                settingPointViewBuffer.Buffer[3] = "";
                                break;
                        }
                    }
                }
            }
            else if (eCamData.GenerateType == (int)ECamGenerateType.Velocity)
            {
                viewBuffer.NoteColumnIsValid = true;
                for (int ptIndex = 0; ptIndex < settingPointsCount; ptIndex++)
                {
                    settingPointViewBuffer = viewBuffer.GetSettingPointViewBuffer(ptIndex);
                    settingPointViewBuffer.Buffer[3] = "";
                }
            }
            else
            {
                for (int ptIndex = 0; ptIndex < settingPointsCount; ptIndex++)
                {
                    settingPointViewBuffer = viewBuffer.GetSettingPointViewBuffer(ptIndex);
                    settingPointViewBuffer.Buffer[3] = "";
                }
            }

            viewBuffer.ValidSettingPointsCount = settingPointsCount;

            // Setting points can be edited only in Monolithic, Sections and Velocity modes. In
            // UserReated mode the setting grid is hidden and the interpolation grid is editable
            // instead.
            viewBuffer.SettingPointIsEditable =
                ((eCamData.GenerateType == (int)ECamGenerateType.Monolithic)
                || (eCamData.GenerateType == (int)ECamGenerateType.Sections)
                || (eCamData.GenerateType == (int)ECamGenerateType.Velocity));

            viewBuffer.SettingGridIsVisible = 
                (eCamData.GenerateType != (int)ECamGenerateType.UserReated);
        }

        private void ECamInterpolationGrid_ViewBuffer_Update(ECamDesignViewBuffer viewBuffer,
            ECamData eCamData)
        {
            // interp points
            int interpPointCount = eCamData.InterpPointsCount;
            ECamInterpolationPointViewBuffer interpPointViewBuffer;
            if (eCamData.XUnit == (int)ECamUnit.Angle)
            {
                // Interp Grid grid
                double[] ix = eCamData.GetIX();
                // Angle mode shows the stored interpolation X values with two decimals. Pulse mode
                // ignores them and spaces the points evenly over the master cycle.
                for (int iix = 0; iix < interpPointCount; iix++)
                {
                    interpPointViewBuffer = viewBuffer.GetInterpolationPointViewBuffer(iix);
                    interpPointViewBuffer.Buffer[0] = ix[iix].ToString("F2");
                }
            }
            else if (eCamData.XUnit == (int)ECamUnit.Pulse)
            {
                // Interp Grid grid
                UInt32 cyclePulseCount = 
                    eCamController.GetMasterCyclePulseCount();
                int numIntervals = eCamData.InterpPointsCount;
                // Spreads the master cycle evenly over N points with both ends included, which
                // gives N - 1 intervals. 10000 pulses over 5 points give 0, 2500, 5000, 7500 and
                // 10000. AwayFromZero rounds 2.5 to 3, where the default banker's rounding would
                // give 2.
                double intervalValue = (double)cyclePulseCount / (double)(numIntervals - 1);
                double pulseValue = 0d;
                for (int ix = 0; ix < interpPointCount; ix++)
                {
                    interpPointViewBuffer = viewBuffer.GetInterpolationPointViewBuffer(ix);
                    pulseValue = System.Math.Round( intervalValue * ix, 0, 
                        System.MidpointRounding.AwayFromZero);
                    interpPointViewBuffer.Buffer[0] = pulseValue.ToString("F0");
                }
            }

            // S, V, A
            double[] iy_s = eCamData.GetIY_S();
            double[] iy_v = eCamData.GetIY_V();
            double[] iy_a = eCamData.GetIY_A();
            for (int iiy = 0; iiy < interpPointCount; iiy++)
            {
                interpPointViewBuffer = viewBuffer.GetInterpolationPointViewBuffer(iiy);
                // Displacement is cut toward zero, not rounded: 12.9 shows as 12 and -12.9 as -12.
                // Velocity and acceleration keep four decimals.
                interpPointViewBuffer.Buffer[1] = System.Math.Truncate(iy_s[iiy]).ToString("F0");
                interpPointViewBuffer.Buffer[2] = iy_v[iiy].ToString("F4");
                interpPointViewBuffer.Buffer[3] = iy_a[iiy].ToString("F4");
            }

            // Only UserReated cams allow editing here. designUserPane_InterpPointDisplaceChanged
            // handles those edits.
            viewBuffer.ValidInterpPointsCount = interpPointCount;
            viewBuffer.InterpGridIsEditable =
                (eCamData.GenerateType == (int)ECamGenerateType.UserReated);
        }

        private void ECamSimulationChart_ViewBuffer_Update(ECamData eCamData)
        {
            // setting-Interp-Indice
            ECamSimulateController xCurve = designUserPane.GetSimulationChartController();
            // The interpolation index of each setting point, handed to the chart so it can place
            // the points on the curve.
            int[] settingInterpIndice = eCamData.SettingPointInpterpIndice;
            xCurve.SettingInterpIndice_Update(settingInterpIndice);
            // S Curve
            double[] ix = eCamData.GetIX();
            double[] iy_s = eCamData.GetIY_S();
            int N = eCamData.InterpPointsCount;
            // The simulation chart receives only the displacement curve, with N as the number of
            // valid points.
            xCurve.Data_Update(ix, iy_s, N);
        }

        private void ECamCurveChart_ViewBuffer_Update(int eCamIndex, ECamData eCamData)
        {
            ECamPlotController xCurve = designUserPane.GetCurveChartController();

            // setting-Interp-Indice
            int[] settingInterpIndice = eCamData.SettingPointInpterpIndice;
            xCurve.SettingPointsInterpIndice_Update(settingInterpIndice);
            // S Curve
            double[] ix = eCamData.GetIX();
            double[] iy_s = eCamData.GetIY_S();
            double[] iy_v = eCamData.GetIY_V();
            double[] iy_a = eCamData.GetIY_A();
            int N = eCamData.InterpPointsCount;
            // Displacement, velocity and acceleration share the same X array and point count.
            xCurve.S_Update(ix, iy_s, N);
            xCurve.V_Update(ix, iy_v, N);
            xCurve.A_Update(ix, iy_a, N);
            // updateinfo
            UInt32 masterCyclePulseCount = eCamController.GetMasterCyclePulseCount();
            // The master cycle comes from the controller's parameters, not from this cam, so it is
            // the same on every cam page.
            xCurve.MasterCycle = masterCyclePulseCount.ToString();
            xCurve.ControlPointsCount = eCamData.InterpPointsCount.ToString();
            xCurve.StartSlope = eCamData.StartSlope.ToString();
            xCurve.EndSlope = eCamData.EndSlope.ToString();
            // Slope fields are shown only for Monolithic curves, and are valid only when head and
            // tail are not continuous.
            if (eCamData.GenerateType != (int)ECamGenerateType.Monolithic)
            {
                xCurve.SlopeIsVisible = false;
                xCurve.SlopeIsValid = false;
            }
            else
            {
                xCurve.SlopeIsVisible = true;
                xCurve.SlopeIsValid = !eCamData.HeadTailIsContinuous;
            }

            // The legend state kept by the mouse handlers is reapplied after the data is replaced,
            // so focused or hidden curves stay that way across refreshes.
            ECamCurveView eCamCurveView = eCamController.GetECamCurveView(eCamIndex);
            if (eCamCurveView != null)
            {
                xCurve.SetCurveState(eCamCurveView);
            }

            // This GetErrorMessage overload takes the cam index. The dialog paths pass an error
            // type instead.
            bool isError = eCamController.GetErrorFlag(eCamIndex);
            xCurve.HasError = isError;
            if (isError)
            {
                // ErrorMessage is set only when the cam reports an error.
                xCurve.ErrorMessage = eCamController.GetErrorMessage(eCamIndex);
            }
        }

        private void ECamChart_ResetVisibleRange(int eCamIndex)
        {
            ECamData eCamData = eCamController.GetECamData(eCamIndex);

            ECamSimulationChart_ResetVisibleRange(eCamData);
            ECamCurveChart_ResetVisibleRange(eCamData);
        }

        private void ECamSimulationChart_ResetVisibleRange(ECamData eCamData)
        {
            ECamSimulateController controller = designUserPane.GetSimulationChartController();

            // Only the Y range is reset on the simulation chart, symmetric about zero.
            ECamDataRange range = eCamData.SValueRange;
            double halfVisibleRangeY = Y_HalfVisibleRange(range.YMin, range.YMax);
            controller.R_VisibleRange_Update(range.YMinIndex,
                -halfVisibleRangeY,
                range.YMaxIndex,
                halfVisibleRangeY
                );
        }

        private void ECamCurveChart_ResetVisibleRange(ECamData eCamData)
        {
            ECamPlotController controller = designUserPane.GetCurveChartController();

            ECamDataRange range = eCamData.SValueRange;
            // X uses the data's own minimum and maximum, while each Y axis is centred on zero
            // using Y_HalfVisibleRange.
            controller.SXVisibleRange_Update(range.XMinIndex, range.XMin, range.XMaxIndex, range.XMax);
            double halfVisibleRangeY = Y_HalfVisibleRange(range.YMin, range.YMax);
            controller.SYVisibleRange_Update(range.YMinIndex,
                -halfVisibleRangeY, range.YMaxIndex, halfVisibleRangeY);

            range = eCamData.VValueRange;
            controller.VXVisibleRange_Update(range.XMinIndex, range.XMin, range.XMaxIndex, range.XMax);
            halfVisibleRangeY = Y_HalfVisibleRange(range.YMin, range.YMax);
            controller.VYVisibleRange_Update(range.YMinIndex,
                -halfVisibleRangeY, range.YMaxIndex, halfVisibleRangeY);

            range = eCamData.AValueRange;
            controller.AXVisibleRange_Update(range.XMinIndex, range.XMin, range.XMaxIndex, range.XMax);
            halfVisibleRangeY = Y_HalfVisibleRange(range.YMin, range.YMax);
            controller.AYVisibleRange_Update(range.YMinIndex,
                -halfVisibleRangeY, range.YMaxIndex, halfVisibleRangeY );
        }

        /// <summary>
        /// Gives a symmetric axis half-height with 10% headroom over the larger magnitude. YMin
        /// -200 and YMax 150 give about ±220; 1.1f is a float, so the factor is slightly above 1.1.
        /// When both ends are within Double.Epsilon of zero it returns 1, so the axis never
        /// collapses to zero height.
        /// </summary>
        private double Y_HalfVisibleRange(double v1, double v2)
        {
            double dValue1 = System.Math.Abs(v1);
            double dValue2 = System.Math.Abs(v2);
            if ((dValue1 < Double.Epsilon)
                && (dValue2 < Double.Epsilon))
            {
                return 1;
            }
            return System.Math.Max(dValue1, dValue2) * 1.1f;
        }
        #endregion

        #endregion

        #region ECamUploader
        private void Upload_Initialize()
        {
            DriveProject driveProject = eCamController.GetProject();

            // Created once in Attach and reused for every upload, including the parameter read on
            // each show.
            eCamUploader = new ECamUploader();
            eCamUploader.ProgressUpdated += new System.EventHandler(this.eCamUploader_ProgressUpdated);
            eCamUploader.Completed += new System.EventHandler(this.eCamUploader_Completed);
            // The delegates are built once and passed to BeginInvoke on every progress and
            // completion event.
            Upload_UpdateProgessMethod = new AsyncInvokeMethod(Upload_UpdateProgress);
            Upload_CompleteMethod = new AsyncInvokeMethod(Upload_Complete);
        }

        private void buttonItem_Upload_Click(object sender, EventArgs e)
        {
            // Load New Params / New ECams
            ECamCommForm dlg = new ECamCommForm();
            dlg.EnParams = true;
            dlg.EnECams = true;
            dlg.TargetCamTable = eCamController.TargetCamTable;
            dlg.TargetCamBlockIndex = eCamController.TargetCamBlockIndex;
            // Both parts are forced on and the check boxes disabled, so a user upload always reads
            // parameters and tables. Only the target table and block come from the dialog.
            dlg.EnableAllCheckBox(false);
            dlg.Text = this.Text + "-" + GetCommonString("Upload");
            dlg.GroupBoxText = GetCommonString("ChooseUploadContent");
            dlg.ParamsText = GetCommonString("CamPara");
            dlg.ECamsText = GetCommonString("CamTable");
            dlg.TargetCamBlockText = GetCommonString("TargetCamTable");
            dlg.RAMText = GetCommonString("UploadFromMemory");
            dlg.FLASHText = GetCommonString("LoadFromTargetDataAndUpload");
            dlg.StartButtonText = GetCommonString("Upload");
            dlg.StartPosition = FormStartPosition.CenterParent;
            if (DialogResult.OK != dlg.ShowDialog(this))
            {
                return;
            }

            // Update TargetECam
            eCamController.TargetCamTable = dlg.TargetCamTable;
            // Stored before Upload_Check, so the choice becomes the default for later upload and
            // download dialogs.
            eCamController.TargetCamBlockIndex = dlg.TargetCamBlockIndex;

            // Upload_Check always returns true, so every confirmed dialog starts an upload.
            if (!Upload_Check())
            {
                return;
            }

            Communication_Start();
            Upload_Start(true, true, eCamController.TargetCamTable, eCamController.TargetCamBlockIndex);
        }

        private bool Upload_Check()
        {
            return true;
        }

        private void Upload_Start(bool enECamParams, bool enECamData, int targetCamTable, int targetCamBlockIndex)
        {
            DriveProject driveProject = eCamController.GetProject();
            // 3072 command words hold 1024 commands of three words. The 65536-byte buffer receives
            // the data that is read.
            UInt32[] cmdList = new UInt32[3072];
            byte[] dataBuffer = new byte[65536];
            UInt32 cmdIndex = 0;
            UInt32 cmdCount = 0;

            // Upload Params
            if (enECamParams)
            {
                // Parameter commands start at command 0, and the count is returned so the table
                // commands can follow.
                cmdCount = eCamController.UploadParams_GetCmdList(cmdList, cmdIndex);
                cmdIndex += cmdCount;
            }

            // Upload ECamTable
            UInt32 ecamTableCmdCount = 0;
            if (enECamData)
            {
                // Table commands are placed right after the parameter commands. Their count is
                // added only to CmdCount.
                ecamTableCmdCount = eCamController.ECamTable_GetCmdList(cmdList, cmdIndex);
            }

            ECamCommParams eCamCommParams = new ECamCommParams();
            eCamCommParams.SrvType = eCamController.GetDriveType();
            eCamCommParams.EnParams = enECamParams;
            eCamCommParams.EnECams = enECamData;
            eCamCommParams.TargetCamTable = targetCamTable;
            eCamCommParams.TargetCamBlockIndex = targetCamBlockIndex;
            eCamCommParams.DeviceSn = driveProject.DataMgr.CommSetInfo.DeviceSn;
            eCamCommParams.CmdList = cmdList;
            eCamCommParams.CmdCount = cmdCount + ecamTableCmdCount;
            eCamCommParams.DataBuffer = dataBuffer;
            // Nothing is sent, so DataLength starts at 0, unlike a download, where it holds the
            // bytes to write.
            eCamCommParams.DataLength = 0;
            eCamCommParams.ParamsCmdCount = cmdCount;
            UInt32 cmdDataLengthTotal = 0;
            // The command list holds three UInt32 words per command, and the third word of each is
            // that command's data length. Summing these over the parameter commands gives the byte
            // offset where the cam-table data starts in the shared DataBuffer. For two parameter
            // commands of 2 and 4 bytes, the table data begins at byte 6.
            // UploadSuccessfully_Update reads the table from exactly this offset.
            for (UInt32 cmdListIndex = 0; cmdListIndex < cmdCount; cmdListIndex++)
            {
                cmdDataLengthTotal += cmdList[cmdListIndex * 3 + 2];
            }
            eCamCommParams.ParamsDataLength = cmdDataLengthTotal;
            // Run starts the worker. Progress and completion come back through the events attached
            // in Upload_Initialize.
            eCamUploader.Run(eCamCommParams);
        }

        private void Upload_Stop()
        {
            eCamUploader.Stop();
        }

        /// <summary>
        /// The uploader raises this event, possibly off the UI thread. BeginInvoke posts the work
        /// to the form's thread without waiting. Once the handle is gone or the form is disposed,
        /// the update is dropped, since BeginInvoke needs a live handle. The other worker handlers
        /// below follow the same pattern.
        /// </summary>
        private void eCamUploader_ProgressUpdated(object sender, EventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(Upload_UpdateProgessMethod, new object[] { e });
            }
        }

        private void Upload_UpdateProgress(EventArgs e)
        {
            ECamCommProgressEventArgs eventData = e as ECamCommProgressEventArgs;
            if (eventData == null)
            {
                return;
            }
            if (eventData.ProgressValue == 0)
            {
                string prgsMsg = GetCommonString("ReadingCamData") + "...";
                CommProgressText_Update(prgsMsg);
                CommProgressValue_Initialize((int)eventData.Maximum, (int)eventData.ProgressValue);
            }
            else
            {
                // The percentage is truncated: 37 of 150 gives 24%. A progress value of 0 instead
                // re-initialises the bar with the new maximum.
                int percent = (int)(((float)eventData.ProgressValue) / ((float)eventData.Maximum) * 100.0f);
                string prgsMsg = GetCommonString("ReadingCamData") + "（" + percent.ToString() + "%）";
                CommProgressText_Update(prgsMsg);
                CommProgressValue_Update((int)eventData.ProgressValue);
            }
        }

        private void eCamUploader_Completed(object sender, EventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(Upload_CompleteMethod, new object[] { e });
            }
        }

        /// <summary>
        /// Every exit path calls Communication_End, which re-enables the controls disabled by
        /// Communication_Start. A timeout status is let through to the flash check like a normal
        /// one.
        /// </summary>
        private void Upload_Complete(EventArgs e)
        {
            ECamCommEventArgs eventData = e as ECamCommEventArgs;
            if (eventData == null)
            {
                Communication_End();
                return;
            }
            if (eventData.IsCancelled)
            {
                Communication_End();
                return;
            }

            if ((eventData.CommStatus != COMM_STATUS_NORMAL)
                && (eventData.CommStatus != COMM_STATUS_TIMEOUT)
                )
            {
                // The status text goes into a message box, while the progress line shows a generic
                // communication error.
                string errMsg = GetCommMessage(eventData.CommStatus);
                ShowErrorMessage(errMsg);
                errMsg = GetCommonString("Osc_CommError");
                CommProgressText_Update(errMsg);
                Communication_End();
                return;
            }

            // A flash access failure is reported with the table-load timeout text, both in a box
            // and on the progress line.
            if (eventData.FlashAccessResult == DeviceFlashAccessResult.Fail)
            {
                string errMsg = GetCommonString("LoadCamTableTimeout");
                ShowErrorMessage(errMsg);
                CommProgressText_Update(errMsg);
                Communication_End();
                return;
            }

            UploadSuccessfully_Update(eventData.CommParams);
            Communication_End();
        }

        /// <summary>
        /// Parameters are applied first, and the tables are regenerated for a possibly changed cam
        /// count, before the uploaded table data is applied.
        /// </summary>
        private void UploadSuccessfully_Update(ECamCommParams commParams)
        {
            string text;
            // Upload Params
            if (commParams.EnParams)
            {
                UInt32 paramCmdCount = commParams.ParamsCmdCount;
                // Parameter data is taken from byte 0 of the buffer and command 0 of the list, the
                // order Upload_Start built.
                eCamController.UploadParams_SetData(commParams.DataBuffer, 0, commParams.CmdList, 0, paramCmdCount);
                ECamCountChanged_UpdateECamTables();
            }

            // Upload ECamTable
            if (commParams.EnECams)
            {
                // Uploaded data is laid out parameters first, then the table, so the table is read
                // starting at the parameter byte total summed in Upload_Start.
                UInt32 ecamTableBufferOffset = commParams.ParamsDataLength;
                eCamController.UploadECamTable_SetData(commParams.DataBuffer, ecamTableBufferOffset);
            }

            text = "";
            // The final else also covers the case where neither part is enabled.
            if (commParams.EnParams && (!commParams.EnECams))
            {
                text = GetCommonString("SucceedUploadCamDataPara");
            }
            else if ((!commParams.EnParams) && commParams.EnECams)
            {
                text = GetCommonString("SucceedUploadCamDataTable");
            }
            else
            {
                text = GetCommonString("SucceedUploadCamDataParaAndTable");
            }
            CommProgressText_Update(text);

            // Tabs are updated and the active page redrawn even for a table-only upload, and
            // ECamParamsHasBeenUpdated is raised either way.
            ECamCountChanged_UpdatePages();
            SwitchActivePage(eCamController.ActivePageIndex);
            ECamParamsHasBeenUpdated_RaiseEvent();
        }
        #endregion

        #region ECamDownloader

        private void Download_Initialize()
        {
            DriveProject driveProject = eCamController.GetProject();

            eCamDownloader = new ECamDownloader();
            eCamDownloader.ProgressUpdated += new System.EventHandler(this.eCamDownloader_ProgressUpdated);
            eCamDownloader.Completed += new System.EventHandler(this.eCamDownloader_Completed);
            Download_UpdateProgressMethod = new AsyncInvokeMethod(Download_UpdateProgress);
            Download_CompleteMethod = new AsyncInvokeMethod(Download_Complete);
        }

        private void buttonItem_Download_Click(object sender, EventArgs e)
        {
            ECamCommForm dlg = new ECamCommForm();
            // Unlike upload, the content check boxes start from the last choice stored in the
            // controller and stay enabled for the user.
            dlg.EnParams = eCamController.EnECamParams;
            dlg.EnECams = eCamController.EnECamTables;
            dlg.TargetCamTable = eCamController.TargetCamTable;
            dlg.TargetCamBlockIndex = eCamController.TargetCamBlockIndex;
            
            dlg.Text = this.Text + "-" + GetCommonString("Download");
            dlg.GroupBoxText = GetCommonString("ChooseDownloadContent");
            dlg.ParamsText = GetCommonString("CamPara");
            dlg.ECamsText = GetCommonString("CamTable");
            dlg.TargetCamBlockText = GetCommonString("TargetCamTable");

            dlg.RAMText = GetCommonString("DownloadToMemory");
            dlg.FLASHText = GetCommonString("DownloadToMemoryAndSave");
            dlg.StartButtonText = GetCommonString("Download");

            dlg.StartPosition = FormStartPosition.CenterParent;
            if (DialogResult.OK != dlg.ShowDialog(this))
            {
                return;
            }

            // update EnParams / EnECams
            eCamController.EnECamParams = dlg.EnParams;
            // The choices are stored before Download_Check, so they become the defaults for the
            // next download dialog.
            eCamController.EnECamTables = dlg.EnECams;
            eCamController.TargetCamTable = dlg.TargetCamTable;
            eCamController.TargetCamBlockIndex = dlg.TargetCamBlockIndex;

            // Check
            if (!Download_Check())
            {
                return;
            }

            Communication_Start();
            Download_Start(eCamController.EnECamParams, eCamController.EnECamTables, eCamController.TargetCamTable, eCamController.TargetCamBlockIndex);
        }

        private bool Download_Check()
        {
            return true;
        }

        /// <summary>
        /// Parameter data is written from offset 0 and the table data is appended after it, in the
        /// same order as their commands. CmdCount is the total of both.
        /// </summary>
        private void Download_Start(bool enECamParams, bool enECamData, int targetCamTable, int targetCamBlockIndex)
        {
            DriveProject driveProject = eCamController.GetProject();
            UInt32[] cmdList = new UInt32[3072];
            byte[] dataBuffer = new byte[65536];
            UInt32 cmdIndex = 0;
            UInt32 dataLength = 0;

            // Download Params
            if (enECamParams)
            {
                // Parameter commands and their bytes are written first. The returned counts
                // advance both the command cursor and the byte cursor.
                UInt32 paramsCmdCount = eCamController.DownloadParams_GetCmdList(cmdList, cmdIndex);
                UInt32 paramsDataLength = eCamController.DownloadParams_GetData(dataBuffer, dataLength,
                    cmdList, cmdIndex, paramsCmdCount);
                
                cmdIndex += paramsCmdCount;

                dataLength += paramsDataLength;
            }

            // Download ECamTable
            if (enECamData)
            {
                UInt32 ecamTableCmdCount = eCamController.ECamTable_GetCmdList(cmdList, cmdIndex);
                // Table bytes are appended at dataLength, directly after the parameter bytes.
                UInt32 ecamTableDataLength = eCamController.DownloadECamTable_GetData(dataBuffer, dataLength);
                cmdIndex += ecamTableCmdCount;
                dataLength += ecamTableDataLength;
            }

            ECamCommParams eCamCommParams = new ECamCommParams();
            eCamCommParams.SrvType = eCamController.GetDriveType();
            eCamCommParams.EnParams = enECamParams;
            eCamCommParams.EnECams = enECamData;
            eCamCommParams.TargetCamTable = targetCamTable;
            eCamCommParams.TargetCamBlockIndex = targetCamBlockIndex;
            eCamCommParams.DeviceSn = driveProject.DataMgr.CommSetInfo.DeviceSn;
            eCamCommParams.CmdList = cmdList;
            // cmdIndex now equals the total number of commands, parameters and table together.
            eCamCommParams.CmdCount = cmdIndex;
            eCamCommParams.DataBuffer = dataBuffer;
            // Holds the bytes to send. With both parts off, it stays 0 and CmdCount is 0.
            eCamCommParams.DataLength = dataLength;

            eCamDownloader.Run(eCamCommParams);
        }

        private void Download_Stop()
        {
            eCamDownloader.Stop();
        }

        private void eCamDownloader_ProgressUpdated(object sender, EventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(Download_UpdateProgressMethod, new object[] { e });
            }
        }

        private void Download_UpdateProgress(EventArgs e)
        {
            ECamCommProgressEventArgs eventData = e as ECamCommProgressEventArgs;
            if (eventData == null)
            {
                return;
            }
            if (eventData.ProgressValue == 0)
            {
                string prgsMsg = GetCommonString("WritingCamData") + "...";
                CommProgressText_Update(prgsMsg);
                CommProgressValue_Initialize((int)eventData.Maximum, (int)eventData.ProgressValue);
            }
            else
            {
                int percent = (int)(((float)eventData.ProgressValue) / ((float)eventData.Maximum) * 100.0f);
                string prgsMsg = GetCommonString("WritingCamData") + "（" + percent.ToString() + "%）";
                CommProgressText_Update(prgsMsg);
                CommProgressValue_Update((int)eventData.ProgressValue);
            }
        }

        private void eCamDownloader_Completed(object sender, EventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(Download_CompleteMethod, new object[] { e });
            }
        }

        /// <summary>
        /// Same exit rules as Upload_Complete: every path ends with Communication_End, and a
        /// timeout is not treated as a communication error.
        /// </summary>
        private void Download_Complete(EventArgs e)
        {
            ECamCommEventArgs eventData = e as ECamCommEventArgs;
            if (eventData == null)
            {
                Communication_End();
                return;
            }
            if (eventData.IsCancelled)
            {
                Communication_End();
                return;
            }

            if ((eventData.CommStatus != COMM_STATUS_NORMAL)
                && (eventData.CommStatus != COMM_STATUS_TIMEOUT)
                )
            {
                string errMsg = GetCommMessage(eventData.CommStatus);
                ShowErrorMessage(errMsg);
                errMsg = GetCommonString("Osc_CommError");
                CommProgressText_Update(errMsg);
                Communication_End();
                return;
            }

            if (eventData.FlashAccessResult == DeviceFlashAccessResult.Fail)
            {
                // In a download, a flash failure is reported as a table-save timeout.
                string errMsg = GetCommonString("SaveCamTableTimeout");
                ShowErrorMessage(errMsg);
                CommProgressText_Update(errMsg);
                Communication_End();
                return;
            }

            DownloadSuccessfully_Update(eventData.CommParams);
            Communication_End();
        }

        private void DownloadSuccessfully_Update(ECamCommParams commParams)
        {
            string text = "";
            // The final else also covers the case where neither part is enabled.
            if (commParams.EnParams && (!commParams.EnECams))
            {
                text = GetCommonString("SucceedDownloadCamDataPara");
            }
            else if ((!commParams.EnParams) && commParams.EnECams)
            {
                text = GetCommonString("SucceedDownloadCamDataTable");
            }
            else
            {
                text = GetCommonString("SucceedDownloadCamDataParaAndTable");
            }
            CommProgressText_Update(text);

            // Only a parameter download raises ECamParamsHasBeenUpdated; a table-only download
            // does not.
            if (commParams.EnParams)
            {
                ECamParamsHasBeenUpdated_RaiseEvent();
            }
        }

        #endregion

        # region ECamFormater
        private void FormatCamBlock_Initialize()
        {
            DriveProject driveProject = eCamController.GetProject();
            eCamFormater = new ECamFormater();
            eCamFormater.ProgressUpdated += new System.EventHandler(this.eCamFormater_ProgressUpdated);
            eCamFormater.Completed += new System.EventHandler(this.eCamFormater_Completed);
            Format_UpdateProgressMethod = new AsyncInvokeMethod(Format_UpdateProgress);
            Format_CompleteMethod = new AsyncInvokeMethod(Format_Complete);
        }

        private void buttonItem_FormatCamBlock_Click(object sender, EventArgs e)
        {
            ECamFormatForm dlg = new ECamFormatForm();
            // The format dialog starts from the last format choice stored in the controller.
            dlg.FormatAllCamBlocks = eCamController.FormatAllECamBlocks;
            dlg.TargetCamBlockIndex = eCamController.FormatCamBlockIndex;
            dlg.Text = this.Text + "-" + GetCommonString("Format");
            dlg.StartPosition = FormStartPosition.CenterParent;
            if (DialogResult.OK != dlg.ShowDialog(this))
            {
                return;
            }

            // update format settings
            eCamController.FormatAllECamBlocks = dlg.FormatAllCamBlocks;
            eCamController.FormatCamBlockIndex = dlg.TargetCamBlockIndex;

            // Check
            if (!Format_Check())
            {
                return;
            }

            Communication_Start();
            Format_Start(eCamController.FormatAllECamBlocks, eCamController.FormatCamBlockIndex);
        }

        private bool Format_Check()
        {
            return true;
        }

        private void Format_Start(bool formatAllCamBlocks, int targetCamBlockIndex)
        {
            // Only the target and the device serial are set. No command list or data buffer is
            // passed to the formatter.
            ECamCommParams eCamCommParams = new ECamCommParams();
            eCamCommParams.SrvType = eCamController.GetDriveType();
            eCamCommParams.FormatAllCamBlocks = formatAllCamBlocks;
            eCamCommParams.TargetCamBlockIndex = targetCamBlockIndex;
            DriveProject driveProject = eCamController.GetProject();
            eCamCommParams.DeviceSn = driveProject.DataMgr.CommSetInfo.DeviceSn;

            eCamFormater.Run(eCamCommParams);
        }

        private void Format_Stop()
        {
            eCamFormater.Stop();
        }

        private void eCamFormater_ProgressUpdated(object sender, EventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(Format_UpdateProgressMethod, new object[] { e });
            }
        }

        private void Format_UpdateProgress(EventArgs e)
        {
            ECamCommProgressEventArgs eventData = e as ECamCommProgressEventArgs;
            if (eventData == null)
            {
                return;
            }

            // Format progress always re-initialises the bar with the reported maximum and value.
            string prgsMsg = GetCommonString("FormatingCamData") + "...";
            CommProgressText_Update(prgsMsg);
            CommProgressValue_Initialize((int)eventData.Maximum, (int)eventData.ProgressValue);
        }

        private void eCamFormater_Completed(object sender, EventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(Format_CompleteMethod, new object[] { e });
            }
        }

        /// <summary>
        /// If FlashAccessResult is neither Sucess nor Fail, resultText stays empty and the progress
        /// text is cleared.
        /// </summary>
        private void Format_Complete(EventArgs e)
        {
            ECamCommEventArgs eventData = e as ECamCommEventArgs;
            if (eventData == null)
            {
                Communication_End();
                return;
            }
            if (eventData.IsCancelled)
            {
                Communication_End();
                return;
            }

            string resultText = "";
            if ((eventData.CommStatus != COMM_STATUS_NORMAL)
                && (eventData.CommStatus != COMM_STATUS_TIMEOUT)
                )
            {
                resultText = GetCommMessage(eventData.CommStatus);
                ShowErrorMessage(resultText);
                resultText = GetCommonString("Osc_CommError");
                CommProgressText_Update(resultText);
                Communication_End();
                return;
            }

            if (eventData.FlashAccessResult == DeviceFlashAccessResult.Sucess)
            {
                resultText = GetCommonString("SucceedFormatCamData");
            }
            else if (eventData.FlashAccessResult == DeviceFlashAccessResult.Fail)
            {
                resultText = GetCommonString("FailFormatCamData");
                ShowErrorMessage(resultText);
            }

            CommProgressText_Update(resultText);
            Communication_End();
        }

        #endregion

        #region ECamMonitor

        private void Monitor_Initialize()
        {
            DriveProject driveProject = eCamController.GetProject();

            // Only Completed is subscribed, so monitoring reports no progress. The status pane
            // counter is its only activity sign.
            eCamMonitor = new ECamMonitor();
            eCamMonitor.Completed += new System.EventHandler(this.eCamMonitor_Completed);
            Monitor_ReadCompleteMethod = new AsyncInvokeMethod(Monitor_ReadComplete);
        }

        private void buttonItem_StartMonitor_Click(object sender, EventArgs e)
        {
            //  check
            if (!Monitor_Check())
            {
                return;
            }

            // The buttons switch before the first read, so Stop is available at once.
            MonitorCommunication_Start();
            Monitor_Start();
        }

        private bool Monitor_Check()
        {
            return true;
        }

        private void Monitor_Start()
        {
            DriveProject driveProject = eCamController.GetProject();

            ECamCommParams eCamCommParams = new ECamCommParams();
            eCamCommParams.SrvType = eCamController.GetDriveType();
            // Parameters only, with no table data.
            eCamCommParams.EnParams = true;
            eCamCommParams.EnECams = false;
            eCamCommParams.DeviceSn = driveProject.DataMgr.CommSetInfo.DeviceSn;
            // One command of three words, matching CmdCount 1. The third word, 0x0062, equals 98,
            // the length of the buffer below.
            eCamCommParams.CmdList =
                new UInt32[] {eCamCommParams.DeviceSn, 
                0x0345, 
                0x0062, 
                };
            eCamCommParams.CmdCount = 1;
            // Must hold at least 58 bytes for the reads at offsets 6, 32 and 56 in
            // Monitor_ReadSuccessfully_Update.
            eCamCommParams.DataBuffer = new byte[98];
            eCamCommParams.DataLength = 0;

            // Each completed read comes back through eCamMonitor_Completed, and the next read
            // starts only through Monitor_Resume.
            eCamMonitor.Run(eCamCommParams);
        }

        private void buttonItem_StopMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Stop();
        }

        private void Monitor_Stop()
        {
            eCamMonitor.Stop();
        }

        private void eCamMonitor_Completed(object sender, EventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(Monitor_ReadCompleteMethod, new object[] { e });
            }
        }

        /// <summary>
        /// A normal read is shown and the monitor is resumed for the next read, which keeps polling
        /// until Stop. Any other status, a timeout included, ends monitoring, whereas upload,
        /// download and format let a timeout through.
        /// </summary>
        private void Monitor_ReadComplete(EventArgs e)
        {
            ECamCommEventArgs eventData = e as ECamCommEventArgs;
            if (eventData == null)
            {
                MonitorCommunication_End();
                return;
            }
            if (eventData.IsCancelled)
            {
                MonitorCommunication_End();
                return;
            }

            if (eventData.CommStatus == COMM_STATUS_NORMAL)
            {
                Monitor_ReadSuccessfully_Update(eventData.CommParams);
                // Resume starts the next read, so a normal result keeps the cycle going until Stop
                // or a failed read.
                Monitor_Resume();
            }
            else
            {
                Monitor_Stop();
                string errMsg = GetCommMessage(eventData.CommStatus);
                ShowErrorMessage(errMsg);
                errMsg = GetCommonString("Osc_CommError");
                CommProgressText_Update(errMsg);
                MonitorCommunication_End();
            }
        }

        /// <summary>
        /// Offsets are bytes into the 98-byte reply buffer set up in Monitor_Start: an Int32 at 6
        /// and UInt16 values at 32 and 56. Values are decoded only while the parameter page is
        /// active.
        /// </summary>
        private void Monitor_ReadSuccessfully_Update(ECamCommParams commParams)
        {
            if (eCamController.ActivePageIndex == 0)
            {
                string[] monitorParams = new string[3];

                // master position
                byte[] cmdData = commParams.DataBuffer;
                int xOffset = 6;
                int intBufferVar = BitConverter.ToInt32(cmdData, xOffset);
                monitorParams[0] = intBufferVar.ToString();

                // ClutchMonitor
                xOffset = 32;
                UInt16 uintBufferVar = BitConverter.ToUInt16(cmdData, xOffset);
                // The raw value counts hundredths: 12345 shows as 123.45.
                float floatVar = (float)uintBufferVar / (float)100;
                monitorParams[1] = floatVar.ToString();

                xOffset = 56;
                UInt16 currValidECam = BitConverter.ToUInt16(cmdData, xOffset);
                monitorParams[2] = currValidECam.ToString();

                paramUserPane.MonitorParams_Update(monitorParams);

                // The chart is redrawn after the new values are set.
                paramUserPane.ECamParamsChart_Show();
            }
            // Advances the indicator on every successful read, whichever page is shown.
            // MonitorCommunication_End sets it back to 0.
            statePane.State++;
        }

        private void Monitor_Resume()
        {
            eCamMonitor.Resume();
        }
        #endregion

        #region ExportImport
        private void ExportImportButtons_Update(bool enable)
        {
            // Called from SwitchActivePage, so these buttons are enabled only on cam pages 1 to 4.
            buttonItem_ExportECamTable.Enabled = enable;
            buttonItem_ImportECamTable.Enabled = enable;
        }

        private void buttonItem_Export_Click(object sender, EventArgs e)
        {
            FileForm fileForm = new FileForm();
            fileForm.Text = this.Text + " - " + textExport;
            // The form's caption becomes the default export file name.
            fileForm.FileName = this.Text;
            fileForm.FileFilter = textEcmFileFilter;
            // Starts in the last folder used for an export or import.
            fileForm.FilePath = eCamController.GetRecentWorkPath();
            // The file dialog calls Export_CheckFileName before it accepts a name.
            fileForm.AttachCheckFileNameMethod(this.Export_CheckFileName);

            fileForm.StartPosition = FormStartPosition.CenterScreen;
            DialogResult result = fileForm.ShowDialog(this);
            if (result != DialogResult.OK)
            {
                return;
            }

            string fileName = fileForm.FileFullName;
            // Export
            try
            {
                // Any exception from the save is caught and shown with its message. The success
                // box appears only when the save returns normally.
                eCamController.Export_Save(fileName);
                string msg = textExportOK + "\n" + fileName;
                ShowMessage(msg, MessageIcon.Success, MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                string errMsg = textExportFail + "\n" + ex.Message;
                ShowErrorMessage(errMsg);
            }
            // update workpath
            string workPath = System.IO.Path.GetDirectoryName(fileName);
            // The folder is remembered even when the save failed.
            eCamController.SetRecentWorkPath(workPath);
        }

        private void buttonItem_Import_Click(object sender, EventArgs e)
        {
            FileForm dlg = new FileForm();
            dlg.Text = this.Text + " - " + textImport;
            // No default name is offered for import.
            dlg.FileName = "";
            dlg.FileFilter = textEcmFileFilter;
            dlg.FilePath = eCamController.GetRecentWorkPath();
            dlg.AttachCheckFileNameMethod(this.Import_CheckFileName);

            dlg.StartPosition = FormStartPosition.CenterScreen;
            DialogResult result = dlg.ShowDialog(this);
            if (result != DialogResult.OK)
            {
                return;
            }

            string importFileName = dlg.FileFullName;
            // Import
            try
            {
                // If Import_Load throws, ImportSuccessfully_Update is skipped and the form is not
                // refreshed.
                eCamController.Import_Load(importFileName);
                string msg = textImportOK + "\n" + importFileName;
                ShowMessage(msg, MessageIcon.Success, MessageBoxButtons.OK);
                // Success is reported before the form is refreshed from the imported data.
                ImportSuccessfully_Update();
            }
            catch (Exception ex)
            {
                string errMsg = textImportFail + "\n" + ex.Message;
                ShowErrorMessage(errMsg);
            }

            // update workpath
            string workPath = System.IO.Path.GetDirectoryName(importFileName);
            // As with export, the folder is remembered whether or not the import succeeded.
            eCamController.SetRecentWorkPath(workPath);
        }

        private void ImportSuccessfully_Update()
        {
            // Tabs are updated for the imported cam count before the tables are regenerated and
            // the active page is redrawn.
            ECamCountChanged_UpdatePages();
            ECamCountChanged_UpdateECamTables();
            SwitchActivePage(eCamController.ActivePageIndex);
            ECamParamsHasBeenUpdated_RaiseEvent();
        }

        private void buttonItem_ExportECamTable_Click(object sender, EventArgs e)
        {
            int eCamIndex = CurrentECamIndex();
            if (eCamIndex < 0)
            {
                return;
            }
            // title_head has no separator, so cam 2 gives the ECamA text followed directly by 2.
            // The default file name below adds a dash instead.
            string title_head = textECam + eCamIndex.ToString();

            FileForm fileForm = new FileForm();
            fileForm.Text = title_head + " - " + textExportECamTable;
            fileForm.FileName = textECam + "-" + eCamIndex.ToString();
            fileForm.FileFilter = textCsvFileFilter;
            fileForm.FilePath = eCamController.GetRecentWorkPath();
            fileForm.AttachCheckFileNameMethod(this.Export_CheckFileName);

            fileForm.StartPosition = FormStartPosition.CenterScreen;
            DialogResult result = fileForm.ShowDialog(this);
            if (result != DialogResult.OK)
            {
                return;
            }

            string fileName = fileForm.FileFullName;
            // Export
            try
            {
                eCamController.ExportECamTable_Save(eCamIndex, fileName);
                string msg = textExportOK + "\n" + fileName;
                ShowMessage(msg, MessageIcon.Success, MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                string errMsg = textExportFail + "\n" + ex.Message;
                ShowErrorMessage(errMsg);
            }
            // update workpath
            string workPath = System.IO.Path.GetDirectoryName(fileName);
            eCamController.SetRecentWorkPath(workPath);
        }

        private void buttonItem_ImportECamTable_Click(object sender, EventArgs e)
        {
            int eCamIndex = CurrentECamIndex();
            if (eCamIndex < 0)
            {
                return;
            }
            string title_head = textECam + eCamIndex.ToString();

            FileForm dlg = new FileForm();
            dlg.Text = title_head + " - " + textImportECamTable;
            dlg.FileName = textECam + "-" + eCamIndex.ToString();
            dlg.FileFilter = textCsvFileFilter;
            dlg.FilePath = eCamController.GetRecentWorkPath();
            dlg.AttachCheckFileNameMethod(this.Import_CheckFileName);

            dlg.StartPosition = FormStartPosition.CenterScreen;
            DialogResult result = dlg.ShowDialog(this);
            if (result != DialogResult.OK)
            {
                return;
            }

            string fileName = dlg.FileFullName;
            // Import
            try
            {
                // The file's entries come back as strings. Nothing reaches the cam until the check
                // below passes.
                string[] buffer = eCamController.ImportECamTable_Load(fileName);
                // Throws on a count mismatch or a non-integer entry. The catch below shows its
                // message, and nothing is applied.
                ImportECamTable_Check(eCamIndex, buffer);
                string msg = textImportOK + "\n" + fileName;
                ShowMessage(msg, MessageIcon.Success, MessageBoxButtons.OK);
                ImportECamTableSuccessfully_Update(eCamIndex, buffer);
            }
            catch (Exception ex)
            {
                string errMsg = textImportFail + "\n" + ex.Message;
                ShowErrorMessage(errMsg);
            }
            // update workpath
            string workPath = System.IO.Path.GetDirectoryName(fileName);
            eCamController.SetRecentWorkPath(workPath);
        }

        /// <summary>
        /// The file must hold exactly one Int32 per interpolation point, no more and no fewer.
        /// </summary>
        private void ImportECamTable_Check(int eCamIndex, string[] buffer)
        {
            // get eCamData
            ECamData eCamData = eCamController.GetECamData(eCamIndex);
            if ((eCamData == null) || (buffer == null))
            {
                // An exception without a message shows only the failure text.
                throw new Exception();
            }

            int count = buffer.Length;
            // With 1000 interpolation points, a file of 999 or 1001 entries is refused.
            if (count != eCamData.InterpPointsCount)
            {
                string msg = GetCommonString("ECam_ImportErrorA");
                throw new Exception(msg);
            }
            bool formatError = false;
            int iValue = 0;
            for (int index = 0; index < count; index++)
            {
                // Each entry must parse as an Int32 under the current culture with integer style.
                // "12.0" and a blank entry fail, while surrounding spaces and a leading sign are
                // accepted.
                if (!Int32.TryParse(buffer[index], out iValue))
                {
                    formatError = true;
                    break;
                }
            }
            // The scan stops at the first bad entry, and the message does not say which entry it
            // was.
            if (formatError)
            {
                string msg = GetCommonString("ECam_ImportErrorB");
                throw new Exception(msg);
            }
        }

        private void ImportECamTableSuccessfully_Update(int eCamIndex, string[] buffer)
        {
            int count = buffer.Length;
            int[] data = new int[count];
            for (int i = 0; i < count; i++)
            {
                // The parse results are ignored because ImportECamTable_Check has already shown
                // that every entry parses.
                Int32.TryParse(buffer[i], out data[i]);
            }

            // conver user unit to U (1pulse == 1 U)
            eCamController.ImportECamTable_Update(eCamIndex, data);
            // Drawn without regeneration, so the imported table is shown as loaded rather than
            // replaced by a generated curve.
            RefreshECam(eCamIndex, false);
        }

        /// <summary>
        /// Returns true to accept the name. A new name is accepted at once. An existing file needs
        /// confirmation, and one that throws IOException when opened for reading is refused.
        /// </summary>
        private bool Export_CheckFileName(string fileName, FileForm parent)
        {
            // file exist?
            if (!System.IO.File.Exists(fileName))
            {
                // A name for a file that does not exist yet needs no further checks.
                return true;
            }

            // file attribute
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
            if (fileInfo == null)
            {
                string warningMsg = GetCommonString("FileExistAndCantOverwrite") + ":\n" + fileName;
                parent.ShowWarningMessage(warningMsg);
                return false;
            }

            // test if the file is ready only
            try
            {
                // The stream is opened only to test access and is closed at once.
                System.IO.FileStream fileStream = fileInfo.OpenRead();
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                string confirmMsg = GetCommonString("WhetherOverwriteFile") + "\n" + fileName;
                // ShowQuestion belongs to the FileForm, so the overwrite question appears over the
                // file dialog.
                DialogResult dlgResult = parent.ShowQuestion(confirmMsg);
                if (dlgResult == DialogResult.Yes)
                {
                    return true;
                }
                return false;
            }
            catch (System.IO.IOException)
            {
                // Read-Only
                string warningMsg = GetCommonString("FileExistAndCantOverwrite") + ":\n" + fileName;
                parent.ShowWarningMessage(warningMsg);
                return false;
            }
        }

        /// <summary>
        /// Both .ecm and .csv are accepted here, so either import button takes either file type.
        /// </summary>
        private bool Import_CheckFileName(string fileName, FileForm parent)
        {
            // file exist?
            if (!System.IO.File.Exists(fileName))
            {
                // raise warning event
                string msg = GetCommonString("FileNotExist") + "\n" + fileName;
                parent.ShowWarningMessage(msg);
                return false;
            }

            // check Extension
            if ((!eCamController.IsEcmFile(fileName))
                && (!eCamController.IsCsvFile(fileName)))
            {
                // raise warning event
                string msg = GetCommonString("UnsupportedFile") + "\n" + fileName;
                parent.ShowWarningMessage(msg);
                return false;
            }

            // check file attribute
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
            if (fileInfo == null)
            {
                // raise warning event
                string msg = GetCommonString("ReadFileInfoFail") + "\n" + fileName;
                parent.ShowWarningMessage(msg);
                return false;
            }

            // test if the file is ready only
            try
            {
                // Opened only to test that the file can be read now. A file held open by another
                // program throws IOException here.
                System.IO.FileStream fileStream = fileInfo.OpenRead();
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                return true;
            }
            catch (System.IO.IOException)
            {
                // raise warning event
                string msg = GetCommonString("CanNotOpenOccupiedFile") + "\n" + fileName;
                parent.ShowWarningMessage(msg);
                return false;
            }
        }
        #endregion

        #region Comm
        /// <summary>
        /// Locks the toolbar, tabs and both panes until Communication_End, so no edit or second
        /// transfer can start during one. Monitoring uses MonitorCommunication_Start instead and
        /// leaves these enabled.
        /// </summary>
        private void Communication_Start()
        {
            barTools.Enabled = false;
            superTabStrip.Enabled = false;
            paramUserPane.Enabled = false;
            designUserPane.Enabled = false;
        }

        private void Communication_End()
        {
            barTools.Enabled = true;
            superTabStrip.Enabled = true;
            paramUserPane.Enabled = true;
            designUserPane.Enabled = true;
            // Resets the bar to 0 of 100 for the next transfer.
            CommProgressValue_Initialize(100, 0);
        }

        private void MonitorCommunication_Start()
        {
            // Only the monitor buttons and the pane's monitor state change, so editing stays
            // possible while monitoring runs.
            buttonItem_StartMonitor.Enabled = false;
            buttonItem_StopMonitor.Enabled = true;
            paramUserPane.MonitorState_Update(true);
        }

        private void MonitorCommunication_End()
        {
            buttonItem_StartMonitor.Enabled = true;
            buttonItem_StopMonitor.Enabled = false;
            paramUserPane.MonitorState_Update(false);
            paramUserPane.ECamParamsChart_Show();
            statePane.State = 0;
        }

        private void CommProgressText_Update(string msg)
        {
            // The progress bar's text serves as the status line for every transfer, for monitoring
            // errors, and for result messages.
            prgsBar.Text = msg;
        }

        private void CommProgressValue_Update(int prgsValue)
        {
            prgsBar.Value = prgsValue;
        }

        private void CommProgressValue_Initialize(int maximum, int prgsValue)
        {
            prgsBar.Minimum = 0;
            prgsBar.Maximum = maximum;
            prgsBar.Value = prgsValue;
        }
        #endregion

        #region Text-Language
        private string GetCommonString(string strName)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(strName);
        }

        private string GetECamMessage(string msgName)
        {
            return ECamText.GetMessage(msgName);
        }

        private string GetCommMessage(UInt32 commStatus)
        {
            // The status code is first mapped to a string key, and the key is then localised.
            string name = ServoLib.UI.Utility.CommStatusText.Get(commStatus);
            return ServoLib.Language.LanguageManager.GetCommonString(name);
        }

        private void ShowMessage(string msg, MessageIcon icon, MessageBoxButtons button)
        {
            // Every message is shown with this form as its owner.
            MessageService.ShowMessageBox(this, msg, icon, button);
        }

        private void ShowErrorMessage(string msg)
        {
            MessageService.ShowMessageBox(this, msg, MessageIcon.Error, MessageBoxButtons.OK);
        }
        #endregion
    }
}
