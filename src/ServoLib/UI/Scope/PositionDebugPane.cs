/*
 * A WinForms user control for position-loop debugging. It collects a motion mode, target and
 * absolute positions, speed, timing, run count and a position-loop gain, and writes them into a
 * shared OscDebugData object. The host calls Attach first, which fills the boxes from that object.
 * After that, every TextChanged handler parses its box and writes valid values straight back,
 * marking bad text orange. Run repeats a full validation in CheckDebugParameters, which also packs
 * the mode into bit flags, before raising PositionDebugStart. The host toggles button states
 * through the UI_Reject methods and refreshes the position boxes through the Show methods.
 */
#region using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ServoLib.UI.LanguageX;


#endregion



namespace ServoLib.UI.Scope
{
    public partial class PositionDebugPane : UserControl
    {

        #region 数据

        /// <summary>
        /// Raised by the Run button only after CheckDebugParameters returns true, so handlers can
        /// read already validated values from the attached data object.
        /// </summary>
        public event EventHandler<EventArgs> PositionDebugStart;                //开始位置调试
        /// <summary>
        /// Raised by the Stop button with no validation and no check that a data object is
        /// attached.
        /// </summary>
        public event EventHandler<EventArgs> PositionDebugStop;                 //停止位置调试
        /// <summary>
        /// Raised only when a data object is attached, and only after PositionAbsIndex has been set
        /// to 1, so the handler can tell which slot to fill.
        /// </summary>
        public event EventHandler<EventArgs> SetAbsPosition1;                   //设置绝对位置1
        /// <summary>
        /// Same as SetAbsPosition1, but PositionAbsIndex is set to 2 before it is raised.
        /// </summary>
        public event EventHandler<EventArgs> SetAbsPosition2;                   //设置绝对位置2
        /// <summary>
        /// Raised only when CheckGainParameters succeeds, which has already stored the gain in the
        /// data object.
        /// </summary>
        public event EventHandler<EventArgs> WriteGain;                         //写入增益

        /// <summary>
        /// Signature of the error sink. It receives an already localized message string.
        /// </summary>
        public delegate void showErrorMessage(string message);                  //委托
        /// <summary>
        /// Optional subscriber for validation messages. With no subscriber, ShowErrorMessage does
        /// nothing and errors show only as orange backgrounds.
        /// </summary>
        public event showErrorMessage printErrorMessage;                        //事件

        /// <summary>
        /// The object set by Attach, and the shared state of the whole control. Every handler reads
        /// from it or writes into it. While it is null, handlers return early and both Check
        /// methods return false.
        /// </summary>
        ServoLib.DataX.OscDebugData theDebugData = null;                        //调试数据
        /// <summary> 
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Receives the localized verification-error text whenever CheckDebugParameters finds an
        /// invalid field.
        /// </summary>
        private string theMesage = "";                                          //调试异常信息
        #endregion

        #region 构造函数

        public PositionDebugPane()
        {
            // This must run first, because Initialize sets texts, handlers and list items on
            // controls that InitializeComponent creates.
            InitializeComponent();
            // Handlers are wired here before any data is attached, so text set later by
            // LoadDebugParameters triggers them.
            Initialize();
        }

        #endregion

        #region 初始化

        /// <summary>
        /// 异常报错回调函数，其中形参是报错信息
        /// </summary>
        /// <param name="message"></param>
        public void ShowErrorMessage(String message)
        {
            // With no subscriber the call is skipped; otherwise the message is passed on
            // unchanged.
            if (printErrorMessage != null)
            {
                printErrorMessage(message);
            }
        }
        /// <summary>
        /// 展示当前的实时位置
        /// </summary>
        public void ShowActivePostion() 
        {
            // Does nothing before Attach. After that it copies the data object's live position
            // into the read-only box, so the host must call it again for each refresh.
            if (theDebugData != null) 
            {
                textBox_ActivePosition.Text = theDebugData.PositionActivePosition.ToString();
            }
        }
        /// <summary>
        /// Refreshes absolute position 1 from the data object, for example after a SetAbsPosition1
        /// handler stored a captured value. Setting Text fires
        /// textBox_AbsolutePosition1_TextChanged, which writes the same value back and checks it
        /// against box 2.
        /// </summary>
        public void ShowAbsolutePostion1()
        {
            if (theDebugData != null)
            {
                textBox_AbsolutePosition1.Text = theDebugData.PositionAbsolute1.ToString();
            }
        }

