/*
 * Collects the settings for a torque test (initial direction, torque command in percent, reverse
 * time) and the current loop gains Kp and Ki, then checks them and hands them to an owner through
 * events. The constructor builds the controls, swaps in localized text, wires the handlers and
 * fills the direction list. Attach then binds an OscDebugData and loads it into the fields. After
 * that, each TextChanged handler writes every valid edit straight into that shared object. The
 * Start and Write buttons re-check all fields before raising TorqueDebugStart or WriteGain, and
 * the owner switches button states through the three UI_Reject methods.
 */
namespace ServoLib.UI.Scope
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ServoLib.DataX;
    using ServoLib.UI;
    using ServoLib.UI.LanguageX;

    /// <summary>
    /// Panel for the torque test and current loop gains. It validates its fields into an attached
    /// OscDebugData and raises Start, Stop and WriteGain for the owner to act on.
    /// </summary>
    public class TorqueDebugPane : UserControl
    {
        private GroupBox groupBox_DebugParameters;

        private Label label_InitialDirection;
        private ComboBox comboBox_InitialDirection;
        private TextBox textBox_TorqueIns;
        private Label label_ReverseTime;
        private Label label_TorqueIns;
        private Label label_TorqueInsUnit; 
        private Label label_ReverseTimeUnit;
        private TextBox textBox_ReverseTime;

        private GroupBox groupBox_Operation;
        private Button button_Stop;
        private Button button_Start;

        private GroupBox groupBox_GainParameters;
        private TextBox textBox_Kp;
        private Label label_Kp;
        private Label label_Ki;
        private TextBox textBox_Ki;
        /// <summary>
        /// Its Checked state is read when Start is validated and becomes DebugType 1 (checked) or
        /// 0. The designer starts it checked, and the UI_Reject methods lock and unlock it together
        /// with the buttons.
        /// </summary>
        private CheckBox checkBox_EnableAutoScope;
        private Button button_WriteGainParameters;
        /// <summary>
        /// Small colored strip placed beside the direction combo. Only
        /// comboBox_InitialDirection_TextChanged changes its BackColor.
        /// </summary>
        private Label label_Color1;

        /// <summary>
        /// Stays null until Attach; the Check methods bail out while it is null.
        /// </summary>
        OscDebugData theDebugData = null;
        private string theMessage = "";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// When checked, Start also validates Kp and Ki and sets AutoWriteGain on the data. The
        /// designer starts it checked.
        /// </summary>
        private CheckBox checkBox_AutoWriteGain;
        /// <summary>
        /// Its image is assigned in Initialize, and hovering it shows the balloon tip built in
        /// help_MouseHover.
        /// </summary>
        private PictureBox pictureBox_help;


        public TorqueDebugPane()
        {
            // InitializeComponent sets the designer defaults ("600", "1000", "3", "8000") before
            // InitialEvent subscribes the TextChanged handlers. That order keeps the handlers from
            // writing into a data object that is still null.
            this.InitializeComponent();
            // Initialize must come second because every step in it touches controls that
            // InitializeComponent creates.
            this.Initialize();
        }

        /// <summary>
        /// The steps run in this order: paint style, help image, localized text, event wiring,
        /// direction list. The list is filled after the wiring, so selecting item 0 already raises
        /// the combo's TextChanged handler and sets the indicator color.
        /// </summary>
        private void Initialize()
        {
            // double buffered.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // The help icon comes from the project's Resource class and is cast to Image because
            // the PictureBox needs one.
            this.pictureBox_help.Image = ((global::System.Drawing.Image)(Resource.help));

            //窗体字符处理;20180313
            this.LoadUiText( );

            // 界面事件初始化
            this.InitialEvent();

            // 1. 转矩调试参数/初始方向
            comboBox_InitialDirection.Items.Clear();
            // Item 0 is selected right away so SelectedIndex is valid before any Attach.
            comboBox_InitialDirection.Items.AddRange(OscDebugHelper.initialDirectionItems);
            comboBox_InitialDirection.SelectedIndex = 0;
        }

        /// <summary>
        /// The handlers are subscribed in code rather than in the designer. Setting the designer
        /// default texts therefore raises none of them.
        /// </summary>
        private void InitialEvent()
        {
            this.button_WriteGainParameters.Click += new EventHandler(button_WriteGain_Click);
            this.button_Start.Click += new EventHandler(button_Start_Click);
            this.button_Stop.Click += new EventHandler(button_Stop_Click);

            this.textBox_ReverseTime.MouseHover += new EventHandler(textBox_ReverseTime_MouseHover);
            this.textBox_TorqueIns.MouseHover += new EventHandler(textBox_TorqueIns_MouseHover);
            this.textBox_Kp.MouseHover += new EventHandler(textBox_Kp_MouseHover);
            this.textBox_Ki.MouseHover += new EventHandler(textBox_Ki_MouseHover);



            // Each of these handlers copies a valid value into theDebugData once one is attached,
            // so the data tracks the fields while the user types.
            this.textBox_ReverseTime.TextChanged += new EventHandler(textBox_ReverseTime_TextChanged);
            this.textBox_TorqueIns.TextChanged += new EventHandler(textBox_TorqueIns_TextChanged);
            this.textBox_Kp.TextChanged += new EventHandler(textBox_Kp_TextChanged);
            this.textBox_Ki.TextChanged += new EventHandler(textBox_Ki_TextChanged);
            // Drives the label_Color1 indicator from the combo's text.
            this.comboBox_InitialDirection.TextChanged += new EventHandler(comboBox_InitialDirection_TextChanged);
            // The help icon uses its own balloon tooltip with the gain tuning hint.
            this.pictureBox_help.MouseHover += new EventHandler(help_MouseHover);
        }


        /// <summary>
        /// Every caption goes through GetCommonString, so a new control caption needs a resource
        /// key here.
        /// </summary>
        private void LoadUiText( )
        {
            this.groupBox_GainParameters.Text = GetCommonString("Osci_TorqueGainParameters");
            this.groupBox_Operation.Text = GetCommonString("Osci_TorqueOpera");
            this.groupBox_DebugParameters.Text = GetCommonString("Osci_TorqueParam");
            this.button_Start.Text = GetCommonString("Osci_Start");
            this.button_Stop.Text = GetCommonString("Osci_Stop");
            this.button_WriteGainParameters.Text = GetCommonString("Osci_WriteGainParameters");
            this.label_InitialDirection.Text = GetCommonString("Osci_InitialDirection");
            this.label_TorqueIns.Text = GetCommonString("Osci_TorqueIns");
            this.label_ReverseTime.Text = GetCommonString("Osci_ReverseTime");
            // The designer's "ms" unit text is replaced here by the "Osci_125μs" resource.
            this.label_ReverseTimeUnit.Text = GetCommonString("Osci_125μs");
            this.label_TorqueInsUnit.Text = GetCommonString("Osci_percent");
            this.label_Kp.Text = GetCommonString("Osci_CurrentKp");
            this.label_Ki.Text = GetCommonString("Osci_CurrentKi");
            this.checkBox_EnableAutoScope.Text = GetCommonString("Osci_AutoControlScope");
            this.checkBox_AutoWriteGain.Text = GetCommonString("Osci_AutoWriteGain");
        }

        /// <summary>
        /// Called by the Write Gain button and, under auto-write, by CheckDebugParameters. It
        /// returns true only when both gains pass. A gain that passes is copied into the data even
        /// if the other one fails.
        /// </summary>
        private bool CheckGainParameters()
        {
            // Before Attach this returns false without marking any field, so Write and Start do
            // nothing.
            if (theDebugData == null)
            {
                return false;
            }
            else
            {
                // Both gains are checked even after the first fails, so every bad field is marked
                // orange at once.
                bool hasError = false;
                // The same Window and Orange pair is used by the TextChanged handlers, so a field
                // looks the same whichever path colored it last.
                Color correct = SystemColors.Window;
                Color error = Color.Orange;

                string editText = this.textBox_Kp.Text;
                // uint16Value is reused for Ki below. TryParse overwrites it on every call, so no
                // Kp value can leak into the Ki check.
                ushort uint16Value = 0;
                // A gain must parse as UInt16 and be nonzero. "600" passes, while "0", "", "-5"
                // and "65536" all fail.
                if ((!string.IsNullOrEmpty(editText))
                    && (UInt16.TryParse(editText, out uint16Value)) && (uint16Value > 0))
                {
                    theDebugData.TorqueKp = uint16Value;
                    this.textBox_Kp.BackColor = correct;
                }
                else
                {
                    this.textBox_Kp.BackColor = error;
                    hasError = true;
                }

                // Ki follows the Kp rule. "1000", the designer default, passes.
                editText = this.textBox_Ki.Text;
                if ((!string.IsNullOrEmpty(editText))
                    && (UInt16.TryParse(editText, out uint16Value)) && (uint16Value > 0))
                {
                    theDebugData.TorqueKi = uint16Value;
                    this.textBox_Ki.BackColor = correct;
                }
                else
                {
                    this.textBox_Ki.BackColor = error;
                    hasError = true;
                }

                return !hasError;
            }
        }

        /// <summary>
        /// Validates the torque command, reverse time and direction and, under auto-write, the
        /// gains. It then sets AutoWriteGain and DebugType and returns true only when nothing
        /// failed. Start is its only caller in this class.
        /// </summary>
        private bool CheckDebugParameters()
        {
            if (theDebugData == null)
            {
                return false;
            }
            else
            {
                bool hasError = false;
                Color correct = SystemColors.Window;
                Color error = Color.Orange;

                // The default "3" passes and is stored as TorqueIns 3.
                string editText = this.textBox_TorqueIns.Text;
                ushort uint16Value = 0;
                if ((!string.IsNullOrEmpty(editText))
                    && (UInt16.TryParse(editText, out uint16Value)))
                {
                    // The torque command must be 0 to 100 percent. "101" parses but is rejected,
                    // and "-1" or "70000" already fail TryParse.
                    if ((uint16Value >= 0) && (uint16Value <= 100))
                    {
                        // A field is copied into theDebugData only when it passes. A rejected
                        // field keeps its previous value, while the other valid fields are still
                        // written.
                        theDebugData.TorqueIns = uint16Value;
                        this.textBox_TorqueIns.BackColor = correct;
                    }
                    else
                    {
                        this.textBox_TorqueIns.BackColor = error;
                        hasError = true;
                    }
                }
                else
                {
                    this.textBox_TorqueIns.BackColor = error;
                    hasError = true;
                }

                editText = this.textBox_ReverseTime.Text;
                // Any UInt16 is accepted, 0 included, with no further range limit.
                if ((!string.IsNullOrEmpty(editText))
                    && (UInt16.TryParse(editText, out uint16Value)))
                {
                    // The designer default "8000" is accepted and stored as-is.
                    theDebugData.TorqueReverseTime = uint16Value;
                    this.textBox_ReverseTime.BackColor = correct;
                }
                else
                {
                    this.textBox_ReverseTime.BackColor = error;
                    hasError = true;
                }

                // SelectedIndex is used directly as an index into initialDirectionValues. The
                // combo items must stay in the same order as that array, and an index of -1 is not
                // allowed here.
                uint16Value = OscDebugHelper.initialDirectionValues[this.comboBox_InitialDirection.SelectedIndex];
                // The DropDownList combo cannot hold typed text, so there is no failure branch
                // here, and its background is reset to normal every time.
                theDebugData.TorqueInitDirection = uint16Value;
                this.comboBox_InitialDirection.BackColor = correct;

                // With auto-write on, Start also needs valid gains, and it copies Kp and Ki into
                // the data before the start event.
                if (this.checkBox_AutoWriteGain.Checked)
                {
                    // AutoWriteGain is set before the gains are checked, so it is true even when
                    // CheckGainParameters then fails.
                    theDebugData.AutoWriteGain = true;
                    if (!CheckGainParameters())
                    {
                        hasError = true;
                    }
                }
                else
                {
                    theDebugData.AutoWriteGain = false;
                }

                // theMessage is set only on failure. A later successful check leaves the earlier
                // text in place.
                if (hasError)
                {
                    // Only the localized text is stored. No dialog is shown from this method.
                    string ch = GetCommonString("Osci_ParamVerifyError");

                    this.theMessage = ch;
                }

                // DebugType is set even when validation failed, but Start only fires on success.
                if (checkBox_EnableAutoScope.Checked)
                {
                    theDebugData.DebugType = 1;
                }
                else
                {
                    theDebugData.DebugType = 0;
                }
                // DebugType and AutoWriteGain have already been written by this point, whether the
                // result is true or false.
                return !hasError;
            }
        }

        /// <summary>
        /// Public, so the owner can refresh the gain boxes from the data again. Setting each Text
        /// raises its TextChanged handler, which writes the value back and colors the box. A stored
        /// 0 therefore appears as "0" on an orange background.
        /// </summary>
        public void LoadGainParameters()
        {
            if (theDebugData == null)
            {
                return;
            }
            // The Kp handler runs during this assignment, before Ki is touched, so TorqueKp is
            // written back unchanged.
            this.textBox_Kp.Text = this.theDebugData.TorqueKp.ToString();
            this.textBox_Ki.Text = this.theDebugData.TorqueKi.ToString();
        }

        /// <summary>
        /// Private and called only from Attach. It fills the three test fields from the data, and
        /// the TextChanged handlers fire as each Text is set.
        /// </summary>
        private void LoadDebugParameters()
        {
            if (theDebugData == null)
            {
                return;
            }

            // For example, a stored TorqueReverseTime of 8000 becomes the text "8000", and the
            // handler stores 8000 again.
            this.textBox_ReverseTime.Text = this.theDebugData.TorqueReverseTime.ToString();
            this.textBox_TorqueIns.Text = this.theDebugData.TorqueIns.ToString();
            // Maps the stored direction code back to its combo position, the reverse of the lookup
            // in CheckDebugParameters.
            this.comboBox_InitialDirection.SelectedIndex = (int)OscDebugHelper.initialDirectionValueIndex(this.theDebugData.TorqueInitDirection);

            // Resets the colors after loading. A stored TorqueIns above 100 would have just been
            // flagged orange by its TextChanged handler, and this clears that mark.
            Color correctColor = SystemColors.Window;
            this.textBox_ReverseTime.BackColor = correctColor;
            this.textBox_TorqueIns.BackColor = correctColor;
            this.comboBox_InitialDirection.BackColor = correctColor;
        }

        /// <summary>
        /// The data must be assigned before the Load calls. Setting the text boxes raises their
        /// TextChanged handlers, and those write into theDebugData.
        /// </summary>
        public void Attach(OscDebugData debugData)
        {
            // The reference is kept, not copied. Later edits in the pane and changes made by the
            // owner both act on the same object.
            this.theDebugData = debugData;

            // Gains load first, then the test fields. The two groups write disjoint properties, so
            // either order gives the same data.
            this.LoadGainParameters();
            this.LoadDebugParameters();
        }

        /// <summary>
        /// Disables Start, Stop and the auto-scope choice.
        /// </summary>
        public void UI_RejectResponse()
        {
            // Leaves no way to start or stop from the pane until UI_RejectStart or UI_RejectStop
            // is called.
            bool b = false;
            this.button_Start.Enabled = b;
            this.button_Stop.Enabled = b;
            this.checkBox_EnableAutoScope.Enabled = b;
        }

        /// <summary>
        /// Running state: only Stop is available, and the auto-scope choice is locked while the
        /// test runs.
        /// </summary>
        public void UI_RejectStart()
        {
            this.button_Start.Enabled = false;
            this.button_Stop.Enabled = true;
            this.checkBox_EnableAutoScope.Enabled = false;
        }

        /// <summary>
        /// Idle state: Start and the auto-scope choice are available again, and Stop is disabled.
        /// </summary>
        public void UI_RejectStop()
        {
            this.button_Start.Enabled = true;
            this.button_Stop.Enabled = false;
            this.checkBox_EnableAutoScope.Enabled = true;
        }

        /// <summary>
        /// WriteGain is raised only after both gains are valid and copied into the attached data.
        /// </summary>
        private void button_WriteGain_Click(object sender, EventArgs e)
        {
            // On failure the orange fields are the only feedback; no event is raised.
            if (this.CheckGainParameters())
            {
                if (this.WriteGain != null)
                {
                    this.WriteGain(this, e);
                }
            }
        }

        /// <summary>
        /// Stop is raised without any validation, so it works whatever the fields contain.
        /// </summary>
        private void button_Stop_Click(object sender, EventArgs e)
        {
            // The pane's own button states are not changed here. The owner does that through the
            // UI_Reject methods.
            if (this.TorqueDebugStop != null)
            {
                this.TorqueDebugStop(this, e);
            }
        }

        /// <summary>
        /// TorqueDebugStart is raised only when every debug field, and the gains under auto-write,
        /// pass validation.
        /// </summary>
        private void button_Start_Click(object sender, EventArgs e)
        {
            // Before Attach, CheckDebugParameters returns false, so the click does nothing.
            if (this.CheckDebugParameters())
            {
                if (this.TorqueDebugStart != null)
                {
                    this.TorqueDebugStart(this, e);
                }
            }
        }

        /// <summary>
        /// Live validation while typing. It uses the same rules as CheckDebugParameters but sets no
        /// error flag or message.
        /// </summary>
        private void textBox_ReverseTime_TextChanged(object sender, EventArgs e)
        {
            // Before Attach, only the color changes, because the write is guarded. Nothing is
            // saved for later, and Attach overwrites the text anyway.
            Color correct = SystemColors.Window;
            Color error = Color.Orange;

            string editText = this.textBox_ReverseTime.Text;
            ushort uint16Value = 0;
            if ((!string.IsNullOrEmpty(editText))
                && (UInt16.TryParse(editText, out uint16Value)))
            {
                // Unlike CheckDebugParameters, this handler does not return early on null data, so
                // fields are still colored before Attach.
                if (theDebugData != null)
                {
                    theDebugData.TorqueReverseTime = uint16Value;
                }
                this.textBox_ReverseTime.BackColor = correct;
            }
            else
            {
                this.textBox_ReverseTime.BackColor = error;
            }
        }

        /// <summary>
        /// Live check of the torque command. For example, "50" is stored as 50, "150" turns orange
        /// and keeps the old value, and "" turns orange.
        /// </summary>
        private void textBox_TorqueIns_TextChanged(object sender, EventArgs e)
        {
            Color correct = SystemColors.Window;
            Color error = Color.Orange;

            string editText = this.textBox_TorqueIns.Text;
            ushort uint16Value = 0;
            if ((!string.IsNullOrEmpty(editText))
                && (UInt16.TryParse(editText, out uint16Value)))
            {
                // Same 0 to 100 bound as in CheckDebugParameters, so both paths agree on what
                // Start will accept.
                if ((uint16Value >= 0) && (uint16Value <= 100))
                {
                    if (theDebugData != null)
                    {
                        theDebugData.TorqueIns = uint16Value;
                    }
                    this.textBox_TorqueIns.BackColor = correct;
                }
                else
                {
                    this.textBox_TorqueIns.BackColor = error;
                }
            }
            else
            {
                this.textBox_TorqueIns.BackColor = error;
            }
        }

        /// <summary>
        /// Live validation of Kp, with the same nonzero UInt16 rule as CheckGainParameters.
        /// </summary>
        private void textBox_Kp_TextChanged(object sender, EventArgs e)
        {
            // "0" parses but fails the nonzero test and turns orange. An empty box turns orange
            // too.
            Color correct = SystemColors.Window;
            Color error = Color.Orange;

            string editText = this.textBox_Kp.Text;
            ushort uint16Value = 0;
            if ((!string.IsNullOrEmpty(editText))
                && (UInt16.TryParse(editText, out uint16Value)) && (uint16Value > 0))
            {
                if (theDebugData != null)
                {
                    theDebugData.TorqueKp = uint16Value;
                }
                this.textBox_Kp.BackColor = correct;
            }
            else
            {
                this.textBox_Kp.BackColor = error;
            }
        }

        /// <summary>
        /// Live check of Ki, with the same nonzero UInt16 rule as Kp.
        /// </summary>
        private void textBox_Ki_TextChanged(object sender, EventArgs e)
        {
            Color correct = SystemColors.Window;
            Color error = Color.Orange;

            string editText = this.textBox_Ki.Text;
            ushort uint16Value = 0;
            if ((!string.IsNullOrEmpty(editText))
                && (UInt16.TryParse(editText, out uint16Value)) && (uint16Value > 0))
            {
                if (theDebugData != null)
                {
                    theDebugData.TorqueKi = uint16Value;
                }
                this.textBox_Ki.BackColor = correct;
            }
            else
            {
                this.textBox_Ki.BackColor = error;
            }
        }

        #region 鼠标停留文本框显示提示信息

        /// <summary>
        /// A new ToolTip is created on every hover and attached to the box. The delays are in
        /// milliseconds: about half a second before it shows, five seconds visible.
        /// </summary>
        private void textBox_TorqueIns_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip_showInfo = new ToolTip();
            toolTip_showInfo.AutoPopDelay = 5000;
            toolTip_showInfo.InitialDelay = 500;
            toolTip_showInfo.ReshowDelay = 500;
            toolTip_showInfo.ShowAlways = true;
            // The hint text comes from the resource key for the 0 to 100 percent range that the
            // handlers enforce.
            toolTip_showInfo.SetToolTip(this.textBox_TorqueIns, GetCommonString("Osci_Hundred_%"));
        }
        private void textBox_ReverseTime_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip_showInfo = new ToolTip();
            toolTip_showInfo.AutoPopDelay = 5000;
            toolTip_showInfo.InitialDelay = 500;
            toolTip_showInfo.ReshowDelay = 500;
            toolTip_showInfo.ShowAlways = true;
            // The hint matches the reverse time rule, any UInt16 value.
            toolTip_showInfo.SetToolTip(this.textBox_ReverseTime, GetCommonString("Osci_UInt16_125μs"));
        }
        private void textBox_Kp_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip_showInfo = new ToolTip();
            toolTip_showInfo.AutoPopDelay = 5000;
            toolTip_showInfo.InitialDelay = 500;
            toolTip_showInfo.ReshowDelay = 500;
            toolTip_showInfo.ShowAlways = true;
            // Kp and Ki share one hint key because they share the nonzero UInt16 rule.
            toolTip_showInfo.SetToolTip(this.textBox_Kp, GetCommonString("Osci_NotZeroUInt16"));
        }

        private void textBox_Ki_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip_showInfo = new ToolTip();
            toolTip_showInfo.AutoPopDelay = 5000;
            toolTip_showInfo.InitialDelay = 500;
            toolTip_showInfo.ReshowDelay = 500;
            toolTip_showInfo.ShowAlways = true;
            toolTip_showInfo.SetToolTip(this.textBox_Ki, GetCommonString("Osci_NotZeroUInt16"));
        }
        #endregion 鼠标停留文本框显示提示信息

        #region 选中无项，指示灯常亮
        /// <summary>
        /// Orange when the combo's Text is null, otherwise the standard control color. It is first
        /// raised when Initialize selects item 0.
        /// </summary>
        private void comboBox_InitialDirection_TextChanged(object sender, EventArgs e)
        {
            if (this.comboBox_InitialDirection.Text == null)
            {
                label_Color1.BackColor = Color.Orange;
            }
            else
            {
                label_Color1.BackColor = SystemColors.Control;
            }
        }
        #endregion

        /// <summary>
        /// Same delays as the field tooltips, shown as a fading balloon over the help icon.
        /// </summary>
        private void help_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip_showInfo = new ToolTip();
            toolTip_showInfo.UseFading = true;
            toolTip_showInfo.IsBalloon = true;
            toolTip_showInfo.AutoPopDelay = 5000;
            toolTip_showInfo.InitialDelay = 500;
            toolTip_showInfo.ReshowDelay = 500;
            toolTip_showInfo.ShowAlways = true;
            toolTip_showInfo.SetToolTip(this.pictureBox_help, GetCommonString("Motor_kpkiTips"));
        }

        /// <summary>
        /// Single point where this pane looks up localized strings, used for captions, tooltips and
        /// the error message.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
        
        /// <summary>
        /// Raised from the click handlers on the UI thread with the pane as sender. Each is
        /// null-checked before the call because it has no subscriber until the owner adds one.
        /// </summary>
        public event EventHandler<EventArgs> TorqueDebugStart;
        public event EventHandler<EventArgs> TorqueDebugStop;
        public event EventHandler<EventArgs> WriteGain;

        /// <summary>
        /// Disposes the designer component container, if any, before the base control disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: three 200 by 240 group boxes side by side at x = 3, 208 and 414.
        /// Defaults: Kp 600, Ki 1000, torque command 3, reverse time 8000, both check boxes
        /// checked, and Stop disabled, so the pane starts in the idle state.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_DebugParameters = new System.Windows.Forms.GroupBox();
            this.label_Color1 = new System.Windows.Forms.Label();
            this.label_InitialDirection = new System.Windows.Forms.Label();
            this.comboBox_InitialDirection = new System.Windows.Forms.ComboBox();
            this.textBox_TorqueIns = new System.Windows.Forms.TextBox();
            this.label_ReverseTime = new System.Windows.Forms.Label();
            this.label_TorqueIns = new System.Windows.Forms.Label();
            this.label_TorqueInsUnit = new System.Windows.Forms.Label();
            this.label_ReverseTimeUnit = new System.Windows.Forms.Label();
            this.textBox_ReverseTime = new System.Windows.Forms.TextBox();
            this.groupBox_Operation = new System.Windows.Forms.GroupBox();
            this.checkBox_EnableAutoScope = new System.Windows.Forms.CheckBox();
            this.button_Stop = new System.Windows.Forms.Button();
            this.button_Start = new System.Windows.Forms.Button();
            this.groupBox_GainParameters = new System.Windows.Forms.GroupBox();
            this.checkBox_AutoWriteGain = new System.Windows.Forms.CheckBox();
            this.button_WriteGainParameters = new System.Windows.Forms.Button();
            this.textBox_Kp = new System.Windows.Forms.TextBox();
            this.label_Kp = new System.Windows.Forms.Label();
            this.label_Ki = new System.Windows.Forms.Label();
            this.textBox_Ki = new System.Windows.Forms.TextBox();
            this.pictureBox_help = new System.Windows.Forms.PictureBox();
            this.groupBox_DebugParameters.SuspendLayout();
            this.groupBox_Operation.SuspendLayout();
            this.groupBox_GainParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_DebugParameters
            // 
            this.groupBox_DebugParameters.Controls.Add(this.label_Color1);
            this.groupBox_DebugParameters.Controls.Add(this.label_InitialDirection);
            this.groupBox_DebugParameters.Controls.Add(this.comboBox_InitialDirection);
            this.groupBox_DebugParameters.Controls.Add(this.textBox_TorqueIns);
            this.groupBox_DebugParameters.Controls.Add(this.label_ReverseTime);
            this.groupBox_DebugParameters.Controls.Add(this.label_TorqueIns);
            this.groupBox_DebugParameters.Controls.Add(this.label_TorqueInsUnit);
            this.groupBox_DebugParameters.Controls.Add(this.label_ReverseTimeUnit);
            this.groupBox_DebugParameters.Controls.Add(this.textBox_ReverseTime);
            this.groupBox_DebugParameters.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_DebugParameters.Location = new System.Drawing.Point(208, 3);
            this.groupBox_DebugParameters.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_DebugParameters.Name = "groupBox_DebugParameters";
            this.groupBox_DebugParameters.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_DebugParameters.Size = new System.Drawing.Size(200, 240);
            this.groupBox_DebugParameters.TabIndex = 0;
            this.groupBox_DebugParameters.TabStop = false;
            this.groupBox_DebugParameters.Text = "转矩调试参数";
            // 
            // label_Color1
            // 
            this.label_Color1.Location = new System.Drawing.Point(139, 45);
            this.label_Color1.Name = "label_Color1";
            this.label_Color1.Size = new System.Drawing.Size(8, 25);
            this.label_Color1.TabIndex = 200;
            // 
            // label_InitialDirection
            // 
            this.label_InitialDirection.AutoSize = true;
            this.label_InitialDirection.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_InitialDirection.Location = new System.Drawing.Point(23, 25);
            this.label_InitialDirection.Name = "label_InitialDirection";
            this.label_InitialDirection.Size = new System.Drawing.Size(56, 17);
            this.label_InitialDirection.TabIndex = 199;
            this.label_InitialDirection.Text = "初始方向";
            this.label_InitialDirection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_InitialDirection
            // 
            this.comboBox_InitialDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_InitialDirection.FormattingEnabled = true;
            this.comboBox_InitialDirection.Location = new System.Drawing.Point(26, 45);
            this.comboBox_InitialDirection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_InitialDirection.Name = "comboBox_InitialDirection";
            this.comboBox_InitialDirection.Size = new System.Drawing.Size(104, 25);
            this.comboBox_InitialDirection.TabIndex = 198;
            // 
            // textBox_TorqueIns
            // 
            this.textBox_TorqueIns.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_TorqueIns.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_TorqueIns.Location = new System.Drawing.Point(26, 98);
            this.textBox_TorqueIns.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_TorqueIns.Name = "textBox_TorqueIns";
            this.textBox_TorqueIns.Size = new System.Drawing.Size(105, 23);
            this.textBox_TorqueIns.TabIndex = 192;
            this.textBox_TorqueIns.Text = "3";
            // 
            // label_ReverseTime
            // 
            this.label_ReverseTime.AutoSize = true;
            this.label_ReverseTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ReverseTime.Location = new System.Drawing.Point(24, 129);
            this.label_ReverseTime.Name = "label_ReverseTime";
            this.label_ReverseTime.Size = new System.Drawing.Size(56, 17);
            this.label_ReverseTime.TabIndex = 196;
            this.label_ReverseTime.Text = "翻转时间";
            this.label_ReverseTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TorqueIns
            // 
            this.label_TorqueIns.AutoSize = true;
            this.label_TorqueIns.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TorqueIns.Location = new System.Drawing.Point(23, 79);
            this.label_TorqueIns.Name = "label_TorqueIns";
            this.label_TorqueIns.Size = new System.Drawing.Size(56, 17);
            this.label_TorqueIns.TabIndex = 193;
            this.label_TorqueIns.Text = "转矩指令";
            this.label_TorqueIns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TorqueInsUnit
            // 
            this.label_TorqueInsUnit.AutoSize = true;
            this.label_TorqueInsUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TorqueInsUnit.Location = new System.Drawing.Point(134, 101);
            this.label_TorqueInsUnit.Name = "label_TorqueInsUnit";
            this.label_TorqueInsUnit.Size = new System.Drawing.Size(19, 17);
            this.label_TorqueInsUnit.TabIndex = 194;
            this.label_TorqueInsUnit.Text = "%";
            // 
            // label_ReverseTimeUnit
            // 
            this.label_ReverseTimeUnit.AutoSize = true;
            this.label_ReverseTimeUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ReverseTimeUnit.Location = new System.Drawing.Point(134, 151);
            this.label_ReverseTimeUnit.Name = "label_ReverseTimeUnit";
            this.label_ReverseTimeUnit.Size = new System.Drawing.Size(25, 17);
            this.label_ReverseTimeUnit.TabIndex = 197;
            this.label_ReverseTimeUnit.Text = "ms";
            // 
            // textBox_ReverseTime
            // 
            this.textBox_ReverseTime.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ReverseTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_ReverseTime.Location = new System.Drawing.Point(26, 148);
            this.textBox_ReverseTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_ReverseTime.Name = "textBox_ReverseTime";
            this.textBox_ReverseTime.Size = new System.Drawing.Size(105, 23);
            this.textBox_ReverseTime.TabIndex = 195;
            this.textBox_ReverseTime.Text = "8000";
            // 
            // groupBox_Operation
            // 
            this.groupBox_Operation.Controls.Add(this.checkBox_EnableAutoScope);
            this.groupBox_Operation.Controls.Add(this.button_Stop);
            this.groupBox_Operation.Controls.Add(this.button_Start);
            this.groupBox_Operation.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_Operation.Location = new System.Drawing.Point(414, 3);
            this.groupBox_Operation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_Operation.Name = "groupBox_Operation";
            this.groupBox_Operation.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_Operation.Size = new System.Drawing.Size(200, 240);
            this.groupBox_Operation.TabIndex = 2;
            this.groupBox_Operation.TabStop = false;
            this.groupBox_Operation.Text = "转矩调试操作";
            // 
            // checkBox_EnableAutoScope
            // 
            this.checkBox_EnableAutoScope.AutoSize = true;
            this.checkBox_EnableAutoScope.Checked = true;
            this.checkBox_EnableAutoScope.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_EnableAutoScope.Location = new System.Drawing.Point(26, 151);
            this.checkBox_EnableAutoScope.Name = "checkBox_EnableAutoScope";
            this.checkBox_EnableAutoScope.Size = new System.Drawing.Size(111, 21);
            this.checkBox_EnableAutoScope.TabIndex = 147;
            this.checkBox_EnableAutoScope.Text = "自动控制示波器";
            this.checkBox_EnableAutoScope.UseVisualStyleBackColor = true;
            // 
            // button_Stop
            // 
            this.button_Stop.Enabled = false;
            this.button_Stop.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Stop.Location = new System.Drawing.Point(24, 95);
            this.button_Stop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(116, 30);
            this.button_Stop.TabIndex = 146;
            this.button_Stop.Text = "停止";
            this.button_Stop.UseVisualStyleBackColor = true;
            // 
            // button_Start
            // 
            this.button_Start.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Start.Location = new System.Drawing.Point(24, 42);
            this.button_Start.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(116, 30);
            this.button_Start.TabIndex = 145;
            this.button_Start.Text = "开始";
            this.button_Start.UseVisualStyleBackColor = true;
            // 
            // groupBox_GainParameters
            // 
            this.groupBox_GainParameters.Controls.Add(this.pictureBox_help);
            this.groupBox_GainParameters.Controls.Add(this.checkBox_AutoWriteGain);
            this.groupBox_GainParameters.Controls.Add(this.button_WriteGainParameters);
            this.groupBox_GainParameters.Controls.Add(this.textBox_Kp);
            this.groupBox_GainParameters.Controls.Add(this.label_Kp);
            this.groupBox_GainParameters.Controls.Add(this.label_Ki);
            this.groupBox_GainParameters.Controls.Add(this.textBox_Ki);
            this.groupBox_GainParameters.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_GainParameters.Location = new System.Drawing.Point(3, 3);
            this.groupBox_GainParameters.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox_GainParameters.Name = "groupBox_GainParameters";
            this.groupBox_GainParameters.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox_GainParameters.Size = new System.Drawing.Size(200, 240);
            this.groupBox_GainParameters.TabIndex = 3;
            this.groupBox_GainParameters.TabStop = false;
            this.groupBox_GainParameters.Text = "转矩环增益参数";
            // 
            // checkBox_AutoWriteGain
            // 
            this.checkBox_AutoWriteGain.AutoSize = true;
            this.checkBox_AutoWriteGain.Checked = true;
            this.checkBox_AutoWriteGain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AutoWriteGain.Location = new System.Drawing.Point(17, 198);
            this.checkBox_AutoWriteGain.Name = "checkBox_AutoWriteGain";
            this.checkBox_AutoWriteGain.Size = new System.Drawing.Size(111, 21);
            this.checkBox_AutoWriteGain.TabIndex = 231;
            this.checkBox_AutoWriteGain.Text = "调试时自动写入";
            this.checkBox_AutoWriteGain.UseVisualStyleBackColor = true;
            // 
            // button_WriteGainParameters
            // 
            this.button_WriteGainParameters.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_WriteGainParameters.Location = new System.Drawing.Point(17, 142);
            this.button_WriteGainParameters.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_WriteGainParameters.Name = "button_WriteGainParameters";
            this.button_WriteGainParameters.Size = new System.Drawing.Size(104, 30);
            this.button_WriteGainParameters.TabIndex = 148;
            this.button_WriteGainParameters.Text = "写入增益参数";
            this.button_WriteGainParameters.UseVisualStyleBackColor = true;
            // 
            // textBox_Kp
            // 
            this.textBox_Kp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Kp.Location = new System.Drawing.Point(17, 46);
            this.textBox_Kp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_Kp.Name = "textBox_Kp";
            this.textBox_Kp.Size = new System.Drawing.Size(105, 23);
            this.textBox_Kp.TabIndex = 225;
            this.textBox_Kp.Text = "600";
            // 
            // label_Kp
            // 
            this.label_Kp.AutoSize = true;
            this.label_Kp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Kp.Location = new System.Drawing.Point(17, 26);
            this.label_Kp.Name = "label_Kp";
            this.label_Kp.Size = new System.Drawing.Size(72, 17);
            this.label_Kp.TabIndex = 226;
            this.label_Kp.Text = "比例增益Kp";
            this.label_Kp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Ki
            // 
            this.label_Ki.AutoSize = true;
            this.label_Ki.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Ki.Location = new System.Drawing.Point(17, 78);
            this.label_Ki.Name = "label_Ki";
            this.label_Ki.Size = new System.Drawing.Size(67, 17);
            this.label_Ki.TabIndex = 229;
            this.label_Ki.Text = "积分增益Ki";
            this.label_Ki.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Ki
            // 
            this.textBox_Ki.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Ki.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Ki.Location = new System.Drawing.Point(17, 99);
            this.textBox_Ki.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_Ki.Name = "textBox_Ki";
            this.textBox_Ki.Size = new System.Drawing.Size(105, 23);
            this.textBox_Ki.TabIndex = 228;
            this.textBox_Ki.Text = "1000";
            // 
            // pictureBox_help
            // 
            this.pictureBox_help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_help.Location = new System.Drawing.Point(127, 151);
            this.pictureBox_help.Name = "pictureBox_help";
            this.pictureBox_help.Size = new System.Drawing.Size(18, 18);
            this.pictureBox_help.TabIndex = 232;
            this.pictureBox_help.TabStop = false;
            // 
            // TorqueDebugPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_GainParameters);
            this.Controls.Add(this.groupBox_Operation);
            this.Controls.Add(this.groupBox_DebugParameters);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TorqueDebugPane";
            this.Size = new System.Drawing.Size(657, 268);
            this.groupBox_DebugParameters.ResumeLayout(false);
            this.groupBox_DebugParameters.PerformLayout();
            this.groupBox_Operation.ResumeLayout(false);
            this.groupBox_Operation.PerformLayout();
            this.groupBox_GainParameters.ResumeLayout(false);
            this.groupBox_GainParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
