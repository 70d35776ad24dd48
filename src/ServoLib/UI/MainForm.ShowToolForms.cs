/*
 * Opens the tool windows of a servo drive project inside the main form and wires their events back
 * to it. Most tools follow one path: a parameterless Show method builds an ActivateFormEventArgs
 * for the default axis, with a name from GetNodeName and a caption from GetFormText, and passes it
 * to an overload. That overload checks the arguments and asks ActivateRegisteredForm whether a
 * form of that name is already registered; if not, it builds the form, attaches the project,
 * registers it and shows it as a borderless, fill-docked document page. Tuning, inertia and
 * auto-tune tools first go through ReadBeforeOpen_Run and then pick an older or AdvanceV2 form by
 * a PN1325 value, while port configuration and monitoring pick by drive feature flags. The debug
 * run form is a registered tool window owned by the main form, and encoder reset, hot reboot and
 * options open as modal dialogs.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using IXRANEX.MotorFile;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

using ServoLib.Project;
using ServoLib.Data;

#endregion

namespace ServoLib.UI
{
    public partial class MainForm : Form
    {

        #region delegate event

        #region OpenPortConfig
        /// <summary>
        /// Chooses among three port configuration editors for the axis in e. A null e, a missing
        /// axis, or a feature lookup that returns null makes the call do nothing. The feature
        /// lookup comes before ActivateRegisteredForm, so an axis without features never even
        /// brings an open editor forward. IoCfgEnabled selects the newer editors, and
        /// IsRxPlatformSeries then picks PortConfigFormX, which is attached per axis and reports
        /// with ActivateFormEventArgs, or PortConfigForm, which gets only the project and plain
        /// EventArgs. Otherwise the legacy DigitalIoSettingForm is built.
        /// </summary>
        private void ShowPortConfigForm(ActivateFormEventArgs e)
        {
            if (e == null) return;
            if (e.AxisInfoObject == null) return;

            // 檢查 Drive 功能可用性
            DriveFeature theDriveFeatures = this.theDrvInfo.GetDriveFeature(e.AxisInfoObject.AxisIndex);
            if (theDriveFeatures == null) return;

            // A true result means a form under this name is already registered, so no second
            // editor is built for the same name.
            if (ActivateRegisteredForm(e.FormName)) return;


            if (theDriveFeatures.IoCfgEnabled == true)
            {
                //Drive 特性支援新式，直接使用簡單編輯方式
                if (this.theDrvInfo.IsRxPlatformSeries() == true)
                {
                    PortConfigFormX newForm = new PortConfigFormX();
                    // TopLevel must be false before the form can be placed inside another
                    // container; Windows Forms refuses to add a top-level form as a child control.
                    newForm.TopLevel = false;

                    newForm.Icon = Resource.DiDoSetting_16x161;
                    // Name carries e.FormName, the key later used by ActivateRegisteredForm, by
                    // lookups and by closing; it is set before RegisterClientForm so the form is
                    // registered under it.
                    newForm.Name = e.FormName;
                    newForm.Text = e.FormText;
                    newForm.Attach(this.theDrvPrj, e.AxisInfoObject);
                    // Both handlers receive the axis through their ActivateFormEventArgs, so the
                    // follow-up parameter editor or monitor opens for the same axis as this
                    // editor.
                    newForm.SyncToParameterEditorCompleted += new EventHandler<ActivateFormEventArgs>(PortConfigFormX_SyncToParameterEditorCompleted);
                    newForm.ActivatePortMonitor += new EventHandler<ActivateFormEventArgs>(PortConfigFormX_ActivatePortMonitor);

                    // Callback 如何關閉表單
                    RegisterClientForm(newForm);
                    // Borderless and fill-docked, so the form fills its document page instead of
                    // showing its own window frame.
                    newForm.FormBorderStyle = FormBorderStyle.None;
                    newForm.Dock = DockStyle.Fill;
                    newForm.Show();
                    // The page is hosted only after the form is registered and shown, the same
                    // order every docked tool in this file keeps.
                    ShowClientDocumentPage(newForm);
                }
                else
                {
                    PortConfigForm newForm = new PortConfigForm();
                    newForm.TopLevel = false;

                    newForm.Icon = Resource.DiDoSetting_16x161;
                    newForm.Name = e.FormName;
                    newForm.Text = e.FormText;
                    // This editor is attached to the whole project, not to an axis, so its
                    // handlers below get plain EventArgs and fall back to the default axis.
                    newForm.Attach(this.theDrvPrj);
                    newForm.SyncToParameterEditorCompleted += new EventHandler(PortConfigForm_SyncToParameterEditorCompleted);
                    newForm.ActivatePortMonitor += new EventHandler(PortConfigForm_ActivatePortMonitor);

                    // Callback 如何關閉表單
                    RegisterClientForm(newForm);
                    newForm.FormBorderStyle = FormBorderStyle.None;
                    newForm.Dock = DockStyle.Fill;
                    newForm.Show();
                    ShowClientDocumentPage(newForm);
                }
            }else{
                //Drive 特性不支援新式，透過工程模式方式
                DigitalIoSettingForm newForm = new DigitalIoSettingForm();
                newForm.TopLevel = false;

                newForm.Icon = Resource.DiDoSetting_16x161;
                newForm.Name = e.FormName;
                newForm.Text = e.FormText;
                // The legacy editor takes the project through a property instead of an Attach
                // call.
                newForm.SrvProject = this.theDrvPrj;

                // 在 DataHandler 取得資料後執行，作後續 handling
                newForm.IoPortFuncSettingUpdated += new EventHandler(DigitalIoSettingForm_IoPortFuncSettingUpdated);

                // Callback 如何關閉表單
                RegisterClientForm(newForm);

                // Read Data from Drive
                DIOSetting_GetPortsConfigData();

                // The port data is copied before Show, so DIoData is already filled when the form
                // is first displayed.
                newForm.FormBorderStyle = FormBorderStyle.None;
                newForm.Dock = DockStyle.Fill;
                newForm.Show();
                ShowClientDocumentPage(newForm);
            }
        
        }
        /// <summary>
        /// Reuses the incoming args, overwriting FormName and FormText so they address the
        /// parameter editor of the same axis. The DIO tab is then selected by that rebuilt name,
        /// which is why FormName must be replaced before both calls.
        /// </summary>
        private void PortConfigFormX_SyncToParameterEditorCompleted(object sender, ActivateFormEventArgs e)
        {
            e.FormName = GetNodeName(e.AxisInfoObject, this.projectTree.TreeNodeNames.ParameterEditor);
            e.FormText = GetFormText(e.AxisInfoObject, this.projectTree.TreeNodeTexts.ParameterEditor);
            ShowParamEditorForm(e, false);// 再更新 editor data，以免被 refresh view 中 save editor data 覆蓋

            // 開啟DIO editor page
           this.ActiveParamEditorTabPage(e.FormName, (int)ParamEditorForm.TabPageNameIndex.DIO);

            // 略過回填新參數到 DigitalIoSettingForm, 因為還沒 reboot
        }
        /// <summary>
        /// Redirects to the digital I/O monitor of the axis in e; ShowPortMonitorForm brings an
        /// already registered monitor forward instead of building another.
        /// </summary>
        private void PortConfigFormX_ActivatePortMonitor(object sender, ActivateFormEventArgs e)
        {
            e.FormName = GetNodeName(e.AxisInfoObject, this.projectTree.TreeNodeNames.DigitalIoMonitor);
            e.FormText = GetFormText(e.AxisInfoObject, this.projectTree.TreeNodeTexts.DigitalIoMonitor);
            ShowPortMonitorForm(e);
        }

        /// <summary>
        /// The older editor reports no axis, so the parameter editor is looked up under the default
        /// axis name. If none is registered, or the registered form is not a ParametersForm,
        /// nothing happens; otherwise its values are reloaded with ShowNowValue.
        /// </summary>
        private void PortConfigForm_SyncToParameterEditorCompleted(object sender, EventArgs e)
        {
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            string paramEditorType = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.ParameterEditor);
            Form tmpForm = GetClientForm(paramEditorType);
            if (tmpForm == null) return;
            ParametersForm existedParamEditorForm = tmpForm as ParametersForm;
            if (existedParamEditorForm == null) return;
            existedParamEditorForm.ShowNowValue();
        }
        /// <summary>
        /// Opens the monitor for the default axis, matching the axis-less PortConfigForm that
        /// raised the event.
        /// </summary>
        private void PortConfigForm_ActivatePortMonitor(object sender, EventArgs e)
        {
            ShowPortMonitorForm();
        }

        // 取出 DIO 數位輸出輸入相關的參數數值
        private void DIOSetting_GetPortsConfigData()
        {
            Synchronizer.ToPortsData(this.theDrvPrj.DataMgr.PEditorData, this.theDrvPrj.DataMgr.DIoData);
        }

        // 數位輸出輸入設定表單的資料被更新時
        // 1. 將資料同步到 driveDataMgr
        // 2. 調整 DriveData 與 ParamEditor 值
        // 3. Update ParamEditor View
        private void DigitalIoSettingForm_IoPortFuncSettingUpdated(object sender, EventArgs e)
        {
            // The dirty flag is set before the view refresh, so the project counts as changed even
            // when no parameter editor is open to refresh.
            IoDataUpdated_UpdateParamEditorData();
            IoDataUpdated_RefreshParamEditorView();
        }

        // 表單已把選擇寫成 ParamEditor 的設定值
        private void IoDataUpdated_UpdateParamEditorData()
        {
            // The choice changed project data, so the project is marked unsaved.
            this.SetDirtyFlag();
        }

        // 讀取 ParameterEditor 提敘資訊更新到 View
        // PortsGroup_RefreshParamValueView
        private void IoDataUpdated_RefreshParamEditorView()
        {
            // Only the editor registered under the default axis name is looked up here.
            string ParamEditorNodeName = GetNodeName(CreateDefaultAxisInfo(), this.projectTree.TreeNodeNames.ParameterEditor);
            // Two checks guard the lookup: the name must be registered, and theClientFormMgr must
            // return a form. A registered form of a type other than ParamEditorForm is skipped
            // without notice.
            if (ClientFormIsRegistered(ParamEditorNodeName) == false) return;

            Form curForm = this.theClientFormMgr.GetForm(ParamEditorNodeName);
            if (curForm == null) return;

            ParamEditorForm theParamEditorForm = curForm as ParamEditorForm;
            if (theParamEditorForm != null)
            {
                theParamEditorForm.PortsGroup_RefreshParamValueView();
            }
            return;
        }
        #endregion


        #region OpenCANopenConfig


        /// <summary>
        /// CANopen configuration is keyed by the plain tree node name, not by a per-axis name from
        /// GetNodeName, so one instance serves the whole project. Unlike the other docked tools it
        /// also sets MdiParent to the main form.
        /// </summary>
        private void ShowCANopenConfigForm()
        {
            string nodeName = this.projectTree.TreeNodeNames.CANopenConfig;
            if (ActivateRegisteredForm(nodeName)) return;

            CANopenConfigForm newForm = new CANopenConfigForm();
            newForm.TopLevel = false;
            newForm.MdiParent = this;
            newForm.Name = nodeName;
            newForm.Text = this.projectTree.TreeNodeTexts.CANopenConfig;
            // The project is loaded before registration and Show, so the form has its data when it
            // is first displayed.
            newForm.LoadProject(this.theDrvPrj);

            // 註冊表單
            this.RegisterClientForm(newForm);

            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Show();
            this.ShowClientDocumentPage(newForm);
        }
        #endregion


        #region OpenMcTableForm

        /// <summary>
        /// Builds args for the default axis from the McTable tree entries; the overload below does
        /// the checks and the building.
        /// </summary>
        private void ShowMcTableForm()
        {
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            ActivateFormEventArgs acArgs = new ActivateFormEventArgs();
            acArgs.AxisInfoObject = axisInfo;
            acArgs.FormName = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.McTable);
            acArgs.FormText = GetFormText(axisInfo, this.projectTree.TreeNodeTexts.McTable);
            ShowMcTableForm(acArgs);
        }

        /// <summary> Show MC Table Editor </summary>
        /// <param name="e"></param>
        private void ShowMcTableForm(ActivateFormEventArgs e)
        {
            // A null e or missing axis returns silently, so the caller gets no sign that nothing
            // opened.
            if (e == null) return;
            if (e.AxisInfoObject == null) return;

            if (ActivateRegisteredForm(e.FormName)) return;
            McTableForm newForm = new McTableForm();
            newForm.TopLevel = false;
            newForm.Name = e.FormName;
            newForm.Text = e.FormText;
            // McTableForm takes the project and axis through LoadProject rather than Attach.
            newForm.LoadProject(this.theDrvPrj, e.AxisInfoObject);

            // 註冊表單
            RegisterClientForm(newForm);

            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Show();
            ShowClientDocumentPage(newForm);
        }

        #endregion


        #region Tune Free Form

        /// <summary>
        /// Default-axis wrapper whose name and caption come from the TuneFree tree node entries.
        /// </summary>
        private void ShowTuneFreeForm()
        {
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            ActivateFormEventArgs acArgs = new ActivateFormEventArgs();
            acArgs.AxisInfoObject = axisInfo;
            acArgs.FormName = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.TuneFree);
            acArgs.FormText = GetFormText(axisInfo, this.projectTree.TreeNodeTexts.TuneFree);
            ShowTuneFreeForm(acArgs);
        }

        /// <summary> Show Tune Free </summary>
        /// <param name="e"></param>
        private void ShowTuneFreeForm(ActivateFormEventArgs e)
        {
            // Callers must pass a non-null e, since FormName is read at once without the null
            // checks other overloads make. Only when no form of this name is registered does
            // ReadBeforeOpen_Run take over.
            if (ActivateRegisteredForm(e.FormName)) return;
            this.ReadBeforeOpen_Run(e);// 檢查 PN1325 值執行表單開啟
        }
        /// <summary>
        /// Builds the tuning form from a PN1325 value already in hand. Values below 800 pick the
        /// older TuneFreeForm and all others the AdvanceV2 one; for example 799 gives the older
        /// form and 800 the AdvanceV2 form. Both variants get the same name, icon, attachment and
        /// handlers, so the rest of the main form treats them alike.
        /// </summary>
        private void ShowTuneFreeForm(ActivateFormEventArgs e, ushort pn1325)
        {
            // 調諧無約束
            if (pn1325 < 800)
            {
                TuneFreeForm newForm = new TuneFreeForm();
                newForm.TopLevel = false;
                newForm.Icon = (System.Drawing.Icon)(ServoLib.UI.Resource.TuneFree_16x161);
                newForm.Name = e.FormName;
                newForm.Text = e.FormText;
                newForm.Attach(this.theDrvPrj, e.AxisInfoObject);
                newForm.RequestCloseTab += new EventHandler<EventArgs>(TuneFreeForm_RequestCloseTab);
                // The wizard request carries its own ActivateFormEventArgs, handled by
                // theTuneFreeForm_OpenInertiaIdentifyWizard below.
                newForm.OpenInertiaIdentifyWizard += new EventHandler<ActivateFormEventArgs>(theTuneFreeForm_OpenInertiaIdentifyWizard);

                // 註冊表單 (Callback 如何關閉表單)
                RegisterClientForm(newForm);
                newForm.FormBorderStyle = FormBorderStyle.None;
                newForm.Dock = DockStyle.Fill;
                newForm.Show();
                ShowClientDocumentPage(newForm);
            }
            else
            {
                // 調諧無約束
                ServoLib.UI.AdvanceV2.TuneFreeForm newForm = new ServoLib.UI.AdvanceV2.TuneFreeForm();
                newForm.TopLevel = false;
                newForm.Icon = (System.Drawing.Icon)(ServoLib.UI.Resource.TuneFree_16x161);
                newForm.Name = e.FormName;
                newForm.Text = e.FormText;
                newForm.Attach(this.theDrvPrj, e.AxisInfoObject);
                newForm.RequestCloseTab += new EventHandler<EventArgs>(TuneFreeForm_RequestCloseTab);
                newForm.OpenInertiaIdentifyWizard += new EventHandler<ActivateFormEventArgs>(theTuneFreeForm_OpenInertiaIdentifyWizard);

                // 註冊表單 (Callback 如何關閉表單)
                RegisterClientForm(newForm);
                newForm.FormBorderStyle = FormBorderStyle.None;
                newForm.Dock = DockStyle.Fill;
                newForm.Show();
                ShowClientDocumentPage(newForm);
            }
        }
        /// <summary>
        /// Closes the page named after the sender. That Name was set from e.FormName when the form
        /// was built, so it matches the registration key. A sender that is not a Form is ignored.
        /// </summary>
        void TuneFreeForm_RequestCloseTab(object sender, EventArgs e)
        {
            Form theForm = sender as Form;
            if (theForm != null)
            {
                this.CloseDocumentDockPage(theForm.Name);
            }
        }
        /// <summary>
        /// The form name and text are set on the event, and the wizard then opens for the
        /// requesting axis.
        /// </summary>
        void theTuneFreeForm_OpenInertiaIdentifyWizard(object sender, ActivateFormEventArgs e)
        {
            e.FormName = GetNodeName(e.AxisInfoObject, this.projectTree.TreeNodeNames.InertiaIdentify);
            e.FormText = GetFormText(e.AxisInfoObject, this.projectTree.TreeNodeTexts.InertiaIdentify);
            // ShowInertiaIdentifyForm also goes through ActivateRegisteredForm and
            // ReadBeforeOpen_Run, so a wizard already open for this axis is brought forward rather
            // than rebuilt.
            ShowInertiaIdentifyForm(e);
        }

        #endregion


        #region Inertia Identify Form

        /// <summary>
        /// Default-axis wrapper built from the InertiaIdentify tree entries.
        /// </summary>
        private void ShowInertiaIdentifyForm()
        {
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            ActivateFormEventArgs acArgs = new ActivateFormEventArgs();
            acArgs.AxisInfoObject = axisInfo;
            acArgs.FormName = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.InertiaIdentify);
            acArgs.FormText = GetFormText(axisInfo, this.projectTree.TreeNodeTexts.InertiaIdentify);
            ShowInertiaIdentifyForm(acArgs);
        }
        /// <summary> Show Inertia Identify</summary>
        /// <param name="e"></param>
        private void ShowInertiaIdentifyForm(ActivateFormEventArgs e)
        {
            // As with tuning, e must be non-null, and the PN1325 read decides which form the
            // overload below builds.
            if (ActivateRegisteredForm(e.FormName)) return;
            this.ReadBeforeOpen_Run(e);// 檢查 PN1325 值執行表單開啟
        }
        /// <summary>
        /// The threshold here is 700, lower than the 800 used for tuning. A PN1325 of 750 gives the
        /// AdvanceV2 InertiaIdForm here but the older TuneFreeForm in the tuning overload.
        /// </summary>
        private void ShowInertiaIdentifyForm(ActivateFormEventArgs e, ushort pn1325)
        {
            if (pn1325 < 700)
            {
                InertiaIdentifyForm newForm = new InertiaIdentifyForm();
                newForm.TopLevel = false;
                newForm.Icon = Resource.InertiaIdentify_16x161;
                newForm.Name = e.FormName;
                newForm.Text = e.FormText;
                newForm.Attach(this.theDrvPrj, e.AxisInfoObject);
                newForm.RequestCloseTab += new EventHandler<EventArgs>(InertiaIdentifyForm_RequestCloseTab);

                // 註冊表單 (Callback 如何關閉表單)
                RegisterClientForm(newForm);
                newForm.FormBorderStyle = FormBorderStyle.None;
                newForm.Dock = DockStyle.Fill;
                newForm.Show();
                ShowClientDocumentPage(newForm);
            }
            else
            {
                ServoLib.UI.AdvanceV2.InertiaIdForm newForm = new ServoLib.UI.AdvanceV2.InertiaIdForm();
                newForm.TopLevel = false;
                newForm.Icon = Resource.InertiaIdentify_16x161;
                newForm.Name = e.FormName;
                newForm.Text = e.FormText;
                newForm.Attach(this.theDrvPrj, e.AxisInfoObject);
                newForm.RequestCloseTab += new EventHandler<EventArgs>(InertiaIdentifyForm_RequestCloseTab);

                // 註冊表單 (Callback 如何關閉表單)
                RegisterClientForm(newForm);
                newForm.FormBorderStyle = FormBorderStyle.None;
                newForm.Dock = DockStyle.Fill;
                newForm.Show();
                ShowClientDocumentPage(newForm);
            }
        }
        /// <summary>
        /// Same close path as the tuning form; both inertia form variants subscribe to it.
        /// </summary>
        void InertiaIdentifyForm_RequestCloseTab(object sender, EventArgs e)
        {
            Form theForm = sender as Form;
            if (theForm != null)
            {
                this.CloseDocumentDockPage(theForm.Name);
            }
        }

        #endregion


        #region AutoTune Form

        /// <summary>
        /// The caption comes from TreeNodeTexts.AutoTuning, while the name comes from
        /// TreeNodeNames.AutoTune.
        /// </summary>
        private void ShowAutoTuneForm()
        {
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            ActivateFormEventArgs acArgs = new ActivateFormEventArgs();
            acArgs.AxisInfoObject = axisInfo;
            acArgs.FormName = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.AutoTune);
            acArgs.FormText = GetFormText(axisInfo, this.projectTree.TreeNodeTexts.AutoTuning);
            ShowAutoTuneForm(acArgs);
        }
        /// <summary> Show AutoTune Form </summary>
        /// <param name="e"></param>
        private void ShowAutoTuneForm(ActivateFormEventArgs e)
        {
            if (ActivateRegisteredForm(e.FormName)) return;
            this.ReadBeforeOpen_Run(e);// 檢查 PN1325 值執行表單開啟
        }
        /// <summary>
        /// Uses the same 700 threshold as inertia identification, so those two tools pick the same
        /// generation for one PN1325 value. For example, 699 gives AutoTuneForm and 700 gives
        /// AutoTuningForm.
        /// </summary>
        private void ShowAutoTuneForm(ActivateFormEventArgs e, ushort pn1325)
        {
            if (pn1325 < 700)
            {
                AutoTuneForm newForm = new AutoTuneForm();
                newForm.TopLevel = false;
                newForm.Icon = Resource.MotorWizard_16x161;
                newForm.Name = e.FormName;
                newForm.Text = e.FormText;
                newForm.Attach(this.theDrvPrj, e.AxisInfoObject);
                newForm.RequestCloseTab += new EventHandler<EventArgs>(AutoTuneForm_RequestCloseTab);

                // 註冊表單 (Callback 如何關閉表單)
                RegisterClientForm(newForm);
                newForm.FormBorderStyle = FormBorderStyle.None;
                newForm.Dock = DockStyle.Fill;
                newForm.Show();
                ShowClientDocumentPage(newForm);
            }
            else
            {
                ServoLib.UI.AdvanceV2.AutoTuningForm newForm = new ServoLib.UI.AdvanceV2.AutoTuningForm();
                newForm.TopLevel = false;
                newForm.Icon = Resource.MotorWizard_16x161;
                newForm.Name = e.FormName;
                newForm.Text = e.FormText;
                newForm.Attach(this.theDrvPrj, e.AxisInfoObject);
                newForm.RequestCloseTab += new EventHandler<EventArgs>(AutoTuneForm_RequestCloseTab);

                // 註冊表單 (Callback 如何關閉表單)
                RegisterClientForm(newForm);
                newForm.FormBorderStyle = FormBorderStyle.None;
                newForm.Dock = DockStyle.Fill;
                newForm.Show();
                ShowClientDocumentPage(newForm);
            }
        }
        /// <summary>
        /// Shared by AutoTuneForm and AutoTuningForm; it closes the page whose name matches the
        /// sender's Name.
        /// </summary>
        void AutoTuneForm_RequestCloseTab(object sender, EventArgs e)
        {
            Form theForm = sender as Form;
            if (theForm != null)
            {
                this.CloseDocumentDockPage(theForm.Name);
            }
        }
        #endregion


        #region EasyFFT Form

        /// <summary>
        /// Default-axis wrapper built from the EasyFFT tree entries.
        /// </summary>
        private void ShowEasyFFTForm()
        {
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            ActivateFormEventArgs acArgs = new ActivateFormEventArgs();
            acArgs.AxisInfoObject = axisInfo;
            acArgs.FormName = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.EasyFFT);
            acArgs.FormText = GetFormText(axisInfo, this.projectTree.TreeNodeTexts.EasyFFT);
            ShowEasyFFTForm(acArgs);
        }
        /// <summary> Show EasyFFT Form </summary>
        /// <param name="e"></param>
        private void ShowEasyFFTForm(ActivateFormEventArgs e)
        {
            // EasyFFT has no PN1325 read and only one form type, so it is built directly after the
            // name check.
            if (e == null) return;
            if (e.AxisInfoObject == null) return;
            if (ActivateRegisteredForm(e.FormName)) return;

            EasyFFTForm newForm = new EasyFFTForm();
            newForm.TopLevel = false;
            newForm.Icon = Resource.EasyFFT_16x16;
            newForm.Name = e.FormName;
            newForm.Text = e.FormText;
            // The close handler is subscribed before Attach here, unlike the tuning forms; either
            // way it is in place before the form is shown.
            newForm.RequestCloseTab += new EventHandler<EventArgs>(EasyFFTForm_RequestCloseTab);
            newForm.Attach(this.theDrvPrj, e.AxisInfoObject);

            // 註冊表單
            RegisterClientForm(newForm);
            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Show();
            ShowClientDocumentPage(newForm);
        }
        /// <summary>
        /// Closes the EasyFFT page by the sender's Name; a sender that is not a Form is ignored.
        /// </summary>
        void EasyFFTForm_RequestCloseTab(object sender, EventArgs e)
        {
            Form theForm = sender as Form;
            if (theForm != null)
            {
                this.CloseDocumentDockPage(theForm.Name);
            }
        }
        #endregion


        #region OpenCANopenMonitorForm

        /// <summary>
        /// Like CANopen configuration, this monitor is keyed by the plain tree node name and so is
        /// not per axis; it does not set MdiParent.
        /// </summary>
        private void ShowCANopenMonitorForm()
        {
            string nodeName = this.projectTree.TreeNodeNames.CANopenMonitor;
            if (ActivateRegisteredForm(nodeName)) return;

            CANopenMonitorForm newForm = new CANopenMonitorForm();
            newForm.TopLevel = false;
            newForm.Name = nodeName;
            newForm.Text = this.projectTree.TreeNodeTexts.CANopenMonitor;
            newForm.LoadProject(this.theDrvPrj);

            // 註冊表單
            this.RegisterClientForm(newForm);

            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Show();
            this.ShowClientDocumentPage(newForm);
        }
        #endregion


        #region OpenECatMonitorForm

        /// <summary>
        /// Default-axis wrapper built from the EcatMonitor tree entries.
        /// </summary>
        private void ShowEtherCATMonitorForm()
        {
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            ActivateFormEventArgs acArgs = new ActivateFormEventArgs();
            acArgs.AxisInfoObject = axisInfo;
            acArgs.FormName = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.EcatMonitor);
            acArgs.FormText = GetFormText(axisInfo, this.projectTree.TreeNodeTexts.EcatMonitor);
            ShowEtherCATMonitorForm(acArgs);
        }
        /// <summary> Show EtherCAT Monitor </summary>
        /// <param name="e"></param>
        private void ShowEtherCATMonitorForm(ActivateFormEventArgs e)
        {
            if (e == null) return;
            if (e.AxisInfoObject == null) return;

            // 系統中已存在的表單開啟動作
            if (ActivateRegisteredForm(e.FormName)) return;

            // EcatMonitorForm gets the project and axis through LoadProject.
            EcatMonitorForm newForm = new EcatMonitorForm();
            newForm.TopLevel = false;
            newForm.Name = e.FormName;
            newForm.Text = e.FormText;
            newForm.LoadProject(this.theDrvPrj, e.AxisInfoObject);

            // 註冊表單
            RegisterClientForm(newForm);
            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Show();
            ShowClientDocumentPage(newForm);
        }
        #endregion


        #region DigitalIoMonitor

        /// <summary>
        /// Opens the monitor for the default axis; the axis-less PortConfigForm reaches the monitor
        /// this way.
        /// </summary>
        private void ShowPortMonitorForm()
        {
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            ActivateFormEventArgs acArgs = new ActivateFormEventArgs();
            acArgs.AxisInfoObject = axisInfo;
            acArgs.FormName = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.DigitalIoMonitor);
            acArgs.FormText = GetFormText(axisInfo, this.projectTree.TreeNodeTexts.DigitalIoMonitor);
            ShowPortMonitorForm(acArgs);
        }
        /// <summary>
        /// Mirrors the branching of ShowPortConfigForm. The feature lookup gates everything,
        /// IoCfgEnabled and IsRxPlatformSeries choose PortMonitorFormX or PortMonitorForm, and
        /// otherwise the legacy DigitalIoMonitorForm is built. Only the legacy monitor gets the
        /// message manager and can ask for forced outputs or I/O settings.
        /// </summary>
        private void ShowPortMonitorForm(ActivateFormEventArgs e)
        {
            if (e == null) return;
            if (e.AxisInfoObject == null) return;

            // 檢查 Drive 功能可用性
            DriveFeature theDriveFeatures = this.theDrvInfo.GetDriveFeature(e.AxisInfoObject.AxisIndex);
            if (theDriveFeatures == null) return;

            if (ActivateRegisteredForm(e.FormName)) return;

            if (theDriveFeatures.IoCfgEnabled == true)
            {
                //Drive 特性支援新式，直接使用簡單編輯方式
                if (this.theDrvInfo.IsRxPlatformSeries() == true)
                {
                    PortMonitorFormX newForm = new PortMonitorFormX();
                    newForm.TopLevel = false;

                    newForm.Icon = Resource.DiDoMonitor_16x161;
                    newForm.Name = e.FormName;
                    newForm.Text = e.FormText;
                    // PortMonitorFormX is attached per axis, while PortMonitorForm below gets only
                    // the project.
                    newForm.Attach(this.theDrvPrj, e.AxisInfoObject);

                    // Callback 如何關閉表單
                    RegisterClientForm(newForm);
                    newForm.FormBorderStyle = FormBorderStyle.None;
                    newForm.Dock = DockStyle.Fill;
                    newForm.Show();
                    ShowClientDocumentPage(newForm);
                }
                else
                {
                    PortMonitorForm newForm = new PortMonitorForm();
                    newForm.TopLevel = false;

                    newForm.Icon = Resource.DiDoMonitor_16x161;
                    newForm.Name = e.FormName;
                    newForm.Text = e.FormText;
                    newForm.Attach(this.theDrvPrj);

                    // Callback 如何關閉表單
                    RegisterClientForm(newForm);
                    newForm.FormBorderStyle = FormBorderStyle.None;
                    newForm.Dock = DockStyle.Fill;
                    newForm.Show();
                    ShowClientDocumentPage(newForm);
                }

            }else{
                //Drive 特性不支援新式，透過工程模式方式
                DigitalIoMonitorForm newForm = new DigitalIoMonitorForm();
                newForm.TopLevel = false;

                newForm.Icon = Resource.DiDoMonitor_16x161;
                newForm.Name = e.FormName;
                newForm.Text = e.FormText;
                newForm.SrvProject = this.theDrvPrj;
                newForm.MsgMgr = this.msgMgr;
                // These two events send the user on to the debug run form's DIO page or to port
                // configuration.
                newForm.ActivateDoForce += new EventHandler(DigitalIoMonitorForm_ActivateDoForce);
                newForm.ActivateIoSetting += new EventHandler(DigitalIoMonitorForm_ActivateIoSetting);

                // 註冊表單
                RegisterClientForm(newForm);
                newForm.FormBorderStyle = FormBorderStyle.None;
                newForm.Dock = DockStyle.Fill;
                newForm.Show();
                ShowClientDocumentPage(newForm);
            }
        }
        /// <summary>
        /// ShowDebugRunForm runs first, so the form exists in the tool form set before its DIO page
        /// is selected. If a debug form was already registered, ShowDebugRunForm just returns and
        /// the existing form switches pages.
        /// </summary>
        void DigitalIoMonitorForm_ActivateDoForce(object sender, EventArgs e)
        {
            this.ShowDebugRunForm();
            this.ActiveDebugFormTabPage((int)DebugRunForm.TabPageNameIndex.DIO);
        }
        void DigitalIoMonitorForm_ActivateIoSetting(object sender, EventArgs e)
        {
            this.ShowPortConfigForm();
        }
        #endregion


        #region Encoder Reset

        /// <summary>
        /// Default-axis wrapper built from the EncoderReset tree entries.
        /// </summary>
        private void ShowEncoderResetForm()
        {
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            ActivateFormEventArgs acArgs = new ActivateFormEventArgs();
            acArgs.AxisInfoObject = axisInfo;
            acArgs.FormName = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.EncoderReset);
            acArgs.FormText = GetFormText(axisInfo, this.projectTree.TreeNodeTexts.EncoderReset);
            ShowEncoderResetForm(acArgs);
        }

        /// <summary> Open Encoder-Reset Tool </summary>
        /// <param name="e"></param>
        private void ShowEncoderResetForm(ActivateFormEventArgs e)
        {
            // Not a docked page: the form is modal and centred on screen, and ShowDialog(this)
            // blocks until it closes. No registration or name check is made, so each call builds a
            // new dialog.
            if (e == null) return;
            if (e.AxisInfoObject == null) return;

            EncoderResetForm newForm = new EncoderResetForm();
            newForm.Name = e.FormName;
            newForm.Text = e.FormText;
            newForm.Attach(this.theDrvPrj, e.AxisInfoObject);
            newForm.StartPosition = FormStartPosition.CenterScreen;
            newForm.ShowDialog(this);
        }
        #endregion


        #region Hot-Reboot
        /// <summary>
        /// Hot Reboot Drive
        /// 使用對話框顯示，移動主視窗也看不到子視窗
        /// </summary>
        private void ShowDriveHotRebootForm()
        {
            // Modal like encoder reset; the caption comes from the common string Main_Reboot
            // rather than from a tree node.
            DriveHotRebootForm newForm = new DriveHotRebootForm();
            newForm.Text = GetCommonString("Main_Reboot");
            newForm.Attach(this.theDrvPrj);
            newForm.StartPosition = FormStartPosition.CenterScreen;
            newForm.ShowDialog(this);
        }
        #endregion


        #region Options Form

        private void ShowOptionsForm()
        {
            // Needs no project or axis; it is shown modal with the caption from Main_Option.
            OptionsForm newForm = new OptionsForm();
            newForm.Text = GetCommonString("Main_Option");
            newForm.StartPosition = FormStartPosition.CenterScreen;
            newForm.ShowDialog(this);
        }
        #endregion


        #region DebugRunForm

        /// <summary>
        /// Default-axis wrapper built from the DebugRun tree entries.
        /// </summary>
        private void ShowDebugRunForm()
        {
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            ActivateFormEventArgs acArgs = new ActivateFormEventArgs();
            acArgs.AxisInfoObject = axisInfo;
            acArgs.FormName = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.DebugRun);
            acArgs.FormText = GetFormText(axisInfo, this.projectTree.TreeNodeTexts.DebugRun);
            ShowDebugRunForm(acArgs);
        }

        /// <summary> Open  </summary>
        /// <param name="e"></param>
        private void ShowDebugRunForm(ActivateFormEventArgs e)
        {
            // Runs as a separate tool window rather than a docked page. If IsToolFormRegistered
            // returns true, the call ends and no second debug form is built for that name.
            if (e == null) return;
            if (e.AxisInfoObject == null) return;

            if (this.IsToolFormRegistered(e.FormName)) return;
            DebugRunForm newForm = new DebugRunForm();
            newForm.Icon = Resource.Debug_16x161;
            newForm.Name = e.FormName;
            newForm.Text = e.FormText;
            newForm.Attach(this.theDrvPrj, e.AxisInfoObject);
            newForm.ActivateGainSetting += new EventHandler<ActivateFormEventArgs>(DebugRunForm_ActivateGainSetting);
            newForm.ActiveDigitalIoMonitor += new EventHandler<ActivateFormEventArgs>(DebugRunForm_ActiveDigitalIoMonitor);
            newForm.ActiveAlarmInfo += new EventHandler(DebugRunForm_ActiveAlarmInfo);
            // The message manager is handed over, as it is for the legacy I/O monitor.
            newForm.MsgMgr = msgMgr;

            // 註冊工具視窗，關閉後釋放 DebugRunForm 資源
            RegisterToolForm(newForm);
            // Show(this) makes the main form its owner, so the window stays above the main window
            // and is minimized and closed along with it.
            newForm.StartPosition = FormStartPosition.CenterScreen;
            newForm.Show(this);
        }

        /// <summary>
        /// 開啟已存在(在背景執行)的工具表單
        /// 切換到指定頁面
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ActiveDebugFormTabPage(int pageIndex)
        {
            // The lookup uses the default axis name in singletonToolForms, the same key
            // ShowDebugRunForm() builds, so it finds a form opened through that wrapper. A
            // missing, differently typed or disposed form makes the call do nothing.
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            string formNodeName = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.DebugRun);
            Form tmpForm = this.singletonToolForms.GetForm(formNodeName);
            if (tmpForm == null) return;
            DebugRunForm existedDebugRunForm = tmpForm as DebugRunForm;
            if (existedDebugRunForm == null) return;
            if (existedDebugRunForm.IsDisposed == true) return;
            existedDebugRunForm.ActivePage(pageIndex);
        }

        /// <summary>
        /// Opens the I/O monitor for the axis the debug form reports, rewriting the name and
        /// caption of e first.
        /// </summary>
        void DebugRunForm_ActiveDigitalIoMonitor(object sender, ActivateFormEventArgs e)
        {
            e.FormName = GetNodeName(e.AxisInfoObject, this.projectTree.TreeNodeNames.DigitalIoMonitor);
            e.FormText = GetFormText(e.AxisInfoObject, this.projectTree.TreeNodeTexts.DigitalIoMonitor);
            ShowPortMonitorForm(e);
        }
        void DebugRunForm_ActiveAlarmInfo(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Opens or brings forward the parameter editor for the reported axis, then selects its
        /// gain tab. The tab switch addresses the editor by the name set in the first line.
        /// </summary>
        void DebugRunForm_ActivateGainSetting(object sender, ActivateFormEventArgs e)
        {
            e.FormName = GetNodeName(e.AxisInfoObject, this.projectTree.TreeNodeNames.ParameterEditor);
            e.FormText = GetFormText(e.AxisInfoObject, this.projectTree.TreeNodeTexts.ParameterEditor);
            ShowParamEditorForm(e);

            // 開啟"增益"頁面
            this.ActiveParamEditorTabPage(e.FormName, (int)ParamEditorForm.TabPageNameIndex.GAIN);
        }
        #endregion


        #region Drive Status Monitor

        /// <summary>
        /// Default-axis wrapper built from the StatusMonitor tree entries.
        /// </summary>
        private void ShowParamMonitorForm()
        {
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            ActivateFormEventArgs acArgs = new ActivateFormEventArgs();
            acArgs.AxisInfoObject = axisInfo;
            acArgs.FormName = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.StatusMonitor);
            acArgs.FormText = GetFormText(axisInfo, this.projectTree.TreeNodeTexts.StatusMonitor);
            ShowParamMonitorForm(acArgs);
        }
        /// <summary> Show Param Monitor </summary>
        /// <param name="e"></param>
        private void ShowParamMonitorForm(ActivateFormEventArgs e)
        {
            if (e == null) return;
            if (e.AxisInfoObject == null) return;

            // 系統中已存在的表單開啟動作
            if (ActivateRegisteredForm(e.FormName)) return;

            ParamMonitorForm newForm = new ParamMonitorForm();
            newForm.TopLevel = false;
            newForm.Icon = Resource.StatusMonitor_16x161;
            newForm.Name = e.FormName;
            newForm.Text = e.FormText;
            // ParamMonitorForm is attached per axis, so monitors for different axes are registered
            // under different names.
            newForm.Attach(this.theDrvPrj, e.AxisInfoObject);

            // 註冊表單
            RegisterClientForm(newForm);
            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Show();
            ShowClientDocumentPage(newForm);
        }
        #endregion


        #region Object Dictionary Monitor (for RXP)

        /// <summary>
        /// Default-axis wrapper built from the ObjectDictionaryMonitor tree entries.
        /// </summary>
        private void ShowObjectDictionaryMonitorForm_620()
        {
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            ActivateFormEventArgs acArgs = new ActivateFormEventArgs();
            acArgs.AxisInfoObject = axisInfo;
            acArgs.FormName = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.ObjectDictionaryMonitor);
            acArgs.FormText = GetFormText(axisInfo, this.projectTree.TreeNodeTexts.ObjectDictionaryMonitor);
            ShowObjectDictionaryMonitorForm_620(acArgs);
        }
        // 只允許 RX+ 使用
        private void ShowObjectDictionaryMonitorForm_620(ActivateFormEventArgs e)
        {
            // The drive feature result is only checked for null; no flag is read from it, so any
            // axis that has a feature entry can open this monitor.
            if (e == null) return;
            if (e.AxisInfoObject == null)  return;

            // 檢查 Drive 功能可用性
            DriveFeature theDriveFeatures = this.theDrvInfo.GetDriveFeature(e.AxisInfoObject.AxisIndex);
            if (theDriveFeatures == null) return;

            // 系統中已存在的表單開啟動作
            if (ActivateRegisteredForm(e.FormName)) return;

            ObjectDictionaryMonitorForm newForm = new ObjectDictionaryMonitorForm();
            newForm.TopLevel = false;
            newForm.Icon = Resource.MotorWizard_16x161;
            newForm.Name = e.FormName;
            newForm.Text = e.FormText;
            newForm.Attach(this.theDrvPrj, e.AxisInfoObject);

            // 註冊表單
            RegisterClientForm(newForm);
            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Show();
            ShowClientDocumentPage(newForm);
        }
        #endregion


        #region Alarm Info.

        /// <summary>
        /// Builds args for the default axis from the AlarmInfo tree entries and hands them to the
        /// overload that takes ActivateFormEventArgs.
        /// </summary>
        private void ShowAlarmInfoForm()
        {
            AxisInfo axisInfo = CreateDefaultAxisInfo();
            ActivateFormEventArgs acArgs = new ActivateFormEventArgs();
            acArgs.AxisInfoObject = axisInfo;
            acArgs.FormName = GetNodeName(axisInfo, this.projectTree.TreeNodeNames.AlarmInfo);
            acArgs.FormText = GetFormText(axisInfo, this.projectTree.TreeNodeTexts.AlarmInfo);
            ShowAlarmInfoForm(acArgs);
        }
        #endregion

        #endregion

    }
}