        /// <summary>
        /// The mirror of ShowAbsolutePostion1 for absolute position 2. Its TextChanged handler
        /// likewise writes the value back and rechecks the order of the two positions.
        /// </summary>
        public void ShowAbsolutePostion2()
        {
            if (theDebugData != null)
            {
                textBox_AbsolutePosition2.Text = theDebugData.PositionAbsolute2.ToString();
            }
        }
        private void Initialize()
        {
            // Double buffering with all painting done in WM_PAINT reduces flicker when many boxes
            // change colour at once.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);     //消除闪烁
            LoadUiText();
            // Because the combo's TextChanged handler is wired here, setting SelectedIndex below
            // already recolours label_Color1.
            InitialEvent();
            // The order of these five keys defines the index mapping used by CheckDebugParameters
            // and LoadDebugParameters: 0 one-way relative, 1 two-way relative, 2 one-way absolute,
            // 3 two-way absolute, 4 the checkpoint mode that uses both absolute positions.
            string[] modeItems = new string[] { GetCommonString("Osci_OneWayRelMotion"),                //单向相对
                                                 GetCommonString("Osci_TwoWayRelMotion"),               //往返相对 
                                                 GetCommonString("Osci_OneWayAbsMotion"),               //单向绝对
                                                 GetCommonString("Osci_TwoWayAbsMotion") ,              //往返绝对
                                                 GetCommonString("Osci_TwoWayCheckpointMotion")};       //绝对往返模式
            this.comboBox_MotionMode.Items.Clear();
            this.comboBox_MotionMode.Items.AddRange(modeItems);
            // The designer leaves the absolute-position boxes and buttons enabled, so they stay
            // enabled at index 0 until LoadDebugParameters runs or the user commits a choice.
            this.comboBox_MotionMode.SelectedIndex = 0;
            // SelectionChangeCommitted fires only on a user choice, not on a SelectedIndex
            // assignment in code. That is why LoadDebugParameters sets the enabled state itself.
            this.comboBox_MotionMode.SelectionChangeCommitted += new System.EventHandler(this.comboBox_MotionMode_SelectionChangeCommitted);
        }

        private void comboBox_MotionMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The check compares text rather than index. It matches index 4 only if
            // GetCommonString returns the same text it returned when the list was filled.
            if ((string)this.comboBox_MotionMode.SelectedItem == GetCommonString("Osci_TwoWayCheckpointMotion"))
			{
				// Only the checkpoint mode lets the user edit or capture the two absolute
				// positions; every other mode greys them out.
				this.textBox_AbsolutePosition1.Enabled = true;
				this.textBox_AbsolutePosition2.Enabled = true;
				this.button_SetAbsolutePosition1.Enabled = true;
				this.button_SetAbsolutePosition2.Enabled = true;
			}
			else
			{
				this.textBox_AbsolutePosition1.Enabled = false;
				this.textBox_AbsolutePosition2.Enabled = false;
				this.button_SetAbsolutePosition1.Enabled = false;
				this.button_SetAbsolutePosition2.Enabled = false;
			}
        }

        /// <summary>
        /// Subscribes all click, hover and text-change handlers. It is meant to be called once,
        /// because each extra call would add duplicate subscriptions and run every handler more
        /// than once per event.
        /// </summary>
        private void InitialEvent()
        {
            this.button_WriteGainParameters.Click += new EventHandler(this.button_WriteGain_Click);
            this.button_SetAbsolutePosition2.Click += new EventHandler(this.button_SetAbsolutePosition2_Click);
            this.button_SetAbsolutePosition1.Click += new EventHandler(this.button_SetAbsolutePosition1_Click);
            this.button_Run.Click += new EventHandler(this.button_Run_Click);
            this.button_Stop.Click += new EventHandler(this.button_Stop_Click);

            this.textBox_RunSpeed.MouseHover += new EventHandler(this.textBox_RunSpeed_MouseHover);
            this.textBox_AccDecTime.MouseHover += new EventHandler(this.textBox_AccDecTime_MouseHover);
            this.textBox_MotionToggleTime.MouseHover += new EventHandler(this.textBox_MotionToggleTime_MouseHover);
            this.textBox_RunNumber.MouseHover += new EventHandler(this.textBox_RunNumber_MouseHover);
            this.textBox_TargetPosition.MouseHover += new EventHandler(this.textBox_TargetPosition_MouseHover);
            this.textBox_Gain1.MouseHover += new EventHandler(this.textBox_Gain1_MouseHover);
            this.textBox_AbsolutePosition2.MouseHover += new EventHandler(this.textBox_AbsolutePosition2_MouseHover);
            this.textBox_AbsolutePosition1.MouseHover += new EventHandler(this.textBox_AbsolutePosition1_MouseHover);
            this.button_SetAbsolutePosition1.MouseHover += new EventHandler(this.button_SetAbsolutePosition1_MouseHover);
            this.button_SetAbsolutePosition2.MouseHover += new EventHandler(this.button_SetAbsolutePosition2_MouseHover);

            // These handlers validate on every keystroke and on every Text assignment in code, and
            // they write valid values into the data object at once.
            this.textBox_RunNumber.TextChanged += new EventHandler(this.textBox_RunNumber_TextChanged);
            this.textBox_AccDecTime.TextChanged += new EventHandler(this.textBox_AccDecTime_TextChanged);
            this.textBox_MotionToggleTime.TextChanged += new EventHandler(this.textBox_MotionToggleTime_TextChanged);
            this.textBox_RunSpeed.TextChanged += new EventHandler(this.textBox_RunSpeed_TextChanged);
            this.textBox_TargetPosition.TextChanged += new EventHandler(this.textBox_TargetPosition_TextChanged);
            this.textBox_Gain1.TextChanged += new EventHandler(this.textBox_Gain1_TextChanged);
            this.textBox_AbsolutePosition1.TextChanged += new EventHandler(this.textBox_AbsolutePosition1_TextChanged);
            this.textBox_AbsolutePosition2.TextChanged += new EventHandler(this.textBox_AbsolutePosition2_TextChanged);
            this.comboBox_MotionMode.TextChanged += new EventHandler(this.comboBox_MotionMode_TextChanged);
        }

