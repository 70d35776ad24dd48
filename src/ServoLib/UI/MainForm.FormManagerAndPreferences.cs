/*
 * Opens the program's client windows as tabs in a dock site and keeps the Window menu, status bar
 * and user preferences in step with them. A show request first asks the client form manager
 * whether a form with that name is already registered. If it is, the existing tab is brought
 * forward. If not, a new child form is created, registered, and passed to ShowClientDocumentPage,
 * which wraps it in a tab and rebuilds the menu and status text from the registry. Closing a tab
 * closes and disposes its form, removes empty extra bars, and rebuilds the menu again. Tab names
 * double as registry keys, so each form's Name must stay equal to its tab's Name.
 */
using System;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using DevComponents.DotNetBar;
using PortComm;
using ServoLib;
using ServoLib.File;
using ServoLib.Project;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI
{
    public partial class MainForm : Form
    {
        #region Methods

        /// <summary>
        /// Chooses among three alarm monitor types by drive series. An Rx-platform 620 drive gets
        /// AlarmMonitorFormXX, any other Rx-platform drive gets AlarmMonitorFormX, and every other
        /// drive gets AlarmMonitorForm, which loads only the project and no axis. A null argument
        /// or a null axis returns without doing anything.
        /// </summary>
        private void ShowAlarmInfoForm(ActivateFormEventArgs e)
        {
            if (e == null)
            { return; }

            if (e.AxisInfoObject == null)
            { return; }

            // A form already registered under this name is shown again rather than duplicated, so
            // at most one alarm window exists per name.
            if (ActivateRegisteredForm(e.FormName))
            { return; }

            if (theDrvInfo.IsRxPlatformSeries())
            {
                if (theDrvInfo.Is620Series())
                {
                    var clientForm = new AlarmMonitorFormXX();
                    // A Form must have TopLevel set to false before it can be added as a child
                    // control of the dock panel; WinForms rejects top-level forms in a control
                    // collection.
                    clientForm.TopLevel = false;
                    clientForm.Icon = Resource.AlarmInfo_16x161;
                    clientForm.Name = e.FormName;
                    clientForm.Text = e.FormText;
                    clientForm.LoadProject(theDrvPrj, e.AxisInfoObject);
                    // Registration comes before ShowClientDocumentPage because that call rebuilds
                    // the Window menu from the registry, and the new form must already be listed
                    // there.
                    RegisterClientForm(clientForm);
                    clientForm.FormBorderStyle = FormBorderStyle.None;
                    clientForm.Dock = DockStyle.Fill;
                    clientForm.Show();
                    ShowClientDocumentPage(clientForm);
                }
                else
                {
                    var clientForm = new AlarmMonitorFormX();
                    clientForm.TopLevel = false;
                    clientForm.Icon = Resource.AlarmInfo_16x161;
                    clientForm.Name = e.FormName;
                    clientForm.Text = e.FormText;
                    clientForm.LoadProject(theDrvPrj, e.AxisInfoObject);
                    RegisterClientForm(clientForm);
                    clientForm.FormBorderStyle = FormBorderStyle.None;
                    clientForm.Dock = DockStyle.Fill;
                    clientForm.Show();
                    ShowClientDocumentPage(clientForm);
                }
            }
            else
            {
                var clientForm = new AlarmMonitorForm();
                clientForm.TopLevel = false;
                clientForm.Icon = Resource.AlarmInfo_16x161;
                clientForm.Name = e.FormName;
                clientForm.Text = e.FormText;
                clientForm.LoadProject(theDrvPrj);
                RegisterClientForm(clientForm);
                clientForm.FormBorderStyle = FormBorderStyle.None;
                clientForm.Dock = DockStyle.Fill;
                clientForm.Show();
                ShowClientDocumentPage(clientForm);
            }
        }

        /// <summary>
        /// Unlike the axis-based forms, the registry key here is the bare tree node name with no
        /// axis prefix. The two subscribed events push changes made in the motion debug window back
        /// into the parameter editor data.
        /// </summary>
        private void ShowMotionDebugForm()
        {
            var formName = projectTree.TreeNodeNames.MotionDebug;

            if (ActivateRegisteredForm(formName))
            { return; }

            var clientForm = new MotionDebugForm();
            clientForm.TopLevel = false;
            clientForm.Icon = Resource.MotionDebug_16x161;
            clientForm.Name = formName;
            // The caption is the localized common string followed directly by the tree node text,
            // with no separator added.
            clientForm.Text = GetCommonString("MotionControl") + projectTree.TreeNodeTexts.MotionDebug;

            clientForm.SrvProject = theDrvPrj;
            clientForm.MsgMgr = msgMgr;
            clientForm.MCDataUpdated += MotionDebugForm_MCDataUpdated;
            clientForm.MCParamUpdated += MotionDebugForm_MCParamUpdated;

            RegisterClientForm(clientForm);
            // Copies the current parameter editor values into the motion-control data after
            // registration and before the window is shown.
            MotionDebug_GetParamsData();

            clientForm.FormBorderStyle = FormBorderStyle.None;
            clientForm.Dock = DockStyle.Fill;
            clientForm.Show();
            ShowClientDocumentPage(clientForm);
        }

        /// <summary>
        /// Runs in the editor-to-motion-control direction (PEditorData to McData). The
        /// MCDataUpdated and MCParamUpdated handlers run the opposite way.
        /// </summary>
        private void MotionDebug_GetParamsData()
        {
            ServoLib.Data.Synchronizer.ToMCData(theDrvPrj.DataMgr.PEditorData, theDrvPrj.DataMgr.McData);
        }

        /// <summary>
        /// A whole-data change syncs everything back into the editor data, marks the project dirty,
        /// then refreshes any open parameter editor view.
        /// </summary>
        private void MotionDebugForm_MCDataUpdated(object sender, EventArgs e)
        {
            MCDataUpdated_UpdateParamEditorData();
            MCDataUpdated_RefreshParamEditorView();
        }

        private void MotionDebugForm_MCParamUpdated(object sender, EventArgs e)
        {
            // The event carries the changed parameter address as its sender, boxed as a uint. The
            // unboxing cast succeeds only for exactly that type.
            uint address = (uint)sender;
            MCParamUpdated_UpdateParamEditorData(address);
            MCDataUpdated_RefreshParamEditorView();
        }

        /// <summary>
        /// Syncs just the one parameter at this address into the editor data. SetDirtyFlag then
        /// records the project as having unsaved changes.
        /// </summary>
        private void MCParamUpdated_UpdateParamEditorData(uint address)
        {
            ServoLib.Data.Synchronizer.FromMCParam(theDrvPrj.DataMgr.PEditorData, theDrvPrj.DataMgr.McData, address);
            SetDirtyFlag();
        }

        private void MCDataUpdated_UpdateParamEditorData()
        {
            ServoLib.Data.Synchronizer.FromMCData(theDrvPrj.DataMgr.PEditorData, theDrvPrj.DataMgr.McData);
            SetDirtyFlag();
        }

        /// <summary>
        /// Finds the parameter editor under the default axis name. If it is open and really a
        /// ParamEditorForm, only its PLC group value view is redrawn. A missing or unregistered
        /// editor is silently skipped.
        /// </summary>
        private void MCDataUpdated_RefreshParamEditorView()
        {
            var formName = GetNodeName(CreateDefaultAxisInfo(), projectTree.TreeNodeNames.ParameterEditor);
            // Both checks are needed: the registry check screens out unknown names, and the null
            // check covers a lookup that still returns nothing.
            if (!ClientFormIsRegistered(formName))
            { return; }

            var clientForm = theClientFormMgr.GetForm(formName);
            if (clientForm == null)
            { return; }

            var paramForm = clientForm as ParamEditorForm;
            if (paramForm != null)
            {
                paramForm.PLCGroup_RefreshParamValueView();
            }
        }

        /// <summary>
        /// Builds form arguments for the default axis and delegates, so menu entry points and
        /// tree-node entry points share one code path.
        /// </summary>
        private void ShowPositionDebugForm()
        {
            var axisInfo = CreateDefaultAxisInfo();

            var e = new ActivateFormEventArgs();
            e.AxisInfoObject = axisInfo;
            e.FormName = GetNodeName(axisInfo, projectTree.TreeNodeNames.PositionDebug);
            e.FormText = GetFormText(axisInfo, projectTree.TreeNodeTexts.PositionDebug);
            ShowPositionDebugForm(e);
        }

        /// <summary>
        /// Same lifecycle as the other docked forms. The form is attached to the project and axis,
        /// and the motion-control data is refreshed from the editor data before showing.
        /// </summary>
        private void ShowPositionDebugForm(ActivateFormEventArgs e)
        {
            if (e == null)
            { return; }

            if (e.AxisInfoObject == null)
            { return; }

            if (ActivateRegisteredForm(e.FormName))
            { return; }

            var clientForm = new PositionDebugForm();
            clientForm.TopLevel = false;
            clientForm.Icon = Resource.MotionDebug_16x161;
            clientForm.Name = e.FormName;
            clientForm.Text = e.FormText;
            clientForm.Attach(theDrvPrj, e.AxisInfoObject);

            RegisterClientForm(clientForm);
            MotionDebug_GetParamsData();

            clientForm.FormBorderStyle = FormBorderStyle.None;
            clientForm.Dock = DockStyle.Fill;
            clientForm.Show();
            ShowClientDocumentPage(clientForm);
        }

        /// <summary>
        /// Builds the key exactly as the first variant does, from the default axis and the
        /// PositionDebug node name. Whichever variant opens first therefore occupies that key, and
        /// a later call to the other variant just reactivates it.
        /// </summary>
        private void ShowPositionDebugForm_V2()
        {
            var axisInfo = CreateDefaultAxisInfo();

            var e = new ActivateFormEventArgs();
            e.AxisInfoObject = axisInfo;
            e.FormName = GetNodeName(axisInfo, projectTree.TreeNodeNames.PositionDebug);
            e.FormText = GetFormText(axisInfo, projectTree.TreeNodeTexts.PositionDebug);
            ShowPositionDebugForm_V2(e);
        }

        /// <summary>
        /// Unlike the first variant, this one does not copy editor data into the motion-control
        /// data before showing.
        /// </summary>
        private void ShowPositionDebugForm_V2(ActivateFormEventArgs e)
        {
            if (e == null)
            { return; }

            if (e.AxisInfoObject == null)
            { return; }

            if (ActivateRegisteredForm(e.FormName))
            { return; }

            var clientForm = new PositionDebugX.PositionDebugForm();
            clientForm.TopLevel = false;
            clientForm.Icon = Resource.MotionDebug_16x161;
            clientForm.Name = e.FormName;
            clientForm.Text = e.FormText;
            clientForm.Attach(theDrvPrj, e.AxisInfoObject);

            RegisterClientForm(clientForm);

            clientForm.FormBorderStyle = FormBorderStyle.None;
            clientForm.Dock = DockStyle.Fill;
            clientForm.Show();
            ShowClientDocumentPage(clientForm);
        }

        /// <summary>
        /// The device info window is modal and is never registered or docked. Its two events let it
        /// read and write the project's recent file path while it is open.
        /// </summary>
        private void ShowDeviceInfoForm()
        {
            var clientForm = new DeviceInfo.DeviceInfoForm();
            clientForm.Text = GetCommonString("DeviceInfo");
            clientForm.SrvProject = theDrvPrj;
            clientForm.GetFilePath += DeviceInfoForm_GetFilePath;
            clientForm.SetFilePath += DeviceInfoForm_SetFilePath;
            clientForm.ShowDialog(this);
        }

        /// <summary>
        /// Supplies the project's remembered path as the form's starting directory.
        /// </summary>
        private void DeviceInfoForm_GetFilePath(object sender, EventArgs e)
        {
            var sourceForm = sender as DeviceInfo.DeviceInfoForm;
            if (sourceForm != null)
            {
                sourceForm.DefaultFilePath = theDrvPrj.UserPreference.GetRecentPath();
            }
        }

        /// <summary>
        /// Saves whatever path the form ended with back into the project's preferences.
        /// </summary>
        private void DeviceInfoForm_SetFilePath(object sender, EventArgs e)
        {
            var sourceForm = sender as DeviceInfo.DeviceInfoForm;
            if (sourceForm != null)
            {
                theDrvPrj.UserPreference.SetRecentPath(sourceForm.DefaultFilePath);
            }
        }

        /// <summary>
        /// Modeless, owned by the main form, and not registered, so each call opens a new
        /// independent window.
        /// </summary>
        private void ShowPnMonitorForm()
        {
            var pnForm = new PnMonitorForm();
            pnForm.StartPosition = FormStartPosition.CenterScreen;
            pnForm.SrvProject = this.theDrvPrj;
            pnForm.Show(this);
        }

        private void ShowAboutForm()
        {
            var aboutForm = new AboutForm();
            aboutForm.Text = GetCommonString("About");
            aboutForm.ShowDialog(this);
        }

        /// <summary>
        /// Builds the registry key for an axis-specific form. For example, AxisName "Axis1" and
        /// name "PositionDebug" give "Axis1_PositionDebug". A null AxisName concatenates as empty,
        /// giving "_PositionDebug".
        /// </summary>
        private string GetNodeName(ServoLib.Data.AxisInfo axisInfo, string name)
        {
            return axisInfo.AxisName + "_" + name;
        }

        /// <summary>
        /// The bare text is used only when the axis has no text and its index is 0. Otherwise the
        /// axis text is prefixed. For example, AxisText "A" with text "Alarm" gives "A: Alarm", and
        /// an empty AxisText at index 1 gives ": Alarm".
        /// </summary>
        private string GetFormText(ServoLib.Data.AxisInfo axisInfo, string text)
        {
            if (string.IsNullOrEmpty(axisInfo.AxisText) && axisInfo.AxisIndex == 0)
            {
                return text;
            }
            else
            {
                return axisInfo.AxisText + ": " + text; 
            }
        }

        #endregion //Methods

        #region Form Manager

        private void InitializeFormManager()
        {
        }

        private void RegisterClientForm(Form form)
        {
            theClientFormMgr.RegisterForm(form);
        }

        private Form GetClientForm(string formName)
        {
            return theClientFormMgr.GetForm(formName);
        }

        /// <summary>
        /// Returns true and brings the existing tab forward when the name is registered. Callers
        /// treat true as "already open, do not create another".
        /// </summary>
        private bool ActivateRegisteredForm(string formName)
        {
            var clientForm = theClientFormMgr.GetForm(formName);
            if (clientForm != null)
            {
                ShowClientDocumentPage(clientForm);
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool ClientFormIsRegistered(string formName)
        {
            return theClientFormMgr.IsRegistered(formName);
        }

        /// <summary>
        /// Rebuilds the list of open windows under the Window menu. Every entry below Close All is
        /// dropped, then one entry per registered form is appended in registry order. Close All is
        /// enabled only when at least one form exists.
        /// </summary>
        private void ClientFormList_MenuItems_Update()
        {
            var indexClosingWindow = menuItem_Window.SubItems.IndexOf(menuItem_CloseAllWindow);
            var lastIndex = menuItem_Window.SubItems.Count - 1;
            // Removal runs from the end back toward Close All, so each RemoveAt leaves the indexes
            // still to be removed unchanged.
            for (int index = lastIndex; index > indexClosingWindow; index--)
            {
                menuItem_Window.SubItems.RemoveAt(index);
            }

            var names = theClientFormMgr.GetFormNames();
            Form clientForm;
            ButtonItem subitem;
            string text;
            var length = names.Length;
            for (int i = 0; i < length; i++)
            {
                clientForm = theClientFormMgr.GetForm(names[i]);
                // The ampersand makes the number a menu mnemonic. For example, the third form,
                // titled "Alarm", becomes "&3 Alarm" and is selectable with the 3 key.
                text = "&" + (i + 1).ToString() + " " + clientForm.Text;
                // The entry's Name is the form name, which the click handler uses to find the form
                // again.
                subitem = new ButtonItem(clientForm.Name, text);
                subitem.Click += ClientFormList_MenuItem_Click;
                if (i == 0)
                {
                    // Only the first list entry starts a group, putting a separator between the
                    // fixed Window commands and the form list.
                    subitem.BeginGroup = true;
                }
                menuItem_Window.SubItems.Add(subitem);
            }

            menuItem_CloseAllWindow.Enabled = (length > 0);
        }

        private void ClientFormList_MenuItem_Click(object sender, EventArgs e)
        {
            var subitem = sender as ButtonItem;
            if (subitem == null)
            { return; }

            ActivateRegisteredForm(subitem.Name);
        }

        /// <summary>
        /// Does nothing when no tab is selected or focused, because GetActiveClientFormName then
        /// returns an empty string.
        /// </summary>
        private void ActiveClientFormChanged_Update()
        {
            var formName = GetActiveClientFormName();
            if (string.IsNullOrWhiteSpace(formName))
            { return; }

            ActiveClientFormChanged_Update(formName);
        }

        /// <summary>
        /// Checks only the Window menu entry whose name matches the active form. The status bar
        /// shows "Ready" when no forms are registered, and otherwise the active form's caption.
        /// </summary>
        private void ActiveClientFormChanged_Update(string formName)
        {
            // Form List check mark
            ButtonItem subitem;

            var indexClosingWindow = menuItem_Window.SubItems.IndexOf(menuItem_CloseAllWindow);
            var lastIndex = menuItem_Window.SubItems.Count - 1;
            for (int index = lastIndex; index > indexClosingWindow; index--)
            {
                // Relies on every entry after Close All being a ButtonItem added by the list
                // rebuild.
                subitem = menuItem_Window.SubItems[index] as ButtonItem;
                subitem.Checked = (subitem.Name == formName);
            }

            // Message
            Form clientForm;
            if (theClientFormMgr.FormsCount == 0)
            {
                var ready = GetCommonString("Ready");
                StatusBar_ShowMessage(ready);
            }
            else
            {
                // If the name is not registered, the status message is left as it was.
                clientForm = theClientFormMgr.GetForm(formName);
                if (clientForm != null)
                {
                    StatusBar_ShowMessage(clientForm.Text);
                }
            }
        }

        /// <summary>
        /// Only bar_Document exists when this runs. Bars added to the dock site later are hooked up
        /// in DockSite_Client_ControlAdded.
        /// </summary>
        private void InitializeDockSite_Client()
        {
            dockSite_Client.ControlAdded += DockSite_Client_ControlAdded;
            dockSite_Client.ControlRemoved += DockSite_Client_ControlRemoved;
            bar_Document.DockTabChange += bar_Document_DockTabChange;
            bar_Document.DockTabClosing += Bar_Document_DockTabClosing;
            bar_Document.DockTabClosed += Bar_Document_DockTabClosed;
        }

        /// <summary>
        /// Gives any bar added to the client dock site the same three tab handlers. Detaching
        /// before attaching keeps each handler subscribed once, even if the same bar is added
        /// again.
        /// </summary>
        private void DockSite_Client_ControlAdded(object sender, ControlEventArgs e)
        {
            var bar = e.Control as Bar;
            if (bar != null)
            {
                bar.DockTabChange -= bar_Document_DockTabChange;
                bar.DockTabChange += bar_Document_DockTabChange;

                bar.DockTabClosing -= Bar_Document_DockTabClosing;
                bar.DockTabClosing += Bar_Document_DockTabClosing;

                bar.DockTabClosed -= Bar_Document_DockTabClosed;
                bar.DockTabClosed += Bar_Document_DockTabClosed;
            }
        }

        private void DockSite_Client_ControlRemoved(object sender, ControlEventArgs e)
        {
        }

        private void bar_Document_DockTabChange(object sender, DockTabChangeEventArgs e)
        {
            // A tab change with no new tab leaves the menu checks and status text untouched.
            if (e.NewTab != null)
            {
                ActiveClientFormChanged_Update(e.NewTab.Name);
            }
        }

        /// <summary>
        /// Ties a tab's lifetime to its hosted form. Tabs whose name matches no registered form are
        /// removed without further checks.
        /// </summary>
        private void Bar_Document_DockTabClosing(object sender, DockTabClosingEventArgs e)
        {
            if (e.DockContainerItem != null)
            {
                var clientForm = theClientFormMgr.GetForm(e.DockContainerItem.Name);
                if (clientForm != null)
                {
                    clientForm.Close();
                    // Close() is asked for and the tab is removed only if the client form has
                    // finished tearing down; if Close is cancelled, the tab stays open.
                    if (!clientForm.IsDisposed)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Reached only when the form was disposed or no form was found, so the bar is told to
            // remove the tab.
            e.RemoveDockTab = true;
        }

        /// <summary>
        /// After a tab closes, an empty bar other than bar_Document is removed from the dock site.
        /// bar_Document is always kept as the fallback target for new tabs. The Window menu and
        /// status text are then rebuilt.
        /// </summary>
        private void Bar_Document_DockTabClosed(object sender, DockTabClosingEventArgs e)
        {
            var bar = sender as Bar;
            if (bar != null)
            {
                if (!bar.Name.Equals(bar_Document.Name))
                {
                    if (bar.Items.Count == 0)
                    {
                        if (dockSite_Client.Controls.Contains(bar))
                        {
                            dockSite_Client.Controls.Remove(bar);
                        }
                    }
                }
            }

            ClientFormList_MenuItems_Update();
            ActiveClientFormChanged_Update();
        }

        /// <summary>
        /// Scans every bar for a selected or focused tab. The break leaves only the inner loop, so
        /// a match in a later bar overwrites an earlier one. The result is an empty string when no
        /// tab qualifies.
        /// </summary>
        private string GetActiveClientFormName()
        {
            var formName = "";

            Bar bar = null;
            DockContainerItem item = null;

            foreach (Control control in dockSite_Client.Controls)
            {
                bar = control as Bar;
                if (bar != null)
                {
                    foreach (BaseItem subitem in bar.Items)
                    {
                        item = subitem as DockContainerItem;
                        if (item != null)
                        {
                            if (item.Selected || item.Focused)
                            {
                                formName = item.Name;
                                break;
                            }
                        }
                    }
                }
            }

            return formName;
        }

        /// <summary>
        /// The first pass looks in every bar for an existing tab named after the form, and makes it
        /// visible, selects it, focuses it and updates the menu and status. If none is found, the
        /// second pass picks a target bar and adds a new tab there.
        /// </summary>
        private void ShowClientDocumentPage(Form form)
        {
            Bar bar = null;
            BaseItem item = null;
            DockContainerItem dockContainer = null;

            foreach (Control control in dockSite_Client.Controls)
            {
                bar = control as Bar;
                if (bar != null)
                {
                    if (bar.Items.Contains(form.Name))
                    {
                        item = bar.GetItem(form.Name);
                        if (item != null)
                        {
                            dockContainer = item as DockContainerItem;
                            if (dockContainer != null)
                            {
                                dockContainer.Visible = true;
                                bar.SelectedDockContainerItem = dockContainer;
                                bar.Show();
                                dockContainer.Focus();
                                ClientFormList_MenuItems_Update();
                                ActiveClientFormChanged_Update(form.Name);
                                return;
                            }
                        }
                    }
                }
            }

            Bar targetBar = null;

            // Takes the last focused bar found, so a new tab opens beside what the user is working
            // in. Without a focused bar it falls back to bar_Document.
            foreach (Control control in dockSite_Client.Controls)
            {
                bar = control as Bar;
                if (bar != null)
                {
                    if (bar.Focused)
                    {
                        targetBar = bar;
                    }
                }
            }

            if (targetBar == null)
            {
                targetBar = bar_Document;
            }

            // Guards against a second tab with the same name in the target bar.
            if (!targetBar.Items.Contains(form.Name))
            {
                LoadClientDocumentDockPage(targetBar, form);
                ClientFormList_MenuItems_Update();
                ActiveClientFormChanged_Update(form.Name);
            }
        }

        /// <summary>
        /// Hosts the form in a fill-docked, auto-scrolling panel inside a new tab. The 700 by 480
        /// minimum scroll size means a smaller panel shows scrollbars instead of shrinking the form
        /// further.
        /// </summary>
        private void LoadClientDocumentDockPage(Bar dockBar, Form form)
        {
            var item = new DockContainerItem();
            var container = new PanelDockContainer();

            // Layout is suspended on the bar, panel and dock site so the many property changes
            // below are applied in one pass when layout resumes.
            dockBar.SuspendLayout();
            container.SuspendLayout();
            dockSite_Client.SuspendLayout();

            container.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            container.Controls.Add(form);
            container.Location = new System.Drawing.Point(3, 28);
            container.Name = "panelDockContainer";
            container.Size = new System.Drawing.Size(100, 100);
            container.Style.Alignment = System.Drawing.StringAlignment.Center;
            container.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            container.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            container.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            container.Style.GradientAngle = 90;
            container.TabIndex = 0;

            container.Dock = DockStyle.Fill;
            container.AutoScroll = true;
            container.AutoScrollMinSize = new System.Drawing.Size(700, 480);
            container.AutoScrollOffset = new System.Drawing.Point(0, 0);
            container.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            container.Visible = true;

            item.Control = container;
            // The tab takes the form's Name, which is the key every other method uses to map
            // between tabs and registered forms.
            item.Name = form.Name;
            item.Text = form.Text;
            item.Visible = true;

            dockBar.Items.AddRange(new BaseItem[] { item });

            dockSite_Client.ResumeLayout(false);
            dockBar.ResumeLayout(false);
            container.ResumeLayout(false);

            // The new tab is selected and focused so it becomes the active document straight away.
            dockBar.Show();
            dockBar.SelectedDockContainerItem = item;
            item.Focus();
        }

        /// <summary>
        /// Closes the first tab, searching bar by bar, whose name equals the given name. Nothing
        /// happens when no tab matches.
        /// </summary>
        private void CloseDocumentDockPage(string name)
        {
            Bar bar = null;
            DockContainerItem dockContainer = null;
            Bar foundBar = null;
            DockContainerItem foundItem = null;

            foreach (Control control in dockSite_Client.Controls)
            {
                bar = control as Bar;
                if (bar != null)
                {
                    foreach (BaseItem item in bar.Items)
                    {
                        dockContainer = item as DockContainerItem;
                        if (dockContainer != null)
                        {
                            if (name.Equals(dockContainer.Name))
                            {
                                foundItem = dockContainer;
                                break;
                            }
                        }
                    }

                    // Stops the outer scan once a bar holding the matching tab is found.
                    if (foundItem != null)
                    {
                        foundBar = bar;
                        break;
                    }
                }
            }

            if ((foundBar != null) && (foundItem != null))
            {
                foundBar.CloseDockTab(foundItem);
            }
        }

        /// <summary>
        /// Copies the bars, and then each bar's tab items, into arrays before closing anything. The
        /// loops therefore never walk the Items or Controls collections while closing tabs may be
        /// changing them.
        /// </summary>
        private void CloseAllDocumentDockPage()
        {
            Bar bar = null;
            DockContainerItem item = null;

            int i = 0;

            int barsCount = dockSite_Client.Controls.Count;
            Bar[] bars = new Bar[barsCount];

            foreach (Control control in dockSite_Client.Controls)
            {
                bar = control as Bar;
                if (bar != null)
                {
                    bars[i++] = bar;
                }
            }

            int j = 0;
            int m = 0;
            DockContainerItem[] items = null;

            for (i = 0; i < barsCount; i++)
            {
                bar = bars[i];

                j = 0;
                m = bar.Items.Count;
                // The array is sized by all items in the bar, so items that are not
                // DockContainerItems leave trailing null slots, which the null check below skips.
                items = new DockContainerItem[m];

                foreach (BaseItem subitem in bar.Items)
                {
                    item = subitem as DockContainerItem;
                    if (item != null)
                    {
                        items[j++] = item;
                    }
                }

                j = 0;
                while (j < m)
                {
                    item = items[j];
                    if (item != null)
                    {
                        bar.CloseDockTab(item);
                    }
                    j++;
                }
            }
        }

        #endregion // Form Manager

        #region Tool Form Manager

        /// <summary>
        /// Tool windows are tracked in their own SingletonFormManager, separate from the docked
        /// client forms. This must run before RegisterToolForm or IsToolFormRegistered is called.
        /// </summary>
        private void InitializeToolFormManager()
        {
            singletonToolForms = new SingletonFormManager();
        }

        private void RegisterToolForm(Form form)
        {
            singletonToolForms.RegisterForm(form);
        }

        private bool IsToolFormRegistered(string formName)
        {
            return singletonToolForms.IsRegistered(formName);
        }

        #endregion // Tool Form Manager

        #region User Preference

        private void UserPreference_UpdateRecentFileList(string newFileName)
        {
            userPreference.UpdateRecentFileList(newFileName);
        }

        private void UserPreference_RemoveRecentFile(string fileName)
        {
            userPreference.RemoveRecentFile(fileName);
        }

        /// <summary>
        /// Rebuilt only in stand-alone mode. Each entry is numbered from 1 with a mnemonic, and its
        /// Tag holds the entry's index in the recent file list at the time the menu was built.
        /// </summary>
        private void MenuItem_UpdateRecentFileList()
        {
            if (!IsStandAloneMode())
            { return; }

            string[] filenames = userPreference.GetRecentFileList();
            buttonItemRecent.SubItems.Clear();

            ButtonItem btnItem;
            int displayOrder = 1;
            int length = filenames.Length;
            for (int i = 0; i < length; i++)
            {
                btnItem = new ButtonItem();
                btnItem.Text = "&" + displayOrder.ToString() + " " + filenames[i];
                btnItem.Tag = i;
                btnItem.Click += RecentFileMenuItem_Click;
                buttonItemRecent.SubItems.Add(btnItem);
                displayOrder++;
            }
        }

        /// <summary>
        /// Re-reads the recent list on click and ignores an index beyond its current length. For
        /// example, with two files now listed, a Tag of 3 returns without action.
        /// </summary>
        private void RecentFileMenuItem_Click(object sender, EventArgs e)
        {
            var menuItem = sender as ButtonItem;
            if (menuItem == null)
            { return; }

            int recentIndex = (int)menuItem.Tag;
            string[] filenames = userPreference.GetRecentFileList();
            if (recentIndex >= filenames.Length)
            { return; }

            string prjFileName = filenames[recentIndex];
            // For a missing file the user is asked whether to drop the reference. On Yes the entry
            // is removed and the menu rebuilt. On No the entry stays.
            if (!System.IO.File.Exists(prjFileName))
            {
                string question = GetCommonString("FileNotExist") + "\n" + prjFileName + "\n"
                    + GetCommonString("WhetherRemoveFileReference") + "？";
                var result = ShowQuestion(question, System.Windows.Forms.MessageBoxButtons.YesNo);

                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    UserPreference_RemoveRecentFile(prjFileName);
                    MenuItem_UpdateRecentFileList();
                }
            }
            else
            {
                OpenProjectFile(prjFileName);
            }

        }

        /// <summary>
        /// The project's work path is updated only when a project exists, but the path is always
        /// offered to the user preferences.
        /// </summary>
        private void UpdateWorkpath(string workpath)
        {
            if (theDrvPrj != null)
            {
                theDrvPrj.FileMgr.Workpath = workpath;
            }
            UserPreference_SetRecentPath(workpath);
        }

        /// <summary>
        /// Writes only when the path differs from the stored one. string.Equals is ordinal and
        /// case-sensitive, so "C:\A" and "c:\a" count as different and trigger a write. A null
        /// preference object is skipped.
        /// </summary>
        private void UserPreference_SetRecentPath(string recentPath)
        {
            if (userPreference == null)
            { return; }

            string beforePath = userPreference.GetRecentPath();
            if (!string.Equals(recentPath, beforePath))
            {
                userPreference.SetRecentPath(recentPath);
            }
        }

        /// <summary>
        /// Returns an empty string when no preferences object is loaded.
        /// </summary>
        private string UserPreference_GetRecentPath()
        {
            if (userPreference == null)
            { return ""; }

            return userPreference.GetRecentPath();
        }

        private void UserPreference_SetDeviceParameters(string driveSeries, string internalModel)
        {
            if (userPreference == null)
            { return; }

            userPreference.SetRecentDeviceSeries(driveSeries);
            userPreference.SetRecentDeviceModel(internalModel);
        }

        /// <summary>
        /// Stores the project's current communication settings as the user's most recent ones. Port
        /// and protocol types are stored as their enum names, followed by the serial, Ethernet and
        /// Wi-Fi-to-serial values. Nothing is stored without both a project and a preferences
        /// object.
        /// </summary>
        private void UserPreference_UpdateCurrentCommParams()
        {
            if (theDrvPrj == null || userPreference == null) return;

            var theCommSetInfo = theDrvPrj.DataMgr.CommSetInfo;

            userPreference.SetRecentPortType(theCommSetInfo.PhyPortType.ToString());
            userPreference.SetRecentProtocolType(theCommSetInfo.ProtocolType.ToString());

            //Serial communication setting
            var serialSettings = theCommSetInfo.GetSerialCommSettings();
            userPreference.SetRecentSerialCommPort(serialSettings.PortName);
            userPreference.SetRecentSerialCommBaudrate(serialSettings.Baudrate);
            userPreference.SetRecentSerialCommTimeout(serialSettings.Timeout);

            var ethernetSettings = theCommSetInfo.GetEthernetCommSettings();
            userPreference.SetRecentNicName_Ethernet(ethernetSettings.NicName);
            userPreference.SetRecentRemoteIpAddress_Ethernet(ethernetSettings.RemoteIpAddress);
            userPreference.SetRecentRemotePortNo_Ethernet(ethernetSettings.RemotePortNo);
            userPreference.SetRecentTimeout_Ethernet(ethernetSettings.Timeout);

            var wifiSettings = theCommSetInfo.GetWifiCommSettings();

            var wifiTcpSettings = theCommSetInfo.GetWifiToSerialCommSettings();
            userPreference.SetRecentNicName_WifiToSerial(wifiTcpSettings.NicName);
            userPreference.SetRecentRemoteIpAddress_WifiToSerial(wifiTcpSettings.RemoteIpAddress);
            userPreference.SetRecentRemotePortNo_WifiToSerial(wifiTcpSettings.RemotePortNo);
            userPreference.SetRecentTimeout_WifiToSerial(wifiTcpSettings.Timeout);
            
        }

        #endregion //UserPreference

        #region Status

        /// <summary>
        /// Refreshes the status message, then the current device text, then the communication
        /// parameters.
        /// </summary>
        private void StatusBar_Update(string description)
        {
            StatusBar_ShowMessage(description);
            Status_UpdateCurrentDevice();
            Status_UpdateCurrentCommParams();
        }

        /// <summary>
        /// The foreground color applies to the description text only, while the background color is
        /// set on the whole status bar.
        /// </summary>
        private void Status_UpdateDescription(string description, Color backColor, Color foreColor)
        {
            statusPane.SetTextColor(foreColor);
            statusPane.Description = description;
            barStatus.BackColor = backColor;
        }

        /// <summary>
        /// The device text is empty when there is no active project, so the overload receives ""
        /// and shows no device.
        /// </summary>
        private void Status_UpdateCurrentDevice()
        {
            string text = "";
            if (HasAvtiveProject())
            {
                text = Status_DeviceInfo();
            }

            Status_UpdateCurrentDevice(text);
        }

        #endregion //Status
    }
}
