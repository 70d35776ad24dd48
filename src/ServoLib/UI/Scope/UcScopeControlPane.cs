/*
 * Lets the user set up a drive oscilloscope capture in three group boxes: sample settings, trigger
 * settings and run control. Loader methods fill each combo box from DriveOscHelper item lists and
 * from the run setup of the active DriveOscData, detaching and reattaching their event handlers
 * around every programmatic change. After that, TextChanged and SelectionChangeCommitted handlers
 * write each user edit straight back into SampleSetup or TrigerSetup and mark invalid text in
 * orange. The *_CheckAndUpdate chain checks and writes every field again before a run, and leaves
 * a localized reason in theOscSetup_CheckErrorMessage when a field fails. Public *_Update methods
 * let the caller switch buttons on and off as a capture or a direct read moves through its stages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DriveOscilloscope.Data;
using DriveOscilloscope.Language;
using DriveOscilloscope.UI.Forms;

namespace ServoLib.UI.Scope
{
    public partial class UcScopeControlPane : UserControl
    {
        /// <summary>
        /// 创建 UcControlPane 实例。
        /// </summary>
        public UcScopeControlPane()
        {
            // 初始化组件。
            InitializeComponent();
        }

        #region 公共方法
        /// <summary>
        /// 装入控件内容。
        /// </summary>
        /// <param name="oscData">波形管理的相关参数</param>
        public void LoadSettings(DriveOscData oscData)
        {
        }

        /// <summary>
        /// 更新通道界面内容，主要用于采样通道数量改变时更新通道界面显示内容使用。
        /// </summary>
        private void ChannelsCountChanged_UpdateChannelsPane()
        {
        }



        /// <summary>
        ///  显示正常信息。
        /// </summary>
        /// <param name="message">要显示的信息</param>
        private void Status_ShowNormalInfo(string message)
        {
        }

        /// <summary>
        ///  显示错误信息。
        /// </summary>
        /// <param name="message">要显示的信息</param>
        private void Status_ShowErrorInfo(string message)
        {
        }

        #endregion
        #region 内部函数/方法




        /// <summary>
        /// Holds the localized text of the last failed check. Every *_CheckAndUpdate method
        /// overwrites it just before it returns false, and the Run, direct-read and DiDo value
        /// handlers read it to show the error, so it only has meaning right after a false result.
        /// </summary>
        private string theOscSetup_CheckErrorMessage = "";
        /// <summary>
        /// The oscilloscope data that every loader, handler and check reads and writes through
        /// OscSetup_Run. Most handlers return early while it is null. GetChannelsCountItems,
        /// ChannelsCount_Load and ChannelsCountChanged_Update dereference it without a guard, so
        /// they need it to be set before they run.
        /// </summary>
        private DriveOscData theOscData_Active = null;


        private bool OscSetup_CheckAndUpdate(DriveOscData oscData)
        {
            return false;
        }

        /// <summary>
        /// 采样设置进行检测并更新。
        /// </summary>
        /// <returns>返回是否成功</returns>
        public bool SampleSetup_CheckAndUpdate()
        {
            // Checks and writes the sample fields in a fixed order. The channel count comes first
            // because it calls UpdateSamplePtCount, and the trigger channel check later compares
            // against the stored ChannelsCount. The chain stops at the first failure and leaves
            // that failure's message in the shared field.
            if (theOscData_Active == null) return false;

            // 第1步，采样通道数量
            if (!ChannelsCount_CheckAndUpdate(theOscData_Active)) return false;
            // 第2步，采样周期设定
            if (!SampleCycle_CheckAndUpdate(theOscData_Active)) return false;

            return true;
        }

        #region 采样参数检测方法（SampleSetup_CheckAndUpdate）

        /// <summary>
        /// 采样通道数量设定项进行检测并更新。
        /// </summary>
        /// <param name="oscData">轴的伺服示波数据</param>
        /// <returns>返回是否成功</returns>
        private bool ChannelsCount_CheckAndUpdate(DriveOscData oscData)
        {
            // The combo items are "1" to MaxChannelsCount, so a selected index i means i + 1
            // channels.
            DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;
            int maxCount = sampleSetup.MaxChannelsCount;
            // Rejects no selection (-1) and any index at or past the maximum. With
            // MaxChannelsCount 4, indexes 0 to 3 pass and index 4 fails.
            if (comboBox_ChannelsCount.SelectedIndex < 0
                || comboBox_ChannelsCount.SelectedIndex >= maxCount)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_ChannelsCountNa");
                return false;
            }
            // Index 2 stores 3 channels. UpdateSamplePtCount then runs at once so that the point
            // count, and the totals derived from it, match the new count.
            sampleSetup.ChannelsCount = comboBox_ChannelsCount.SelectedIndex + 1;
            sampleSetup.UpdateSamplePtCount();

            return true;
        }

        /// <summary>
        /// 采样周期设定项进行检测并更新。
        /// </summary>
        /// <param name="oscData">轴的伺服示波数据</param>
        /// <returns>返回是否成功</returns>
        private bool SampleCycle_CheckAndUpdate(DriveOscData oscData)
        {
            // The mode is stored first because the branch below reads SampleTimeSetMode to decide
            // whether the text must be parsed.
            if (!this.SampleCycleSetMode_CheckAndUpdate(oscData)) return false;

            string text = comboBox_SampleCycle.Text;
            // Blank text fails in both modes, including mode 1, where the value itself comes from
            // the list selection.
            if (string.IsNullOrWhiteSpace(text))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_SampleCycleNa");
                return false;
            }

            DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;
            // Only mode 0 parses the text, as an unsigned 16-bit count: "10" stores 10, and
            // "70000" or "-1" fail. In mode 1 the method keeps the SampleCycleTime that
            // ComboBox_SampleCycle_SelectionChangeCommitted already stored.
            if (sampleSetup.SampleTimeSetMode == 0)
            {
                ushort sampleCycle = 0;
                if (!UInt16.TryParse(text, out sampleCycle))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_SampleCycleNa");
                    return false;
                }
                sampleSetup.SampleCycle = sampleCycle;
            }
            return true;
        }

        /// <summary>
        /// 采样周期设定模式项进行检测并更新。
        /// </summary>
        /// <param name="oscData">轴的伺服示波数据</param>
        /// <returns>返回是否成功</returns>
        private bool SampleCycleSetMode_CheckAndUpdate(DriveOscData oscData)
        {
            // Only list indexes 0 and 1 are accepted, which matches the two modes handled in
            // comboBox_SampleCycle_Load.
            if ((comboBox_SampleTimeSetMode.SelectedIndex < 0)
                || (comboBox_SampleTimeSetMode.SelectedIndex > 1))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TimeSetModeNa");
                return false;
            }
            DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;
            int index = comboBox_SampleTimeSetMode.SelectedIndex;
            // The list index is mapped to the stored mode value through DriveOscHelper, not copied
            // as it is.
            sampleSetup.SampleTimeSetMode = DriveOscHelper.SampleTimeSetModeItemValue(index);
            return true;
        }
        #endregion

        /// <summary>
        /// 触发设置进行检测并更新。
        /// </summary>
        /// <returns>返回是否成功</returns>
        public bool TrigerSetup_CheckAndUpdate()
        {
            // The trigger type is checked first and written into TrigerSetup, because the switch
            // below branches on the stored value. It decides which other fields must be valid,
            // while fields hidden for that type are not checked.
            if (theOscData_Active == null) return false;

            // 第1步，触发方式
            if (!TrigerType_CheckAndUpdate(theOscData_Active)) return false;
            // Read back after TrigerType_CheckAndUpdate so that the branch follows the current
            // combo selection, not an older stored value.
            int trigerType = theOscData_Active.OscSetup_Run.TrigerSetup.TrigerType;
            switch ((DriveOscTrigerType)trigerType)
            {
                // The channel number must be written before the value check, because
                // TrigerChannelValue_CheckAndUpdate finds its channel through TrigerChannelNo and
                // parses the text by that channel's data type.
                case DriveOscTrigerType.OscInnerZero:
                    // 触发通道编号
                    if (!TrigerChannelNo_CheckAndUpdate(theOscData_Active)) return false;
                    // 触发条件
                    if (!TrigerCondition_CheckAndUpdate(theOscData_Active)) return false;
                    // 触发数据值
                    if (!TrigerChannelValue_CheckAndUpdate(theOscData_Active)) return false;
                    break;
                // These two types need no channel, condition or value, so only the delay below is
                // checked for them.
                case DriveOscTrigerType.OscAutoTriger:
                case DriveOscTrigerType.OscImmediately:
                    break;
                // The data type is written before the value because TrigerPnValue_CheckAndUpdate
                // chooses between a 2-byte and a 4-byte value from TrigerPnDataType.
                case DriveOscTrigerType.OscPnTriger:
                    // 触发Pn地址
                    if (!TrigerPnAddr_CheckAndUpdate(theOscData_Active)) return false;
                    // 触发条件
                    if (!TrigerCondition_CheckAndUpdate(theOscData_Active)) return false;
                    // Pn触发数据类型
                    if (!TrigerPnDataType_CheckAndUpdate(theOscData_Active)) return false;
                    // Pn触发数据值
                    if (!TrigerPnValue_CheckAndUpdate(theOscData_Active)) return false;
                    break;
                // The channel number comes first here too, because the DiDo value check reads
                // TrigerChannelNo to find the channel and its bit mask.
                case DriveOscTrigerType.OscDiDoBitTriger:
                    // 触发通道编号
                    if (!TrigerChannelNo_CheckAndUpdate(theOscData_Active)) return false;
                    // 触发条件
                    if (!TrigerCondition_CheckAndUpdate(theOscData_Active)) return false;
                    // DIDO的Bit触发数据值
                    if (!TrigerDiDoBitValue_CheckAndUpdate(theOscData_Active)) return false;
                    break;
                // Any other type value skips straight to the delay check.
                default:
                    break;
            }
            // 第2步，触发延迟
            if (!TrigerDelay_CheckAndUpdate(theOscData_Active)) return false;

            return true;
        }

        #region 触发参数检测方法（TrigerSetup_CheckAndUpdate）

        /// <summary>
        /// 触发方式设定项进行检测并更新。
        /// </summary>
        /// <param name="oscData">轴的伺服示波数据</param>
        /// <returns>返回是否成功</returns>
        private bool TrigerType_CheckAndUpdate(DriveOscData oscData)
        {
            // The trigger type is taken from the selected item's text, which DriveOscHelper maps
            // back to its value. Nothing selected fails with the trigger mode message.
            if (comboBox_TrigerType.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerModeNa");
                return false;
            }
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            string item = comboBox_TrigerType.SelectedItem.ToString();
            trigerSetup.TrigerType = (int)DriveOscHelper.TrigerTypeItemValue(item);
            return true;
        }


        /// <summary>
        /// 触发通道编号设定项进行检测并更新。
        /// </summary>
        /// <param name="oscData">轴的伺服示波数据</param>
        /// <returns>返回是否成功</returns>
        private bool TrigerChannelNo_CheckAndUpdate(DriveOscData oscData)
        {
            // Checks against the current ChannelsCount rather than the maximum, so a channel past
            // the configured count is refused.
            DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            int chCount = sampleSetup.ChannelsCount;
            // With 3 channels, indexes 0 to 2 pass and select channels 1 to 3. Index 3 or no
            // selection fails.
            if (comboBox_TrigerCHIndex.SelectedIndex < 0 ||
                comboBox_TrigerCHIndex.SelectedIndex >= chCount)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChannelNa");
                return false;
            }
            trigerSetup.TrigerChannelNo = (comboBox_TrigerCHIndex.SelectedIndex + 1);
            return true;
        }

        /// <summary>
        /// 触发通道值设定项进行检测并更新。
        /// </summary>
        /// <param name="oscData">轴的伺服示波数据</param>
        /// <returns>返回是否成功</returns>
        private bool TrigerChannelValue_CheckAndUpdate(DriveOscData oscData)
        {
            // Parses the threshold text by the data type of the parameter behind the trigger
            // channel, then stores it as exactly four bytes in TrigerChValue.
            DriveOscChParamManager chParamMgr = this.theOscData_Active.ChParamManager;
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chsSetup = oscData.OscSetup_Run.ChannelsSetup;
            string text = comboBox_TrigerValue.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                return false;
            }
            // TrigerChannelNo is 1-based, so channel 1 is looked up at index 0.
            int trigerIndex = trigerSetup.TrigerChannelNo - 1;
            DriveOscChannel channel = chsSetup.GetChannel(trigerIndex);
            if (channel != null)
            {
                DriveOscChParam chParam = chParamMgr.GetChParamByU32Id(channel.DataSourceId);
                if (chParam != null)
                {
                    // Both bit types are read as an unsigned 32-bit number, through the same
                    // ValueTextHelper that ComboBox_TrigerValue_TextChanged uses.
                    if (chParam.DataType == DriveOscChParam.DATATYPE_U16INBIT
                        || chParam.DataType == DriveOscChParam.DATATYPE_BOOLINBIT)
                    {
                        UInt32 value = 0;
                        if (!ValueTextHelper.TryParse(text, out value))
                        {
                            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                            return false;
                        }
                        // GetBytes gives four bytes in the machine's byte order, and all four
                        // overwrite the start of TrigerChValue, which must hold at least four
                        // bytes.
                        byte[] TrigerChValue = BitConverter.GetBytes(value);
                        Array.Copy(TrigerChValue, trigerSetup.TrigerChValue, 4);
                        return true;
                    }
                    else if (chParam.DataType == DriveOscChParam.DATATYPE_S32)
                    {
                        int value = 0;
                        if (!ValueTextHelper.TryParse(text, out value))
                        {
                            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                            return false;
                        }
                        byte[] TrigerChValue = BitConverter.GetBytes(value);
                        Array.Copy(TrigerChValue, trigerSetup.TrigerChValue, 4);
                        return true;
                    }
                    else if (chParam.DataType == DriveOscChParam.DATATYPE_F32)
                    {
                        // The float text is parsed with the current culture, so the decimal
                        // separator follows the system settings.
                        float value = 0;
                        if (!float.TryParse(text, out value))
                        {
                            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                            return false;
                        }
                        byte[] TrigerChValue = BitConverter.GetBytes(value);
                        Array.Copy(TrigerChValue, trigerSetup.TrigerChValue, 4);
                        return true;
                    }
                    else
                    {
                        // A parameter of any other data type cannot serve as a threshold, and the
                        // check fails.
                        theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueDataTypeNa");
                        return false;
                    }
                }
                else
                {
                    // The channel exists but its DataSourceId matches no known parameter.
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
                    return false;
                }
            }
            // Reached only when GetChannel yields null for the trigger channel index.
            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChannelNa");
            return false;
        }


        /// <summary>
        /// DIDO的Bit触发数据值设定项进行检测并更新。
        /// </summary>
        /// <param name="oscData">轴的伺服示波数据</param>
        /// <returns>返回是否成功</returns>
        private bool TrigerDiDoBitValue_CheckAndUpdate(DriveOscData oscData)
        {
            // For a DiDo bit trigger the value is a list choice, not typed text. The channel's
            // parameter must be of the bool-in-bit type, and its bit mask becomes the stored
            // channel value.
            DriveOscChParamManager chParamMgr = oscData.ChParamManager;
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chsSetup = oscData.OscSetup_Run.ChannelsSetup;
            if (comboBox_TrigerValue.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                return false;
            }
            int trigerIndex = trigerSetup.TrigerChannelNo - 1;
            DriveOscChannel channel = chsSetup.GetChannel(trigerIndex);
            if (channel != null)
            {
                DriveOscChParam chParam = chParamMgr.GetChParamByU32Id(channel.DataSourceId);
                if (chParam == null)
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
                    return false;
                }
                // Any parameter that is not of the bool-in-bit type is refused with the same data
                // source message as a missing parameter.
                if (chParam.DataType != DriveOscChParam.DATATYPE_BOOLINBIT)
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
                    return false;
                }
                // The bit value is stored before the id range check, so it is already written even
                // when the range check then fails.
                string item = comboBox_TrigerValue.SelectedItem.ToString();
                trigerSetup.TrigerBitValue = DriveOscHelper.DiDoBitTrigerItemValue(item);
                // Two DataSourceId ranges are accepted: 2400 to 2411 inclusive (12 ids) and 2500
                // to 2507 inclusive (8 ids). Both copy the parameter's BitMask as four bytes. Any
                // other id fails.
                if ((channel.DataSourceId >= 2400) && (channel.DataSourceId <= 2411))
                {
                    byte[] TrigerChValue = BitConverter.GetBytes(chParam.BitMask);
                    Array.Copy(TrigerChValue, trigerSetup.TrigerChValue, 4);
                    return true;
                }
                else if ((channel.DataSourceId >= 2500) && (channel.DataSourceId <= 2507))
                {
                    byte[] TrigerChValue = BitConverter.GetBytes(chParam.BitMask);
                    Array.Copy(TrigerChValue, trigerSetup.TrigerChValue, 4);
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
        /// Pn触发参数设定项进行检测并更新。
        /// </summary>
        /// <param name="oscData">轴的伺服示波数据</param>
        /// <returns>返回是否成功</returns>
        private bool TrigerPnAddr_CheckAndUpdate(DriveOscData oscData)
        {
            // Parses text of the form "Pn" followed by a number, the same way
            // ComboBox_TrigerPnAddr_TextChanged does, and stores only the number.
            string text = comboBox_TrigerPnAddr.Text;
            if (string.IsNullOrWhiteSpace(text)) return false;
            // At least three characters are needed: the two-letter prefix and one digit.
            if (text.Length < 3)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnAddrNa");
                return false;
            }
            // Only "Pn" and "pn" are accepted as the prefix, so "PN12" and "pN12" fail.
            string head = text.Substring(0, 2);
            if ((head != "Pn") && (head != "pn"))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnAddrNa");
                return false;
            }
            ushort no = 0;
            // "Pn123" leaves tail "123" and stores 123. "Pn70000" fails because 70000 does not fit
            // in an unsigned 16-bit number.
            string tail = text.Substring(2, text.Length - 2);
            if (!UInt16.TryParse(tail, out no))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnAddrNa");
                return false;
            }
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            trigerSetup.TrigerPnAddr = no;
            return true;
        }

        /// <summary>
        /// Pn触发数据类型项进行检测并更新。
        /// </summary>
        /// <param name="oscData">轴的伺服示波数据</param>
        /// <returns>返回是否成功</returns>
        private bool TrigerPnDataType_CheckAndUpdate(DriveOscData oscData)
        {
            // The Pn data type comes from the selected item's text through DriveOscHelper.
            // TrigerPnValue_CheckAndUpdate relies on this stored value, so this check runs first.
            if (comboBox_TrigerDataType.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnDataTypeNa");
                return false;
            }
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            string item = comboBox_TrigerDataType.SelectedItem.ToString();
            trigerSetup.TrigerPnDataType = DriveOscHelper.TrigerPnDataTypeItemValue(item);
            return true;
        }

        /// <summary>
        /// Pn触发数据值项进行检测并更新。
        /// </summary>
        /// <param name="oscData">轴的伺服示波数据</param>
        /// <returns>返回是否成功</returns>
        private bool TrigerPnValue_CheckAndUpdate(DriveOscData oscData)
        {
            // The threshold bytes are written according to TrigerPnDataType: 0 means a 2-byte
            // unsigned value, 1 means a 4-byte signed value, and any other value fails.
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            string text = comboBox_TrigerValue.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                return false;
            }
            int trigerPnDataType = trigerSetup.TrigerPnDataType;
            switch (trigerPnDataType)
            {
                // Type 0 example: "300" parses to 300. All four bytes are cleared first, then only
                // the two low bytes are copied, so no byte of an earlier 4-byte value stays in the
                // upper half.
                case 0:
                    ushort valueUint16 = 0;
                    if (!UInt16.TryParse(text, out valueUint16))
                    {
                        theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                        return false;
                    }
                    byte[] TrigerPnValueUint16 = BitConverter.GetBytes(valueUint16);
                    Array.Clear(trigerSetup.TrigerPnValue, 0, 4);
                    Array.Copy(TrigerPnValueUint16, trigerSetup.TrigerPnValue, 2);
                    return true;
                // Type 1 takes a signed 32-bit value such as "-5", and its four bytes overwrite
                // the whole array start, so no clear is needed.
                case 1:
                    int valueInt32 = 0;
                    if (!int.TryParse(text, out valueInt32))
                    {
                        theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                        return false;
                    }
                    byte[] TrigerPnValueInt32 = BitConverter.GetBytes(valueInt32);
                    Array.Copy(TrigerPnValueInt32, trigerSetup.TrigerPnValue, 4);
                    return true;
                // Reached when TrigerPnDataType holds neither 0 nor 1.
                default:
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueDataTypeNa");
                    return false;
            }
        }


        /// <summary>
        /// 触发条件设定项进行检测并更新。
        /// </summary>
        /// <param name="oscData">轴的伺服示波数据</param>
        /// <returns>返回是否成功</returns>
        private bool TrigerCondition_CheckAndUpdate(DriveOscData oscData)
        {
            // The condition is stored as the value DriveOscHelper maps from the item text. For the
            // DiDo type this is the single item that comboBox_TrigerCondition_Load puts in the
            // list.
            if (comboBox_TrigerCondition.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerConditionNa");
                return false;
            }
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            string item = comboBox_TrigerCondition.SelectedItem.ToString();
            trigerSetup.TrigerCondition = DriveOscHelper.TrigerConditionItemValue(item);
            return true;
        }

        /// <summary>
        /// 触发延迟设定项进行检测并更新。
        /// </summary>
        /// <param name="oscData">轴的伺服示波数据</param>
        /// <returns>返回是否成功</returns>
        private bool TrigerDelay_CheckAndUpdate(DriveOscData oscData)
        {
            // Delay items are the texts from GetTrigerDelayItems. DriveOscHelper maps the selected
            // text back to the stored delay.
            if (comboBox_TrigerDelay.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerDelayNa");
                return false;
            }
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            string item = comboBox_TrigerDelay.SelectedItem.ToString();
            trigerSetup.TrigerDelay = DriveOscHelper.TrigerDelayItemValue(item);
            return true;
        }

        #endregion
        #region 驱动器信息读取方法

        /// <summary>
        /// 驱动器信息读取开始。
        /// </summary>
        private void ReadDriveInfo_Start()
        {
        }

        /// <summary>
        /// 驱动器信息读取开始后的操作业界面更新。
        /// </summary>
        public void ReadDriveInfoStart_Update()
        {
            // Disables the read button while the drive information read is in progress, so that a
            // second read cannot be started.
            button_ReadMinSampleCycle.Enabled = false;
        }

        /// <summary>
        /// 驱动器信息读取结束后的操作业界面更新。
        /// </summary>
        public void ReadDriveInfoEnd_Update()
        {
            // Re-enables the read button and moves focus to the box where the read result appears.
            button_ReadMinSampleCycle.Enabled = true;
            textBox_MinSampleCycleTime.Focus();

        }

        /// <summary>
        /// 在控件显示驱动器读取到的采样周期。
        /// </summary>
        public void ReadDriveInfoOK_ShowSampleCycleTime()
        {
            // The text changes only when the drive reports ControlCycleReadOK. Otherwise the box
            // keeps its earlier text, such as the click-to-read prompt.
            if (theOscData_Active == null) return;
            if (theOscData_Active.DrvInfoRead.ControlCycleReadOK)
            {
                // The value is shown with an " ms" suffix, so a read value of 1 appears as "1 ms".
                string sampleCycleTime = theOscData_Active.DrvInfoRead.ControlCycleRead.ToString() + " ms";
                textBox_MinSampleCycleTime.Text = sampleCycleTime;
            }
        }

        /// <summary>
        /// 在控件显示采样周期。
        /// </summary>
        /// <param name="sampleCycleTime">采样周期</param>
        /// <param name="getFocus">是否获得焦点</param>
        public void ShowSampleCycleTimeText(string sampleCycleTime, bool getFocus)
        {
            // Sets the text as given, without a unit or formatting. Focus moves only when getFocus
            // is true.
            textBox_MinSampleCycleTime.Text = sampleCycleTime;
            if (getFocus)
            {
                textBox_MinSampleCycleTime.Focus();
            }
        }


        #endregion
        #region 运行控制方法

        /// <summary>
        /// 采样开始。
        /// </summary>
        private void OscRun_Start()
        {
        }

        /// <summary>
        /// 停止采样。
        /// </summary>
        private void OscRun_StopSample()
        {
        }

        /// <summary>
        /// 手动触发。
        /// </summary>
        private void OscRun_ManualTriger()
        {
        }

        /// <summary>
        /// 停止。
        /// </summary>
        private void OscRun_Stop()
        {
        }


        /// <summary>
        /// 直接读取采样数据开始。
        /// </summary>
        private void OscDirectlyReadData_Start()
        {
        }

        /// <summary>
        /// 直接读取采样数据停止。
        /// </summary>
        private void OscDirectlyReadData_Stop()
        {
        }


        /// <summary>
        /// 伺服示波器启动运行后的操作业界面更新。
        /// </summary>
        public void OscRunStart_Update()
        {
            // Locks Run, Stop, Abort and direct read once a capture starts. The manual trigger
            // button is left as it was. Later stage methods enable only the buttons that fit that
            // stage.
            button_Run.Enabled = false;
            button_Stop.Enabled = false;
            button_Abort.Enabled = false;
            button_DirectlyReadSampleData.Enabled = false;
        }

        /// <summary>
        /// 伺服示波器运行后，激活自动触发操作的界面更新。
        /// </summary>
        public void OscRun_WaitManualTrigger_Update()
        {
            // Stop is always enabled here. The manual trigger button is enabled only when the
            // stored trigger type equals 1, and it is left unchanged when no data is active.
            button_Stop.Enabled = true;
            if (theOscData_Active != null)
            {
                DriveOscTrigerSetup trigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
                // Type值参见DriveOscilloscope.Data.DriveOscTrigerSetup类的描述
                if (trigerSetup.TrigerType == 1)
                {
                    button_ManualTriger.Enabled = true;
                }
                else
                {
                    button_ManualTriger.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 伺服示波器运行后，激活等待触发的操作的界面更新。
        /// </summary>
        public void OscRun_WaitTrigger_Update()
        {
            // While waiting for the trigger only Stop is offered.
            button_Stop.Enabled = true;
        }

        /// <summary>
        /// 伺服示波器运行后，激活读取波形数据的操作的界面更新。
        /// </summary>
        public void OscRun_ReadSampleData_Upate()
        {
            // While sample data is being read, Stop gives way to Abort.
            button_Stop.Enabled = false;
            button_Abort.Enabled = true;
        }

        /// <summary>
        /// 伺服示波器结束运行后的操作的界面更新。
        /// </summary>
        public void OscRunEnd_Update()
        {
            // Restores the idle state that groupBox_RunControl_Load sets up: Run and direct read
            // are enabled, and Stop, Abort and manual trigger are disabled.
            button_Run.Enabled = true;
            button_Stop.Enabled = false;
            button_Abort.Enabled = false;
            button_ManualTriger.Enabled = false;
            button_DirectlyReadSampleData.Enabled = true;
        }


        /// <summary>
        /// 伺服示波器启动直接读取运行数据后的操作界面更新。
        /// </summary>
        public void OscDirectlyReadDataStart_Update()
        {
            // Starting a direct read disables every run control button until a later stage enables
            // some of them again.
            button_Run.Enabled = false;
            button_Stop.Enabled = false;
            button_ManualTriger.Enabled = false;
            button_Abort.Enabled = false;
            button_DirectlyReadSampleData.Enabled = false;
        }

        /// <summary>
        /// 伺服示波器直接读取波形数据的操作的界面更新。
        /// </summary>
        public void OscDirectlyReadData_Read_Update()
        {
            // While a direct read transfers data, only Abort is enabled.
            button_Stop.Enabled = false;
            button_Abort.Enabled = true;
        }

        /// <summary>
        /// 伺服示波器直接读取运行数据的方式结束后的操作界面更新。
        /// </summary>
        public void OscDirectlyReadDataEnd_Update()
        {
            // Returns Run and direct read to enabled. Stop and manual trigger are disabled again.
            button_Run.Enabled = true;
            button_Stop.Enabled = false;
            button_ManualTriger.Enabled = false;
            button_DirectlyReadSampleData.Enabled = true;
        }
        #endregion
        #endregion

        #region 采样参数设置分组框
        /// <summary>
        /// 加载采样参数设置分组框。
        /// </summary>
        void groupBox_SampleSettings_Load()
        {
            // The order matters: the channel count comes first, then the time mode, because
            // comboBox_SampleCycle_Load and textBox_SampleCycleTotal_Load choose their lists,
            // units and stored fields from the mode.
            comboBox_ChannelsCount_Load();
            comboBox_SampleTimeSetMode_Load();
            comboBox_SampleCycle_Load();
            textBox_SampleCycleTotal_Load();
            button_ReadMinSampleCycle_Load();

            groupBox_SampleSettings.Text = GetUiText("OSC_SampleSetup");
        }

        #region 采样通道数量设置

        /// <summary>
        /// 加载采样通道数量设置。
        /// </summary>
        private void comboBox_ChannelsCount_Load()
        {
            // The list is rebuilt from MaxChannelsCount and the stored count is then selected, so
            // calling this again neither duplicates items nor loses the selection.
            label_ChannelsCount.Text = GetUiText("OSC_SampleChannelsCount");
            string[] items = this.GetChannelsCountItems();
            comboBox_ChannelsCount.Items.Clear();
            comboBox_ChannelsCount.Items.AddRange(items);
            ChannelsCount_Load(this.theOscData_Active);
        }

        /// <summary>
        /// 获取ComboBox项内容列表。
        /// </summary>
        /// <returns>返回ComboBox项内容列表</returns>
        public string[] GetChannelsCountItems()
        {
            // Builds one text per possible count: with MaxChannelsCount 4 the result is
            // {"1","2","3","4"}. Every check reads list index i as i + 1 channels.
            List<string> itemList = new List<string>();
            string item = null;
            int maxItemCount = this.theOscData_Active.OscSetup_Run.SampleSetup.MaxChannelsCount;
            for (int index = 0; index < maxItemCount; index++)
            {
                item = (index + 1).ToString();
                itemList.Add(item);
            }
            return itemList.ToArray();
        }

        /// <summary>
        /// ComboBox 加载采样通道数量。
        /// </summary>
        /// <param name="oscData">轴的伺服示波数据</param>
        private void ChannelsCount_Load(DriveOscData oscData)
        {
            // Handlers are detached before the selection is set and attached again afterwards.
            // Removing a handler that is not attached does nothing, so repeated loads still end
            // with exactly one subscription for each event.
            comboBox_ChannelsCount.MouseEnter -= new System.EventHandler(this.ComboBox_ChannelsCount_MouseEnter);
            comboBox_ChannelsCount.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_ChannelsCount_SelectionChangeCommitted);

            DriveOscSetup Setup = oscData.OscSetup_Run;
            DriveOscSampleSetup sampleSetup = Setup.SampleSetup;
            string channelsCount = sampleSetup.ChannelsCount.ToString();
            // The stored count is selected only if it appears in the list. A count above the
            // current maximum leaves the earlier selection as it was.
            if (comboBox_ChannelsCount.Items.Contains(channelsCount))
            {
                comboBox_ChannelsCount.SelectedItem = channelsCount;
            }

            comboBox_ChannelsCount.MouseEnter += new System.EventHandler(this.ComboBox_ChannelsCount_MouseEnter);
            comboBox_ChannelsCount.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_ChannelsCount_SelectionChangeCommitted);
        }


        /// <summary>
        /// comboBox_ChannelsCount_MouseEnter事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_ChannelsCount_MouseEnter(object sender, EventArgs e)
        {
            // Moves keyboard focus to the box as the pointer enters it, so that keyboard and wheel
            // input go to the box under the pointer without a click. Every MouseEnter handler
            // below does the same for its own box.
            if (!comboBox_ChannelsCount.Focused)
            {
                comboBox_ChannelsCount.Focus();
            }
        }

        /// <summary>
        /// comboBox_ChannelsCount_SelectionChangeCommitted事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_ChannelsCount_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for user choices, not for the programmatic
            // selection in ChannelsCount_Load, so loading never triggers this update.
            this.ChannelsCountChanged_Update();
        }

        /// <summary>
        /// 采样通道改变时的操作界面更新。
        /// </summary>
        private void ChannelsCountChanged_Update()
        {
            // Applies a new channel count across the whole pane: it stores the count, switches
            // channels on or off, recomputes the total time, rebuilds the trigger channel list and
            // data type, and refreshes the channel pane.
            DriveOscSampleSetup sampleSetup = this.theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscChannelsSetup chsSetup = this.theOscData_Active.OscSetup_Run.ChannelsSetup;

            // The count is stored only when it lies between 1 and MaxChannelsCount. The point
            // count is refreshed either way.
            int chCount = comboBox_ChannelsCount.SelectedIndex + 1;
            if (chCount >= 1 && chCount <= sampleSetup.MaxChannelsCount)
            {
                sampleSetup.ChannelsCount = chCount;
            }
            sampleSetup.UpdateSamplePtCount();

            //根据采样点数量设定采样通道数据长度
            DriveOscChannel channel = null;
            // Every channel up to the maximum is visited, and those at an index below the count
            // are enabled. For example, count 2 with maximum 4 enables channels 0 and 1 and
            // disables 2 and 3.
            int chMaxCount = sampleSetup.MaxChannelsCount;
            for (int i = 0; i < chMaxCount; i++)
            {
                channel = chsSetup.GetChannel(i);
                if (channel != null)
                {
                    channel.Enabled = (i < chCount ? true : false);
                }
            }

            // The total time uses the SamplePtCount that was just updated. The trigger channel
            // list is rebuilt before the data type, because comboBox_TrigerChannel_Load may reset
            // TrigerChannelNo to 1, and comboBox_TrigerDataType_Load reads that number.
            UpdateSampleCycleTotal();
            this.comboBox_TrigerChannel_Load();
            this.comboBox_TrigerDataType_Load();
            this.ChannelsCountChanged_UpdateChannelsPane();
        }
        #endregion

        #region 采样时间设置方式
        /// <summary>
        /// 加载采样时间设置方式。
        /// </summary>
        private void comboBox_SampleTimeSetMode_Load()
        {
            // Items come from DriveOscHelper, and their order must match
            // SampleTimeSetModeItemValue, which maps a list index to a mode.
            label_SampleTimeSetMode.Text = GetUiText("OSC_SampleTimeSetMode");
            string[] items = DriveOscHelper.GetSampleTimeSetModeItems();
            comboBox_SampleTimeSetMode.Items.Clear();
            comboBox_SampleTimeSetMode.Items.AddRange(items);
            SampleTimeSetMode_Load();
        }

        /// <summary>
        /// ComboBox加载采样时间设置方式。
        /// </summary>
        private void SampleTimeSetMode_Load()
        {
            comboBox_SampleTimeSetMode.MouseEnter -= new System.EventHandler(this.ComboBox_SampleTimeSetMode_MouseEnter);
            comboBox_SampleTimeSetMode.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_SampleTimeSetMode_SelectionChangeCommitted);


            DriveOscSampleSetup sampleSetup = this.theOscData_Active.OscSetup_Run.SampleSetup;
            // The stored mode is turned into its item text and selected only if the list holds
            // that text.
            string trigerMode = DriveOscHelper.SampleTimeSetModeItem(sampleSetup.SampleTimeSetMode);
            if (comboBox_SampleTimeSetMode.Items.Contains(trigerMode))
            {
                comboBox_SampleTimeSetMode.SelectedItem = trigerMode;
            }

            comboBox_SampleTimeSetMode.MouseEnter += new System.EventHandler(this.ComboBox_SampleTimeSetMode_MouseEnter);
            comboBox_SampleTimeSetMode.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SampleTimeSetMode_SelectionChangeCommitted);
        }


        /// <summary>
        /// comboBox_SampleTimeSetMode鼠标进入事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_SampleTimeSetMode_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_SampleTimeSetMode.Focused)
            {
                comboBox_SampleTimeSetMode.Focus();
            }
        }

        /// <summary>
        /// comboBox_SampleTimeSetMode选择变化提交事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_SampleTimeSetMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.SampleTimeSetModeChanged_Update();
        }

        /// <summary>
        /// 采样时间设置方式变化更新相关函数。
        /// </summary>
        private void SampleTimeSetModeChanged_Update()
        {
            // The new mode is stored first, because reloading the cycle box and the total both
            // branch on SampleTimeSetMode.
            DriveOscSampleSetup sampleSetup = this.theOscData_Active.OscSetup_Run.SampleSetup;
            sampleSetup.SampleTimeSetMode = DriveOscHelper.SampleTimeSetModeItemValue(comboBox_SampleTimeSetMode.SelectedIndex);
            this.comboBox_SampleCycle_Load();
            this.UpdateSampleCycleTotal();
        }
        #endregion

        #region 采样周期
        /// <summary>
        /// 加载采样周期。
        /// </summary>
        private void comboBox_SampleCycle_Load()
        {
            // Rebuilds the cycle box for the current mode. Mode 0 is a free-text count of cycles,
            // and mode 1 is a fixed list of times in milliseconds. Each mode gets its own handler
            // for the chosen value.
            if (this.theOscData_Active == null) return;
            DriveOscSampleSetup sampleSetup = this.theOscData_Active.OscSetup_Run.SampleSetup;
            label_SampleCycle.Text = GetUiText("OSC_SampleCycle");


            comboBox_SampleCycle.MouseEnter -= new System.EventHandler(this.ComboBox_SampleCycle_MouseEnter);
            // In mode 0 the box is editable (DropDown), and changes arrive through TextChanged,
            // which parses and stores SampleCycle on each keystroke.
            if (sampleSetup.SampleTimeSetMode == 0)
            {
                comboBox_SampleCycle.TextChanged -= new System.EventHandler(this.ComboBox_SampleCycle_TextChanged);
                comboBox_SampleCycle.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_SampleCycle_SelectionChangeCommitted);
                string[] items = DriveOscHelper.GetSampleCycleItems();
                comboBox_SampleCycle.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox_SampleCycle.Items.Clear();
                comboBox_SampleCycle.Items.AddRange(items);
                // The text is set while TextChanged is detached, so loading the stored value does
                // not write it back or repaint the background.
                comboBox_SampleCycle.Text = sampleSetup.SampleCycle.ToString();
                comboBox_SampleCycle.TextChanged += new System.EventHandler(this.ComboBox_SampleCycle_TextChanged);
                label_SampleCycleUnit.Text = GetUiText("OSC_Cycle");
            }
            else if (sampleSetup.SampleTimeSetMode == 1)
            {
                // In mode 1 the box is a fixed list (DropDownList), and changes arrive through
                // SelectionChangeCommitted, which stores SampleCycleTime by index.
                comboBox_SampleCycle.TextChanged -= new System.EventHandler(this.ComboBox_SampleCycle_TextChanged);
                comboBox_SampleCycle.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_SampleCycle_SelectionChangeCommitted);
                string[] items = DriveOscHelper.GetSampleCycleTimeItems();
                comboBox_SampleCycle.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox_SampleCycle.Items.Clear();
                comboBox_SampleCycle.Items.AddRange(items);
                // With a DropDownList box, setting Text selects the item whose text matches the
                // stored time, if there is one.
                comboBox_SampleCycle.Text = sampleSetup.SampleCycleTime.ToString();
                comboBox_SampleCycle.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SampleCycle_SelectionChangeCommitted);
                label_SampleCycleUnit.Text = GetUiText("OSC_Milisecond");
            }
            // The handler detached at the start is attached again in every case, even when the
            // mode is neither 0 nor 1.
            comboBox_SampleCycle.MouseEnter += new System.EventHandler(this.ComboBox_SampleCycle_MouseEnter);
        }


        /// <summary>
        /// comboBox_SampleCycle鼠标进入事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_SampleCycle_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_SampleCycle.Focused)
            {
                comboBox_SampleCycle.Focus();
            }
        }

        /// <summary>
        /// comboBox_SampleCycle文本变化事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_SampleCycle_TextChanged(object sender, EventArgs e)
        {
            // Checks mode 0 text on every keystroke. Blank or non-numeric text turns the box
            // orange and keeps the earlier SampleCycle. Valid text turns it white and stores the
            // value.
            if (this.theOscData_Active == null) return;
            DriveOscSampleSetup sampleSetup = this.theOscData_Active.OscSetup_Run.SampleSetup;
            #region 第1步，搜寻文本框中需要设置的参数
            string text = comboBox_SampleCycle.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_SampleCycle.BackColor = Color.DarkOrange;
                return;
            }

            // Surrounding spaces are trimmed, so " 20 " is read as 20.
            text = text.Trim();
            ushort sampleCycle = 0;
            if (!UInt16.TryParse(text, out sampleCycle))
            {
                comboBox_SampleCycle.BackColor = Color.DarkOrange;
                return;
            }
            else
            {
                comboBox_SampleCycle.BackColor = Color.White;
            }
            #endregion
            #region 第2步，比较更新
            // The total is recomputed only when the stored value actually changes, so typing the
            // same number again does no work.
            if (sampleSetup.SampleCycle != sampleCycle)
            {
                sampleSetup.SampleCycle = sampleCycle;
                this.UpdateSampleCycleTotal();
            }
            #endregion
        }

        /// <summary>
        /// comboBox_SampleCycle选择变化事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_SampleCycle_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // In mode 1 the list index is mapped to a time through DriveOscHelper, then the total
            // time is recomputed from the new value.
            if (this.theOscData_Active == null) return;
            DriveOscSampleSetup sampleSetup = this.theOscData_Active.OscSetup_Run.SampleSetup;
            #region 第1步，搜寻文本框中需要设置的参数
            sampleSetup.SampleCycleTime = DriveOscHelper.SampleCycleTimeItemValue(comboBox_SampleCycle.SelectedIndex);
            #endregion

            this.UpdateSampleCycleTotal();
        }
        #endregion

        #region 采样总长时间
        /// <summary>
        /// 加载采样总长时间。
        /// </summary>
        private void textBox_SampleCycleTotal_Load()
        {
            // Shows the total that matches the mode: a cycle count in mode 0, milliseconds in mode
            // 1. The values come from fields that UpdateSampleCycleTotal computes.
            if (this.theOscData_Active == null) return;
            DriveOscSampleSetup sampleSetup = this.theOscData_Active.OscSetup_Run.SampleSetup;
            label_SampleCycleTotal.Text = GetUiText("OSC_SampleCycleTotal");


            if (sampleSetup.SampleTimeSetMode == 0)
            {
                textBox_SampleCycleTotal.Text = sampleSetup.SampleCycleTotal.ToString();
                label_SampleCycleTotalUnit.Text = GetUiText("OSC_Cycle");
            }
            else if (sampleSetup.SampleTimeSetMode == 1)
            {
                textBox_SampleCycleTotal.Text = sampleSetup.SampleCycleTimeTotal.ToString();
                label_SampleCycleTotalUnit.Text = GetUiText("OSC_Milisecond");
            }
        }

        /// <summary>
        /// 采样总长时间更新。
        /// </summary>
        private void UpdateSampleCycleTotal()
        {
            // Both totals are recomputed whatever the mode. For example, SampleCycle 5 with
            // SamplePtCount 1000 gives SampleCycleTotal 5000, and SampleCycleTime 2 gives
            // SampleCycleTimeTotal 2000. The text box is then refreshed.
            if (this.theOscData_Active == null) return;
            DriveOscSampleSetup sampleSetup = this.theOscData_Active.OscSetup_Run.SampleSetup;

            sampleSetup.SampleCycleTotal = sampleSetup.SampleCycle * sampleSetup.SamplePtCount;
            sampleSetup.SampleCycleTimeTotal = sampleSetup.SampleCycleTime * sampleSetup.SamplePtCount;
            this.textBox_SampleCycleTotal_Load();
        }
        #endregion

        #region 驱动器的控制周期读取

        /// <summary>
        /// 加载驱动器的控制周期读取。
        /// </summary>
        private void button_ReadMinSampleCycle_Load()
        {
            // Sets the localized texts. The box starts with the click-to-read prompt until
            // ReadDriveInfoOK_ShowSampleCycleTime or ShowSampleCycleTimeText replaces it.
            label_MinSampleCycleTime.Text = GetUiText("OSC_DriveControlCycle");//驱动器的控制周期
            textBox_MinSampleCycleTime.Text = GetUiText("OSC_ClickToRead");//点击读取...
            button_ReadMinSampleCycle.Text = GetUiText("OSC_Read"); //读取

            // Detaching before attaching keeps a single Click handler when the group is loaded
            // more than once.
            button_ReadMinSampleCycle.Click -= new System.EventHandler(this.Button_ReadMinSampleCycle_Click);
            button_ReadMinSampleCycle.Click += new System.EventHandler(this.Button_ReadMinSampleCycle_Click);
        }

        /// <summary>
        /// button_ReadMinSampleCycle_Click事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void Button_ReadMinSampleCycle_Click(object sender, EventArgs e)
        {
            ReadDriveInfo_Start();
        }

        #endregion

        #endregion

        #region 触发设置分组框
        /// <summary> 
        /// 加载触发参数设置分组框。
        /// </summary>
        void groupBox_TrigerParams_Load()
        {
            // Each box gets its items and label text, and TrigerTypeChanged_Update then shows,
            // hides and stacks the rows for the stored trigger type. Several of these boxes are
            // reloaded there.
            comboBox_TrigerType_Load();
            comboBox_TrigerChannel_Load();
            comboBox_TrigerPnAddr_Load();
            comboBox_TrigerCondition_Load();
            comboBox_TrigerDataType_Load();
            comboBox_TrigerValue_Load();
            comboBox_TrigerDelay_Load();
            checkBox_SaveSampleDataToFlash_Load();

            TrigerTypeChanged_Update();

            groupBox_TriggerSettings.Text = GetUiText("OSC_TrigerSetup");

        }

        #region 触发方式

        /// <summary>
        /// 触发方式加载。
        /// </summary>
        private void comboBox_TrigerType_Load()
        {
            // The list comes from GetTrigerTypeItems, and the stored type is turned back into its
            // item text to select it.
            if (this.theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            label_TrigerType.Text = GetUiText("OSC_TrigerType");
            string[] items = DriveOscHelper.GetTrigerTypeItems();
            comboBox_TrigerType.Items.Clear();
            comboBox_TrigerType.Items.AddRange(items);
            TrigerType_Load(trigerSetup);
        }

        /// <summary>
        /// 触发方式加载（通过提供参数的相关信息界面上的ComboBox进行加载。
        /// </summary>
        /// <param name="trigerSetup">触发设置</param>
        private void TrigerType_Load(DriveOscTrigerSetup trigerSetup)
        {
            comboBox_TrigerType.MouseEnter -= new System.EventHandler(this.ComboBox_TrigerType_MouseEnter);
            comboBox_TrigerType.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_TrigerType_SelectionChangeCommitted);

            // When the stored type has no matching item, the selection is left as it was.
            string trigerMode = DriveOscHelper.TrigerTypeItem(trigerSetup.TrigerType);
            if (comboBox_TrigerType.Items.Contains(trigerMode))
            {
                comboBox_TrigerType.SelectedItem = trigerMode;
            }

            comboBox_TrigerType.MouseEnter += new System.EventHandler(this.ComboBox_TrigerType_MouseEnter);
            comboBox_TrigerType.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_TrigerType_SelectionChangeCommitted);
        }

        /// <summary>
        /// comboBox触发方式的鼠标进入事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerType_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerType.Focused)
            {
                comboBox_TrigerType.Focus();
            }
        }

        /// <summary>
        /// comboBox触发方式的文字内容更改事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Stores the new type and then rebuilds the layout, because the rows and lists shown
            // depend on the type.
            if (comboBox_TrigerType.SelectedItem == null) return;
            if (this.theOscData_Active == null) return;
            // 修改触发方式
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            string item = comboBox_TrigerType.SelectedItem.ToString();
            trigerSetup.TrigerType = (int)DriveOscHelper.TrigerTypeItemValue(item);
            this.TrigerTypeChanged_Update();//触发类型改变时对应界面要改变
        }

        /// <summary>
        /// 触发方式改变时的更新函数。
        /// </summary>
        private void TrigerTypeChanged_Update()
        {
            // Shows only the rows that the stored type uses and places each one 35 pixels below
            // the row above. The rows' list loaders run in top-to-bottom order, so each list is
            // built from the values the rows above it have stored.
            if (this.theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            switch ((DriveOscTrigerType)trigerSetup.TrigerType)
            {
                case DriveOscTrigerType.OscInnerZero:
                    label_TrigerCHIndex.Visible = true;
                    // With the type row at Top 19, the rows land at 54 (channel), 89 (condition),
                    // 124 (data type), 159 (value) and 194 (delay).
                    label_TrigerCHIndex.Top = label_TrigerType.Top + 35;
                    comboBox_TrigerCHIndex.Visible = true;
                    comboBox_TrigerCHIndex.Top = comboBox_TrigerType.Top + 35;

                    label_TrigerPnAddr.Visible = false;
                    comboBox_TrigerPnAddr.Visible = false;

                    label_TrigerCondition.Visible = true;
                    label_TrigerCondition.Top = label_TrigerCHIndex.Top + 35;
                    comboBox_TrigerCondition.Visible = true;
                    comboBox_TrigerCondition.Top = comboBox_TrigerCHIndex.Top + 35;
                    // The data type is loaded before the value, because comboBox_TrigerValue_Load
                    // decodes the stored bytes by the TrigerChDataType that the data type load
                    // sets from the channel's parameter.
                    this.comboBox_TrigerCondition_Load();

                    label_TrigerDataType.Visible = true;
                    label_TrigerDataType.Top = label_TrigerCondition.Top + 35;
                    comboBox_TrigerDataType.Visible = true;
                    comboBox_TrigerDataType.Top = comboBox_TrigerCondition.Top + 35;
                    this.comboBox_TrigerDataType_Load();

                    label_TrigerValue.Visible = true;
                    label_TrigerValue.Top = label_TrigerDataType.Top + 35;
                    comboBox_TrigerValue.Visible = true;
                    comboBox_TrigerValue.Top = comboBox_TrigerDataType.Top + 35;
                    this.comboBox_TrigerValue_Load();

                    label_TrigerDelay.Visible = true;
                    label_TrigerDelay.Top = label_TrigerValue.Top + 35;
                    comboBox_TrigerDelay.Visible = true;
                    comboBox_TrigerDelay.Top = comboBox_TrigerValue.Top + 35;

                    // The checkbox is shown only for the immediate trigger type.
                    checkBox_SaveSampleDataToFlash.Visible = false;
                    break;

                // Automatic triggering needs no channel, condition or value, so only the delay row
                // stays, placed directly under the type row.
                case DriveOscTrigerType.OscAutoTriger:
                    label_TrigerCHIndex.Visible = false;
                    comboBox_TrigerCHIndex.Visible = false;

                    label_TrigerPnAddr.Visible = false;
                    comboBox_TrigerPnAddr.Visible = false;

                    label_TrigerCondition.Visible = false;
                    comboBox_TrigerCondition.Visible = false;

                    label_TrigerDataType.Visible = false;
                    comboBox_TrigerDataType.Visible = false;

                    label_TrigerValue.Visible = false;
                    comboBox_TrigerValue.Visible = false;

                    label_TrigerDelay.Visible = true;
                    label_TrigerDelay.Top = label_TrigerType.Top + 35;
                    comboBox_TrigerDelay.Visible = true;
                    comboBox_TrigerDelay.Top = comboBox_TrigerType.Top + 35;

                    checkBox_SaveSampleDataToFlash.Visible = false;
                    break;

                case DriveOscTrigerType.OscImmediately:
                    label_TrigerCHIndex.Visible = false;
                    comboBox_TrigerCHIndex.Visible = false;

                    label_TrigerPnAddr.Visible = false;
                    comboBox_TrigerPnAddr.Visible = false;

                    label_TrigerCondition.Visible = false;
                    comboBox_TrigerCondition.Visible = false;

                    label_TrigerDataType.Visible = false;
                    comboBox_TrigerDataType.Visible = false;

                    label_TrigerValue.Visible = false;
                    comboBox_TrigerValue.Visible = false;

                    label_TrigerDelay.Visible = true;
                    label_TrigerDelay.Top = label_TrigerType.Top + 35;
                    comboBox_TrigerDelay.Visible = true;
                    comboBox_TrigerDelay.Top = comboBox_TrigerType.Top + 35;

                    checkBox_SaveSampleDataToFlash.Visible = true;
                    // The checkbox goes 45 pixels below the delay box. With the type at 19 the
                    // delay sits at 54, so the checkbox Top becomes 99.
                    checkBox_SaveSampleDataToFlash.Top = comboBox_TrigerDelay.Top + 45;
                    break;

                // The Pn address row replaces the channel row. It is reloaded so that it shows the
                // stored address as "Pn" plus the number.
                case DriveOscTrigerType.OscPnTriger:
                    label_TrigerCHIndex.Visible = false;
                    comboBox_TrigerCHIndex.Visible = false;

                    label_TrigerPnAddr.Visible = true;
                    label_TrigerPnAddr.Top = label_TrigerType.Top + 35;
                    comboBox_TrigerPnAddr.Visible = true;
                    comboBox_TrigerPnAddr.Top = comboBox_TrigerType.Top + 35;
                    this.comboBox_TrigerPnAddr_Load();

                    label_TrigerCondition.Visible = true;
                    label_TrigerCondition.Top = label_TrigerPnAddr.Top + 35;
                    comboBox_TrigerCondition.Visible = true;
                    comboBox_TrigerCondition.Top = comboBox_TrigerPnAddr.Top + 35;
                    this.comboBox_TrigerCondition_Load();

                    label_TrigerDataType.Visible = true;
                    label_TrigerDataType.Top = label_TrigerCondition.Top + 35;
                    comboBox_TrigerDataType.Visible = true;
                    comboBox_TrigerDataType.Top = comboBox_TrigerCondition.Top + 35;
                    this.comboBox_TrigerDataType_Load();

                    label_TrigerValue.Visible = true;
                    label_TrigerValue.Top = label_TrigerDataType.Top + 35;
                    comboBox_TrigerValue.Visible = true;
                    comboBox_TrigerValue.Top = comboBox_TrigerDataType.Top + 35;
                    this.comboBox_TrigerValue_Load();

                    label_TrigerDelay.Visible = true;
                    label_TrigerDelay.Top = label_TrigerValue.Top + 35;
                    comboBox_TrigerDelay.Visible = true;
                    comboBox_TrigerDelay.Top = comboBox_TrigerValue.Top + 35;

                    checkBox_SaveSampleDataToFlash.Visible = false;
                    break;

                // Unlike the other branches, the DiDo branch rebuilds the channel list here, so
                // the channel row matches the current ChannelsCount before the data type and value
                // loaders read TrigerChannelNo.
                case DriveOscTrigerType.OscDiDoBitTriger:
                    label_TrigerCHIndex.Visible = true;
                    label_TrigerCHIndex.Top = label_TrigerType.Top + 35;
                    comboBox_TrigerCHIndex.Visible = true;
                    comboBox_TrigerCHIndex.Top = comboBox_TrigerType.Top + 35;
                    this.comboBox_TrigerChannel_Load();

                    label_TrigerPnAddr.Visible = false;
                    comboBox_TrigerPnAddr.Visible = false;

                    label_TrigerCondition.Visible = true;
                    label_TrigerCondition.Top = label_TrigerCHIndex.Top + 35;
                    comboBox_TrigerCondition.Visible = true;
                    comboBox_TrigerCondition.Top = comboBox_TrigerCHIndex.Top + 35;
                    this.comboBox_TrigerCondition_Load();

                    label_TrigerDataType.Visible = true;
                    label_TrigerDataType.Top = label_TrigerCondition.Top + 35;
                    comboBox_TrigerDataType.Visible = true;
                    comboBox_TrigerDataType.Top = comboBox_TrigerCondition.Top + 35;
                    this.comboBox_TrigerDataType_Load();

                    label_TrigerValue.Visible = true;
                    label_TrigerValue.Top = label_TrigerDataType.Top + 35;
                    comboBox_TrigerValue.Visible = true;
                    comboBox_TrigerValue.Top = comboBox_TrigerDataType.Top + 35;
                    this.comboBox_TrigerValue_Load();

                    label_TrigerDelay.Visible = true;
                    label_TrigerDelay.Top = label_TrigerValue.Top + 35;
                    comboBox_TrigerDelay.Visible = true;
                    comboBox_TrigerDelay.Top = comboBox_TrigerValue.Top + 35;

                    checkBox_SaveSampleDataToFlash.Visible = false;
                    break;
                // For any other type value, every row keeps its visibility and position.
                default:
                    break;
            }
        }
        #endregion
        #region 触发通道编号设置
        /// <summary>
        /// 加载触发通道编号设置。
        /// </summary>
        private void comboBox_TrigerChannel_Load()
        {
            #region 加载采样通道项内容
            // The list is built for the current ChannelsCount, so it is rebuilt whenever the count
            // changes.
            if (this.theOscData_Active == null) return;
            DriveOscSampleSetup sampleSetup = this.theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            label_TrigerCHIndex.Text = GetUiText("OSC_TrigerChannel");//触发通道
            string[] items = DriveOscHelper.GetTrigerChannelItems(sampleSetup.ChannelsCount);
            comboBox_TrigerCHIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_TrigerCHIndex.Items.Clear();
            comboBox_TrigerCHIndex.Items.AddRange(items);
            #endregion

            comboBox_TrigerCHIndex.MouseEnter -= new System.EventHandler(this.ComboBox_TrigerCHIndex_MouseEnter);
            comboBox_TrigerCHIndex.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_TrigerCHIndex_SelectionChangeCommitted);
            // A stored channel outside 1 to the item count is reset to 1. For example, channel 4
            // with a 2-item list becomes 1, so the SelectedIndex below is always valid.
            if (trigerSetup.TrigerChannelNo < 1 || trigerSetup.TrigerChannelNo > items.Length)
            {
                trigerSetup.TrigerChannelNo = 1;
            }
            // The selection is set while SelectionChangeCommitted is detached. The stored number
            // and the list always agree after a load.
            comboBox_TrigerCHIndex.SelectedIndex = trigerSetup.TrigerChannelNo - 1;

            comboBox_TrigerCHIndex.MouseEnter += new System.EventHandler(this.ComboBox_TrigerCHIndex_MouseEnter);
            comboBox_TrigerCHIndex.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_TrigerCHIndex_SelectionChangeCommitted);
        }

        /// <summary>
        /// comboBox触发通道的鼠标进入事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerCHIndex_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerCHIndex.Focused)
            {
                comboBox_TrigerCHIndex.Focus();
            }
        }

        /// <summary>
        /// comboBox触发通道的文字内容更改事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerCHIndex_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.theOscData_Active == null) return;
            DriveOscSampleSetup sampleSetup = this.theOscData_Active.OscSetup_Run.SampleSetup;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            // Choices past the configured count are ignored, so TrigerChannelNo stays within
            // range.
            if (comboBox_TrigerCHIndex.SelectedIndex < 0 ||
                comboBox_TrigerCHIndex.SelectedIndex >= sampleSetup.ChannelsCount) return;
            trigerSetup.TrigerChannelNo = (comboBox_TrigerCHIndex.SelectedIndex + 1);
            // A new channel can have a different data type, so dependent rows are refreshed.
            TrigerCHIndexChanged_Update();//触发通道编号改变时对应的界面要改变
        }

        /// <summary>
        /// 触发通道编号改变时的更新函数。
        /// </summary>
        private void TrigerCHIndexChanged_Update()
        {
            if (this.theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            switch ((DriveOscTrigerType)trigerSetup.TrigerType)
            {
                // Only the channel-value type needs the data type row reloaded. It shows the new
                // channel's parameter type and sets TrigerChChannelDataType in TrigerSetup for
                // parsing.
                case DriveOscTrigerType.OscInnerZero:
                    comboBox_TrigerDataType_Load();
                    break;
                case DriveOscTrigerType.OscAutoTriger:
                    break;
                case DriveOscTrigerType.OscImmediately:
                    break;
                case DriveOscTrigerType.OscPnTriger:
                    break;
                case DriveOscTrigerType.OscDiDoBitTriger:
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region 触发Pn地址

        /// <summary>
        /// 加载触发Pn地址。
        /// </summary>
        private void comboBox_TrigerPnAddr_Load()
        {
            if (this.theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;

            label_TrigerPnAddr.Text = GetUiText("OSC_TrigerPnAddr");
            comboBox_TrigerPnAddr.MouseEnter -= new System.EventHandler(this.ComboBox_TrigerPnAddr_MouseEnter);
            comboBox_TrigerPnAddr.TextChanged -= new System.EventHandler(this.ComboBox_TrigerPnAddr_TextChanged);

            // The box is editable with no items, so the address is typed as free text.
            comboBox_TrigerPnAddr.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox_TrigerPnAddr.Items.Clear();
            // The stored number is shown with the "Pn" prefix, so 123 appears as "Pn123".
            // TextChanged is detached meanwhile, so loading does not write the value back.
            comboBox_TrigerPnAddr.Text = "Pn" + trigerSetup.TrigerPnAddr.ToString();

            comboBox_TrigerPnAddr.MouseEnter += new System.EventHandler(this.ComboBox_TrigerPnAddr_MouseEnter);
            comboBox_TrigerPnAddr.TextChanged += new System.EventHandler(this.ComboBox_TrigerPnAddr_TextChanged);
        }

        /// <summary>
        /// comboBox触发Pn地址的鼠标进入事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerPnAddr_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerPnAddr.Focused)
            {
                comboBox_TrigerPnAddr.Focus();
            }
        }

        /// <summary>
        /// comboBox_TrigerPnAddr文本变化事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerPnAddr_TextChanged(object sender, EventArgs e)
        {
            #region 触发类型检测
            if (this.theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            // Typed text is applied only when the stored trigger type equals 3. For any other type
            // the handler returns without touching colour or data.
            if (trigerSetup.TrigerType != 3) return;
            #endregion
            string text = comboBox_TrigerPnAddr.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                comboBox_TrigerPnAddr.BackColor = Color.DarkOrange;
                return;
            }
            if (text.Length < 3)
            {
                comboBox_TrigerPnAddr.BackColor = Color.DarkOrange;
                return;
            }
            // These are the same rules TrigerPnAddr_CheckAndUpdate uses: "Pn" or "pn", then a
            // number that fits in 16 bits. Each failure turns the box orange and keeps the earlier
            // address.
            string head = text.Substring(0, 2);
            if ((head != "Pn") && (head != "pn"))
            {
                comboBox_TrigerPnAddr.BackColor = Color.DarkOrange;
                return;
            }
            ushort pnAddr = 0;
            string tail = text.Substring(2, text.Length - 2);
            if (!UInt16.TryParse(tail, out pnAddr))
            {
                comboBox_TrigerPnAddr.BackColor = Color.DarkOrange;
                return;
            }
            else
            {
                // Only fully valid text resets the colour and stores the address, for example
                // "pn42" stores 42.
                comboBox_TrigerPnAddr.BackColor = Color.White;
                trigerSetup.TrigerPnAddr = pnAddr;
            }
        }

        #endregion

        #region 触发条件
        /// <summary>
        /// 加载触发条件。
        /// </summary>
        private void comboBox_TrigerCondition_Load()
        {
            if (this.theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            label_TrigerCondition.Text = GetUiText("OSC_TrigerCondition");

            comboBox_TrigerCondition.MouseEnter -= new System.EventHandler(this.ComboBox_TrigerCondition_MouseEnter);
            // Channel-value and Pn triggers offer the full condition list and select the stored
            // condition, and the user can change it.
            if ((DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscInnerZero ||
                (DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscPnTriger)
            {
                comboBox_TrigerCondition.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_TrigerCondition_SelectionChangeCommitted);
                string[] items = DriveOscHelper.GetTrigerConditionItems();
                comboBox_TrigerCondition.Items.Clear();
                comboBox_TrigerCondition.Items.AddRange(items);
                string trigerCondition = DriveOscHelper.TrigerConditionItem(trigerSetup.TrigerCondition);
                if (comboBox_TrigerCondition.Items.Contains(trigerCondition))
                {
                    comboBox_TrigerCondition.SelectedItem = trigerCondition;
                }
                comboBox_TrigerCondition.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_TrigerCondition_SelectionChangeCommitted);
            }
            else if ((DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscDiDoBitTriger)
            {
                // The DiDo trigger gets a one-item list, the condition for value 1, which is
                // selected at once. Its change handler is not attached again, so
                // TrigerCondition_CheckAndUpdate later stores that fixed item.
                comboBox_TrigerCondition.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_TrigerCondition_SelectionChangeCommitted);
                string[] items = new string[] { DriveOscHelper.TrigerConditionItem(1) };
                comboBox_TrigerCondition.Items.Clear();
                comboBox_TrigerCondition.Items.AddRange(items);
                comboBox_TrigerCondition.SelectedIndex = 0;
            }

            comboBox_TrigerCondition.MouseEnter += new System.EventHandler(this.ComboBox_TrigerCondition_MouseEnter);
        }

        /// <summary>
        /// comboBox触发条件的鼠标进入事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerCondition_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerCondition.Focused)
            {
                comboBox_TrigerCondition.Focus();
            }
        }

        /// <summary>
        /// comboBoxTrigerCondition的文字内容更改事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerCondition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // User choices go through TrigerCondition_Update, which stores them only for the types
            // with a full condition list.
            if (comboBox_TrigerCondition.SelectedItem == null) return;
            string item = comboBox_TrigerCondition.SelectedItem.ToString();
            this.TrigerCondition_Update(item);  //触发条件更改时更新数据
        }

        /// <summary>
        /// 触发条件改变时的更新函数。
        /// </summary>
        /// <param name="item">comboBox选择的某个选项</param>
        private void TrigerCondition_Update(string item)
        {
            if (this.theOscData_Active == null) return;
            // 修改触发条件
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            // For any other trigger type the choice is ignored here.
            if ((DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscInnerZero ||
                (DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscPnTriger)
            {
                trigerSetup.TrigerCondition = DriveOscHelper.TrigerConditionItemValue(item);
            }
        }
        #endregion

        #region 触发数据类型
        /// <summary>
        /// 加载触发数据类型。
        /// </summary>
        private void comboBox_TrigerDataType_Load()
        {
            if (this.theOscData_Active == null) return;
            DriveOscChParamManager chParamMgr = this.theOscData_Active.ChParamManager;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chsSetup = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
            label_TrigerDataType.Text = GetUiText("OSC_TrigerDataType");

            comboBox_TrigerDataType.MouseEnter -= new System.EventHandler(this.ComboBox_TrigerDataType_MouseEnter);
            // For the channel-value type the list holds one item only: the data type of the
            // parameter behind the trigger channel. TrigerChDataType is set to match, and the
            // value parsers read that field.
            if ((DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscInnerZero)
            {
                comboBox_TrigerDataType.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_TrigerDataType_SelectionChangeCommitted);
                comboBox_TrigerDataType.Items.Clear();
                // TrigerChannelNo is 1-based, so it is turned into an index. When the channel or
                // its parameter is missing, the list stays empty and TrigerChDataType keeps its
                // earlier value.
                int trigerIndex = trigerSetup.TrigerChannelNo - 1;
                DriveOscChannel channel = chsSetup.GetChannel(trigerIndex);
                if (channel != null)
                {
                    DriveOscChParam chParam = chParamMgr.GetChParamByU32Id(channel.DataSourceId);
                    if (chParam != null)
                    {
                        string dataType = DriveOscHelper.TrigerChannelDataTypeItem(chParam.DataType);
                        comboBox_TrigerDataType.Items.Add(dataType);
                        comboBox_TrigerDataType.SelectedItem = dataType;
                        trigerSetup.TrigerChDataType = chParam.DataType;
                    }
                }
            }
            else if ((DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscPnTriger)
            {
                // For the Pn type the user picks from the Pn data type list, and the stored
                // TrigerPnDataType is selected if its item is present.
                comboBox_TrigerDataType.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_TrigerDataType_SelectionChangeCommitted);
                string[] items = DriveOscHelper.GetTrigerPnDataTypeItems();
                comboBox_TrigerDataType.Items.Clear();
                comboBox_TrigerDataType.Items.AddRange(items);
                string trigerPnDataType = DriveOscHelper.TrigerPnDataTypeItem(trigerSetup.TrigerPnDataType);
                if (comboBox_TrigerDataType.Items.Contains(trigerPnDataType))
                {
                    comboBox_TrigerDataType.SelectedItem = trigerPnDataType;
                }
                comboBox_TrigerDataType.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_TrigerDataType_SelectionChangeCommitted);
            }
            else if ((DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscDiDoBitTriger)
            {
                // The DiDo type shows its fixed list with the first item selected and sets
                // TrigerChDataType to DATATYPE_S32. No change handler is attached again.
                comboBox_TrigerDataType.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_TrigerDataType_SelectionChangeCommitted);
                string[] items = DriveOscHelper.GetTrigerDiDoDataTypeItems();
                comboBox_TrigerDataType.Items.Clear();
                comboBox_TrigerDataType.Items.AddRange(items);
                comboBox_TrigerDataType.SelectedIndex = 0;
                trigerSetup.TrigerChDataType = DriveOscChParam.DATATYPE_S32;
            }

            // For any other trigger type the list keeps its earlier items.
            comboBox_TrigerDataType.MouseEnter += new System.EventHandler(this.ComboBox_TrigerDataType_MouseEnter);
        }

        /// <summary>
        /// comboBox_TrigerDataType的鼠标进入事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerDataType_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerDataType.Focused)
            {
                comboBox_TrigerDataType.Focus();
            }
        }
        /// <summary>
        /// comboBoxTrigerDataType的文字内容更改事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerDataType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBox_TrigerDataType.SelectedItem == null) return;
            string item = comboBox_TrigerDataType.SelectedItem.ToString();
            this.TrigerPnDataType_Update(item);
        }

        /// <summary>
        /// 触发Pn数据类型改变时的更新函数。
        /// </summary>
        /// <param name="item">comboBox选择的某个选项</param>
        private void TrigerPnDataType_Update(string item)
        {
            // Only the Pn trigger type stores a user-chosen data type.
            // TrigerPnValue_CheckAndUpdate reads it to pick the value width.
            if (this.theOscData_Active == null) return;
            // 修改触发Pn数据类型
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            if (trigerSetup.TrigerType == (int)DriveOscTrigerType.OscPnTriger)
            {
                trigerSetup.TrigerPnDataType = DriveOscHelper.TrigerPnDataTypeItemValue(item);
            }
        }
        #endregion

        #region 触发数据值

        /// <summary>
        /// 加载触发数据值。
        /// </summary>
        private void comboBox_TrigerValue_Load()
        {
            // Builds the value box for the stored trigger type and decodes the stored threshold
            // bytes into text. The text is assigned only at the end, after the handlers are
            // attached again.
            if (this.theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            {
                label_TrigerValue.Text = GetUiText("OSC_TrigerValue");
                comboBox_TrigerValue.MouseEnter -= new System.EventHandler(this.ComboBox_TrigerValue_MouseEnter);
                string text = "";

                if ((DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscInnerZero)
                {
                    comboBox_TrigerValue.TextChanged -= new System.EventHandler(this.ComboBox_TrigerValue_TextChanged);
                    comboBox_TrigerValue.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_TrigerValue_SelectionChangeCommitted);
                    comboBox_TrigerValue.DropDownStyle = ComboBoxStyle.DropDown;
                    comboBox_TrigerValue.Items.Clear();
                    // Both bit types and S32 decode the first four bytes of TrigerChValue as a
                    // signed 32-bit integer, and F32 decodes them as a float. Any other type
                    // leaves the text empty.
                    if ((trigerSetup.TrigerChDataType == DriveOscChParam.DATATYPE_U16INBIT) ||
                        (trigerSetup.TrigerChDataType == DriveOscChParam.DATATYPE_BOOLINBIT))
                    {
                        text = BitConverter.ToInt32(trigerSetup.TrigerChValue, 0).ToString();
                    }
                    else if (trigerSetup.TrigerChDataType == DriveOscChParam.DATATYPE_S32)
                    {
                        text = BitConverter.ToInt32(trigerSetup.TrigerChValue, 0).ToString();
                    }
                    else if (trigerSetup.TrigerChDataType == DriveOscChParam.DATATYPE_F32)
                    {
                        text = BitConverter.ToSingle(trigerSetup.TrigerChValue, 0).ToString();
                    }
                    comboBox_TrigerValue.TextChanged += new System.EventHandler(this.ComboBox_TrigerValue_TextChanged);
                }
                else if ((DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscPnTriger)
                {
                    comboBox_TrigerValue.TextChanged -= new System.EventHandler(this.ComboBox_TrigerValue_TextChanged);
                    comboBox_TrigerValue.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_TrigerValue_SelectionChangeCommitted);
                    comboBox_TrigerValue.DropDownStyle = ComboBoxStyle.DropDown;
                    comboBox_TrigerValue.Items.Clear();
                    // Pn type 0 decodes two bytes as unsigned and type 1 decodes four as signed,
                    // which mirrors how TrigerPnValue_CheckAndUpdate and the TextChanged handler
                    // write them.
                    if (trigerSetup.TrigerPnDataType == 0)
                    {
                        text = BitConverter.ToUInt16(trigerSetup.TrigerPnValue, 0).ToString();
                    }
                    else if (trigerSetup.TrigerPnDataType == 1)
                    {
                        text = BitConverter.ToInt32(trigerSetup.TrigerPnValue, 0).ToString();
                    }
                    comboBox_TrigerValue.TextChanged += new System.EventHandler(this.ComboBox_TrigerValue_TextChanged);
                }
                else if ((DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscDiDoBitTriger)
                {
                    // The DiDo type shows a fixed list of bit choices and selects the one matching
                    // the stored TrigerBitValue. Its item text is also the text assigned at the
                    // end.
                    comboBox_TrigerValue.TextChanged -= new System.EventHandler(this.ComboBox_TrigerValue_TextChanged);
                    comboBox_TrigerValue.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_TrigerValue_SelectionChangeCommitted);
                    string[] items = DriveOscHelper.GetDiDoBitTrigerItems();
                    comboBox_TrigerValue.DropDownStyle = ComboBoxStyle.DropDownList;
                    comboBox_TrigerValue.Items.Clear();
                    comboBox_TrigerValue.Items.AddRange(items);
                    string item = DriveOscHelper.DiDoBitTrigerItem(trigerSetup.TrigerBitValue);
                    text = item;
                    if (comboBox_TrigerValue.Items.Contains(item))
                    {
                        comboBox_TrigerValue.SelectedItem = item;
                    }
                    comboBox_TrigerValue.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_TrigerValue_SelectionChangeCommitted);
                }

                comboBox_TrigerValue.MouseEnter += new System.EventHandler(this.ComboBox_TrigerValue_MouseEnter);
                // TextChanged is attached again in the channel-value and Pn branches, so this
                // assignment runs it once. It parses the decoded text, writes the same bytes back
                // and sets the box colour.
                comboBox_TrigerValue.Text = text;
            }
        }

        /// <summary>
        /// comboBox_TrigerValue的鼠标进入事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerValue_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerValue.Focused)
            {
                comboBox_TrigerValue.Focus();
            }
        }

        /// <summary>
        /// comboBox_TrigerValue文本变化事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerValue_TextChanged(object sender, EventArgs e)
        {
            // Parses the typed threshold the same way the value checks do and stores its bytes as
            // soon as it is valid. Invalid text turns the box orange and leaves the stored bytes
            // as they were.
            if (this.theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            if ((DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscInnerZero)
            {
                #region 第1步，搜寻文本框中需要设置的参数
                string text = comboBox_TrigerValue.Text;
                if (string.IsNullOrWhiteSpace(text))
                {
                    comboBox_TrigerValue.BackColor = Color.DarkOrange;
                    return;
                }

                // The parser is chosen by TrigerChDataType, which comboBox_TrigerDataType_Load
                // sets, not by looking up the channel again.
                if ((trigerSetup.TrigerChDataType == DriveOscChParam.DATATYPE_U16INBIT) ||
                    (trigerSetup.TrigerChDataType == DriveOscChParam.DATATYPE_BOOLINBIT))
                {
                    UInt32 value = 0;
                    if (!ValueTextHelper.TryParse(text, out value))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    else
                    {
                        comboBox_TrigerValue.BackColor = Color.White;
                        byte[] TrigerChValue = BitConverter.GetBytes(value);
                        // Only the first four bytes of TrigerChValue are overwritten, for example
                        // "100" as an unsigned 32-bit number.
                        Array.Copy(TrigerChValue, trigerSetup.TrigerChValue, 4);
                    }
                }
                else if (trigerSetup.TrigerChDataType == DriveOscChParam.DATATYPE_S32)
                {
                    int value = 0;
                    if (!ValueTextHelper.TryParse(text, out value))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    else
                    {
                        comboBox_TrigerValue.BackColor = Color.White;
                        byte[] TrigerChValue = BitConverter.GetBytes(value);
                        Array.Copy(TrigerChValue, trigerSetup.TrigerChValue, 4);
                        
                    }
                }
                else if (trigerSetup.TrigerChDataType == DriveOscChParam.DATATYPE_F32)
                {
                    float value = 0;
                    // Uses the current culture, like the F32 branch of
                    // TrigerChannelValue_CheckAndUpdate.
                    if (!float.TryParse(text, out value))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    else
                    {
                        comboBox_TrigerValue.BackColor = Color.White;
                        byte[] TrigerChValue = BitConverter.GetBytes(value);
                        Array.Copy(TrigerChValue, trigerSetup.TrigerChValue, 4);
                    }
                }
                #endregion
            }
            else if ((DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscPnTriger)
            {
                #region 第1步，搜寻文本框中需要设置的参数
                string text = comboBox_TrigerValue.Text;
                if (string.IsNullOrWhiteSpace(text))
                {
                    comboBox_TrigerValue.BackColor = Color.DarkOrange;
                    return;
                }


                // Mirrors TrigerPnValue_CheckAndUpdate: type 0 accepts 0 to 65535 and type 1
                // accepts any signed 32-bit number.
                if (trigerSetup.TrigerPnDataType == 0)
                {
                    UInt16 value = 0;
                    if (!UInt16.TryParse(text, out value))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    else
                    {
                        comboBox_TrigerValue.BackColor = Color.White;
                        byte[] TrigerPnValue = BitConverter.GetBytes(value);
                        // Clearing all four bytes before copying two keeps a smaller 16-bit value
                        // from inheriting the upper bytes of an earlier 32-bit one.
                        Array.Clear(trigerSetup.TrigerPnValue, 0, 4);
                        Array.Copy(TrigerPnValue, trigerSetup.TrigerPnValue, 2);
                    }
                }
                else if (trigerSetup.TrigerPnDataType == 1)
                {
                    int value = 0;
                    if (!int.TryParse(text, out value))
                    {
                        comboBox_TrigerValue.BackColor = Color.DarkOrange;
                        return;
                    }
                    else
                    {
                        comboBox_TrigerValue.BackColor = Color.White;
                        byte[] TrigerPnValue = BitConverter.GetBytes(value);
                        Array.Copy(TrigerPnValue, trigerSetup.TrigerPnValue, 4);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// comboBox_TrigerValue的选择变化提交事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerValue_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only the DiDo type reacts to a list choice. It runs the full DiDo check at once and
            // shows the failure message, so a channel whose data source does not suit a bit
            // trigger is reported straight away.
            if (this.theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            if ((DriveOscTrigerType)trigerSetup.TrigerType == DriveOscTrigerType.OscDiDoBitTriger)
            {
                if (!this.TrigerDiDoBitValue_CheckAndUpdate(this.theOscData_Active))
                {
                    this.Status_ShowErrorInfo(this.theOscSetup_CheckErrorMessage);
                }
            }
        }
        #endregion
        #region 触发延迟设置
        /// <summary>
        /// 加载触发延迟设置。
        /// </summary>
        private void comboBox_TrigerDelay_Load()
        {
            // The stored delay is shown as its number followed by "%", for example 20 becomes
            // "20%". It is selected only when the list holds that exact text.
            if (this.theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;

            label_TrigerDelay.Text = GetUiText("OSC_TrigerDelay");

            comboBox_TrigerDelay.MouseEnter -= new System.EventHandler(this.ComboBox_TrigerDelay_MouseEnter);
            comboBox_TrigerDelay.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_TrigerDelay_SelectionChangeCommitted);
            {
                // 加载列表中各项
                string[] items = DriveOscHelper.GetTrigerDelayItems();
                comboBox_TrigerDelay.Items.Clear();
                comboBox_TrigerDelay.Items.AddRange(items);
                // 更新ComboBox显示
                string delay = trigerSetup.TrigerDelay.ToString() + "%";
                if (comboBox_TrigerDelay.Items.Contains(delay))
                {
                    comboBox_TrigerDelay.SelectedItem = delay;
                }
            }

            // The handlers are attached again after the selection, so loading never fires a write
            // back.
            comboBox_TrigerDelay.MouseEnter += new System.EventHandler(this.ComboBox_TrigerDelay_MouseEnter);
            comboBox_TrigerDelay.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_TrigerDelay_SelectionChangeCommitted);
        }

        /// <summary>
        /// comboBoxTrigerDelay鼠标进入事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerDelay_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_TrigerDelay.Focused)
            {
                comboBox_TrigerDelay.Focus();
            }
        }

        /// <summary>
        /// comboBoxTrigerDelay选择变化提交事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_TrigerDelay_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            if (comboBox_TrigerDelay.SelectedItem == null) return;
            string item = comboBox_TrigerDelay.SelectedItem.ToString();
            trigerSetup.TrigerDelay = DriveOscHelper.TrigerDelayItemValue(item);
        }

        #endregion
        #region 允许采样数据掉电保持设置

        /// <summary>
        /// checkBox_SaveSampleDataToFlash的文字内容加载。
        /// </summary>
        private void checkBox_SaveSampleDataToFlash_Load()
        {
            // The box state is copied from EnabledSaveSampleDataToFlash while CheckedChanged is
            // detached. CheckedChanged fires on programmatic changes too, so without this the load
            // would write the value back.
            if (this.theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;

            checkBox_SaveSampleDataToFlash.Text = GetUiText("OSC_SaveSampleDataToFlash");

            
            checkBox_SaveSampleDataToFlash.CheckedChanged -= new System.EventHandler(this.CheckBox_SaveSampleDataToFlash_CheckedChanged);
            checkBox_SaveSampleDataToFlash.Checked = trigerSetup.EnabledSaveSampleDataToFlash;
            checkBox_SaveSampleDataToFlash.CheckedChanged += new System.EventHandler(this.CheckBox_SaveSampleDataToFlash_CheckedChanged);
        }

        /// <summary>
        /// checkBox_SaveSampleDataToFlash的选中状态更改事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void CheckBox_SaveSampleDataToFlash_CheckedChanged(object sender, EventArgs e)
        {
            // Every check or uncheck by the user is written to TrigerSetup at once.
            if (this.theOscData_Active == null) return;
            DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            trigerSetup.EnabledSaveSampleDataToFlash = checkBox_SaveSampleDataToFlash.Checked;
        }
        #endregion

        #endregion
        #region 运行控制分组框
        /// <summary>
        /// 加载运行控制分组框。
        /// </summary>
        void groupBox_RunControl_Load()
        {
            // Sets the localized texts, attaches each click handler again after removing it so
            // that there is exactly one, and sets the idle state, the same one OscRunEnd_Update
            // restores.
            button_Run.Text = GetUiText("OSC_Run");//逻辑采样
            button_Run.Click -= new System.EventHandler(this.Button_Run_Click);
            button_Run.Click += new System.EventHandler(this.Button_Run_Click);
            button_Run.Enabled = true;

            button_Stop.Text = GetUiText("OSC_Stop"); //停止
            button_Stop.Click -= new System.EventHandler(this.Button_Stop_Click);
            button_Stop.Click += new System.EventHandler(this.Button_Stop_Click);
            button_Stop.Enabled = false;

            button_ManualTriger.Text = GetUiText("OSC_ManualTriger");//手动触发
            button_ManualTriger.Click -= new System.EventHandler(this.Button_ManualTriger_Click);
            button_ManualTriger.Click += new System.EventHandler(this.Button_ManualTriger_Click);
            button_ManualTriger.Enabled = false;

            button_DirectlyReadSampleData.Text = GetUiText("OSC_DirectlyReadSampleData");//直接读取采样数据
            button_DirectlyReadSampleData.Click -= new System.EventHandler(this.Button_DirectlyReadSampleData_Click);
            button_DirectlyReadSampleData.Click += new System.EventHandler(this.Button_DirectlyReadSampleData_Click);
            button_DirectlyReadSampleData.Enabled = true;

            button_Abort.Text = GetUiText("OSC_AbortOperation");//取消操作
            button_Abort.Click -= new System.EventHandler(this.Button_Abort_Click);
            button_Abort.Click += new System.EventHandler(this.Button_Abort_Click);
            button_Abort.Enabled = false;

            groupBox_RunControl.Text = GetUiText("OSC_RunControl");//RUN（启动数据采集）
        }

        /// <summary>
        /// button_Run事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void Button_Run_Click(object sender, EventArgs e)
        {
            // Starts a capture only when the whole setup check passes. On failure the stored
            // reason is shown and nothing starts.
            if (this.OscSetup_CheckAndUpdate(this.theOscData_Active))
            {
                string message = GetUiText("OSC_ParametersCheckOK");
                this.Status_ShowNormalInfo(message);
                this.OscRun_Start();
            }
            else
            {
                this.Status_ShowErrorInfo(this.theOscSetup_CheckErrorMessage);
            }
        }

        /// <summary>
        /// button_Stop事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void Button_Stop_Click(object sender, EventArgs e)
        {
            // Stops an acquisition in progress. Per the stage methods above, Stop is enabled only
            // while waiting for a trigger.
            this.OscRun_StopSample();
        }

        /// <summary>
        /// button_ManualTriger事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void Button_ManualTriger_Click(object sender, EventArgs e)
        {
            // Fires the trigger by hand. The button is enabled only in the waiting stage, and only
            // for trigger type 1.
            this.OscRun_ManualTriger();
        }

        /// <summary>
        /// button_DirectlyReadSampleData事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void Button_DirectlyReadSampleData_Click(object sender, EventArgs e)
        {
            // Uses the same check and message flow as Run, but starts a direct read of sample data
            // instead of a triggered capture.
            if (this.OscSetup_CheckAndUpdate(this.theOscData_Active))
            {
                string message = GetUiText("OSC_ParametersCheckOK");
                this.Status_ShowNormalInfo(message);
                this.OscDirectlyReadData_Start();
            }
            else
            {
                this.Status_ShowErrorInfo(this.theOscSetup_CheckErrorMessage);
            }
        }

        /// <summary>
        /// button_Abort事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void Button_Abort_Click(object sender, EventArgs e)
        {
            // Both stop routines are called, so Abort cancels whichever operation is running, a
            // capture or a direct read.
            this.OscRun_Stop();
            this.OscDirectlyReadData_Stop();
        }
        #endregion
        #region 其他函数

        /// <summary>
        /// 获取窗体文本资源。
        /// </summary>
        /// <param name="name">名称</param>
        private string GetUiText(string name)
        {
            // Every label, button and error text in the pane is looked up by key through
            // LanguageManager, so the keys must exist in its resources.
            return LanguageManager.GetString(name);
        }

        #endregion
    }
}