        private void LoadUiText()
        {
            // Replaces the designer's fixed captions with localized strings looked up by key. The
            // millisecond key is reused for both time units.
            groupBox_GainParameters.Text = GetCommonString("Osci_PositionGainParameters");
            groupBox_PositionOpera.Text = GetCommonString("Osci_PositionOpera");
            groupBox_PositionParam.Text = GetCommonString("Osci_PositionParam");

            label_MotionMode.Text = GetCommonString("Osci_MotionMode");
            label_RunSpeed.Text = GetCommonString("Osci_RunSpeed");
            label_ToggleTime.Text = GetCommonString("Osci_ToggleTime");
            label_AccDecTime.Text = GetCommonString("Osci_AccDecTime");
            label_RunNumber.Text = GetCommonString("Osci_RunNumber");
            label_TargetPosition.Text = GetCommonString("Osci_TargetPosition");
            label_Gain1.Text = GetCommonString("Osci_PositionGain1");

            button_SetAbsolutePosition1.Text = GetCommonString("Osci_SetAbs1");
            button_SetAbsolutePosition2.Text = GetCommonString("Osci_SetAbs2");
            button_Run.Text = GetCommonString("Osci_Run");
            button_Stop.Text = GetCommonString("Osci_Stop");
            button_WriteGainParameters.Text = GetCommonString("Osci_WriteGainParameters");

            label_activePosition.Text = GetCommonString("Osci_ActivePosition");
            label_AbsolutePosition1.Text = GetCommonString("Osci_Abs1");
            label_AbsolutePosition2.Text = GetCommonString("Osci_Abs2");

            label_Gain1Unit.Text = GetCommonString("Osci_0.1Hz");
            label_ADTimeUnit.Text = GetCommonString("Osci_MS");
            label_MTTimeUnit.Text = GetCommonString("Osci_MS");
            label_SpeedUnit.Text = GetCommonString("Osci_RPM");

            checkBox_EnableAutoScope.Text = GetCommonString("Osci_AutoControlScope");
            checkBox_AutoWriteGain.Text = GetCommonString("Osci_AutoWriteGain");
        }

        #endregion

        #region 方法

        public void Attach(ServoLib.DataX.OscDebugData debugData)
        {
            // Only the reference is kept, so every later edit in the boxes changes the caller's
            // own object. It is assigned before loading so the TextChanged handlers fired by the
            // load do not return early.
            theDebugData = debugData;
            LoadDebugParameters();
            // Gain is loaded separately, so the host can also reload only the gain after a gain
            // confirmation.
            LoadGainParameters();
        }

        //验证增益参数是否合法
        private bool CheckGainParameters()
        {
            // With nothing attached, this returns false and leaves the controls untouched.
            // Otherwise result is an error flag that is inverted on return, so true means the gain
            // was valid and has been stored.
            if (theDebugData == null)
                return false;
            bool result = false;
            Color defaultColor = SystemColors.Window;
            Color highLightColor = Color.Orange;
            String strValue;
            UInt16 uiValue = 0;

            ///<summary>增益参数1</summary>
            strValue = textBox_Gain1.Text.ToString();
            // TryParse as UInt16 rejects empty, negative, non-numeric and over-65535 text. The
            // range check then narrows this to 1..20000. For example, "400" stores 400 and clears
            // the colour, while "0" or "25000" turns the box orange and keeps the old
            // PositionGain1.
            if (!String.IsNullOrEmpty(strValue) && UInt16.TryParse(strValue, out uiValue))
            {
                if (uiValue >= 1 && uiValue <= 20000)
                {
                    theDebugData.PositionGain1 = uiValue;
                    textBox_Gain1.BackColor = defaultColor;
                }
                else
                {
                    textBox_Gain1.BackColor = highLightColor;
                    result = true;
                }
            }
            else
            {
                textBox_Gain1.BackColor = highLightColor;
                result = true;
            }
            // Inverted so that true means success, matching the `if (CheckGainParameters())`
            // callers.
            return !result;
        }

