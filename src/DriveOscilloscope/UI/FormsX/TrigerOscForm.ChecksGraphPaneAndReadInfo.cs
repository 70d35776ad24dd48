/*
 * Checks the channel and trigger settings entered in the form's combo boxes and writes them into
 * the run setup of the oscilloscope data. The first failure is reported by setting
 * theOscSetup_CheckErrorMessage from GetUiText. It also wires graph-pane events to show/hide
 * toggles for trigger lines, the data cursor, X and Y cursors and their locks, and the X-axis
 * unit; each toggle changes a setting on theOscData_Active, redraws the pane and keeps a pair of
 * menu buttons' Checked states opposite. The last part starts, stops and listens to the worker
 * that reads drive info, and it forwards that worker's events to the form's thread with
 * BeginInvoke before touching controls. The checks share one error field and depend on order: the
 * trigger data type must be stored before the trigger value is parsed, and channel sources before
 * the DI/DO bit trigger is checked.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DeviceComm;
using DeviceComm.Drive;
using DevComponents.DotNetBar.Controls;
using DriveOscilloscope.DataX;
using DriveOscilloscope.UI.PanesX;
using DriveOscilloscope.CommX;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;

namespace DriveOscilloscope.UI.FormsX
{
    public partial class TrigerOscForm : Form
    {
        #region  TrigerSetup Ctrl

        /// <summary>
        /// Checks channel data sources in order from 1 up to ChannelsCount, with eight blocks so at
        /// most channel 8 is checked. It stops at the first channel whose source can't be resolved
        /// and builds a message from the channel label, the channel number, a full-width colon and
        /// the not-available text. Channels before the failing one have already been written into
        /// the run setup, so a false result can leave it partly updated. Example: with
        /// ChannelsCount 3 and CH2 failing, CH1 is set, the message names channel 2 and CH3 is
        /// untouched. A count of 0 or less checks nothing and returns true.
        /// </summary>
        private bool ChannelsSetup_CheckAndUpdate(DriveOscData oscData)
        {
            int channelsCount = oscData.OscSetup_Run.SampleSetup.ChannelsCount;
            if (channelsCount >= 1 && !CH1DataSource_CheckAndUpdate(oscData))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "1：" + GetUiText("OSC_ChDataSourceNa");
                return false;
            }

            if (channelsCount >= 2 && !CH2DataSource_CheckAndUpdate(oscData))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "2：" + GetUiText("OSC_ChDataSourceNa");
                return false;
            }

            if (channelsCount >= 3 && !CH3DataSource_CheckAndUpdate(oscData))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "3：" + GetUiText("OSC_ChDataSourceNa");
                return false;
            }

            if (channelsCount >= 4 && !CH4DataSource_CheckAndUpdate(oscData))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "4：" + GetUiText("OSC_ChDataSourceNa");
                return false;
            }

            if (channelsCount >= 5 && !CH5DataSource_CheckAndUpdate(oscData))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "5：" + GetUiText("OSC_ChDataSourceNa");
                return false;
            }

            if (channelsCount >= 6 && !CH6DataSource_CheckAndUpdate(oscData))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "6：" + GetUiText("OSC_ChDataSourceNa");
                return false;
            }

            if (channelsCount >= 7 && !CH7DataSource_CheckAndUpdate(oscData))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "7：" + GetUiText("OSC_ChDataSourceNa");
                return false;
            }

            if (channelsCount >= 8 && !CH8DataSource_CheckAndUpdate(oscData))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "8：" + GetUiText("OSC_ChDataSourceNa");
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Maps the CH1 combo's selected position to a channel parameter by index in
        /// ChParamManager, so the combo's item order has to match the manager's parameter order. On
        /// success the parameter's U32ID becomes the DataSourceId of channel index 0 in the run
        /// setup. It returns false without a message when either lookup gives null;
        /// ChannelsSetup_CheckAndUpdate writes the message.
        /// </summary>
        private bool CH1DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager chParamMgr = oscData.ChParamManager;
            int chDataSourceIdx = comboBox_CH1_DataSource.SelectedIndex;
            DriveOscChParam chParam = chParamMgr.GetChParamByIdx(chDataSourceIdx);
            if (chParam == null)
            {
                return false;
            }

            DriveOscChannelsSetup chsSetup_Run = oscData.OscSetup_Run.ChannelsSetup;
            int chIdx = 0;
            DriveOscChannel ch = chsSetup_Run.GetChannel(chIdx);
            if( ch == null)
            {
                return false;
            }
            // This id is what TrigerDiDoBitValue_CheckAndUpdate later reads back to find the
            // trigger channel's parameter, so it must be written before that check runs.
            ch.DataSourceId = chParam.U32ID;
            return true;
        }

        /// <summary>
        /// Same lookup as CH1, using the CH2 combo and channel index 1; channel n always writes
        /// index n - 1.
        /// </summary>
        private bool CH2DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager chParamMgr = oscData.ChParamManager;
            int chDataSourceIdx = comboBox_CH2_DataSource.SelectedIndex;
            DriveOscChParam chParam = chParamMgr.GetChParamByIdx(chDataSourceIdx);
            if (chParam == null)
            {
                return false;
            }

            DriveOscChannelsSetup chsSetup_Run = oscData.OscSetup_Run.ChannelsSetup;
            int chIdx = 1;
            DriveOscChannel ch = chsSetup_Run.GetChannel(chIdx);
            if (ch == null)
            {
                return false;
            }
            ch.DataSourceId = chParam.U32ID;
            return true;
        }
        /// <summary>
        /// Channel 3 writes index 2; the lookup and failure rules are the same as for CH1.
        /// </summary>
        private bool CH3DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager chParamMgr = oscData.ChParamManager;
            int chDataSourceIdx = comboBox_CH3_DataSource.SelectedIndex;
            DriveOscChParam chParam = chParamMgr.GetChParamByIdx(chDataSourceIdx);
            if (chParam == null)
            {
                return false;
            }

            DriveOscChannelsSetup chsSetup_Run = oscData.OscSetup_Run.ChannelsSetup;
            int chIdx = 2;
            DriveOscChannel ch = chsSetup_Run.GetChannel(chIdx);
            if (ch == null)
            {
                return false;
            }
            ch.DataSourceId = chParam.U32ID;
            return true;
        }

        /// <summary>
        /// Channel 4 writes index 3; the lookup and failure rules are the same as for CH1.
        /// </summary>
        private bool CH4DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager chParamMgr = oscData.ChParamManager;
            int chDataSourceIdx = comboBox_CH4_DataSource.SelectedIndex;
            DriveOscChParam chParam = chParamMgr.GetChParamByIdx(chDataSourceIdx);
            if (chParam == null)
            {
                return false;
            }

            DriveOscChannelsSetup chsSetup_Run = oscData.OscSetup_Run.ChannelsSetup;
            int chIdx = 3;
            DriveOscChannel ch = chsSetup_Run.GetChannel(chIdx);
            if (ch == null)
            {
                return false;
            }
            ch.DataSourceId = chParam.U32ID;
            return true;
        }
        /// <summary>
        /// Channel 5 writes index 4; the lookup and failure rules are the same as for CH1.
        /// </summary>
        private bool CH5DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager chParamMgr = oscData.ChParamManager;
            int chDataSourceIdx = comboBox_CH5_DataSource.SelectedIndex;
            DriveOscChParam chParam = chParamMgr.GetChParamByIdx(chDataSourceIdx);
            if (chParam == null)
            {
                return false;
            }

            DriveOscChannelsSetup chsSetup_Run = oscData.OscSetup_Run.ChannelsSetup;
            int chIdx = 4;
            DriveOscChannel ch = chsSetup_Run.GetChannel(chIdx);
            if (ch == null)
            {
                return false;
            }
            ch.DataSourceId = chParam.U32ID;
            return true;
        }
        /// <summary>
        /// Channel 6 writes index 5; the lookup and failure rules are the same as for CH1.
        /// </summary>
        private bool CH6DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager chParamMgr = oscData.ChParamManager;
            int chDataSourceIdx = comboBox_CH6_DataSource.SelectedIndex;
            DriveOscChParam chParam = chParamMgr.GetChParamByIdx(chDataSourceIdx);
            if (chParam == null)
            {
                return false;
            }

            DriveOscChannelsSetup chsSetup_Run = oscData.OscSetup_Run.ChannelsSetup;
            int chIdx = 5;
            DriveOscChannel ch = chsSetup_Run.GetChannel(chIdx);
            if (ch == null)
            {
                return false;
            }
            ch.DataSourceId = chParam.U32ID;
            return true;
        }
        /// <summary>
        /// Channel 7 writes index 6; the lookup and failure rules are the same as for CH1.
        /// </summary>
        private bool CH7DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager chParamMgr = oscData.ChParamManager;
            int chDataSourceIdx = comboBox_CH7_DataSource.SelectedIndex;
            DriveOscChParam chParam = chParamMgr.GetChParamByIdx(chDataSourceIdx);
            if (chParam == null)
            {
                return false;
            }

            DriveOscChannelsSetup chsSetup_Run = oscData.OscSetup_Run.ChannelsSetup;
            int chIdx = 6;
            DriveOscChannel ch = chsSetup_Run.GetChannel(chIdx);
            if (ch == null)
            {
                return false;
            }
            ch.DataSourceId = chParam.U32ID;
            return true;
        }
        /// <summary>
        /// Channel 8 writes index 7, the highest index ChannelsSetup_CheckAndUpdate reaches.
        /// </summary>
        private bool CH8DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager chParamMgr = oscData.ChParamManager;
            int chDataSourceIdx = comboBox_CH8_DataSource.SelectedIndex;
            DriveOscChParam chParam = chParamMgr.GetChParamByIdx(chDataSourceIdx);
            if (chParam == null)
            {
                return false;
            }

            DriveOscChannelsSetup chsSetup_Run = oscData.OscSetup_Run.ChannelsSetup;
            int chIdx = 7;
            DriveOscChannel ch = chsSetup_Run.GetChannel(chIdx);
            if (ch == null)
            {
                return false;
            }
            ch.DataSourceId = chParam.U32ID;
            return true;
        }


        /// <summary>
        /// Parses a parameter address typed as "Pn" or "pn" followed by a decimal number and stores
        /// it in TrigerPnAddr. Example: "Pn123" gives 123. "PN123" fails the prefix check, "Pn"
        /// alone fails the length check, and "Pn70000" fails because it is above UInt16's 65535.
        /// Empty or whitespace-only text returns false without setting
        /// theOscSetup_CheckErrorMessage.
        /// </summary>
        private bool TrigerPnAddr_CheckAndUpdate(DriveOscData oscData)
        {
            string text = comboBox_TrigerPnAddr.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            if (text.Length < 3)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnAddrNa");
                return false;
            }

            // Only the first two characters are compared, case-sensitively, against exactly two
            // spellings.
            string textTag = text.Substring(0, 2);
            if (textTag != "Pn" && textTag != "pn")
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnAddrNa");
                return false;
            }

            UInt16 pnAddr = 0;
            // UInt16.TryParse with its default style accepts surrounding whitespace and a leading
            // sign, so "Pn 12" gives 12 while "Pn-1" fails.
            if (!UInt16.TryParse(text.Substring(2, text.Length - 2), out pnAddr))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnAddrNa");
                return false;
            }

            // The run setup is changed only after every check above has passed.
            oscData.OscSetup_Run.TrigerSetup.TrigerPnAddr = pnAddr;
            return true;
        }

        /// <summary>
        /// Converts the selected item's text to a data-type code through DriveOscHelper and stores
        /// it. This must run before TrigerPnValue_CheckAndUpdate, which branches on the stored
        /// code. Only a null selection is rejected here.
        /// </summary>
        private bool TrigerPnDataType_CheckAndUpdate(DriveOscData oscData)
        {
            if (comboBox_TrigerDataType.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnDataTypeNa");
                return false;
            }

            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            string oscDataTypeStr = comboBox_TrigerDataType.SelectedItem.ToString();
            trigerSetup.TrigerPnDataType = DriveOscHelper.TrigerPnDataTypeItemValue(oscDataTypeStr);
            return true;
        }

        /// <summary>
        /// Parses the trigger value text according to the stored TrigerPnDataType and stores it as
        /// raw bytes in the TrigerPnValue buffer. Only U16 and S32 are handled; any other stored
        /// type fails with the data-type message. Blank text fails before the type is looked at.
        /// </summary>
        private bool TrigerPnValue_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            string trigerPnValueStr = comboBox_TrigerValue.Text;
            if (string.IsNullOrWhiteSpace(trigerPnValueStr))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                return false;
            }
            
            int trigerPnDataType = trigerSetup.TrigerPnDataType;
            if (trigerPnDataType == (int)(DriveOscHelper.OscDataType.U16))
            {
                UInt16 trigerPnValue = 0;
                if (!UInt16.TryParse(trigerPnValueStr, out trigerPnValue))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                    return false;
                }
                // BitConverter uses the machine's byte order. Example on a little-endian machine:
                // "500" gives F4 01, so after the clear and copy the buffer holds F4 01 00 00.
                Byte[] bytes = System.BitConverter.GetBytes(trigerPnValue);
                // Clearing first zeroes the upper two bytes, which the two-byte copy would
                // otherwise leave holding an earlier value. The buffer must hold at least four
                // bytes or Array.Clear throws.
                Array.Clear(trigerSetup.TrigerPnValue, 0, 4);
                Array.Copy(bytes, trigerSetup.TrigerPnValue, 2);
                return true;

            }
            else if (trigerPnDataType == (int)(DriveOscHelper.OscDataType.S32))
            {
                Int32 trigerPnValue = 0;
                if (!Int32.TryParse(trigerPnValueStr, out trigerPnValue))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                    return false;
                }
                Byte[] bytes = System.BitConverter.GetBytes(trigerPnValue);
                // A four-byte copy overwrites every byte, so no clear is needed; for example "-1"
                // gives FF FF FF FF.
                Array.Copy(bytes, trigerSetup.TrigerPnValue, 4);
                return true;
            }
            else
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueDataTypeNa");
                return false;
            }
        }

        /// <summary>
        /// Checks a bit trigger on the trigger channel by looking up that channel's current
        /// DataSourceId, which the CHn methods write. The selected bit value is stored, and for
        /// accepted sources the parameter's BitMask is stored as well.
        /// </summary>
        private bool TrigerDiDoBitValue_CheckAndUpdate(DriveOscData oscData)
        {
            // 执行此项函数前需要更换通道数据源
            DriveOscChParamManager chParamMgr = oscData.ChParamManager;
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chsSetup_Run = oscData.OscSetup_Run.ChannelsSetup;

            if (comboBox_TrigerValue.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                return false;
            }

            // TrigerChannelNo is 1-based, so channel 1 maps to index 0. A number that yields no
            // channel falls through to the trigger-channel message at the end.
            int trigerChIdx = trigerSetup.TrigerChannelNo - 1;
            DriveOscChannel trigerCh = chsSetup_Run.GetChannel(trigerChIdx);
            if (trigerCh != null)
            {
                DriveOscChParam trigerChParam = chParamMgr.GetChParamByU32Id(trigerCh.DataSourceId);
                if (trigerChParam == null)
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
                    return false;
                }

                // The source behind the trigger channel must be a BIT-type parameter; a source of
                // any other type gets the same message as a missing one.
                if (trigerChParam.DataType != (int)DriveOscHelper.OscDataType.BIT)
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
                    return false;
                }

                string trigerPnValueStr = comboBox_TrigerValue.SelectedItem.ToString();
                // TrigerBitValue is set before the id range check, so it keeps the new value even
                // when that check then fails.
                trigerSetup.TrigerBitValue = DriveOscHelper.DiDoBitTrigerItemValue(trigerPnValueStr);

                // Only ids 2400 to 2411 (12 ids) and 2500 to 2507 (8 ids) are accepted. Both
                // ranges store the parameter's BitMask as four bytes in TrigerChValue, in the
                // machine's byte order. A BIT source with any other id fails.
                if (trigerCh.DataSourceId >= 2400u && trigerCh.DataSourceId <= 2411u)
                {
                    Array.Copy(BitConverter.GetBytes(trigerChParam.BitMask), trigerSetup.TrigerChValue, 4);
                    return true;
                }
                else if (trigerCh.DataSourceId >= 2500u && trigerCh.DataSourceId <= 2507u)
                {
                    Array.Copy(BitConverter.GetBytes(trigerChParam.BitMask), trigerSetup.TrigerChValue, 4);
                    return true;
                }
                else
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
                    return false;
                }
            }

            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChannelNa");
            return false;
        }

        /// <summary>
        /// Stores the helper's code for the selected condition text; only a null selection is
        /// rejected.
        /// </summary>
        private bool TrigerCondition_CheckAndUpdate(DriveOscData oscData)
        {
            if (comboBox_TrigerCondition.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerConditionNa");
                return false;
            }

            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            string trigerConditionStr = comboBox_TrigerCondition.SelectedItem.ToString();
            trigerSetup.TrigerCondition = DriveOscHelper.TrigerConditionItemValue(trigerConditionStr);

            return true;
        }

        /// <summary>
        /// Stores the helper's code for the selected delay text; only a null selection is rejected.
        /// </summary>
        private bool TrigerDelay_CheckAndUpdate(DriveOscData oscData)
        {
            if (comboBox_TrigerDelay.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerDelayNa");
                return false;
            }

            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            string trigerDelayStr = comboBox_TrigerDelay.SelectedItem.ToString();
            trigerSetup.TrigerDelay = DriveOscHelper.TrigerDelayItemValue(trigerDelayStr);

            return true;
        }
        #endregion

        #region Graph Pane Ctrl
        /// <summary>
        /// Loads the active data into the pane, resets its X range, and subscribes the form's
        /// handlers to every toggle and adjust event of the pane. Handlers are added with +=, so
        /// each further call adds another subscription and the handlers then run once per call
        /// made.
        /// </summary>
        private void graphPane_Load()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象

            theGraphPane.LoadOscData(oscData);
            theGraphPane.XResetRange();

            theGraphPane.EnableTrigerLine += TheGraphPane_ShowTrigerLine;
            theGraphPane.DisableTrigerLine += TheGraphPane_HideTrigerLine;

            theGraphPane.EnableCurveCursor += TheGraphPane_EnableCurveCursor;
            theGraphPane.DisableCurveCursor += TheGraphPane_DisableCurveCursor;

            theGraphPane.EnableXCursors += TheGraphPane_EnableXCursors;
            theGraphPane.DisableXCursors += TheGraphPane_DisableXCursors;

            theGraphPane.EnableXCursorsLock += TheGraphPane_EnableXCursorsLock;
            theGraphPane.DisableXCursorsLock += TheGraphPane_DisableXCursorsLock;

            theGraphPane.EnableYCursors += TheGraphPane_EnableYCursors;
            theGraphPane.DisableYCursors += TheGraphPane_DisableYCursors;

            theGraphPane.EnableYCursorsLock += TheGraphPane_EnableYCursorsLock;
            theGraphPane.DisableYCursorsLock += TheGraphPane_DisableYCursorsLock;

            theGraphPane.EnableXUnitMs += TheGraphPane_EnableXUnitMs;
            theGraphPane.EnableXUnitControlCycle += TheGraphPane_EnableXUnitControlCycle;
            theGraphPane.CurveYOffsetChanged += TheGraphPane_CurveYOffsetChanged;
            theGraphPane.CurveYScaleChanged += TheGraphPane_CurveYScaleChanged;
        }

        #region 状态栏三：触发线
        private void TheGraphPane_ShowTrigerLine(object sender, EventArgs e)
        {
            graphPane_ShowTrigerLine();
        }

        /// <summary>
        /// Turns trigger lines on when either the X or the Y flag is off, setting both so they
        /// always change together. It then resets the X range, redraws and marks the Show button
        /// checked and the Hide button unchecked. With both flags already on, or with no active
        /// data, it does nothing, so a repeated event causes no extra redraw.
        /// </summary>
        private void graphPane_ShowTrigerLine()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            // Reading the field once into a local means the null check and the later writes use
            // the same object even if theOscData_Active is replaced in between.
            if (oscData == null)
            {
                return;
            }

            if (oscData.EnableXTrigerLine == false || oscData.EnableYTrigerLine == false)
            {
                oscData.EnableXTrigerLine = true;
                oscData.EnableYTrigerLine = true;
                graphPane_XResetRange_Show();

                buttonItem_ShowTrigerLine.Checked = true;
                buttonItem_HideTrigerLine.Checked = false;
            }
        }

        private void TheGraphPane_HideTrigerLine(object sender, EventArgs e)
        {
            graphPane_HideTrigerLine();
        }

        /// <summary>
        /// Mirrors the show method: it turns both trigger-line flags off when either is on, then
        /// resets the X range, redraws and flips the two buttons.
        /// </summary>
        private void graphPane_HideTrigerLine()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            if (oscData.EnableXTrigerLine == true || oscData.EnableYTrigerLine == true)
            {
                oscData.EnableXTrigerLine = false;
                oscData.EnableYTrigerLine = false;
                graphPane_XResetRange_Show();

                buttonItem_ShowTrigerLine.Checked = false;
                buttonItem_HideTrigerLine.Checked = true;
            }
        }
        
        #endregion

        #region 状态栏一：光标查看模式

        private void TheGraphPane_EnableCurveCursor(object sender, EventArgs e)
        {
            graphPane_ShowCurveCursor();
        }

        /// <summary>
        /// Turning the data cursor on turns the data tip off, so only one of the two is active at a
        /// time. The change needs only a redraw, with no X range reset.
        /// </summary>
        private void graphPane_ShowCurveCursor()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            if (oscData.EnableDataCursor == false)
            {
                oscData.EnableDataCursor = true;
                oscData.EnableDataTip = false;

                graphPane_Show();

                buttonItem_ShowDataCursor.Checked = true;
                buttonItem_HideDataCursor.Checked = false;
            }
        }


        private void TheGraphPane_DisableCurveCursor(object sender, EventArgs e)
        {
            graphPane_HideCurveCursor();
        }

        /// <summary>
        /// Reverses the show method: the cursor goes off and the data tip comes back on, and the
        /// change happens only when the cursor was on.
        /// </summary>
        private void graphPane_HideCurveCursor()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            if (oscData.EnableDataCursor == true)
            {
                oscData.EnableDataCursor = false;
                oscData.EnableDataTip = true;

                graphPane_Show();

                buttonItem_ShowDataCursor.Checked = false;
                buttonItem_HideDataCursor.Checked = true;
            }
        }
        #endregion

        #region 状态栏二：X轴光标显示

        private void TheGraphPane_EnableXCursors(object sender, EventArgs e)
        {
            graphPane_ShowXCursors();
        }

        /// <summary>
        /// Toggling X cursors resets the X range before redrawing. The lock toggles below only
        /// redraw.
        /// </summary>
        private void graphPane_ShowXCursors()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            if (oscData.EnableXCursors == false)
            {
                oscData.EnableXCursors = true;
                graphPane_XResetRange_Show();

                buttonItem_ShowXCursors.Checked = true;
                buttonItem_HideXCursors.Checked = false;
            }
        }


        private void TheGraphPane_DisableXCursors(object sender, EventArgs e)
        {
            graphPane_HideXCursors();
        }

        /// <summary>
        /// Hides X cursors only when they are shown, then resets the X range, redraws and flips the
        /// buttons.
        /// </summary>
        private void graphPane_HideXCursors()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            if (oscData.EnableXCursors == true)
            {
                oscData.EnableXCursors = false;
                graphPane_XResetRange_Show();

                buttonItem_ShowXCursors.Checked = false;
                buttonItem_HideXCursors.Checked = true;
            }
        }

        private void TheGraphPane_EnableXCursorsLock(object sender, EventArgs e)
        {
            graphPane_LockXCursors();
        }

        /// <summary>
        /// Locking changes only the flag and redraws; the X range is left as it is.
        /// </summary>
        private void graphPane_LockXCursors()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            if (oscData.EnableXCursorsLock == false)
            {
                oscData.EnableXCursorsLock = true;
                graphPane_Show();

                buttonItem_LockXCursors.Checked = true;
                buttonItem_UnlockXCursors.Checked = false;
            }
        }

        private void TheGraphPane_DisableXCursorsLock(object sender, EventArgs e)
        {
            graphPane_UnlockXCursors();
        }

        /// <summary>
        /// Unlocking mirrors locking and acts only when the lock is on.
        /// </summary>
        private void graphPane_UnlockXCursors()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            if (oscData.EnableXCursorsLock == true)
            {
                oscData.EnableXCursorsLock = false;
                graphPane_Show();

                buttonItem_LockXCursors.Checked = false;
                buttonItem_UnlockXCursors.Checked = true;
            }
        }
        #endregion

        #region 状态栏三：Y轴光标显示

        private void TheGraphPane_EnableYCursors(object sender, EventArgs e)
        {
            graphPane_ShowYCursors();
        }

        /// <summary>
        /// Refreshes the Y-cursor data from the attached channels before redrawing, so the cursors
        /// drawn match the current channels. Hiding needs no refresh.
        /// </summary>
        private void graphPane_ShowYCursors()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            if (oscData.EnableYCursors == false)
            {
                oscData.EnableYCursors = true;
                theGraphPane.AttachedChannelsChanged_YCursorsDataUpdate();
                graphPane_Show();

                buttonItem_ShowYCursors.Checked = true;
                buttonItem_HideYCursors.Checked = false;
            }
        }

        private void TheGraphPane_DisableYCursors(object sender, EventArgs e)
        {
            graphPane_HideYCursors();
        }

        /// <summary>
        /// Hides Y cursors only when shown, then redraws and flips the buttons.
        /// </summary>
        private void graphPane_HideYCursors()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            if (oscData.EnableYCursors == true)
            {
                oscData.EnableYCursors = false;
                graphPane_Show();

                buttonItem_ShowYCursors.Checked = false;
                buttonItem_HideYCursors.Checked = true;
            }
        }


        private void TheGraphPane_EnableYCursorsLock(object sender, EventArgs e)
        {
            graphPane_LockYCursors();
        }

        /// <summary>
        /// Y-cursor lock follows the same pattern as the X lock: flag, redraw, buttons.
        /// </summary>
        private void graphPane_LockYCursors()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            if (oscData.EnableYCursorsLock == false)
            {
                oscData.EnableYCursorsLock = true;
                graphPane_Show();

                buttonItem_LockYCursors.Checked = true;
                buttonItem_UnlockYCursors.Checked = false;
            }
        }

        private void TheGraphPane_DisableYCursorsLock(object sender, EventArgs e)
        {
            graphPane_UnlockYCursors();
        }

        private void graphPane_UnlockYCursors()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            if (oscData.EnableYCursorsLock == true)
            {
                oscData.EnableYCursorsLock = false;
                graphPane_Show();

                buttonItem_LockYCursors.Checked = false;
                buttonItem_UnlockYCursors.Checked = true;
            }
        }
        #endregion

        #region 配置背景，X轴单位

        private void TheGraphPane_EnableXUnitMs(object sender, EventArgs e)
        {
            graphPane_EnableMilisesecondAsXUnit();
        }

        /// <summary>
        /// Switches the X-axis unit from control cycles to milliseconds. It acts on OscSetup_Data,
        /// not on the OscSetup_Run setup that the check methods write. When the unit is already
        /// milliseconds, nothing changes.
        /// </summary>
        private void graphPane_EnableMilisesecondAsXUnit()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            // The switch is refused until ControlCycleReadOK is set, which leaves the unit and the
            // buttons as they are.
            if (oscData.OscSetup_Data.SampleSetup.ControlCycleReadOK == false)
            {
                return;
            }

            if (oscData.OscSetup_Data.SampleSetup.SampleTimeViewMode == (int)DriveOscHelper.OscDriveSampleTimeViewMode.XUnit_ControlCycle)
            {
                oscData.OscSetup_Data.SampleSetup.SampleTimeViewMode = (int)DriveOscHelper.OscDriveSampleTimeViewMode.XUnit_Miliseconds;
                graphPane_Show();

                buttonItem_XUnit_Cycle.Checked = false;
                buttonItem_XUnit_ms.Checked = true;
            }
        }

        private void TheGraphPane_EnableXUnitControlCycle(object sender, EventArgs e)
        {
            graphPane_EnableControlCycleAsXUnit();
        }

        /// <summary>
        /// The reverse switch, from milliseconds to control cycles, under the same
        /// ControlCycleReadOK condition.
        /// </summary>
        private void graphPane_EnableControlCycleAsXUnit()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            if (oscData.OscSetup_Data.SampleSetup.ControlCycleReadOK == false)
            {
                return;
            } 
            if (oscData.OscSetup_Data.SampleSetup.SampleTimeViewMode == (int)DriveOscHelper.OscDriveSampleTimeViewMode.XUnit_Miliseconds)
            {
                oscData.OscSetup_Data.SampleSetup.SampleTimeViewMode = (int)DriveOscHelper.OscDriveSampleTimeViewMode.XUnit_ControlCycle;
                graphPane_Show();

                buttonItem_XUnit_Cycle.Checked = true;
                buttonItem_XUnit_ms.Checked = false;
            }
        }
        #endregion

        #region 状态栏一：曲线偏移和比例
        /// <summary>
        /// Keeps the channels pane's Y offset for the event's channel index in step with an offset
        /// changed on the graph.
        /// </summary>
        private void TheGraphPane_CurveYOffsetChanged(object sender, GraphEventArgs e)
        {
            channelsPane_ReloadChannelYOffset(e.ChIdx);
        }

        /// <summary>
        /// Keeps the channels pane's Y scale for the event's channel index in step with a scale
        /// changed on the graph.
        /// </summary>
        private void TheGraphPane_CurveYScaleChanged(object sender, GraphEventArgs e)
        {
            channelsPane_ReloadChannelYScale(e.ChIdx);
        }

        #endregion

        #region 状态栏二：X轴范围

        /// <summary>
        /// Resets the pane's curves, then reloads every channel's Y offset and scale into the
        /// channels pane, then resets the X range and redraws. The reload runs before the redraw,
        /// so the final picture comes after the offsets and scales are loaded.
        /// </summary>
        private void graphPane_ResetAllCurves()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            theGraphPane.ResetAllCurves();

            // 重设曲线范围和坐标值
            channelsPane_ReloadChannelsYOffsetYScale();       // 载入偏移和比例
            graphPane_XResetRange_Show();
        }

        /// <summary>
        /// Clears the sample data in the data object first, then the pane's curves, then resets the
        /// X range and redraws. With no active data it does nothing.
        /// </summary>
        private void graphPane_ClearAllCurves()
        {
            DriveOscData oscData = theOscData_Active;       // 若需加锁访问，则引用此对象
            if (oscData == null)
            {
                return;
            }

            oscData.ClearSampleData();
            theGraphPane.ClearAllCurves();

            graphPane_XResetRange_Show();
        }
        #endregion

        #region Show
        /// <summary>
        /// A plain redraw, used for changes that leave the X range as it is, such as cursor locks
        /// and the X unit.
        /// </summary>
        private void graphPane_Show()
        {
            theGraphPane.Redraw();
        }

        /// <summary>
        /// Used where the visible X extent may change: trigger lines, X cursors, and resetting or
        /// clearing curves.
        /// </summary>
        private void graphPane_XResetRange_Show()
        {
            theGraphPane.XResetRange();
            theGraphPane.Redraw();
        }
        #endregion
        #endregion

        #region Read Sample Time

        #region 开始或停止读取

        /// <summary>
        /// Starts the read worker unless it is already running, in which case the call is ignored.
        /// theDbusSn is refreshed from getLatestDeviceSn when that delegate is set; otherwise the
        /// previous serial is reused. The serial, the active comm server, thePnAddrBase and the
        /// active data go to the worker in a new OscWorkerParameter.
        /// </summary>
        private void ReadDriveInfo_Start()
        {
            if (theReadDriveInfoWorker.IsRunning)
            {
                return;
            }


            OscWorkerParameter readParam = new OscWorkerParameter();    // 用于线程间传递数据
            if (getLatestDeviceSn != null)
            {
                theDbusSn = getLatestDeviceSn();
            }
            readParam.DeviceSn = theDbusSn;
            readParam.TheCommServer = DriveCommService.GetActiveCommServer();

            readParam.PnAddrBase = thePnAddrBase;
            readParam.Data = theOscData_Active;

            theReadDriveInfoWorker.Run(readParam);
        }

        /// <summary>
        /// Stops the worker only when it is running, so a call on an idle worker does nothing.
        /// </summary>
        private void ReadDriveInfo_Stop()
        {
            if (theReadDriveInfoWorker.IsRunning)
            {
                theReadDriveInfoWorker.Stop();
            }
        }

        /// <summary>
        /// Creates the worker and subscribes six event handlers. It must run before
        /// ReadDriveInfo_Start or ReadDriveInfo_Stop, since both use theReadDriveInfoWorker.
        /// </summary>
        private void LoadReadDriveInfoWorker()
        {
            theReadDriveInfoWorker = new OscReadDriveInfoWorkerLegacy();          // 创建线程对象，但不启动线程

            theReadDriveInfoWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_WorkStart);
            theReadDriveInfoWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_WorkEnd);
            theReadDriveInfoWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_TaskStart);
            theReadDriveInfoWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_TaskEnd);
            theReadDriveInfoWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_CommErrorRetry);
            theReadDriveInfoWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheReadDriveInfoWorker_HasException);
        }

        /// <summary>
        /// Forwards the event with BeginInvoke so the update runs on the form's thread without
        /// blocking the caller. The check skips the call when the form has no window handle yet or
        /// has been disposed, because BeginInvoke needs a created handle. In that case the update
        /// is dropped.
        /// </summary>
        private void TheReadDriveInfoWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(ReadDriveInfo_WorkStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Paired with ReadDriveInfo_WorkEnd_Update, so the read button stays disabled for the
        /// whole run, from WorkStart to WorkEnd.
        /// </summary>
        private void ReadDriveInfo_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // 锁定读取按钮
            button_ReadMinSampleCycle.Enabled = false;
        }

        /// <summary>
        /// Same marshalling and handle check as WorkStart.
        /// </summary>
        private void TheReadDriveInfoWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(ReadDriveInfo_WorkEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Re-enables the read button and moves focus to the result box.
        /// </summary>
        private void ReadDriveInfo_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // 解锁读取按钮
            button_ReadMinSampleCycle.Enabled = true;
            textBox_MinSampleCycleTime.Focus();
        }
        #endregion

        #region 读取任务的开始和停止

        /// <summary>
        /// Same marshalling and handle check as WorkStart, for the start of each task.
        /// </summary>
        private void TheReadDriveInfoWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(ReadDriveInfo_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// While the task runs, shows a reading text in the result box and a reading message in the
        /// status bar.
        /// </summary>
        private void ReadDriveInfo_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            textBox_MinSampleCycleTime.Text = GetUiText("OSC_Comm_IsReading");
            textBox_MinSampleCycleTime.Focus();

            string readStart = GetUiText("OSC_Comm_ReadingControlCycle");
            Status_ShowNormalInfo(readStart);
        }

        /// <summary>
        /// Same marshalling and handle check as WorkStart, for the end of each task.
        /// </summary>
        private void TheReadDriveInfoWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(ReadDriveInfo_TaskEnd_Update), new object[] { e });
            }
        }
        #endregion

        #endregion
    }
}
