/*
 * Runs a triggered oscilloscope window for a drive. It holds one DriveOscData object, builds the
 * toolbar and the sample and trigger panels from it, and passes toolbar commands on to graphPane_
 * methods. Initialize returns at once while that data is null, so nothing loads until
 * Attach(DriveOscData) supplies it. The panel loaders read their selections from the run copy of
 * the setup (OscSetup_Run). A channel-count change is written back into that copy and then
 * refreshes the sample total, the trigger combos and the channel panes. The first time the form is
 * shown it starts reading drive info, and closing it stops the read-info, run and direct-read
 * workers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using DriveOscilloscope.Data;
using DriveOscilloscope.Comm;
using DriveOscilloscope.UI.Panes;

namespace DriveOscilloscope.UI.Forms
{
    public partial class TrigerOscForm : Form
    {
        #region -- Login/Save DefaultFilePath

        /// <summary>
        /// Backing field for DefaultFilePath, starting as an empty string; the property adds no
        /// checks, so any value, null included, is stored as given.
        /// </summary>
        string theDefaultFilePath = "";
        public string DefaultFilePath
        {
            get { return theDefaultFilePath; }
            set { theDefaultFilePath = value; }
        }

        public event EventHandler GetFilePath;
        public event EventHandler SetFilePath;

        #endregion

        #region -- Attach/Detach Driver Soure Info

        /// <summary>
        /// Only stores the axis index and address base; unlike Attach(DriveOscData) it does not
        /// call Initialize, so no panel or toolbar is rebuilt by this call.
        /// </summary>
        public void Attach(int _axisIndex, uint _pnAddrBase)
        {
            theAxisIndex = _axisIndex;
            thePnAddrBase = _pnAddrBase;
        }
        int theAxisIndex;
        uint thePnAddrBase;

        /// <summary>
        /// Data object behind every panel and toolbar state; null until Attach(DriveOscData) runs.
        /// Some entry points return early while it is null, but ReloadOscSetupFromData and the
        /// channel-count methods assume it is set.
        /// </summary>
        DriveOscData theOscData_Active;

        /// <summary>
        /// Sets the active data and then runs Initialize; this is the call that actually loads the
        /// toolbar, panels, graph, status bar and workers, so it must come before the form is used.
        /// </summary>
        public void Attach(DriveOscData oscData)
        {
            theOscData_Active = oscData;
            Initialize();
        }

        uint theDbusSn;
        /// <summary>
        /// Only stores the serial number; nothing is reloaded.
        /// </summary>
        public void Attach(uint dbusSn)
        {
            theDbusSn = dbusSn;
        }

        public event GetUint getLatestDeviceSn;

        #endregion

        #region -- Workers

        /// <summary>
        /// Background operations for reading drive info, running a triggered capture and reading
        /// sample data directly; Initialize sets each one up through its Load method, and
        /// FormClosing stops all three.
        /// </summary>
        OscReadDriveInfoWorkerLegacy theReadDriveInfoWorker;
        TrigerOscRunWorkerLegacy theRunWorker;
        int RunProgress_UpdateCoutner;
        TrigerOscReadDataWorkerLegacy theDirectlyReadDataWorker;

        #endregion

        #region -- Status Colors

        /// <summary>
        /// Latest setup check error text; starts empty.
        /// </summary>
        string theOscSetup_CheckErrorMessage = "";

        /// <summary>
        /// Back and fore colour pairs for four status levels, normal, warning, error and success,
        /// matched by name.
        /// </summary>
        Color normalBackColor = Color.LightGray;
        Color normalForeColor = Color.Black;
        Color warningBackColor = Color.DarkOrange;
        Color warningForeColor = Color.White;
        Color errorBackColor = Color.Red;
        Color errorForeColor = Color.White;
        Color successBackColor = Color.DarkGreen;
        Color successForeColor = Color.White;

        #endregion


        public TrigerOscForm()
        {
            // Must run first so the control fields exist before Initialize or any load method
            // touches them.
            InitializeComponent();

            // theOscData_Active is still null here, so Initialize returns without loading
            // anything; the real load happens in Attach(DriveOscData).
            Initialize();
        }

        /// <summary>
        /// Loads in this order: toolbar, control panel, channel panel, graph, status bar, then the
        /// three workers. The guard makes it a no-op until data is attached.
        /// </summary>
        private void Initialize()
        {
            if (theOscData_Active == null) { return; }

            // The toolbar reads view flags and the X unit from the data, so it needs the data
            // attached.
            bar_Tools_Load();
            expandablePanel_OscControl_Load();
            expandablePanel_OscChannels_Load();
            graphPane_Load();
            bar_Status_Load();

            LoadReadDriveInfoWorker();
            LoadOscRunWorker();
            LoadOscDirectlyReadDataWorker();
        }

        #region -- Form Events

        /// <summary>
        /// One-shot flag: true until the form is first shown, so drive info is read automatically
        /// only once per form instance.
        /// </summary>
        Boolean EnabledAutoShow = true;
        private void TrigerOscForm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form is hidden; the Visible check ignores that
            // case, and clearing the flag keeps later show/hide cycles from starting another read.
            if (Visible && EnabledAutoShow)
            {
                ReadDriveInfo_Start();
                EnabledAutoShow = false;
            }
        }

        /// <summary>
        /// Stops all three workers on close; e.Cancel is not set, so the close always goes ahead.
        /// </summary>
        private void TrigerOscForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ReadDriveInfo_Stop();
            OscRun_Stop();
            OscDirectlyReadData_Stop();
        }

        #endregion

        #region -- buttonBar ButtonItem_Tools

        /// <summary>
        /// Sets localized text on each toolbar item, wires the Click handlers, and sets each
        /// Show/Hide or Lock/Unlock pair's checked state from the data flags. Returns at once if no
        /// data is attached.
        /// </summary>
        private void bar_Tools_Load()
        {
            if (theOscData_Active == null) { return; }

            buttonItem_ResetAll.Text = GetUiText("OSC_AllResetDefault");
            buttonItem_ResetAll.Click += new EventHandler(buttonItem_ResetAll_Click);
            buttonItem_Import.Text = GetUiText("OSC_Import");
            buttonItem_Import.Click += new EventHandler(buttonItem_Import_Click);
            buttonItem_Export.Text = GetUiText("OSC_Export");
            buttonItem_Export.Click += new EventHandler(buttonItem_Export_Click);
            buttonItem_Print.Text = GetUiText("OSC_Print");
            buttonItem_Print.Click += new EventHandler(buttonItem_Print_Click);

            buttonItem_ResetCurvesView.Text = GetUiText("OSC_ResetAllCurves");
            buttonItem_ResetCurvesView.Click += new EventHandler(buttonItem_ResetCurvesView_Click);

            buttonItem_ClearAllCurves.Text = GetUiText("OSC_ClearAllCurves");
            buttonItem_ClearAllCurves.Click += new EventHandler(buttonItem_ClearAllCurves_Click);

            buttonItem_HistoryCompare.Text = GetUiText("OSC_HistoryCompare");
            buttonItem_EnableHistoryCompare.Text = GetUiText("OSC_Enable");
            buttonItem_EnableHistoryCompare.Click += new EventHandler(buttonItem_EnableHistoryCompare_Click);
            buttonItem_DisableHistoryCompare.Text = GetUiText("OSC_Disable");
            buttonItem_DisableHistoryCompare.Click += new EventHandler(buttonItem_DisableHistoryCompare_Click);


            // for TrigerLine

            buttonItem_TrigerLine.Text = GetUiText("OSC_TrigerLine");

            buttonItem_ShowTrigerLine.Text = GetUiText("OSC_Show");
            // Show is checked only when both the X and Y trigger lines are enabled, and Hide only
            // when both are disabled; with X on and Y off, neither item starts checked.
            buttonItem_ShowTrigerLine.Checked = theOscData_Active.EnableXTrigerLine && theOscData_Active.EnableYTrigerLine;
            buttonItem_ShowTrigerLine.Click += new EventHandler(buttonItem_ShowTrigerLine_Click);

            buttonItem_HideTrigerLine.Text = GetUiText("OSC_Hide");
            buttonItem_HideTrigerLine.Checked = !theOscData_Active.EnableXTrigerLine && !theOscData_Active.EnableYTrigerLine;
            buttonItem_HideTrigerLine.Click += new EventHandler(buttonItem_HideTrigerLine_Click);


            // for DataCursor

            buttonItem_DataCursor.Text = GetUiText("OSC_DataCursor");

            buttonItem_ShowDataCursor.Text = GetUiText("OSC_Show");
            // Single-flag pairs are set as complements, so exactly one item of each Show/Hide or
            // Lock/Unlock pair starts checked.
            buttonItem_ShowDataCursor.Checked = theOscData_Active.EnableDataCursor;
            buttonItem_ShowDataCursor.Click += new EventHandler(buttonItem_ShowDataCursor_Click);

            buttonItem_HideDataCursor.Text = GetUiText("OSC_Hide");
            buttonItem_HideDataCursor.Checked = !theOscData_Active.EnableDataCursor;
            buttonItem_HideDataCursor.Click += new EventHandler(buttonItem_HideDataCursor_Click);


            // for X1X2Cursors

            buttonItem_XCursors.Text = GetUiText("OSC_X1X2Cursors");

            buttonItem_ShowXCursors.Text = GetUiText("OSC_Show");
            buttonItem_ShowXCursors.Checked = theOscData_Active.EnableXCursors;
            buttonItem_ShowXCursors.Click += new EventHandler(buttonItem_ShowXCursors_Click);

            buttonItem_HideXCursors.Text = GetUiText("OSC_Hide");
            buttonItem_HideXCursors.Checked = !theOscData_Active.EnableXCursors;
            buttonItem_HideXCursors.Click += new EventHandler(buttonItem_HideXCursors_Click);

            buttonItem_LockXCursors.Text = GetUiText("OSC_LockX1X2Cursors");
            buttonItem_LockXCursors.Checked = theOscData_Active.EnableXCursorsLock;
            buttonItem_LockXCursors.Click += new EventHandler(buttonItem_LockXCursors_Click);

            buttonItem_UnlockXCursors.Text = GetUiText("OSC_UnlockX1X2Cursors");
            buttonItem_UnlockXCursors.Checked = !theOscData_Active.EnableXCursorsLock;
            buttonItem_UnlockXCursors.Click += new EventHandler(buttonItem_UnlockXCursors_Click);


            // for Y1Y2Cursors

            buttonItem_YCursors.Text = GetUiText("OSC_Y1Y2Cursors");

            buttonItem_ShowYCursors.Text = GetUiText("OSC_Show");
            buttonItem_ShowYCursors.Checked = theOscData_Active.EnableYCursors;
            buttonItem_ShowYCursors.Click += new EventHandler(buttonItem_ShowYCursors_Click);

            buttonItem_HideYCursors.Text = GetUiText("OSC_Hide");
            buttonItem_HideYCursors.Checked = !theOscData_Active.EnableYCursors;
            buttonItem_HideYCursors.Click += new EventHandler(buttonItem_HideYCursors_Click);

            buttonItem_LockYCursors.Text = GetUiText("OSC_LockY1Y2Cursors");
            buttonItem_LockYCursors.Checked = theOscData_Active.EnableYCursorsLock;
            buttonItem_LockYCursors.Click += new EventHandler(buttonItem_LockYCursors_Click);

            buttonItem_UnlockYCursors.Text = GetUiText("OSC_UnlockY1Y2Cursors");
            buttonItem_UnlockYCursors.Checked = !theOscData_Active.EnableYCursorsLock;
            buttonItem_UnlockYCursors.Click += new EventHandler(buttonItem_UnlockYCursors_Click);


            // for XUnit

            buttonItem_XUnit.Text = GetUiText("OSC_XUnit");

            buttonItem_XUnit_ms.Text = GetUiText("OSC_XUnit_ms");
            // SampleTimeViewMode is stored as an int, so the enum is cast to compare; a value
            // matching neither Milisecond nor ControlCycle leaves both unit items unchecked.
            buttonItem_XUnit_ms.Checked = (theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode == (int)SampleTimeViewMode.Milisecond);
            buttonItem_XUnit_ms.Click += new EventHandler(ButtonItem_XUnit_ms_Click);

            buttonItem_XUnit_Cycle.Text = GetUiText("OSC_XUnit_ControlCycle");
            buttonItem_XUnit_Cycle.Checked = (theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode == (int)SampleTimeViewMode.ControlCycle);
            buttonItem_XUnit_Cycle.Click += new EventHandler(ButtonItem_XUnit_Cycle_Click);


            // Setup and Help only get their text here; no Click handler is attached to them in
            // this method.
            buttonItem_Setup.Text = GetUiText("OSC_Setup");
            buttonItem_Help.Text = GetUiText("OSC_Help");

        }

        private void buttonItem_ResetAll_Click(object sender, EventArgs e)
        {
        }

        private void buttonItem_Import_Click(object sender, EventArgs e)
        {
            // Import and Export do nothing until data is attached.
            if (theOscData_Active == null) { return; }
            ImportAll();
        }

        private void buttonItem_Export_Click(object sender, EventArgs e)
        {
            if (theOscData_Active == null) { return; }
            ExportAll();
        }

        private void buttonItem_Print_Click(object sender, EventArgs e)
        {
        }

        private void buttonItem_ResetCurvesView_Click(object sender, EventArgs e)
        {
            // The curve commands go straight to the graph pane, without the null-data guard used
            // by Import and Export.
            graphPane_ResetAllCurves();
        }

        private void buttonItem_ClearAllCurves_Click(object sender, EventArgs e)
        {
            graphPane_ClearAllCurves();
        }

        private void buttonItem_EnableHistoryCompare_Click(object sender, EventArgs e)
        {
            if (theOscData_Active == null) { return; }
            // Writes the flag only when it changes, so a repeated click leaves the property
            // untouched.
            if (!theOscData_Active.EnableHistoryCompare)
            {
                theOscData_Active.EnableHistoryCompare = true;
            }
        }

        private void buttonItem_DisableHistoryCompare_Click(object sender, EventArgs e)
        {
            if (theOscData_Active == null) { return; }
            // Same change-only write as the enable handler, in the other direction.
            if (theOscData_Active.EnableHistoryCompare)
            {
                theOscData_Active.EnableHistoryCompare = false;
            }
        }

        private void buttonItem_ShowTrigerLine_Click(object sender, EventArgs e)
        {
            // This and the following show/hide and lock/unlock handlers call only the matching
            // graphPane_ method; none of them changes the toolbar items' Checked state here.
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
            // Selects control cycles as the X unit through the graph pane; bar_Tools_Load checks
            // this item against the ControlCycle view mode.
            graphPane_EnableControlCycleAsXUnit();
        }

        private void ButtonItem_XUnit_ms_Click(object sender, EventArgs e)
        {
            graphPane_EnableMilisesecondAsXUnit();
        }

        /// <summary>
        /// Reapplies the stored setup. It calls Copy on OscSetup_Run with OscSetup_Data before the
        /// panel loaders run, because those loaders read their selections from OscSetup_Run. It
        /// then shows the cycle time and re-derives the channel flags. Requires theOscData_Active
        /// to be set.
        /// </summary>
        private void ReloadOscSetupFromData()
        {
            theOscData_Active.OscSetup_Run.Copy(theOscData_Active.OscSetup_Data);
            expandablePanel_OscControl_Load();
            expandablePanel_OscChannels_Load();

            ReadDriveInfoOK_ShowSampleCycleTime();
            // Runs last so the count that ChannelsCount_Load just selected is pushed back into the
            // sample setup and the channels' Enabled flags.
            ChannelsCountChanged_Update();
        }

        private void ReadDriveInfoOK_ShowSampleCycleTime()
        {
            // Fills the box only after a successful read; otherwise the old text stays. For a read
            // value of 2 the box shows "2 ms".
            if (theOscData_Active.DrvInfoRead.ControlCycleReadOK)
            {
                string cycleText = theOscData_Active.DrvInfoRead.ControlCycleRead.ToString() + " ms";
                textBox_MinSampleCycleTime.Text = cycleText;
            }
        }

        #endregion


        #region -- Osc Control

        /// <summary>
        /// Called both from Initialize and from ReloadOscSetupFromData, so its loaders must cope
        /// with running more than once; the combo loaders clear their items and re-subscribe
        /// handlers for that reason.
        /// </summary>
        private void expandablePanel_OscControl_Load()
        {
            expandablePanel_SampleParams_Load();
            expandablePanel_TrigerParams_Load();
            expandablePanel_RunOperation_Load();

            expandablePanel_OscControl.TitleText = GetUiText("OSC_Control");
            expandablePanel_OscControl.Expanded = true;
        }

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

        private void comboBox_ChannelsCount_Load()
        {
            label_ChannelsCount.Text = GetUiText("OSC_SampleChannelsCount");

            // Items are cleared before adding so a reload does not duplicate them, and they must
            // be in place before ChannelsCount_Load, which only selects an item already in the
            // list.
            string[] items = GetChannelsCountItems();
            comboBox_ChannelsCount.Items.Clear();
            comboBox_ChannelsCount.Items.AddRange(items);

            ChannelsCount_Load(theOscData_Active);
        }

        /// <summary>
        /// Builds the labels "1" up to MaxChannelsCount, so index i holds i + 1. A maximum of 8
        /// gives "1" to "8"; a maximum of 0 or less gives an empty array.
        /// ChannelsCountChanged_Update relies on this index-to-count mapping. Requires the data to
        /// be attached.
        /// </summary>
        public string[] GetChannelsCountItems()
        {
            List<string> itemsList = new List<string>();
            string item = null;

            // The maximum comes from the run setup, not from the stored data setup.
            int maxCount = theOscData_Active.OscSetup_Run.SampleSetup.MaxChannelsCount;
            for (int i = 0; i < maxCount; i++)
            {
                item = (i + 1).ToString();
                itemsList.Add(item);
            }
            return itemsList.ToArray();
        }

        /// <summary>
        /// Selects the item matching the run setup's channel count. Handlers are removed first and
        /// added back afterwards, so each stays subscribed once however often this runs; removing a
        /// handler that is not attached does nothing.
        /// </summary>
        private void ChannelsCount_Load(DriveOscData oscData)
        {
            comboBox_ChannelsCount.MouseEnter -= new EventHandler(ComboBox_ChannelsCount_MouseEnter);
            comboBox_ChannelsCount.SelectionChangeCommitted -= new EventHandler(ComboBox_ChannelsCount_SelectionChangeCommitted);

            string item = oscData.OscSetup_Run.SampleSetup.ChannelsCount.ToString();
            // A count not among the items, such as 0 or one above the maximum, leaves the current
            // selection unchanged.
            if (comboBox_ChannelsCount.Items.Contains(item))
            {
                comboBox_ChannelsCount.SelectedItem = item;
            }

            comboBox_ChannelsCount.MouseEnter += new EventHandler(ComboBox_ChannelsCount_MouseEnter);
            comboBox_ChannelsCount.SelectionChangeCommitted += new EventHandler(ComboBox_ChannelsCount_SelectionChangeCommitted);
        }

        private void ComboBox_ChannelsCount_MouseEnter(object sender, EventArgs e)
        {
            // Gives the combo focus when the pointer enters it, unless it already has focus.
            if (!(comboBox_ChannelsCount.Focused))
            {
                comboBox_ChannelsCount.Focus();
            }
        }

        private void ComboBox_ChannelsCount_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires for a user's choice, not for the SelectedItem
            // assignment in ChannelsCount_Load, so loading the combo does not start this update.
            ChannelsCountChanged_Update();
        }

        /// <summary>
        /// Applies the combo's choice to the run setup. It stores the count if in range, recomputes
        /// the sample point count, enables the first N channels and disables the rest. It then
        /// refreshes the cycle total, the trigger channel and data type combos, and the channel
        /// panes.
        /// </summary>
        private void ChannelsCountChanged_Update()
        {
            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscChannelsSetup channelsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;

            // Index to count: selecting "3" gives index 2 and a count of 3; with no selection the
            // index is -1 and the count is 0.
            int currentChannelsCount = (comboBox_ChannelsCount.SelectedIndex + 1);

            // A count outside 1 to MaxChannelsCount leaves ChannelsCount as it was, but the loop
            // below still uses the raw count, so a count of 0 disables every channel.
            if (((currentChannelsCount >= 1) && (currentChannelsCount <= sampleSetup.MaxChannelsCount)))
            {
                sampleSetup.ChannelsCount = currentChannelsCount;
            }
            // Runs whether or not ChannelsCount was changed above.
            sampleSetup.UpdateSamplePtCount();

            DriveOscChannel channel = null;

            int maxCount = sampleSetup.MaxChannelsCount;
            for (int i = 0; i < maxCount; i++)
            {
                channel = channelsSetup.GetChannel(i);
                if ((channel != null))
                {
                    // With a count of 3 and a maximum of 8, channels 0 to 2 are enabled and 3 to 7
                    // disabled; a channel that GetChannel returns as null is skipped.
                    channel.Enabled = ((i < currentChannelsCount) ? true : false);
                }
            }

            UpdateSampleCycleTotal();
            comboBox_TrigerChannel_Load();
            comboBox_TrigerDataType_Load();
            ChannelsCountChanged_UpdateChannelsPane();
        }

        private void comboBox_SampleTimeSetMode_Load()
        {
            // Follows the channel count combo's pattern: set the label, refill the items from
            // DriveOscHelper, then select the current mode.
            label_SampleTimeSetMode.Text = GetUiText("OSC_SampleTimeSetMode");

            string[] items = DriveOscHelper.GetSampleTimeSetModeItems();
            comboBox_SampleTimeSetMode.Items.Clear();
            comboBox_SampleTimeSetMode.Items.AddRange(items);

            SampleTimeSetMode_Load();
        }

        /// <summary>
        /// Maps the run setup's SampleTimeSetMode to its item text and selects it only if listed.
        /// Handlers are detached during the change and reattached once, as in ChannelsCount_Load.
        /// </summary>
        private void SampleTimeSetMode_Load()
        {
            comboBox_SampleTimeSetMode.MouseEnter -= new EventHandler(ComboBox_SampleTimeSetMode_MouseEnter);
            comboBox_SampleTimeSetMode.SelectionChangeCommitted -= new EventHandler(ComboBox_SampleTimeSetMode_SelectionChangeCommitted);

            string item = DriveOscHelper.SampleTimeSetModeItem(theOscData_Active.OscSetup_Run.SampleSetup.SampleTimeSetMode);
            if (comboBox_SampleTimeSetMode.Items.Contains(item))
            {
                comboBox_SampleTimeSetMode.SelectedItem = item;
            }

            comboBox_SampleTimeSetMode.MouseEnter += new EventHandler(ComboBox_SampleTimeSetMode_MouseEnter);
            comboBox_SampleTimeSetMode.SelectionChangeCommitted += new EventHandler(ComboBox_SampleTimeSetMode_SelectionChangeCommitted);
        }

        #endregion


        #region -- Controls

        /// <summary>
        /// Control fields used by the load and click methods above; they must exist before
        /// Initialize runs, which is why the constructor calls InitializeComponent first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonItem buttonItem_XCursors;
        private DevComponents.DotNetBar.ButtonItem buttonItem_TrigerLine;
        private System.Windows.Forms.Label label_ChannelsCount;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ClearAllCurves;
        private System.Windows.Forms.Label label_SampleCycle;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ResetCurvesView;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Import;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Export;
        private System.Windows.Forms.Label label_CH2_Indicator;
        /// <summary>
        /// Channels CH1 to CH8 each have an expandable panel, an indicator label, a curve-visible
        /// check box, scale and offset combos with their labels, and a data-source combo.
        /// </summary>
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH1;
        private System.Windows.Forms.Label label_CH1_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH1_CurveVisible;
        private System.Windows.Forms.Label label_CH1_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH1_Scale;
        private System.Windows.Forms.Label label_CH1_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH1_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH1_DataSource;
        private DevComponents.DotNetBar.ButtonItem buttonItem_DataCursor;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_OscControl;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_RunOperation;
        private System.Windows.Forms.Button button_DirectlyReadSampleData;
        private System.Windows.Forms.Button button_ManualTriger;
        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.Button button_Run;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_TrigerParams;
        private System.Windows.Forms.CheckBox checkBox_SaveSampleDataToFlash;
        private System.Windows.Forms.ComboBox comboBox_TrigerDataType;
        private System.Windows.Forms.Label label_TrigerDataType;
        private System.Windows.Forms.Label label_TrigerValue;
        private System.Windows.Forms.Label label_TrigerCondition;
        private System.Windows.Forms.ComboBox comboBox_TrigerCondition;
        private System.Windows.Forms.Label label_TrigerCHIndex;
        private System.Windows.Forms.ComboBox comboBox_TrigerCHIndex;
        private System.Windows.Forms.Label label_TrigerDelay;
        private System.Windows.Forms.ComboBox comboBox_TrigerDelay;
        private System.Windows.Forms.Label label_TrigerType;
        private System.Windows.Forms.ComboBox comboBox_TrigerType;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_SampleParams;
        private System.Windows.Forms.ComboBox comboBox_ChannelsCount;
        private DevComponents.DotNetBar.Bar bar_Tools;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Client;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_OscChannels;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH8;
        private System.Windows.Forms.Label label_CH8_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH8_CurveVisible;
        private System.Windows.Forms.Label label_CH8_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH8_Scale;
        private System.Windows.Forms.Label label_CH8_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH8_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH8_DataSource;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH7;
        private System.Windows.Forms.Label label_CH7_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH7_CurveVisible;
        private System.Windows.Forms.Label label_CH7_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH7_Scale;
        private System.Windows.Forms.Label label_CH7_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH7_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH7_DataSource;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH6;
        private System.Windows.Forms.Label label_CH6_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH6_CurveVisible;
        private System.Windows.Forms.Label label_CH6_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH6_Scale;
        private System.Windows.Forms.Label label_CH6_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH6_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH6_DataSource;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH5;
        private System.Windows.Forms.Label label_CH5_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH5_CurveVisible;
        private System.Windows.Forms.Label label_CH5_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH5_Scale;
        private System.Windows.Forms.Label label_CH5_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH5_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH5_DataSource;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH4;
        private System.Windows.Forms.Label label_CH4_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH4_CurveVisible;
        private System.Windows.Forms.Label label_CH4_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH4_Scale;
        private System.Windows.Forms.Label label_CH4_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH4_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH4_DataSource;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH3;
        private System.Windows.Forms.Label label_CH3_Indicator;
        private System.Windows.Forms.CheckBox checkBox_CH3_CurveVisible;
        private System.Windows.Forms.Label label_CH3_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH3_Scale;
        private System.Windows.Forms.Label label_CH3_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH3_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH3_DataSource;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_CH2;
        private System.Windows.Forms.CheckBox checkBox_CH2_CurveVisible;
        private System.Windows.Forms.Label label_CH2_Scale;
        private System.Windows.Forms.ComboBox comboBox_CH2_Scale;
        private System.Windows.Forms.Label label_CH2_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH2_Offset;
        private System.Windows.Forms.ComboBox comboBox_CH2_DataSource;
        private DriveOscilloscope.UI.Panes.OscTrigerGraphPane theGraphPane;
        private DevComponents.DotNetBar.ButtonItem buttonItem_YCursors;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Setup;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Help;
        private DevComponents.DotNetBar.StyleManager styleManager_Client;
        private System.Windows.Forms.ComboBox comboBox_TrigerValue;
        private System.Windows.Forms.ComboBox comboBox_SampleCycle;
        private System.Windows.Forms.Label label_SampleTimeSetMode;
        private System.Windows.Forms.ComboBox comboBox_SampleTimeSetMode;
        private System.Windows.Forms.Label label_SampleCycleTotal;
        private System.Windows.Forms.Label label_TrigerPnAddr;
        private System.Windows.Forms.ComboBox comboBox_TrigerPnAddr;
        private DevComponents.DotNetBar.SuperTooltip superTooltip_Oscilloscope;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Graph;
        private System.Windows.Forms.Button button_ReadMinSampleCycle;
        private System.Windows.Forms.TextBox textBox_SampleCycleTotal;
        private System.Windows.Forms.Label label_SampleCycleUnit;
        private System.Windows.Forms.Label label_SampleCycleTotalUnit;
        private System.Windows.Forms.TextBox textBox_MinSampleCycleTime;
        private System.Windows.Forms.Label label_MinSampleCycleTime;
        private DriveOscilloscope.UI.PanesX.ProgressPane theProgressBar;
        private DevComponents.DotNetBar.ButtonItem buttonItem_HistoryCompare;
        private DevComponents.DotNetBar.ButtonItem buttonItem_HideTrigerLine;
        private DevComponents.DotNetBar.ButtonItem buttonItem_EnableHistoryCompare;
        private DevComponents.DotNetBar.ButtonItem buttonItem_DisableHistoryCompare;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ShowXCursors;
        private DevComponents.DotNetBar.ButtonItem buttonItem_HideXCursors;
        private DevComponents.DotNetBar.ButtonItem buttonItem_LockXCursors;
        private DevComponents.DotNetBar.ButtonItem buttonItem_UnlockXCursors;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ShowDataCursor;
        private DevComponents.DotNetBar.ButtonItem buttonItem_HideDataCursor;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ShowYCursors;
        private DevComponents.DotNetBar.ButtonItem buttonItem_HideYCursors;
        private DevComponents.DotNetBar.ButtonItem buttonItem_LockYCursors;
        private DevComponents.DotNetBar.ButtonItem buttonItem_UnlockYCursors;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ResetAll;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Print;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ShowTrigerLine;
        private System.Windows.Forms.Button button_Abort;
        private DevComponents.DotNetBar.ButtonItem buttonItem_XUnit;
        private DevComponents.DotNetBar.ButtonItem buttonItem_XUnit_ms;
        private DevComponents.DotNetBar.ButtonItem buttonItem_XUnit_Cycle;

        #endregion
    }
}
