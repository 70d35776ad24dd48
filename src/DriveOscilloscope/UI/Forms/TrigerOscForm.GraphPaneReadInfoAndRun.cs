/*
 * Links the graph pane's display events to flags on the active oscilloscope data, and drives two
 * background workers from this form: one that reads the drive's control cycle and one that runs a
 * triggered sampling session. Each graph pane event changes flags on theOscData_Active, redraws,
 * and then syncs the checked state of a matching pair of show/hide or lock/unlock buttons. Worker
 * events are not handled where they are raised. Each handler posts a matching *_Update method to
 * the UI thread with BeginInvoke, and only does so while the form has a handle and is not
 * disposed. LoadReadDriveInfoWorker and LoadOscRunWorker must run before the Start/Stop methods,
 * because those methods use the worker fields without a null check. The run worker's task IDs 1 to
 * 5 set which buttons are enabled and which status text is shown.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using System.Xml.Serialization;
using System.Resources;


using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;

using DeviceComm.Drive;

using DriveOscilloscope.Data;
using DriveOscilloscope.Comm;
using DriveOscilloscope.UI.Panes;
using DriveOscilloscope.UI.Forms;

namespace DriveOscilloscope.UI.Forms
{
    public partial class TrigerOscForm
    {
        #region 事件响应 - CH7、CH8通道的误差修正

        /// <summary>
        /// Takes the CH7 combo box index, looks up the channel parameter at that position in the
        /// manager, and writes its U32ID as channel 7's data source in the run setup. It returns
        /// false and changes nothing if either lookup yields null. It returns true only when the
        /// write happened.
        /// </summary>
        private bool CH7DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager chParamManager = oscData.ChParamManager;

            int index = comboBox_CH7_DataSource.SelectedIndex;
            DriveOscChParam chParam = chParamManager.GetChParamByIdx(index);
            if (chParam == null)
                return false;

            DriveOscChannelsSetup channelsSetup = oscData.OscSetup_Run.ChannelsSetup;
            // Channel indexes are zero-based, so CH7 is index 6.
            int ch = 7 - 1;
            DriveOscChannel chData = channelsSetup.GetChannel(ch);
            if (chData == null)
                return false;

            // Only OscSetup_Run is changed here; the data setup used for display keeps its
            // previous source.
            chData.DataSourceId = chParam.U32ID;
            return true;
        }

        /// <summary>
        /// Same steps as the CH7 version, but for the CH8 combo box and zero-based channel index 7.
        /// </summary>
        private bool CH8DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager chParamManager = oscData.ChParamManager;

            int index = comboBox_CH8_DataSource.SelectedIndex;
            DriveOscChParam chParam = chParamManager.GetChParamByIdx(index);
            if (chParam == null)
                return false;

            DriveOscChannelsSetup channelsSetup = oscData.OscSetup_Run.ChannelsSetup;
            // CH8 maps to zero-based index 7.
            int ch = 8 - 1;
            DriveOscChannel chData = channelsSetup.GetChannel(ch);
            if (chData == null)
                return false;

            chData.DataSourceId = chParam.U32ID;
            return true;
        }

        #endregion

        #region GraphPane响应曲线面板的消息

        #region 窗口初始化时载入数据，并将曲线面板的消息和本窗体响应

        /// <summary>
        /// Loads the active data into the graph pane, fits the X range, and then subscribes this
        /// form to every pane event. Each call adds one more subscription per event, so calling it
        /// twice would run every handler twice.
        /// </summary>
        private void graphPane_Load()
        {
            theGraphPane.LoadOscData(theOscData_Active);
            // XResetRange runs after LoadOscData so the range is computed from the data just
            // loaded.
            theGraphPane.XResetRange();

            theGraphPane.EnableTrigerLine += new EventHandler(TheGraphPane_ShowTrigerLine);
            theGraphPane.DisableTrigerLine += new EventHandler(TheGraphPane_HideTrigerLine);

            theGraphPane.EnableCurveCursor += new EventHandler(TheGraphPane_EnableCurveCursor);
            theGraphPane.DisableCurveCursor += new EventHandler(TheGraphPane_DisableCurveCursor);
            theGraphPane.EnableXCursors += new EventHandler(TheGraphPane_EnableXCursors);
            theGraphPane.DisableXCursors += new EventHandler(TheGraphPane_DisableXCursors);
            theGraphPane.EnableXCursorsLock += new EventHandler(TheGraphPane_EnableXCursorsLock);
            theGraphPane.DisableXCursorsLock += new EventHandler(TheGraphPane_DisableXCursorsLock);
            theGraphPane.EnableYCursors += new EventHandler(TheGraphPane_EnableYCursors);
            theGraphPane.DisableYCursors += new EventHandler(TheGraphPane_DisableYCursors);
            theGraphPane.EnableYCursorsLock += new EventHandler(TheGraphPane_EnableYCursorsLock);
            theGraphPane.DisableYCursorsLock += new EventHandler(TheGraphPane_DisableYCursorsLock);

            theGraphPane.EnableXUnitMs += new EventHandler(TheGraphPane_EnableXUnitMs);
            theGraphPane.EnableXUnitControlCycle += new EventHandler(TheGraphPane_EnableXUnitControlCycle);

            // These two events carry a GraphEventArgs whose ChIdx names the curve that changed, so
            // only that channel is reloaded in the channels pane.
            theGraphPane.CurveYOffsetChanged += new EventHandler<GraphEventArgs>(TheGraphPane_CurveYOffsetChanged);
            theGraphPane.CurveYScaleChanged += new EventHandler<GraphEventArgs>(TheGraphPane_CurveYScaleChanged);
        }

        #endregion

        #region 显示 - 隐藏 - 触发线事件回调

        /// <summary>
        /// Thin event adapter; the real work is in graphPane_ShowTrigerLine, which other code can
        /// call without event arguments.
        /// </summary>
        private void TheGraphPane_ShowTrigerLine(object sender, EventArgs e)
        {
            graphPane_ShowTrigerLine();
        }

        /// <summary>
        /// Turns on both the X and Y trigger lines if either one is off. Trigger lines change the X
        /// range, so it redraws with an X reset. Example: X on and Y off makes both true, resets
        /// the range, redraws, and checks the Show button. If both are already on, nothing runs,
        /// including the button update.
        /// </summary>
        private void graphPane_ShowTrigerLine()
        {
            if (theOscData_Active == null)
                return;

            if ((theOscData_Active.EnableXTrigerLine == false) || (theOscData_Active.EnableYTrigerLine == false))
            {
                theOscData_Active.EnableXTrigerLine = true;
                theOscData_Active.EnableYTrigerLine = true;
                graphPane_XResetRange_Show();

                buttonItem_ShowTrigerLine.Checked = true;
                buttonItem_HideTrigerLine.Checked = false;
            }
        }

        /// <summary>
        /// Event adapter for hiding trigger lines.
        /// </summary>
        private void TheGraphPane_HideTrigerLine(object sender, EventArgs e)
        {
            graphPane_HideTrigerLine();
        }

        /// <summary>
        /// Mirror of graphPane_ShowTrigerLine: if either trigger line is on, both are turned off
        /// and the X range is refitted.
        /// </summary>
        private void graphPane_HideTrigerLine()
        {
            if (theOscData_Active == null)
                return;

            if ((theOscData_Active.EnableXTrigerLine == true) || (theOscData_Active.EnableYTrigerLine == true))
            {
                theOscData_Active.EnableXTrigerLine = false;
                theOscData_Active.EnableYTrigerLine = false;
                graphPane_XResetRange_Show();

                buttonItem_ShowTrigerLine.Checked = false;
                buttonItem_HideTrigerLine.Checked = true;
            }
        }

        #endregion

        #region 显示 - 隐藏 - 曲线游标事件回调

        /// <summary>
        /// Event adapter for turning on the curve cursor.
        /// </summary>
        private void TheGraphPane_EnableCurveCursor(object sender, EventArgs e)
        {
            graphPane_ShowCurveCursor();
        }

        /// <summary>
        /// The data cursor and the data tip are kept mutually exclusive: turning the cursor on
        /// turns the tip off. This does not affect the X range, so a plain redraw is enough.
        /// </summary>
        private void graphPane_ShowCurveCursor()
        {
            if (theOscData_Active == null)
                return;

            if (theOscData_Active.EnableDataCursor == false)
            {
                theOscData_Active.EnableDataCursor = true;
                theOscData_Active.EnableDataTip = false;
                graphPane_Show();

                buttonItem_ShowDataCursor.Checked = true;
                buttonItem_HideDataCursor.Checked = false;
            }
        }

        /// <summary>
        /// Event adapter for turning off the curve cursor.
        /// </summary>
        private void TheGraphPane_DisableCurveCursor(object sender, EventArgs e)
        {
            graphPane_HideCurveCursor();
        }

        /// <summary>
        /// Reverses graphPane_ShowCurveCursor and turns the data tip back on.
        /// </summary>
        private void graphPane_HideCurveCursor()
        {
            if (theOscData_Active == null)
                return;

            if (theOscData_Active.EnableDataCursor == true)
            {
                theOscData_Active.EnableDataCursor = false;
                theOscData_Active.EnableDataTip = true;
                graphPane_Show();

                buttonItem_ShowDataCursor.Checked = false;
                buttonItem_HideDataCursor.Checked = true;
            }
        }

        #endregion

        #region 显示 - 隐藏 - X轴游标事件回调

        /// <summary>
        /// Event adapter for showing X cursors.
        /// </summary>
        private void TheGraphPane_EnableXCursors(object sender, EventArgs e)
        {
            graphPane_ShowXCursors();
        }

        /// <summary>
        /// Showing X cursors goes through graphPane_XResetRange_Show, so the X range is refitted
        /// along with the redraw.
        /// </summary>
        private void graphPane_ShowXCursors()
        {
            if (theOscData_Active == null)
                return;

            if (theOscData_Active.EnableXCursors == false)
            {
                theOscData_Active.EnableXCursors = true;
                graphPane_XResetRange_Show();

                buttonItem_ShowXCursors.Checked = true;
                buttonItem_HideXCursors.Checked = false;
            }
        }

        /// <summary>
        /// Event adapter for hiding X cursors.
        /// </summary>
        private void TheGraphPane_DisableXCursors(object sender, EventArgs e)
        {
            graphPane_HideXCursors();
        }

        /// <summary>
        /// Hiding X cursors also refits the X range before the redraw.
        /// </summary>
        private void graphPane_HideXCursors()
        {
            if (theOscData_Active == null)
                return;

            if (theOscData_Active.EnableXCursors == true)
            {
                theOscData_Active.EnableXCursors = false;
                graphPane_XResetRange_Show();

                buttonItem_ShowXCursors.Checked = false;
                buttonItem_HideXCursors.Checked = true;
            }
        }

        #endregion

        #region 锁定 - 解锁 - X轴游标事件回调

        /// <summary>
        /// Event adapter for locking X cursors.
        /// </summary>
        private void TheGraphPane_EnableXCursorsLock(object sender, EventArgs e)
        {
            graphPane_LockXCursors();
        }

        /// <summary>
        /// Locking only changes how cursors behave, not the range, so a plain redraw is used.
        /// </summary>
        private void graphPane_LockXCursors()
        {
            if (theOscData_Active == null)
                return;

            if (theOscData_Active.EnableXCursorsLock == false)
            {
                theOscData_Active.EnableXCursorsLock = true;
                graphPane_Show();

                buttonItem_LockXCursors.Checked = true;
                buttonItem_UnlockXCursors.Checked = false;
            }
        }

        /// <summary>
        /// Event adapter for unlocking X cursors.
        /// </summary>
        private void TheGraphPane_DisableXCursorsLock(object sender, EventArgs e)
        {
            graphPane_UnlockXCursors();
        }

        /// <summary>
        /// Unlock mirror of graphPane_LockXCursors.
        /// </summary>
        private void graphPane_UnlockXCursors()
        {
            if (theOscData_Active == null)
                return;

            if (theOscData_Active.EnableXCursorsLock == true)
            {
                theOscData_Active.EnableXCursorsLock = false;
                graphPane_Show();

                buttonItem_LockXCursors.Checked = false;
                buttonItem_UnlockXCursors.Checked = true;
            }
        }

        #endregion

        #region 显示 - 隐藏 - Y轴游标事件回调

        /// <summary>
        /// Event adapter for showing Y cursors.
        /// </summary>
        private void TheGraphPane_EnableYCursors(object sender, EventArgs e)
        {
            graphPane_ShowYCursors();
        }

        /// <summary>
        /// Before the redraw, the pane refreshes Y cursor data for the channels attached now, so
        /// the cursors are drawn against the current curves. Hiding skips that step.
        /// </summary>
        private void graphPane_ShowYCursors()
        {
            if (theOscData_Active == null)
                return;

            if (theOscData_Active.EnableYCursors == false)
            {
                theOscData_Active.EnableYCursors = true;
                theGraphPane.AttachedChannelsChanged_YCursorsDataUpdate();
                graphPane_Show();

                buttonItem_ShowYCursors.Checked = true;
                buttonItem_HideYCursors.Checked = false;
            }
        }

        /// <summary>
        /// Event adapter for hiding Y cursors.
        /// </summary>
        private void TheGraphPane_DisableYCursors(object sender, EventArgs e)
        {
            graphPane_HideYCursors();
        }

        /// <summary>
        /// Hiding Y cursors only clears the flag and redraws; no Y cursor data refresh is needed.
        /// </summary>
        private void graphPane_HideYCursors()
        {
            if (theOscData_Active == null)
                return;

            if (theOscData_Active.EnableYCursors == true)
            {
                theOscData_Active.EnableYCursors = false;
                graphPane_Show();

                buttonItem_ShowYCursors.Checked = false;
                buttonItem_HideYCursors.Checked = true;
            }
        }

        #endregion

        #region 锁定 - 解锁 - Y轴游标事件回调

        /// <summary>
        /// Event adapter for locking Y cursors.
        /// </summary>
        private void TheGraphPane_EnableYCursorsLock(object sender, EventArgs e)
        {
            graphPane_LockYCursors();
        }

        /// <summary>
        /// Locking Y cursors is a flag change plus a redraw.
        /// </summary>
        private void graphPane_LockYCursors()
        {
            if (theOscData_Active == null)
                return;

            if (theOscData_Active.EnableYCursorsLock == false)
            {
                theOscData_Active.EnableYCursorsLock = true;
                graphPane_Show();

                buttonItem_LockYCursors.Checked = true;
                buttonItem_UnlockYCursors.Checked = false;
            }
        }

        /// <summary>
        /// Event adapter for unlocking Y cursors.
        /// </summary>
        private void TheGraphPane_DisableYCursorsLock(object sender, EventArgs e)
        {
            graphPane_UnlockYCursors();
        }

        /// <summary>
        /// Unlock mirror of graphPane_LockYCursors.
        /// </summary>
        private void graphPane_UnlockYCursors()
        {
            if (theOscData_Active == null)
                return;

            if (theOscData_Active.EnableYCursorsLock == true)
            {
                theOscData_Active.EnableYCursorsLock = false;
                graphPane_Show();

                buttonItem_LockYCursors.Checked = false;
                buttonItem_UnlockYCursors.Checked = true;
            }
        }

        #endregion

        #region 显示X坐标单位-毫秒事件回调

        /// <summary>
        /// Event adapter for the millisecond X unit.
        /// </summary>
        private void TheGraphPane_EnableXUnitMs(object sender, EventArgs e)
        {
            graphPane_EnableMilisesecondAsXUnit();
        }

        /// <summary>
        /// Switches the X axis unit to milliseconds. This is ignored until a control cycle has been
        /// read into OscSetup_Data, which ReadDriveInfo_TaskEnd_Update does.
        /// </summary>
        private void graphPane_EnableMilisesecondAsXUnit()
        {
            if (theOscData_Active == null)
                return;

            if (theOscData_Active.OscSetup_Data.SampleSetup.ControlCycleReadOK == false)
                return;

            // The mode is stored as an int. Only a change from ControlCycle is acted on; any other
            // stored value leaves the mode and buttons unchanged.
            if (theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode == (int)SampleTimeViewMode.ControlCycle)
            {
                theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode = (int)SampleTimeViewMode.Milisecond;
                graphPane_Show();

                buttonItem_XUnit_Cycle.Checked = false;
                buttonItem_XUnit_ms.Checked = true;
            }
        }

        #endregion

        #region 显示X坐标单位-位控周期事件回调

        /// <summary>
        /// Event adapter for the control cycle X unit.
        /// </summary>
        private void TheGraphPane_EnableXUnitControlCycle(object sender, EventArgs e)
        {
            graphPane_EnableControlCycleAsXUnit();
        }

        /// <summary>
        /// Inverse of the millisecond switch, with the same requirement that the control cycle has
        /// been read.
        /// </summary>
        private void graphPane_EnableControlCycleAsXUnit()
        {
            if (theOscData_Active == null)
                return;

            if (theOscData_Active.OscSetup_Data.SampleSetup.ControlCycleReadOK == false)
                return;

            if (theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode == (int)SampleTimeViewMode.Milisecond)
            {
                theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode = (int)SampleTimeViewMode.ControlCycle;
                graphPane_Show();

                buttonItem_XUnit_Cycle.Checked = true;
                buttonItem_XUnit_ms.Checked = false;
            }
        }

        #endregion

        #region 曲线面板的数据保存 - 读取更新到直视的通道设定面板

        #region 曲线的Y轴偏移事件回调

        /// <summary>
        /// A curve was offset in the graph, so that channel's offset is reloaded into the channels
        /// pane to keep both views in step.
        /// </summary>
        private void TheGraphPane_CurveYOffsetChanged(object sender, GraphEventArgs e)
        {
            channelsPane_ReloadChannelYOffset(e.ChIdx);
        }

        #endregion

        #region 曲线的Y轴缩放事件回调

        /// <summary>
        /// A curve was rescaled in the graph, so that channel's scale is reloaded into the channels
        /// pane.
        /// </summary>
        private void TheGraphPane_CurveYScaleChanged(object sender, GraphEventArgs e)
        {
            channelsPane_ReloadChannelYScale(e.ChIdx);
        }

        #endregion

        #endregion

        #region 图表或图表面板删除所有曲线，即回到最初状态
        #region RESET ALL CURVES

        /// <summary>
        /// Resets curves to their starting offsets and scales. Unlike graphPane_ClearAllCurves, it
        /// does not call ClearSampleData. The pane is reset first so the channels pane then reads
        /// the reset values, and the X range is refitted last.
        /// </summary>
        private void graphPane_ResetAllCurves()
        {
            if (theOscData_Active == null)
                return;

            // 曲线面板也要清除所有曲线
            theGraphPane.ResetAllCurves();
			
            // 通道面板参数重载
            channelsPane_ReloadChannelsYOffsetYScale();

            graphPane_XResetRange_Show();
        }

        #endregion

        #region CLEAR ALL CURVE

        /// <summary>
        /// Clears the sample data in the model first, then empties the pane's curves, then refits
        /// and redraws the empty X range.
        /// </summary>
        private void graphPane_ClearAllCurves()
        {
            if (theOscData_Active == null)
                return;

            // 所有采样曲线的数据清除掉
            theOscData_Active.ClearSampleData();

            // 曲线面板也要清空所有曲线
            theGraphPane.ClearAllCurves();

            graphPane_XResetRange_Show();
        }

        #endregion
        #endregion

        #region 曲线面板的数据更新
        #region 非X轴的重新显示

        /// <summary>
        /// Redraws without touching the X range; used when only markers or flags changed.
        /// </summary>
        private void graphPane_Show()
        {
            theGraphPane.Redraw();
        }
        #endregion

        #region X轴的重新设定

        /// <summary>
        /// Refits the X range to the data and cursors, then redraws; used whenever what sets the X
        /// extent may have changed.
        /// </summary>
        private void graphPane_XResetRange_Show()
        {
            theGraphPane.XResetRange();
            theGraphPane.Redraw();
        }
        #endregion
        #endregion
        #endregion
        #region 线程同步 - 读取设备信息的功能

        #region 开始执行

        /// <summary>
        /// Starts a control cycle read unless one is already running, so repeated clicks do not
        /// start a second run. The device serial is refreshed from getLatestDeviceSn when that
        /// callback is set; otherwise the last theDbusSn is reused. The worker gets the active data
        /// object, and its results are read back from theOscData_Active.DrvInfoRead in
        /// ReadDriveInfo_TaskEnd_Update.
        /// </summary>
        private void ReadDriveInfo_Start()
        {
            if (theReadDriveInfoWorker.IsRunning)
                return;

            OscWorkerParameter param = new Comm.OscWorkerParameter();

            if (getLatestDeviceSn != null)
                theDbusSn = getLatestDeviceSn();

            param.DeviceSn = theDbusSn;
            param.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            param.PnAddrBase = thePnAddrBase;
            param.Data = theOscData_Active;
            theReadDriveInfoWorker.Run(param);
        }

        #endregion

        #region 停止执行

        /// <summary>
        /// Stops the read worker only if it is running.
        /// </summary>
        private void ReadDriveInfo_Stop()
        {
            if (theReadDriveInfoWorker.IsRunning)
                theReadDriveInfoWorker.Stop();
        }

        #endregion

        #region 函数初始化

        /// <summary>
        /// Creates the read worker and subscribes its lifecycle events. This must run before
        /// ReadDriveInfo_Start or ReadDriveInfo_Stop use theReadDriveInfoWorker.
        /// </summary>
        private void LoadReadDriveInfoWorker()
        {
            theReadDriveInfoWorker = new OscReadDriveInfoWorkerLegacy();
            theReadDriveInfoWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_WorkStart);
            theReadDriveInfoWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_WorkEnd);
            theReadDriveInfoWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_TaskStart);
            theReadDriveInfoWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_TaskEnd);
            theReadDriveInfoWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_CommErrorRetry);
            theReadDriveInfoWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_HasException);
        }

        #endregion

        #region 线程开始执行-响应事件

        /// <summary>
        /// BeginInvoke needs a window handle, so events that arrive before the handle exists or
        /// after disposal are dropped. The call posts the update and does not wait for it.
        /// </summary>
        private void TheReadDriveInfoWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_WorkStart_Update), e);
        }

        /// <summary>
        /// The read button stays disabled for the whole run. It is enabled again by the WorkEnd
        /// update or the exception update.
        /// </summary>
        private void ReadDriveInfo_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            button_ReadMinSampleCycle.Enabled = false;
        }

        #endregion

        #region 线程结束执行-响应事件

        /// <summary>
        /// Posts the end-of-work UI update when the form can still take it.
        /// </summary>
        private void TheReadDriveInfoWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_WorkEnd_Update), e);
        }

        /// <summary>
        /// Re-enables the read button and moves focus to the result box.
        /// </summary>
        private void ReadDriveInfo_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            button_ReadMinSampleCycle.Enabled = true;
            textBox_MinSampleCycleTime.Focus();
        }

        #endregion

        #region 开始任务执行-响应事件

        /// <summary>
        /// Posts the task-start UI update.
        /// </summary>
        private void TheReadDriveInfoWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_TaskStart_Update), e);
        }

        /// <summary>
        /// Shows a "reading" placeholder in the result box and a normal status message while the
        /// read task runs.
        /// </summary>
        private void ReadDriveInfo_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            textBox_MinSampleCycleTime.Text = GetUiText("OSC_Comm_IsReading");
            textBox_MinSampleCycleTime.Focus();

            string msg = GetUiText("OSC_Comm_ReadingControlCycle");
            Status_ShowNormalInfo(msg);
        }

        #endregion

        #region 任务结束执行-响应事件

        /// <summary>
        /// Posts the task-end UI update.
        /// </summary>
        private void TheReadDriveInfoWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_TaskEnd_Update), e);
        }

        /// <summary>
        /// Only task ID 1 is handled, and result 1 means success. On success, three outcomes are
        /// possible: drive info is missing, the control cycle was not read, or the value was read.
        /// The first two show "???" and an error. The last copies the value into the display setup
        /// and shows it, for example a ControlCycleRead of 2 becomes "2 ms". Any other result shows
        /// the comm error text.
        /// </summary>
        private void ReadDriveInfo_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            if (e.Task.ID == 1)
            {
                string msg = "";

                if (e.Task.Result == 1)
                {
                    DriveInfoRead infoRead = theOscData_Active.DrvInfoRead;

                    if (infoRead.DrvInfo != null)
                    {
                        if (infoRead.ControlCycleReadOK == true)
                        {
                            // Setting ControlCycleReadOK on OscSetup_Data.SampleSetup is what
                            // allows the X unit switches above to act.
                            DriveOscSampleSetup sampleSetup = theOscData_Active.OscSetup_Data.SampleSetup;
                            sampleSetup.ControlCycleReadOK = true;
                            sampleSetup.ControlCycleRead = infoRead.ControlCycleRead;

                            string ccStr = infoRead.ControlCycleRead.ToString() + " ms";
                            textBox_MinSampleCycleTime.Text = ccStr;
                            textBox_MinSampleCycleTime.Focus();

                            msg = GetUiText("OSC_Comm_ReadControlCycleOK");
                            Status_ShowSuccessInfo(msg);
                            return;
                        }
                        else
                        {
                            textBox_MinSampleCycleTime.Text = "???";
                            msg = GetUiText("OSC_Comm_ControlCycleDataNa");
                            Status_ShowErrorInfo(msg);
                            return;
                        }
                    }
                    else
                    {
                        textBox_MinSampleCycleTime.Text = "???";
                        msg = GetUiText("OSC_Comm_ControlCycleInfoNa");
                        Status_ShowErrorInfo(msg);
                        return;
                    }
                }
                else
                {
                    // A non-success result from the read task ends here with the comm error text.
                    textBox_MinSampleCycleTime.Text = GetUiText("OSC_CommError");
                    msg = GetUiText("OSC_Comm_FailToReadControlCycle");
                    Status_ShowErrorInfo(msg);
                }
            }
        }

        #endregion

        #region 用户设定参数之后，发现通讯错误重试-响应事件

        /// <summary>
        /// Posts the retry notice to the UI thread.
        /// </summary>
        private void TheReadDriveInfoWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_CommErrorRetry_Update), e);
        }

        /// <summary>
        /// Builds a retry notice from the attempt counters; for example, TryIndex 2 and TryCount 3
        /// give the message followed by "（2/3） ...".
        /// </summary>
        private void ReadDriveInfo_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string msg = GetUiText("OSC_Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningInfo(msg);
        }

        #endregion

        #region 线程执行时候出了异常-响应事件

        /// <summary>
        /// Posts the exception report to the UI thread.
        /// </summary>
        private void TheReadDriveInfoWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(ReadDriveInfo_HasException_Update), e);
        }

        /// <summary>
        /// Shows the exception's Message and re-enables the read button here as well, so the user
        /// can try again.
        /// </summary>
        private void ReadDriveInfo_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string msg = GetUiText("OSC_Comm_HasException") + ": " + e.ExceptionObject.Message;
            Status_ShowErrorInfo(msg);

            button_ReadMinSampleCycle.Enabled = true;
        }

        #endregion
        #endregion

        #region 线程同步 - 示波器采样的功能

        #region 开始执行

        /// <summary>
        /// Refuses to start while either the run worker or the direct-read worker is busy, so a
        /// sampling run never overlaps a direct read. Parameters are built the same way as in
        /// ReadDriveInfo_Start.
        /// </summary>
        private void OscRun_Start()
        {
            if (theRunWorker.IsRunning || theDirectlyReadDataWorker.IsRunning)
                return;

            OscWorkerParameter param = new Comm.OscWorkerParameter();

            if (getLatestDeviceSn != null)
                theDbusSn = getLatestDeviceSn();

            param.DeviceSn = theDbusSn;
            param.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            param.PnAddrBase = thePnAddrBase;
            param.Data = theOscData_Active;
            theRunWorker.Run(param);
        }

        #endregion

        #region 发送停止采样停止读数据的命令

        /// <summary>
        /// Unlike OscRun_Stop, this calls the worker without an IsRunning check. Its completion is
        /// reported through OscStopSampleFinish.
        /// </summary>
        private void OscRun_StopSample()
        {
            theRunWorker.StopSample();
        }

        #endregion

        #region 发送马上触发触发的命令

        /// <summary>
        /// Sends the manual trigger without an IsRunning check. The Manual Trigger button is
        /// enabled only when the run setup's trigger type is ManualInput.
        /// </summary>
        private void OscRun_ManualTriger()
        {
            theRunWorker.ManualTriger();
        }

        #endregion

        #region 停止执行

        /// <summary>
        /// Stops the run worker only if it is running.
        /// </summary>
        private void OscRun_Stop()
        {
            if (theRunWorker.IsRunning)
                theRunWorker.Stop();
        }

        #endregion

        #region 函数初始化

        /// <summary>
        /// Creates the run worker and subscribes its ten events. This must run before OscRun_Start
        /// and the other OscRun_* calls use theRunWorker.
        /// </summary>
        private void LoadOscRunWorker()
        {
            theRunWorker = new Comm.TrigerOscRunWorkerLegacy();
            theRunWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_WorkStart);
            theRunWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_WorkEnd);
            theRunWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_TaskStart);
            theRunWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_TaskEnd);
            theRunWorker.CommInsEnd += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_CommInsEnd);
            theRunWorker.OscRunProgressUpdate += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_OscRunProgressUpdate);
            theRunWorker.OscRunError += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_OscRunError);
            theRunWorker.OscStopSampleFinish += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_OscStopSampleFinish);
            theRunWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_CommErrorRetry);
            theRunWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheRunWorker_HasException);
        }

        #endregion

        #region 线程开始执行-响应事件

        /// <summary>
        /// Posts the run start UI update when the form can still take it.
        /// </summary>
        private void TheRunWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(OscRun_WorkStart_Update), e);
        }

        /// <summary>
        /// Disables every action button at run start. Stop is enabled again at tasks 3 and 4, Abort
        /// at task 5, and Run and direct read in OscRunEnd_Update.
        /// </summary>
        private void OscRun_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            button_Run.Enabled = false;
            button_Stop.Enabled = false;
            button_Abort.Enabled = false;
            button_DirectlyReadSampleData.Enabled = false;
        }

        #endregion

        #region 线程结束执行-响应事件

        /// <summary>
        /// Posts the run end UI update.
        /// </summary>
        private void TheRunWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(OscRun_WorkEnd_Update), e);
        }

        private void OscRun_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            OscRunEnd_Update();
        }

        /// <summary>
        /// Button state shared by all run endings: only Run and direct read are enabled. Manual
        /// trigger is also turned off because it was enabled at task 3.
        /// </summary>
        private void OscRunEnd_Update()
        {
            button_Run.Enabled = true;
            button_Stop.Enabled = false;
            button_Abort.Enabled = false;
            button_ManualTriger.Enabled = false;
            button_DirectlyReadSampleData.Enabled = true;
        }

        #endregion

        #region 开始任务执行-响应事件

        /// <summary>
        /// Posts the task-start UI update.
        /// </summary>
        private void TheRunWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(OscRun_TaskStart_Update), e);
        }

        /// <summary>
        /// Maps the run sequence to UI state by task ID. Task 1 checks device info and parameters,
        /// task 2 writes parameters, task 3 monitors run status, task 4 waits for the trigger, and
        /// task 5 reads the sample data. Task 3 enables Stop, and enables Manual Trigger only for
        /// ManualInput triggers. Task 5 swaps Stop for Abort.
        /// </summary>
        private void OscRun_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            string msg = "";

            if (e.Task.ID == 1)
            {
                msg = GetUiText("OSC_ReadDeviceInfo_CheckParams");
            }
            else if (e.Task.ID == 2)
            {
                msg = GetUiText("OSC_WriteParamsToRun");
            }
            else if (e.Task.ID == 3)
            {
                button_Stop.Enabled = true;

                // The trigger type is read from OscSetup_Run, the setup the worker is running
                // with, not the display setup.
                if (theOscData_Active.OscSetup_Run.TrigerSetup.TrigerType == (int)DriveOscTrigerType.ManualInput)
                    button_ManualTriger.Enabled = true;
                else
                    button_ManualTriger.Enabled = false;

                msg = GetUiText("OSC_MonitorRunStatus");
                theProgressBar_Wait(msg);
            }
            else if (e.Task.ID == 4)
            {
                msg = GetUiText("OSC_RunSampleWaitTriger");
                theProgressBar_Wait(msg);
                button_Stop.Enabled = true;
            }
            else if (e.Task.ID == 5)
            {
                msg = GetUiText("OSC_SampleFinishReadData");

                button_Stop.Enabled = false;
                button_Abort.Enabled = true;
            }

            // For an ID outside 1 to 5, msg is still empty, so the status line is set to an empty
            // string.
            Status_ShowNormalInfo(msg);
        }

        #endregion

        #region 任务结束执行-响应事件

        /// <summary>
        /// Posts the task-end UI update.
        /// </summary>
        private void TheRunWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(OscRun_TaskEnd_Update), e);
        }

        /// <summary>
        /// Reports failures of tasks 1 and 2, and the outcome of task 5. Tasks 3 and 4 are ignored
        /// here. For task 5, success shows the control cycle if it was read and refits the graph to
        /// the new data, and a Cancelled result shows a warning. Any other task 5 result shows
        /// nothing here.
        /// </summary>
        private void OscRun_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            if (e.Task.ID == 1)
            {
                if (e.Task.Result != 1)
                {
                    string strMsg = GetUiText("OSC_ReadDeviceInfoFail");
                    Status_ShowErrorInfo(strMsg);

                    // A failed device-info read also marks the control cycle box with the comm
                    // error text.
                    textBox_MinSampleCycleTime.Text = GetUiText("OSC_CommError");
                }
            }
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result != 1)
                {
                    string strMsg = GetUiText("OSC_WriteParamsFail");
                    Status_ShowErrorInfo(strMsg);
                }
            }
            else if (e.Task.ID == 5)
            {
                if (e.Task.Result == 1)
                {
                    string strMsg = GetUiText("OSC_ReadSampleDataOK");
                    Status_ShowSuccessInfo(strMsg);

                    DriveInfoRead infoRead = theOscData_Active.DrvInfoRead;

                    if (infoRead.DrvInfo != null)
                    {
                        if (infoRead.ControlCycleReadOK == true)
                            textBox_MinSampleCycleTime.Text = infoRead.ControlCycleRead.ToString() + " ms";
                    }

                    // The X range is refitted here so the axis covers the freshly read samples.
                    graphPane_XResetRange_Show();
                }
                else if (e.Task.Result == DrvCommTaskResult.Cancelled)
                {
                    string strMsg = GetUiText("OSC_ReadSampleDataCancelled");
                    Status_ShowWarningInfo(strMsg);
                }
            }
        }

        #endregion

        #region 通讯实例发生变化-响应事件

        /// <summary>
        /// Posts the per-instruction progress update.
        /// </summary>
        private void TheRunWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(OscRun_CommInsEnd_Update), e);
        }

        /// <summary>
        /// Updates the progress bar only for successful reads during task 5. The percent is rounded
        /// to nearest, for example Progress 49 of MaxProgress 200 gives 24.5 plus 0.5, so 25%. The
        /// bar itself is given Progress + 1, so the same case draws 50 of 200.
        /// </summary>
        private void OscRun_CommInsEnd_Update(DrvCommWorkerEventArgs e)
        {
            if ((e.Task == null) || (e.Ins == null))
                return;

            if ((e.Task.ID == 5) && (e.Ins.Result == DrvCommInsResult.ReadOK))
            {
                int progress = (int)(((float)e.Progress / (float)e.MaxProgress * 100) + 0.5f);
                string percent = progress.ToString() + "%";
                percent = GetUiText("OSC_ReadingSampleData") + "【" + percent + "】...";
                theProgressBar_ShowProgress(e.Progress + 1, e.MaxProgress, percent);
            }
        }

        #endregion

        #region 示波器采样过程中更新GUI-响应事件

        /// <summary>
        /// Posts the running-status update.
        /// </summary>
        private void TheRunWorker_OscRunProgressUpdate(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(OscRun_RunProgressUpdate_Update), e);
        }

        /// <summary>
        /// Animates the status text with dots. The counter field cycles 1, 2, 3, 0 across calls,
        /// adding one, two, three and then zero groups of " ...". The counter is not reset here, so
        /// a new run continues from where the last run left it.
        /// </summary>
        private void OscRun_RunProgressUpdate_Update(DrvCommWorkerEventArgs e)
        {
            string strMsg = e.Message;

            RunProgress_UpdateCoutner = RunProgress_UpdateCoutner + 1;

            if (RunProgress_UpdateCoutner > 3)
                RunProgress_UpdateCoutner = 0;

            if (RunProgress_UpdateCoutner == 1)
                strMsg = strMsg + " ...";
            else if (RunProgress_UpdateCoutner == 2)
                strMsg = strMsg + " ... ...";
            else if (RunProgress_UpdateCoutner == 3)
                strMsg = strMsg + " ... ... ...";

            Status_ShowWarningInfo(strMsg);
        }

        #endregion

        #region 示波器采样过程中发生错误-响应事件

        /// <summary>
        /// Posts the run error to the UI thread.
        /// </summary>
        private void TheRunWorker_OscRunError(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(OscRun_RunError_Update), e);
        }

        /// <summary>
        /// Shows the worker's own message text as an error.
        /// </summary>
        private void OscRun_RunError_Update(DrvCommWorkerEventArgs e)
        {
            Status_ShowErrorInfo(e.Message);
        }

        #endregion

        #region 停止示波器采样停止采集数据-响应事件

        /// <summary>
        /// Posts the stop-sample completion to the UI thread.
        /// </summary>
        private void TheRunWorker_OscStopSampleFinish(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated == true) && (this.IsDisposed == false))
                this.BeginInvoke(new AsyncMethod(OscRun_StopSampleFinish_Update), e);
        }

        /// <summary>
        /// Shows the worker's message as a warning once the stop-sample request has finished.
        /// </summary>
        private void OscRun_StopSampleFinish_Update(DrvCommWorkerEventArgs e)
        {
            Status_ShowWarningInfo(e.Message);
        }

        #endregion
        #endregion
    }
}
