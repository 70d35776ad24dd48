/*
 * A dialog for editing cam-curve parameters, with one tab per mode: a whole-curve slope tab, a
 * two-velocity tab with an adjust slider, and an acceleration-mode tab. The host calls one of the
 * *_Mode_Enable methods to choose the active tab. That call enables only that tab's inputs and
 * records the tab's index, and the refresh button stays usable only while that tab is shown. The
 * host fills and reads the inputs as raw strings through the Set/Get pairs, and attaches a buffer
 * object. When the refresh button is clicked or the slider moves, every input on all three tabs is
 * copied into that buffer before the matching event is raised, so subscribers read current values
 * from the buffer.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoLib.Language;

namespace ServoLib.UI.ECam
{
    public partial class ECamSettingForm : Form
    {
        /// <summary>
        /// Index of the tab for the active mode, or -1 when no mode is active; compared against the
        /// shown tab to gate the refresh button and the slope inputs.
        /// </summary>
        int validTabItemIndex = -1;
        /// <summary>
        /// Stays null until AttachViewBuffer is called; while null, the refresh and slider events
        /// still fire but nothing is copied out.
        /// </summary>
        ECamSettingViewBuffer viewBuffer = null;

        public ECamSettingForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent: it overwrites the designer's texts, and the
            // controls do not exist before that call.
            InitText();
        }

        /// <summary>
        /// Every caption comes from the language manager by key, so a wrong key shows whatever that
        /// manager returns, not the designer text.
        /// </summary>
        String GetCommonString(String strName)
        {
            return LanguageManager.GetCommonString(strName);
        }

        void InitText()
        {            
            checkBox_SCurveAccDec.Text = GetCommonString("CurveAccDec");
            checkBox_LinearAccDec.Text = GetCommonString("LineAccDec");

            label_IdleZoneWidth.Text = GetCommonString("WaitZoneWidth");
            label_SyncEndPhase2.Text = GetCommonString("SyncEndPhase");
            label_SyncStartPhase2.Text = GetCommonString("SyncStartPhase");
            label_SyncVelocity2.Text = GetCommonString("SyncSpeed");
            label_ReturnVelocity.Text = GetCommonString("ReturnSpeed");
            superTabItem_TraceShear.Text = GetCommonString("ChaseCutSet");

            label_EndSlope.Text = GetCommonString("EndSlope");
            label_StartSlope.Text = GetCommonString("StartSlope");
            checkBox_HeadTailIsSettable.Text = GetCommonString("HeadTailSlopeSet");
            checkBox_HeadTailIsContinuous.Text = GetCommonString("HeadTailContinuous");
            superTabItem_Monolithic.Text = GetCommonString("EntiretySet");
             
            label_CycleDisplacement.Text = GetCommonString("CamPeriodDisplacement");
            label_SyncEndPhase1.Text = GetCommonString("SyncEndPhase");
            label_SyncStartPhase1.Text = GetCommonString("SyncStartPhase");
            label_SyncVelocity1.Text = GetCommonString("SyncSpeed");
            label_StartVelocity1.Text = GetCommonString("StartSpeed");

            slider_Adjust1.DecreaseTooltip = GetCommonString("DecreaseStartSpeed");
            slider_Adjust1.IncreaseTooltip = GetCommonString("IncreaseStartSpeed");

            superTabItem_FlyingShear.Text = GetCommonString("FlyCutSet");

            buttonRefreshECamTable.Text = GetCommonString("CreateCamTable");
            buttonRefreshECamTable.Tooltip = GetCommonString("ClickToCreateCamTableShow");
            buttonOK.Text = GetCommonString("Msg_OK");
            buttonCancel.Text = GetCommonString("Close");
            this.Text = GetCommonString("SetCamCurvePara");
        }

        /// <summary>
        /// Call before the user can press refresh or move the slider, so ViewBuffer_Update has a
        /// target.
        /// </summary>
        public void AttachViewBuffer(ECamSettingViewBuffer bufferObj)
        {
            viewBuffer = bufferObj;
        }

        #region RefreshReturnVelocityRange
        public event EventHandler RefreshReturnVelocityRange;

        void RefreshReturnVelocityRange_RaiseEvent(object sender, EventArgs e)
        {
            // Checking for null avoids a NullReferenceException when nothing has subscribed; the
            // same pattern is used by the other three raise helpers.
            if (RefreshReturnVelocityRange != null)
            {
                RefreshReturnVelocityRange(sender, e);
            }
        }
        #endregion

        #region RefreshIdleZoneRange
        public event EventHandler RefreshIdleZoneRange;

        void RefreshIdleZoneRange_RaiseEvent(object sender, EventArgs e)
        {
            if (RefreshIdleZoneRange != null)
            {
                RefreshIdleZoneRange(sender, e);
            }
        }
        #endregion

        #region RefreshECamTable
        public event EventHandler RefreshECamTable;

        void RefreshECamTable_RaiseEvent(object sender, EventArgs e)
        {
            if (RefreshECamTable != null)
            {
                RefreshECamTable(sender, e);
            }
        }
        #endregion

        #region RefreshECamTableA
        /// <summary>
        /// Raised for slider moves, separately from RefreshECamTable (raised for button clicks), so
        /// subscribers can tell the two sources apart.
        /// </summary>
        public event EventHandler RefreshECamTableA;

        void RefreshECamTableA_RaiseEvent(object sender, EventArgs e)
        {
            if (RefreshECamTableA != null)
            {
                RefreshECamTableA(sender, e);
            }
        }
        #endregion

        #region MonolithicMode Operation
        public void MonolithicMode_Enable()
        {
            // The tab is selected first so validTabItemIndex already holds the monolithic tab's
            // index (0, as it is the first tab added). MonolithicParamsA_Enable needs that index,
            // or the slope boxes would stay disabled.
            SelectTabItem(superTabItem_Monolithic);
            MonolithicParams_Enable(true);
            FlyingShearParams_Enable(false);
            TraceShearParams_Enable(false);
            RefreshButton_Enable(true);
        }

        /// <summary>
        /// The head/tail boxes are radio-styled; false checks the settable box instead of clearing
        /// the continuous one.
        /// </summary>
        public void SetHeadTailContinuity(bool isContinuous)
        {
            if (isContinuous)
            {
                checkBox_HeadTailIsContinuous.Checked = true;
            }
            else
            {
                checkBox_HeadTailIsSettable.Checked = true;
            }
        }

        public void SetStartSlope(String valueString)
        {
            textBox_StartSlope.Text = valueString;
        }

        /// <summary>
        /// Returns the start-slope box text exactly as entered, without parsing.
        /// </summary>
        public String GetStartPhase()
        {
            return textBox_StartSlope.Text;
        }

        public void SetEndSlope(String valueString)
        {
            textBox_EndSlope.Text = valueString;
        }

        /// <summary>
        /// Returns the end-slope box text exactly as entered, without parsing.
        /// </summary>
        public String GetEndPhase()
        {
            return textBox_EndSlope.Text;
        }

        public void SectionsMode_Enable()
        {
            MonolithicParams_Enable(false);
            FlyingShearParams_Enable(false);
            TraceShearParams_Enable(false);
            // Passing null leaves the shown tab unchanged and only sets validTabItemIndex to -1.
            // No tab index matches -1, so later tab switches keep the refresh button disabled.
            SelectTabItem(null);
            RefreshButton_Enable(false);
        }
        #endregion

        #region FlyingShearMode Operation
        public void FlyingShearMode_Enable()
        {
            MonolithicParams_Enable(false);
            FlyingShearParams_Enable(true);
            TraceShearParams_Enable(false);
            // Here the tab is selected after the parameter calls, which is harmless because every
            // call except FlyingShearParams_Enable passes false, and that one does not read
            // validTabItemIndex.
            SelectTabItem(superTabItem_FlyingShear);

            RefreshButton_Enable(true);
        }

        public void SetStartVelocity1(String valueString)
        {
            textBox_StartVelocity1.Text = valueString;
        }

        public String GetStartVelocity1()
        {
            return textBox_StartVelocity1.Text;
        }

        public void SetSyncVelocity1(String valueString)
        {
            textBox_SyncVelocity1.Text = valueString;
        }

        public String GetSyncVelocity1()
        {
            return textBox_SyncVelocity1.Text;
        }

        public void SetSyncStartPhase1(String valueString)
        {
            textBox_SyncStartPhase1.Text = valueString;
        }

        public String GetSyncStartPhase1()
        {
            return textBox_SyncStartPhase1.Text;
        }

        public void SetSyncEndPhase1(String valueString)
        {
            textBox_SyncEndPhase1.Text = valueString;
        }

        public String GetSyncEndPhase1()
        {
            return textBox_SyncEndPhase1.Text;
        }

        public void SetCycleDisplacement(String valueString)
        {
            textBox_CycleDisplacement.Text = valueString;
        }

        public String GetCycleDisplacement()
        {
            return textBox_CycleDisplacement.Text;
        }

        /// <summary>
        /// The designer sets the slider's minimum to -100, so values below it cannot be shown.
        /// </summary>
        public void SetAdjustValue1(int adjustValue)
        {
            slider_Adjust1.Value = adjustValue;
        }

        /// <summary>
        /// The value label is updated only through this setter; moving the slider does not change
        /// its text here.
        /// </summary>
        public void SetAdjustValue1Text(String valueString)
        {
            label_AdjustValue1.Text = valueString;
        }

        public int GetAdjustValue1()
        {
            return slider_Adjust1.Value;
        }
        #endregion

        #region TraceShearMode Operation
        public void TraceShearMode_Enable()
        {
            MonolithicParams_Enable(false);
            FlyingShearParams_Enable(false);
            TraceShearParams_Enable(true);
            SelectTabItem(superTabItem_TraceShear);

            RefreshButton_Enable(true);
        }

        /// <summary>
        /// 1 selects linear and 2 selects S-curve. Any other value changes nothing and leaves the
        /// previous choice checked.
        /// </summary>
        public void SetAccDecMode(int val)
        {
            if (val == 1)
            {
                checkBox_LinearAccDec.Checked = true;
            }
            else if (val == 2)
            {
                checkBox_SCurveAccDec.Checked = true;
            }
        }

        /// <summary>
        /// Reads the radio boxes rather than a stored value, so it reflects what the user last
        /// picked.
        /// </summary>
        public int GetAccDecMode()
        {
            return CurrentAccDecMode();
        }

        public void SetSyncVelocity2(String valueString)
        {
            textBox_SyncVelocity2.Text = valueString;
        }

        public String GetSyncVelocity2()
        {
            return textBox_SyncVelocity2.Text;
        }

        public void SetSyncStartPhase2(String valueString)
        {
            textBox_SyncStartPhase2.Text = valueString;
        }

        public String GetSyncStartPhase2()
        {
            return textBox_SyncStartPhase2.Text;
        }

        public void SetSyncEndPhase2(String valueString)
        {
            textBox_SyncEndPhase2.Text = valueString;
        }

        public String GetSyncEndPhase2()
        {
            return textBox_SyncEndPhase2.Text;
        }

        public void SetReturnVelocity(String valueString)
        {
            textBox_ReturnVelocity.Text = valueString;
        }

        public String GetReturnVelocity()
        {
            return textBox_ReturnVelocity.Text;
        }

        public void SetReturnVelocityRange(String valueRange)
        {
            label_ReturnVRange.Text = valueRange;
        }

        public void SetIdleZoneWidth(String valueString)
        {
            this.textBox_IdleZoneWidth.Text = valueString;
        }

        public String GetIdleZoneWidth()
        {
            return textBox_IdleZoneWidth.Text;
        }

        public void SetIdleZoneRange(String valueRange)
        {
            this.label_IdelZoneRange.Text = valueRange;
        }
        #endregion

        /// <summary>
        /// The phase unit also labels the idle-zone width; the velocity and displacement units are
        /// left as set in the designer.
        /// </summary>
        public void SetPhaseUnit(String phaseUnit)
        {
            label_SyncStartPhaseUnit1.Text = phaseUnit;
            label_SyncEndPhaseUnit1.Text = phaseUnit;
            label_SyncStartPhaseUnit2.Text = phaseUnit;
            label_SyncEndPhaseUnit2.Text = phaseUnit;
            label_IdleZoneWidthUnit.Text = phaseUnit;
        }

        private void textBox_ReturnVelocity_Enter(object sender, EventArgs e)
        {
        }

        private void textBox_IdleZoneWidth_Enter(object sender, EventArgs e)
        {
        }

        #region Params_Enable
        private void MonolithicParams_Enable(bool enable)
        {
            checkBox_HeadTailIsContinuous.Enabled = enable;
            checkBox_HeadTailIsSettable.Enabled = enable;

            // The slope inputs go through the gated helper, so enabling the monolithic group does
            // not by itself enable them.
            MonolithicParamsA_Enable(enable);
        }

        private void MonolithicParamsA_Enable(bool enable)
        {
            // Slope inputs are editable only when all three hold: the caller asks for it,
            // "settable" is checked, and the monolithic tab (index 0) is the active mode. Example:
            // in the flying-shear mode validTabItemIndex is 1, so the result is false whatever the
            // boxes say.
            enable = enable && checkBox_HeadTailIsSettable.Checked && validTabItemIndex == 0;

            label_StartSlope.Enabled = enable;
            textBox_StartSlope.Enabled = enable;
            label_StartSlopeUnit.Enabled = enable;

            label_EndSlope.Enabled = enable;
            textBox_EndSlope.Enabled = enable;
            label_EndSlopeUnit.Enabled = enable;
        }

        private void FlyingShearParams_Enable(bool enable)
        {
            label_StartVelocity1.Enabled = enable;
            textBox_StartVelocity1.Enabled = enable;
            label_StartVelocityUnit1.Enabled = enable;

            label_SyncVelocity1.Enabled = enable;
            textBox_SyncVelocity1.Enabled = enable;
            label_SyncVelocityUnit1.Enabled = enable;

            label_SyncStartPhase1.Enabled = enable;
            textBox_SyncStartPhase1.Enabled = enable;
            label_SyncStartPhaseUnit1.Enabled = enable;

            label_SyncEndPhase1.Enabled = enable;
            textBox_SyncEndPhase1.Enabled = enable;
            label_SyncEndPhaseUnit1.Enabled = enable;

            label_CycleDisplacement.Enabled = enable;
            textBox_CycleDisplacement.Enabled = enable;
            label_CycleDisplacementUnit.Enabled = enable;

            label_AdjustValue1.Enabled = enable;
            // The slider is disabled together with the text inputs, so outside this mode it cannot
            // raise RefreshECamTableA through user moves.
            slider_Adjust1.Enabled = enable;
        }

        private void TraceShearParams_Enable(bool enable)
        {
            label_SyncVelocity2.Enabled = enable;
            textBox_SyncVelocity2.Enabled = enable;
            label_SyncVelocityUnit2.Enabled = enable;

            label_SyncStartPhase2.Enabled = enable;
            textBox_SyncStartPhase2.Enabled = enable;
            label_SyncStartPhaseUnit2.Enabled = enable;

            label_SyncEndPhase2.Enabled = enable;
            textBox_SyncEndPhase2.Enabled = enable;
            label_SyncEndPhaseUnit2.Enabled = enable;

            label_ReturnVelocity.Enabled = enable;
            textBox_ReturnVelocity.Enabled = enable;
            label_ReturnVelocityUnit.Enabled = enable;

            label_IdleZoneWidth.Enabled = enable;
            textBox_IdleZoneWidth.Enabled = enable;
            label_IdleZoneWidthUnit.Enabled = enable;
        }
        #endregion

        #region RefreshButton_Enable
        private void RefreshButton_Enable(bool enable)
        {
            buttonRefreshECamTable.Enabled = enable;
        }
        #endregion

        #region SelectTabItem
        private void SelectTabItem(SuperTabItem selectedItem)
        {
            if (selectedItem == null)
            {
                validTabItemIndex = -1;
            }
            else
            {
                // Setting SelectedTab raises SelectedTabChanged. validTabItemIndex still holds the
                // old value at that moment, and RefreshButton_Enable corrects the button
                // afterwards in each mode method.
                superTabControl_Main.SelectedTab = selectedItem;
                validTabItemIndex = superTabControl_Main.SelectedTabIndex;
            }
        }
        #endregion

        private void superTabControl_Main_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Keeps refresh usable only on the active mode's tab. Example: in trace-shear mode
            // (index 2), switching to tab 0 disables it, and switching back to 2 re-enables it.
            buttonRefreshECamTable.Enabled = superTabControl_Main.SelectedTabIndex == validTabItemIndex;
        }

        private void checkBox_HeadTailIsContinuous_CheckedChanged(object sender, EventArgs e)
        {
            // Both handlers fire when the radio pair flips. Because MonolithicParamsA_Enable also
            // ANDs in the settable state, either call yields the same result.
            MonolithicParamsA_Enable(!checkBox_HeadTailIsContinuous.Checked);
        }

        private void checkBox_HeadTailIsSettable_CheckedChanged(object sender, EventArgs e)
        {
            MonolithicParamsA_Enable(checkBox_HeadTailIsSettable.Checked);
        }

        private void buttonRefreshECamTable_Click(object sender, EventArgs e)
        {
            // The buffer is filled before the event so subscribers see the values shown at click
            // time.
            ViewBuffer_Update();
            RefreshECamTable_RaiseEvent(sender, e);
        }

        private void slider_Adjust1_ValueChanged(object sender, EventArgs e)
        {
            // Every slider step copies all inputs and raises RefreshECamTableA, so subscribers are
            // called once per value change.
            ViewBuffer_Update();
            RefreshECamTableA_RaiseEvent(sender, e);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, so a modal caller sees
            // Cancel after the close.
            this.Close();
        }

        private void ViewBuffer_Update()
        {
            // Without an attached buffer nothing is copied, but the caller still raises its event
            // afterwards.
            if (viewBuffer == null)
            {
                return;
            }

            // If both radio boxes end up checked, "settable" wins and the curve is treated as not
            // continuous.
            viewBuffer.HeadTailIsContinuous = checkBox_HeadTailIsContinuous.Checked && !checkBox_HeadTailIsSettable.Checked;
            // Values from all three tabs are copied as unparsed strings whichever mode is active;
            // interpreting them is left to the buffer's consumer.
            viewBuffer.StartSlope = textBox_StartSlope.Text;
            viewBuffer.EndSlope = textBox_EndSlope.Text;

            viewBuffer.StartVelocity1 = textBox_StartVelocity1.Text;
            viewBuffer.SyncVelocity1 = textBox_SyncVelocity1.Text;
            viewBuffer.SyncStartPhase1 = textBox_SyncStartPhase1.Text;
            viewBuffer.SyncEndPhase1 = textBox_SyncEndPhase1.Text;
            viewBuffer.CycleDisplacement = textBox_CycleDisplacement.Text;
            viewBuffer.AdjustValue1 = slider_Adjust1.Value;

            viewBuffer.AccDecMode = CurrentAccDecMode();
            viewBuffer.SyncVelocity2 = textBox_SyncVelocity2.Text;
            viewBuffer.SyncStartPhase2 = textBox_SyncStartPhase2.Text;
            viewBuffer.SyncEndPhase2 = textBox_SyncEndPhase2.Text;
            viewBuffer.ReturnVelocity = textBox_ReturnVelocity.Text;
            viewBuffer.IdleZoneWidth = textBox_IdleZoneWidth.Text;
        }

        /// <summary>
        /// Maps the radio pair back to the codes SetAccDecMode accepts.
        /// </summary>
        private int CurrentAccDecMode()
        {
            // Linear is tested first, so it wins if both boxes are checked.
            if (checkBox_LinearAccDec.Checked)
            {
                return 1;
            }

            if (checkBox_SCurveAccDec.Checked)
            {
                return 2;
            }

            // -1 means neither box is checked, for example before SetAccDecMode has been given 1
            // or 2.
            return -1;
        }
    }
}
