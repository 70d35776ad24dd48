/*
 * Provides a WinForms pane for tuning the current-loop gains of one axis. It shows Kp and Ki from
 * the wizard's parameter buffers, checks the typed entries and writes the valid ones back into
 * those buffers and into the wizard data. The host must call Attach before LoadParameters or
 * either check method does anything. Clicking Run raises RunTLoopGainTuneTest only after every
 * entry passes, and Open Scope raises OpenScope. The Status_Show methods recolour one shared
 * message label, while CommStart_Update and CommEnd_Update disable and re-enable Run around a
 * test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IXRANEX.ProductInfo.Drive;
using ServoLib.Data;
using ServoLib.Language;

namespace ServoLib.UI.Motor
{
    /// <summary>
    /// 三环增益设定页面
    /// </summary>
    public class MotorWizardGainPane : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// These stay null until Attach is called. Every load and check method returns early while
        /// any of them is null.
        /// </summary>
        AxisInfo theAxisInfo = null;                                  // 轴信息.
        DriveInfo theDrvInfo = null;                                  // 驱动器信息.
        MotorWizardData theWizardData = null;                         // 向导数据.

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_Ki;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Kp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_Run;
        private System.Windows.Forms.Button button_OpenScope;
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.Label label_Warning;
        private System.Windows.Forms.PictureBox pictureBox_Warning;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_OutputTime;
        private System.Windows.Forms.ComboBox comboBox_OutputMode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// A small bordered label beside the mode combo box that serves as its error marker,
        /// because the check colours this label rather than the combo box.
        /// </summary>
        private System.Windows.Forms.Label label_OutputModeErrorFlag;
        private System.Windows.Forms.TextBox textBox_TargetTorque;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// 参数绑定（轴信息外部参数绑定）.
        /// </summary>
        public void Attach(DriveInfo drvInfo, MotorWizardData wizardData, AxisInfo axisInfo)
        {
            // Attach only stores the three references and loads nothing, so the host calls
            // LoadParameters afterwards to show the buffer values. Calling it again points the
            // pane at a different axis or wizard data.
            theAxisInfo = axisInfo;
            theDrvInfo = drvInfo;
            theWizardData = wizardData;
        }

        public event EventHandler<EventArgs> ToggleSon;

        /// <summary>
        /// 打开示波器.
        /// </summary>
        public event EventHandler<EventArgs> OpenScope;

        /// <summary>
        /// 转矩环增益调整试验.
        /// </summary>
        public event EventHandler<EventArgs> RunTLoopGainTuneTest;

        /// <summary>
        /// 显示一般消息.
        /// </summary>
        /// <param name="message">消息文字列</param>
        public void SON_ShowNormalMessage(string message)
        {
        }

        /// <summary>
        /// 显示SON_ON运行中消息.
        /// </summary>
        /// <param name="message">消息文字列</param>
        public void SON_ShowActiveMessage(string message)
        {
        }

        /// <summary>
        /// 显示警告消息.
        /// </summary>
        /// <param name="message">消息文字列</param>
        public void SON_ShowWarningMessage(string message)
        {
        }

        /// <summary>
        /// 显示错误消息.
        /// </summary>
        /// <param name="message">错误消息文字列</param>
        public void SON_ShowErrorMessage(string message)
        {
        }

        /// <summary>
        /// 显示一般消息(OK提示).
        /// </summary>
        /// <param name="message">消息文字列</param>
        public void Status_ShowOKMessage(string message)
        {
            // Each status method sets both colours so the text stays readable on every background.
            label_Message.BackColor = Color.DarkGreen;
            // White text is used on the green, red and orange backgrounds, and black only on the
            // light grey one in Status_ShowNormalMessage.
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }

        /// <summary>
        /// 显示错误消息.
        /// </summary>
        /// <param name="message">错误消息文字列</param>
        public void Status_ShowErrorMessage(string message)
        {
            label_Message.BackColor = Color.Red;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }

        /// <summary>
        /// 显示警告消息.
        /// </summary>
        /// <param name="message">消息文字列</param>
        public void Status_ShowWarningMessage(string message)
        {
            label_Message.BackColor = Color.DarkOrange;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }

        /// <summary>
        /// 显示一般消息.
        /// </summary>
        /// <param name="message">消息文字列</param>
        public void Status_ShowNormalMessage(string message)
        {
            // LightGray (211,211,211) is slightly darker than the 224-grey background the designer
            // gives the label, so the first call changes the shade a little.
            label_Message.BackColor = Color.LightGray;
            label_Message.ForeColor = Color.Black;
            label_Message.Text = message;
        }

        /// <summary>
        /// 向界面加载各控件的数据.
        /// </summary>
        public void LoadParameters()
        {
            // If Attach has not run, the boxes keep the defaults set in Initialize.
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null) return;

            // 电流环比例增益
            uint TLG = theAxisInfo.PnAddrBase;
            // The parameter ID is (PnAddrBase + parameter number) * 100. For example, a base of 0
            // gives 160200 for the proportional gain.
            uint tloopKpAddr = (TLG + 1602) * 100;
            MotorParamBuffer param = theWizardData.GetMotorParamByID(tloopKpAddr);
            // When no buffer exists for the ID, the box keeps whatever it showed before.
            if (param != null)
            {
                // Only the first two bytes of ReadBuffer are read as an unsigned 16-bit value. A
                // buffer shorter than two bytes makes BitConverter throw.
                UInt16 tloopKp = BitConverter.ToUInt16(param.ReadBuffer, 0);
                // The box shows the value in decimal. A stored 0x01A4, for example, appears as
                // 420.
                textBox_Kp.Text = tloopKp.ToString();
            }

            // 电流环积分增益
            tloopKpAddr = (TLG + 1603) * 100;
            // With a base of 2, the integral gain ID is (2 + 1603) * 100 = 160500. This is the
            // same ID that GainParameters_CheckAndUpdate writes Ki to.
            param = theWizardData.GetMotorParamByID(tloopKpAddr);
            if (param != null)
            {
                // The Ki read matches the Kp read: two bytes are taken from ReadBuffer. The check
                // methods write to WriteBuffer instead, which is a separate property of the
                // buffer.
                UInt16 tloopKi = BitConverter.ToUInt16(param.ReadBuffer, 0);
                textBox_Ki.Text = tloopKi.ToString();
            }
        }
        /// <summary>
        /// 运行开始时禁止，使按钮不可点击
        /// </summary>
        public void CommStart_Update()
        {
            // Only Run is disabled here, so the oscilloscope button stays usable while a test is
            // running.
            button_Run.Enabled = false;
        }

        /// <summary>
        /// 运行结束解禁，使按钮可点击
        /// </summary>
        public void CommEnd_Update()
        {
            // CommEnd_Update pairs with CommStart_Update. The pane never calls either one, so the
            // host must call this after a test ends or Run stays disabled.
            button_Run.Enabled = true;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public MotorWizardGainPane()
        {
            InitializeComponent();
            // Initialize must follow InitializeComponent because it touches the controls. It also
            // replaces the designer's text values with the working defaults.
            Initialize();
        }
        
    /// <summary>
	/// 初期化.
	/// </summary>
        private void Initialize()
        {
            // LoadUiText runs before the defaults below, so the localized captions, including the
            // operation tips in the message label, replace the designer texts.
            LoadUiText();

            // Double buffering with all painting done in WM_PAINT reduces flicker when the status
            // colours change.
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            pictureBox_Warning.Image = Resource.Warning_48x48;
            // The order of these strings sets the OutputMode value sent for each choice (0 to 3),
            // so reordering them changes which pulse pattern is requested.
            string[] modeArray = new string[] {
                 GetCommonString("OutputCurrentPulse_Forward")
                ,GetCommonString("OutputCurrentPulse_Reverse")
                ,GetCommonString("OutputCurrentPulse_ForwardReverse")
                ,GetCommonString("OutputCurrentPulse_ReverseForward")
            };
            // Clearing first leaves exactly the four modes in the list, so index i always equals
            // the OutputMode value i written by TestParameters_CheckAndUpdate.
            comboBox_OutputMode.Items.Clear();
            comboBox_OutputMode.Items.AddRange(modeArray);
            comboBox_OutputMode.SelectedIndex = 0;

			// 电流环比例增益
            textBox_Kp.Text = "420";

			// 电流环积分增益
			textBox_Ki.Text = "20";

			// 测试输出指令
			textBox_TargetTorque.Text = "100";

			// 测试输出持续时间
			textBox_OutputTime.Text = "1000";

			// 测试输出模式
			comboBox_OutputMode.SelectedIndex = 0;
        }

        /// <summary>
        /// 从资源文件读取界面文字.
        /// </summary>
        private void LoadUiText()
        {
            // Each caption is looked up by key at run time, so the Chinese texts in
            // InitializeComponent appear only in the designer.
            this.label3.Text = GetCommonString("MotorWizardGain_RangeCurrentIntegral");
            this.label4.Text = GetCommonString("MotorWizardGain_CurrentIntegral");
            this.label2.Text = GetCommonString("MotorWizardGain_RangeCurrentProportional");
            this.label1.Text = GetCommonString("MotorWizardGain_CurrentProportional");
            this.button_Run.Text = GetCommonString("MotorWizardGain_Run");
            this.button_OpenScope.Text = GetCommonString("MotorWizardGain_OpenOscilloscope");
            this.label_Message.Text = GetCommonString("MotorWizardGain_OperationTips");
            this.label_Warning.Text = GetCommonString("MotorWizardGain_SafeTips");
            this.groupBox1.Text = GetCommonString("MotorWizardGain_GainParam");
            this.label9.Text = GetCommonString("MotorWizardGain_UnitCurrentOutputDuration");
            this.label10.Text = GetCommonString("MotorWizardGain_CurrentPulseOutputDuration");
            this.label6.Text = GetCommonString("MotorWizardGain_CurrentPulseOutputModel");
            this.label11.Text = GetCommonString("MotorWizardGain_UnitOutputTorque");
            this.label12.Text = GetCommonString("MotorWizardGain_OutputTorque");
            this.groupBox2.Text = GetCommonString("MotorWizardGain_DebugParam");
        }

        /// <summary>
        /// 检查界面的增益参数并写入参数缓冲.
        /// </summary>
        public bool GainParameters_CheckAndUpdate()
        {
			// When the pane is not attached, this returns false without changing any box colour.
			if (theWizardData == null || theDrvInfo == null || theAxisInfo == null) return false;

			uint TLG = theAxisInfo.PnAddrBase;

			// Errors are collected in a flag rather than by returning early, so both gain boxes
			// get their colour updated on every call.
			bool checkErrorFlag = false;
			Color errorColor = Color.Red;
			Color okColor = Color.White;

			string kpString = textBox_Kp.Text;
			if (kpString != null)
			{
				kpString = kpString.Trim();
				// Trim makes an entry of only spaces count as empty, so it is marked red rather
				// than parsed.
				if (string.IsNullOrEmpty(kpString))
				{
					checkErrorFlag = true;
					textBox_Kp.BackColor = errorColor;
				}
				else
				{
					ushort kp = 0;
					// TryParse accepts whole numbers from 0 to 65535. Signs, decimals and larger
					// values fail and mark the box.
					if (ushort.TryParse(kpString, out kp))
					{
						// Resetting to white clears a red mark left by an earlier failed check.
						textBox_Kp.BackColor = okColor;

						// 电流环比例增益
						uint tloopKpAddr = (TLG + 1602) * 100;
						MotorParamBuffer param = theWizardData.GetMotorParamByID(tloopKpAddr);
						// When no buffer exists for this ID, the entry still counts as valid, but
						// nothing is written.
						if (param != null)
						{
							// For example, kp = 420 (0x01A4) gives the bytes {0xA4, 0x01} on a
							// little-endian machine, and the copy writes them into the first
							// ByteSize bytes of WriteBuffer.
							byte[] kpByteArray = BitConverter.GetBytes(kp);
							// This copies ByteSize bytes from a two-byte array, so ByteSize must
							// not exceed 2 or the WriteBuffer length, or Array.Copy throws.
							// BitConverter uses the machine's byte order, which must match the
							// layout the buffer expects.
							Array.Copy(kpByteArray, param.WriteBuffer, param.ByteSize);
						}
					}
					else
					{
						// A failed parse writes nothing, so WriteBuffer keeps whatever value it
						// held before.
						checkErrorFlag = true;
						textBox_Kp.BackColor = errorColor;
					}
				}
			}
			else
			{
				checkErrorFlag = true;
				textBox_Kp.BackColor = errorColor;
			}

			// Ki goes through the same steps as Kp, and Ki is checked even when Kp has already
			// failed.
			string kiString = textBox_Ki.Text;
			if (kiString != null)
			{
				kiString = kiString.Trim();
				if (string.IsNullOrEmpty(kiString))
				{
					checkErrorFlag = true;
					textBox_Ki.BackColor = errorColor;
				}
				else
				{
					ushort ki = 0;
					if (ushort.TryParse(kiString, out ki))
					{
						textBox_Ki.BackColor = okColor;

						// 电流环积分增益
						uint tloopKpAddr = (TLG + 1603) * 100;
						MotorParamBuffer param = theWizardData.GetMotorParamByID(tloopKpAddr);
						if (param != null)
						{
							byte[] kiByteArray = BitConverter.GetBytes(ki);
							// With the default Ki of 20, the bytes are {0x14, 0x00} on a
							// little-endian machine.
							Array.Copy(kiByteArray, param.WriteBuffer, param.ByteSize);
						}
					}
					else
					{
						checkErrorFlag = true;
						textBox_Ki.BackColor = errorColor;
					}
				}
			}
			else
			{
				checkErrorFlag = true;
				textBox_Ki.BackColor = errorColor;
			}

			// A valid Kp is written even if Ki fails, so a false result can still leave one gain
			// updated in its buffer.
			return !checkErrorFlag;
        }

        /// <summary>
        /// 从界面计算伺服参数.
        /// </summary>
        public bool TestParameters_CheckAndUpdate()
        {
			// An unattached pane returns false at once, and button_Run_Click then returns without
			// raising any event.
			if (theWizardData == null || theDrvInfo == null || theAxisInfo == null) return false;

			bool checkErrorFlag = false;
			Color errorColor = Color.Orange;
			Color okColor = Color.White;

			// The gain check runs first so its boxes are re-highlighted too. Its result seeds the
			// error flag, and the remaining fields are still checked so every bad entry is marked
			// in one pass. Gain errors show red and test-entry errors show orange.
			checkErrorFlag = !GainParameters_CheckAndUpdate();

            string targetTorqueString = textBox_TargetTorque.Text;
            if (targetTorqueString != null)
            {
				targetTorqueString = targetTorqueString.Trim();
				if (string.IsNullOrEmpty(targetTorqueString))
				{
					checkErrorFlag = true;
					textBox_TargetTorque.BackColor = errorColor;
				}
				else
				{
					ushort targetTorque = 0;
					// The limit is 0 to 300. For example, "301" parses but is rejected, while "-5"
					// and "1.5" fail TryParse. Both cases give an orange box.
					if (ushort.TryParse(targetTorqueString, out targetTorque) && targetTorque <= 300)
					{
						textBox_TargetTorque.BackColor = okColor;
						// Each test value is stored as soon as it passes, so a later failing field
						// does not undo the values already written to the wizard data.
						theWizardData.TargetTorque = targetTorque;
					}
					else
					{
						checkErrorFlag = true;
						textBox_TargetTorque.BackColor = errorColor;
					}
				}
            }
            else
            {
				checkErrorFlag = true;
				textBox_TargetTorque.BackColor = errorColor;
            }

            string outputTimeString = textBox_OutputTime.Text;
            if (outputTimeString != null)
            {
				outputTimeString = outputTimeString.Trim();
				if (string.IsNullOrEmpty(outputTimeString))
				{
					checkErrorFlag = true;
					textBox_OutputTime.BackColor = errorColor;
				}
				else
				{
					ushort outputTime = 0;
					// Only parsing limits the duration, so any whole number from 0 to 65535 is
					// accepted, 0 included.
					if (ushort.TryParse(outputTimeString, out outputTime))
					{
						textBox_OutputTime.BackColor = okColor;
						// The value is stored as typed, with no scaling.
						theWizardData.OutputTime = outputTime;
					}
					else
					{
						checkErrorFlag = true;
						textBox_OutputTime.BackColor = errorColor;
					}
				}
            }
            else
            {
				checkErrorFlag = true;
				textBox_OutputTime.BackColor = errorColor;
            }

            // The marker is reset first, so an error colour from an earlier check is cleared once
            // a valid mode is chosen.
            label_OutputModeErrorFlag.BackColor = okColor;
            // The selection index maps straight onto OutputMode. Index -1 (nothing selected) or
            // any index past 3 is flagged on the marker label instead.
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
                // With DropDownList style the user cannot type free text, so an index outside 0 to
                // 3 can only come from a programmatic change to the selection or the list.
                checkErrorFlag = true;
                label_OutputModeErrorFlag.BackColor = errorColor;
            }

			// The result is true only when the gain check, torque, duration and mode all passed.
			return !checkErrorFlag;
        }

        /// <summary>
        /// 点击按钮：SON_ON/OFF.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event args.</param>
        private void button_SonControl_Click(object sender, EventArgs e)
        {
            // With no subscriber, the click does nothing.
            if (ToggleSon != null)
            {
                ToggleSon(this, e);
            }
        }

        /// <summary>
        /// 点击按钮：运行转矩环增益调整试验.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event args.</param>
        private void button_Run_Click(object sender, EventArgs e)
        {
			// The event is raised only when every entry parses and has been written into the
			// buffers or wizard data. After a failed check, the offending boxes stay highlighted
			// and nothing is sent.
			if (!TestParameters_CheckAndUpdate() || !GainParameters_CheckAndUpdate()) return;

            // When this is reached, the gains have been written into their buffers and the torque,
            // duration and mode into the wizard data. Because || stops at the first false result,
            // the gain check runs a second time only after the test check has passed.
            if (RunTLoopGainTuneTest != null)
            {
                // Subscribers receive this pane as sender and the click's EventArgs unchanged.
                RunTLoopGainTuneTest(this, e);
            }
        }

        /// <summary>
        /// 点击按钮：打开示波器.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event args.</param>
        private void button_OpenScope_Click(object sender, EventArgs e)
        {
            // With no subscriber, Open Scope does nothing, and it stays enabled while Run is
            // disabled.
            if (OpenScope != null)
            {
                OpenScope(this, e);
            }
        }

        /// <summary>
        /// 获得文字.
        /// </summary>
        /// <param name="stringName">字符串的资源索引.</param>
        /// <returns>字符串的值.</returns>
        private string GetCommonString(string stringName)
        {
            // All captions and combo box entries come through this single lookup, keyed by
            // resource name.
            return LanguageManager.GetCommonString(stringName);
        }
        #region Window Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true. The base class then
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Ki = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Kp = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Run = new System.Windows.Forms.Button();
            this.button_OpenScope = new System.Windows.Forms.Button();
            this.label_Message = new System.Windows.Forms.Label();
            this.label_Warning = new System.Windows.Forms.Label();
            this.pictureBox_Warning = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_OutputTime = new System.Windows.Forms.TextBox();
            this.comboBox_OutputMode = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label_OutputModeErrorFlag = new System.Windows.Forms.Label();
            this.textBox_TargetTorque = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(146, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(254, 21);
            this.label3.TabIndex = 11;
            this.label3.Text = "范围：1-65535";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Ki
            // 
            this.textBox_Ki.Location = new System.Drawing.Point(21, 90);
            this.textBox_Ki.Name = "textBox_Ki";
            this.textBox_Ki.Size = new System.Drawing.Size(123, 23);
            this.textBox_Ki.TabIndex = 1;
            this.textBox_Ki.Text = "1";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(18, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(354, 21);
            this.label4.TabIndex = 9;
            this.label4.Text = "电流环积分增益（Ki）";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(146, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(254, 21);
            this.label2.TabIndex = 8;
            this.label2.Text = "范围：1-65535";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Kp
            // 
            this.textBox_Kp.Location = new System.Drawing.Point(21, 43);
            this.textBox_Kp.Name = "textBox_Kp";
            this.textBox_Kp.Size = new System.Drawing.Size(123, 23);
            this.textBox_Kp.TabIndex = 0;
            this.textBox_Kp.Text = "1";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(18, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(354, 21);
            this.label1.TabIndex = 6;
            this.label1.Text = "电流环比例增益（Kp）";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_Run
            // 
            this.button_Run.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Run.Location = new System.Drawing.Point(2, 372);
            this.button_Run.Name = "button_Run";
            this.button_Run.Size = new System.Drawing.Size(122, 27);
            this.button_Run.TabIndex = 5;
            this.button_Run.Text = "运行";
            this.button_Run.UseVisualStyleBackColor = true;
            this.button_Run.Click += new System.EventHandler(this.button_Run_Click);
            // 
            // button_OpenScope
            // 
            this.button_OpenScope.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_OpenScope.Location = new System.Drawing.Point(130, 372);
            this.button_OpenScope.Name = "button_OpenScope";
            this.button_OpenScope.Size = new System.Drawing.Size(175, 27);
            this.button_OpenScope.TabIndex = 6;
            this.button_OpenScope.Text = "打开示波器";
            this.button_OpenScope.UseVisualStyleBackColor = true;
            this.button_OpenScope.Click += new System.EventHandler(this.button_OpenScope_Click);
            // 
            // label_Message
            // 
            this.label_Message.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Message.Location = new System.Drawing.Point(3, 407);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(684, 27);
            this.label_Message.TabIndex = 71;
            this.label_Message.Text = "操作流程：【输入参数】>【打开示波器】>【点击“运行”按钮】>【观察示波器数据判断整定效果】";
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Warning
            // 
            this.label_Warning.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Warning.Location = new System.Drawing.Point(57, 3);
            this.label_Warning.Name = "label_Warning";
            this.label_Warning.Size = new System.Drawing.Size(657, 48);
            this.label_Warning.TabIndex = 76;
            this.label_Warning.Text = "安全提示：为保证操作过程安全，请准备好急停按钮等保护措施！";
            this.label_Warning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_Warning
            // 
            this.pictureBox_Warning.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_Warning.Name = "pictureBox_Warning";
            this.pictureBox_Warning.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_Warning.TabIndex = 75;
            this.pictureBox_Warning.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox_Kp);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBox_Ki);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(3, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(418, 126);
            this.groupBox1.TabIndex = 82;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "增益参数";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(146, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(254, 21);
            this.label9.TabIndex = 67;
            this.label9.Text = "单位：us，范围：1-65535";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_OutputTime
            // 
            this.textBox_OutputTime.Location = new System.Drawing.Point(21, 91);
            this.textBox_OutputTime.Name = "textBox_OutputTime";
            this.textBox_OutputTime.Size = new System.Drawing.Size(123, 23);
            this.textBox_OutputTime.TabIndex = 3;
            this.textBox_OutputTime.Text = "1000";
            // 
            // comboBox_OutputMode
            // 
            this.comboBox_OutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OutputMode.FormattingEnabled = true;
            this.comboBox_OutputMode.Location = new System.Drawing.Point(22, 139);
            this.comboBox_OutputMode.Name = "comboBox_OutputMode";
            this.comboBox_OutputMode.Size = new System.Drawing.Size(255, 25);
            this.comboBox_OutputMode.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(18, 68);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(354, 21);
            this.label10.TabIndex = 65;
            this.label10.Text = "测试电流脉冲输出持续时间";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(19, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(354, 21);
            this.label6.TabIndex = 79;
            this.label6.Text = "测试电流脉冲输出模式";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(146, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(254, 21);
            this.label11.TabIndex = 64;
            this.label11.Text = "单位：1%，范围：0-300";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OutputModeErrorFlag
            // 
            this.label_OutputModeErrorFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_OutputModeErrorFlag.Location = new System.Drawing.Point(282, 139);
            this.label_OutputModeErrorFlag.Name = "label_OutputModeErrorFlag";
            this.label_OutputModeErrorFlag.Size = new System.Drawing.Size(9, 24);
            this.label_OutputModeErrorFlag.TabIndex = 81;
            this.label_OutputModeErrorFlag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_TargetTorque
            // 
            this.textBox_TargetTorque.Location = new System.Drawing.Point(21, 43);
            this.textBox_TargetTorque.Name = "textBox_TargetTorque";
            this.textBox_TargetTorque.Size = new System.Drawing.Size(123, 23);
            this.textBox_TargetTorque.TabIndex = 2;
            this.textBox_TargetTorque.Text = "100";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(18, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(354, 21);
            this.label12.TabIndex = 62;
            this.label12.Text = "测试输出转矩";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.textBox_TargetTorque);
            this.groupBox2.Controls.Add(this.label_OutputModeErrorFlag);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.comboBox_OutputMode);
            this.groupBox2.Controls.Add(this.textBox_OutputTime);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(3, 189);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(418, 175);
            this.groupBox2.TabIndex = 83;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "调试参数";
            // 
            // MotorWizardGainPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label_Warning);
            this.Controls.Add(this.pictureBox_Warning);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.button_OpenScope);
            this.Controls.Add(this.button_Run);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "MotorWizardGainPane";
            this.Size = new System.Drawing.Size(897, 564);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
