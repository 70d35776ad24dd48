/*
 * Serves as the current-loop tuning page of a motor wizard: it edits the Kp/Ki gains and the test
 * pulse settings, checks them, and stores them in shared wizard data. Attach must come first,
 * because LoadParameters and both check methods return early while any attached reference is null.
 * LoadParameters copies the gains out of the wizard's motor parameter buffers into the text boxes.
 * The check methods parse the boxes, colour bad ones orange, and write good values back into the
 * wizard data and the parameter write buffers. The buttons only validate and then raise events, so
 * the host does the actual run, scope and save work.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ServoLib.UI.LanguageX;
using ServoLib.Data;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI.MotorX
{
    public partial class MotorCurrentLoopControl : UserControl
    {
        #region Fields
        /// <summary>
        /// Set only by Attach; its PnAddrBase offsets every parameter ID this control computes.
        /// </summary>
        AxisInfo theAxisInfo = null;
        DriveInfo theDrvInfo = null;

        /// <summary>
        /// Shared with the host. This control reads gain buffers from it and writes Kp, Ki, torque,
        /// time, mode and tracked parameter IDs into it.
        /// </summary>
        MotorWizardDataX theWizardData = null;
        #endregion

        #region Ctor / Attach
        /// <summary>
        /// Only stores the references and reads nothing from them, so call LoadParameters
        /// afterwards to show the attached values.
        /// </summary>
        public void Attach(DriveInfo drvInfo, MotorWizardDataX wizardData, AxisInfo axisInfo)
        {            
            theAxisInfo = axisInfo;
            theDrvInfo = drvInfo;
            theWizardData = wizardData;            
        }
        public MotorCurrentLoopControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it overwrites the designer texts and fills
            // the combo box that the designer left empty.
            Initialize();
            button_Run.Click += new EventHandler(button_Run_Click);
            button_OpenScope.Click += new EventHandler(button_OpenScope_Click);
            button_SaveToMotorLib.Click += new EventHandler(button_SaveToMotorLib_Click);
            // Clicks on the graph pass a step number here, and the matching input gets focus.
            graph_CurrentLoop1.UpdateSelectedControl += new EventHandler<EventArgs>(Graph_CurrentLoop1_UpdateSelectedControl);


            textBox_Ki.MouseHover += new EventHandler(textBox_Ki_MouseHover);
            textBox_Kp.MouseHover += new EventHandler(textBox_Kp_MouseHover);
            textBox_OutputTime.MouseHover += new EventHandler(textBox_OutputTime_MouseHover);
            textBox_TargetTorque.MouseHover += new EventHandler(textBox_TargetTorque_MouseHover);

        }

        /// <summary>
        /// Maps the graph's selectedIndex to a control to focus. Steps 3 and 5 both focus the scope
        /// button. Step 6 and any number outside 1 to 7 do nothing.
        /// </summary>
        void Graph_CurrentLoop1_UpdateSelectedControl(object sender, EventArgs e)
        {
            switch (graph_CurrentLoop1.selectedIndex)
            {
                case 1://测试参数
                    // The group box gets focus first and then the text box inside it, so the caret
                    // ends in the first editable field of the group.
                    groupBox_TestParam.Focus();
                    textBox_TargetTorque.Focus();
                    break;
                case 2://增益参数
                    groupBox_Kpki.Focus();
                    textBox_Kp.Focus();
                    break;
                case 3://打开示波器
                    button_OpenScope.Focus();
                    break;
                case 4://运行
                    button_Run.Focus();
                    break;
                case 5://打开示波器
                    button_OpenScope.Focus();
                    break;
                case 6://整定控制器
                    break;
                case 7://保存整定结果
                    button_SaveToMotorLib.Focus();
                    break;
            }
        }

        void Initialize()
        {
            LoadUiText();
            this.SetStyle(
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint, true);

            this.Dock = DockStyle.Fill;


            // The order of these four strings matters: TestParameters_CheckAndUpdate turns the
            // selected index 0 to 3 straight into OutputMode, so reordering the list changes the
            // mode sent.
            string[] modelList = { GetCommonString("OutputCurrentPulse_Forward"), GetCommonString("OutputCurrentPulse_Reverse"),
                                     GetCommonString("OutputCurrentPulse_ForwardReverse"),GetCommonString("OutputCurrentPulse_ReverseForward")};
            comboBox_OutputMode.Items.Clear();
            comboBox_OutputMode.Items.AddRange(modelList);
            // Starting with index 0 selected means the mode check always finds a valid selection
            // unless code clears it later.
            comboBox_OutputMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Replaces the designer's Chinese texts with strings from the language manager under the
        /// current language.
        /// </summary>
        void LoadUiText()
        {
            //button
            button_Run.Text = GetCommonString("Motor_Run");
            button_OpenScope.Text = GetCommonString("Motor_OpenOscilloscope");
            button_SaveToMotorLib.Text = GetCommonString("Motor_SaveToMotorLib");

            //group          
            label_Ki.Text = GetCommonString("Motor_CurrentIntegral");
            label_Kp.Text = GetCommonString("Motor_CurrentProportional");
            label_TargetTorque.Text = GetCommonString("Motor_OutputTorque");
            label_OutputTime.Text = GetCommonString("Motor_CurrentPulseOutputDuration");
            label_OutputMode.Text = GetCommonString("Motor_CurrentPulseOutputModel");

            //Label
            label_Unit.Text = GetCommonString("Motor_Unitμs");
            label_Percentage.Text = GetCommonString("Motor_Percentage");
            groupBox_Kpki.Text = GetCommonString("Motor_GainParam");
            groupBox_TestParam.Text = GetCommonString("Motor_TestParam");
        }

        /// <summary>
        /// Changes only the text boxes. The wizard data and buffers take 300 and 70 only after the
        /// next successful GainParameters_CheckAndUpdate.
        /// </summary>
        public void SetDefaultParamAfterCheckError()
        {
            textBox_Kp.Text = "300";
            textBox_Ki.Text = "70";
        }


        #endregion

        /// <summary>
        /// Fills the Kp and Ki boxes from the wizard's parameter buffers. If a buffer for an ID is
        /// missing, that box keeps its current text.
        /// </summary>
        public void LoadParameters()
        {
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }
            uint axBase = theAxisInfo.PnAddrBase;           
            uint parameterClassId;

            MotorParamBuffer motorParamBuffer;

            // The parameter ID is (1602 + axis base) * 100. For example, base 0 gives 160200 and
            // base 5 gives 160700. Ki uses 1603 in the same way.
            parameterClassId = (1602 + axBase) * 100;
            motorParamBuffer = theWizardData.GetMotorParamByID(parameterClassId);
            if (motorParamBuffer != null)
            {
                // Reads the first two bytes of the read buffer as an unsigned 16-bit value in the
                // machine's byte order. This is the inverse of the BitConverter.GetBytes write in
                // the check method.
                UInt16 Kp = BitConverter.ToUInt16(motorParamBuffer.ReadBuffer, 0);

                textBox_Kp.Text = Kp.ToString();
            }
            parameterClassId = (1603 + axBase) * 100;
            motorParamBuffer = theWizardData.GetMotorParamByID(parameterClassId);
            if (motorParamBuffer != null)
            {
                UInt16 Ki = BitConverter.ToUInt16(motorParamBuffer.ReadBuffer, 0);

                textBox_Ki.Text = Ki.ToString();
            }
        }


        /// <summary>
        /// Checks Kp and Ki separately so that both boxes get their colour even when the first one
        /// fails. It returns true only if both parse.
        /// </summary>
        public bool GainParameters_CheckAndUpdate()
        {
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return false;
            }
            uint axBase = theAxisInfo.PnAddrBase;
            bool isErrorFound = false;
            Color defaultColor = Color.White;
            Color errorColor = Color.Orange;


            string strKp = textBox_Kp.Text;
            // An empty or whitespace-only text, or one that is not a whole number from 1 to 65535,
            // turns the box orange. For example, "0" and "70000" are both rejected.
            if (strKp != null)
            {
                strKp = strKp.Trim();
                if (string.IsNullOrEmpty(strKp))
                {
                    isErrorFound = true;
                    textBox_Kp.BackColor = errorColor;
                }
                else
                {
                    UInt16 intKp = 0;
                    if (UInt16.TryParse(strKp, out intKp) && intKp > 0)
                    {
                        textBox_Kp.BackColor = defaultColor;
                        // The wizard's Kp is set even when no parameter buffer exists for the
                        // computed ID. The buffer and the tracking list are updated only when it
                        // does exist.
                        theWizardData.Kp = intKp;

                        uint parameterClassId = (1602 + axBase) * 100;
                        MotorParamBuffer motorParamBuffer = theWizardData.GetMotorParamByID(parameterClassId);
                        if (motorParamBuffer != null)
                        {
                            byte[] dstBytes = BitConverter.GetBytes(intKp);
                            // Copies ByteSize bytes from the two-byte value, so a buffer whose
                            // ByteSize is larger than 2 makes Array.Copy throw.
                            Array.Copy(dstBytes, motorParamBuffer.WriteBuffer, motorParamBuffer.ByteSize);
                            // Records the ID so the host knows this parameter has a pending write.
                            // Each successful check adds it again.
                            theWizardData.theParameterTrackIDList.Add(parameterClassId);
                        }
                    }
                    else
                    {
                        isErrorFound = true;
                        textBox_Kp.BackColor = errorColor;
                    }
                }
            }
            else
            {
                isErrorFound = true;
                textBox_Kp.BackColor = errorColor;
            }

            string strKi = textBox_Ki.Text;
            if (strKi != null)
            {
                strKi = strKi.Trim();
                if (string.IsNullOrEmpty(strKi))
                {
                    isErrorFound = true;
                    textBox_Ki.BackColor = errorColor;
                }
                else
                {
                    UInt16 intKi = 0;
                    if (UInt16.TryParse(strKi, out intKi) && intKi > 0)
                    {
                        textBox_Ki.BackColor = defaultColor;
                        theWizardData.Ki = intKi;


                        // Same ID rule as Kp, one higher. For example, axis base 0 gives 163 * 100
                        // = 16300... more precisely (1603 + 0) * 100 = 160300.
                        uint parameterClassId = (1603 + axBase) * 100;
                        MotorParamBuffer motorParamBuffer = theWizardData.GetMotorParamByID(parameterClassId);
                        if (motorParamBuffer != null)
                        {
                            byte[] dstBytes = BitConverter.GetBytes(intKi);
                            Array.Copy(dstBytes, motorParamBuffer.WriteBuffer, motorParamBuffer.ByteSize);
                            theWizardData.theParameterTrackIDList.Add(parameterClassId);
                        }
                    }
                    else
                    {
                        isErrorFound = true;
                        textBox_Ki.BackColor = errorColor;
                    }
                }
            }
            else
            {
                isErrorFound = true;
                textBox_Ki.BackColor = errorColor;
            }

            return !isErrorFound;

        }


        /// <summary>
        /// Validates the gains first, then the target torque, the pulse duration and the mode. Each
        /// field is coloured on its own, and the result is false if any of them failed, including
        /// the gains.
        /// </summary>
        public bool TestParameters_CheckAndUpdate()
        {
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return false;
            }
           
            bool isErrorFound = false;
            Color errorColor = Color.Orange;
            Color defaultClor = Color.White;

            // This assignment is the first write to isErrorFound, so a gain failure carries
            // through to the final result even when every test field is valid.
            isErrorFound = !GainParameters_CheckAndUpdate();

            string strTargetTes = textBox_TargetTorque.Text;
            if (strTargetTes != null)
            {
                strTargetTes = strTargetTes.Trim();
                if (string.IsNullOrEmpty(strTargetTes))
                {
                    isErrorFound = true;
                    textBox_TargetTorque.BackColor = errorColor;
                }
                else
                {
                    UInt16 intTargetTes = 0;
                    // Accepts 1 to 300 inclusive, matching the percent label. For example, "300"
                    // is stored and "301" or "0" turns the box orange.
                    if (UInt16.TryParse(strTargetTes, out intTargetTes) && intTargetTes >= 1 && intTargetTes <= 300)
                    {
                        textBox_TargetTorque.BackColor = defaultClor;
                        theWizardData.TargetTorque = intTargetTes;
                    }
                    else
                    {
                        isErrorFound = true;
                        textBox_TargetTorque.BackColor = errorColor;
                    }
                }
            }
            else
            {
                isErrorFound = true;
                textBox_TargetTorque.BackColor = errorColor;
            }

            string strOutputTime = textBox_OutputTime.Text;
            if (strOutputTime != null)
            {
                strOutputTime = strOutputTime.Trim();
                if (string.IsNullOrEmpty(strOutputTime))
                {
                    isErrorFound = true;
                    textBox_OutputTime.BackColor = errorColor;
                }
                else
                {
                    UInt16 intOutputTime = 0;
                    // Any value from 1 to 65535 is accepted, in the units shown by label_Unit. The
                    // designer default is 1000.
                    if (UInt16.TryParse(strOutputTime, out intOutputTime) && intOutputTime > 0)
                    {
                        textBox_OutputTime.BackColor = defaultClor;
                        theWizardData.OutputTime = intOutputTime;
                    }
                    else
                    {
                        isErrorFound = true;
                        textBox_OutputTime.BackColor = errorColor;
                    }
                }
            }
            else
            {
                isErrorFound = true;
                textBox_OutputTime.BackColor = errorColor;
            }


            // Resets the colour first so that an earlier error highlight clears once a valid mode
            // is selected.
            comboBox_OutputMode.BackColor = defaultClor;

            if (comboBox_OutputMode.SelectedIndex == 0)
            {
                theWizardData.OutputMode = 0;
            }
            else if (comboBox_OutputMode.SelectedIndex == 1)
            {
                theWizardData.OutputMode = 1;
            }
            else if (comboBox_OutputMode.SelectedIndex == 2)
            {
                theWizardData.OutputMode = 2;
            }
            else if (comboBox_OutputMode.SelectedIndex == 3)
            {
                theWizardData.OutputMode = 3;
            }
            else
            {
                isErrorFound = true;
                comboBox_OutputMode.BackColor = errorColor;
            }

            return !isErrorFound;

        }



        #region Motor Param And Event

        /// <summary>
        /// These events carry no data. Handlers read the values the check methods have stored in
        /// the wizard data.
        /// </summary>
        public event EventHandler<EventArgs> OpenScope;//打开示波器
        public event EventHandler<EventArgs> RunLoopGainTune;//运行
        public event EventHandler<EventArgs> SaveToMotorLib;//电流环结束后保存结果


        void button_Run_Click(object sender, EventArgs e)
        {
            // If the test check passes, the gains have already been checked once inside it, so
            // GainParameters_CheckAndUpdate runs a second time and appends the tracked IDs again.
            // The event is raised only when every field is valid.
            if (!TestParameters_CheckAndUpdate() || !GainParameters_CheckAndUpdate())//1.检查并保存参数
            {
                return;

            }
            if (RunLoopGainTune != null)
            {
                RunLoopGainTune(this, e);
            }
        }

        void button_OpenScope_Click(object sender, EventArgs e)
        {
            if (OpenScope != null)
            {
                OpenScope(this, e);
            }
        }

        void button_SaveToMotorLib_Click(object sender, EventArgs e)
        {
            // Saving needs only valid gains, so a bad torque, duration or mode does not block it.
            if (!GainParameters_CheckAndUpdate())//1.检查并保存参数
            {
                return;

            }
            if (SaveToMotorLib != null)
            {
                SaveToMotorLib(this, e);
            }
        }

        void button_JumpToThridRing_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Comunication

        /// <summary>
        /// Locks the inputs and the Run and Save buttons while the host communicates. The scope
        /// button stays enabled. Comm_EndUpdate is the matching unlock and must follow, or the page
        /// stays disabled.
        /// </summary>
        public void Comm_StartUpdate()
        {
            bool enabled = false;
            button_Run.Enabled = enabled;
            button_SaveToMotorLib.Enabled = enabled;

            comboBox_OutputMode.Enabled = enabled;
            textBox_Ki.Enabled = enabled;
            textBox_Kp.Enabled = enabled;
            textBox_OutputTime.Enabled = enabled;
            textBox_TargetTorque.Enabled = enabled;
        }

        public void Comm_EndUpdate()
        {
            bool enabled = true;
            button_Run.Enabled = enabled;
            button_SaveToMotorLib.Enabled = enabled;

            comboBox_OutputMode.Enabled = enabled;
            textBox_Ki.Enabled = enabled;
            textBox_Kp.Enabled = enabled;
            textBox_OutputTime.Enabled = enabled;
            textBox_TargetTorque.Enabled = enabled;
        }
        #endregion

        #region ToolTip
        /// <summary>
        /// A new ToolTip is made on every hover and bound to the box. It appears after 500 ms and
        /// closes after 5000 ms. The three other hover handlers do the same with their own unit
        /// strings.
        /// </summary>
        void textBox_Kp_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolRadiOwn = new ToolTip();
            toolRadiOwn.AutoPopDelay = 5000;
            toolRadiOwn.InitialDelay = 500;
            toolRadiOwn.ReshowDelay = 500;

            // Force the ToolTip text to be displayed whether or not the form is active.
            toolRadiOwn.ShowAlways = true;

            toolRadiOwn.SetToolTip(this.textBox_Kp, GetCommonString("Current_KpUnit"));
        }

        void textBox_Ki_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolRadiOwn = new ToolTip();
            toolRadiOwn.AutoPopDelay = 5000;
            toolRadiOwn.InitialDelay = 500;
            toolRadiOwn.ReshowDelay = 500;

            // Force the ToolTip text to be displayed whether or not the form is active.
            toolRadiOwn.ShowAlways = true;

            toolRadiOwn.SetToolTip(this.textBox_Ki, GetCommonString("Current_KiUnit"));
        }

        void textBox_TargetTorque_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolRadiOwn = new ToolTip();
            toolRadiOwn.AutoPopDelay = 5000;
            toolRadiOwn.InitialDelay = 500;
            toolRadiOwn.ReshowDelay = 500;

            // Force the ToolTip text to be displayed whether or not the form is active.
            toolRadiOwn.ShowAlways = true;

            toolRadiOwn.SetToolTip(this.textBox_TargetTorque, GetCommonString("Current_TargetTorqueUnit"));
        }

        void textBox_OutputTime_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolRadiOwn = new ToolTip();
            toolRadiOwn.AutoPopDelay = 5000;
            toolRadiOwn.InitialDelay = 500;
            toolRadiOwn.ReshowDelay = 500;

            // Force the ToolTip text to be displayed whether or not the form is active.
            toolRadiOwn.ShowAlways = true;

            toolRadiOwn.SetToolTip(this.textBox_OutputTime, GetCommonString("Current_OutTimeUnit"));
        }
        #endregion

        #region 多语言
        /// <summary>
        /// Every user-visible string in this control goes through this method, so the language
        /// manager decides all translations.
        /// </summary>
        string GetCommonString(string stringName)
        {
            return (LanguageManager.GetCommonString(stringName));
        }
        #endregion

    }
}
