/*
 * Binds the speed-test panel's fields, direction combo box and check boxes to an attached
 * OscDebugData and turns button clicks into events for the owner. Attach copies the data's values
 * into the fields. Start and WriteGain first validate the fields back into that same object,
 * storing each good value and marking bad ones orange, and raise their event only when every
 * checked field passed. Stop raises its event without any check. This class changes the Enabled
 * state of Start, Stop and the auto-scope box only through the three UI_Reject methods the owner
 * calls.
 */
namespace ServoLib.UI.Scope
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ServoLib.DataX;
    using ServoLib.UI.LanguageX;

    /// <summary>
    /// Panel for the speed test and speed loop gains. It validates its fields into an attached
    /// OscDebugData and raises Start, Stop and WriteGain for the owner to act on.
    /// </summary>
    public partial class SpeedDebugPane : UserControl
    {
        /// <summary>
        /// Raised only after CheckDebugParameters passes, so the attached data already holds the
        /// new speed, times and direction, and also the gains when auto-write is on.
        /// </summary>
        public event EventHandler<EventArgs> SpeedDebugStart;
        /// <summary>
        /// Raised on every Stop click, with no validation.
        /// </summary>
        public event EventHandler<EventArgs> SpeedDebugStop;
        /// <summary>
        /// Raised only when both gain fields parse as non-zero UInt16 values and have been stored.
        /// </summary>
        public event EventHandler<EventArgs> WriteGain;

        /// <summary>
        /// Shared with the owner. While it is null, both checks return false, so neither Start nor
        /// WriteGain fires.
        /// </summary>
        private OscDebugData theDebugData = null;

        public SpeedDebugPane()
        {
            this.InitializeComponent();
            // Initialize reaches controls that exist only after InitializeComponent has run.
            this.Initialize();
        }

        private void Initialize()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            this.LoadUiText();

            this.comboBox_InitialDirection.Items.Clear();
            this.comboBox_InitialDirection.Items.AddRange(OscDebugHelper.initialDirectionItems);
            // Selecting index 0 keeps SelectedIndex non-negative, since CheckDebugParameters uses
            // it directly as an index into initialDirectionValues.
            this.comboBox_InitialDirection.SelectedIndex = 0;

            this.button_WriteGainParameters.Click += new EventHandler(button_WriteGain_Click);
            this.button_Start.Click += new EventHandler(button_Start_Click);
            this.button_Stop.Click += new EventHandler(button_Stop_Click);
        }

        private void LoadUiText()
        {
            this.groupBox_GainParameters.Text = GetCommonString("Osci_SpeedGainParameters");
            this.groupBox_Operation.Text = GetCommonString("Osci_SpeedOpera");
            this.groupBox_DebugParameters.Text = GetCommonString("Osci_SpeedParam");
            this.button_Start.Text = GetCommonString("Osci_Start");
            this.button_Stop.Text = GetCommonString("Osci_Stop");
            this.button_WriteGainParameters.Text = GetCommonString("Osci_WriteGainParameters");
            this.label_InitialDirection.Text = GetCommonString("Osci_InitialDirection");
            this.label_SpeedIns.Text = GetCommonString("Osci_SpeedIns");
            this.label_SpeedInsUnit.Text = GetCommonString("Osci_RPM");
            this.label_ReverseTime.Text = GetCommonString("Osci_ReverseTime");
            this.label_ReverseTimeUnit.Text = GetCommonString("Osci_125μs");
            this.label_AccDecTime.Text = GetCommonString("Osci_AccDecTime");
            this.label_AccDecTimeUnit.Text = GetCommonString("Osci_MS");
            this.label_Kp.Text = GetCommonString("Osci_SpeedGain1");
            this.label_Ki.Text = GetCommonString("Osci_IntegTimeConst1");
            this.checkBox_EnableAutoScope.Text = GetCommonString("Osci_AutoControlScope");
            this.checkBox_AutoWriteGain.Text = GetCommonString("Osci_AutoWriteGain");
        }

        /// <summary>
        /// Parses a text box as UInt16 (non-zero if asked), marks it orange when it fails.
        /// </summary>
        private static bool CheckUInt16(TextBox textBox, bool notZero, out ushort value)
        {
            // Examples: "0" with notZero set parses but fails; "70000", "-1" and an empty box fail
            // TryParse. On failure value may be 0, so callers use it only when true is returned.
            bool ok = UInt16.TryParse(textBox.Text, out value) && (!notZero || value > 0);
            // A success restores the normal colour, which clears an orange mark left by an earlier
            // failed check.
            textBox.BackColor = ok ? SystemColors.Window : Color.Orange;
            return ok;
        }

        private bool CheckGainParameters()
        {
            if (theDebugData == null)
            {
                return false;
            }

            // Both gains are checked even after the first fails, so every bad field is marked.
            bool hasError = false;
            ushort value;
            // Good values are stored even when the other field fails, so the data can be partly
            // updated when false is returned.
            if (CheckUInt16(this.textBox_Kp, true, out value)) theDebugData.SpeedGain1 = value; else hasError = true;
            if (CheckUInt16(this.textBox_Ki, true, out value)) theDebugData.SpeedIntegralTimeConst1 = value; else hasError = true;
            return !hasError;
        }

        private bool CheckDebugParameters()
        {
            if (theDebugData == null)
            {
                return false;
            }

            bool hasError = false;
            ushort value;
            if (CheckUInt16(this.textBox_SpeedIns, true, out value)) theDebugData.SpeedIns = value; else hasError = true;
            // Only the speed must be non-zero; the reverse time and acc/dec time accept 0.
            if (CheckUInt16(this.textBox_ReverseTime, false, out value)) theDebugData.SpeedReverseTime = value; else hasError = true;
            if (CheckUInt16(this.textBox_AccDecTime, false, out value)) theDebugData.SpeedAccDecTime = value; else hasError = true;

            // Stored whether or not the fields above passed.
            theDebugData.SpeedInitDirection = OscDebugHelper.initialDirectionValues[this.comboBox_InitialDirection.SelectedIndex];

            // With auto-write on, Start also needs valid gains.
            theDebugData.AutoWriteGain = this.checkBox_AutoWriteGain.Checked;
            if (this.checkBox_AutoWriteGain.Checked && !CheckGainParameters())
            {
                hasError = true;
            }

            theDebugData.SpeedAutoControlOsc = this.checkBox_EnableAutoScope.Checked;
            // Both values follow the auto-scope box, SpeedDebug when it is checked and NotDebug
            // otherwise, and are written even when validation failed.
            theDebugData.DebugType = this.checkBox_EnableAutoScope.Checked ? OscDebugType.SpeedDebug : OscDebugType.NotDebug;
            return !hasError;
        }

        public void LoadGainParameters()
        {
            if (theDebugData == null)
            {
                return;
            }
            this.textBox_Kp.Text = this.theDebugData.SpeedGain1.ToString();
            this.textBox_Ki.Text = this.theDebugData.SpeedIntegralTimeConst1.ToString();
        }

        private void LoadDebugParameters()
        {
            if (theDebugData == null)
            {
                return;
            }
            this.textBox_SpeedIns.Text = this.theDebugData.SpeedIns.ToString();
            this.textBox_ReverseTime.Text = this.theDebugData.SpeedReverseTime.ToString();
            this.textBox_AccDecTime.Text = this.theDebugData.SpeedAccDecTime.ToString();
            // The mapped index is applied only when it falls within the combo box items; otherwise
            // the current selection stays.
            int index = OscDebugHelper.initialDirectionValueIndex(this.theDebugData.SpeedInitDirection);
            if (index < this.comboBox_InitialDirection.Items.Count)
            {
                this.comboBox_InitialDirection.SelectedIndex = index;
            }
            // The auto-write box is not loaded from the data and keeps its current state.
            this.checkBox_EnableAutoScope.Checked = this.theDebugData.SpeedAutoControlOsc;
        }

        public void Attach(OscDebugData debugData)
        {
            this.theDebugData = debugData;

            // Loading replaces any text typed before Attach but leaves orange marks from earlier
            // checks in place.
            this.LoadGainParameters();
            this.LoadDebugParameters();
        }

        /// <summary>
        /// Disables Start, Stop and the auto-scope choice together; the gain write button and the
        /// fields stay enabled.
        /// </summary>
        public void UI_RejectResponse()
        {
            this.button_Start.Enabled = false;
            this.button_Stop.Enabled = false;
            this.checkBox_EnableAutoScope.Enabled = false;
        }

        /// <summary>
        /// Running state: only Stop is available.
        /// </summary>
        public void UI_RejectStart()
        {
            this.button_Start.Enabled = false;
            this.button_Stop.Enabled = true;
            this.checkBox_EnableAutoScope.Enabled = false;
        }

        /// <summary>
        /// Idle state: Start and the auto-scope choice are available again.
        /// </summary>
        public void UI_RejectStop()
        {
            this.button_Start.Enabled = true;
            this.button_Stop.Enabled = false;
            this.checkBox_EnableAutoScope.Enabled = true;
        }

        private void button_WriteGain_Click(object sender, EventArgs e)
        {
            // When the check fails, the orange fields are the only sign of it.
            if (this.CheckGainParameters() && this.WriteGain != null)
            {
                this.WriteGain(this, e);
            }
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            if (this.SpeedDebugStop != null)
            {
                this.SpeedDebugStop(this, e);
            }
        }

        private void button_Start_Click(object sender, EventArgs e)
        {
            // A failed check raises no event, and the fields that passed have still been written
            // into the data.
            if (this.CheckDebugParameters())
            {
                if (this.SpeedDebugStart != null)
                {
                    this.SpeedDebugStart(this, e);
                }
            }
        }

        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
