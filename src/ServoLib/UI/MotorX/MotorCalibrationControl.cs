/*
 * Edits the two pole calibration settings and raises start and stop events for the host, which
 * runs the alignment and pushes results back. The host calls Attach first, which copies the wizard
 * data into the controls; without it, start does nothing because the settings cannot be stored. On
 * start, the settings are parsed and written back into the same wizard data, the calibration graph
 * is loaded to match the direction identification switch, and then MagneticPoleAlignStart is
 * raised. The host then calls the Update_ methods to show the offset and monitored values, and
 * CommStart_Update and CommStop_Update to lock and unlock the inputs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ServoLib.UI.LanguageX;
using ServoLib.Data;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI.MotorX
{
    /// <summary>
    /// Step 3 of the motor form: one-click pole calibration. It holds the vector intensity and the
    /// direction identification switch the pole alignment worker reads from the wizard data, the
    /// calibration state graph, the offset found and the monitored encoder and hall values.
    /// </summary>
    public partial class MotorCalibrationControl : UserControl
    {
        /// <summary>
        /// Shared signature of the four message events; the host decides how each kind of message
        /// is shown.
        /// </summary>
        public delegate void ShowMessage(string message);

        AxisInfo theAxisInfo = null;
        DriveInfo theDrvInfo = null;
        /// <summary>
        /// Null until Attach; every method that reads it returns early or returns false while it is
        /// null.
        /// </summary>
        MotorWizardDataX theWizardData = null;

        // Default of MotorWizardDataX.VectorIntensity.
        const string DefaultVectorIntensity = "12";

        public event ShowMessage ShowErrorMessage;
        /// <summary>
        /// Raises the event only when a handler is attached, since invoking an event with no
        /// subscribers would throw NullReferenceException.
        /// </summary>
        protected void Status_ShowErrorMessage(string message)
        {
            if (ShowErrorMessage != null)
            {
                ShowErrorMessage(message);
            }
        }

        public event ShowMessage ShowOkMessage;
        protected void Status_ShowOKMessage(string message)
        {
            if (ShowOkMessage != null)
            {
                ShowOkMessage(message);
            }
        }

        public event ShowMessage ShowWarningMessage;
        protected void Status_ShowWarningMessage(string message)
        {
            if (ShowWarningMessage != null)
            {
                ShowWarningMessage(message);
            }
        }

        public event ShowMessage ShowNormalMessage;
        protected void Status_ShowNormalMessage(string message)
        {
            if (ShowNormalMessage != null)
            {
                ShowNormalMessage(message);
            }
        }

        /// <summary>
        /// Raised by the start and stop buttons; start is raised only after the settings were
        /// stored successfully.
        /// </summary>
        public event EventHandler<EventArgs> MagneticPoleAlignStart;
        public event EventHandler<EventArgs> MagneticPoleAlignStop;

        public MotorCalibrationControl()
        {
            InitializeComponent();

            LoadUiText();
            // Double buffering with all painting in WM_PAINT keeps the graph from flickering while
            // it redraws.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.Dock = DockStyle.Fill;

            button_Start.Click += new EventHandler(button_Start_Click);
            button_Stop.Click += new EventHandler(button_Stop_Click);
            checkBox_DirectionIdentification.CheckedChanged += new EventHandler(checkBox_DirectionIdentification_CheckedChanged);
            textBox_VectorIntensity.MouseHover += new EventHandler(textBox_VectorIntensity_MouseHover);
        }

        /// <summary>
        /// Passing a null wizard leaves the controls as they are. Setting Checked to a new value
        /// fires CheckedChanged, which reloads the graph state.
        /// </summary>
        public void Attach(DriveInfo drvInfo, MotorWizardDataX wizardData, AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;
            theDrvInfo = drvInfo;
            theWizardData = wizardData;

            if (theWizardData != null)
            {
                textBox_VectorIntensity.Text = theWizardData.VectorIntensity.ToString();
                checkBox_DirectionIdentification.Checked = theWizardData.EnableDirectionIdentification;
            }
        }

        void LoadUiText()
        {
            button_Start.Text = GetCommonString("Motor_OneClickCalibration");
            button_Stop.Text = GetCommonString("Motor_StopCalibration");
            groupBox_Param.Text = GetCommonString("Motor_Calibration");
            label_VectorIntensity.Text = GetCommonString("Motor_VectorIntensity");
            checkBox_DirectionIdentification.Text = GetCommonString("Motor_EnableDirectionIdentification");
            label_MagneticPoleOffset.Text = GetCommonString("Motor_ShowMagneticPoleOffset");
            groupBox_Monitor.Text = GetCommonString("Motor_MonitorParam");
            label_SingleTurnAbs.Text = GetCommonString("Motor_SingleTurnAbsPosition");
            label_EncoderTurns.Text = GetCommonString("Motor_EncoderTurns");
            label_HallState.Text = GetCommonString("Motor_HALLState");
        }

        void button_Start_Click(object sender, EventArgs e)
        {
            // The worker takes its settings from the wizard data, so they are stored first.
            if (!WriteParameters_Update())
            {
                return;
            }

            // Reads the value just written from the checkbox, so the graph matches what the worker
            // will use.
            if (theWizardData.EnableDirectionIdentification)
            {
                graph_Calibration1.LoadState2();
            }
            else
            {
                graph_Calibration1.LoadState();
            }

            if (MagneticPoleAlignStart != null)
            {
                MagneticPoleAlignStart(this, e);
            }
        }

        void button_Stop_Click(object sender, EventArgs e)
        {
            if (MagneticPoleAlignStop != null)
            {
                MagneticPoleAlignStop(this, e);
            }
        }

        /// <summary>
        /// Keeps the graph's state set in line with the switch even before a start, then calls
        /// ChangeState(-1) on the freshly loaded set.
        /// </summary>
        void checkBox_DirectionIdentification_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DirectionIdentification.Checked)
            {
                graph_Calibration1.LoadState2();
            }
            else
            {
                graph_Calibration1.LoadState();
            }
            graph_Calibration1.ChangeState(-1);
        }

        void textBox_VectorIntensity_MouseHover(object sender, EventArgs e)
        {
            // The two tip strings are joined with CRLF so the tooltip shows them on two lines.
            toolTip1.SetToolTip(textBox_VectorIntensity, GetCommonString("Motor_VectorIntensityTip1") + "\r\n" + GetCommonString("Motor_VectorIntensityTip2"));
        }

        /// <summary>
        /// Stores the vector intensity and the direction identification switch in the wizard data.
        /// A value that is not a 16-bit unsigned number is marked and left out.
        /// </summary>
        public bool WriteParameters_Update()
        {
            if (theWizardData == null)
            {
                // Without wizard data the start click stops here and no event is raised.
                return false;
            }

            ushort value;
            // Trim lets surrounding spaces pass, so "12 " is accepted as 12. "70000", "-1" or an
            // empty box fail the parse: the box turns orange, the wizard data keeps its old values
            // and the method returns false.
            if (!UInt16.TryParse(textBox_VectorIntensity.Text.Trim(), out value))
            {
                textBox_VectorIntensity.BackColor = Color.Orange;
                return false;
            }
            // Clears the orange mark left by an earlier failed parse.
            textBox_VectorIntensity.BackColor = Color.White;

            theWizardData.VectorIntensity = value;
            // The switch is stored only when the intensity parsed, so the two values always change
            // together.
            theWizardData.EnableDirectionIdentification = checkBox_DirectionIdentification.Checked;
            return true;
        }

        public void SetDefaultParamAfterCheckError()
        {
            // Changes only the text; the wizard data keeps its value until the next
            // WriteParameters_Update.
            textBox_VectorIntensity.Text = DefaultVectorIntensity;
        }

        public void Update_VectorIntensity(string text)
        {
            textBox_VectorIntensity.Text = text;
        }

        public void Update_textBox_MagneticPoleOffset()
        {
            if (theWizardData == null)
            {
                return;
            }
            // Called by the host after the alignment has set the offset; it is a no-op before
            // Attach.
            textBox_MagneticPoleOffset.Text = theWizardData.MagneticPoleOffset.ToString();
        }

        public void Update_MotorMonitorParam()
        {
            if (theWizardData == null)
            {
                return;
            }
            textBox_SingleTurnAbs.Text = theWizardData.EncoderSingleTurnAbs.ToString();
            textBox_EncoderTurns.Text = theWizardData.EncoderTurns.ToString();
            textBox_HallState.Text = theWizardData.HallState.ToString();
        }

        /// <summary>
        /// Locks the inputs and the start button while the alignment runs; stop stays usable.
        /// </summary>
        public void CommStart_Update()
        {
            bool enabled = false;
            button_Start.Enabled = enabled;
            textBox_VectorIntensity.Enabled = enabled;
            checkBox_DirectionIdentification.Enabled = enabled;
            // Stop stays enabled so a running alignment can be stopped.
            button_Stop.Enabled = true;
        }

        public void CommStop_Update()
        {
            bool enabled = true;
            button_Start.Enabled = enabled;
            textBox_VectorIntensity.Enabled = enabled;
            checkBox_DirectionIdentification.Enabled = enabled;
            // Stop is disabled until the next CommStart_Update.
            button_Stop.Enabled = false;
        }

        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
