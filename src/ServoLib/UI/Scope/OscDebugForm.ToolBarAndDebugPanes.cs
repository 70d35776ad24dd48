/*
 * Sets up the oscilloscope form's toolbar, parameter-group selector and debug panes, and rebuilds
 * the sampling controls from the active oscilloscope data. bar_Tools_Load gives each toolbar item
 * its localized text and its starting checked state from theOscData_Active, and hooks click
 * handlers. Most of those handlers forward to graphPane_ methods. The fold/restore button keeps
 * its mode in its own text and saves panel expansion states in normalView before collapsing. Each
 * debug pane's start handler follows one rule: if theDebugData.DebugType already matches and
 * theRunWorker is idle, it runs through Button_Run_Click; otherwise it resets DebugType to
 * NotDebug and calls that pane's start routine. Choosing a parameter group loads defaults into
 * OscSetup_Data, and ReloadOscSetupFromData then copies them into OscSetup_Run and reloads the
 * control and channel panes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.XPath;

using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;

using DriveOscilloscope.DataX;
using ServoLib.DataX;

namespace ServoLib.UI.Scope
{
    /// <summary>
    /// 示波器 - 主窗口
    /// </summary>
    public partial class OscDebugForm : Form
    {
        /// <summary>
        /// Returns without touching any item when there is no active oscilloscope data, because
        /// every checked state below is read from it. Click handlers are added with +=, so each
        /// further call to this method adds another subscription to every button.
        /// </summary>
        private void bar_Tools_Load()
        {
            if (theOscData_Active == null) return;

            buttonItem_ResetAll.Text = GetUiText("OSC_AllResetDefault");
            buttonItem_ResetAll.Click += buttonItem_ResetAll_Click;

            buttonItem_Import.Text = GetUiText("OSC_Import");
            buttonItem_Import.Click += buttonItem_Import_Click;

            buttonItem_Export.Text = GetUiText("OSC_Export");
            buttonItem_Export.Click += buttonItem_Export_Click;

            buttonItem_Print.Text = GetUiText("OSC_Print");
            buttonItem_Print.Click += buttonItem_Print_Click;

            buttonItem_ResetCurvesView.Text = GetUiText("OSC_ResetAllCurves");
            buttonItem_ResetCurvesView.Click += buttonItem_ResetCurvesView_Click;

            buttonItem_ClearAllCurves.Text = GetUiText("OSC_ClearAllCurves");
            buttonItem_ClearAllCurves.Click += buttonItem_ClearAllCurves_Click;

            // Parent menu items such as this one only get text; their Enable/Disable or Show/Hide
            // children carry the handlers.
            buttonItem_HistoryCompare.Text = GetUiText("OSC_HistoryCompare");

            buttonItem_EnableHistoryCompare.Text = GetUiText("OSC_Enable");
            buttonItem_EnableHistoryCompare.Click += buttonItem_EnableHistoryCompare_Click;

            buttonItem_DisableHistoryCompare.Text = GetUiText("OSC_Disable");
            buttonItem_DisableHistoryCompare.Click += buttonItem_DisableHistoryCompare_Click;

            buttonItem_TrigerLine.Text = GetUiText("OSC_TrigerLine");

            buttonItem_ShowTrigerLine.Text = GetUiText("OSC_Show");
            // Show is checked only when both the X and Y trigger lines are enabled, and Hide only
            // when both are disabled. With X enabled and Y disabled, neither item starts checked.
            buttonItem_ShowTrigerLine.Checked = theOscData_Active.EnableXTrigerLine && theOscData_Active.EnableYTrigerLine;
            buttonItem_ShowTrigerLine.Click += buttonItem_ShowTrigerLine_Click;

            buttonItem_HideTrigerLine.Text = GetUiText("OSC_Hide");
            buttonItem_HideTrigerLine.Checked = !theOscData_Active.EnableXTrigerLine && !theOscData_Active.EnableYTrigerLine;
            buttonItem_HideTrigerLine.Click += buttonItem_HideTrigerLine_Click;

            buttonItem_DataCursor.Text = GetUiText("OSC_DataCursor");

            buttonItem_ShowDataCursor.Text = GetUiText("OSC_Show");
            buttonItem_ShowDataCursor.Checked = theOscData_Active.EnableDataCursor;
            buttonItem_ShowDataCursor.Click += buttonItem_ShowDataCursor_Click;

            buttonItem_HideDataCursor.Text = GetUiText("OSC_Hide");
            buttonItem_HideDataCursor.Checked = !theOscData_Active.EnableDataCursor;
            buttonItem_HideDataCursor.Click += buttonItem_HideDataCursor_Click;

            buttonItem_XCursors.Text = GetUiText("OSC_X1X2Cursors");

            buttonItem_ShowXCursors.Text = GetUiText("OSC_Show");
            buttonItem_ShowXCursors.Checked = theOscData_Active.EnableXCursors;
            buttonItem_ShowXCursors.Click += buttonItem_ShowXCursors_Click;

            buttonItem_HideXCursors.Text = GetUiText("OSC_Hide");
            buttonItem_HideXCursors.Checked = !theOscData_Active.EnableXCursors;
            buttonItem_HideXCursors.Click += buttonItem_HideXCursors_Click;

            // Lock and Unlock are set from the same flag with opposite values, so exactly one of
            // the pair starts checked.
            buttonItem_LockXCursors.Text = GetUiText("OSC_LockX1X2Cursors");
            buttonItem_LockXCursors.Checked = theOscData_Active.EnableXCursorsLock;
            buttonItem_LockXCursors.Click += buttonItem_LockXCursors_Click;

            buttonItem_UnlockXCursors.Text = GetUiText("OSC_UnlockX1X2Cursors");
            buttonItem_UnlockXCursors.Checked = !theOscData_Active.EnableXCursorsLock;
            buttonItem_UnlockXCursors.Click += buttonItem_UnlockXCursors_Click;

            buttonItem_YCursors.Text = GetUiText("OSC_Y1Y2Cursors");

            buttonItem_ShowYCursors.Text = GetUiText("OSC_Show");
            buttonItem_ShowYCursors.Checked = theOscData_Active.EnableYCursors;
            buttonItem_ShowYCursors.Click += buttonItem_ShowYCursors_Click;

            buttonItem_HideYCursors.Text = GetUiText("OSC_Hide");
            buttonItem_HideYCursors.Checked = !theOscData_Active.EnableYCursors;
            buttonItem_HideYCursors.Click += buttonItem_HideYCursors_Click;

            buttonItem_LockYCursors.Text = GetUiText("OSC_LockY1Y2Cursors");
            buttonItem_LockYCursors.Checked = theOscData_Active.EnableYCursorsLock;
            buttonItem_LockYCursors.Click += buttonItem_LockYCursors_Click;

            buttonItem_UnlockYCursors.Text = GetUiText("OSC_UnlockY1Y2Cursors");
            buttonItem_UnlockYCursors.Checked = !theOscData_Active.EnableYCursorsLock;
            buttonItem_UnlockYCursors.Click += buttonItem_UnlockYCursors_Click;

            buttonItem_XUnit.Text = GetUiText("OSC_XUnit");
            buttonItem_XUnit_ms.Text = GetUiText("OSC_XUnit_ms");
            // The view mode is stored as an int and compared with the enum value cast to int. A
            // mode equal to neither Milisecond nor ControlCycle leaves both unit items unchecked.
            buttonItem_XUnit_ms.Checked = (theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode == (int)DriveOscilloscope.SampleTimeViewMode.Milisecond ? true : false);
            buttonItem_XUnit_ms.Click += ButtonItem_XUnit_ms_Click;

            buttonItem_XUnit_Cycle.Text = GetUiText("OSC_XUnit_ControlCycle");
            buttonItem_XUnit_Cycle.Checked = (theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode == (int)DriveOscilloscope.SampleTimeViewMode.ControlCycle ? true : false);
            buttonItem_XUnit_Cycle.Click += ButtonItem_XUnit_Cycle_Click;

            // Setup, Help and the add-data-source button only get text here; no click handler is
            // attached in this method.
            buttonItem_Setup.Text = GetUiText("OSC_Setup");

            buttonItem_Help.Text = GetUiText("OSC_Help");

            button_AddDataSource.Text = GetUiText("OSC_AddDataSource");

            // Uses GetCommonString rather than GetUiText, and this text doubles as the
            // fold/restore state that ButtonItem_ViewWatch_Click compares against, so both must
            // come from the same key.
            buttonItem_ViewWatch.Text = GetCommonString("Osc_FoldWindows");
            buttonItem_ViewWatch.Click += ButtonItem_ViewWatch_Click;
        }

        /// <summary>
        /// Raises GetMainFormExpanded before the snapshot is taken, so the stored MainFormDirectory
        /// value is read after any subscriber has run. The snapshot is what a later restore puts
        /// back.
        /// </summary>
        private void StorageLayout()
        {
            if (GetMainFormExpanded != null)
            {
                GetMainFormExpanded(this, new EventArgs());
            }
            // Cleared first so each fold stores exactly one fresh value per key, replacing the
            // previous fold's snapshot.
            normalView.Clear();
            normalView.Add("MainFormDirectory", theMainFormDirectoryHide);
            normalView.Add("ChannelsPane", expandablePanel_OscChannels.Expanded);
            normalView.Add("ControlPanel", expandablePanel_OscControl.Expanded);
            normalView.Add("DebugPanel", expandablePanel_Debug.Expanded);
        }


        /// <summary>
        /// The button's current text selects the action. Fold snapshots and collapses all three
        /// panels and marks the main-form directory hidden. Restore puts the snapshot back. If the
        /// text matches neither string, no branch runs, but the event is still raised and layout
        /// still resumes.
        /// </summary>
        private void ButtonItem_ViewWatch_Click(object sender, EventArgs e)
        {
            // Layout is suspended on all three panels so their expansion changes are laid out
            // together at the end rather than one at a time.
            expandablePanel_OscChannels.SuspendLayout();
            expandablePanel_OscControl.SuspendLayout();
            expandablePanel_Debug.SuspendLayout();
            if (buttonItem_ViewWatch.Text == GetCommonString("Osc_FoldWindows"))
            {
                StorageLayout();
                expandablePanel_OscChannels.Expanded = false;
                expandablePanel_OscControl.Expanded = false;
                expandablePanel_Debug.Expanded = false;
                theMainFormDirectoryHide = true;
                buttonItem_ViewWatch.Text = GetCommonString("Osc_RestoreWindows");
            }
            else if (buttonItem_ViewWatch.Text == GetCommonString("Osc_RestoreWindows"))
            {
                // Reads the keys written by StorageLayout. The text only becomes the restore
                // string after StorageLayout has run, so the snapshot exists whenever this branch
                // is reached.
                expandablePanel_OscChannels.Expanded = normalView["ChannelsPane"];
                expandablePanel_OscControl.Expanded = normalView["ControlPanel"];
                expandablePanel_Debug.Expanded = normalView["DebugPanel"];
                theMainFormDirectoryHide = normalView["MainFormDirectory"];
                buttonItem_ViewWatch.Text = GetCommonString("Osc_FoldWindows");
            }

            // Raised after theMainFormDirectoryHide has been updated in either branch, so
            // subscribers see the new value.
            if (SetMainFormExpanded != null)
            {
                SetMainFormExpanded(this, new EventArgs());
            }
            // ResumeLayout(false) resumes without an immediate layout, and PerformLayout then
            // forces one layout pass per panel.
            expandablePanel_OscChannels.ResumeLayout(false);
            expandablePanel_OscChannels.PerformLayout();
            expandablePanel_OscControl.ResumeLayout(false);
            expandablePanel_OscControl.PerformLayout();
            expandablePanel_Debug.ResumeLayout(false);
            expandablePanel_Debug.PerformLayout();

        }


        private void buttonItem_ResetAll_Click(object sender, EventArgs e)
        {

        }

        private void buttonItem_Import_Click(object sender, EventArgs e)
        {
            // Import and export act on the active data set, so both do nothing when none is
            // loaded.
            if (theOscData_Active == null) return;
            ImportAll();
        }

        private void buttonItem_Export_Click(object sender, EventArgs e)
        {
            if (theOscData_Active == null) return;
            ExportAll();
        }

        private void buttonItem_Print_Click(object sender, EventArgs e)
        {

        }

        private void buttonItem_ResetCurvesView_Click(object sender, System.EventArgs e)
        {
            graphPane_ResetAllCurves();
        }

        private void buttonItem_ClearAllCurves_Click(object sender, System.EventArgs e)
        {
            graphPane_ClearAllCurves();
        }

        /// <summary>
        /// Writes the flag only when it actually changes, so the property setter runs only on a
        /// real off-to-on transition.
        /// </summary>
        private void buttonItem_EnableHistoryCompare_Click(object sender, EventArgs e)
        {
            if (theOscData_Active == null) return;
            if (!theOscData_Active.EnableHistoryCompare)
            {
                theOscData_Active.EnableHistoryCompare = true;
            }
        }

        private void buttonItem_DisableHistoryCompare_Click(object sender, EventArgs e)
        {
            if (theOscData_Active == null) return;
            // Mirrors the enable handler: the setter runs only on an on-to-off transition.
            if (theOscData_Active.EnableHistoryCompare)
            {
                theOscData_Active.EnableHistoryCompare = false;
            }
        }

        private void buttonItem_ShowTrigerLine_Click(object sender, EventArgs e)
        {
            graphPane_ShowTrigerLine();
        }

        private void buttonItem_HideTrigerLine_Click(object sender, EventArgs e)
        {
            graphPane_HideTrigerLine();
        }

        private void buttonItem_ShowDataCursor_Click(object sender, EventArgs e)
        {
            graphPane_ShowCurveCursor();
        }

        private void buttonItem_HideDataCursor_Click(object sender, EventArgs e)
        {
            graphPane_HideCurveCursor();
        }

        private void buttonItem_ShowXCursors_Click(object sender, EventArgs e)
        {
            graphPane_ShowXCursors();
        }

        private void buttonItem_HideXCursors_Click(object sender, EventArgs e)
        {
            graphPane_HideXCursors();
        }

        private void buttonItem_LockXCursors_Click(object sender, EventArgs e)
        {
            graphPane_LockXCursors();
        }

        private void buttonItem_UnlockXCursors_Click(object sender, EventArgs e)
        {
            graphPane_UnlockXCursors();
        }

        private void buttonItem_ShowYCursors_Click(object sender, EventArgs e)
        {
            graphPane_ShowYCursors();
        }

        private void buttonItem_HideYCursors_Click(object sender, EventArgs e)
        {
            graphPane_HideYCursors();
        }

        private void buttonItem_LockYCursors_Click(object sender, EventArgs e)
        {
            graphPane_LockYCursors();
        }

        private void buttonItem_UnlockYCursors_Click(object sender, EventArgs e)
        {
            graphPane_UnlockYCursors();
        }

        private void ButtonItem_XUnit_Cycle_Click(object sender, EventArgs e)
        {
            graphPane_EnableControlCycleAsXUnit();
        }

        private void ButtonItem_XUnit_ms_Click(object sender, EventArgs e)
        {
            graphPane_EnableMilisesecondAsXUnit();
        }

        /// <summary>
        /// The combo items are localized strings, and button_UseParamGroup_Click identifies the
        /// chosen group by comparing the selected text with the same strings. SelectedIndex -1
        /// starts with nothing selected, which the click handler reports as a missing choice.
        /// </summary>
        private void group_Load()
        {
            label_ParamGroup.Text = GetCommonString("Osc_ParamGroup");
            button_UseParamGroup.Text = GetCommonString("Osc_UseParamGroup");
            groupBox_CommParamGroup.Text = GetCommonString("Osc_CommonParamGroup");
            string torqueGroup = GetCommonString("Osc_TorqueParamGroup");
            string speedGroup = GetCommonString("Osc_SpeedParamGroup");
            string positionGourp = GetCommonString("Osc_PositionParamGroup");
            string currentGroup = GetCommonString("Osc_CurrentLoopTuneParamGroup");
            // Item order is torque, speed, position, current, so these sit at indexes 0 through 3.
            string[] items = new string[] { torqueGroup, speedGroup, positionGourp, currentGroup };
            comboBox_ParamGroup.Items.Clear();
            comboBox_ParamGroup.Items.AddRange(items);
            comboBox_ParamGroup.SelectedIndex = -1;
            button_UseParamGroup.Click += button_UseParamGroup_Click;
        }

        /// <summary>
        /// Acts only while the use button is enabled. It selects the current-loop entry by its
        /// localized text, then runs the same click handler a user press would.
        /// </summary>
        public void SetCurrentLoopParamGroup()
        {
            if (button_UseParamGroup.Enabled)
            {
                comboBox_ParamGroup.SelectedItem = GetCommonString("Osc_CurrentLoopTuneParamGroup");
                button_UseParamGroup_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// The three panels are expanded before the selection is checked, so even an empty
        /// selection expands them. Only when a loader has run is ReloadOscSetupFromData called.
        /// Unrecognized text returns early, leaving both setups untouched.
        /// </summary>
        private void button_UseParamGroup_Click(object sender, EventArgs e)
        {
            expandablePanel_OscChannels.Expanded = true;
            expandablePanel_OscControl.Expanded = true;
            expandablePanel_Debug.Expanded = true;
            if (comboBox_ParamGroup.SelectedIndex == -1)
            {
                string message = GetCommonString("Osc_PleaseSelectDesiredCombination");
                Status_ShowNormalInfo(message);
                return;
            }

            // Each branch compares the selected item's text with a freshly fetched localized
            // string, matching the strings group_Load put into the list.
            if (comboBox_ParamGroup.SelectedItem.ToString() == GetCommonString("Osc_TorqueParamGroup"))
            {
                theOscData_Active.LoadOscSetup_Default_Torque();
            }
            else if (comboBox_ParamGroup.SelectedItem.ToString() == GetCommonString("Osc_SpeedParamGroup"))
            {
                theOscData_Active.LoadOscSetup_Default_Speed();
            }
            else if (comboBox_ParamGroup.SelectedItem.ToString() == GetCommonString("Osc_PositionParamGroup"))
            {
                theOscData_Active.LoadOscSetup_Default_Position();
            }
            else if (comboBox_ParamGroup.SelectedItem.ToString() == GetCommonString("Osc_CurrentLoopTuneParamGroup"))
            {
                theOscData_Active.LoadOscSetup_Default_Current();
            }
            else
            {
                return;
            }
            ReloadOscSetupFromData();
        }

        /// <summary>
        /// Skips everything without debug data. Each pane loader repeats the null check because it
        /// can also be called on its own.
        /// </summary>
        private void expandablePanel_Debug_Load()
        {
            if (theDebugData == null) return;

            superTabItem_TorqueDebug.Text = GetCommonString("Osci_TorqueDebug");
            superTabItem_VelocityDebug.Text = GetCommonString("Osci_SpeedDebug");
            superTabItem_PositionDebug.Text = GetCommonString("Osci_PositionDebug");
            superTabItem_JogDebug.Text = GetCommonString("Osci_JogDebug");
            superTabItem_ParamGroup.Text = GetCommonString("Osci_ParamGroup");


            ucTorqueDebugPane_Load();
            ucSpeedDebugPane_Load();
            ucPositionDebugPane_Load();
            ucJogDebugPane_Load();

            // Removing before adding keeps exactly one SelectedTabChanged subscription, however
            // often this method runs.
            superTabControl_Debug.SelectedTabChanged -= SuperTabControl_Debug_SelectedTabChanged;
            superTabControl_Debug.SelectedTabChanged += SuperTabControl_Debug_SelectedTabChanged;
        }

        private void SuperTabControl_Debug_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            // SelectedTab can be null when no tab is selected, and then the panel title is left as
            // it is.
            if (superTabControl_Debug.SelectedTab == null) return;

            expandablePanel_Debug.TitleText = superTabControl_Debug.SelectedTab.Text;
        }

        /// <summary>
        /// Attach gives the pane the shared debug data. Its gain-write, start and stop events are
        /// routed to this form's routines.
        /// </summary>
        private void ucTorqueDebugPane_Load()
        {
            if (theDebugData == null) return;

            ucTorqueDebugPane.Attach(theDebugData);
            ucTorqueDebugPane.WriteGain += UcTorqueDebugPane_WriteGain;
            ucTorqueDebugPane.TorqueDebugStart += UcTorqueDebugPane_TorqueDebugStart;
            ucTorqueDebugPane.TorqueDebugStop += UcTorqueDebugPane_TorqueDebugStop;
        }

        private void UcTorqueDebugPane_WriteGain(object sender, EventArgs e)
        {
            TorqueGainWrite_Run();
        }

        /// <summary>
        /// Example: DebugType is TorqueDebug and the worker is idle, so the run goes through
        /// Button_Run_Click with null sender and args. DebugType is SpeedDebug, or TorqueDebug
        /// while running, so DebugType is reset to NotDebug before TorqueDebug_Start.
        /// </summary>
        private void UcTorqueDebugPane_TorqueDebugStart(object sender, EventArgs e)
        {
            if (theDebugData.DebugType == OscDebugType.TorqueDebug && !theRunWorker.IsRunning)
            {
                Button_Run_Click(null, null);
            }
            else
            {
                theDebugData.DebugType = OscDebugType.NotDebug;
                TorqueDebug_Start();
            }
        }

        /// <summary>
        /// While a torque test is running, the worker stops both the test and sampling. Otherwise
        /// TorqueDebug_Stop runs first, then DebugStop_Start.
        /// </summary>
        private void UcTorqueDebugPane_TorqueDebugStop(object sender, EventArgs e)
        {
            if (theDebugData.DebugType == OscDebugType.TorqueDebug && theRunWorker.IsRunning)
            {
                theRunWorker.StopDebugAndSample();
            }
            else
            {
                TorqueDebug_Stop();
                DebugStop_Start();
            }

        }

        /// <summary>
        /// Same wiring as the torque pane, with speed-specific gain-write, start and stop routines.
        /// </summary>
        private void ucSpeedDebugPane_Load()
        {
            if (theDebugData == null) return;

            ucSpeedDebugPane.Attach(theDebugData);
            ucSpeedDebugPane.WriteGain += UcSpeedDebugPane_WriteGain;
            ucSpeedDebugPane.SpeedDebugStart += UcSpeedDebugPane_SpeedDebugStart;
            ucSpeedDebugPane.SpeedDebugStop += UcSpeedDebugPane_SpeedDebugStop;

        }

        private void UcSpeedDebugPane_WriteGain(object sender, EventArgs e)
        {
            SpeedGainWrite_Run();
        }

        private void UcSpeedDebugPane_SpeedDebugStart(object sender, EventArgs e)
        {
            // Same start rule as the torque test, keyed on OscDebugType.SpeedDebug.
            if (theDebugData.DebugType == OscDebugType.SpeedDebug && !theRunWorker.IsRunning)
            {
                Button_Run_Click(null, null);
            }
            else
            {
                theDebugData.DebugType = OscDebugType.NotDebug;
                SpeedDebug_Start();
            }
        }

        /// <summary>
        /// Speed counterpart of the torque stop rule: it stops the worker only during a running
        /// speed test, and otherwise runs SpeedDebug_Stop followed by DebugStop_Start.
        /// </summary>
        private void UcSpeedDebugPane_SpeedDebugStop(object sender, EventArgs e)
        {
            if (theDebugData.DebugType == OscDebugType.SpeedDebug && theRunWorker.IsRunning)
            {
                theRunWorker.StopDebugAndSample();
            }
            else
            {
                SpeedDebug_Stop();
                DebugStop_Start();
            }
        }



        /// <summary>
        /// Besides gain-write, start and stop, the position pane raises two absolute-position
        /// events. It also sends error text straight to Status_ShowWarningInfo, so that event's
        /// delegate signature must match that method.
        /// </summary>
        private void ucPositionDebugPane_Load()
        {
            if (theDebugData == null) return;

            ucPositionDebugPane.Attach(theDebugData);
            ucPositionDebugPane.WriteGain += UcPositionDebugPane_WriteGain;
            ucPositionDebugPane.PositionDebugStart += UcPositionDebugPane_PositionDebugStart;
            ucPositionDebugPane.PositionDebugStop += UcPositionDebugPane_PositionDebugStop;
            ucPositionDebugPane.SetAbsPosition1 += UcPositionDebugPane_SetAbsPosition1;
            ucPositionDebugPane.SetAbsPosition2 += UcPositionDebugPane_SetAbsPosition2;
            ucPositionDebugPane.printErrorMessage += Status_ShowWarningInfo;


        }

        private void UcPositionDebugPane_WriteGain(object sender, EventArgs e)
        {
            PositionGainWrite_Run();
        }

        private void UcPositionDebugPane_PositionDebugStart(object sender, EventArgs e)
        {
            // Same start rule as the torque test, keyed on OscDebugType.PositionDebug.
            if (theDebugData.DebugType == OscDebugType.PositionDebug && !theRunWorker.IsRunning)
            {
                Button_Run_Click(null, null);
            }
            else
            {
                theDebugData.DebugType = OscDebugType.NotDebug;
                PositionDebug_Start();
            }
        }

        /// <summary>
        /// Stops the worker only when a position test is the current debug type and running;
        /// otherwise PositionDebug_Stop runs, then DebugStop_Start.
        /// </summary>
        private void UcPositionDebugPane_PositionDebugStop(object sender, EventArgs e)
        {
            if (theDebugData.DebugType == OscDebugType.PositionDebug && theRunWorker.IsRunning)
            {
                theRunWorker.StopDebugAndSample();
            }
            else
            {
                PositionDebug_Stop();
                DebugStop_Start();
            }
                
        }

        /// <summary>
        /// Both absolute-position events call AbsPosition_Start, and which of the two was raised is
        /// not passed on.
        /// </summary>
        private void UcPositionDebugPane_SetAbsPosition1(object sender, EventArgs e)
        {
            AbsPosition_Start();
        }

        private void UcPositionDebugPane_SetAbsPosition2(object sender, EventArgs e)
        {
            AbsPosition_Start();
        }

        /// <summary>
        /// The jog pane has no gain-write event; forward, reverse and stop are its only hooks here.
        /// </summary>
        private void ucJogDebugPane_Load()
        {
            if (theDebugData == null) return;

            ucJogDebugPane.Attach(theDebugData);
            ucJogDebugPane.JogForwardStart += UcJogDebugPane_JogForwardStart;
            ucJogDebugPane.JogReverseStart += UcJogDebugPane_JogReverseStart;
            ucJogDebugPane.JogStop += UcJogDebugPane_JogStop;
        }

        /// <summary>
        /// The forward and reverse handlers have identical bodies, and no direction argument is
        /// passed to JogDebug_Start.
        /// </summary>
        private void UcJogDebugPane_JogForwardStart(object sender, EventArgs e)
        {
            if (theDebugData.DebugType == OscDebugType.JogDebug && !theRunWorker.IsRunning)
            {
                Button_Run_Click(null, null);
            }
            else
            {
                theDebugData.DebugType = OscDebugType.NotDebug;
                JogDebug_Start();
            }
        }

        private void UcJogDebugPane_JogReverseStart(object sender, EventArgs e)
        {
            if (theDebugData.DebugType == OscDebugType.JogDebug && !theRunWorker.IsRunning)
            {
                Button_Run_Click(null, null);
            }
            else
            {
                theDebugData.DebugType = OscDebugType.NotDebug;
                JogDebug_Start();
            }
        }

        /// <summary>
        /// Unlike the other panes, the idle path ends with JogDebugStop_Start instead of
        /// DebugStop_Start.
        /// </summary>
        private void UcJogDebugPane_JogStop(object sender, EventArgs e)
        {
            if (theDebugData.DebugType == OscDebugType.JogDebug && theRunWorker.IsRunning)
            {
                theRunWorker.StopDebugAndSample();
            }
            else
            {
                JogDebug_Stop();
                JogDebugStop_Start();
            }
        }




        /// <summary>
        /// OscSetup_Data is copied into OscSetup_Run first because the loaders below read
        /// OscSetup_Run, for example GetChannelsCountItems and ChannelsCount_Load.
        /// ChannelsCountChanged_Update runs last, so the restored combo selection is written back
        /// into the run setup.
        /// </summary>
        private void ReloadOscSetupFromData()
        {
            theOscData_Active.OscSetup_Run.Copy(theOscData_Active.OscSetup_Data);
            expandablePanel_OscControl_Load(); //reload control
            expandablePanel_OscChannels_Load(); //reload channels

            ReadDriveInfoOK_ShowSampleCycleTime();

            ChannelsCountChanged_Update();
        }

        /// <summary>
        /// Fills the minimum sample cycle box only after a successful control-cycle read, appending
        /// " ms" to the value's ToString, so 0.5 shows as "0.5 ms". On a failed read the box keeps
        /// its previous text.
        /// </summary>
        private void ReadDriveInfoOK_ShowSampleCycleTime()
        {
            if (theOscData_Active.DrvInfoRead.ControlCycleReadOK)
            {
                string minSampleCycle = theOscData_Active.DrvInfoRead.ControlCycleRead.ToString() + " ms";
                textBox_MinSampleCycleTime.Text = minSampleCycle;
            }
        }

        /// <summary>
        /// Reloads the sample, trigger and run sub-panels, then forces the control panel expanded
        /// on every reload.
        /// </summary>
        private void expandablePanel_OscControl_Load()
        {
            expandablePanel_SampleParams_Load();
            expandablePanel_TrigerParams_Load();
            expandablePanel_RunOperation_Load();
            expandablePanel_OscControl.TitleText = GetUiText("OSC_Control");
            expandablePanel_OscControl.Expanded = true;
        }

        /// <summary>
        /// Each sub-loader sets its label and list. The sample panel is then titled and expanded.
        /// </summary>
        private void expandablePanel_SampleParams_Load()
        {
            comboBox_ChannelsCount_Load();
            comboBox_SampleTimeSetMode_Load();
            comboBox_SampleCycle_Load();
            textBox_SampleCycleTotal_Load();
            button_ReadMinSampleCycle_Load();
            expandablePanel_SampleParams.TitleText = GetUiText("OSC_SampleSetup");
            expandablePanel_SampleParams.Expanded = true;
        }
        /// <summary>
        /// The item list is rebuilt from MaxChannelsCount before ChannelsCount_Load runs, so the
        /// selection step can find the matching string.
        /// </summary>
        private void comboBox_ChannelsCount_Load()
        {
            label_ChannelsCount.Text = GetUiText("OSC_SampleChannelsCount");
            string[] items = GetChannelsCountItems();
            comboBox_ChannelsCount.Items.Clear();
            comboBox_ChannelsCount.Items.AddRange(items);

            ChannelsCount_Load(theOscData_Active);
        }

        /// <summary>
        /// Builds "1" to "N" where N is MaxChannelsCount, so 4 gives {"1","2","3","4"} and zero or
        /// less gives an empty array. Item index i therefore stands for i + 1 channels, which
        /// ChannelsCountChanged_Update relies on.
        /// </summary>
        public string[] GetChannelsCountItems()
        {
            List<string> itemList = new List<string>();
            string item = null;
            int maxChannelsCount = theOscData_Active.OscSetup_Run.SampleSetup.MaxChannelsCount;
            for (int i = 0; i < maxChannelsCount; i++)
            {
                item = (i + 1).ToString();
                itemList.Add(item);
            }

            return itemList.ToArray();
        }

        /// <summary>
        /// Handlers are removed while the selection is set from data and added back afterwards,
        /// which also keeps exactly one subscription each. If the stored count is not among the
        /// items, for example 6 with a maximum of 4, the selection stays as Items.Clear left it,
        /// with no item selected.
        /// </summary>
        private void ChannelsCount_Load(DriveOscData oscData)
        {
            comboBox_ChannelsCount.MouseEnter -= ComboBox_ChannelsCount_MouseEnter;
            comboBox_ChannelsCount.SelectionChangeCommitted -= ComboBox_ChannelsCount_SelectionChangeCommitted;

            DriveOscSetup oscSetup = oscData.OscSetup_Run;
            DriveOscSampleSetup sampleSetup = oscSetup.SampleSetup;
            string item = sampleSetup.ChannelsCount.ToString();
            if (comboBox_ChannelsCount.Items.Contains(item))
            {
                comboBox_ChannelsCount.SelectedItem = item;
            }
            comboBox_ChannelsCount.MouseEnter += ComboBox_ChannelsCount_MouseEnter;
            comboBox_ChannelsCount.SelectionChangeCommitted += ComboBox_ChannelsCount_SelectionChangeCommitted;
        }

        /// <summary>
        /// Gives the combo box focus when the pointer enters it, so keyboard and mouse-wheel input
        /// go to it from then on.
        /// </summary>
        private void ComboBox_ChannelsCount_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_ChannelsCount.Focused)
            {
                comboBox_ChannelsCount.Focus();
            }
        }

        private void ComboBox_ChannelsCount_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChannelsCountChanged_Update();
        }

        /// <summary>
        /// Maps the combo index to a channel count, so index 2 gives 3 channels. With no selection,
        /// index -1 gives 0: the range check keeps the stored ChannelsCount, but the loop below
        /// then disables every channel.
        /// </summary>
        private void ChannelsCountChanged_Update()
        {
            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscChannelsSetup chasSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;
            int index = comboBox_ChannelsCount.SelectedIndex;
            int channelsCount = index + 1;
            if (channelsCount >= 1 && channelsCount <= sampleSetup.MaxChannelsCount)
                sampleSetup.ChannelsCount = channelsCount;
            // Runs whether or not the count changed, so the sample point count is recomputed on
            // every call.
            sampleSetup.UpdateSamplePtCount(); //==sample pt count set here
            DriveOscChannel chas = null;
            int maxChannelsCount = sampleSetup.MaxChannelsCount;
            // Example: maximum 4 and count 2 enable channels 0 and 1 and disable 2 and 3. Slots
            // where GetChannel returns null are skipped.
            for (int i = 0; i < maxChannelsCount; i++)
            {
                chas = chasSetup.GetChannel(i);
                if (chas != null)
                {
                    chas.Enabled = i < channelsCount ? true : false;
                }
            }
            // These refreshes run after the count and Enabled flags are written, so the cycle
            // total, trigger channel list, trigger data type and channels pane are rebuilt from
            // the updated setup.
            UpdateSampleCycleTotal();
            comboBox_TrigerChannel_Load();
            comboBox_TrigerDataType_Load();
            ChannelsCountChanged_UpdateChannelsPane();
        }

        /// <summary>
        /// The mode list comes from DriveOscHelper, and SampleTimeSetMode_Load applies the
        /// selection only after the items are in place.
        /// </summary>
        private void comboBox_SampleTimeSetMode_Load()
        {
            label_SampleTimeSetMode.Text = GetUiText("OSC_SampleTimeSetMode");
            string[] items = DriveOscHelper.GetSampleTimeSetModeItems();
            comboBox_SampleTimeSetMode.Items.Clear();
            comboBox_SampleTimeSetMode.Items.AddRange(items);
            SampleTimeSetMode_Load();
        }

    }
}
