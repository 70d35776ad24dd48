/*
 * Implements the trial-run step of a motor setup wizard as a user control: it shows localized
 * text, collects a torque value, a toggle time and a starting direction, and raises events so the
 * hosting form can act. The host calls Attach first, because the validation step writes the parsed
 * values into the attached MotorWizardData. When Run is clicked, the inputs are validated before
 * RunTest fires. The host then reports progress through the SON_ and Status_ message methods and
 * switches the Run and Stop buttons with CommStart_Update and CommEnd_Update.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using ServoLib;
using ServoLib.Data;
using ServoLib.UI;

using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI.Motor
{
    public partial class MotorWizardRunPane : UserControl
    {
        /// <summary>
        /// Set only by Attach; theWizardData is the object that receives the validated trial-run
        /// values.
        /// </summary>
        AxisInfo theAxisInfo = null;
        DriveInfo theDrvInfo = null;
        MotorWizardData theWizardData = null;

        public MotorWizardRunPane()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Runs after InitializeComponent, so the localized strings replace the designer's default
        /// Chinese text.
        /// </summary>
        void Initialize()
        {
            LoadUiText();

            // 使用双缓冲来消除重绘时闪烁
            this.SetStyle(
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);
            
            pictureBox_Warning.Image = Resource.Warning_48x48;

            // Item order is significant: index 0 (positive) becomes TestRun_InitDirection 0 and
            // index 1 (reverse) becomes 1 in TestParameters_CheckAndUpdate.
            string[] inits = new string[] { GetCommonString( "PositiveDirection" ), GetCommonString( "ReverseDirection" ) };
            comboBox_InitDirection.Items.Clear();
            comboBox_InitDirection.Items.AddRange( inits );
            // Preselecting index 0 makes positive the default direction, so the direction check
            // passes without any user action.
            comboBox_InitDirection.SelectedIndex = 0;
        }

        void LoadUiText()
        {
            label_Warning.Text = GetCommonString( "MotorWizardRun_SafeTips" );
            label_Message.Text = GetCommonString( "MotorWizardRun_OperationTips" );
            button_Stop.Text = GetCommonString( "MotorWizardRun_Stop" );
            button_Run.Text = GetCommonString( "MotorWizardRun_TrialRun" );
            label5.Text = GetCommonString( "MotorWizardRun_UnitOutputTorque" );
            label6.Text = GetCommonString( "MotorWizardRun_TorqueTurningTime" );
            label3.Text = GetCommonString( "MotorWizardRun_UnitTorqueTurningTime" );
            label4.Text = GetCommonString( "MotorWizardRun_InitialTorqueOutputDirect" );
            label1.Text = GetCommonString( "MotorWizardRun_OutputTorque" );
            label_SonNote.Text = GetCommonString( "MotorWizardRun_ClickSwitchEnableStatus" );
            button_SonControl.Text = GetCommonString( "MotorWizardRun_EnableOnOff" );
        }
    
        #region 载入
        /// <summary>
        /// Only stores the references; nothing is validated or displayed here.
        /// </summary>
        public void Attach(DriveInfo drvInfo, MotorWizardData wizardData, AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;
            theDrvInfo = drvInfo;
            theWizardData = wizardData;
        }

        #endregion 载入

        #region 使能切换处理

        /// <summary>
        /// The pane does not change the enable state itself; the host must subscribe to ToggleSon,
        /// and without a subscriber the click has no effect.
        /// </summary>
        private void button_SonControl_Click(object sender, EventArgs e)
        {
            if (this.ToggleSon != null)
            {
                this.ToggleSon( this, e );
            }
        }

        public event EventHandler<EventArgs> ToggleSon;

        #endregion 使能切换事件

        #region 试运行动作参数检查

        /// <summary>
        /// Checks the three inputs independently, turns each bad field orange and copies only the
        /// fields that parse into theWizardData, so a partly valid form still updates its valid
        /// fields. Example: torque "10" and toggle time "abc" store TestRun_TargetTorque = 10,
        /// colour the toggle box orange, show the error message and return false. It returns true
        /// only when all three checks pass.
        /// </summary>
        public bool TestParameters_CheckAndUpdate()
        {
            // 初始值
            bool checkFlag = false;
            Color normalColor = Color.Green;
            Color normalBackColor = Color.White;
            Color errorColor = Color.Orange;

            string strTorque = textBox_Torque.Text;
            if (string.IsNullOrEmpty( strTorque ))
            {
                checkFlag = true;
                textBox_Torque.BackColor = errorColor;
            }
            else 
            {
                UInt16 u16Torque = 0;
                // UInt16.TryParse rejects decimals, text and values above 65535; for example
                // "70000" fails and marks the box orange.
                if (UInt16.TryParse( strTorque, out u16Torque ))
                {
                    textBox_Torque.BackColor = normalBackColor;
                    theWizardData.TestRun_TargetTorque = u16Torque;
                }
                else
                {
                    checkFlag = true;
                    textBox_Torque.BackColor = errorColor;
                }
            }

            string strTime = textBox_ToggleTime.Text;
            if (string.IsNullOrEmpty( strTime ))
            {
                checkFlag = true;
                textBox_ToggleTime.BackColor = errorColor;
            }
            else
            {
                UInt16 u16Time = 0;
                if (UInt16.TryParse( strTime, out u16Time ))
                {
                    textBox_ToggleTime.BackColor = normalBackColor;
                    theWizardData.TestRun_ToggleTime = u16Time;
                }
                else
                {
                    checkFlag = true;
                    textBox_ToggleTime.BackColor = errorColor;
                }
            }

            // The flag is reset to green before the check, so an earlier orange mark clears once
            // the selection is valid.
            label_InitDirectionErrorFlag.BackColor = normalColor;
            // Because the list is DropDownList with two fixed items, the else branch is reached
            // only when no item is selected (SelectedIndex -1).
            if (comboBox_InitDirection.SelectedIndex == 0)
            {
                theWizardData.TestRun_InitDirection = 0;
            }
            else if (comboBox_InitDirection.SelectedIndex == 1)
            {
                theWizardData.TestRun_InitDirection = 1;
            }
            else
            {
                checkFlag = true;
                label_InitDirectionErrorFlag.BackColor = errorColor;
            }

            // label_Message changes only on failure; a successful check leaves the previous status
            // text in place.
            if (checkFlag)
            {
                string errorMessage = GetCommonString( "ParamVerifyError_UnableRunTrial" );
                this.Status_ShowErrorMessage( errorMessage );
            }

            return !checkFlag;
        }

        #endregion 试运行动作参数检查

        #region 试运行和停止事件处理

        /// <summary>
        /// RunTest fires only after validation succeeds, so its handlers can read the updated
        /// theWizardData values.
        /// </summary>
        private void button_Run_Click(object sender, EventArgs e)
        {
            if (!this.TestParameters_CheckAndUpdate())
            {
                return;
            }
            else
            {
                if (this.RunTest != null)
                {
                    this.RunTest( this, e );
                }
            }
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            if (this.StopTest != null)
            {
                this.StopTest( this, e );
            }
        }

        public event EventHandler<EventArgs> RunTest;
        public event EventHandler<EventArgs> StopTest;

        #endregion 启动和停止事件处理

        #region 显示方式控制

        /// <summary>
        /// The SON_ methods restyle label_SonNote and the Status_ methods restyle label_Message;
        /// each call replaces the earlier text and colours.
        /// </summary>
        public void SON_ShowNormalMessage(string message)
        {
            label_SonNote.Text = message;
            label_SonNote.BackColor = Color.LightGray;
            label_SonNote.ForeColor = Color.Black;
        }

        public void SON_ShowActiveMessage(string message)
        {
            label_SonNote.Text = message;
            label_SonNote.BackColor = Color.Green;
            label_SonNote.ForeColor = Color.White;
        }

        public void SON_ShowWarningMessage(string message)
        {
            label_SonNote.Text = message;
            label_SonNote.BackColor = Color.Orange;
            label_SonNote.ForeColor = Color.White;
        }

        public void SON_ShowErrorMessage(string message)
        {
            label_SonNote.Text = message;
            label_SonNote.BackColor = Color.Red;
            label_SonNote.ForeColor = Color.White;
        }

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

        #endregion 显示方式控制

        #region 辅助处理函数

        public void LoadParameters()
        {
            // 检查变量是否可用
            if (theWizardData == null)
            {
                return;
            }
        }

        /// <summary>
        /// All visible text is looked up by key through LanguageManager.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return ServoLib.Language.LanguageManager.GetCommonString( stringName );
        }

        #endregion 辅助处理函数

        #region 通信状态控制

        /// <summary>
        /// While communication is in progress, Run is disabled and Stop is enabled; CommEnd_Update
        /// reverses both buttons, so the host should call the two methods as a pair.
        /// </summary>
        public void CommStart_Update()
        {
            button_Run.Enabled = false;
            button_Stop.Enabled = true;
        }

        public void CommEnd_Update()
        {
            button_Run.Enabled = true;
            button_Stop.Enabled = false;
        }

        #endregion 通信状态控制
    }
}
