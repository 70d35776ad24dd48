/*
 * Opens and wires up the main window's editor, wizard, scope and motor pages, plus the modal
 * communication settings dialog. Most page openers work in two steps. A parameterless overload
 * builds ActivateFormEventArgs from the default axis and a project-tree node name and text. The
 * overload taking those args checks them and the axis's DriveFeature, then either brings back a
 * page already registered under that name or creates the form as a non-top-level, borderless,
 * fill-docked child, registers it and shows it as a document page. Event handlers copy edits back
 * into shared project data through Synchronizer, mark the project dirty and refresh an open
 * parameter editor.
 */
using System;
using System.IO;


using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SourceGrid;
using ServoLib.Project;
using ServoLib.DataX;
using ServoLib.File;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.UI.ECam;
using ServoLib.UI.Motor;
using ServoLib.UI.Scope;

using ServoLib.UI;

using AxisInfo = ServoLib.Data.AxisInfo;
using AxisData = ServoLib.Data.AxisData;
using Synchronizer = ServoLib.Data.Synchronizer;

namespace ServoLib.UI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shows the communication settings dialog modally, centered on this window; nothing opens
        /// when ActiveCommServer_CheckState returns false. The dialog reports setting changes and
        /// new-project requests back through the two handlers hooked up here.
        /// </summary>
        private void ShowCommSettingDialog()
        {
            if (!ActiveCommServer_CheckState())
            {
                return;
            }

            CommSettingFormX theForm = new CommSettingFormX();
            theForm.Text = this.GetCommonString("CommSetting");
            theForm.Attach(this.theDrvPrj);
            theForm.CommSettingChanged += new EventHandler(form_CommSettingChanged);
            theForm.CreateNewProject += new EventHandler<EventArgs>(CommSettingForm_CreateNewProject);

            theForm.StartPosition = FormStartPosition.CenterParent;
            theForm.ShowDialog(this);
        }

        /// <summary>
        /// Copies the dialog's settings into the project's existing CommSetInfo and then re-applies
        /// them. If the sender is not the dialog, or the settings on either side are null, nothing
        /// changes.
        /// </summary>
        private void form_CommSettingChanged(object sender, EventArgs e)
        {
            CommSettingFormX theForm = sender as CommSettingFormX;
            if (theForm == null)
            {
                return;
            }

            CommSettings commSettings = theForm.GetCommSettings();
            if (commSettings == null)
            {
                return;
            }

            CommSettings setInfo = this.theDrvPrj.DataMgr.CommSetInfo;
            if (setInfo == null)
            {
                return;
            }

            // CopyFrom updates the shared object in place rather than replacing it, so the project
            // keeps the same CommSetInfo instance that other code reads.
            setInfo.CopyFrom(commSettings);

            this.CommSettingChanged_Update();
		}

        /// <summary>
        /// Reinitializes the communication server parameters first. Then it posts the localized
        /// confirmation to the status bar and pushes the current parameters to user preferences and
        /// the status display.
        /// </summary>
        private void CommSettingChanged_Update()
        {
            this.CommServer_InitializeCommParams();

            string strInfo = GetCommonString("CommSettingUpdated");
            StatusBar_Update(strInfo);

            this.UserPreference_UpdateCurrentCommParams();
            this.Status_UpdateCurrentCommParams();
        }

        /// <summary>
        /// Builds a ProjectSetup from what the dialog read from the connected drive, then creates
        /// an online project from it. The drive info, the settings and the online drive info must
        /// all be non-null, or no project is made. The settings are fetched here only as that
        /// guard.
        /// </summary>
        private void CommSettingForm_CreateNewProject(object sender, EventArgs e)
        {
            CommSettingFormX theForm = sender as CommSettingFormX;
            if (theForm == null)
            {
                return;
            }

            IXRANEX.ProductInfo.Drive.DriveInfo driveInfoRead = theForm.GetDriveInfoRead();
            if (driveInfoRead == null)
            {
                return;
            }

            CommSettings commSettings = theForm.GetCommSettings();
            if (commSettings == null)
            {
                return;
            }

            IXRANEX.UI.Project.OnlineDriveInfo theOnlineDriveInfoFrmComSetFrm = theForm.GetOnlineDriveInfo();
            if (theOnlineDriveInfoFrmComSetFrm == null)
            {
                return;
            }

            IXRANEX.UI.Project.ProjectSetup projectSetup = new IXRANEX.UI.Project.ProjectSetup();

            projectSetup.ProductInternalID = driveInfoRead.InternalID;
            projectSetup.ProductInternalModel = driveInfoRead.InternalModel;
            projectSetup.ProductSeries = driveInfoRead.Series;
            projectSetup.BusType = driveInfoRead.BusType;
            projectSetup.FirmwareVersion = driveInfoRead.FirmwareVersion;
            // The station type is fixed at 0 here rather than taken from the drive info.
            projectSetup.DbusStationType = 0u;
            // The name joins the visible model and GetDateTimeString with an underscore. For
            // example, model "M1" gives "M1_" followed by that string. Together with the empty
            // path below, the project is created without being saved.
            projectSetup.ProjectName = driveInfoRead.VisibleModel + "_" + GetDateTimeString();
            projectSetup.SaveProjectAfterCreated = false;
            projectSetup.ProjectPath = "";

            CreateNewProject_Online(projectSetup, theOnlineDriveInfoFrmComSetFrm);
        }

        /// <summary>
        /// Opens the parameter editor for the default axis. The page is named after that axis and
        /// the ParameterEditor tree node.
        /// </summary>
        private void ShowParamEditorForm()
        {
            AxisInfo defaultAxisInfo = CreateDefaultAxisInfo();

            ActivateFormEventArgs theActivateFormEventArgs = new ActivateFormEventArgs();
            theActivateFormEventArgs.AxisInfoObject = defaultAxisInfo;

            theActivateFormEventArgs.FormName = this.GetNodeName(defaultAxisInfo, this.projectTree.TreeNodeNames.ParameterEditor);
            theActivateFormEventArgs.FormText = this.GetFormText(defaultAxisInfo, this.projectTree.TreeNodeTexts.ParameterEditor);

            ShowParamEditorForm(theActivateFormEventArgs);
        }

        /// <summary>
        /// Auto-read is on by default, and only the ParametersForm variant receives this flag.
        /// </summary>
        private void ShowParamEditorForm(ActivateFormEventArgs e)
        {
            ShowParamEditorForm(e, true);
        }

        /// <summary>
        /// Opens or brings back the parameter editor page for e's axis.
        /// DriveFeature.ParamEditorEnabled decides which form is built. When true, it builds a
        /// ParametersForm, loaded with the project and axis and given the auto-read flag. When
        /// false, it builds a ParamEditorForm that gets only the project. Both use e.FormName, so a
        /// later lookup by that name may return either type.
        /// </summary>
        private void ShowParamEditorForm(ActivateFormEventArgs e, bool enableAutoRead)
        {
            if (e == null)
            {
                return;
            }

            if (e.AxisInfoObject == null)
            {
                return;
            }

            DriveFeature theDriveFeature = theDrvInfo.GetDriveFeature(e.AxisInfoObject.AxisIndex);
            if (theDriveFeature == null)
            {
                return;
            }

            // If a page with this name is already registered, it is brought forward and no second
            // instance is made. This check runs after the axis checks, so an axis without a
            // DriveFeature never reaches an open page.
            if (this.ActivateRegisteredForm(e.FormName))
            {
                return;
            }

            if (theDriveFeature.ParamEditorEnabled)
            {
                ParametersForm theForm = new ParametersForm();
                // TopLevel must be false before the form is hosted as a child control in a
                // document page, because WinForms refuses to add a top-level form to a control.
                theForm.TopLevel = false;
                theForm.Icon = ServoLib.UI.Resource.ParamEditor_16x161;
                theForm.Name = e.FormName;
                theForm.Text = e.FormText;
                theForm.LoadProject(this.theDrvPrj, e.AxisInfoObject);

                RegisterClientForm(theForm);

                theForm.FormBorderStyle = FormBorderStyle.None;
                theForm.Dock = DockStyle.Fill;
                theForm.EnableAutoRead(enableAutoRead);
                theForm.Show();

                ShowClientDocumentPage(theForm);
            }
            else
            {
                ParamEditorForm theForm3 = new ParamEditorForm();
                theForm3.TopLevel = false;
                theForm3.Icon = ServoLib.UI.Resource.ParamEditor_16x161;
                theForm3.Name = e.FormName;
                theForm3.Text = e.FormText;

                theForm3.SrvProject = this.theDrvPrj;

                this.RegisterClientForm(theForm3);

                theForm3.FormBorderStyle = FormBorderStyle.None;
                theForm3.Dock = DockStyle.Fill;
                theForm3.Show();

                ShowClientDocumentPage(theForm3);
            }
        }

        /// <summary>
        /// Switches an open parameter editor to page pageIndex and redraws its values. The two
        /// editor types expose this through different methods, so each is handled on its own
        /// branch. An unregistered name, another form type or a disposed form does nothing.
        /// </summary>
        private void ActiveParamEditorTabPage(string formName, int pageIndex)
        {
            Form theActivedForm = this.theClientFormMgr.GetForm(formName);
            if (theActivedForm == null)
            {
                return;
            }

            if (theActivedForm is ParametersForm)
            {
                ParametersForm theForm = theActivedForm as ParametersForm;
                if (theForm == null)
                {
                    return;
                }

                // A registered form may already be disposed, and in that case it is not touched.
                if (theForm.IsDisposed)
                {
                    return;
                }

                theForm.ActiveTabPage(pageIndex);
                theForm.ShowValue();
            }
            else if (theActivedForm is ParamEditorForm)
            {
                ParamEditorForm theForm = theActivedForm as ParamEditorForm;
                if (theForm == null)
                {
                    return;
                }

                if (theForm.IsDisposed)
                {
                    return;
                }

                theForm.ActivePage(pageIndex);
                theForm.RefreshParamValueView();
            }
        }

        /// <summary>
        /// Opens the PST loop wizard, which is not tied to an axis. Its name and text come straight
        /// from the tree node, and no DriveFeature is checked.
        /// </summary>
        private void ShowPSTLoopWizardForm()
        {
            string formName = this.projectTree.TreeNodeNames.PSTLoopWizard;

            if (this.ActivateRegisteredForm(formName))
            {
                return;
            }

            PSTLoopsWizardForm theForm = new PSTLoopsWizardForm();
            theForm.TopLevel = false;

            theForm.Icon = ServoLib.UI.Resource.PSTLoopWizard_16x161;
            theForm.Name = formName;
            theForm.Text = this.projectTree.TreeNodeTexts.PSTLoopWizard;

            theForm.SrvProject = this.theDrvPrj;

            // These two events are how the wizard reports edits. The handlers copy those edits
            // into the parameter editor data.
            theForm.ParamHasBeenChanged += new EventHandler(PSTLoopForm_ParamHasBeenChanged);
            theForm.AllParamHasBeenChanged += new EventHandler(PSTLoopForm_AllParamHasBeenChanged);

            this.RegisterClientForm(theForm);

            // Copies the current parameter editor data into PstLoopData after registration and
            // before Show. This way the wizard's data matches the editor when the page appears.
            this.PSTLoop_GetParamsData();

            theForm.FormBorderStyle = FormBorderStyle.None;
            theForm.Dock = DockStyle.Fill;
            theForm.Show();

            ShowClientDocumentPage(theForm);
        }

        /// <summary>
        /// The sender carries a uint array instead of the form. That array is passed to
        /// Synchronizer.FromPSTLoop along with the editor and loop data, and any other sender is
        /// ignored. After syncing, the project is marked dirty and an open ParamEditorForm is
        /// redrawn.
        /// </summary>
        private void PSTLoopForm_ParamHasBeenChanged(object sender, EventArgs e)
        {
            uint[] theUintArr = sender as uint[];
            if (theUintArr == null)
            {
                return;
            }

            Synchronizer.FromPSTLoop(this.theDrvPrj.DataMgr.PEditorData, this.theDrvPrj.DataMgr.PstLoopData, theUintArr);

            this.SetDirtyFlag();

            this.PSTLoopUpdated_RefreshParamEditorView();
        }

        /// <summary>
        /// Works like the single-change handler but uses the two-argument FromPSTLoop overload,
        /// with no value list. It runs when the wizard reports that all its parameters changed.
        /// </summary>
        private void PSTLoopForm_AllParamHasBeenChanged(object sender, EventArgs e)
        {
            Synchronizer.FromPSTLoop(
                 this.theDrvPrj.DataMgr.PEditorData,
                 this.theDrvPrj.DataMgr.PstLoopData
            );

            this.SetDirtyFlag();

            this.PSTLoopUpdated_RefreshParamEditorView();
        }

        /// <summary>
        /// Copies from editor data to loop data, the reverse of the two handlers above.
        /// </summary>
        private void PSTLoop_GetParamsData()
        {
            Synchronizer.ToPSTLoop(this.theDrvPrj.DataMgr.PEditorData, this.theDrvPrj.DataMgr.PstLoopData);
        }

        /// <summary>
        /// Redraws the default axis's parameter editor only when it is registered and is a
        /// ParamEditorForm. A ParametersForm page under the same name is left as is.
        /// </summary>
        private void PSTLoopUpdated_RefreshParamEditorView()
        {
            string formName = this.GetNodeName(this.CreateDefaultAxisInfo(), this.projectTree.TreeNodeNames.ParameterEditor);
            if (!this.ClientFormIsRegistered(formName))
            {
                return;
            }

            Form theForm = this.theClientFormMgr.GetForm(formName);
            if (theForm == null)
            {
                return;
            }

            ParamEditorForm theForm2 = theForm as ParamEditorForm;
            if (theForm2 != null)
            {
                theForm2.RefreshParamValueView();
            }
        }

        private void ShowParamInitialWizardForm()
        {
        }

        #region ECam
        /// <summary>
        /// Opens the ECam page. A new ECamController is created for the page, attached to the
        /// project and then handed to the form.
        /// </summary>
        private void ShowECamForm()
        {
            string formName = this.projectTree.TreeNodeNames.ECam;

            if (this.ActivateRegisteredForm(formName))
            {
                return;
            }

            ECamController theECamController = new ECamController();
            theECamController.Attach(this.theDrvPrj);

            ECamForm theForm = new ECamForm();
            theForm.TopLevel = false;

            theForm.Icon = ServoLib.UI.Resource.ECam_16x161;
            theForm.Name = formName;
            theForm.Text = this.projectTree.TreeNodeTexts.ECam;

            // The events are hooked before Attach, so any of them raised during Attach is already
            // handled.
            theForm.ECamParamsHasBeenUpdated += new EventHandler(ECamForm_ECamParamsHasBeenUpdated);
            theForm.ECamParamHasBeenUpdated += new EventHandler(ECamForm_ECamParamHasBeenUpdated);
            theForm.ECamSettingHasBeenUpdated += new EventHandler(ECamForm_ECamSettingHasBeenUpdated);
            theForm.Attach(theECamController);

            this.RegisterClientForm(theForm);

            theForm.FormBorderStyle = FormBorderStyle.None;
            theForm.Dock = DockStyle.Fill;
            theForm.Show();

            ShowClientDocumentPage(theForm);
        }

        /// <summary>
        /// A settings change only marks the project dirty. Unlike the parameter events, it syncs no
        /// data and refreshes no editor.
        /// </summary>
        private void ECamForm_ECamSettingHasBeenUpdated(object sender, EventArgs e)
        {
            this.SetDirtyFlag();
        }

        /// <summary>
        /// The sender must be a boxed uint offset, because unboxing anything else throws
        /// InvalidCastException. The offset is passed to FromECamParam with the editor and ECam
        /// model data. Then the project is marked dirty and the editor redrawn.
        /// </summary>
        private void ECamForm_ECamParamHasBeenUpdated(object sender, EventArgs e)
        {
            uint pnOffset = (uint)sender;
            Synchronizer.FromECamParam(
                this.theDrvPrj.DataMgr.PEditorData, 
                this.theDrvPrj.DataMgr.ECamModelData,
                pnOffset
            );

            this.SetDirtyFlag();

            this.ECamParamsUpdated_RefreshParamEditorView();
        }

        /// <summary>
        /// All-parameter counterpart of the handler above: FromECamParams syncs the ECam model data
        /// into the editor data without an offset.
        /// </summary>
        private void ECamForm_ECamParamsHasBeenUpdated(object sender, EventArgs e)
        {
            Synchronizer.FromECamParams(
                this.theDrvPrj.DataMgr.PEditorData,
                this.theDrvPrj.DataMgr.ECamModelData
            );

            this.SetDirtyFlag();

            this.ECamParamsUpdated_RefreshParamEditorView();
        }

        /// <summary>
        /// Works like the PST loop refresh, also only for a registered ParamEditorForm, but calls
        /// PLCGroup_RefreshParamValueView.
        /// </summary>
        private void ECamParamsUpdated_RefreshParamEditorView()
        {
            string formName = this.GetNodeName(this.CreateDefaultAxisInfo(), this.projectTree.TreeNodeNames.ParameterEditor);
            if (!this.ClientFormIsRegistered(formName))
            {
                return;
            }

            Form theForm = this.theClientFormMgr.GetForm(formName);
            if (theForm == null)
            {
                return;
            }

            ParamEditorForm theForm2 = theForm as ParamEditorForm;
            if (theForm2 != null)
            {
                theForm2.PLCGroup_RefreshParamValueView();
            }
        }
        #endregion

        /// <summary>
        /// Opens the trigger oscilloscope for the default axis, named after the Oscilloscope tree
        /// node.
        /// </summary>
        private void ShowOscilloscopeForm()
        {
            AxisInfo defaultAxisInfo = CreateDefaultAxisInfo();

            ActivateFormEventArgs theActivateFormEventArgs = new ActivateFormEventArgs();
            theActivateFormEventArgs.AxisInfoObject = defaultAxisInfo;

            theActivateFormEventArgs.FormName = this.GetNodeName(defaultAxisInfo, this.projectTree.TreeNodeNames.Oscilloscope);
            theActivateFormEventArgs.FormText = this.GetFormText(defaultAxisInfo, this.projectTree.TreeNodeTexts.Oscilloscope);

            ShowOscilloscopeForm(theActivateFormEventArgs);
        }

        /// <summary>
        /// Builds a Forms.TrigerOscForm for e's axis. The form is attached first to the axis index
        /// and the parameter base address (cast to uint). It is then attached to the axis's
        /// OscDataX when axis data exists; without axis data it opens after the first attach only.
        /// </summary>
        private void ShowOscilloscopeForm(ActivateFormEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (e.AxisInfoObject == null)
            {
                return;
            }

            DriveFeature theDriveFeature = theDrvInfo.GetDriveFeature(e.AxisInfoObject.AxisIndex);
            if (theDriveFeature == null)
            {
                return;
            }

            if (this.ActivateRegisteredForm(e.FormName))
            {
                return;
            }

            DriveOscilloscope.UI.Forms.TrigerOscForm theForm = 
                new DriveOscilloscope.UI.Forms.TrigerOscForm();
            theForm.TopLevel = false;
            theForm.Icon = ServoLib.UI.Resource.Scope_16x161;
            theForm.Name = e.FormName;
            theForm.Text = e.FormText;

            // These events let the form read the last used file path from user preferences and
            // store the one it chose. The other scope forms here share the same recent path.
            theForm.GetFilePath += new EventHandler(trigerOscForm_GetFilePath);
            theForm.SetFilePath += new EventHandler(trigerOscForm_SetFilePath);

            theForm.Attach(e.AxisInfoObject.AxisIndex, (uint)e.AxisInfoObject.PnAddrBase);

            AxisData theAxisData = this.theDrvPrj.DataMgr.GetAxisData(e.AxisInfoObject.AxisIndex);
            if (theAxisData != null)
            {
                theForm.Attach(theAxisData.OscDataX);
            }

            // The callback reads DataMgr.CommSetInfo on every call, so the form gets the serial
            // from the current settings, even after a settings change.
            theForm.getLatestDeviceSn += delegate
            {
                return this.theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            };

            this.RegisterClientForm(theForm);

            theForm.FormBorderStyle = FormBorderStyle.None;
            theForm.Dock = DockStyle.Fill;
            theForm.Show();

            ShowClientDocumentPage(theForm);
        }

        /// <summary>
        /// Fills in the form's DefaultFilePath from the project's recent path. Senders of any other
        /// type are ignored.
        /// </summary>
        private void trigerOscForm_GetFilePath(object sender, EventArgs e)
        {
            DriveOscilloscope.UI.Forms.TrigerOscForm theForm = sender as DriveOscilloscope.UI.Forms.TrigerOscForm;
            if (theForm != null)
            {
                theForm.DefaultFilePath = this.theDrvPrj.UserPreference.GetRecentPath();
            }
        }

        /// <summary>
        /// Stores the path the form last used as the project's recent path.
        /// </summary>
        private void trigerOscForm_SetFilePath(object sender, EventArgs e)
        {
            DriveOscilloscope.UI.Forms.TrigerOscForm theForm = sender as DriveOscilloscope.UI.Forms.TrigerOscForm;
            if (theForm != null)
            {
                this.theDrvPrj.UserPreference.SetRecentPath(theForm.DefaultFilePath);
            }
        }

        /// <summary>
        /// Does the same as ShowOscilloscopeForm but for the FormsX variant. Both use the
        /// Oscilloscope node name, so either call brings back whichever variant is already
        /// registered.
        /// </summary>
        private void ShowOscilloscopeForm_620()
        {
            AxisInfo defaultAxisInfo = CreateDefaultAxisInfo();

            ActivateFormEventArgs theActivateFormEventArgs = new ActivateFormEventArgs();
            theActivateFormEventArgs.AxisInfoObject = defaultAxisInfo;

            theActivateFormEventArgs.FormName = this.GetNodeName(defaultAxisInfo, this.projectTree.TreeNodeNames.Oscilloscope);
            theActivateFormEventArgs.FormText = this.GetFormText(defaultAxisInfo, this.projectTree.TreeNodeTexts.Oscilloscope);

            ShowOscilloscopeForm_620(theActivateFormEventArgs);
        }

        /// <summary>
        /// Differs from the Forms variant only in the attached data: OscDataXX plus the drive info,
        /// instead of OscDataX.
        /// </summary>
        private void ShowOscilloscopeForm_620(ActivateFormEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (e.AxisInfoObject == null)
            {
                return;
            }

            DriveFeature theDriveFeature = theDrvInfo.GetDriveFeature(e.AxisInfoObject.AxisIndex);
            if (theDriveFeature == null)
            {
                return;
            }

            if (this.ActivateRegisteredForm(e.FormName))
            {
                return;
            }

            DriveOscilloscope.UI.FormsX.TrigerOscForm theForm =
               new DriveOscilloscope.UI.FormsX.TrigerOscForm();
            theForm.TopLevel = false;
            theForm.Icon = ServoLib.UI.Resource.Scope_16x161;
            theForm.Name = e.FormName;
            theForm.Text = e.FormText;

            theForm.GetFilePath += new EventHandler(trigerOscForm_620_GetFilePath);
            theForm.SetFilePath += new EventHandler(trigerOscForm_620_SetFilePath);

            theForm.Attach(e.AxisInfoObject.AxisIndex, (uint)e.AxisInfoObject.PnAddrBase);

            AxisData theAxisData = this.theDrvPrj.DataMgr.GetAxisData(e.AxisInfoObject.AxisIndex);
            if (theAxisData != null)
            {
                theForm.Attach(theAxisData.OscDataXX, this.theDrvInfo);
            }

            theForm.getLatestDeviceSn += delegate
            {
                return this.theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            };

            this.RegisterClientForm(theForm);

            theForm.FormBorderStyle = FormBorderStyle.None;
            theForm.Dock = DockStyle.Fill;
            theForm.Show();

            ShowClientDocumentPage(theForm);
        }

        /// <summary>
        /// Same as the Forms variant's handlers but typed for FormsX.TrigerOscForm, so a Forms
        /// sender fails the cast and is ignored.
        /// </summary>
        private void trigerOscForm_620_GetFilePath(object sender, EventArgs e)
        {
            DriveOscilloscope.UI.FormsX.TrigerOscForm theForm = sender as DriveOscilloscope.UI.FormsX.TrigerOscForm;
            if (theForm != null)
            {
                theForm.DefaultFilePath = this.theDrvPrj.UserPreference.GetRecentPath();
            }
        }

        private void trigerOscForm_620_SetFilePath(object sender, EventArgs e)
        {
            DriveOscilloscope.UI.FormsX.TrigerOscForm theForm = sender as DriveOscilloscope.UI.FormsX.TrigerOscForm;
            if (theForm != null)
            {
                this.theDrvPrj.UserPreference.SetRecentPath(theForm.DefaultFilePath);
            }
        }

        /// <summary>
        /// Opens the scope debug page for the default axis, named after the ScopeDebug tree node.
        /// </summary>
        private void ShowOscDebugForm()
        {
            AxisInfo defaultAxisInfo = CreateDefaultAxisInfo();

            ActivateFormEventArgs theActivateFormEventArgs = new ActivateFormEventArgs();
            theActivateFormEventArgs.AxisInfoObject = defaultAxisInfo;

            theActivateFormEventArgs.FormName = this.GetNodeName(defaultAxisInfo, this.projectTree.TreeNodeNames.ScopeDebug);
            theActivateFormEventArgs.FormText = this.GetFormText(defaultAxisInfo, this.projectTree.TreeNodeTexts.ScopeDebug);

            ShowOscDebugForm(theActivateFormEventArgs);
        }

        /// <summary>
        /// Builds an OscDebugForm and attaches, in order: the axis with the drive info, the axis's
        /// OscDebugDataObject when axis data exists, and the whole project. Besides the file path
        /// events, two more events read and set the project bar's auto-hide state.
        /// </summary>
        private void ShowOscDebugForm(ActivateFormEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (e.AxisInfoObject == null)
            {
                return;
            }

            DriveFeature theDriveFeature = theDrvInfo.GetDriveFeature(e.AxisInfoObject.AxisIndex);
            if (theDriveFeature == null)
            {
                return;
            }

            if (this.ActivateRegisteredForm(e.FormName))
            {
                return;
            }

            UI.Scope.OscDebugForm theForm = new UI.Scope.OscDebugForm();
            theForm.TopLevel = false;
            theForm.Icon = ServoLib.UI.Resource.Scope_16x161;
            theForm.Name = e.FormName;
            theForm.Text = e.FormText;

            theForm.GetFilePath += new EventHandler(oscDebugForm_GetFilePath);
            theForm.SetFilePath += new EventHandler(oscDebugForm_SetFilePath);
            theForm.GetMainFormExpanded += new EventHandler(oscDebugForm_GetMainFormExpanded);
            theForm.SetMainFormExpanded += new EventHandler(oscDebugForm_SetMainFormExpanded);

            theForm.Attach(e.AxisInfoObject, this.theDrvInfo);

            AxisData theAxisData = this.theDrvPrj.DataMgr.GetAxisData(e.AxisInfoObject.AxisIndex);
            if (theAxisData != null)
            {
                theForm.Attach(theAxisData.OscDebugDataObject);
            }

            theForm.Attach(this.theDrvPrj);

            this.RegisterClientForm(theForm);

            theForm.FormBorderStyle = FormBorderStyle.None;
            theForm.Dock = DockStyle.Fill;
            theForm.Show();

            ShowClientDocumentPage(theForm);
        }

        /// <summary>
        /// Works like ShowOscDebugForm but also calls SetCurrentLoopParamGroup on the page. An open
        /// page is brought back and the call is made on it. A new page gets the call after Show and
        /// before it is placed as a document page.
        /// </summary>
        private void ShowOscDebugForm_SetCurrentLoopParamGroup(ActivateFormEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (e.AxisInfoObject == null)
            {
                return;
            }

            DriveFeature theDriveFeature = theDrvInfo.GetDriveFeature(e.AxisInfoObject.AxisIndex);
            if (theDriveFeature == null)
            {
                return;
            }

            if (this.ActivateRegisteredForm(e.FormName))
            {
                // The page registered under this name is expected to be an OscDebugForm.
                UI.Scope.OscDebugForm theForm3 = this.theClientFormMgr.GetForm(e.FormName) as UI.Scope.OscDebugForm;
                theForm3.SetCurrentLoopParamGroup();

                return;
            }

            UI.Scope.OscDebugForm theForm = new UI.Scope.OscDebugForm();
            theForm.TopLevel = false;
            theForm.Icon = ServoLib.UI.Resource.Scope_16x161;
            theForm.Name = e.FormName;
            theForm.Text = e.FormText;

            theForm.GetFilePath += new EventHandler(oscDebugForm_GetFilePath);
            theForm.SetFilePath += new EventHandler(oscDebugForm_SetFilePath);
            theForm.GetMainFormExpanded += new EventHandler(oscDebugForm_GetMainFormExpanded);
            theForm.SetMainFormExpanded += new EventHandler(oscDebugForm_SetMainFormExpanded);

            theForm.Attach(e.AxisInfoObject, this.theDrvInfo);

            AxisData theAxisData = this.theDrvPrj.DataMgr.GetAxisData(e.AxisInfoObject.AxisIndex);
            if (theAxisData != null)
            {
                theForm.Attach(theAxisData.OscDebugDataObject);
            }

            theForm.Attach(this.theDrvPrj);

            this.RegisterClientForm(theForm);

            theForm.FormBorderStyle = FormBorderStyle.None;
            theForm.Dock = DockStyle.Fill;
            theForm.Show();

            theForm.SetCurrentLoopParamGroup();

            ShowClientDocumentPage(theForm);
        }

        /// <summary>
        /// Applies the form's TheMainFormDirectoryHide value to the project bar's AutoHide, so the
        /// scope page can change that bar's auto-hide state.
        /// </summary>
        private void oscDebugForm_SetMainFormExpanded(object sender, EventArgs e)
        {
            UI.Scope.OscDebugForm theForm = sender as UI.Scope.OscDebugForm;
            if (theForm != null)
            {
                this.barProject.AutoHide = theForm.TheMainFormDirectoryHide;
            }
        }

        /// <summary>
        /// Works the other way: gives the form the project bar's current AutoHide state.
        /// </summary>
        private void oscDebugForm_GetMainFormExpanded(object sender, EventArgs e)
        {
            UI.Scope.OscDebugForm theForm = sender as UI.Scope.OscDebugForm;
            if (theForm != null)
            {
                theForm.TheMainFormDirectoryHide =this.barProject.AutoHide;
            }
        }

        /// <summary>
        /// Same recent-path exchange as the oscilloscope forms, typed for OscDebugForm.
        /// </summary>
        private void oscDebugForm_GetFilePath(object sender, EventArgs e)
        {
            ServoLib.UI.Scope.OscDebugForm theForm = sender as ServoLib.UI.Scope.OscDebugForm;
            if (theForm != null)
            {
                theForm.DefaultFilePath = this.theDrvPrj.UserPreference.GetRecentPath();
            }
        }

        private void oscDebugForm_SetFilePath(object sender, EventArgs e)
        {
            ServoLib.UI.Scope.OscDebugForm theForm = sender as ServoLib.UI.Scope.OscDebugForm;
            if (theForm != null)
            {
                this.theDrvPrj.UserPreference.SetRecentPath(theForm.DefaultFilePath);
            }
        }

        #region MotorWizard

        #region MotorLib
        /// <summary>
        /// Opens the motor library page under a fixed tree node name. It takes no axis and has no
        /// project attached.
        /// </summary>
        private void ShowMotorLibForm()
        {
            string formName = this.projectTree.TreeNodeNames.MotorLib;

            if (this.ActivateRegisteredForm(formName))
            {
                return;
            }

            MotorLibForm theForm = new MotorLibForm();
            theForm.TopLevel = false;
            theForm.Icon = ServoLib.UI.Resource.MotorWizard_16x161;
            theForm.Name = formName;
            theForm.Text = this.projectTree.TreeNodeTexts.MotorLib;

            this.RegisterClientForm(theForm);

            theForm.FormBorderStyle = FormBorderStyle.None;
            theForm.Dock = DockStyle.Fill;
            theForm.Show();

            ShowClientDocumentPage(theForm);
        }
        #endregion

        /// <summary>
        /// Opens the motor wizard for the default axis.
        /// </summary>
        private void ShowMotorWizardForm()
        {
            AxisInfo defaultAxisInfo = CreateDefaultAxisInfo();

            ActivateFormEventArgs theActivateFormEventArgs = new ActivateFormEventArgs();
            theActivateFormEventArgs.AxisInfoObject = defaultAxisInfo;

            theActivateFormEventArgs.FormName = this.GetNodeName(defaultAxisInfo, this.projectTree.TreeNodeNames.MotorWizard);
            theActivateFormEventArgs.FormText = this.GetFormText(defaultAxisInfo, this.projectTree.TreeNodeTexts.MotorWizard);

            ShowMotorWizardForm(theActivateFormEventArgs);
        }

        /// <summary>
        /// Builds a MotorWizardForm attached to the project and e's axis. The page can ask to close
        /// its own tab and to open an oscilloscope.
        /// </summary>
        private void ShowMotorWizardForm(ActivateFormEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (e.AxisInfoObject == null)
            {
                return;
            }

            DriveFeature theDriveFeature = theDrvInfo.GetDriveFeature(e.AxisInfoObject.AxisIndex);
            if (theDriveFeature == null)
            {
                return;
            }

            if (this.ActivateRegisteredForm(e.FormName))
            {
                return;
            }

            ServoLib.UI.MotorWizardForm theForm = new ServoLib.UI.MotorWizardForm();
            theForm.TopLevel = false;
            theForm.Icon = ServoLib.UI.Resource.MotorWizard_16x161;
            theForm.Name = e.FormName;
            theForm.Text = e.FormText;

            theForm.Attach(this.theDrvPrj, e.AxisInfoObject);

            theForm.RequestCloseTab += new EventHandler<EventArgs>(MotorWizardForm_RequestCloseTab);
            theForm.OpenScope += new EventHandler<ActivateFormEventArgs>(theMotorWizardForm_OpenScope);

            this.RegisterClientForm(theForm);

            theForm.FormBorderStyle = FormBorderStyle.None;
            theForm.Dock = DockStyle.Fill;
            theForm.Show();

            ShowClientDocumentPage(theForm);
        }

        /// <summary>
        /// Closes the dock page whose name matches the sender form's Name, which is the name the
        /// page was registered under.
        /// </summary>
        private void MotorWizardForm_RequestCloseTab(object sender, EventArgs e)
        {
            Form theForm = sender as Form;
            if (theForm != null)
            {
                this.CloseDocumentDockPage(theForm.Name);
            }
        }

        /// <summary>
        /// Reuses the wizard's args but overwrites FormName and FormText with the Oscilloscope
        /// node, so the scope opens, or comes back, for the wizard's axis.
        /// </summary>
        private void theMotorWizardForm_OpenScope(object sender, ActivateFormEventArgs e)
        {
            e.FormName = this.GetNodeName(e.AxisInfoObject, this.projectTree.TreeNodeNames.Oscilloscope);
            e.FormText = this.GetFormText(e.AxisInfoObject, this.projectTree.TreeNodeTexts.Oscilloscope);

            this.ShowOscilloscopeForm(e);
        }

        /// <summary>
        /// Opens the MotorX motor page for the default axis, under the same MotorWizard node name
        /// as ShowMotorWizardForm.
        /// </summary>
        private void ShowMotorWizardForm_620()
        {
            AxisInfo defaultAxisInfo = CreateDefaultAxisInfo();

            ActivateFormEventArgs theActivateFormEventArgs = new ActivateFormEventArgs();
            theActivateFormEventArgs.AxisInfoObject = defaultAxisInfo;

            theActivateFormEventArgs.FormName = this.GetNodeName(defaultAxisInfo, this.projectTree.TreeNodeNames.MotorWizard);
            theActivateFormEventArgs.FormText = this.GetFormText(defaultAxisInfo, this.projectTree.TreeNodeTexts.MotorWizard);

            ShowMotorWizardForm_620(theActivateFormEventArgs);
        }

        /// <summary>
        /// Runs the same checks as ShowMotorWizardForm. The page subscribes only to OpenScope,
        /// which leads to the scope debug page instead of the oscilloscope.
        /// </summary>
        private void ShowMotorWizardForm_620(ActivateFormEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (e.AxisInfoObject == null)
            {
                return;
            }

            DriveFeature theDriveFeature = theDrvInfo.GetDriveFeature(e.AxisInfoObject.AxisIndex);
            if (theDriveFeature == null)
            {
                return;
            }

            if (this.ActivateRegisteredForm(e.FormName))
            {
                return;
            }

            ServoLib.UI.MotorX.MotorForm theForm = new ServoLib.UI.MotorX.MotorForm();
            theForm.TopLevel = false;
            theForm.Icon = ServoLib.UI.Resource.MotorWizard_16x161;
            theForm.Name = e.FormName;
            theForm.Text = e.FormText;

            theForm.Attach(this.theDrvPrj, e.AxisInfoObject);

            theForm.OpenScope += new EventHandler<ActivateFormEventArgs>(theMotorWizardForm_620_OpenScope);

            this.RegisterClientForm(theForm);

            theForm.FormBorderStyle = FormBorderStyle.None;
            theForm.Dock = DockStyle.Fill;
            theForm.Show();

            ShowClientDocumentPage(theForm);
        }

        private void MotorWizardForm_620_RequestCloseTab(object sender, EventArgs e)
        {
            Form theForm = sender as Form;
            if (theForm != null)
            {
                this.CloseDocumentDockPage(theForm.Name);
            }
        }

        /// <summary>
        /// Points the args at the ScopeDebug node for the same axis, then opens or brings back that
        /// page and calls SetCurrentLoopParamGroup on it.
        /// </summary>
        private void theMotorWizardForm_620_OpenScope(object sender, ActivateFormEventArgs e)
        {
            e.FormName = this.GetNodeName(e.AxisInfoObject, this.projectTree.TreeNodeNames.ScopeDebug);
            e.FormText = this.GetFormText(e.AxisInfoObject, this.projectTree.TreeNodeTexts.ScopeDebug);

            this.ShowOscDebugForm_SetCurrentLoopParamGroup(e);
        }
        #endregion

        #region MotorConfig
        /// <summary>
        /// Opens the motor configuration page for the default axis.
        /// </summary>
        private void ShowMotorConfigForm()
        {
            AxisInfo defaultAxisInfo = CreateDefaultAxisInfo();

            ActivateFormEventArgs theActivateFormEventArgs = new ActivateFormEventArgs();
            theActivateFormEventArgs.AxisInfoObject = defaultAxisInfo;

            theActivateFormEventArgs.FormName = this.GetNodeName(defaultAxisInfo, this.projectTree.TreeNodeNames.MotorConfig);
            theActivateFormEventArgs.FormText = this.GetFormText(defaultAxisInfo, this.projectTree.TreeNodeTexts.MotorConfig);

            ShowMotorConfigForm(theActivateFormEventArgs);
        }

        /// <summary>
        /// Unlike the other axis pages, this one makes no DriveFeature check. Only null args or a
        /// null axis stop it.
        /// </summary>
        private void ShowMotorConfigForm(ActivateFormEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (e.AxisInfoObject == null)
            {
                return;
            }

            if (this.ActivateRegisteredForm(e.FormName))
            {
                return;
            }

            MotorConfigForm theForm = new MotorConfigForm();
            theForm.TopLevel = false;
            theForm.Icon = ServoLib.UI.Resource.MotorConfig_16x16;
            theForm.Name = e.FormName;
            theForm.Text = e.FormText;

            theForm.Attach(this.theDrvPrj, e.AxisInfoObject);

            this.RegisterClientForm(theForm);

            theForm.FormBorderStyle = FormBorderStyle.None;
            theForm.Dock = DockStyle.Fill;
            theForm.Show();

            ShowClientDocumentPage(theForm);
        }
        #endregion

        #region PortConfig
        /// <summary>
        /// Opens the digital I/O settings page for the default axis through the overload that takes
        /// ActivateFormEventArgs.
        /// </summary>
        private void ShowPortConfigForm()
        {
            AxisInfo defaultAxisInfo = CreateDefaultAxisInfo();

            ActivateFormEventArgs theActivateFormEventArgs = new ActivateFormEventArgs();
            theActivateFormEventArgs.AxisInfoObject = defaultAxisInfo;

            theActivateFormEventArgs.FormName = this.GetNodeName(defaultAxisInfo, this.projectTree.TreeNodeNames.DigitalIoSetting);
            theActivateFormEventArgs.FormText = this.GetFormText(defaultAxisInfo, this.projectTree.TreeNodeTexts.DigitalIoSetting);

            ShowPortConfigForm(theActivateFormEventArgs);
        }
        #endregion
    }
}