        //验证调试参数是否合法
        private bool CheckDebugParameters()
        {
            // With nothing attached this returns false, so Run raises nothing.
            if (theDebugData == null)
                return false;

            // result gathers failures across all fields. Every field is still checked after an
            // earlier failure, so one pass highlights every bad box.
            bool result = false;
            Color defaultColor = SystemColors.Window;
            Color highLightColor = Color.Orange;
            String strValue;
            UInt16 uiValue = 0;
            Int32 iValue = 0;

			// Bit 7 of PositionRunMode marks the checkpoint mode. Choosing index 4 first clears
			// every bit with &= 0 and then sets bit 7, giving 0x80. Any other index clears only
			// bit 7 and keeps the other bits.
			if (this.comboBox_MotionMode.SelectedIndex == 4)
			{
				theDebugData.PositionRunMode &= 0;
				theDebugData.PositionRunMode |= (0x1 << 7);
			}
			else
			{
				// The cast is needed because ~ on an int constant yields an int, which must be
				// narrowed back to UInt16.
				theDebugData.PositionRunMode = (UInt16)(theDebugData.PositionRunMode & ~(0x1 << 7));
			}
			
			// For indices 0 to 3, bit 0 means round trip and bit 1 means absolute. Example: a
			// stored 0x80 with index 3 selected becomes 0x00 after clearing bit 7, then 0x03 here.
			// Bits other than 0, 1 and 7 pass through unchanged.
			if (this.comboBox_MotionMode.SelectedIndex == 0)            //单向相对
			{
                theDebugData.PositionRunMode = (UInt16)(theDebugData.PositionRunMode & ~(0x1 << 0));
                theDebugData.PositionRunMode = (UInt16)(theDebugData.PositionRunMode & ~(0x1 << 1));
			}
			else if (this.comboBox_MotionMode.SelectedIndex == 1)       //往返相对
			{
                theDebugData.PositionRunMode |= (0x1 << 0);
                theDebugData.PositionRunMode = (UInt16)(theDebugData.PositionRunMode & ~(0x1 << 1));
			}
            else if (this.comboBox_MotionMode.SelectedIndex == 2)       //单向绝对
			{
                theDebugData.PositionRunMode = (UInt16)(theDebugData.PositionRunMode & ~(0x1 << 0));
                theDebugData.PositionRunMode |= (0x1 << 1);		
			}
            else if (this.comboBox_MotionMode.SelectedIndex == 3)       //往返绝对
			{
                theDebugData.PositionRunMode |= (0x1 << 0);
                theDebugData.PositionRunMode |= (0x1 << 1);	
			}

            ///<summary>目标位置</summary>
            strValue = textBox_TargetPosition.Text.ToString();
            // Any Int32 is accepted for the target, including zero and negative values.
            if (!String.IsNullOrEmpty(strValue) && Int32.TryParse(strValue, out iValue))
            {
                theDebugData.PositionTargetPositon = iValue;
                textBox_TargetPosition.BackColor = defaultColor;
            }
            else
            {
                textBox_TargetPosition.BackColor = highLightColor;
                result = true;
            }
            
            ///<summary>绝对位置1</summary>
            strValue = textBox_AbsolutePosition1.Text.ToString();
            // Both absolute positions are parsed and stored whatever the mode, even while their
            // boxes are disabled.
            if (!String.IsNullOrEmpty(strValue) && Int32.TryParse(strValue, out iValue))
            {
                theDebugData.PositionAbsolute1 = iValue;
                textBox_AbsolutePosition1.BackColor = defaultColor;
            }
            else
            {
                textBox_AbsolutePosition1.BackColor = highLightColor;
                result = true;
            }
            
            ///<summary>绝对位置2</summary>
            strValue = textBox_AbsolutePosition2.Text.ToString();
            if (!String.IsNullOrEmpty(strValue) && Int32.TryParse(strValue, out iValue))
            {
                theDebugData.PositionAbsolute2 = iValue;
                textBox_AbsolutePosition2.BackColor = defaultColor;
            }
            else
            {
                textBox_AbsolutePosition2.BackColor = highLightColor;
                result = true;
            }
            ///<summary>验证绝对位置1和绝对位置2的关系</summary>
            if (theDebugData.PositionAbsolute1 < theDebugData.PositionAbsolute2)
            {
                // Absolute position 1 must be at least position 2; equal values pass. The
                // comparison uses the stored values, so a box that failed to parse is compared
                // using its last valid value. For example, 100 against 200 fails: both boxes turn
                // orange and the localized message goes to printErrorMessage.
                String errorInfo = GetCommonString("PDForm_MaintainAbsPositionRelation");
                ShowErrorMessage(errorInfo);
                textBox_AbsolutePosition1.BackColor = highLightColor;
                textBox_AbsolutePosition2.BackColor = highLightColor;
                result = true;
            }

            ///<summary>运行速度</summary>
            strValue = textBox_RunSpeed.Text.ToString();
            // Run speed accepts any UInt16 here, from 0 to 65535.
            if (!String.IsNullOrEmpty(strValue) && UInt16.TryParse(strValue, out uiValue))
            {
                theDebugData.PositionRunSpeed = uiValue;
                textBox_RunSpeed.BackColor = defaultColor;
            }
            else
            {
                textBox_RunSpeed.BackColor = highLightColor;
                result = true;
            }

            ///<summary>切换时间</summary>
            strValue = textBox_MotionToggleTime.Text.ToString();
            // Toggle time accepts any UInt16, from 0 to 65535.
            if (!String.IsNullOrEmpty(strValue) && UInt16.TryParse(strValue, out uiValue))
            {
                theDebugData.PositionToggleTime = uiValue;
                textBox_MotionToggleTime.BackColor = defaultColor;
            }
            else
            {
                textBox_MotionToggleTime.BackColor = highLightColor;
                result = true;
            }
            
            ///<summary>加减速时间</summary>
            strValue = textBox_AccDecTime.Text.ToString();
            if (!String.IsNullOrEmpty(strValue) && UInt16.TryParse(strValue, out uiValue))
            {
                // Acceleration/deceleration time must be nonzero. A parsed 0 is highlighted and
                // not stored.
                if (uiValue > 0)
                {
                    theDebugData.PositionAccDecTime = uiValue;
                    textBox_AccDecTime.BackColor = defaultColor;
                }
                else
                {
                    textBox_AccDecTime.BackColor = highLightColor;
                    result = true;
                }
            }
            else
            {
                textBox_AccDecTime.BackColor = highLightColor;
                result = true;
            }
            
            ///<summary>运行次数</summary>
            strValue = textBox_RunNumber.Text.ToString();
            // Run count accepts any UInt16, including 0.
            if (!String.IsNullOrEmpty(strValue) && UInt16.TryParse(strValue, out uiValue))
            {
                theDebugData.PositionRunNumber = uiValue;
                textBox_RunNumber.BackColor = defaultColor;
            }
            else
            {
                textBox_RunNumber.BackColor = highLightColor;
                result = true;
            }

            ///<summary>是否使用自动增益写入功能</summary>
            if (checkBox_AutoWriteGain.Checked)
            {
                theDebugData.AutoWriteGain = true;
                // The gain check sits on the left of || so it runs even after an earlier field has
                // failed, which keeps the gain box's colour current. With auto-write off, the gain
                // box is not examined at all.
                result = !CheckGainParameters() || result;
            }
            else
            {
                theDebugData.AutoWriteGain = false;
            }

            ///<summary>检测完成</summary>
            if (result)
            {
                // The error text is only set here and is not cleared on success, so it keeps the
                // last failure.
                theMesage = GetCommonString("Osci_ParamVerifyError");
            }

            ///<summary>是否自动控制示波器</summary>
            if (checkBox_EnableAutoScope.Checked)
            {
                // DebugType is written whether or not validation passed: 3 with the auto-scope box
                // checked, 0 otherwise.
                theDebugData.DebugType = 3;
            }
            else
            {
                theDebugData.DebugType = 0;
            }
            // true means every field parsed, and the caller may raise PositionDebugStart.
            return !result;
        }

