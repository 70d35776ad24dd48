/*
 * Loads and edits channel 8 of the oscilloscope form, and checks the form's setup controls before
 * a capture. The channel 8 handlers write what the user enters into the active data. The data
 * source goes into `OscSetup_Run`, so it affects capture. Offset, scale and visibility go into
 * `OscSetup_Data` and trigger a redraw with `graphPane_Show`. The `*_CheckAndUpdate` chain copies
 * control values into `oscData.OscSetup_Run` in a fixed order: sample setup, then trigger setup,
 * then channel data sources. At the first failure it stores a localized text in
 * `theOscSetup_CheckErrorMessage` and returns false; values already copied by earlier steps stay
 * in place.
 */
namespace DriveOscilloscope.UI.Forms
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using DotNetBarColor = DevComponents.DotNetBar.eDotNetBarStyle;
    using DriveOscilloscope.Data;

    public partial class TrigerOscForm : Form
    {
        /// <summary>
        /// Fills the channel 8 panel from the active data. The data source selection comes from the
        /// run setup; color, offset, scale and visibility come from the data setup. Each control's
        /// handlers are removed while it is filled, so setting Text, SelectedIndex or Checked does
        /// not write back or redraw. If the data-setup channel is missing, the method returns after
        /// the data source combo, leaving the other controls and the title unchanged.
        /// </summary>
        private void expandablePanel_CH8_Load()
        {
            // With no active data, nothing is touched and the controls keep whatever they showed
            // before.
            if (theOscData_Active == null) return;

            // Zero-based channel index; 7 is the channel shown as "8" in the title.
            UInt16 chIdx = 7;
            DriveOscChParamManager chParamManage = theOscData_Active.ChParamManager;
            DriveOscChannel theOscChRun = theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(chIdx);
            if (theOscChRun == null) return;
            // 0-DataSource Item
            this.comboBox_CH8_DataSource.MouseEnter -= new System.EventHandler(this.ComboBox_CH8_DataSource_MouseEnter);
            this.comboBox_CH8_DataSource.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_CH8_DataSource_SelectionChangeCommitted);

            string[] chParamTextItems = chParamManage.GetChParamTextItems();
            this.comboBox_CH8_DataSource.Items.Clear();
            this.comboBox_CH8_DataSource.Items.AddRange(chParamTextItems);

            // A negative result leaves the combo with no selection after Items.Clear, so the title
            // built later shows no source name.
            int selectedIndex = chParamManage.ChParamIndex(theOscChRun.DataSourceId);
            if (selectedIndex >= 0)
                this.comboBox_CH8_DataSource.SelectedIndex = selectedIndex;

            this.comboBox_CH8_DataSource.MouseEnter += new System.EventHandler(this.ComboBox_CH8_DataSource_MouseEnter);
            this.comboBox_CH8_DataSource.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_CH8_DataSource_SelectionChangeCommitted);


            DriveOscChannel theOscChData = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (theOscChData == null)
            {
                return;
            }
            // 1-CH Indicator
            this.label_CH8_Indicator.BackColor = theOscChData.ChColor;
            // The indicator takes the channel's curve color as its background, with black text on
            // top.
            this.label_CH8_Indicator.ForeColor = Color.Black;
            // 2-YOffset
            this.label_CH8_Offset.Text = GetUiText("OSC_CH_VericalOffset");
            this.comboBox_CH8_Offset.MouseEnter -= new System.EventHandler(this.ComboBox_CH8_Offset_MouseEnter);
            this.comboBox_CH8_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH8_Offset_TextChanged);

            chParamTextItems = DriveOscHelper.GetChannelYOffsetItems();
            this.comboBox_CH8_Offset.Items.Clear();
            this.comboBox_CH8_Offset.Items.AddRange(chParamTextItems);

            // Positive offsets get an explicit sign, e.g. 5 → "+5", -3 → "-3", 0 → "0".
            // `Int32.TryParse` in the TextChanged handler accepts the leading "+".
            string strYOffset = theOscChData.YOffset.ToString();
            if (theOscChData.YOffset > 0) strYOffset = "+" + strYOffset;
            this.comboBox_CH8_Offset.Text = strYOffset;

            this.comboBox_CH8_Offset.MouseEnter += new System.EventHandler(this.ComboBox_CH8_Offset_MouseEnter);
            this.comboBox_CH8_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH8_Offset_TextChanged);
            // 3-YScale
            this.label_CH8_Scale.Text = GetUiText("OSC_CH_VericalScale");
            this.comboBox_CH8_Scale.MouseEnter -= new System.EventHandler(this.ComboBox_CH8_Scale_MouseEnter);
            this.comboBox_CH8_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH8_Scale_TextChanged);

            chParamTextItems = DriveOscHelper.GetChannelYScaleItems();
            this.comboBox_CH8_Scale.Items.Clear();
            this.comboBox_CH8_Scale.Items.AddRange(chParamTextItems);

            // Uses the current culture's float formatting, which matches the float.TryParse call
            // in the scale handler.
            this.comboBox_CH8_Scale.Text = theOscChData.YScale.ToString();

            this.comboBox_CH8_Scale.MouseEnter += new System.EventHandler(this.ComboBox_CH8_Scale_MouseEnter);
            this.comboBox_CH8_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH8_Scale_TextChanged);
            // 4-CurveVisible
            this.checkBox_CH8_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            // Curve is hide, but control is show. So need set Invert,  0=>visible, 1=>hide
            this.checkBox_CH8_CurveVisible.CheckedChanged -= new System.EventHandler(this.CheckBox_CH8_CurveVisible_CheckedChanged);
            this.checkBox_CH8_CurveVisible.Checked = !theOscChData.CurveIsVisible;
            this.checkBox_CH8_CurveVisible.CheckedChanged += new System.EventHandler(this.CheckBox_CH8_CurveVisible_CheckedChanged);

            // 5-Title Text
            expandablePanel_CH8_LoadTitleText();
        }

        /// <summary>
        /// Builds the panel title from the localized channel word and "8". When a source is
        /// selected, it appends a full-width colon and the source name; e.g. a selected item
        /// "Speed" gives "&lt;channel word&gt;8： Speed".
        /// </summary>
        private void expandablePanel_CH8_LoadTitleText()
        {
            string strText = GetUiText("OSC_CH_Channel") + "8";
            this.expandablePanel_CH8.TitleText = strText;
            if (this.comboBox_CH8_DataSource.SelectedItem != null)
            {
                this.expandablePanel_CH8.TitleText = strText + "： " + this.comboBox_CH8_DataSource.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Hovering over the combo moves keyboard focus to it when it does not already have focus.
        /// </summary>
        private void ComboBox_CH8_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH8_DataSource.Focused)
                comboBox_CH8_DataSource.Focus();
        }

        private void ComboBox_CH8_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH8_Offset.Focused)
                comboBox_CH8_Offset.Focus();
        }

        private void ComboBox_CH8_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (!comboBox_CH8_Scale.Focused)
                comboBox_CH8_Scale.Focus();
        }

        /// <summary>
        /// Runs when the user commits a new data source. It maps the combo index to a channel
        /// parameter and stores that parameter's U32ID in run-setup channel 8. Then it refreshes
        /// the title, and if channel 8 is the trigger channel it also updates the trigger data
        /// type. The data setup (`OscSetup_Data`) is not changed here.
        /// </summary>
        private void ComboBox_CH8_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }
            DriveOscChParamManager chParamManage = theOscData_Active.ChParamManager;
            DriveOscTrigerSetup theOscTrigerSetup = theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup theOscChannelsSetup = theOscData_Active.OscSetup_Run.ChannelsSetup;

            int selectedIdx = this.comboBox_CH8_DataSource.SelectedIndex;
            DriveOscChParam chParam = chParamManage.GetChParamByIdx(selectedIdx);
            // An index with no matching parameter leaves the run setup and title unchanged.
            if (chParam == null) return;

            UInt16 chIdx = 7;
            DriveOscChannel theOscChannel = theOscChannelsSetup.GetChannel(chIdx);
            if (theOscChannel == null) return;

            // 1. Update
            theOscChannel.DataSourceId = chParam.U32ID;
            // 2.1 Load
            expandablePanel_CH8_LoadTitleText();
            // 2.2 Update ChTriger - DataType
            if (theOscTrigerSetup.TrigerChannelNo == chIdx + 1)
            {
                theOscTrigerSetup.TrigerChDataType = chParam.DataType;
                // Reloads the trigger data-type combo after the new type is stored, so the combo
                // shows the value just set.
                comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Shows a channel's offset in the combo without firing TextChanged, which would otherwise
        /// write the value back and redraw. It uses the same "+" sign rule as the load method.
        /// </summary>
        private void ComboxBox_CH8_Offset_ReloadText(DriveOscChannel ch)
        {
            this.comboBox_CH8_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH8_Offset_TextChanged);

            string strText = ch.YOffset.ToString();
            if (ch.YOffset > 0) strText = "+" + strText;
            this.comboBox_CH8_Offset.Text = strText;

            this.comboBox_CH8_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH8_Offset_TextChanged);
        }

        /// <summary>
        /// Validates each text edit. Empty or non-integer text turns the combo dark orange and
        /// leaves the model unchanged, e.g. "1.5" or "abc". A valid integer such as "+12" turns it
        /// white, stores 12 as the data-setup offset and redraws.
        /// </summary>
        private void ComboBox_CH8_Offset_TextChanged(object sender, EventArgs e)
        {
            string text = this.comboBox_CH8_Offset.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                this.comboBox_CH8_Offset.BackColor = Color.DarkOrange;
                return;
            }

            int value = 0;
            if (!Int32.TryParse(text, out value))
            {
                this.comboBox_CH8_Offset.BackColor = Color.DarkOrange;
                return;
            }

            this.comboBox_CH8_Offset.BackColor = Color.White;

            UInt16 chIdx = 7;
            DriveOscChannel theOscChData = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (theOscChData != null)
            {
                theOscChData.YOffset = value;
                graphPane_Show();   // draw curve
            }
        }

        /// <summary>
        /// A scale of zero or less is not shown, and the combo keeps its current text.
        /// </summary>
        private void ComboxBox_CH8_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0.0f)
            {
                this.comboBox_CH8_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH8_Scale_TextChanged);

                this.comboBox_CH8_Scale.Text = ch.YScale.ToString();

                this.comboBox_CH8_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH8_Scale_TextChanged);
            }
        }

        /// <summary>
        /// Validates scale edits like the offset handler, but parses a float and also rejects
        /// values below a tiny positive bound.
        /// </summary>
        private void ComboBox_CH8_Scale_TextChanged(object sender, EventArgs e)
        {
            string text = this.comboBox_CH8_Scale.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                this.comboBox_CH8_Scale.BackColor = Color.DarkOrange;
                return;
            }

            float value = 0;
            if (!float.TryParse(text, out value))
            {
                this.comboBox_CH8_Scale.BackColor = Color.DarkOrange;
                return;
            }
            // Rejects zero and negative scales, e.g. "0" and "-2" turn the combo orange while
            // "0.5" is accepted and stored.
            if (value < 0.000000000001f)
            {
                this.comboBox_CH8_Scale.BackColor = Color.DarkOrange;
                return;
            }

            this.comboBox_CH8_Scale.BackColor = Color.White;

            UInt16 chIdx = 7;
            DriveOscChannel theOscChData = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (theOscChData != null)
            {
                theOscChData.YScale = value;
                graphPane_Show();   // draw curve
            }
        }

        /// <summary>
        /// Applies the visibility checkbox to the data-setup channel and redraws. Checked means the
        /// curve is hidden.
        /// </summary>
        private void CheckBox_CH8_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (theOscData_Active == null) return;
            // 1. Update
            UInt16 chIdx = 7;
            DriveOscChannel theOscChData = theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
            if (theOscChData == null) return;
            // Curve is hide, but control is show. So need set Invert,  0=>visible, 1=>hide
            theOscChData.CurveIsVisible = !checkBox_CH8_CurveVisible.Checked;

            // 2. Load
            graphPane_Show();   // draw curve
        }

        /// <summary>
        /// Top of the pre-capture check. The sample stage must come first because it sets
        /// `ChannelsCount`, which the trigger channel check and the channel data source stage both
        /// read. It stops at the first failing stage.
        /// </summary>
        private bool OscSetup_CheckAndUpdate(DriveOscData oscData)
        {
            if (!SampleSetup_CheckAndUpdate(oscData))
                return false;

            if (!TrigerSetup_CheckAndUpdate(oscData))
                return false;

            if (!ChannelsSetup_CheckAndUpdate(oscData))
                return false;

            return true;
        }

        /// <summary>
        /// Channel count comes before the sample cycle. A failed count skips the cycle check
        /// entirely.
        /// </summary>
        private bool SampleSetup_CheckAndUpdate(DriveOscData oscData)
        {
            if (!ChannelsCount_CheckAndUpdate(oscData))
                return false;

            if (!SampleCycle_CheckAndUpdate(oscData))
                return false;

            return true;
        }

        /// <summary>
        /// Combo index i means i+1 channels. With `MaxChannelsCount` 8, indexes 0 to 7 are
        /// accepted, and index 3 stores 4. `UpdateSamplePtCount` is called after the new count is
        /// set, so it works from that count.
        /// </summary>
        private bool ChannelsCount_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscSampleSetup theOscSampleSetup = oscData.OscSetup_Run.SampleSetup;
            int maxChannelsCount = theOscSampleSetup.MaxChannelsCount;
            if (comboBox_ChannelsCount.SelectedIndex < 0 || comboBox_ChannelsCount.SelectedIndex >= maxChannelsCount)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_ChannelsCountNa");
                return false;
            }

            theOscSampleSetup.ChannelsCount = (UInt16)(comboBox_ChannelsCount.SelectedIndex + 1);

            theOscSampleSetup.UpdateSamplePtCount();
            return true;
        }

        /// <summary>
        /// The time-set mode is stored first because it decides how the cycle text is parsed. Mode
        /// 0 reads an unsigned 16-bit count: "100" passes, while "1.5" and "70000" fail. Mode 1
        /// reads a float time.
        /// </summary>
        private bool SampleCycle_CheckAndUpdate(DriveOscData oscData)
        {
            // SampleTimeSetMode
            if (!SampleCycleSetMode_CheckAndUpdate(oscData))
                return false;

            // SampleCycle
            string strValue = comboBox_SampleCycle.Text;
            if (string.IsNullOrWhiteSpace(strValue))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_SampleCycleNa");
                return false;
            }

            DriveOscSampleSetup theOscSampleSetup = oscData.OscSetup_Run.SampleSetup;
            // Any other mode value matches neither branch; the method returns true without storing
            // a cycle.
            if (theOscSampleSetup.SampleTimeSetMode == 0)
            {
                UInt16 sampleCycle = 0;
                if (!UInt16.TryParse(strValue, out sampleCycle))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_SampleCycleNa");
                    return false;
                }

                theOscSampleSetup.SampleCycle = sampleCycle;
            }
            else if (theOscSampleSetup.SampleTimeSetMode == 1)
            {
                float sampleCycleTime = 0;
                if (!float.TryParse(strValue, out sampleCycleTime))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_SampleCycleNa");
                    return false;
                }

                theOscSampleSetup.SampleCycleTime = sampleCycleTime;
            }

            return true;
        }

        private bool SampleCycleSetMode_CheckAndUpdate(DriveOscData oscData)
        {
            // Only the first two items of the mode combo are accepted.
            if (comboBox_SampleTimeSetMode.SelectedIndex < 0 || comboBox_SampleTimeSetMode.SelectedIndex > 1)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TimeSetModeNa");
                return false;
            }

            DriveOscSampleSetup theOscSampleSetup = oscData.OscSetup_Run.SampleSetup;
            int selectedIndex = comboBox_SampleTimeSetMode.SelectedIndex;
            // The stored mode comes from the helper's mapping of the index, not from the index
            // itself.
            theOscSampleSetup.SampleTimeSetMode = DriveOscHelper.SampleTimeSetModeItemValue(selectedIndex);

            return true;
        }


        /// <summary>
        /// The stored trigger type decides which checks run. Types 0 and 4 use a trigger channel,
        /// and type 3 uses a Pn address. Any other type goes straight to the delay check. The
        /// channel number is stored before the value checks because those checks look up the
        /// channel by `TrigerChannelNo`. For type 3, the Pn data type is stored before the value
        /// because the value parse reads it.
        /// </summary>
        private bool TrigerSetup_CheckAndUpdate(DriveOscData oscData)
        {
            // Triger-Type
            if (!TrigerType_CheckAndUpdate(oscData))
                return false;

            // The type is read back from the setup after `TrigerType_CheckAndUpdate` has just
            // stored it.
            int trigerType = oscData.OscSetup_Run.TrigerSetup.TrigerType;

            //0
            if (trigerType == 0)
            {
                //  Channel -> DataType, ValueMask
                if (!TrigerChannelNo_CheckAndUpdate(oscData))
                    return false;

                //  Trriger -> [OP, Value]
                if (!TrigerCondition_CheckAndUpdate(oscData))
                    return false;
                //    Value
                if (!TrigerChannelValue_CheckAndUpdate(oscData))
                    return false;
            }
            //3
            else if (trigerType == 3)
            {
                //  Pn-Address
                if (!TrigerPnAddr_CheckAndUpdate(oscData))
                    return false;

                //  Triger-OP
                if (!TrigerCondition_CheckAndUpdate(oscData))
                    return false;
                //  Pn-Data-Type
                if (!TrigerPnDataType_CheckAndUpdate(oscData))
                    return false;

                //    Value
                if (!TrigerPnValue_CheckAndUpdate(oscData))
                    return false;
            }
            //4
            else if (trigerType == 4)
            {
                //  Channel -> DataType, ValueMask
                if (!TrigerChannelNo_CheckAndUpdate(oscData))
                    return false;

                //  Trriger -> [OP, Value]
                if (!TrigerCondition_CheckAndUpdate(oscData))
                    return false;
                //    Value
                if (!TrigerDiDoBitValue_CheckAndUpdate(oscData))
                    return false;
            }

            // Triger-Delay
            if (!TrigerDelay_CheckAndUpdate(oscData))
                return false;

            return true;
        }

        /// <summary>
        /// Converts the selected trigger type text through the helper and stores it as an int. If
        /// nothing is selected, the method fails with the trigger-mode message.
        /// </summary>
        private bool TrigerType_CheckAndUpdate(DriveOscData oscData)
        {
            if (comboBox_TrigerType.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerModeNa");
                return false;
            }
            DriveOscTrigerSetup theOscTrigerSetup = oscData.OscSetup_Run.TrigerSetup;
            string trigerType = comboBox_TrigerType.SelectedItem.ToString();
            theOscTrigerSetup.TrigerType = (int)DriveOscHelper.TrigerTypeItemValue(trigerType);
            return true;
        }

        /// <summary>
        /// The trigger channel index must be below the channel count stored earlier in this pass.
        /// With 4 channels, index 3 stores `TrigerChannelNo` 4 and index 4 is rejected. The stored
        /// number is one-based.
        /// </summary>
        private bool TrigerChannelNo_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscSampleSetup theOscSampleSetup = oscData.OscSetup_Run.SampleSetup;
            DriveOscTrigerSetup theOscTrigerSetup = oscData.OscSetup_Run.TrigerSetup;

            int channelCount = theOscSampleSetup.ChannelsCount;
            if (comboBox_TrigerCHIndex.SelectedIndex < 0 || comboBox_TrigerCHIndex.SelectedIndex >= channelCount)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChannelNa");
                return false;
            }
            theOscTrigerSetup.TrigerChannelNo = comboBox_TrigerCHIndex.SelectedIndex + 1;
            return true;
        }

        /// <summary>
        /// Parses the trigger value according to the data type of the trigger channel's data
        /// source. Types 2 and 3 parse as UInt32, type 1 as Int32 and type 0 as float; the 4
        /// resulting bytes go into `TrigerChValue`.
        /// </summary>
        private bool TrigerChannelValue_CheckAndUpdate(DriveOscData oscData)
        {
            // Check Value
            DriveOscChParamManager theOscChParamManager = theOscData_Active.ChParamManager;
            DriveOscTrigerSetup theOscTrigerSetup = oscData.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup theOscChannelsSetup = oscData.OscSetup_Run.ChannelsSetup;

            string strValue = comboBox_TrigerValue.Text;
            if (string.IsNullOrWhiteSpace(strValue))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                return false;
            }

            // Converts the one-based trigger channel number back to a zero-based channel index.
            int chIdx = theOscTrigerSetup.TrigerChannelNo - 1;
            DriveOscChannel theOscChannel = theOscChannelsSetup.GetChannel(chIdx);
            if (theOscChannel != null)
            {
                DriveOscChParam theChParam = theOscChParamManager.GetChParamByU32Id(theOscChannel.DataSourceId);
                if (theChParam != null)
                {
                    //UInt32
                    if (theChParam.DataType == 2 || theChParam.DataType == 3)
                    {
                        UInt32 value = 0;
                        if (!ValueTextHelper.TryParse(strValue, out value))
                        {
                            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                            return false;
                        }

                        // `BitConverter` uses the machine byte order, so on a little-endian system
                        // 100 is stored as bytes 64 00 00 00.
                        Array.Copy(BitConverter.GetBytes(value), theOscTrigerSetup.TrigerChValue, 4);
                        return true;
                    }
                    //Int32
                    else if (theChParam.DataType == 1)
                    {
                        Int32 value = 0;
                        if (!ValueTextHelper.TryParse(strValue, out value))
                        {
                            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                            return false;
                        }

                        Array.Copy(BitConverter.GetBytes(value), theOscTrigerSetup.TrigerChValue, 4);
                        return true;
                    }
                    else if (theChParam.DataType == 0)
                    {
                        float value = 0;
                        // Float values use `float.TryParse` with the current culture, not
                        // `ValueTextHelper`.
                        if (!float.TryParse(strValue, out value))
                        {
                            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                            return false;
                        }

                        Array.Copy(BitConverter.GetBytes(value), theOscTrigerSetup.TrigerChValue, 4);
                        return true;
                    }
                    else
                    {
                        theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueDataTypeNa");
                        return false;
                    }
                }
                else
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
                    return false;
                }
            }
            // Reached only when the trigger channel lookup returns null.
            theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChannelNa");
            return false;
        }

        /// <summary>
        /// Builds a bit trigger for a DI/DO channel. The channel's parameter must have data type 3,
        /// and the selected combo item becomes `TrigerBitValue`. `TrigerChValue` receives the
        /// parameter's `BitMask` rather than any user-typed number. A data source outside both
        /// ranges is rejected.
        /// </summary>
        private bool TrigerDiDoBitValue_CheckAndUpdate(DriveOscData oscData)
        {
            // Check Value
            DriveOscChParamManager theOscChParamManager = oscData.ChParamManager;
            DriveOscTrigerSetup theOscTrigerSetup = oscData.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup theOscChannelsSetup = oscData.OscSetup_Run.ChannelsSetup;

            // A selected item is required here, unlike the text-based value checks, because the
            // value comes from a fixed list.
            if (comboBox_TrigerValue.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                return false;
            }

            int chIdx = theOscTrigerSetup.TrigerChannelNo - 1;
            DriveOscChannel theOscChannel = theOscChannelsSetup.GetChannel(chIdx);
            if (theOscChannel != null)
            {
                DriveOscChParam theChParam = theOscChParamManager.GetChParamByU32Id(theOscChannel.DataSourceId);

                if (theChParam == null)
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
                    return false;
                }

                //UInt32
                if (theChParam.DataType != 3)
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
                    return false;
                }

                string strValue = comboBox_TrigerValue.SelectedItem.ToString();
                // `TrigerBitValue` is stored before the range test, so a source rejected below
                // still leaves this field updated.
                theOscTrigerSetup.TrigerBitValue = DriveOscHelper.DiDoBitTrigerItemValue(strValue);

                //DI :: Data-Source-Id = [2400, 2411]
                if ((theOscChannel.DataSourceId >= 2400) && (theOscChannel.DataSourceId <= 2411))
                {
                    Array.Copy(BitConverter.GetBytes(theChParam.BitMask), theOscTrigerSetup.TrigerChValue, 4);
                    return true;
                }
                //DO :: Data-Source-Id = [2500, 2507]
                else if ((theOscChannel.DataSourceId >= 2500) && (theOscChannel.DataSourceId <= 2507))
                {
                    // DO sources copy the parameter's bit mask in the same way as DI sources.
                    Array.Copy(BitConverter.GetBytes(theChParam.BitMask), theOscTrigerSetup.TrigerChValue, 4);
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
        /// Parses a Pn address: at least three characters, starting exactly with "Pn" or "pn",
        /// followed by an unsigned 16-bit number. "Pn205" stores 205, while "Pn" fails the length
        /// check, "PN10" fails the prefix check and "Pn70000" fails the parse. Whitespace-only text
        /// returns false without setting a message.
        /// </summary>
        private bool TrigerPnAddr_CheckAndUpdate(DriveOscData oscData)
        {
            string strValue = comboBox_TrigerPnAddr.Text;
            if (string.IsNullOrWhiteSpace(strValue))
                return false;
            // Check Pn Address
            if (strValue.Length < 3)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnAddrNa");
                return false;
            }
            string startString = strValue.Substring(0, 2);
            if ((startString != "Pn") && (startString != "pn"))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnAddrNa");
                return false;
            }
            UInt16 trigerPnAddr = 0;
            if (!UInt16.TryParse(strValue.Substring(2, strValue.Length - 2), out trigerPnAddr))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnAddrNa");
                return false;
            }
            oscData.OscSetup_Run.TrigerSetup.TrigerPnAddr = trigerPnAddr;
            
            return true;
        }

        /// <summary>
        /// Maps the selected Pn data-type text through the helper into `TrigerPnDataType`. Value
        /// parsing depends on it, so it runs before `TrigerPnValue_CheckAndUpdate`.
        /// </summary>
        private bool TrigerPnDataType_CheckAndUpdate(DriveOscData oscData)
        {
            if (comboBox_TrigerDataType.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnDataTypeNa");
                return false;
            }

            DriveOscTrigerSetup theOscTrigerSetup = oscData.OscSetup_Run.TrigerSetup;

            string strValue = comboBox_TrigerDataType.SelectedItem.ToString();
            theOscTrigerSetup.TrigerPnDataType = DriveOscHelper.TrigerPnDataTypeItemValue(strValue);

            return true;
        }

        /// <summary>
        /// Parses the Pn trigger value by the stored Pn data type. Type 0 takes an unsigned 16-bit
        /// number, type 1 an Int32, and any other type is rejected with the data-type message.
        /// </summary>
        private bool TrigerPnValue_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscTrigerSetup theOscTrigerSetup = oscData.OscSetup_Run.TrigerSetup;

            string strValue = comboBox_TrigerValue.Text;
            if (string.IsNullOrWhiteSpace(strValue))
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                return false;
            }

            int dataType = theOscTrigerSetup.TrigerPnDataType;
            //Short
            if (dataType == 0)
            {
                UInt16 value = 0;
                if (!UInt16.TryParse(strValue, out value))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                    return false;
                }

                Byte[] bValue = BitConverter.GetBytes(value);
                // Clearing all 4 bytes before copying 2 makes the upper half zero. So 300 is
                // stored as 2C 01 00 00 on a little-endian machine, with nothing left over from an
                // earlier 32-bit value.
                Array.Clear(theOscTrigerSetup.TrigerPnValue, 0, 4);
                Array.Copy(bValue, theOscTrigerSetup.TrigerPnValue, 2);
                return true;
            }
            else if (dataType == 1)
            {
                Int32 value = 0;
                if (!Int32.TryParse(strValue, out value))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
                    return false;
                }
                // Int32 values fill all 4 bytes, so no clearing is needed.
                Array.Copy(BitConverter.GetBytes(value), theOscTrigerSetup.TrigerPnValue, 4);
                return true;
            }
            else
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueDataTypeNa");
                return false;
            }
        }

        /// <summary>
        /// Maps the selected condition text through the helper into `TrigerCondition`; trigger
        /// types 0, 3 and 4 all use it.
        /// </summary>
        private bool TrigerCondition_CheckAndUpdate(DriveOscData oscData)
        {
            if (comboBox_TrigerCondition.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerConditionNa");
                return false;
            }
            DriveOscTrigerSetup theOscTrigerSetup = oscData.OscSetup_Run.TrigerSetup;
            string trigerOP = comboBox_TrigerCondition.SelectedItem.ToString();
            theOscTrigerSetup.TrigerCondition = DriveOscHelper.TrigerConditionItemValue(trigerOP);
            return true;
        }

        /// <summary>
        /// The delay is checked for every trigger type and is the last trigger step.
        /// </summary>
        private bool TrigerDelay_CheckAndUpdate(DriveOscData oscData)
        {
            if (comboBox_TrigerDelay.SelectedItem == null)
            {
                theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerDelayNa");
                return false;
            }
            DriveOscTrigerSetup theOscTrigerSetup = oscData.OscSetup_Run.TrigerSetup;
            string trigerDelay = comboBox_TrigerDelay.SelectedItem.ToString();
            theOscTrigerSetup.TrigerDelay = DriveOscHelper.TrigerDelayItemValue(trigerDelay);
            return true;
        }

        /// <summary>
        /// Checks the data source of each used channel, from channel 1 up to `ChannelsCount`,
        /// stopping at the first failure. The message joins the localized channel word, the channel
        /// number, a full-width colon and the data-source message, e.g. "&lt;channel
        /// word&gt;3：&lt;message&gt;". A count of 0 checks nothing and returns true, and counts
        /// above 8 stop at channel 8.
        /// </summary>
        private bool ChannelsSetup_CheckAndUpdate(DriveOscData oscData)
        {
            int channelsCount = oscData.OscSetup_Run.SampleSetup.ChannelsCount;
            if (channelsCount >= 1)
            {
                if (!CH1DataSource_CheckAndUpdate(oscData))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "1：" + GetUiText("OSC_ChDataSourceNa");
                    return false;
                }
            }

            if (channelsCount >= 2)
            {
                if (!CH2DataSource_CheckAndUpdate(oscData))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "2：" + GetUiText("OSC_ChDataSourceNa");
                    return false;
                }
            }

            if (channelsCount >= 3)
            {
                if (!CH3DataSource_CheckAndUpdate(oscData))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "3：" + GetUiText("OSC_ChDataSourceNa");
                    return false;
                }
            }

            if (channelsCount >= 4)
            {
                if (!CH4DataSource_CheckAndUpdate(oscData))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "4：" + GetUiText("OSC_ChDataSourceNa");
                    return false;
                }
            }

            if (channelsCount >= 5)
            {
                if (!CH5DataSource_CheckAndUpdate(oscData))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "5：" + GetUiText("OSC_ChDataSourceNa");
                    return false;
                }
            }

            if (channelsCount >= 6)
            {
                if (!CH6DataSource_CheckAndUpdate(oscData))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "6：" + GetUiText("OSC_ChDataSourceNa");
                    return false;
                }
            }

            if (channelsCount >= 7)
            {
                if (!CH7DataSource_CheckAndUpdate(oscData))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "7：" + GetUiText("OSC_ChDataSourceNa");
                    return false;
                }
            }

            if (channelsCount >= 8)
            {
                if (!CH8DataSource_CheckAndUpdate(oscData))
                {
                    theOscSetup_CheckErrorMessage = GetUiText("OSC_Channel") + "8：" + GetUiText("OSC_ChDataSourceNa");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Maps the channel 1 combo index to a parameter and stores its U32ID in run-setup channel
        /// index 0. It returns false when no parameter or channel is found, so the caller can
        /// report channel 1. The CH2 to CH6 methods below repeat this with their own combo and
        /// indexes 1 to 5.
        /// </summary>
        private bool CH1DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager theOscChParamManger = oscData.ChParamManager;
            int selectedIdx = this.comboBox_CH1_DataSource.SelectedIndex;
            DriveOscChParam chParam = theOscChParamManger.GetChParamByIdx(selectedIdx);
            if (chParam == null) return false;

            DriveOscChannelsSetup theOscChannelsSetup = oscData.OscSetup_Run.ChannelsSetup;
            UInt16 chIdx = 0;
            DriveOscChannel theOscChannel = theOscChannelsSetup.GetChannel(chIdx);
            if (theOscChannel == null) return false;
            theOscChannel.DataSourceId = chParam.U32ID;
            return true;
        }

        /// <summary>
        /// Same steps as channel 1, using the channel 2 combo and channel index 1.
        /// </summary>
        private bool CH2DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager theOscChParamManger = oscData.ChParamManager;
            int selectedIdx = this.comboBox_CH2_DataSource.SelectedIndex;
            DriveOscChParam chParam = theOscChParamManger.GetChParamByIdx(selectedIdx);
            if (chParam == null) return false;

            DriveOscChannelsSetup theOscChannelsSetup = oscData.OscSetup_Run.ChannelsSetup;
            UInt16 chIdx = 1;
            DriveOscChannel theOscChannel = theOscChannelsSetup.GetChannel(chIdx);
            if (theOscChannel == null) return false;
            theOscChannel.DataSourceId = chParam.U32ID;
            return true;
        }

        /// <summary>
        /// Same steps as channel 1, using the channel 3 combo and channel index 2.
        /// </summary>
        private bool CH3DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager theOscChParamManger = oscData.ChParamManager;
            int selectedIdx = this.comboBox_CH3_DataSource.SelectedIndex;
            DriveOscChParam chParam = theOscChParamManger.GetChParamByIdx(selectedIdx);
            if (chParam == null) return false;

            DriveOscChannelsSetup theOscChannelsSetup = oscData.OscSetup_Run.ChannelsSetup;
            UInt16 chIdx = 2;
            DriveOscChannel theOscChannel = theOscChannelsSetup.GetChannel(chIdx);
            if (theOscChannel == null) return false;
            theOscChannel.DataSourceId = chParam.U32ID;
            return true;
        }

        /// <summary>
        /// Same steps as channel 1, using the channel 4 combo and channel index 3.
        /// </summary>
        private bool CH4DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager theOscChParamManger = oscData.ChParamManager;
            int selectedIdx = this.comboBox_CH4_DataSource.SelectedIndex;
            DriveOscChParam chParam = theOscChParamManger.GetChParamByIdx(selectedIdx);
            if (chParam == null) return false;

            DriveOscChannelsSetup theOscChannelsSetup = oscData.OscSetup_Run.ChannelsSetup;
            UInt16 chIdx = 3;
            DriveOscChannel theOscChannel = theOscChannelsSetup.GetChannel(chIdx);
            if (theOscChannel == null) return false;
            theOscChannel.DataSourceId = chParam.U32ID;
            return true;
        }

        /// <summary>
        /// Same steps as channel 1, using the channel 5 combo and channel index 4.
        /// </summary>
        private bool CH5DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager theOscChParamManger = oscData.ChParamManager;
            int selectedIdx = this.comboBox_CH5_DataSource.SelectedIndex;
            DriveOscChParam chParam = theOscChParamManger.GetChParamByIdx(selectedIdx);
            if (chParam == null) return false;

            DriveOscChannelsSetup theOscChannelsSetup = oscData.OscSetup_Run.ChannelsSetup;
            UInt16 chIdx = 4;
            DriveOscChannel theOscChannel = theOscChannelsSetup.GetChannel(chIdx);
            if (theOscChannel == null) return false;
            theOscChannel.DataSourceId = chParam.U32ID;
            return true;
        }

        /// <summary>
        /// Same steps as channel 1, using the channel 6 combo and channel index 5.
        /// </summary>
        private bool CH6DataSource_CheckAndUpdate(DriveOscData oscData)
        {
            DriveOscChParamManager theOscChParamManger = oscData.ChParamManager;
            int selectedIdx = this.comboBox_CH6_DataSource.SelectedIndex;
            DriveOscChParam chParam = theOscChParamManger.GetChParamByIdx(selectedIdx);
            if (chParam == null) return false;

            DriveOscChannelsSetup theOscChannelsSetup = oscData.OscSetup_Run.ChannelsSetup;
            UInt16 chIdx = 5;
            DriveOscChannel theOscChannel = theOscChannelsSetup.GetChannel(chIdx);
            if (theOscChannel == null) return false;
            theOscChannel.DataSourceId = chParam.U32ID;
            return true;
        }
    }
}
