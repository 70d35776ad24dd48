/*
 * Validates the oscilloscope run setup from the form's controls, drives the graph pane's display
 * toggles, and relays a background monitor worker's events to the form. The CheckAndUpdate methods
 * read the trigger-delay combo and up to eight channel data-source combos, write the results into
 * oscData.OscSetup_Run, and leave a message in theOscSetup_CheckErrorMessage when a check fails.
 * graphPane_Load hooks the pane's toggle events to handlers that flip flags on theOscData_Active,
 * redraw the pane and set the matching pair of buttons. LoadMonitorWorker must run before
 * Monitor_Start, and each worker event is posted with BeginInvoke to a matching _Update method
 * that writes the status bar or reloads the debug panes.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using DeviceComm;
using DeviceComm.Drive;

using DriveOscilloscope.DataX;
using DriveOscilloscope.UI.PanesX;

using ServoLib.Data;
using ServoLib.DataX;
using ServoLib.Project;
using IXRANEX.MotorFile;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI.Scope
{
    partial class OscDebugForm
    {
        #region Check - 检验

        /// <summary>
        /// Converts the selected trigger-delay item into a value for the run trigger setup. With no
        /// selection it stores the localized not-available text as the check error, returns false
        /// and leaves TrigerDelay unchanged.
        /// </summary>
        bool TrigerDelay_CheckAndUpdate(DriveOscData oscData)
        {
            if (this.comboBox_TrigerDelay.SelectedItem == null)
            {
                // The message field is the only record of why the check failed; the bool result
                // carries no detail.
                this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerDelayNa");
                return false;
            }

            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            String textItem = this.comboBox_TrigerDelay.SelectedItem.ToString();

            // The combo item's text, not its index, goes to DriveOscHelper.TrigerDelayItemValue,
            // so item texts must stay in a form that helper accepts.
            trigerSetup.TrigerDelay = DriveOscHelper.TrigerDelayItemValue(textItem);

            return true;
        }

        /// <summary>
        /// Checks the data source of each active channel in order, CH1 first, and stops at the
        /// first failure. The count comes from the run sample setup, so that count must be set
        /// before this runs. For example, with ChannelsCount 3, CH1 to CH3 are checked and written,
        /// and the CH4 to CH8 combos are not read even if they are blank. A count of zero or less
        /// checks nothing and returns true.
        /// </summary>
        bool ChannelsSetup_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;

            // The blocks below are cumulative: a count of N enters every block from 1 to N, and a
            // count above eight is handled the same as eight.
            int chCount = sampleSetup.ChannelsCount;

            if (chCount >= 1)
            {
                if (!CH1DataSource_CheckAndUpdate(oscData))
                {
                    // Builds the error from the channel label, the channel number and a full-width
                    // colon, followed by the not-available text; here the number is 1.
                    this.theOscSetup_CheckErrorMessage = String.Format("{0}1：{1}",
                        GetUiText("OSC_Channel"), GetUiText("OSC_ChDataSourceNa"));

                    return false;
                }
            }

            if (chCount >= 2)
            {
                // A failure here leaves CH1's DataSourceId already updated, because earlier writes
                // are not rolled back.
                if (!CH2DataSource_CheckAndUpdate(oscData))
                {
                    this.theOscSetup_CheckErrorMessage = String.Format("{0}2：{1}",
                        GetUiText("OSC_Channel"), GetUiText("OSC_ChDataSourceNa"));

                    return false;
                }
            }

            if (chCount >= 3)
            {
                if (!CH3DataSource_CheckAndUpdate(oscData))
                {
                    this.theOscSetup_CheckErrorMessage = String.Format("{0}3：{1}",
                        GetUiText("OSC_Channel"), GetUiText("OSC_ChDataSourceNa"));

                    return false;
                }
            }

            if (chCount >= 4)
            {
                if (!CH4DataSource_CheckAndUpdate(oscData))
                {
                    this.theOscSetup_CheckErrorMessage = String.Format("{0}4：{1}",
                        GetUiText("OSC_Channel"), GetUiText("OSC_ChDataSourceNa"));

                    return false;
                }
            }

            if (chCount >= 5)
            {
                if (!CH5DataSource_CheckAndUpdate(oscData))
                {
                    this.theOscSetup_CheckErrorMessage = String.Format("{0}5：{1}",
                        GetUiText("OSC_Channel"), GetUiText("OSC_ChDataSourceNa"));

                    return false;
                }
            }

            if (chCount >= 6)
            {
                if (!CH6DataSource_CheckAndUpdate(oscData))
                {
                    this.theOscSetup_CheckErrorMessage = String.Format("{0}6：{1}",
                        GetUiText("OSC_Channel"), GetUiText("OSC_ChDataSourceNa"));

                    return false;
                }
            }

            if (chCount >= 7)
            {
                if (!CH7DataSource_CheckAndUpdate(oscData))
                {
                    this.theOscSetup_CheckErrorMessage = String.Format("{0}7：{1}",
                        GetUiText("OSC_Channel"), GetUiText("OSC_ChDataSourceNa"));

                    return false;
                }
            }

            if (chCount >= 8)
            {
                if (!CH8DataSource_CheckAndUpdate(oscData))
                {
                    this.theOscSetup_CheckErrorMessage = String.Format("{0}8：{1}",
                        GetUiText("OSC_Channel"), GetUiText("OSC_ChDataSourceNa"));

                    return false;
                }
            }

            // Reached only when every channel up to the count has had its DataSourceId written.
            return true;
        }

        /// <summary>
        /// Uses the CH1 combo's selected index directly as an index into ChParamManager, so the
        /// combo items must be listed in the same order as the manager's params. Writes that
        /// param's U32ID as the data source of channel 0. Returns false without writing anything
        /// when either the param or the channel is missing.
        /// </summary>
        bool CH1DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager paraMgr = oscData.ChParamManager;
            // SelectedIndex is -1 when nothing is selected, and that value is passed to
            // GetChParamByIdx unchanged.
            int chDatasourceItemIndex = this.comboBox_CH1_DataSource.SelectedIndex;

            DriveOscChParam pm = paraMgr.GetChParamByIdx(chDatasourceItemIndex);

            if (pm == null)
            {
                return false;
            }

            DriveOscChannelsSetup ccs = oscData.OscSetup_Run.ChannelsSetup;

            // Channels are zero-based in ChannelsSetup, so CH1 is index 0 and CH8 is index 7.
            int chIdx = 0;
            DriveOscChannel ch = ccs.GetChannel(chIdx);

            if (ch == null)
            {
                return false;
            }

            // Only the id is stored on the channel; pm itself is not kept.
            ch.DataSourceId = pm.U32ID;

            return true;
        }

        /// <summary>
        /// Same steps as CH1, reading comboBox_CH2_DataSource and writing channel index 1; the
        /// combo items must follow the manager's param order here too.
        /// </summary>
        bool CH2DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager paraMgr = oscData.ChParamManager;
            int chDatasourceItemIndex = this.comboBox_CH2_DataSource.SelectedIndex;

            DriveOscChParam pm = paraMgr.GetChParamByIdx(chDatasourceItemIndex);

            if (pm == null)
            {
                return false;
            }

            DriveOscChannelsSetup ccs = oscData.OscSetup_Run.ChannelsSetup;

            int chIdx = 1;
            DriveOscChannel ch = ccs.GetChannel(chIdx);

            if (ch == null)
            {
                return false;
            }

            ch.DataSourceId = pm.U32ID;

            return true;
        }

        /// <summary>
        /// Same steps as CH1, reading comboBox_CH3_DataSource and writing channel index 2.
        /// </summary>
        bool CH3DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager paraMgr = oscData.ChParamManager;
            int chDatasourceItemIndex = this.comboBox_CH3_DataSource.SelectedIndex;

            DriveOscChParam pm = paraMgr.GetChParamByIdx(chDatasourceItemIndex);

            if (pm == null)
            {
                return false;
            }

            DriveOscChannelsSetup ccs = oscData.OscSetup_Run.ChannelsSetup;

            int chIdx = 2;
            DriveOscChannel ch = ccs.GetChannel(chIdx);

            if (ch == null)
            {
                return false;
            }

            ch.DataSourceId = pm.U32ID;

            return true;
        }

        /// <summary>
        /// Same steps as CH1, reading comboBox_CH4_DataSource and writing channel index 3.
        /// </summary>
        bool CH4DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager paraMgr = oscData.ChParamManager;
            int chDatasourceItemIndex = this.comboBox_CH4_DataSource.SelectedIndex;

            DriveOscChParam pm = paraMgr.GetChParamByIdx(chDatasourceItemIndex);

            if (pm == null)
            {
                return false;
            }

            DriveOscChannelsSetup ccs = oscData.OscSetup_Run.ChannelsSetup;

            int chIdx = 3;
            DriveOscChannel ch = ccs.GetChannel(chIdx);

            if (ch == null)
            {
                return false;
            }

            ch.DataSourceId = pm.U32ID;

            return true;
        }

        /// <summary>
        /// Same steps as CH1, reading comboBox_CH5_DataSource and writing channel index 4.
        /// </summary>
        bool CH5DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager paraMgr = oscData.ChParamManager;
            int chDatasourceItemIndex = this.comboBox_CH5_DataSource.SelectedIndex;

            DriveOscChParam pm = paraMgr.GetChParamByIdx(chDatasourceItemIndex);

            if (pm == null)
            {
                return false;
            }

            DriveOscChannelsSetup ccs = oscData.OscSetup_Run.ChannelsSetup;

            int chIdx = 4;
            DriveOscChannel ch = ccs.GetChannel(chIdx);

            if (ch == null)
            {
                return false;
            }

            ch.DataSourceId = pm.U32ID;

            return true;
        }

        /// <summary>
        /// Same steps as CH1, reading comboBox_CH6_DataSource and writing channel index 5.
        /// </summary>
        bool CH6DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager paraMgr = oscData.ChParamManager;
            int chDatasourceItemIndex = this.comboBox_CH6_DataSource.SelectedIndex;

            DriveOscChParam pm = paraMgr.GetChParamByIdx(chDatasourceItemIndex);

            if (pm == null)
            {
                return false;
            }

            DriveOscChannelsSetup ccs = oscData.OscSetup_Run.ChannelsSetup;

            int chIdx = 5;
            DriveOscChannel ch = ccs.GetChannel(chIdx);

            if (ch == null)
            {
                return false;
            }

            ch.DataSourceId = pm.U32ID;

            return true;
        }

        /// <summary>
        /// Same steps as CH1, reading comboBox_CH7_DataSource and writing channel index 6.
        /// </summary>
        bool CH7DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager paraMgr = oscData.ChParamManager;
            int chDatasourceItemIndex = this.comboBox_CH7_DataSource.SelectedIndex;

            DriveOscChParam pm = paraMgr.GetChParamByIdx(chDatasourceItemIndex);

            if (pm == null)
            {
                return false;
            }

            DriveOscChannelsSetup ccs = oscData.OscSetup_Run.ChannelsSetup;

            int chIdx = 6;
            DriveOscChannel ch = ccs.GetChannel(chIdx);

            if (ch == null)
            {
                return false;
            }

            ch.DataSourceId = pm.U32ID;

            return true;
        }

        /// <summary>
        /// Same steps as CH1, reading comboBox_CH8_DataSource and writing channel index 7, the
        /// highest index any of these methods writes.
        /// </summary>
        bool CH8DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager paraMgr = oscData.ChParamManager;
            int chDatasourceItemIndex = this.comboBox_CH8_DataSource.SelectedIndex;

            DriveOscChParam pm = paraMgr.GetChParamByIdx(chDatasourceItemIndex);

            if (pm == null)
            {
                return false;
            }

            DriveOscChannelsSetup ccs = oscData.OscSetup_Run.ChannelsSetup;

            int chIdx = 7;
            DriveOscChannel ch = ccs.GetChannel(chIdx);

            if (ch == null)
            {
                return false;
            }

            ch.DataSourceId = pm.U32ID;

            return true;
        }

        #endregion Check - 检验

        /// <summary>
        /// Binds the pane to theOscData_Active, fits the X range, and then subscribes the form's
        /// handlers to the pane's toggle and curve events. Each call adds the handlers again, so a
        /// second call would make every event run its handler twice. theOscData_Active should be
        /// set before this runs, because it is the object handed to the pane.
        /// </summary>
        void graphPane_Load()
        {
            // Loading comes first so that the range reset runs against this data object.
            this.theGraphPane.LoadOscData(this.theOscData_Active);
            this.theGraphPane.XResetRange();

            #region Add Event Callback - 添加事件回调处理

            this.theGraphPane.EnableTrigerLine += new EventHandler(this.TheGraphPane_ShowTrigerLine);
            this.theGraphPane.DisableTrigerLine += new EventHandler(this.TheGraphPane_HideTrigerLine);
            this.theGraphPane.EnableCurveCursor += new EventHandler(this.TheGraphPane_EnableCurveCursor);
            this.theGraphPane.DisableCurveCursor += new EventHandler(this.TheGraphPane_DisableCurveCursor);

            this.theGraphPane.EnableXCursors += new EventHandler(this.TheGraphPane_EnableXCursors);
            this.theGraphPane.DisableXCursors += new EventHandler(this.TheGraphPane_DisableXCursors);
            this.theGraphPane.EnableXCursorsLock += new EventHandler(this.TheGraphPane_EnableXCursorsLock);
            this.theGraphPane.DisableXCursorsLock += new EventHandler(this.TheGraphPane_DisableXCursorsLock);

            this.theGraphPane.EnableYCursors += new EventHandler(this.TheGraphPane_EnableYCursors);
            this.theGraphPane.DisableYCursors += new EventHandler(this.TheGraphPane_DisableYCursors);
            this.theGraphPane.EnableYCursorsLock += new EventHandler(this.TheGraphPane_EnableYCursorsLock);
            this.theGraphPane.DisableYCursorsLock += new EventHandler(this.TheGraphPane_DisableYCursorsLock);

            this.theGraphPane.EnableXUnitMs += new EventHandler(this.TheGraphPane_EnableXUnitMs);
            this.theGraphPane.EnableXUnitControlCycle += new EventHandler(this.TheGraphPane_EnableXUnitControlCycle);

            // These two take GraphEventArgs, whose ChIdx names the channel whose curve offset or
            // scale was changed in the pane.
            this.theGraphPane.CurveYOffsetChanged += this.TheGraphPane_CurveYOffsetChanged;
            this.theGraphPane.CurveYScaleChanged += this.TheGraphPane_CurveYScaleChanged;

            #endregion Add Event Callback - 添加事件回调处理
        }

        #region Trigger Line - 触发线

        /// <summary>
        /// The pane event only forwards to graphPane_ShowTrigerLine, which holds the logic so it
        /// can also be called without an event.
        /// </summary>
        void TheGraphPane_ShowTrigerLine(object sender, EventArgs e)
        {
            this.graphPane_ShowTrigerLine();
        }

        /// <summary>
        /// Turns on both the X and Y trigger lines. It acts when either one is off, so a half-on
        /// state becomes fully on. When both are already on it does nothing, so a repeated event
        /// causes no redraw and no button change.
        /// </summary>
        void graphPane_ShowTrigerLine()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            if ((!this.theOscData_Active.EnableXTrigerLine) || (!this.theOscData_Active.EnableYTrigerLine))
            {
                this.theOscData_Active.EnableXTrigerLine = true;
                this.theOscData_Active.EnableYTrigerLine = true;

                // Takes the reset-and-redraw path, unlike the cursor-lock handlers, so the X range
                // is refitted with the lines shown.
                this.graphPane_XResetRange_Show();

                // Both buttons are set so that exactly one of the pair is checked after the
                // change.
                this.buttonItem_ShowTrigerLine.Checked = true;
                this.buttonItem_HideTrigerLine.Checked = false;
            }
        }

        void TheGraphPane_HideTrigerLine(object sender, EventArgs e)
        {
            this.graphPane_HideTrigerLine();
        }

        /// <summary>
        /// Mirror of the show case: it acts when either line is on and turns both off, so the two
        /// flags always end up equal.
        /// </summary>
        void graphPane_HideTrigerLine()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            if ((this.theOscData_Active.EnableXTrigerLine) || (this.theOscData_Active.EnableYTrigerLine))
            {
                this.theOscData_Active.EnableXTrigerLine = false;
                this.theOscData_Active.EnableYTrigerLine = false;

                this.graphPane_XResetRange_Show();

                this.buttonItem_ShowTrigerLine.Checked = false;
                this.buttonItem_HideTrigerLine.Checked = true;
            }
        }

        #endregion Trigger Line - 触发线

        #region Curve Cursor - 曲线游标

        void TheGraphPane_EnableCurveCursor(object sender, EventArgs e)
        {
            this.graphPane_ShowCurveCursor();
        }

        /// <summary>
        /// Turning on the data cursor turns the data tip off, and hiding the cursor turns the tip
        /// back on, so this pair of methods never leaves both enabled. Only a plain Redraw is done,
        /// so the current X range is kept.
        /// </summary>
        void graphPane_ShowCurveCursor()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            if (!this.theOscData_Active.EnableDataCursor)
            {
                this.theOscData_Active.EnableDataCursor = true;
                this.theOscData_Active.EnableDataTip = false;

                this.graphPane_Show();

                this.buttonItem_ShowDataCursor.Checked = true;
                this.buttonItem_HideDataCursor.Checked = false;
            }
        }

        void TheGraphPane_DisableCurveCursor(object sender, EventArgs e)
        {
            this.graphPane_HideCurveCursor();
        }

        /// <summary>
        /// EnableDataCursor is the only flag tested here; EnableDataTip is not read, only set to
        /// the opposite value.
        /// </summary>
        void graphPane_HideCurveCursor()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            if (this.theOscData_Active.EnableDataCursor)
            {
                this.theOscData_Active.EnableDataCursor = false;
                this.theOscData_Active.EnableDataTip = true;

                this.graphPane_Show();

                this.buttonItem_ShowDataCursor.Checked = false;
                this.buttonItem_HideDataCursor.Checked = true;
            }
        }

        #endregion Curve Cursor - 曲线游标

        #region X Cursors - X-游标

        void TheGraphPane_EnableXCursors(object sender, EventArgs e)
        {
            this.graphPane_ShowXCursors();
        }

        /// <summary>
        /// Shows the X cursors and refits the X range before the redraw; an enable with the cursors
        /// already on does nothing.
        /// </summary>
        void graphPane_ShowXCursors()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            if (!this.theOscData_Active.EnableXCursors)
            {
                this.theOscData_Active.EnableXCursors = true;

                this.graphPane_XResetRange_Show();

                this.buttonItem_ShowXCursors.Checked = true;
                this.buttonItem_HideXCursors.Checked = false;
            }
        }

        void TheGraphPane_DisableXCursors(object sender, EventArgs e)
        {
            this.graphPane_HideXCursors();
        }

        /// <summary>
        /// Hides the X cursors through the same refit-and-redraw path that showing them uses.
        /// </summary>
        void graphPane_HideXCursors()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            if (this.theOscData_Active.EnableXCursors)
            {
                this.theOscData_Active.EnableXCursors = false;

                this.graphPane_XResetRange_Show();

                this.buttonItem_ShowXCursors.Checked = false;
                this.buttonItem_HideXCursors.Checked = true;
            }
        }

        void TheGraphPane_EnableXCursorsLock(object sender, EventArgs e)
        {
            this.graphPane_LockXCursors();
        }

        /// <summary>
        /// Locking only sets a flag and redraws. The X range is kept, unlike when the cursors are
        /// shown or hidden.
        /// </summary>
        void graphPane_LockXCursors()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            if (!this.theOscData_Active.EnableXCursorsLock)
            {
                this.theOscData_Active.EnableXCursorsLock = true;

                this.graphPane_Show();

                this.buttonItem_LockXCursors.Checked = true;
                this.buttonItem_UnlockXCursors.Checked = false;
            }
        }

        void TheGraphPane_DisableXCursorsLock(object sender, EventArgs e)
        {
            this.graphPane_UnlockXCursors();
        }

        /// <summary>
        /// Mirror of the lock; it runs only when the lock flag is set.
        /// </summary>
        void graphPane_UnlockXCursors()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            if (this.theOscData_Active.EnableXCursorsLock)
            {
                this.theOscData_Active.EnableXCursorsLock = false;

                this.graphPane_Show();

                this.buttonItem_LockXCursors.Checked = false;
                this.buttonItem_UnlockXCursors.Checked = true;
            }
        }

        #endregion X Cursors - X-游标

        #region Y Cursors - Y-游标

        void TheGraphPane_EnableYCursors(object sender, EventArgs e)
        {
            this.graphPane_ShowYCursors();
        }

        /// <summary>
        /// Turns on the Y cursors and asks the pane to refresh its Y-cursor data for the attached
        /// channels before redrawing.
        /// </summary>
        void graphPane_ShowYCursors()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            if (!this.theOscData_Active.EnableYCursors)
            {
                this.theOscData_Active.EnableYCursors = true;

                // Runs after the flag is set and before Redraw, so the refresh sees the cursors
                // enabled and the redraw uses the refreshed data.
                this.theGraphPane.AttachedChannelsChanged_YCursorsDataUpdate();
                this.graphPane_Show();

                this.buttonItem_ShowYCursors.Checked = true;
                this.buttonItem_HideYCursors.Checked = false;
            }
        }

        void TheGraphPane_DisableYCursors(object sender, EventArgs e)
        {
            this.graphPane_HideYCursors();
        }

        /// <summary>
        /// Hiding needs no data refresh, only a redraw and the button update.
        /// </summary>
        void graphPane_HideYCursors()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            if (this.theOscData_Active.EnableYCursors)
            {
                this.theOscData_Active.EnableYCursors = false;

                this.graphPane_Show();

                this.buttonItem_ShowYCursors.Checked = false;
                this.buttonItem_HideYCursors.Checked = true;
            }
        }

        void TheGraphPane_EnableYCursorsLock(object sender, EventArgs e)
        {
            this.graphPane_LockYCursors();
        }

        /// <summary>
        /// The Y lock follows the X lock pattern: set the flag, do a plain redraw, update the
        /// button pair.
        /// </summary>
        void graphPane_LockYCursors()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            if (!this.theOscData_Active.EnableYCursorsLock)
            {
                this.theOscData_Active.EnableYCursorsLock = true;

                this.graphPane_Show();

                this.buttonItem_LockYCursors.Checked = true;
                this.buttonItem_UnlockYCursors.Checked = false;
            }
        }

        void TheGraphPane_DisableYCursorsLock(object sender, EventArgs e)
        {
            this.graphPane_UnlockYCursors();
        }

        /// <summary>
        /// Clears the Y lock only when it is set, so a repeated event does nothing.
        /// </summary>
        void graphPane_UnlockYCursors()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            if (this.theOscData_Active.EnableYCursorsLock)
            {
                this.theOscData_Active.EnableYCursorsLock = false;

                this.graphPane_Show();

                this.buttonItem_LockYCursors.Checked = false;
                this.buttonItem_UnlockYCursors.Checked = true;
            }
        }

        #endregion Y Cursors - Y-游标

        #region X Unit - X-单位

        void TheGraphPane_EnableXUnitMs(object sender, EventArgs e)
        {
            this.graphPane_EnableMilisesecondAsXUnit();
        }

        /// <summary>
        /// Switches the X unit of the displayed data to milliseconds. It acts only when
        /// ControlCycleReadOK is true and the mode is 0, so it does nothing before the control
        /// cycle has been read and when ms is already shown. It edits OscSetup_Data, the setup of
        /// the loaded data, not the OscSetup_Run that the checks above fill in.
        /// </summary>
        void graphPane_EnableMilisesecondAsXUnit()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            // SampleTimeViewMode= 0, Cycle
            // SampleTimeViewMode= 1, Ms

            if (!this.theOscData_Active.OscSetup_Data.SampleSetup.ControlCycleReadOK)
            {
                return;
            }

            // Only the value 0 is switched; any other mode value is left alone, and the buttons
            // stay as they are.
            if (this.theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode == 0)
            {
                this.theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode = 1;

                this.graphPane_Show();

                this.buttonItem_XUnit_Cycle.Checked = false;
                this.buttonItem_XUnit_ms.Checked = true;
            }
        }

        void TheGraphPane_EnableXUnitControlCycle(object sender, EventArgs e)
        {
            this.graphPane_EnableControlCycleAsXUnit();
        }

        /// <summary>
        /// Reverse switch to control cycles, behind the same ControlCycleReadOK gate. It changes
        /// the mode only when it is 1, so neither method rewrites a value other than 0 or 1.
        /// </summary>
        void graphPane_EnableControlCycleAsXUnit()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            // SampleTimeViewMode= 0, Cycle
            // SampleTimeViewMode= 1, Ms

            if (!this.theOscData_Active.OscSetup_Data.SampleSetup.ControlCycleReadOK)
            {
                return;
            }

            if (this.theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode == 1)
            {
                this.theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode = 0;

                this.graphPane_Show();

                this.buttonItem_XUnit_Cycle.Checked = true;
                this.buttonItem_XUnit_ms.Checked = false;
            }
        }

        #endregion X Unit - X-单位

        #region Curve Operations - 曲线操作

        /// <summary>
        /// Relays an offset change made in the pane to the channels pane, which reloads the Y
        /// offset of the channel given by e.ChIdx.
        /// </summary>
        void TheGraphPane_CurveYOffsetChanged(object sender, GraphEventArgs e)
        {
            this.channelsPane_ReloadChannelYOffset(e.ChIdx);
        }

        /// <summary>
        /// Same relay for a Y scale change, reloading only that channel's scale.
        /// </summary>
        void TheGraphPane_CurveYScaleChanged(object sender, GraphEventArgs e)
        {
            this.channelsPane_ReloadChannelYScale(e.ChIdx);
        }

        /// <summary>
        /// Resets every curve in the pane, reloads all channel offsets and scales in the channels
        /// pane so they match the reset curves, and then refits the X range and redraws. Does
        /// nothing without active data.
        /// </summary>
        void graphPane_ResetAllCurves()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            this.theGraphPane.ResetAllCurves();
            this.channelsPane_ReloadChannelsYOffsetYScale();

            this.graphPane_XResetRange_Show();
        }

        /// <summary>
        /// Clears the sample data held by the active data object and the curves in the pane, then
        /// refits and redraws. Unlike the reset, this does not reload the channels pane.
        /// </summary>
        void graphPane_ClearAllCurves()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }

            this.theOscData_Active.ClearSampleData();
            this.theGraphPane.ClearAllCurves();

            this.graphPane_XResetRange_Show();
        }

        #endregion Curve Operations - 曲线操作

        #region Refresh - 刷新

        /// <summary>
        /// Redraw only, used where the X range should stay as the user left it.
        /// </summary>
        void graphPane_Show()
        {
            this.theGraphPane.Redraw();
        }

        /// <summary>
        /// The refit comes first so the single redraw shows the new range.
        /// </summary>
        void graphPane_XResetRange_Show()
        {
            this.theGraphPane.XResetRange();
            this.theGraphPane.Redraw();
        }

        #endregion Refresh - 刷新

        /// <summary>
        /// Starts the monitor worker unless it is already running, so a repeated start is ignored.
        /// It needs LoadMonitorWorker to have created theMonitorWorker first. The parameter carries
        /// the device serial from the project's comm settings, the drive info, the active comm
        /// server and the debug data.
        /// </summary>
        void Monitor_Start()
        {
            if (this.theMonitorWorker.IsRunning)
            {
                return;
            }

            OscDebugWorkerParam param = new OscDebugWorkerParam();

            param.DeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;

            param.DrvInfo = this.theDrvInfo;
            param.TheCommServer = DriveCommService.GetActiveCommServer();

            // The axis info is attached to the debug data before it is handed over, so the worker
            // receives it through param.Data.
            this.theDebugData.AxisInfoObject = this.theAxisInfo;
            param.Data = this.theDebugData;

            theMonitorWorker.Run(param);
        }

        /// <summary>
        /// Stops the worker only if it reports running; a call while it is stopped does nothing.
        /// </summary>
        void Monitor_Stop()
        {
            if (this.theMonitorWorker.IsRunning)
            {
                theMonitorWorker.Stop();
            }
        }

        /// <summary>
        /// Creates a new worker and subscribes each of its events to a handler below. Each call
        /// replaces theMonitorWorker with a fresh instance.
        /// </summary>
        void LoadMonitorWorker()
        {
            this.theMonitorWorker = new DebugMonitorWorker();

            this.theMonitorWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_WorkStart);
            this.theMonitorWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_WorkEnd);

            this.theMonitorWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_MatchDriveInfoStart);
            this.theMonitorWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_MatchDriveInfoEnd);

            this.theMonitorWorker.CheckDriveState += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_CheckDriveState);

            this.theMonitorWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_TaskStart);
            this.theMonitorWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_TaskEnd);
            this.theMonitorWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_CommErrorRetry);

            this.theMonitorWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_HasException);
        }

        #region WorkerStart event

        /// <summary>
        /// Every worker handler follows one pattern: it posts the matching _Update method with
        /// BeginInvoke so that the method runs on the form's UI thread. It posts only when the
        /// window handle exists and the form is not disposed, because BeginInvoke needs a created
        /// handle; an event raised at any other time is dropped.
        /// </summary>
        void theMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_WorkStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Posted when work starts but does nothing; the monitor-start text comes from the first
        /// active-state task instead.
        /// </summary>
        void Monitor_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        #endregion WorkerStart event

        #region WorkerEnd event

        void theMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_WorkEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Clears activeFlag so that the next run shows the monitor-start message again.
        /// </summary>
        void Monitor_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            this.activeFlag = false;
        }

        #endregion WorkerEnd event

        #region MatchDriveInfoStart event

        void theMonitorWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Shows the localized match-start text as a normal status.
        /// </summary>
        void Monitor_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            String message = GetCommonString("Comm_MatchDriveInfoStart");

            Status_ShowNormalInfo(message);
        }

        #endregion MatchDriveInfoStart event

        #region MatchDriveInfoEnd event

        void theMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Any status other than DATA_OK is shown as an error using its localized text. On DATA_OK
        /// the status is set to an empty normal message.
        /// </summary>
        void Monitor_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != PortComm.Server.CommStatus.DATA_OK)
            {
                String commStatusInfo = GetCommStatusString(e.TheCommStatus);
                Status_ShowErrorInfo(commStatusInfo);
            }
            else
            {
                Status_ShowNormalInfo("");
            }
        }

        #endregion MatchDriveInfoEnd event

        #region CheckDriveState event

        void theMonitorWorker_CheckDriveState(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_CheckDriveState_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// e.Message is used as the lookup key for GetCommonString rather than shown directly, and
        /// the looked-up text is shown as a warning.
        /// </summary>
        void Monitor_CheckDriveState_Update(DrvCommWorkerEventArgs e)
        {
            String message = GetCommonString(e.Message);
            Status_ShowWarningInfo(message);
        }

        #endregion CheckDriveState event

        #region TaskStart event

        void theMonitorWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_TaskStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Task start events without a task are ignored. On an MI_GetActiveState start, the
        /// monitor-start message is shown once, because activeFlag stays true until the worker's
        /// work-end update clears it.
        /// </summary>
        void Monitor_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == (uint)DrvCommTaskID.MI_GetActiveState)
            {
                if (this.activeFlag == false)
                {
                    String message = GetCommonString("Osci_MonitorStart");
                    Status_ShowNormalInfo(message);

                    this.activeFlag = true;
                }
            }
        }

        #endregion TaskStart event

        #region TaskEnd event

        void theMonitorWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_TaskEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Handles results for two task ids. A successful parameter read reloads the gains in the
        /// position, speed and torque panes. A successful active-state read shows the active
        /// position and refreshes the UI. A result of 2 shows a localized failure text, and any
        /// other result is ignored.
        /// </summary>
        void Monitor_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == (uint)DrvCommTaskID.MI_ReadParameter)
            {
                // 指令结果 1-读取成功， 2-读取失败

                if (e.Task.Result == 1)
                {
                    this.ucPositionDebugPane.LoadGainParameters();
                    this.ucSpeedDebugPane.LoadGainParameters();

                    this.ucTorqueDebugPane.LoadGainParameters();
                }
                else if (e.Task.Result == 2)
                {
                    String error = GetCommonString("Osci_GainParamFailed");
                    // The failure text goes through Status_ShowNormalInfo, so it appears as a
                    // normal status and not as an error.
                    Status_ShowNormalInfo(error);
                }
            }

            if (e.Task.ID == (uint)DrvCommTaskID.MI_GetActiveState)
            {
                // 指令结果 1-读取成功， 2-读取失败

                if (e.Task.Result == 1)
                {
                    if (this.ucPositionDebugPane != null)
                    {
                        this.ucPositionDebugPane.ShowActivePostion();
                    }

                    // Runs on each successful active-state result, after the position pane has
                    // been updated.
                    Monitor_UpdateUI();
                }
                else if (e.Task.Result == 2)
                {
                    String error = GetCommonString("Osci_FailToGetStateCmd");
                    Status_ShowNormalInfo(error);
                }
            }
        }

        #endregion TaskEnd event

        #region CommErrorRetry event

        void theMonitorWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_CommErrorRetry_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Shows the localized retry text followed by the attempt counter in full-width brackets.
        /// For TryIndex 2 and TryCount 5 the suffix reads （2/5） ... after that text.
        /// </summary>
        void Monitor_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            String message = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningInfo(message);
        }

        #endregion CommErrorRetry event

        #region HasException event

        void theMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_HasException_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Appends the exception's own message after a full-width colon and shows the result as an
        /// error.
        /// </summary>
        void Monitor_HasException_Update(DrvCommWorkerEventArgs e)
        {
            String message = GetCommonString("Comm_HasException") + "：" + e.ExceptionObject.Message;

            Status_ShowErrorInfo(message);
        }

        #endregion HasException event
    }
}