        //另外写一个增益调试确认函数，作为一个单独的函数，用来增益参数确认的时候 调用
        public void LoadGainParameters()
        {
            if (theDebugData == null)
                return;
            // Setting Text fires textBox_Gain1_TextChanged, which re-parses the value, writes it
            // back and sets the box colour.
            textBox_Gain1.Text = (theDebugData.PositionGain1).ToString();
        }

        public void LoadDebugParameters()
        {
            if (theDebugData == null)
                return;

            // This decodes the bits CheckDebugParameters writes. Bit 7 takes precedence over bits
            // 0 and 1. Examples: 0x81 gives index 4, 0x02 gives index 2, 0x03 gives index 3.
            UInt16 motionMode = theDebugData.PositionRunMode;
            // Disabled first and re-enabled only in the bit 7 branch, because assigning
            // SelectedIndex in code does not raise SelectionChangeCommitted.
            textBox_AbsolutePosition1.Enabled = false;
            textBox_AbsolutePosition2.Enabled = false;
            button_SetAbsolutePosition1.Enabled = false;
            button_SetAbsolutePosition2.Enabled = false;
            if ((motionMode & (0x1 << 7)) == (0x1 << 7))
            {
                this.comboBox_MotionMode.SelectedIndex = 4;
                textBox_AbsolutePosition1.Enabled = true;
                textBox_AbsolutePosition2.Enabled = true;
                button_SetAbsolutePosition1.Enabled = true;
                button_SetAbsolutePosition2.Enabled = true;
            }
            else if ((motionMode & (0x1 << 0)) == (0x1 << 0))
            {
                if ((motionMode & (0x1 << 1)) == (0x1 << 1))
                {
                    this.comboBox_MotionMode.SelectedIndex = 3;
                }
                else
                {
                    this.comboBox_MotionMode.SelectedIndex = 1;
                }
            }
            else
            {
                if ((motionMode & (0x1 << 1)) == (0x1 << 1))
                {
                    this.comboBox_MotionMode.SelectedIndex = 2;
                }
                else
                {
                    this.comboBox_MotionMode.SelectedIndex = 0;
                }
            }

            // Each assignment fires the matching TextChanged handler, which writes the same value
            // back. Absolute position 1 is set before 2, so its handler compares against the box 2
            // text that was there before the load.
            textBox_RunSpeed.Text = (theDebugData.PositionRunSpeed).ToString();
            textBox_MotionToggleTime.Text = (theDebugData.PositionToggleTime).ToString();
            textBox_AccDecTime.Text = (theDebugData.PositionAccDecTime).ToString();
            textBox_RunNumber.Text = (theDebugData.PositionRunNumber).ToString();
            textBox_TargetPosition.Text = (theDebugData.PositionTargetPositon).ToString();
            textBox_AbsolutePosition1.Text = (theDebugData.PositionAbsolute1).ToString();
            textBox_AbsolutePosition2.Text = (theDebugData.PositionAbsolute2).ToString();
            
            // This reset clears any orange the handlers set during the load, such as for a stored
            // acceleration time of 0. An ordering message raised by the absolute-position handlers
            // has still already been sent.
            Color defaultColor = SystemColors.Window;
            textBox_RunSpeed.BackColor = defaultColor;
            textBox_MotionToggleTime.BackColor = defaultColor;
            textBox_AccDecTime.BackColor = defaultColor;
            textBox_RunNumber.BackColor = defaultColor;
            textBox_TargetPosition.BackColor = defaultColor;
            // The combo is reset too, although its own handler colours only label_Color1.
            comboBox_MotionMode.BackColor = defaultColor;
            textBox_AbsolutePosition1.BackColor = defaultColor;
            textBox_AbsolutePosition2.BackColor = defaultColor;
        }
        
