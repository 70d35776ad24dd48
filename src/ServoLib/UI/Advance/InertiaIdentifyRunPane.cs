/*
 * Provides the panel for running inertia identification on a servo drive: the user enters move
 * distance, speed, acceleration and an initial inertia ratio, sees a motion profile graph, and
 * sends commands through events. Attach must be called first to supply the shared data objects
 * that validation writes into and the motion calculation reads from. Every text edit re-validates
 * the fields, copies the valid values into the identification data, recomputes the motion data and
 * redraws the graph. The Run button repeats that check and raises Run only when both validation
 * and calculation succeed. The host drives the status labels and button enabling through the
 * public Show and Comm methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ServoLib.Language;

namespace ServoLib.UI.Advance
{
    public partial class InertiaIdentifyRunPane : UserControl
    {
        /// <summary>
        /// Stores both data objects and hands the motion data to the graph pane so that it draws
        /// from the same instance that CalculateMotionParameters fills in. Until this is called,
        /// any edit that passes a range check would write to a null reference.
        /// </summary>
        public void Attach(InertiaIdentifyData data, InertiaIdentifyMotionData motionData)
        {
            theInertiaIdentifyData = data;
            theMotionData = motionData;
            if (theGraphPane != null)
            {
                theGraphPane.Attach(theMotionData);
                theGraphPane.RefreshMotionGraph();
            }
        }

        /// <summary>
        /// Holds the user-entered move settings and the before and after inertia ratios. Validation
        /// writes to it, and LoadParameters and CalculateMotionParameters read from it.
        /// </summary>
        InertiaIdentifyData theInertiaIdentifyData = null;
        InertiaIdentifyMotionData theMotionData = null;

        /// <summary>
        /// Raised with no checks so the host can switch drive enable. The run events are raised
        /// only after validation and the motion calculation both succeed.
        /// </summary>
        public event EventHandler<EventArgs> ToggleSon;
        public event EventHandler<EventArgs> RunCycle;
        public event EventHandler<EventArgs> RunForward;
        public event EventHandler<EventArgs> RunReverse;
        public event EventHandler<EventArgs> Stop;
        public event EventHandler<EventArgs> Run;

        /// <summary>
        /// Drive-enable note styles: normal is gray on black, active is green, warning is orange
        /// and error is red, each with white text. Only the text and colors change here.
        /// </summary>
        public void SON_ShowNormalMessage(String message)
        {
            label_SonNote.Text = message;
            label_SonNote.BackColor = Color.LightGray;
            label_SonNote.ForeColor = Color.Black;
        }
        public void SON_ShowActiveMessage(String message)
        {
            label_SonNote.Text = message;
            label_SonNote.BackColor = Color.Green;
            label_SonNote.ForeColor = Color.White;
        }
        public void SON_ShowWarningMessage(String message)
        {
            label_SonNote.Text = message;
            label_SonNote.BackColor = Color.Orange;
            label_SonNote.ForeColor = Color.White;
        }
        public void SON_ShowErrorMessage(String message)
        {
            label_SonNote.Text = message;
            label_SonNote.BackColor = Color.Red;
            label_SonNote.ForeColor = Color.White;
        }

        /// <summary>
        /// Bottom status line, with the same color scheme as the enable note but dark green for OK
        /// and dark orange for warnings.
        /// </summary>
        public void Status_ShowOKMessage(String message)
        {
            label_Message.BackColor = Color.DarkGreen;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }
        public void Status_ShowErrorMessage(String message)
        {
            label_Message.BackColor = Color.Red;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }
        public void Status_ShowWarningMessage(String message)
        {
            label_Message.BackColor = Color.DarkOrange;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }
        public void Status_ShowNormalMessage(String message)
        {
            label_Message.BackColor = Color.LightGray;
            label_Message.ForeColor = Color.Black;
            label_Message.Text = message;
        }

        /// <summary>
        /// Disables the enable and Run buttons while the host talks to the drive, so no second
        /// command can start. CommEnd_Update turns them back on.
        /// </summary>
        public void CommStart_Update()
        {
            button_ToggleSon.Enabled = false;
            button_Run.Enabled = false;
        }

        public void CommEnd_Update()
        {
            button_ToggleSon.Enabled = true;
            button_Run.Enabled = true;
        }

        /// <summary>
        /// Shows the before and after ratios from the data and redraws the graph from the move
        /// values already stored. It does not read the text boxes, so edits the user has not
        /// validated are not used.
        /// </summary>
        public void LoadParameters()
        {
            if (theInertiaIdentifyData == null)
            {
                return;
            }
            textBox_OldInertiaRatio.Text = theInertiaIdentifyData.OldInertiaRatio.ToString();
            textBox_NewInertiaRatio.Text = theInertiaIdentifyData.NewInertiaRatio.ToString();
            if (CalculateMotionParameters())
            {
                theGraphPane.RefreshMotionGraph();
            }
        }

        public InertiaIdentifyRunPane()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Localized text replaces the designer's fixed strings. Double buffering cuts flicker when
        /// colors change. Setting SelectedIndex from code does not raise SelectionChangeCommitted,
        /// so the text boxes keep their designer values 10/500/10000, which match preset 1.
        /// </summary>
        private void Initialize()
        {
            LoadUiText();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            pictureBox_Warning.Image = Resource.Warning_48x48;

            String[] InitComboItems =
            {
                GetCommonString("MotionParamGroup") + " 1",
                GetCommonString("MotionParamGroup") + " 2",
                GetCommonString("MotionParamGroup") + " 3",
                GetCommonString("MotionParamGroup") + " 4",
            };
            comboBox_ParamGroup.Items.Clear();
            comboBox_ParamGroup.Items.AddRange(InitComboItems);
            comboBox_ParamGroup.SelectedIndex = 0;
        }

        private void LoadUiText()
        {
            label_Info.Text = GetCommonString("InertiaIdentifyRun_SafeTips");
            label_SonNote.Text = GetCommonString("InertiaIdentifyRun_SwitchDrvEnable");
            button_ToggleSon.Text = GetCommonString("InertiaIdentifyRun_EnableOnOff");
            label_Message.Text = GetCommonString("InertiaIdentifyRun_OperationTips");

            label3.Text = GetCommonString("InertiaIdentifyRun_UnitAcc");
            label2.Text = GetCommonString("InertiaIdentifyRun_UnitSpeed");
            label4.Text = GetCommonString("InertiaIdentifyRun_UnitDistance");

            label8.Text = GetCommonString("InertiaIdentifyRun_MoveAcc");
            label7.Text = GetCommonString("InertiaIdentifyRun_MoveDist");
            label6.Text = GetCommonString("InertiaIdentifyRun_MoveSpeed");

            label5.Text = GetCommonString("InertiaIdentifyRun_InertiaRatioAfter");
            label9.Text = GetCommonString("InertiaIdentifyRun_InertiaRatioBefore");

            label12.Text = GetCommonString("InertiaIdentifyRun_SelectScheme");
            label11.Text = GetCommonString("InertiaIdentifyRun_CyclesTime");
            label1.Text = GetCommonString("InertiaIdentifyRun_RangeCycles");
            button_Run.Text = GetCommonString("InertiaId_Run");
        }


        /// <summary>
        /// Raises the event only when someone has subscribed. Turning the enable on or off is left
        /// to the subscriber.
        /// </summary>
        private void button_ToggleSon_Click(object sender, EventArgs e)
        {
            if (ToggleSon != null)
            {
                ToggleSon(this, e);
            }
        }

        /// <summary>
        /// Checks each of the four fields on its own. An empty, unparsable or out-of-range field
        /// turns orange and leaves its stored value unchanged. A field that passes turns white and
        /// is written to the data at once, even if another field fails. For example, distance "40"
        /// with speed "500" keeps the old distance, stores speed 500 and returns false. Accepted
        /// ranges are distance 1–30, speed 10–1000, acceleration 100–50000 and initial ratio
        /// 0–5000.
        /// </summary>
        private bool TestParameter_CheckAndUpdate(Boolean ignoreRunCycleCount)
        {
            Boolean Anomaly = false;
            Color ColorOK = Color.Green;
            Color ColorBackNormal = Color.White;
            Color ColorBackAnomaly = Color.Orange;

            //移动距离
            String stxt1 = textBox_MoveDistance.Text;
            if (String.IsNullOrEmpty(stxt1))
            {
                Anomaly = true;
                textBox_MoveDistance.BackColor = ColorBackAnomaly;
            }
            else
            {
                float ist1 = 0;
                if (float.TryParse(stxt1, out ist1))
                {
                    if (ist1 >= 1 && ist1 <= 30)
                    {
                        textBox_MoveDistance.BackColor = ColorBackNormal;
                        theInertiaIdentifyData.MoveDistance = ist1;
                    }
                    else
                    {
                        Anomaly = true;
                        textBox_MoveDistance.BackColor = ColorBackAnomaly;
                    }
                }
                else
                {
                    Anomaly = true;
                    textBox_MoveDistance.BackColor = ColorBackAnomaly;
                }
            }

            //移动速度
            String stxt2 = textBox_MoveSpeed.Text;
            if (String.IsNullOrEmpty(stxt2))
            {
                Anomaly = true;
                textBox_MoveSpeed.BackColor = ColorBackAnomaly;
            }
            else
            {
                float ist2 = 0;
                if (float.TryParse(stxt2, out ist2))
                {
                    if (ist2 >= 10 && ist2 <= 1000)
                    {
                        textBox_MoveSpeed.BackColor = ColorBackNormal;
                        theInertiaIdentifyData.MoveSpeed = ist2;
                    }
                    else
                    {
                        Anomaly = true;
                        textBox_MoveSpeed.BackColor = ColorBackAnomaly;
                    }
                }
                else
                {
                    Anomaly = true;
                    textBox_MoveSpeed.BackColor = ColorBackAnomaly;
                }
            }

            //移动加速度
            String stxt3 = textBox_MoveAcceleration.Text;
            if (String.IsNullOrEmpty(stxt3))
            {
                Anomaly = true;
                textBox_MoveAcceleration.BackColor = ColorBackAnomaly;
            }
            else
            {
                float ist3 = 0;
                if (float.TryParse(stxt3, out ist3))
                {
                    if (ist3 >= 100 && ist3 <= 50000)
                    {
                        textBox_MoveAcceleration.BackColor = ColorBackNormal;
                        theInertiaIdentifyData.MoveAcceleration = ist3;
                    }
                    else
                    {
                        Anomaly = true;
                        textBox_MoveAcceleration.BackColor = ColorBackAnomaly;
                    }
                }
                else
                {
                    Anomaly = true;
                    textBox_MoveAcceleration.BackColor = ColorBackAnomaly;
                }
            }

            //初始惯量比
            String stxt5 = textBox_InitInertiaRatio.Text;
            if (String.IsNullOrEmpty(stxt5))
            {
                Anomaly = true;
                textBox_InitInertiaRatio.BackColor = ColorBackAnomaly;
            }
            else
            {
                UInt16 iInitInertiaRatio = 0;
                // UInt16 parsing already rejects negative, fractional or over-65535 input, so
                // those values also come out anomalous.
                if (UInt16.TryParse(stxt5, out iInitInertiaRatio))
                {
                    if (iInitInertiaRatio >= 0 && iInitInertiaRatio <= 5000)
                    {
                        textBox_InitInertiaRatio.BackColor = ColorBackNormal;
                        theInertiaIdentifyData.InitInertiaRatio = iInitInertiaRatio;
                    }
                    else
                    {
                        Anomaly = true;
                        textBox_InitInertiaRatio.BackColor = ColorBackAnomaly;
                    }
                }
                else
                {
                    Anomaly = true;
                    textBox_InitInertiaRatio.BackColor = ColorBackAnomaly;
                }

            }


            // The status line reports the combined result of all fields and overwrites any earlier
            // message there.
            if (Anomaly == true)
            {
                String message = GetCommonString("ParamVerifyError_UnableStartInertia");
                Status_ShowErrorMessage(message);
            }
            else
            {
                String message = GetCommonString("ParamVerifyOk");
                Status_ShowNormalMessage(message);
            }

            return !Anomaly;
        }

        /// <summary>
        /// Returns false with no message when either data object is missing. This lets
        /// LoadParameters and the edit handlers run safely before Attach. If the calculation
        /// rejects the stored distance, speed and acceleration, the status line shows an error.
        /// </summary>
        private Boolean CalculateMotionParameters()
        {
            if (theMotionData == null)
            {
                return false;
            }
            if (theInertiaIdentifyData == null)
            {
                return false;
            }
            // Reads the values stored in the data, not the text boxes, so after a failed field
            // this uses the last value that passed for it.
            Boolean IsValid = theMotionData.Calculate(theInertiaIdentifyData.MoveDistance, theInertiaIdentifyData.MoveSpeed, theInertiaIdentifyData.MoveAcceleration);
            if (IsValid == false)
            {
                String message = GetCommonString("Error_InertiaIdentifyCalculate");
                Status_ShowErrorMessage(message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validation must come first because it copies the text box values into the data that the
        /// calculation then reads.
        /// </summary>
        private void button_Run_Click(object sender, EventArgs e)
        {
            if (TestParameter_CheckAndUpdate(false) == false) return;
            if (CalculateMotionParameters() == false) return;
            if (Run != null)
            {
                Run(this, e);
            }
        }

        private void button_RunCycle_Click(object sender, EventArgs e)
        {
            if (TestParameter_CheckAndUpdate(false) == false) return;
            if (CalculateMotionParameters() == false) return;
            if (RunCycle != null)
            {
                RunCycle(this, e);
            }
        }

        /// <summary>
        /// Same sequence as Run, but the event raised is RunForward.
        /// </summary>
        private void button_RunForward_Click(object sender, EventArgs e)
        {
            if (TestParameter_CheckAndUpdate(true) == false) return;
            if (CalculateMotionParameters() == false) return;
            if (RunForward != null)
            {
                RunForward(this, e);
            }
        }

        /// <summary>
        /// Same sequence as Run, but the event raised is RunReverse.
        /// </summary>
        private void button_RunReverse_Click(object sender, EventArgs e)
        {
            if (TestParameter_CheckAndUpdate(true) == false) return;
            if (CalculateMotionParameters() == false) return;
            if (RunReverse != null)
            {
                RunReverse(this, e);
            }
        }

        /// <summary>
        /// Raises Stop straight away without validating, so a stop request is never blocked by bad
        /// input.
        /// </summary>
        private void button_Stop_Click(object sender, EventArgs e)
        {
            if (Stop != null)
            {
                Stop(this, e);
            }
        }

        /// <summary>
        /// Only a user choice triggers this. Each Text assignment raises that box's TextChanged and
        /// a redraw. With preset 3, for example, the graph is briefly drawn with distance 5 and the
        /// old speed before speed 200 and acceleration 4000 arrive.
        /// </summary>
        private void comboBox_ParamGroup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBox_ParamGroup.SelectedIndex == 0)
            {
                textBox_MoveDistance.Text = "10";
                textBox_MoveSpeed.Text = "500";
                textBox_MoveAcceleration.Text = "10000";
            }
            else if (comboBox_ParamGroup.SelectedIndex == 1)
            {
                textBox_MoveDistance.Text = "10";
                textBox_MoveSpeed.Text = "200";
                textBox_MoveAcceleration.Text = "2000";
            }
            else if (comboBox_ParamGroup.SelectedIndex == 2)
            {
                textBox_MoveDistance.Text = "5";
                textBox_MoveSpeed.Text = "200";
                textBox_MoveAcceleration.Text = "4000";
            }
            else if (comboBox_ParamGroup.SelectedIndex == 3)
            {
                textBox_MoveDistance.Text = "5";
                textBox_MoveSpeed.Text = "100";
                textBox_MoveAcceleration.Text = "1000";
            }
        }

        private void textBox_MoveDistance_TextChanged(object sender, EventArgs e)
        {
            ShowMotionGraph();
        }

        private void textBox_MoveSpeed_TextChanged(object sender, EventArgs e)
        {
            ShowMotionGraph();
        }

        private void textBox_MoveAcceleration_TextChanged(object sender, EventArgs e)
        {
            ShowMotionGraph();
        }

        /// <summary>
        /// The validation result is ignored, so an invalid edit still redraws the graph, using the
        /// last valid values stored for the rejected fields.
        /// </summary>
        private void ShowMotionGraph()
        {
            TestParameter_CheckAndUpdate(true);
            
            if (CalculateMotionParameters())
            {
                theGraphPane.RefreshMotionGraph();
            }
        }

        /// <summary>
        /// Wired to the initial inertia ratio box. It validates and updates the status line but
        /// skips the redraw, since this value plays no part in the motion calculation.
        /// </summary>
        private void textBox_RunCycleCount_TextChanged(object sender, EventArgs e)
        {
            TestParameter_CheckAndUpdate(false);
        }

        /// <summary>
        /// Looks up localized text by key through LanguageManager.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