        #endregion

        #region 操作

        public void UI_RejectResponse()
        {
            // Disables Run, Stop and auto-scope together. The host re-enables them through
            // UI_RejectStart or UI_RejectStop.
            bool result = false;
            button_Run.Enabled = result;
            button_Stop.Enabled = result;
            checkBox_EnableAutoScope.Enabled = result;
        }

        public void UI_RejectStart()
        {
            // In this state only Stop is usable, and the scope mode cannot change during the run.
            button_Run.Enabled = false;
            button_Stop.Enabled = true;
            checkBox_EnableAutoScope.Enabled = false;
        }

        public void UI_RejectStop()
        {
            // Returns to the designer's initial state: Run and auto-scope enabled, Stop disabled.
            button_Run.Enabled = true;
            button_Stop.Enabled = false;
            checkBox_EnableAutoScope.Enabled = true;
        }

        #endregion

        #region 成员

        //写入增益参数
        private void button_WriteGain_Click(object sender, EventArgs e)
        {
            // CheckGainParameters has already stored a valid gain, so WriteGain handlers read it
            // from the data object.
            if (CheckGainParameters())
            {
                if (WriteGain != null)
                {
                    WriteGain(this, e);
                }
            }
                
        }

        //位置停止调试
        private void button_Stop_Click(object sender, EventArgs e)
        {
			// Raised regardless of whether a data object is attached.
			if (PositionDebugStop != null)
			{
				PositionDebugStop(this, e);
			}
        }

        //位置开始调试
        private void button_Run_Click(object sender, EventArgs e)
        {
            // A failed check raises nothing; the orange boxes and any ordering message are the
            // only feedback.
            if (CheckDebugParameters())
			{
				if (PositionDebugStart != null)
				{
					PositionDebugStart(this, e);
				}
			}
        }

        //设置绝对位置1
        private void button_SetAbsolutePosition1_Click(object sender, EventArgs e)
        {
            if (SetAbsPosition1 != null && theDebugData != null)
            {
                // The index tells the shared handler which slot to fill. The handler then captures
                // the value, and the host can call ShowAbsolutePostion1 to display it.
                theDebugData.PositionAbsIndex = 1; 
                SetAbsPosition1(this, e);
            }
        }

        //设置绝对位置2
        private void button_SetAbsolutePosition2_Click(object sender, EventArgs e)
        {
            if (SetAbsPosition2 != null && theDebugData != null)
            {
                // Same as slot 1, but with index 2 and the SetAbsPosition2 event.
                theDebugData.PositionAbsIndex = 2;
                SetAbsPosition2(this, e);
            }
        }

        //设置正转速度MouseHover。状态栏或气泡提示：非0的UInt16类型数
        private void textBox_RunSpeed_MouseHover(object sender, EventArgs e)
        {
            // Each hover creates a new ToolTip component. The tip appears after 500 ms, stays for
            // 5000 ms, and shows even when the parent form is inactive.
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            // The nonzero hint matches textBox_RunSpeed_TextChanged, which rejects 0.
            toolTip.SetToolTip(textBox_RunSpeed, GetCommonString("Osci_NotZeroUInt16"));
        }

        //设置加减速时间MouseHover。状态栏或气泡提示：非0的UInt16类型数
        private void textBox_AccDecTime_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            // The nonzero hint matches both validators, which reject an acceleration time of 0.
            toolTip.SetToolTip(textBox_AccDecTime, GetCommonString("Osci_NotZeroUInt16"));
        }

        //设置往返切换时间MouseHover。状态栏或气泡提示：UInt16类型数
        private void textBox_MotionToggleTime_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            // A plain UInt16 hint, because both validators accept a toggle time of 0.
            toolTip.SetToolTip(textBox_MotionToggleTime, GetCommonString("Osci_UInt16"));
        }

        //目标位置MouseHover。状态栏或气泡提示：Int32类型数
        private void textBox_TargetPosition_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            // Any Int32 is accepted, as in both the live and the full check.
            toolTip.SetToolTip(textBox_TargetPosition, GetCommonString("Osci_Int32"));
        }

        //绝对位置1MouseHover。状态栏或气泡提示：Int32类型数
        private void textBox_AbsolutePosition1_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(textBox_AbsolutePosition1, GetCommonString("Osci_Int32"));
        }

        //绝对位置2MouseHover。状态栏或气泡提示：Int32类型数
        private void textBox_AbsolutePosition2_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(textBox_AbsolutePosition2, GetCommonString("Osci_Int32"));
        }

        //运行次数MouseHover。状态栏或气泡提示：UInt16类型数
        private void textBox_RunNumber_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            // A plain UInt16 hint, because a run count of 0 is accepted.
            toolTip.SetToolTip(textBox_RunNumber, GetCommonString("Osci_UInt16"));
        }

        //增益1MouseHover。状态栏或气泡提示：1~20000,0.1Hz
        private void textBox_Gain1_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            // The 1..20000 hint matches the range enforced by both gain validators.
            toolTip.SetToolTip(textBox_Gain1, GetCommonString("Osci_1_20000_0.1Hz"));
        }

        //设置绝对位置1MouseHover
        private void button_SetAbsolutePosition1_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(button_SetAbsolutePosition1, GetCommonString("Osci_SetActivePositionAsAbsolutePosition1"));
        }

        //设置绝对位置2MouseHover
        private void button_SetAbsolutePosition2_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(button_SetAbsolutePosition2, GetCommonString("Osci_SetActivePositionAsAbsolutePosition1"));
        }

        //运行次数
        private void textBox_RunNumber_TextChanged(object sender, EventArgs e)
        {
            // Live validation. A valid value is stored at once; invalid text only turns the box
            // orange and leaves the previously stored count in place.
            if (theDebugData == null)
                return;
            Color defaultColor = SystemColors.Window;
            Color highLightColor = Color.Orange;
            String strValue = textBox_RunNumber.Text;
            UInt16 uiValue = 0;
            if (!String.IsNullOrEmpty(strValue) && UInt16.TryParse(strValue, out uiValue))
            {
                theDebugData.PositionRunNumber = uiValue;
                textBox_RunNumber.BackColor = defaultColor;
            }
            else
            {
                textBox_RunNumber.BackColor = highLightColor;
            }
        }

        //加减速时间
        private void textBox_AccDecTime_TextChanged(object sender, EventArgs e)
        {
            if (theDebugData == null)
                return;
            Color defaultColor = SystemColors.Window;
            Color highLightColor = Color.Orange;
            String strValue = textBox_AccDecTime.Text;
            UInt16 uiValue = 0;
            // Zero is rejected here, so a box showing "0" keeps the last nonzero value in the data
            // object.
            if (!String.IsNullOrEmpty(strValue) && UInt16.TryParse(strValue, out uiValue) && uiValue > 0)
            {
                theDebugData.PositionAccDecTime = uiValue;
                textBox_AccDecTime.BackColor = defaultColor;
            }
            else
            {
                textBox_AccDecTime.BackColor = highLightColor;
            }
        }

        //往返切换时间
        private void textBox_MotionToggleTime_TextChanged(object sender, EventArgs e)
        {
            if (theDebugData == null)
                return;
            Color defaultColor = SystemColors.Window;
            Color highLightColor = Color.Orange;
            String strValue = textBox_MotionToggleTime.Text;            
            UInt16 uiValue = 0;
            // Any UInt16, including 0, is accepted and stored.
            if (!String.IsNullOrEmpty(strValue) && UInt16.TryParse(strValue, out uiValue))
            {
                theDebugData.PositionToggleTime = uiValue;
                textBox_MotionToggleTime.BackColor = defaultColor;
            }
            else
            {
                textBox_MotionToggleTime.BackColor = highLightColor;
            }
        }

        //运行速度
        private void textBox_RunSpeed_TextChanged(object sender, EventArgs e)
        {
            if (theDebugData == null)
                return;
            Color defaultColor = SystemColors.Window;
            Color highLightColor = Color.Orange;
            String strValue = textBox_RunSpeed.Text;
            UInt16 uiValue = 0;
            // Here a speed of 0 is highlighted and not stored.
            if (!String.IsNullOrEmpty(strValue) && UInt16.TryParse(strValue, out uiValue) && uiValue > 0)
            {
                theDebugData.PositionRunSpeed = uiValue;
                textBox_RunSpeed.BackColor = defaultColor;
            }
            else
            {
                textBox_RunSpeed.BackColor = highLightColor;
            }
        }

        //目标位置
        private void textBox_TargetPosition_TextChanged(object sender, EventArgs e)
        {
            if (theDebugData == null)
                return;
            Color defaultColor = SystemColors.Window;
            Color highLightColor = Color.Orange;
            String strValue = textBox_TargetPosition.Text;
            Int32 iValue = 0;
            // Any Int32 parses, so only empty, non-numeric or out-of-range text turns orange.
            if (!String.IsNullOrEmpty(strValue) && Int32.TryParse(strValue, out iValue))
            {
                theDebugData.PositionTargetPositon = iValue;
                textBox_TargetPosition.BackColor = defaultColor;
            }
            else
            {
                textBox_TargetPosition.BackColor = highLightColor;
            }
        }

        //增益1
        private void textBox_Gain1_TextChanged(object sender, EventArgs e)
        {
            if (theDebugData == null)
                return;
            Color defaultColor = SystemColors.Window;
            Color highLightColor = Color.Orange;
            String strValue = textBox_Gain1.Text;
            UInt16 uiValue = 0;
            // The same 1..20000 rule as CheckGainParameters. For example, typing "4" then "40"
            // then "400" stores each step, since every prefix is in range.
            if (!String.IsNullOrEmpty(strValue) && UInt16.TryParse(strValue, out uiValue) && uiValue > 0 && uiValue <= 20000)
            {
                theDebugData.PositionGain1 = uiValue;
                textBox_Gain1.BackColor = defaultColor;
            }
            else
            {
                textBox_Gain1.BackColor = highLightColor;
            }
        }

        //绝对位置1
        private void textBox_AbsolutePosition1_TextChanged(object sender, EventArgs e)
        {
            if (theDebugData == null)
                return;
            Color defaultColor = SystemColors.Window;
            Color highLightColor = Color.Orange;
            String strValue = this.textBox_AbsolutePosition1.Text;
            int value = 0;
            // Stores position 1, then checks it against box 2 only if box 2's text parses.
            // Example: with box 2 at "10", typing "5" turns both boxes orange and reports the
            // ordering message on each keystroke; extending it to "50" clears both.
            if (!String.IsNullOrEmpty(strValue) && (int.TryParse(strValue, out value)))
            {
                theDebugData.PositionAbsolute1 = value;
                textBox_AbsolutePosition1.BackColor = defaultColor;
                int value2 = 0;
                // If box 2 does not parse, its colour is left as its own handler set it.
                if (int.TryParse(this.textBox_AbsolutePosition2.Text, out value2))
                {
                    if (value < value2)
                    {
                       String errorInfo =  GetCommonString("PDForm_MaintainAbsPositionRelation");
                       textBox_AbsolutePosition1.BackColor = highLightColor;
                       textBox_AbsolutePosition2.BackColor = highLightColor;
                       ShowErrorMessage(errorInfo);
                    }
                    else
                    {
                        textBox_AbsolutePosition1.BackColor = defaultColor;
                        textBox_AbsolutePosition2.BackColor = defaultColor;
                    }
                }
            }
            else
            {
                textBox_AbsolutePosition1.BackColor = highLightColor;
            }
        }

        //绝对位置2
        private void textBox_AbsolutePosition2_TextChanged(object sender, EventArgs e)
        {
            if (theDebugData == null)
                return;
            Color defaultColor = SystemColors.Window;
            Color highLightColor = Color.Orange;
            String strValue = this.textBox_AbsolutePosition2.Text;
            int value = 0;
            // The mirror of the position 1 handler. Here value2 holds box 1, so value2 < value is
            // the same rule: position 1 must not be below position 2.
            if (!String.IsNullOrEmpty(strValue) && (int.TryParse(strValue, out value)))
            {
                theDebugData.PositionAbsolute2 = value;
                textBox_AbsolutePosition2.BackColor = defaultColor;
                int value2 = 0;
                if (int.TryParse(this.textBox_AbsolutePosition1.Text, out value2))
                {
                    if (value2 < value)
                    {
                        String errorInfo = GetCommonString("PDForm_MaintainAbsPositionRelation");
                        textBox_AbsolutePosition1.BackColor = highLightColor;
                        textBox_AbsolutePosition2.BackColor = highLightColor;
                        ShowErrorMessage(errorInfo);
                    }
                    else
                    {
                        textBox_AbsolutePosition1.BackColor = defaultColor;
                        textBox_AbsolutePosition2.BackColor = defaultColor;
                    }
                }
            }
            else
            {
                textBox_AbsolutePosition2.BackColor = highLightColor;
            }
        }
 
        //运行方式变化
        private void comboBox_MotionMode_TextChanged(object sender, EventArgs e)
        {
            // Colours the narrow indicator beside the mode list orange when the combo's Text is
            // null; otherwise it resets it to the control colour.
            if (comboBox_MotionMode.Text == null)
            {
                label_Color1.BackColor = Color.Orange;
            }
            else
            {
                label_Color1.BackColor = SystemColors.Control;
            }
        }
        //Common语言函数
        private String GetCommonString(String stringName)
        {
           // Every caption, mode name, tooltip and message goes through this lookup. The mode
           // comparison in the SelectionChangeCommitted handler relies on the same key giving the
           // same text each time.
           return LanguageManager.GetCommonString(stringName);
        }

        
        #endregion
    }
}
