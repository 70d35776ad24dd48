/*
 * Shows and edits the position-debug settings of one servo axis, and runs drive communication for
 * them through six background workers. One worker polls the active position and limit state, one
 * captures a limit position, two jog and stop, and two start and stop a single run. The
 * constructor builds the workers and hooks their events; Attach must then supply the project, the
 * axis and the shared PositionDebugData object before any worker starts, because every *_Start
 * method reads theDrvPrj and thePosDebugData. Text boxes write parsed values straight into that
 * shared object, which the workers, the graph and the bar pane all read. Each worker event is
 * posted to the UI thread with BeginInvoke and handled by a matching *_Update method that colours
 * the message label and updates controls, and closing the form stops whichever workers are still
 * running.
 */
namespace ServoLib.UI.PositionDebugX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DeviceComm;
    using DeviceComm.Drive;
    using ServoLib.Data;
    using ServoLib.Language;
    using ServoLib.Project;
    using ServoLib.UI.Utility;
    using IXRANEX.ProductInfo.Drive;
    
    /// <summary>
    ///	 示教调试Form
    /// </summary>
    public class PositionDebugForm : Form
    {
        #region 初始化
        /// <summary>
		/// 构建示教调试界面实例
		/// </summary>
		public PositionDebugForm()
		{
			// 窗体初始化
			this.InitializeComponent();
			// 自定义初始化
			this.Initialize();
		}

		/// <summary>
		/// 初始化
		/// </summary>
		private void Initialize()
		{
			// Captions are loaded first. This step only changes control text and reads nothing
			// that Attach supplies, so it can run in the constructor.
			this.LoadUiText();

            // 警示图片
            this.pictureBox_Warning.Image = Resource.Warning_48x48;
            
			// 运动模式列表项
			string[] motionMode_Items = new string[]
					{
						this.GetUiText("PDForm_OneWayRelMotion"),
						this.GetUiText("PDForm_TwoWayRelMotion"),
						this.GetUiText("PDForm_OneWayAbsMotion"),
						this.GetUiText("PDForm_TwoWayAbsMotion"),
						this.GetUiText("PDForm_TwoWayCheckpointMotion")
					};
            
			// The order of these five items is the contract with RunMode. Index 0 is one-way
			// relative, 1 is two-way relative, 2 is one-way absolute, 3 is two-way absolute and 4
			// is the checkpoint shuttle. LoadPositionDebugData and
			// comboBox_MotionMode_SelectionChangeCommitted both map indices to bits in this order,
			// so reordering the items breaks both.
			this.comboBox_MotionMode.Items.Clear();
			// Clearing before AddRange keeps the list at exactly five entries, even if Initialize
			// were called again.
			this.comboBox_MotionMode.Items.AddRange(motionMode_Items);
            
			// All six workers are created here, in the constructor, because their *_Start and
			// *_Stop methods use the worker fields without a null check. Any *_Start or *_Stop
			// call reached before these lines would throw a NullReferenceException.
			this.InitializeActivePositionWorker();
            
			// The set-limit worker is the only one whose WorkStart and WorkEnd updates disable and
			// then re-enable the input controls.
			this.InitializeSetLimitPositionWorker();
			
			// The jog run worker is started on a jog button's MouseDown and stopped on its
			// MouseUp.
			this.InitializePosDebugRunWorker();
            
			// The jog stop worker is started on a jog button's MouseUp, right after the run worker
			// has been stopped.
			this.InitializePosDebugStopWorker();

			// The single-run worker is started by the Run button, but only when CheckLimitGreater
			// accepts the two limit boxes.
			this.InitializePosDebugSingleRunWorker();

			// The single-stop worker is started by the Stop button after the single-run worker has
			// been stopped locally.
			this.InitializePosDebugSingleStopWorker();
		}

		/// <summary>
		/// 加载用户界面文本
		/// </summary>
		private void LoadUiText()
		{
			// Each caption is looked up by key through GetUiText and replaces the designer's
			// default Chinese text, so the form follows the language chosen in LanguageManager.
			this.label_MotionMode.Text = this.GetUiText("PDForm_MotionMode");
			this.label_ToggleTime.Text = this.GetUiText("PDForm_ToggleTime");
			this.label_AccDecTime.Text = this.GetUiText("PDForm_AccDecTime");
			this.label_JogAccDecTime.Text = this.GetUiText("PDForm_JogAccDecTime");
			this.label_RunSpeed.Text = this.GetUiText("PDForm_RunSpeed");
			this.label_JogSpeed.Text = this.GetUiText("PDForm_JogSpeed");
			// label_Info holds the safety warning next to pictureBox_Warning. It is set only here,
			// unlike label_Message.
			this.label_Info.Text = this.GetUiText("PDForm_WarnInfo");
			// label_Message starts with the operating hint, and every later Show*Message call
			// overwrites it.
			this.label_Message.Text = this.GetUiText("PDForm_OperateNote");

			this.button_JogForward.Text = this.GetUiText("PDForm_ForwardJog");
			this.label_activePosition.Text = this.GetUiText("PDForm_ActivePosition");
			this.button_JogReverse.Text = this.GetUiText("PDForm_ReverseJog");
			// The set-limit buttons sit under the limit boxes in groupBox_Checkpoint. Positive is
			// on the left at x=20 and negative on the right at x=312.
			this.button_SetPositiveLimitPosition.Text = this.GetUiText("PDForm_SetPositiveLimit");
			this.button_SetNegativeLimitPosition.Text = this.GetUiText("PDForm_SetNegativeLimit");

			// Run and Stop drive the single-run and single-stop workers, not the jog workers.
			this.button_SingleRun.Text = this.GetUiText("PDForm_Run");
			this.button_SingleStop.Text = this.GetUiText("PDForm_Stop");
			this.label_TargetPosition.Text = this.GetUiText("PDForm_TargetPos");

			this.label_RunNumber.Text = this.GetUiText("PDForm_RunNumber");
			

			// label_AbsolutePosition1 heads the positive column and label_AbsolutePosition2 heads
			// the negative column. This matches textBox_PositiveTargetPosition on the left and
			// textBox_NegativeTargetPosition on the right.
			this.label_AbsolutePosition1.Text = this.GetUiText("PDForm_PositiveLimit");
			this.label_AbsolutePosition2.Text = this.GetUiText("PDForm_NegativeLimit");
			this.groupBox_Jog.Text = this.GetUiText("PDForm_JogTab");
			// groupBox_Checkpoint uses the same text key as combo item 4, so the group of limit
			// controls carries that motion mode's name.
			this.groupBox_Checkpoint.Text = this.GetUiText("PDForm_TwoWayCheckpointMotion");
		}

        /// <summary>
        /// 载入位置调试数据
        /// </summary>
        private void LoadPositionDebugData()
        {
            // thePosDebugData is null until Attach runs. A call before then returns and leaves the
            // designer defaults in the boxes.
            if (thePosDebugData == null)
            {
                return;
            }

            // RunMode packs the motion mode into bits: 0x80 for the checkpoint shuttle, 0x01 for
            // two-way and 0x02 for absolute. The branches below turn these bits into a combo
            // index. Setting SelectedIndex from code does not raise SelectionChangeCommitted, so
            // RunMode is not rewritten during a load.
            ushort runMode = this.thePosDebugData.RunMode;

            // The target-position box and its label are re-enabled first. A load that finds a mode
            // other than 4 therefore undoes an earlier disable.
            this.textBox_TargetPosition.Enabled = true;
            this.label_TargetPosition.Enabled = true;

            // Bit 0x80 is tested before the others, so it takes priority. For example, RunMode
            // 0x83 still selects index 4 even though 0x01 and 0x02 are also set.
            if ((runMode & 0x80) == 0x80)
            {
                // In this mode the target-position box and its label are disabled, which leaves
                // the two limit boxes as the position inputs.
                this.comboBox_MotionMode.SelectedIndex = 4;         //校点往返运动

                this.textBox_TargetPosition.Enabled = false;
                this.label_TargetPosition.Enabled = false;
            }
            else if ((runMode & 0x01) == 0x01)
            {
                // With bit 0x01 set, RunMode 0x03 gives index 3 and RunMode 0x01 gives index 1.
                if ((runMode & 0x02) == 0x02)
                {
                    this.comboBox_MotionMode.SelectedIndex = 3;       //两方向绝对运行
                }
                else
                {
                    this.comboBox_MotionMode.SelectedIndex = 1;       //两方向相对运行
                }
            }
            else
            {
                // With bit 0x01 clear, RunMode 0x02 gives index 2 and RunMode 0x00 gives index 0.
                if ((runMode & 0x02) == 0x02)
                {
                    this.comboBox_MotionMode.SelectedIndex = 2;     //单方向绝对运行
                }
                else
                {
                    this.comboBox_MotionMode.SelectedIndex = 0;     //单方向相对运行
                }
            }

            // Assigning Text raises TextChanged whenever the text actually changes. Each
            // assignment below therefore runs its handler, which parses the text back into
            // thePosDebugData, shows a status message and refreshes the graph. The status line is
            // left with the message of the last handler that fired.
            int NegativeTargetPosition = this.thePosDebugData.NegativeTargetPosition;                                         //反方向目标位置
            // The negative limit is loaded before the positive one. When the negative handler
            // runs, the positive box still holds its previous text. The order warning is checked
            // again once the positive handler fires with both new values.
            this.textBox_NegativeTargetPosition.Text = NegativeTargetPosition.ToString();

            int PositiveTargetPosition = this.thePosDebugData.PositiveTargetPosition;                                         //正方向目标位置
            this.textBox_PositiveTargetPosition.Text = PositiveTargetPosition.ToString();

            // TargetPosition is a signed int like the two limits. The speeds, times and run count
            // below are ushort, so their boxes parse back only 0 to 65535.
            int targetPosition = this.thePosDebugData.TargetPosition;                                          //目标位置
            this.textBox_TargetPosition.Text = targetPosition.ToString();
            

            ushort runSpeed = this.thePosDebugData.RunSpeed;                                                    //运行速度
            this.textBox_TargetVelocity.Text = runSpeed.ToString();

            ushort jogSpeed = this.thePosDebugData.JogSpeed;                                                   //点动速度
            this.textBox_JogSpeed.Text = jogSpeed.ToString();

            ushort accDecTime = this.thePosDebugData.AccDecTime;                                          //加减速时间
            this.textBox_AccDecTime.Text = accDecTime.ToString();

            ushort jogAccDecTime = this.thePosDebugData.JogAccDecTime;                                         //点动减加速时间
            this.textBox_JogAccDecTime.Text = jogAccDecTime.ToString();

            ushort toggleTime = this.thePosDebugData.ToggleTime;                                           //往返切换时间
            this.textBox_MotionToggleTime.Text = toggleTime.ToString();

            // The run count is loaded last, so after a load that changes it, the status line
            // normally shows the run-count OK message.
            ushort runNumber = this.thePosDebugData.RunNumber;                                              //运行次数
            this.textBox_RunNumber.Text = runNumber.ToString();
        }

		#endregion

        #region 成员变量
        /// <summary>
        /// 驱动项目对象
        /// </summary>
        private DriveProject theDrvPrj = null;

        /// <summary>
        /// 位置调试数据对象
        /// </summary>
        private PositionDebugData thePosDebugData = null;

        /// <summary>
        /// 轴信息
        /// </summary>
        private AxisInfo theAxisInfo = null;
        
        /// <summary>
        /// 驱动器信息
        /// </summary>
        private DriveInfo theDrvInfo = null;

        /// <summary>
        /// 设备编号
        /// </summary>
        private uint theDbusSn = 0;

        /// <summary>
		/// 启用自动显示标志
		/// </summary>
		private bool EnabledAutoShow = true;

        /// <summary>
		/// 出错的消息
		/// </summary>
		private string theErrorMessage = string.Empty;

		/// <summary>
		/// 位置调试活动位置调度工作
		/// </summary>
		private PositionDebugActivePositionWorker thePosDebugActivePositionWorker = null;

        /// <summary>
        /// Set once the first start of the position-read task has been announced, so that message
        /// appears once per polling run. PosDebugActivePosition_WorkEnd_Update clears it.
        /// </summary>
        bool activeFlag = false;
        /// <summary>
        /// Holds the last limit state painted by the polling worker, so lamps and messages change
        /// only when the state changes. The initial -1 matches none of 0, 1 or 2, so the first OK
        /// reading always repaints. WorkEnd sets it back to -1.
        /// </summary>
        int flagLimit = -1;         // -1.init; 0.none; 1.positive; 2.nagative
        /// <summary>
        /// Becomes true after the first successful limit read has copied the drive's limit values
        /// into the limit boxes. Later reads leave those boxes to the user. This form only ever
        /// sets it to true.
        /// </summary>
        bool readLimit = false;

        /// <summary>
		/// 位置调试运行工作
		/// </summary>
		private PositionDebugRunWorker thePosDebugRunWorker = null;

		/// <summary>
		/// 位置调试停止工作
		/// </summary>
		private PositionDebugStopWorker thePosDebugStopWorker = null;

		/// <summary>
		/// 位置调试设置限位工作
		/// </summary>
		private PositionDebugSetLimitPositionWorker thePosDebugSetLimitPositionWorker = null;

		/// <summary>
		///	位置调试单次运行工作
		/// </summary>
		private PositionDebugSingleRunWorker thePosDebugSingleRun = null;

		/// <summary>
		/// 位置调试停止工作
		/// </summary>
		private PositionDebugSingleStopWorker thePosDebugSingleStopWorker = null;
        #endregion

		#region 事件处理
        /// <summary>
		/// 关联驱动器
		/// </summary>
		/// <param name="drvPrj">驱动项目</param>
        /// <param name="axisInfo">轴信息对象</param>
        public void Attach(DriveProject drvPrj, AxisInfo axisInfo)
		{
            // Attach only stores references. The workers, the graph and the text-box handlers all
            // work on the one object returned by PosDebugDatax.
            this.theAxisInfo = axisInfo;
			this.theDrvPrj = drvPrj;
			// drvPrj must be non-null, because its DrvInfo and DataMgr are read immediately.
			this.theDrvInfo = drvPrj.DrvInfo;
			// The serial number is kept in a field, but each *_Start method reads DeviceSn from
			// the project again when it builds its parameter.
			this.theDbusSn = drvPrj.DataMgr.CommSetInfo.DeviceSn;
            // The data object is loaded into the boxes next. The TextChanged handlers fired by
            // that load write the values straight back into the same object.
            this.thePosDebugData = drvPrj.DataMgr.PosDebugDatax;            
            // 加载位置调试数据
            this.LoadPositionDebugData();
            
			// 显示波形图
            if (this.theGraph != null)
			{
                // The graph gets the same data object. The text-box handlers call RefreshGraph
                // after each accepted edit so the graph redraws from it.
                this.theGraph.Attach(this.thePosDebugData);
			}
		}

		/// <summary>
		/// 位置调试窗口可见属性变化处理
		/// </summary>
		/// <param name="sender">事件参数</param>
		/// <param name="e">消息参数</param>
		private void PositionDebugForm_VisibleChanged(object sender, EventArgs e)
		{
			// EnabledAutoShow makes polling start automatically only the first time the form
			// becomes visible. After that, polling is restarted only by the jog and Run buttons.
			if (this.Visible && this.EnabledAutoShow)
			{
				// ActivePosition_Start reads theDrvPrj, so the form must be attached before it is
				// first shown.
				this.ActivePosition_Start();                    //获取活动位置
                                
                this.EnabledAutoShow = false;
			}
		}

        /// <summary>
        /// 运行调试窗口关闭处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void PositionDebugForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every worker is asked to stop before the form closes. Each *_Stop method checks
            // IsRunning first, so idle workers are skipped.
            this.ActivePosition_Stop();

            this.SetLimitPosition_Stop();

            // Both jog workers and both single-run workers are stopped here in the same way.
            this.PosDebugRun_Stop();

            this.PosDebugStop_Stop();

            this.PosDebugSingleRun_Stop();

            this.PosDebugSingleStop_Stop();
        }
        #endregion

        #region UI事件：用户操作

        /// <summary>
        /// 运动模式选择改变时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void comboBox_MotionMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Changes are ignored until Attach has supplied the data object.
            if (this.thePosDebugData == null)
            {
                return;
            }

            // Index 4 clears every RunMode bit and sets only 0x80; for example, 0x03 becomes 0x80.
            // The direction and absolute bits stay clear, because none of the branches below
            // handles index 4.
            if (this.comboBox_MotionMode.SelectedIndex == 4)
            {
                this.thePosDebugData.RunMode &= 0;
                this.thePosDebugData.RunMode |= 0x80;
                label_TargetPosition.Enabled = false;
                textBox_TargetPosition.Enabled = false;
            }
            else
            {
                // Any other index first drops only bit 0x80, since 0xFF7F keeps the other 15 bits.
                // The branch for the index then sets bits 0x01 and 0x02. For example, leaving mode
                // 4 with RunMode 0x80 and choosing index 3 gives 0x00 and then 0x03.
                this.thePosDebugData.RunMode &= 0xFF7F;
                label_TargetPosition.Enabled = true;
                textBox_TargetPosition.Enabled = true;
            }

            if (this.comboBox_MotionMode.SelectedIndex == 0)
            {
                // 0xFFFC clears bits 0x01 and 0x02 together, which gives one-way relative; for
                // example, 0x03 becomes 0x00.
                this.thePosDebugData.RunMode &= 0xFFFC;		// 单方向相对运行
            }
            else if (this.comboBox_MotionMode.SelectedIndex == 1)
            {
                // Sets two-way and clears absolute; for example, 0x02 becomes 0x03 and then 0x01.
                this.thePosDebugData.RunMode |= 0x01;
                this.thePosDebugData.RunMode &= 0xFFFD;		// 两方向相对运行                
            }
            else if (this.comboBox_MotionMode.SelectedIndex == 2)
            {
                // Clears two-way and sets absolute; for example, 0x01 becomes 0x00 and then 0x02.
                this.thePosDebugData.RunMode &= 0xFFFE;
                this.thePosDebugData.RunMode |= 0x02;		// 单方向绝对运行
            }
            else if (this.comboBox_MotionMode.SelectedIndex == 3)
            {
                // Sets both bits, giving two-way absolute, 0x03, whatever the earlier value was.
                this.thePosDebugData.RunMode |= 0x01;
                this.thePosDebugData.RunMode |= 0x02;		// 两方向绝对运行
            }


            // The confirmation is shown for every index, including 4.
            string ok = GetUiText("PDForm_MotionModeCheckOK");
            this.ShowNormalMessage(ok);

            if (this.theGraph != null)
            {
                // The graph is redrawn from the updated RunMode.
                this.theGraph.RefreshGraph();
            }
        }

        /// <summary>
        /// 目标位置文本框文本改变时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void textBox_TargetPosition_TextChanged(object sender, EventArgs e)
        {
            // Edits are ignored until Attach has supplied the data object.
            if (this.thePosDebugData == null)
            {
                return;
            }

            // An empty box is reported as a warning and leaves TargetPosition at its previous
            // value. This happens briefly whenever the user clears the box before typing.
            if (string.IsNullOrEmpty(this.textBox_TargetPosition.Text))
            {
                string naText = this.GetUiText("PDForm_TargetPosSvNa");
                this.ShowWarningMessage(naText);
                return;
            }

            int targetPosition = 0;
            // TextChanged fires on every keystroke, so typing 1500 stores 1, 15, 150 and finally
            // 1500, redrawing the graph each time. A lone '-' fails int.TryParse and shows only
            // the type warning until a digit follows.
            if (!int.TryParse(this.textBox_TargetPosition.Text, out targetPosition))
            {
                string errorText = this.GetUiText("PDForm_TargetPosTypeError");
                this.ShowWarningMessage(errorText);
                return;
            }
            else
            {
                // The value is stored with no range check beyond what int accepts.
                this.thePosDebugData.TargetPosition = targetPosition;

                //成功
                string ok = GetUiText("PDForm_TargetPosSvOK");
                this.ShowNormalMessage(ok);

                // 刷新波形
                if (this.theGraph != null)
                {
                    this.theGraph.RefreshGraph();
                }
            }
            
        }

        /// <summary>
        /// 反方向目标位置文本框文本改变时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void textBox_NegativeTargetPosition_TextChanged(object sender, EventArgs e)
        {
            // Edits are ignored until Attach has supplied the data object.
            if (this.thePosDebugData == null)
            {
                return;
            }

            // Empty or unparsable text only shows a warning and leaves NegativeTargetPosition
            // unchanged.
            if (string.IsNullOrEmpty(this.textBox_NegativeTargetPosition.Text))
            {
                string naText = this.GetUiText("PDForm_LimitPosSvNa");
                this.ShowWarningMessage(naText);
                return;
            }
            
            int NegativeTargetPosition = 0;
            if (!int.TryParse(this.textBox_NegativeTargetPosition.Text, out NegativeTargetPosition))
            {
                string errorText = this.GetUiText("PDForm_LimitPosTypeError");
                this.ShowWarningMessage(errorText);
                return;
            }
            else
            {
                // The value is stored before the order check below. A negative limit above the
                // positive one is kept in the data and only produces a warning; CheckLimitGreater
                // is where the order actually blocks a run.
                this.thePosDebugData.NegativeTargetPosition = NegativeTargetPosition;

                //成功
                string ok = GetUiText("PDForm_LimitPosSvOK");
                this.ShowNormalMessage(ok);
                
                //判断正负限位大小
                int PositiveTargetPosition = 0;
                // The order check uses the positive box's text, not the stored value. If that text
                // does not parse, no order warning is shown. For example, negative 500 with
                // positive 200 shows the relation warning, which replaces the OK message.
                if (int.TryParse(this.textBox_PositiveTargetPosition.Text, out PositiveTargetPosition))
                {
                    if (PositiveTargetPosition < NegativeTargetPosition)
                    {
                        string errorText = this.GetUiText("PDForm_MaintainLimit2PositionRelation");
                        this.ShowWarningMessage(errorText);
                    }
                }


                // 刷新波形
                if (this.theGraph != null)
                {
                    // The graph is redrawn after the OK or warning message has been posted.
                    this.theGraph.RefreshGraph();
                }
            }
        }

        /// <summary>
        /// 正方向目标位置文本框文本改变时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void textBox_PositiveTargetPosition_TextChanged(object sender, EventArgs e)
        {
            // Edits are ignored until Attach has supplied the data object.
            if (this.thePosDebugData == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(this.textBox_PositiveTargetPosition.Text))
            {
                string naText = this.GetUiText("PDForm_LimitPosSvNa");
                this.ShowWarningMessage(naText);
                return;
            }

            int PositiveTargetPosition = 0;
            // Works the same way as the negative-limit handler: the value is parsed as int, stored
            // first, and then compared with the other box.
            if (!int.TryParse(this.textBox_PositiveTargetPosition.Text, out PositiveTargetPosition))
            {
                string errorText = this.GetUiText("PDForm_LimitPosTypeError");
                this.ShowWarningMessage(errorText);
                return;
            }
            else
            {
                // PositiveTargetPosition is written even when it is below the negative limit.
                // Equal values pass, because only Positive < Negative produces a warning.
                this.thePosDebugData.PositiveTargetPosition = PositiveTargetPosition;

                //成功
                string ok = GetUiText("PDForm_LimitPosSvOK");
                this.ShowNormalMessage(ok);


                //判断正负限位大小
                int NegativeTargetPosition = 0;
                // For example, positive -100 with negative 0 warns, while positive 0 with negative
                // 0 does not.
                if (int.TryParse(this.textBox_NegativeTargetPosition.Text, out NegativeTargetPosition))
                {
                    if (PositiveTargetPosition < NegativeTargetPosition)
                    {
                        string errorText = this.GetUiText("PDForm_MaintainLimit2PositionRelation");
                        this.ShowWarningMessage(errorText);
                    }
                }

                // 刷新波形
                if (this.theGraph != null)
                {
                    this.theGraph.RefreshGraph();
                }
            }
        }

        /// <summary>
        /// 目标速度文本框文本改变时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void textBox_TargetVelocity_TextChanged(object sender, EventArgs e)
        {
            if (this.thePosDebugData == null)
            {
                return;
            }

            // An empty speed box shows a warning and keeps the previous RunSpeed.
            if (string.IsNullOrEmpty(this.textBox_TargetVelocity.Text))
            {
                string naText = this.GetUiText("PDForm_RunSpeedSvNa");
                this.ShowWarningMessage(naText);
                return;
            }

            ushort volcity = 0;
            // The speed is parsed as ushort, so 0 to 65535 is accepted. '-1' or '70000' fails and
            // shows the type warning. 0 is stored as it is.
            if (!ushort.TryParse(this.textBox_TargetVelocity.Text, out volcity))
            {
                string errorText = this.GetUiText("PDForm_RunSpeedSvTypeError");
                this.ShowWarningMessage(errorText);
                return;
            }
            else
            {
                // The accepted speed goes into the shared data, and the graph redraws from it
                // below.
                this.thePosDebugData.RunSpeed = volcity;

                //成功
                string ok = GetUiText("PDForm_RunSpeedSvOK");
                this.ShowNormalMessage(ok);

                // 刷新波形
                if (this.theGraph != null)
                {
                    this.theGraph.RefreshGraph();
                }
            }
        }

        /// <summary>
        /// 点动速度文本框文本改变时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void textBox_JogSpeed_TextChanged(object sender, EventArgs e)
        {
            if (this.thePosDebugData == null)
            {
                return;
            }

            // An empty jog-speed box shows a warning and keeps the previous JogSpeed.
            if (string.IsNullOrEmpty(this.textBox_JogSpeed.Text))
            {
                string naText = this.GetUiText("PDForm_JogSpeedSvNa");
                this.ShowWarningMessage(naText);
                return;
            }

            ushort volcity = 0;
            // Jog speed follows the same ushort rule as run speed, 0 to 65535 with no lower bound.
            if (!ushort.TryParse(this.textBox_JogSpeed.Text, out volcity))
            {
                string errorText = this.GetUiText("PDForm_JogSpeedSvTypeError");
                this.ShowWarningMessage(errorText);
                return;
            }
            else
            {
                // The accepted jog speed is stored and later used by the jog run worker through
                // the shared data.
                this.thePosDebugData.JogSpeed = volcity;

                //成功
                string ok = GetUiText("PDForm_JogSpeedSvOk");
                this.ShowNormalMessage(ok);

                // 刷新波形
                if (this.theGraph != null)
                {
                    this.theGraph.RefreshGraph();
                }
            }
        }

        /// <summary>
        /// 加减速时间文本框文本改变时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void textBox_AccDecTime_TextChanged(object sender, EventArgs e)
        {
            if (this.thePosDebugData == null)
            {
                return;
            }

            // An empty box shows a warning and keeps the previous AccDecTime.
            if (string.IsNullOrEmpty(this.textBox_AccDecTime.Text))
            {
                string naText = this.GetUiText("PDFoem_AccDecTimeNa");
                this.ShowWarningMessage(naText);
                return;
            }

            ushort accDecTime = 0;
            // ushort.TryParse accepts 0, which the following check rejects, so the acceleration
            // time must be 1 to 65535. For example, '0' shows the range warning and keeps the
            // previous AccDecTime.
            if (!ushort.TryParse(this.textBox_AccDecTime.Text, out accDecTime))
            {
                string errorText = this.GetUiText("PDFoem_AccDecTimeTypeError");
                this.ShowWarningMessage(errorText);
                return;
            }
            else if (accDecTime < 1)
            {
                string rangeError = this.GetUiText("PDFoem_AccDecTimeRangeError");
                this.ShowWarningMessage(rangeError);
                return;
            }
            else
            {
                // Only values of 1 or more reach the data object.
                this.thePosDebugData.AccDecTime = accDecTime;

                //成功
                string ok = GetUiText("PDFoem_AccDecTimeOK");
                this.ShowNormalMessage(ok);

                // 刷新波形
                if (this.theGraph != null)
                {
                    this.theGraph.RefreshGraph();
                }
            }
        }

        /// <summary>
        /// 点动加减速时间文本框文本改变时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void textBox_JogAccDecTime_TextChanged(object sender, EventArgs e)
        {
            if (this.thePosDebugData == null)
            {
                return;
            }

            // An empty box shows a warning and keeps the previous JogAccDecTime.
            if (string.IsNullOrEmpty(this.textBox_JogAccDecTime.Text))
            {
                string naText = this.GetUiText("PDForm_JogAccDecTimeNa");
                this.ShowWarningMessage(naText);
                return;
            }

            ushort accDecTime = 0;
            // The jog acceleration time has the same 1 to 65535 rule: '0' shows the range warning
            // and '-5' shows the type warning.
            if (!ushort.TryParse(this.textBox_JogAccDecTime.Text, out accDecTime))
            {
                string errorText = this.GetUiText("PDForm_JogAccDecTimeTypeError");
                this.ShowWarningMessage(errorText);
                return;
            }
            else if (accDecTime < 1)
            {
                string rangeError = this.GetUiText("PDForm_JogAccDecTimeRangeError");
                this.ShowWarningMessage(rangeError);
                return;
            }
            else
            {
                // Only values of 1 or more reach the data object.
                this.thePosDebugData.JogAccDecTime = accDecTime;

                //成功
                string ok = GetUiText("PDForm_JogAccDecTimeOK");
                this.ShowNormalMessage(ok);

                // 刷新波形
                if (this.theGraph != null)
                {
                    this.theGraph.RefreshGraph();
                }
            }
        }

        /// <summary>
        /// 往返切换时间文本框文本改变时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void textBox_ToggleTime_TextChanged(object sender, EventArgs e)
        {
            if (this.thePosDebugData == null)
            {
                return;
            }

            // An empty box shows a warning and keeps the previous ToggleTime.
            if (string.IsNullOrEmpty(this.textBox_MotionToggleTime.Text))
            {
                string naText = this.GetUiText("PDForm_ToggleTimeNa");
                this.ShowWarningMessage(naText);
                return;
            }

            ushort toggleTime = 0;
            // The toggle time has no lower bound here. 0 is accepted, unlike the two acceleration
            // times.
            if (!ushort.TryParse(this.textBox_MotionToggleTime.Text, out toggleTime))
            {
                string errorText = this.GetUiText("PDForm_ToggleTimeTypeError");
                this.ShowWarningMessage(errorText);
                return;
            }
            else
            {
                // The accepted toggle time is stored, and the graph redraws from it below.
                this.thePosDebugData.ToggleTime = toggleTime;

                //成功
                string ok = GetUiText("PDForm_ToggleTimeOK");
                this.ShowNormalMessage(ok);

                // 刷新波形
                if (this.theGraph != null)
                {
                    this.theGraph.RefreshGraph();
                }
            }
        }

        /// <summary>
        /// 运行次数
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void textBox_RunNumber_TextChanged(object sender, EventArgs e)
        {
            if (this.thePosDebugData == null)
            {
                return;
            }

            // An empty box shows a warning and keeps the previous RunNumber.
            if (string.IsNullOrEmpty(this.textBox_RunNumber.Text))
            {
                string naText = this.GetUiText("PDForm_RunNumberSvNa");
                this.ShowWarningMessage(naText);
                return;
            }

            ushort runNumber = 0;
            // The run count accepts any ushort, including 0.
            if (!ushort.TryParse(this.textBox_RunNumber.Text, out runNumber))
            {
                string errorText = this.GetUiText("PDForm_RunNumberSvTypeError");
                this.ShowWarningMessage(errorText);
                return;
            }
            else
            {
                // The accepted run count is stored, and the graph redraws from it below.
                this.thePosDebugData.RunNumber = runNumber;

                //成功
                string ok = GetUiText("PDForm_RunNumberSvOk");
                this.ShowNormalMessage(ok);

                // 刷新波形
                if (this.theGraph != null)
                {
                    this.theGraph.RefreshGraph();
                }
            }
        }

        /// <summary>
        /// Returns true on every call, so the jog MouseDown handlers always go on to start the run
        /// worker.
        /// </summary>
        private bool PosDebugRun_CheckParameters()
        {
            return true;
        }

        /// <summary>
        /// 设置负限位按钮单击处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void button_SetNegativeLimitPosition_Click(object sender, EventArgs e)
        {
            // LimitDirection 2 marks the negative side. PosDebugSetLimitPosition_TaskEnd_Update
            // reads it back to decide which box receives the captured position.
            this.thePosDebugData.LimitDirection = 2;

            // If a set-limit job is still running, this start returns at once. LimitDirection has
            // already changed, though, and the running job's task 2 end handler reads the current
            // value.
            this.SetLimitPosition_Start();
        }

        /// <summary>
        /// 设置正限位按钮单击处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void button_SetPositiveLimitPosition_Click(object sender, EventArgs e)
        {
            // LimitDirection 1 marks the positive side and fills textBox_PositiveTargetPosition
            // when the job succeeds.
            this.thePosDebugData.LimitDirection = 1;

            this.SetLimitPosition_Start();
        }

        /// <summary>
        /// 运行调试显示按钮单击处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void button_SingleRun_Click(object sender, EventArgs e)
        {
            // Polling is started first so that the active position and the limit lamps update
            // during the move. The call returns at once if polling is already running.
            this.ActivePosition_Start();

            // The run starts only if both limit boxes parse and positive >= negative.
            // CheckLimitGreater also copies both limits into the data, and it shows the reason
            // when it refuses.
            if(CheckLimitGreater())
                this.SingleRun_Start();
        }


        /// <summary>
        /// 停止运行调试显示按钮单击处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void button_SingleStop_Click(object sender, EventArgs e)
        {
            // The single-run worker is stopped locally first, and then the single-stop worker is
            // started. If the run worker is idle, the first call does nothing.
            this.PosDebugSingleRun_Stop();

            this.SingleStop_Start();
        }

        /// <summary>
        /// Validates the two limit boxes before a single run and, on success, writes both parsed
        /// values into thePosDebugData. It returns false when no data is attached, when either box
        /// is empty or not an int, or when positive is below negative. Equal limits pass; 100 and
        /// 100 returns true.
        /// </summary>
        private bool CheckLimitGreater()
        {
            if (thePosDebugData == null)
            {
                return false;
            }
            // An empty box in either limit field stops the run with the same warning used by the
            // limit TextChanged handlers.
            if (string.IsNullOrEmpty(this.textBox_NegativeTargetPosition.Text) 
                || string.IsNullOrEmpty(this.textBox_PositiveTargetPosition.Text))
            {
                string naText = this.GetUiText("PDForm_LimitPosSvNa");
                this.ShowWarningMessage(naText);
                return false;
            }

            int NegativeTargetPosition = 0;
            int PositiveTargetPosition = 0;
            // The || operator short-circuits. If the negative text fails, the positive text is
            // never parsed, but the method returns false anyway.
            if (!int.TryParse(this.textBox_NegativeTargetPosition.Text, out NegativeTargetPosition)
                || !int.TryParse(this.textBox_PositiveTargetPosition.Text, out PositiveTargetPosition))
            {
                string errorText = this.GetUiText("PDForm_LimitPosTypeError");
                this.ShowWarningMessage(errorText);
                return false;
            }
            //判断正负限位大小
            if (PositiveTargetPosition < NegativeTargetPosition)
            {
                string errorText = this.GetUiText("PDForm_MaintainLimit2PositionRelation");
                this.ShowWarningMessage(errorText);
                return false;
            }
            else
            {
                // Both values are written here even if the TextChanged handlers already stored
                // them, so the data matches the boxes when the run starts. For example, -1000 and
                // 5000 are stored and the method returns true.
                this.thePosDebugData.NegativeTargetPosition = NegativeTargetPosition;
                this.thePosDebugData.PositiveTargetPosition = PositiveTargetPosition;
                return true;
            }
        }

        /// <summary>
        /// 正向点动按钮按下处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void button_JogForward_MouseDown(object sender, MouseEventArgs e)
        {
            // A jog lasts only while the button is held down. MouseDown starts polling and the jog
            // run worker; MouseUp stops that worker and starts the stop job.
            this.ActivePosition_Start();
            if (!PosDebugRun_CheckParameters())
            {
                return;
            }
            // JogDirection 1 means forward. PosDebugRun_TaskEnd_Update reads it to choose the
            // success text and reports any other value as reverse.
            this.thePosDebugData.JogDirection = 1;
            // If a jog run from an earlier press is still active, this call returns without
            // starting a new one, even though JogDirection has already been changed.
            this.PosDebugRun_Start();
        }

        /// <summary>
        /// 正向点动按钮松开处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void button_JogForward_MouseUp(object sender, MouseEventArgs e)
        {
            // The order is to stop the local run worker and then start the stop worker.
            // PosDebugStop_Start also returns at once if an earlier stop job is still running.
            this.PosDebugRun_Stop();

            this.PosDebugStop_Start();
        }

        /// <summary>
        /// 反向点动按钮按下处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void button_JogReverse_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts polling before the reverse jog, the same as for the forward jog.
            this.ActivePosition_Start();
            if (!PosDebugRun_CheckParameters())
            {
                return;
            }
            // JogDirection 2 means reverse and selects the reverse success text when task 2 ends
            // OK.
            this.thePosDebugData.JogDirection = 2;
            this.PosDebugRun_Start();
        }

        /// <summary>
        /// 反向点动按钮松开处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void button_JogReverse_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the reverse button follows the same stop sequence as the forward button.
            this.PosDebugRun_Stop();

            this.PosDebugStop_Start();
        }

        #endregion

        #region 活动位置工作

        /// <summary>
        /// 活动位置调试开始
        /// </summary>
        private void ActivePosition_Start()
        {
            // Only one polling run exists at a time. A second call while the worker runs does
            // nothing, so the jog and Run handlers can call this freely.
            if (this.thePosDebugActivePositionWorker.IsRunning)
            {
                return;
            }

            // Every *_Start method builds the same kind of fresh parameter object. theDrvPrj and
            // thePosDebugData must already be set by Attach, because both are used here.
            PositionDebugWorkerParameter commParameter = new PositionDebugWorkerParameter();
            commParameter.DeviceSn = this.theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            commParameter.DrvInfo = this.theDrvInfo;
            // The comm server is fetched when the job starts. If the active server changes later,
            // the next start picks it up, but a job already running keeps the server it was given.
            commParameter.TheCommServer = DriveCommService.GetActiveCommServer();
            // AxisInfoObject is set on the shared data object itself, so every worker reaches the
            // same axis through it.
            thePosDebugData.AxisInfoObject = this.theAxisInfo;
            commParameter.Data = this.thePosDebugData;
            this.thePosDebugActivePositionWorker.Run(commParameter);
        }

        /// <summary>
		/// 活动位置调度工作停止
		/// </summary>
		private void ActivePosition_Stop()
		{
			// Stopping an idle worker is skipped, so this can be called from FormClosing at any
			// time.
			if (this.thePosDebugActivePositionWorker.IsRunning)
			{
				this.thePosDebugActivePositionWorker.Stop();
			}
		}

		/// <summary>
		/// 初始化活动位置工作
		/// </summary>
		private void InitializeActivePositionWorker()
		{
			// The form hooks eight of this worker's events. Unlike the jog and single-run workers,
			// no CheckDriveState handler is attached.
			this.thePosDebugActivePositionWorker = new PositionDebugActivePositionWorker();
			this.thePosDebugActivePositionWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugActivePositionWorker_WorkStart);
			this.thePosDebugActivePositionWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugActivePositionWorker_WorkEnd);
			this.thePosDebugActivePositionWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugActivePositionWorker_MatchDriveInfoStart);
			this.thePosDebugActivePositionWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugActivePositionWorker_MatchDriveInfoEnd);
            this.thePosDebugActivePositionWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugActivePositionWorker_TaskStart);
			this.thePosDebugActivePositionWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugActivePositionWorker_TaskEnd);
			this.thePosDebugActivePositionWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugActivePositionWorker_CommErrorRetry);
			this.thePosDebugActivePositionWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugActivePositionWorker_HasException);
		}


		/// <summary>
		///	位置调试活动位置工作开始时处理
		/// </summary>
		/// <param name="sender">事件参数</param>
		/// <param name="e">消息参数</param>
		private void thePosDebugActivePositionWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
		{
			// Worker events are forwarded to the UI thread with BeginInvoke. The check skips the
			// post when the window handle does not exist yet or the form is disposed, because
			// BeginInvoke needs a live handle. Every forwarding handler below uses the same
			// pattern.
			if (this.IsHandleCreated && !this.IsDisposed)
			{
                // BeginInvoke returns at once. The _Update method runs later on the UI thread with
                // the same event arguments.
                this.BeginInvoke(new AsyncMethod(this.PosDebugActivePosition_WorkStart_Update), e);
			}
		}

		/// <summary>
		///	位置调试活动位置工作开始时处理
		/// </summary>
		/// <param name="e">帧通信工作事件</param>
		private void PosDebugActivePosition_WorkStart_Update(DrvCommWorkerEventArgs e)
		{
		}

		/// <summary>
		/// 位置调试活动位置工作结束时处理
		/// </summary>
		/// <param name="sender">事件参数</param>
		/// <param name="e">消息参数</param>
		private void thePosDebugActivePositionWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
                this.BeginInvoke(new AsyncMethod(this.PosDebugActivePosition_WorkEnd_Update), e);
			}
		}

		/// <summary>
		/// 位置调试活动位置工作结束时处理
		/// </summary>
		/// <param name="e">事件参数</param>
		private void PosDebugActivePosition_WorkEnd_Update(DrvCommWorkerEventArgs e)
		{
            // When polling ends, the bar pane stops tracking. Both flags are reset so the next run
            // announces itself again and repaints the limit lamps.
            barPane1.StopChangeSlier();

            activeFlag = false;
            flagLimit = -1;

            // The stop notice is prefixed with theErrorMessage, which the MatchDriveInfoEnd,
            // TaskEnd, CommErrorRetry and HasException updates maintain. With no error stored, the
            // text begins with ' >> '.
            string commStopped = this.theErrorMessage + " >> " + GetUiText("Comm_MonitorStopped") + "！";
            this.ShowWarningMessage(commStopped);
		}

		/// <summary>
		/// 匹配驱动器信息开始
		/// </summary>
		/// <param name="sender">事件参数</param>
		/// <param name="e">消息参数</param>
		private void thePosDebugActivePositionWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
                this.BeginInvoke(new AsyncMethod(this.PosDebugActivePosition_MatchDriveInfoStart_Update), e);
			}
		}

		/// <summary>
		/// 匹配驱动器信息开始
		/// </summary>
		/// <param name="e">帧通信工作事件</param>
		private void PosDebugActivePosition_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
		{
			// The status line shows that drive-info matching has started, replacing any earlier
			// message.
			string matchDrvInfoStart = this.GetUiText("Comm_MatchDriveInfoStart");
            this.ShowNormalMessage(matchDrvInfoStart);
		}

		/// <summary>
		/// 匹配驱动器信息结束
		/// </summary>
		/// <param name="sender">事件参数</param>
		/// <param name="e">消息参数</param>
		private void thePosDebugActivePositionWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
                this.BeginInvoke(new AsyncMethod(this.PosDebugActivePosition_MatchDriveInfoEnd_Update), e);
			}
		}

		/// <summary>
		/// 匹配驱动器信息结束
		/// </summary>
		/// <param name="e">帧通信工作事件</param>
		private void PosDebugActivePosition_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
		{
			// The code treats status 10000 as the only success value. Any other status is turned
			// into text, shown in red and kept in theErrorMessage for the end-of-work notice.
			// Success clears both the label and theErrorMessage.
			if (e.TheCommStatus != 10000u)
			{
				string commStatus = this.GetCommStatusString(e.TheCommStatus);
                this.ShowErrorMessage(commStatus);
                this.theErrorMessage = commStatus;
            }
            else
            {
                this.ShowNormalMessage(string.Empty);
                this.theErrorMessage = string.Empty;
            }
		}

		/// <summary>
		/// 指令任务开始时
		/// </summary>
		/// <param name="sender">事件参数</param>
		/// <param name="e">消息参数</param>
		private void thePosDebugActivePositionWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
                this.BeginInvoke(new AsyncMethod(this.PosDebugActivePosition_TaskStart_Update), e);
			}
		}

		/// <summary>
		/// 指令任务开始时
		/// </summary>
		/// <param name="e">帧通信工作事件</param>
		private void PosDebugActivePosition_TaskStart_Update(DrvCommWorkerEventArgs e)
		{
			// Events without a task carry nothing to show, so they are ignored.
			if (e.Task == null)
			{
				return;
			}
			// Task 1 of this worker is the position read. Its start is announced only once per
			// polling run, however often task 1 starts, because activeFlag stays true until
			// WorkEnd.
			if (e.Task.ID == 1)
			{
                if (!this.activeFlag)
                {
                    string activePositionStart = this.GetUiText("PDForm_ActivePositionStart");
                    this.ShowNormalMessage(activePositionStart);
                    this.activeFlag = true;
                }               
            }
		}

		/// <summary>
		/// 指令任务结束时
		/// </summary>
		/// <param name="sender">事件参数</param>
		/// <param name="e">消息参数</param>
		private void thePosDebugActivePositionWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
                this.BeginInvoke(new AsyncMethod(this.PosDebugActivePosition_TaskEnd_Update), e);
			}
		}

		/// <summary>
		/// 指令任务结束时
		/// </summary>
		/// <param name="e">帧通信工作事件</param>
		private void PosDebugActivePosition_TaskEnd_Update(DrvCommWorkerEventArgs e)
		{
			if (e.Task == null)
			{
				return;
			}
			// When task 1 ends OK, the new ActivePosition is shown and theErrorMessage is cleared.
			// On CommError a failure note appears in normal colours. Other results change nothing.
			if (e.Task.ID == 1)
			{
				// 读取活动位置成功
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    // 维显活动位置
                    this.textBox_ActivePosition.Text = this.thePosDebugData.ActivePosition.ToString();

                    this.theErrorMessage = "";
                }
                // 读取活动位置失败
                else if (e.Task.Result == DrvCommTaskResult.CommError)
                {
                    // 显示读取活动位置失败的错误信息
                    string failInfo = this.GetUiText("PDForm_FailToGetActivePositionCmd");
                    this.ShowNormalMessage(failInfo);
                }
			}
            else if (e.Task.ID == 2)
            {
                //读取限位成功
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    // The first OK limit read copies the drive's limits into the boxes. Setting
                    // their Text fires the TextChanged handlers, which store those values as
                    // NegativeTargetPosition and PositiveTargetPosition. Later reads skip this
                    // step, so user edits are not overwritten.
                    if (!readLimit)
                    {
                        // 维显正负限位位置
                        this.textBox_NegativeTargetPosition.Text = this.thePosDebugData.NegativeTargetPosition_ActiveRead.ToString();
                        this.textBox_PositiveTargetPosition.Text = this.thePosDebugData.PositiveTargetPosition_ActiveRead.ToString();
                        readLimit = true;
                    }
                    // 维显活动位置
                    this.barPane1.ChangeSlier(thePosDebugData.NegativeTargetPosition_ActiveRead, thePosDebugData.PositiveTargetPosition_ActiveRead,
                        thePosDebugData.ActivePosition);
                    // Bits 0x0001 and 0x0002 of Pn1548 give the limit state. Neither bit clears
                    // both lamps, 0x0001 lights the positive lamp and 0x0002 lights the negative
                    // lamp. If both are set, 0x0001 wins because of the else-if; for example,
                    // 0x0003 gives flagLimit 1 and an orange positive lamp.
                    if ((thePosDebugData.Pn1548 & 0x0003) == 0x0000)
                    {
                        // flagLimit makes each state paint and post its message only once per
                        // change, so the status line is not rewritten on every poll.
                        if (this.flagLimit != 0)
                        {
                            flagLimit = 0;
                            label_ReachPositive.BackColor = SystemColors.Control;
                            label_ReachNegative.BackColor = SystemColors.Control;
                            string activePosition = GetUiText("");
                            this.ShowNormalMessage(activePosition);
                        }
                    }
                    if ((thePosDebugData.Pn1548 & 0x0001) == 0x0001)
                    {
                        // Switching from the negative state to the positive state repaints both
                        // lamps, so only one lamp is ever orange.
                        if (this.flagLimit != 1)
                        {
                            flagLimit = 1;
                            label_ReachPositive.BackColor = Color.Orange;
                            label_ReachNegative.BackColor = SystemColors.Control;
                            string activePosition = GetUiText("PDForm_ReachPositiveLimit");
                            this.ShowWarningMessage(activePosition);
                        }
                    }
                    else if ((thePosDebugData.Pn1548 & 0x0002) == 0x0002)
                    {
                        // Bit 0x0002 is only tested when bit 0x0001 is clear.
                        if (this.flagLimit != 2)
                        {
                            flagLimit = 2;
                            label_ReachPositive.BackColor = SystemColors.Control;
                            label_ReachNegative.BackColor = Color.Orange;
                            string activePosition = GetUiText("PDForm_ReachNegativeLimit");
                            this.ShowWarningMessage(activePosition);
                        }
                    }
                }
            }
		}

		/// <summary>
		/// 发生通信错误重试
		/// </summary>
		/// <param name="sender">事件参数</param>
		/// <param name="e">消息参数</param>
		private void thePosDebugActivePositionWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
                this.BeginInvoke(new AsyncMethod(this.PosDebugActivePosition_CommErrorRetry_Update), e);
			}
		}

		/// <summary>
		/// 发生通信错误重试
		/// </summary>
		/// <param name="e">帧通信工作事件</param>
		private void PosDebugActivePosition_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
		{
			// Shows the attempt count; for example, TryIndex 2 and TryCount 3 give the localized
			// retry text followed by '（2/3） ...'. The generic error text is stored so the stop
			// notice at WorkEnd carries it.
			string errorRetry = this.GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            this.ShowWarningMessage(errorRetry);
            this.theErrorMessage = this.GetUiText("Comm_ErrorOccur");
        }

		/// <summary>
		/// 发生异常
		/// </summary>
		/// <param name="sender">事件参数</param>
		/// <param name="e">消息参数</param>
		private void thePosDebugActivePositionWorker_HasException(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
                this.BeginInvoke(new AsyncMethod(this.PosDebugActivePosition_HasException_Update), e);
			}
		}

		/// <summary>
		///	发生异常
		/// </summary>
		/// <param name="e">事件参数</param>
		private void PosDebugActivePosition_HasException_Update(DrvCommWorkerEventArgs e)
		{
            // An exception stops the bar pane, shows and stores the exception text, and re-enables
            // the inputs that a set-limit job may have disabled.
            barPane1.StopChangeSlier();

			// e.ExceptionObject is read without a null check, so this handler relies on the worker
			// supplying it with this event.
			string exception = this.GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            this.ShowErrorMessage(exception);
            this.theErrorMessage = exception;
            this.CommEnd_Update();
		}

        #endregion

        #region 位置调试运行操作
        /// <summary>
        /// 位置调试运行开始
        /// </summary>
        private void PosDebugRun_Start()
        {
            // Holding or pressing again while a jog run is active does not start a second run.
            if (this.thePosDebugRunWorker.IsRunning)
            {
                return;
            }

            // The jog worker gets the same parameters as the polling worker. The jog direction and
            // speeds travel inside the shared data object.
            PositionDebugWorkerParameter commParameter = new PositionDebugWorkerParameter();
            commParameter.DeviceSn = this.theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            commParameter.DrvInfo = this.theDrvInfo;
            commParameter.TheCommServer = DriveCommService.GetActiveCommServer();
            thePosDebugData.AxisInfoObject = theAxisInfo;
            commParameter.Data = this.thePosDebugData;
            this.thePosDebugRunWorker.Run(commParameter);
        }

        /// <summary>
        /// 位置调试运行停止
        /// </summary>
        private void PosDebugRun_Stop()
        {
            // Called on MouseUp and on FormClosing. It only acts while the jog worker is running.
            if (this.thePosDebugRunWorker.IsRunning)
            {
                this.thePosDebugRunWorker.Stop();
            }
        }

        /// <summary>
        /// 初始化位置调试运行工作
        /// </summary>
        private void InitializePosDebugRunWorker()
        {
            // The form hooks nine events here, CheckDriveState included; that event's message key
            // comes from the worker.
            this.thePosDebugRunWorker = new PositionDebugRunWorker();
            this.thePosDebugRunWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugRunWorker_WorkStart);
            this.thePosDebugRunWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugRunWorker_WorkEnd);
            this.thePosDebugRunWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugRunWorker_MatchDriveInfoStart);
            this.thePosDebugRunWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugRunWorker_MatchDriveInfoEnd);
            this.thePosDebugRunWorker.CheckDriveState += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugRunWorker_CheckDriveState);
            this.thePosDebugRunWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugRunWorker_TaskStart);
            this.thePosDebugRunWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugRunWorker_TaskEnd);
            this.thePosDebugRunWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugRunWorker_CommErrorRetry);
            this.thePosDebugRunWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugRunWorker_HasException);
        }

        /// <summary>
        /// 位置调试运行工作开始时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugRunWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugRun_WorkStart_Update), e);
            }
        }

        /// <summary>
        /// 位置调试运行工作开始时处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugRun_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 位置调试运行工作结束时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugRunWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugRun_WorkEnd_Update), e);
            }
        }

        /// <summary>
        /// 位置调试运行工作结束时处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugRun_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 匹配驱动器信息开始
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugRunWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugRun_MatchDriveInfoStart_Update), e);
            }
        }

        /// <summary>
        /// 匹配驱动器信息开始
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugRun_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            // Drive-info matching for a jog is announced in normal colours.
            string matchDrvInfoStart = this.GetUiText("Comm_MatchDriveInfoStart");
            this.ShowNormalMessage(matchDrvInfoStart);
        }

        /// <summary>
        /// 匹配驱动器信息结束
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugRunWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugRun_MatchDriveInfoEnd_Update), e);
            }
        }

        /// <summary>
        /// 匹配驱动器信息结束
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugRun_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Unlike the polling worker, this handler only shows the status and does not change
            // theErrorMessage.
            if (e.TheCommStatus != 10000u)
            {
                string commStatus = this.GetCommStatusString(e.TheCommStatus);
                this.ShowErrorMessage(commStatus);
            }
        }

        /// <summary>
        /// 检查驱动器状态处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugRunWorker_CheckDriveState(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugRun_CheckDriveState_Update), e);
            }
        }

        /// <summary>
        /// 检查驱动器状态处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugRun_CheckDriveState_Update(DrvCommWorkerEventArgs e)
        {
            // e.Message is looked up as a language key, and the resulting text is shown as a
            // warning.
            string message = this.GetUiText(e.Message);
            this.ShowWarningMessage(message);
        }

        /// <summary>
        /// 指令任务开始时
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugRunWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugRun_TaskStart_Update), e);
            }
        }

        /// <summary>
        /// 指令任务开始时
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugRun_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            // Task 1 is announced with the drive-state read text and task 2 with the run-command
            // text.
            if (e.Task.ID == 1)
            {
                string startReadDrvState = this.GetUiText("PDForm_ReadDriveState");
                this.ShowNormalMessage(startReadDrvState);
            }
            else if (e.Task.ID == 2)
            {
                string startwriteRunCommand = this.GetUiText("PDForm_WriteRunCommand");
                this.ShowNormalMessage(startwriteRunCommand);
            }
        }

        /// <summary>
        /// 指令任务结束时
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugRunWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugRun_TaskEnd_Update), e);
            }
        }

        /// <summary>
        /// 指令任务结束时
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugRun_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            if (e.Task.ID == 1)
            {
                // For task 1, only CommError is reported; an OK read is silent.
                if (e.Task.Result == DrvCommTaskResult.CommError)
                {
                    string failReadDrvState = this.GetUiText("PDForm_ReadDriveStateError");
                    this.ShowErrorMessage(failReadDrvState);
                }
            }
            else if(e.Task.ID == 2)
            {
                // When task 2 ends OK, JogDirection chooses between the forward and reverse jog
                // texts. CommError shows the write failure, and other results change nothing.
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    if (this.thePosDebugData.JogDirection == 1)
                    {
                        string forwardJogOk = this.GetUiText("PDForm_FrowardJogRun");
                        this.ShowSuccessMessage(forwardJogOk);
                    }
                    else
                    {
                        string reverseJogOk = this.GetUiText("PDForm_ReverseJogRun");
                        this.ShowSuccessMessage(reverseJogOk);
                    }
                }
                else if (e.Task.Result == DrvCommTaskResult.CommError)
                {
                    string failWriteRunCommand = this.GetUiText("PDForm_FailToWriteRunCommand");
                    this.ShowErrorMessage(failWriteRunCommand);
                }
            }
        }

        /// <summary>
        /// 发生通信错误重试
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugRunWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugRun_CommErrorRetry_Update), e);
            }
        }

        /// <summary>
        /// 发生通信错误重试
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugRun_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Retry progress is shown, but theErrorMessage is not changed, unlike the polling
            // worker.
            string errorRetry = this.GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            this.ShowWarningMessage(errorRetry);
        }

        /// <summary>
        /// 发生异常
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugRunWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugRun_HasException_Update), e);
            }
        }

        /// <summary>
        /// 发生异常
        /// </summary>
        /// <param name="e">事件参数</param>
        private void PosDebugRun_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // The exception text is shown in red. The inputs are not touched, because this worker
            // never disabled them.
            string exception = this.GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            this.ShowErrorMessage(exception);
        }

        #endregion

        #region 位置调试停止工作

        /// <summary>
        /// 位置调试停止开始
        /// </summary>
        private void PosDebugStop_Start()
        {
            // If an earlier stop job is still running, a new release of the button does not start
            // another one.
            if (this.thePosDebugStopWorker.IsRunning)
            {
                return;
            }

            PositionDebugWorkerParameter commParameter = new PositionDebugWorkerParameter();
            commParameter.DeviceSn = this.theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            commParameter.DrvInfo = this.theDrvInfo;
            commParameter.TheCommServer = DriveCommService.GetActiveCommServer();
            thePosDebugData.AxisInfoObject = theAxisInfo;
            commParameter.Data = this.thePosDebugData;
            this.thePosDebugStopWorker.Run(commParameter);
        }

        /// <summary>
        /// 位置调试停止停止
        /// </summary>
        private void PosDebugStop_Stop()
        {
            if (this.thePosDebugStopWorker.IsRunning)
            {
                this.thePosDebugStopWorker.Stop();
            }
        }

        /// <summary>
        /// 初始化位置调试停止工作
        /// </summary>
        private void InitializePosDebugStopWorker()
        {
            // Nine events are hooked here, the same set as for the jog run worker.
            this.thePosDebugStopWorker = new PositionDebugStopWorker();
            this.thePosDebugStopWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugStopWorker_WorkStart);
            this.thePosDebugStopWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugStopWorker_WorkEnd);
            this.thePosDebugStopWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugStopWorker_MatchDriveInfoStart);
            this.thePosDebugStopWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugStopWorker_MatchDriveInfoEnd);
            this.thePosDebugStopWorker.CheckDriveState += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugStopWorker_CheckDriveState);
            this.thePosDebugStopWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugStopWorker_TaskStart);
            this.thePosDebugStopWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugStopWorker_TaskEnd);
            this.thePosDebugStopWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugStopWorker_CommErrorRetry);
            this.thePosDebugStopWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugStopWorker_HasException);
        }

        /// <summary>
        /// 位置调试停止工作开始时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugStopWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugStop_WorkStart_Update), e);
            }
        }

        /// <summary>
        /// 位置调试停止工作开始时处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugStop_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 位置调试停止工作结束时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugStopWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugStop_WorkEnd_Update), e);
            }
        }

        /// <summary>
        /// 位置调试停止工作结束时处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugStop_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 匹配驱动器信息开始
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugStopWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugStop_MatchDriveInfoStart_Update), e);
            }
        }

        /// <summary>
        /// 匹配驱动器信息开始
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugStop_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 匹配驱动器信息结束
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugStopWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugStop_MatchDriveInfoEnd_Update), e);
            }
        }

        /// <summary>
        /// 匹配驱动器信息结束
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugStop_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // A failed status is shown in red; success leaves the label as it is.
            if (e.TheCommStatus != 10000u)
            {
                string commStatus = this.GetCommStatusString(e.TheCommStatus);
                this.ShowErrorMessage(commStatus);
            }
        }

        /// <summary>
        /// 检查驱动器状态处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugStopWorker_CheckDriveState(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugStop_CheckDriveState_Update), e);
            }
        }

        /// <summary>
        /// 检查驱动器状态处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugStop_CheckDriveState_Update(DrvCommWorkerEventArgs e)
        {
            // The worker's message is looked up as a language key and shown as a warning.
            string message = this.GetUiText(e.Message);
            this.ShowWarningMessage(message);
        }

        /// <summary>
        /// 指令任务开始时
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugStopWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugStop_TaskStart_Update), e);
            }
        }

        /// <summary>
        /// 指令任务开始时
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugStop_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            // These are two separate ifs rather than else-if. Since a task has one ID, at most one
            // branch runs.
            if (e.Task.ID == 1)
            {
                string startReadDrvState = this.GetUiText("PDForm_ReadDriveState");
                this.ShowNormalMessage(startReadDrvState);
            }
            if (e.Task.ID == 2)
            {
                string startWriteStopCommand = this.GetUiText("PDForm_WriteStopCommand");
                this.ShowNormalMessage(startWriteStopCommand);
            }
        }

        /// <summary>
        /// 指令任务结束时
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugStopWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugStop_TaskEnd_Update), e);
            }
        }

        /// <summary>
        /// 指令任务结束时
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugStop_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            // For task 1 of the stop job, only CommError is reported.
            if (e.Task.ID == 1)
            {
                if (e.Task.Result == DrvCommTaskResult.CommError)
                {
                    string failReadDrvState = this.GetUiText("PDForm_ReadDriveStateError");
                    this.ShowErrorMessage(failReadDrvState);
                }
            }
            if (e.Task.ID == 2)
            {
                // When task 2 ends OK, the stop-command success is shown in green. CommError shows
                // the failure in red, and other results change nothing.
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    string okWriteStopCommand = this.GetUiText("PDForm_WriteStopCmdOK");
                    this.ShowSuccessMessage(okWriteStopCommand);
                }
                else if (e.Task.Result == DrvCommTaskResult.CommError)
                {
                    string failWriteStopCommand = this.GetUiText("PDForm_FailToWriteStopCmd");
                    this.ShowErrorMessage(failWriteStopCommand);
                }
            }
        }

        /// <summary>
        /// 发生通信错误重试
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugStopWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugStop_CommErrorRetry_Update), e);
            }
        }

        /// <summary>
        /// 发生通信错误重试
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugStop_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Retry progress for the stop job is shown as a warning with the attempt count.
            string errorRetry = this.GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            this.ShowWarningMessage(errorRetry);
        }

        /// <summary>
        /// 发生异常
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugStopWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugStop_HasException_Update), e);
            }
        }

        /// <summary>
        /// 发生异常
        /// </summary>
        /// <param name="e">事件参数</param>
        private void PosDebugStop_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // The exception text is shown in red. The inputs are left as they are.
            string exception = this.GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            this.ShowErrorMessage(exception);
        }
        #endregion

        #region 位置调试设置限位位置工作

        /// <summary>
        /// 设置限位位置开始
        /// </summary>
        private void SetLimitPosition_Start()
        {
            // A second click while a capture is running does not start another job.
            if (this.thePosDebugSetLimitPositionWorker.IsRunning)
            {
                return;
            }

            // The set-limit job receives the same parameters. LimitDirection, set by the button
            // handler, travels inside the shared data.
            PositionDebugWorkerParameter commParameter = new PositionDebugWorkerParameter();
            commParameter.DeviceSn = this.theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            commParameter.DrvInfo = this.theDrvInfo;
            commParameter.TheCommServer = DriveCommService.GetActiveCommServer();
            thePosDebugData.AxisInfoObject = theAxisInfo;
            commParameter.Data = this.thePosDebugData;
            this.thePosDebugSetLimitPositionWorker.Run(commParameter);
        }

        /// <summary>
        /// 设置限位位置停止
        /// </summary>
        private void SetLimitPosition_Stop()
        {
            if (this.thePosDebugSetLimitPositionWorker.IsRunning)
            {
                this.thePosDebugSetLimitPositionWorker.Stop();
            }
        }

        /// <summary>
        /// 初始化设置限位位置工作
        /// </summary>
        private void InitializeSetLimitPositionWorker()
        {
            // Eight events are hooked here. This worker's WorkStart and WorkEnd updates are the
            // ones that lock and unlock the inputs.
            this.thePosDebugSetLimitPositionWorker = new PositionDebugSetLimitPositionWorker();
            this.thePosDebugSetLimitPositionWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSetLimitPositionWorker_WorkStart);
            this.thePosDebugSetLimitPositionWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSetLimitPositionWorker_WorkEnd);
            this.thePosDebugSetLimitPositionWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSetLimitPositionWorker_MatchDriveInfoStart);
            this.thePosDebugSetLimitPositionWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSetLimitPositionWorker_MatchDriveInfoEnd);
            this.thePosDebugSetLimitPositionWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSetLimitPositionWorker_TaskStart);
            this.thePosDebugSetLimitPositionWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSetLimitPositionWorker_TaskEnd);
            this.thePosDebugSetLimitPositionWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSetLimitPositionWorker_CommErrorRetry);
            this.thePosDebugSetLimitPositionWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSetLimitPositionWorker_HasException);
        }

        /// <summary>
        /// 位置调试设置限位位置工作开始时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSetLimitPositionWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSetLimitPosition_WorkStart_Update), e);
            }
        }

        /// <summary>
        /// 位置调试设置限位位置工作开始时处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSetLimitPosition_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Inputs are disabled for the whole set-limit job, so the parameters are not edited
            // while the position is being captured.
            this.CommStart_Update();
        }

        /// <summary>
        /// 位置调试设置限位位置工作结束时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSetLimitPositionWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSetLimitPosition_WorkEnd_Update), e);
            }
        }

        /// <summary>
        /// 位置调试设置限位位置工作结束时处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSetLimitPosition_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // The inputs disabled at WorkStart are re-enabled when the job ends, whatever its
            // result.
            this.CommEnd_Update();
        }

        /// <summary>
        /// 匹配驱动器信息开始
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSetLimitPositionWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSetLimitPosition_MatchDriveInfoStart_Update), e);
            }
        }

        /// <summary>
        /// 匹配驱动器信息开始
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSetLimitPosition_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            // Drive-info matching for the set-limit job is announced in normal colours.
            string matchDrvInfoStart = this.GetUiText("Comm_MatchDriveInfoStart");
            this.ShowNormalMessage(matchDrvInfoStart);
        }

        /// <summary>
        /// 匹配驱动器信息结束
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSetLimitPositionWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSetLimitPosition_MatchDriveInfoEnd_Update), e);
            }
        }

        /// <summary>
        /// 匹配驱动器信息结束
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSetLimitPosition_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // A failed status is shown in red; success leaves the label as it is.
            if (e.TheCommStatus != 10000u)
            {
                string commStatus = this.GetCommStatusString(e.TheCommStatus);
                this.ShowErrorMessage(commStatus);
            }
        }

        /// <summary>
        /// 指令任务开始时
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSetLimitPositionWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSetLimitPosition_TaskStart_Update), e);
            }
        }

        /// <summary>
        /// 指令任务开始时
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSetLimitPosition_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            // Task 1 start is silent for this worker. Only task 2, the limit read, posts a
            // message.
            if (e.Task.ID == 1)
            {
                return;
            }
            if (e.Task.ID == 2)
            {
                string startSaveAndClearInput = this.GetUiText("PDForm_ReadLimit2Position");
                this.ShowNormalMessage(startSaveAndClearInput);
            }
        }

        /// <summary>
        /// 指令任务结束时
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSetLimitPositionWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSetLimitPosition_TaskEnd_Update), e);
            }
        }

        /// <summary>
        /// 指令任务结束时
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSetLimitPosition_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            // Only the end of task 2 is handled; task 1 ends silently.
            if (e.Task.ID == 2)
            {
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    string message = "";
                    // LimitDirection chooses the box: 1 fills the positive box and 2 fills the
                    // negative box. Setting Text fires that box's TextChanged handler, which
                    // stores the value again and may post an OK message or an order warning.
                    // ShowSuccessMessage afterwards replaces that message. With any other
                    // LimitDirection, no box is filled and an empty success message is shown.
                    if (this.thePosDebugData.LimitDirection == 1)
                    {
                        this.textBox_PositiveTargetPosition.Text = this.thePosDebugData.PositiveTargetPosition.ToString();
                        message = GetUiText("PDForm_ReadPositiveLimit2OK");
                    }
                    else if (this.thePosDebugData.LimitDirection == 2)
                    {
                        this.textBox_NegativeTargetPosition.Text = this.thePosDebugData.NegativeTargetPosition.ToString();
                        message = GetUiText("PDForm_ReadNegative2LimitOK");
                    }
                    this.ShowSuccessMessage(message);
                }
                else
                {
                    // Every non-OK result, not only CommError, shows the failure text, in normal
                    // colours.
                    this.ShowNormalMessage(GetUiText("PDForm_FailToReadLimitPosition"));
                }
            }
        }

        /// <summary>
        /// 发生通信错误重试
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSetLimitPositionWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSetLimitPosition_CommErrorRetry_Update), e);
            }
        }

        /// <summary>
        /// 发生通信错误重试
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSetLimitPosition_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Retry progress is shown as a warning with the attempt count.
            string errorRetry = this.GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            this.ShowWarningMessage(errorRetry);
            // Inputs are re-enabled at each retry notice, not only at WorkEnd.
            this.CommEnd_Update();
        }

        /// <summary>
        /// 发生异常
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSetLimitPositionWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSetLimitPosition_HasException_Update), e);
            }
        }

        /// <summary>
        /// 发生异常
        /// </summary>
        /// <param name="e">事件参数</param>
        private void PosDebugSetLimitPosition_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string exception = this.GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            this.ShowErrorMessage(exception);

            // The inputs are re-enabled after an exception, because WorkStart had disabled them.
            this.CommEnd_Update();
        }
        #endregion

        #region 位置调试单次运行工作

        /// <summary>
        /// 位置调试单次运行开始
        /// </summary>
        private void SingleRun_Start()
        {
            // A second Run click while a run is active does not start another one.
            if (this.thePosDebugSingleRun.IsRunning)
            {
                return;
            }

            // The run uses the limits that CheckLimitGreater has just written into the shared
            // data.
            PositionDebugWorkerParameter commParameter = new PositionDebugWorkerParameter();
            commParameter.DeviceSn = this.theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            commParameter.DrvInfo = this.theDrvInfo;
            commParameter.TheCommServer = DriveCommService.GetActiveCommServer();
            thePosDebugData.AxisInfoObject = theAxisInfo;
            commParameter.Data = this.thePosDebugData;
            this.thePosDebugSingleRun.Run(commParameter);
        }

        /// <summary>
        /// 位置调试单次运行停止
        /// </summary>
        private void PosDebugSingleRun_Stop()
        {
            // Called by the Stop button and on FormClosing, and only acts while the run worker is
            // running.
            if (this.thePosDebugSingleRun.IsRunning)
            {
                this.thePosDebugSingleRun.Stop();
            }
        }

        /// <summary>
        /// 初始化位置调试单次运行工作
        /// </summary>
        private void InitializePosDebugSingleRunWorker()
        {
            // Nine events are hooked here, including CheckDriveState.
            this.thePosDebugSingleRun = new PositionDebugSingleRunWorker();
            this.thePosDebugSingleRun.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleRun_WorkStart);
            this.thePosDebugSingleRun.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleRun_WorkEnd);
            this.thePosDebugSingleRun.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleRun_MatchDriveInfoStart);
            this.thePosDebugSingleRun.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleRun_MatchDriveInfoEnd);
            this.thePosDebugSingleRun.CheckDriveState += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleRun_CheckDriveState);
            this.thePosDebugSingleRun.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleRun_TaskStart);
            this.thePosDebugSingleRun.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleRun_TaskEnd);
            this.thePosDebugSingleRun.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleRun_CommErrorRetry);
            this.thePosDebugSingleRun.HasException += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleRun_HasException);
        }

        /// <summary>
        /// 位置调试单次运行工作开始时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleRun_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleRun_WorkStart_Update), e);
            }
        }

        /// <summary>
        /// 位置调试单次运行工作开始时处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleRun_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 位置调试单次运行工作结束时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleRun_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleRun_WorkEnd_Update), e);
            }
        }

        /// <summary>
        /// 位置调试单次运行工作结束时处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleRun_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 匹配驱动器信息开始
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleRun_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleRun_MatchDriveInfoStart_Update), e);
            }
        }

        /// <summary>
        /// 匹配驱动器信息开始
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleRun_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string matchDrvInfoStart = this.GetUiText("Comm_MatchDriveInfoStart");
            this.ShowNormalMessage(matchDrvInfoStart);
        }

        /// <summary>
        /// 匹配驱动器信息结束
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleRun_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleRun_MatchDriveInfoEnd_Update), e);
            }
        }

        /// <summary>
        /// 匹配驱动器信息结束
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleRun_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // A failed status is shown in red; success leaves the label as it is.
            if (e.TheCommStatus != 10000u)
            {
                string commStatus = this.GetCommStatusString(e.TheCommStatus);
                this.ShowErrorMessage(commStatus);
            }
        }

        /// <summary>
        /// 检查驱动器状态处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleRun_CheckDriveState(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleRun_CheckDriveState_Update), e);
            }
        }

        /// <summary>
        /// 检查驱动器状态处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleRun_CheckDriveState_Update(DrvCommWorkerEventArgs e)
        {
            // The worker's message is looked up as a language key and shown as a warning.
            string message = this.GetUiText(e.Message);
            this.ShowWarningMessage(message);
        }

        /// <summary>
        /// 指令任务开始时
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleRun_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleRun_TaskStart_Update), e);
            }
        }

        /// <summary>
        /// 指令任务开始时
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleRun_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            // Task 1 is announced with the drive-state read text and task 2 with the run-command
            // text.
            if (e.Task.ID == 1)
            {
                string startReadDrvState = this.GetUiText("PDForm_ReadDriveState");
                this.ShowNormalMessage(startReadDrvState);
            }
            if (e.Task.ID == 2)
            {
                string startWriteRunCommand = this.GetUiText("PDForm_WriteRunCommand");
                this.ShowNormalMessage(startWriteRunCommand);
            }
        }

        /// <summary>
        /// 指令任务结束时
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleRun_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleRun_TaskEnd_Update), e);
            }
        }

        /// <summary>
        /// 指令任务结束时
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleRun_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            if (e.Task.ID == 1)
            {
                // For task 1, only CommError is reported.
                if (e.Task.Result == DrvCommTaskResult.CommError)
                {
                    string failReadDrvState = this.GetUiText("PDForm_ReadDriveStateError");
                    this.ShowErrorMessage(failReadDrvState);
                }
            }
            if (e.Task.ID == 2)
            {
                // When task 2 ends OK, one fixed success text is shown. Unlike the jog worker, it
                // does not depend on JogDirection.
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    string okWriteRunCommand = this.GetUiText("PDForm_WriteRunCommandOK");
                    this.ShowSuccessMessage(okWriteRunCommand);
                }
                else if (e.Task.Result == DrvCommTaskResult.CommError)
                {
                    string failWriteRunCommand = this.GetUiText("PDForm_FailToWriteRunCommand");
                    this.ShowErrorMessage(failWriteRunCommand);
                }
            }
        }

        /// <summary>
        /// 发生通信错误重试
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleRun_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleRun_CommErrorRetry_Update), e);
            }
        }

        /// <summary>
        /// 发生通信错误重试
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleRun_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Retry progress is shown as a warning with the attempt count.
            string errorRetry = this.GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            this.ShowWarningMessage(errorRetry);
        }

        /// <summary>
        /// 发生异常
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleRun_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleRun_HasException_Update), e);
            }
        }

        /// <summary>
        /// 发生异常
        /// </summary>
        /// <param name="e">事件参数</param>
        private void PosDebugSingleRun_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // The exception text is shown in red. The inputs are left as they are.
            string exception = this.GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            this.ShowErrorMessage(exception);
        }
        #endregion

        #region 位置调试单次停止工作

        /// <summary>
        /// 位置调试停止开始
        /// </summary>
        private void SingleStop_Start()
        {
            // If an earlier stop job is still running, another Stop click starts nothing new.
            if (this.thePosDebugSingleStopWorker.IsRunning)
            {
                return;
            }

            PositionDebugWorkerParameter commParameter = new PositionDebugWorkerParameter();
            commParameter.DeviceSn = this.theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            commParameter.DrvInfo = this.theDrvInfo;
            commParameter.TheCommServer = DriveCommService.GetActiveCommServer();
            thePosDebugData.AxisInfoObject = theAxisInfo;
            commParameter.Data = this.thePosDebugData;
            this.thePosDebugSingleStopWorker.Run(commParameter);
        }

        /// <summary>
        /// 位置调试停止停止
        /// </summary>
        private void PosDebugSingleStop_Stop()
        {
            // Called on FormClosing, and only acts while the stop worker is running.
            if (this.thePosDebugSingleStopWorker.IsRunning)
            {
                this.thePosDebugSingleStopWorker.Stop();
            }
        }

        /// <summary>
        /// 初始化位置调试停止工作
        /// </summary>
        private void InitializePosDebugSingleStopWorker()
        {
            // Nine events are hooked here, the same set as for the jog stop worker.
            this.thePosDebugSingleStopWorker = new PositionDebugSingleStopWorker();
            this.thePosDebugSingleStopWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleStopWorker_WorkStart);
            this.thePosDebugSingleStopWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleStopWorker_WorkEnd);
            this.thePosDebugSingleStopWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleStopWorker_MatchDriveInfoStart);
            this.thePosDebugSingleStopWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleStopWorker_MatchDriveInfoEnd);
            this.thePosDebugSingleStopWorker.CheckDriveState += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleStopWorker_CheckDriveState);
            this.thePosDebugSingleStopWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleStopWorker_TaskStart);
            this.thePosDebugSingleStopWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleStopWorker_TaskEnd);
            this.thePosDebugSingleStopWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleStopWorker_CommErrorRetry);
            this.thePosDebugSingleStopWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(this.thePosDebugSingleStopWorker_HasException);
        }

        /// <summary>
        /// 位置调试停止工作开始时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleStopWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleStop_WorkStart_Update), e);
            }
        }

        /// <summary>
        /// 位置调试停止工作开始时处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleStop_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 位置调试停止工作结束时处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleStopWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleStop_WorkEnd_Update), e);
            }
        }

        /// <summary>
        /// 位置调试停止工作结束时处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleStop_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 匹配驱动器信息开始
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleStopWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleStop_MatchDriveInfoStart_Update), e);
            }
        }

        /// <summary>
        /// 匹配驱动器信息开始
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleStop_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string matchDrvInfoStart = this.GetUiText("Comm_MatchDriveInfoStart");
            this.ShowNormalMessage(matchDrvInfoStart);
        }

        /// <summary>
        /// 匹配驱动器信息结束
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleStopWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleStop_MatchDriveInfoEnd_Update), e);
            }
        }

        /// <summary>
        /// 匹配驱动器信息结束
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleStop_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // A failed status is shown in red; success leaves the label as it is.
            if (e.TheCommStatus != 10000u)
            {
                string commStatus = this.GetCommStatusString(e.TheCommStatus);
                this.ShowErrorMessage(commStatus);
            }
        }

        /// <summary>
        /// 检查驱动器状态处理
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleStopWorker_CheckDriveState(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleStop_CheckDriveState_Update), e);
            }
        }

        /// <summary>
        /// 检查驱动器状态处理
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleStop_CheckDriveState_Update(DrvCommWorkerEventArgs e)
        {
            string message = this.GetUiText(e.Message);
            this.ShowWarningMessage(message);
        }

        /// <summary>
        /// 指令任务开始时
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleStopWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleStop_TaskStart_Update), e);
            }
        }

        /// <summary>
        /// 指令任务开始时
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleStop_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            // Task 1 is announced with the drive-state read text and task 2 with the stop-command
            // text.
            if (e.Task.ID == 1)
            {
                string startReadDrvState = this.GetUiText("PDForm_ReadDriveState");
                this.ShowNormalMessage(startReadDrvState);
            }
            if (e.Task.ID == 2)
            {
                string startWriteStopCommand = this.GetUiText("PDForm_WriteStopCommand");
                this.ShowNormalMessage(startWriteStopCommand);
            }
        }

        /// <summary>
        /// 指令任务结束时
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleStopWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleStop_TaskEnd_Update), e);
            }
        }

        /// <summary>
        /// 指令任务结束时
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleStop_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }
            if (e.Task.ID == 1)
            {
                if (e.Task.Result == DrvCommTaskResult.CommError)
                {
                    string failReadDrvState = this.GetUiText("PDForm_ReadDriveStateError");
                    this.ShowErrorMessage(failReadDrvState);
                }
            }
            if (e.Task.ID == 2)
            {
                // When task 2 ends OK, the stop-command success is shown. CommError shows the
                // failure, and other results change nothing.
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    string okWriteStopCommand = this.GetUiText("PDForm_WriteStopCmdOK");
                    this.ShowSuccessMessage(okWriteStopCommand);
                }
                else if (e.Task.Result == DrvCommTaskResult.CommError)
                {
                    string failWriteStopCommand = this.GetUiText("PDForm_FailToWriteStopCmd");
                    this.ShowErrorMessage(failWriteStopCommand);
                }
            }
        }

        /// <summary>
        /// 发生通信错误重试
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleStopWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleStop_CommErrorRetry_Update), e);
            }
        }

        /// <summary>
        /// 发生通信错误重试
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private void PosDebugSingleStop_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string errorRetry = this.GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            // Retry progress is shown as a warning with the attempt count.
            this.ShowWarningMessage(errorRetry);
        }

        /// <summary>
        /// 发生异常
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">消息参数</param>
        private void thePosDebugSingleStopWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.PosDebugSingleStop_HasException_Update), e);
            }
        }

        /// <summary>
        /// 发生异常
        /// </summary>
        /// <param name="e">事件参数</param>
        private void PosDebugSingleStop_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string exception = this.GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            // The exception text is shown in red. The inputs are left as they are.
            this.ShowErrorMessage(exception);
        }
        #endregion

        #region 界面更新
        /// <summary>
        /// 通信开始时，界面更新
        /// </summary>
        private void CommStart_Update()
        {
            // Disables the jog buttons, the motion-mode list and the speed, time, run-count and
            // target-position boxes. The limit boxes, the set-limit buttons and Run/Stop stay
            // enabled.
            bool isEnabled = false;
            // 控件属性更改
            button_JogForward.Enabled = isEnabled;
            button_JogReverse.Enabled = isEnabled;    
            comboBox_MotionMode.Enabled = isEnabled;
            textBox_TargetVelocity.Enabled = isEnabled;
            textBox_JogSpeed.Enabled = isEnabled;
            textBox_AccDecTime.Enabled = isEnabled;
            textBox_JogAccDecTime.Enabled = isEnabled;
            textBox_MotionToggleTime.Enabled = isEnabled;
            textBox_RunNumber.Enabled = isEnabled;
            textBox_TargetPosition.Enabled = isEnabled;
        }

        /// <summary>
        /// 通信结束时，界面更新
        /// </summary>
        private void CommEnd_Update()
        {
            // Re-enables exactly the controls that CommStart_Update disables.
            bool isEnabled = true;
            // 控件属性更改
            button_JogForward.Enabled = isEnabled;
            button_JogReverse.Enabled = isEnabled;
            comboBox_MotionMode.Enabled = isEnabled;
            textBox_TargetVelocity.Enabled = isEnabled;
            textBox_JogSpeed.Enabled = isEnabled;
            textBox_AccDecTime.Enabled = isEnabled;
            textBox_JogAccDecTime.Enabled = isEnabled;
            textBox_MotionToggleTime.Enabled = isEnabled;
            textBox_RunNumber.Enabled = isEnabled;
            textBox_TargetPosition.Enabled = isEnabled;
        }

        /// <summary>
        /// 显示正常消息
        /// </summary>
        private void ShowNormalMessage(string message)
        {
            // All four Show*Message methods write the same label and differ only in colours: light
            // grey on black text for normal, orange for warning, red for error and dark green for
            // success, each with white text except normal. The last call wins.
            this.label_Message.BackColor = Color.LightGray;
            this.label_Message.ForeColor = Color.Black;
            this.label_Message.Text = message;
        }

        /// <summary>
        /// 显示警告消息
        /// </summary>
        private void ShowWarningMessage(string message)
        {
            // Warnings include validation failures from the text boxes and retry notices from the
            // workers.
            this.label_Message.BackColor = Color.Orange;
            this.label_Message.ForeColor = Color.White;
            this.label_Message.Text = message;
        }

        /// <summary>
        /// 显示错误消息
        /// </summary>
        private void ShowErrorMessage(string message)
        {
            // Errors include non-success status codes, failed command writes and exceptions.
            this.label_Message.BackColor = Color.Red;
            this.label_Message.ForeColor = Color.White;
            this.label_Message.Text = message;
        }

        /// <summary>
        /// 显示成功消息
        /// </summary>
        private void ShowSuccessMessage(string message)
        {
            // Success is used when a command write or a limit capture ends OK.
            this.label_Message.BackColor = Color.DarkGreen;
            this.label_Message.ForeColor = Color.White;
            this.label_Message.Text = message;
        }
        #endregion

        #region 公共函数

        /// <summary>
        /// 获取用户界面文本
        /// </summary>
        /// <param name="stringName">字段名称</param>
        /// <returns>用户界面文本</returns>
        private string GetUiText(string stringName)
        {
            // Looks up localized text by key. Every caption and message on this form goes through
            // this method.
            return LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// 获取通信状态文本
        /// </summary>
        /// <param name="commStatus">通信状态</param>
        /// <returns>通信状态文本</returns>
        private string GetCommStatusString(uint commStatus)
        {
			// Works in two steps: CommStatusText maps the numeric status to a default string, and
			// that string is then used as a key into the language table.
			string defaultString = CommStatusText.Get(commStatus);
			return LanguageManager.GetCommonString(defaultString);
        }
        #endregion

        #region 异步
        /// <summary>
        /// 异步通信处理函数
        /// </summary>
        /// <param name="e">帧通信工作事件</param>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

        #endregion

        #region 组件事件
        /// <summary>
        /// IDE生成的事件处理函数
        /// </summary>
        #region MouseHover

        private void textBox_TargetVelocity_MouseHover(object sender, EventArgs e)
        {
            // Each hover creates a new ToolTip with a 5000 ms display time and attaches the
            // localized note to the box.
            ToolTip buttonCondition = new ToolTip();
            //显示时间为5秒
            buttonCondition.AutoPopDelay = 5000;
            // InitialDelay and ReshowDelay are both 500 ms, so the tip appears half a second after
            // the pointer rests on the box.
            buttonCondition.InitialDelay = 500;
            buttonCondition.ReshowDelay = 500;
            // ShowAlways lets the tip appear even when the form is not the active window.
            buttonCondition.ShowAlways = true;
            //设置按钮提示
            buttonCondition.SetToolTip(this.textBox_TargetVelocity, GetUiText("PDForm_RunSpeedNote"));
        }

        /// <summary>
        /// Uses the same ToolTip setup as the run-speed box, with the jog-speed note.
        /// </summary>
        private void textBox_JogSpeed_MouseHover(object sender, EventArgs e)
        {
            ToolTip buttonCondition = new ToolTip();
            //显示时间为5秒
            buttonCondition.AutoPopDelay = 5000;
            buttonCondition.InitialDelay = 500;
            buttonCondition.ReshowDelay = 500;
            buttonCondition.ShowAlways = true;
            //设置按钮提示
            buttonCondition.SetToolTip(this.textBox_JogSpeed, GetUiText("PDForm_JogSpeedNote"));
        }

        /// <summary>
        /// Uses the same setup, with the acceleration-time note.
        /// </summary>
        private void textBox_AccDecTime_MouseHover(object sender, EventArgs e)
        {
            ToolTip buttonCondition = new ToolTip();
            //显示时间为5秒
            buttonCondition.AutoPopDelay = 5000;
            buttonCondition.InitialDelay = 500;
            buttonCondition.ReshowDelay = 500;
            buttonCondition.ShowAlways = true;
            //设置按钮提示
            buttonCondition.SetToolTip(this.textBox_AccDecTime, GetUiText("PDForm_AccDecTimeNote"));
        }

        /// <summary>
        /// Uses the same note key as the run acceleration-time box.
        /// </summary>
        private void textBox_JogAccDecTime_MouseHover(object sender, EventArgs e)
        {
            ToolTip buttonCondition = new ToolTip();
            //显示时间为5秒
            buttonCondition.AutoPopDelay = 5000;
            buttonCondition.InitialDelay = 500;
            buttonCondition.ReshowDelay = 500;
            buttonCondition.ShowAlways = true;
            //设置按钮提示
            buttonCondition.SetToolTip(this.textBox_JogAccDecTime, GetUiText("PDForm_AccDecTimeNote"));
        }

        /// <summary>
        /// Uses the same setup, with the toggle-time note.
        /// </summary>
        private void textBox_MotionToggleTime_MouseHover(object sender, EventArgs e)
        {
            ToolTip buttonCondition = new ToolTip();
            //显示时间为5秒
            buttonCondition.AutoPopDelay = 5000;
            buttonCondition.InitialDelay = 500;
            buttonCondition.ReshowDelay = 500;
            buttonCondition.ShowAlways = true;
            //设置按钮提示
            buttonCondition.SetToolTip(this.textBox_MotionToggleTime, GetUiText("PDForm_ToggleTimeNote"));
        }

        /// <summary>
        /// PDForm_TargetPositionNote is shared by this box and both limit boxes.
        /// </summary>
        private void textBox_TargetPosition_MouseHover(object sender, EventArgs e)
        {
            ToolTip buttonCondition = new ToolTip();
            //显示时间为5秒
            buttonCondition.AutoPopDelay = 5000;
            buttonCondition.InitialDelay = 500;
            buttonCondition.ReshowDelay = 500;
            buttonCondition.ShowAlways = true;
            //设置按钮提示
            buttonCondition.SetToolTip(this.textBox_TargetPosition, GetUiText("PDForm_TargetPositionNote"));
        }

        /// <summary>
        /// Uses the same note key as the target-position box.
        /// </summary>
        private void textBox_PositiveTargetPosition_MouseHover(object sender, EventArgs e)
        {
            ToolTip buttonCondition = new ToolTip();
            //显示时间为5秒
            buttonCondition.AutoPopDelay = 5000;
            buttonCondition.InitialDelay = 500;
            buttonCondition.ReshowDelay = 500;
            buttonCondition.ShowAlways = true;
            //设置按钮提示
            buttonCondition.SetToolTip(this.textBox_PositiveTargetPosition, GetUiText("PDForm_TargetPositionNote"));
        }

        /// <summary>
        /// Uses the same note key as the target-position box.
        /// </summary>
        private void textBox_NegativeTargetPosition_MouseHover(object sender, EventArgs e)
        {
            ToolTip buttonCondition = new ToolTip();
            //显示时间为5秒
            buttonCondition.AutoPopDelay = 5000;
            buttonCondition.InitialDelay = 500;
            buttonCondition.ReshowDelay = 500;
            buttonCondition.ShowAlways = true;
            //设置按钮提示
            buttonCondition.SetToolTip(this.textBox_NegativeTargetPosition, GetUiText("PDForm_TargetPositionNote"));
        }

        /// <summary>
        /// Uses the same setup, with the run-count note.
        /// </summary>
        private void textBox_RunNumber_MouseHover(object sender, EventArgs e)
        {
            ToolTip buttonCondition = new ToolTip();
            //显示时间为5秒
            buttonCondition.AutoPopDelay = 5000;
            buttonCondition.InitialDelay = 500;
            buttonCondition.ReshowDelay = 500;
            buttonCondition.ShowAlways = true;
            //设置按钮提示
            buttonCondition.SetToolTip(this.textBox_RunNumber, GetUiText("PDForm_RunNumberNote"));
        }

        /// <summary>
        /// The hint for setting the positive limit, under its own key.
        /// </summary>
        private void button_SetPositiveLimitPosition_MouseHover(object sender, EventArgs e)
        {
            ToolTip buttonCondition = new ToolTip();
            //显示时间为5秒
            buttonCondition.AutoPopDelay = 5000;
            buttonCondition.InitialDelay = 500;
            buttonCondition.ReshowDelay = 500;
            buttonCondition.ShowAlways = true;
            //设置按钮提示
            buttonCondition.SetToolTip(this.button_SetPositiveLimitPosition, GetUiText("PDForm_SetAbsPos11"));
        }

        /// <summary>
        /// The hint for setting the negative limit, under its own key.
        /// </summary>
        private void button_SetNegativeLimitPosition_MouseHover(object sender, EventArgs e)
        {
            ToolTip buttonCondition = new ToolTip();
            //显示时间为5秒
            buttonCondition.AutoPopDelay = 5000;
            buttonCondition.InitialDelay = 500;
            buttonCondition.ReshowDelay = 500;
            buttonCondition.ShowAlways = true;
            //设置按钮提示
            buttonCondition.SetToolTip(this.button_SetNegativeLimitPosition, GetUiText("PDForm_SetAbsPos21"));
        }
        #endregion

        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// 窗体释放资源
        /// </summary>
        /// <param name="disposing">释放标志</param>
        protected override void Dispose(bool disposing)
		{
			// components is disposed only when the call comes from Dispose() and the container
			// exists. InitializeComponent here never assigns it, so base.Dispose does the rest.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			// base.Dispose runs in both the disposing and finalizing cases.
			base.Dispose(disposing);
		}

		/// <summary>
		/// IDE生成的初始化窗体方法
		/// </summary>
		private void InitializeComponent()
        {
            this.textBox_TargetVelocity = new System.Windows.Forms.TextBox();
            this.label_RunSpeed = new System.Windows.Forms.Label();
            this.label_ToggleTime = new System.Windows.Forms.Label();
            this.textBox_MotionToggleTime = new System.Windows.Forms.TextBox();
            this.label_Message = new System.Windows.Forms.Label();
            this.comboBox_MotionMode = new System.Windows.Forms.ComboBox();
            this.label_MotionMode = new System.Windows.Forms.Label();
            this.label_Info = new System.Windows.Forms.Label();
            this.pictureBox_Warning = new System.Windows.Forms.PictureBox();
            this.panel_Client = new System.Windows.Forms.Panel();
            this.barPane1 = new ServoLib.UI.PositionDebugX.BarPane();
            this.groupBox_Checkpoint = new System.Windows.Forms.GroupBox();
            this.label_ReachNegative = new System.Windows.Forms.Label();
            this.label_ReachPositive = new System.Windows.Forms.Label();
            this.textBox_PositiveTargetPosition = new System.Windows.Forms.TextBox();
            this.label_AbsolutePosition2 = new System.Windows.Forms.Label();
            this.button_SetNegativeLimitPosition = new System.Windows.Forms.Button();
            this.label_AbsolutePosition1 = new System.Windows.Forms.Label();
            this.textBox_NegativeTargetPosition = new System.Windows.Forms.TextBox();
            this.button_JogForward = new System.Windows.Forms.Button();
            this.label_activePosition = new System.Windows.Forms.Label();
            this.button_SetPositiveLimitPosition = new System.Windows.Forms.Button();
            this.button_JogReverse = new System.Windows.Forms.Button();
            this.textBox_ActivePosition = new System.Windows.Forms.TextBox();
            this.groupBox_Jog = new System.Windows.Forms.GroupBox();
            this.textBox_JogSpeed = new System.Windows.Forms.TextBox();
            this.label_JogAccDecTime = new System.Windows.Forms.Label();
            this.label_JogSpeed = new System.Windows.Forms.Label();
            this.label_VelocityUnit2 = new System.Windows.Forms.Label();
            this.label_TimeUnit3 = new System.Windows.Forms.Label();
            this.textBox_JogAccDecTime = new System.Windows.Forms.TextBox();
            this.groupBox_Step2 = new System.Windows.Forms.GroupBox();
            this.button_SingleRun = new System.Windows.Forms.Button();
            this.button_SingleStop = new System.Windows.Forms.Button();
            this.groupBox_Step1 = new System.Windows.Forms.GroupBox();
            this.label_TargetPosition = new System.Windows.Forms.Label();
            this.textBox_TargetPosition = new System.Windows.Forms.TextBox();
            this.label_VelocityUnit = new System.Windows.Forms.Label();
            this.label_AccDecTime = new System.Windows.Forms.Label();
            this.label_TimeUnit2 = new System.Windows.Forms.Label();
            this.label_RunNumber = new System.Windows.Forms.Label();
            this.textBox_AccDecTime = new System.Windows.Forms.TextBox();
            this.label_TimeUnit = new System.Windows.Forms.Label();
            this.textBox_RunNumber = new System.Windows.Forms.TextBox();
            this.theGraph = new ServoLib.UI.PositionDebugX.PositionDebugGraph();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).BeginInit();
            this.panel_Client.SuspendLayout();
            this.groupBox_Checkpoint.SuspendLayout();
            this.groupBox_Jog.SuspendLayout();
            this.groupBox_Step2.SuspendLayout();
            this.groupBox_Step1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_TargetVelocity
            // 
            this.textBox_TargetVelocity.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_TargetVelocity.Location = new System.Drawing.Point(122, 53);
            this.textBox_TargetVelocity.Name = "textBox_TargetVelocity";
            this.textBox_TargetVelocity.Size = new System.Drawing.Size(60, 23);
            this.textBox_TargetVelocity.TabIndex = 3;
            this.textBox_TargetVelocity.Text = "100";
            this.textBox_TargetVelocity.TextChanged += new System.EventHandler(this.textBox_TargetVelocity_TextChanged);
            this.textBox_TargetVelocity.MouseHover += new System.EventHandler(this.textBox_TargetVelocity_MouseHover);
            // 
            // label_RunSpeed
            // 
            this.label_RunSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RunSpeed.Location = new System.Drawing.Point(15, 56);
            this.label_RunSpeed.Name = "label_RunSpeed";
            this.label_RunSpeed.Size = new System.Drawing.Size(105, 20);
            this.label_RunSpeed.TabIndex = 116;
            this.label_RunSpeed.Text = "运行速度";
            this.label_RunSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ToggleTime
            // 
            this.label_ToggleTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ToggleTime.Location = new System.Drawing.Point(248, 56);
            this.label_ToggleTime.Name = "label_ToggleTime";
            this.label_ToggleTime.Size = new System.Drawing.Size(105, 20);
            this.label_ToggleTime.TabIndex = 122;
            this.label_ToggleTime.Text = "往返切换时间";
            this.label_ToggleTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_MotionToggleTime
            // 
            this.textBox_MotionToggleTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_MotionToggleTime.Location = new System.Drawing.Point(355, 53);
            this.textBox_MotionToggleTime.Name = "textBox_MotionToggleTime";
            this.textBox_MotionToggleTime.Size = new System.Drawing.Size(60, 23);
            this.textBox_MotionToggleTime.TabIndex = 5;
            this.textBox_MotionToggleTime.Text = "100";
            this.textBox_MotionToggleTime.TextChanged += new System.EventHandler(this.textBox_ToggleTime_TextChanged);
            this.textBox_MotionToggleTime.MouseHover += new System.EventHandler(this.textBox_MotionToggleTime_MouseHover);
            // 
            // label_Message
            // 
            this.label_Message.BackColor = System.Drawing.Color.LightGray;
            this.label_Message.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Message.Location = new System.Drawing.Point(2, 467);
            this.label_Message.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.label_Message.Name = "label_Message";
            this.label_Message.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label_Message.Size = new System.Drawing.Size(906, 32);
            this.label_Message.TabIndex = 114;
            this.label_Message.Text = "操作提示：【输入参数】>【点击“运行”】>【执行位置调试（伺服进入位置调试模式）】";
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_MotionMode
            // 
            this.comboBox_MotionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MotionMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_MotionMode.FormattingEnabled = true;
            this.comboBox_MotionMode.Location = new System.Drawing.Point(122, 19);
            this.comboBox_MotionMode.Name = "comboBox_MotionMode";
            this.comboBox_MotionMode.Size = new System.Drawing.Size(207, 25);
            this.comboBox_MotionMode.TabIndex = 1;
            this.comboBox_MotionMode.SelectionChangeCommitted += new System.EventHandler(this.comboBox_MotionMode_SelectionChangeCommitted);
            // 
            // label_MotionMode
            // 
            this.label_MotionMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MotionMode.Location = new System.Drawing.Point(15, 24);
            this.label_MotionMode.Name = "label_MotionMode";
            this.label_MotionMode.Size = new System.Drawing.Size(105, 20);
            this.label_MotionMode.TabIndex = 127;
            this.label_MotionMode.Text = "运动模式";
            this.label_MotionMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Info
            // 
            this.label_Info.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Info.Location = new System.Drawing.Point(65, 14);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(738, 48);
            this.label_Info.TabIndex = 112;
            this.label_Info.Text = "安全提示：为保证操作过程安全，请准备好急停按钮等保护措施！";
            this.label_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_Warning
            // 
            this.pictureBox_Warning.Location = new System.Drawing.Point(14, 14);
            this.pictureBox_Warning.Name = "pictureBox_Warning";
            this.pictureBox_Warning.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_Warning.TabIndex = 111;
            this.pictureBox_Warning.TabStop = false;
            // 
            // panel_Client
            // 
            this.panel_Client.Controls.Add(this.barPane1);
            this.panel_Client.Controls.Add(this.groupBox_Checkpoint);
            this.panel_Client.Controls.Add(this.groupBox_Jog);
            this.panel_Client.Controls.Add(this.groupBox_Step2);
            this.panel_Client.Controls.Add(this.groupBox_Step1);
            this.panel_Client.Controls.Add(this.pictureBox_Warning);
            this.panel_Client.Controls.Add(this.theGraph);
            this.panel_Client.Controls.Add(this.label_Info);
            this.panel_Client.Controls.Add(this.label_Message);
            this.panel_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Client.Location = new System.Drawing.Point(3, 3);
            this.panel_Client.Name = "panel_Client";
            this.panel_Client.Size = new System.Drawing.Size(918, 504);
            this.panel_Client.TabIndex = 0;
            // 
            // barPane1
            // 
            this.barPane1.Location = new System.Drawing.Point(14, 400);
            this.barPane1.Name = "barPane1";
            this.barPane1.Size = new System.Drawing.Size(429, 61);
            this.barPane1.TabIndex = 175;
            // 
            // groupBox_Checkpoint
            // 
            this.groupBox_Checkpoint.Controls.Add(this.label_ReachNegative);
            this.groupBox_Checkpoint.Controls.Add(this.label_ReachPositive);
            this.groupBox_Checkpoint.Controls.Add(this.textBox_PositiveTargetPosition);
            this.groupBox_Checkpoint.Controls.Add(this.label_AbsolutePosition2);
            this.groupBox_Checkpoint.Controls.Add(this.button_SetNegativeLimitPosition);
            this.groupBox_Checkpoint.Controls.Add(this.label_AbsolutePosition1);
            this.groupBox_Checkpoint.Controls.Add(this.textBox_NegativeTargetPosition);
            this.groupBox_Checkpoint.Controls.Add(this.button_JogForward);
            this.groupBox_Checkpoint.Controls.Add(this.label_activePosition);
            this.groupBox_Checkpoint.Controls.Add(this.button_SetPositiveLimitPosition);
            this.groupBox_Checkpoint.Controls.Add(this.button_JogReverse);
            this.groupBox_Checkpoint.Controls.Add(this.textBox_ActivePosition);
            this.groupBox_Checkpoint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_Checkpoint.Location = new System.Drawing.Point(14, 155);
            this.groupBox_Checkpoint.Name = "groupBox_Checkpoint";
            this.groupBox_Checkpoint.Size = new System.Drawing.Size(430, 163);
            this.groupBox_Checkpoint.TabIndex = 174;
            this.groupBox_Checkpoint.TabStop = false;
            this.groupBox_Checkpoint.Text = "校点往返运动";
            // 
            // label_ReachNegative
            // 
            this.label_ReachNegative.Location = new System.Drawing.Point(293, 97);
            this.label_ReachNegative.Name = "label_ReachNegative";
            this.label_ReachNegative.Size = new System.Drawing.Size(15, 23);
            this.label_ReachNegative.TabIndex = 175;
            // 
            // label_ReachPositive
            // 
            this.label_ReachPositive.Location = new System.Drawing.Point(124, 97);
            this.label_ReachPositive.Name = "label_ReachPositive";
            this.label_ReachPositive.Size = new System.Drawing.Size(15, 23);
            this.label_ReachPositive.TabIndex = 174;
            // 
            // textBox_PositiveTargetPosition
            // 
            this.textBox_PositiveTargetPosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_PositiveTargetPosition.Location = new System.Drawing.Point(20, 97);
            this.textBox_PositiveTargetPosition.Name = "textBox_PositiveTargetPosition";
            this.textBox_PositiveTargetPosition.Size = new System.Drawing.Size(100, 23);
            this.textBox_PositiveTargetPosition.TabIndex = 146;
            this.textBox_PositiveTargetPosition.TextChanged += new System.EventHandler(this.textBox_PositiveTargetPosition_TextChanged);
            this.textBox_PositiveTargetPosition.MouseHover += new System.EventHandler(this.textBox_PositiveTargetPosition_MouseHover);
            // 
            // label_AbsolutePosition2
            // 
            this.label_AbsolutePosition2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AbsolutePosition2.Location = new System.Drawing.Point(310, 68);
            this.label_AbsolutePosition2.Name = "label_AbsolutePosition2";
            this.label_AbsolutePosition2.Size = new System.Drawing.Size(105, 20);
            this.label_AbsolutePosition2.TabIndex = 173;
            this.label_AbsolutePosition2.Text = "负限位";
            this.label_AbsolutePosition2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_SetNegativeLimitPosition
            // 
            this.button_SetNegativeLimitPosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SetNegativeLimitPosition.Location = new System.Drawing.Point(312, 126);
            this.button_SetNegativeLimitPosition.Name = "button_SetNegativeLimitPosition";
            this.button_SetNegativeLimitPosition.Size = new System.Drawing.Size(100, 27);
            this.button_SetNegativeLimitPosition.TabIndex = 147;
            this.button_SetNegativeLimitPosition.Text = "设为负限位";
            this.button_SetNegativeLimitPosition.UseVisualStyleBackColor = true;
            this.button_SetNegativeLimitPosition.Click += new System.EventHandler(this.button_SetNegativeLimitPosition_Click);
            this.button_SetNegativeLimitPosition.MouseHover += new System.EventHandler(this.button_SetNegativeLimitPosition_MouseHover);
            // 
            // label_AbsolutePosition1
            // 
            this.label_AbsolutePosition1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AbsolutePosition1.Location = new System.Drawing.Point(17, 68);
            this.label_AbsolutePosition1.Name = "label_AbsolutePosition1";
            this.label_AbsolutePosition1.Size = new System.Drawing.Size(105, 20);
            this.label_AbsolutePosition1.TabIndex = 172;
            this.label_AbsolutePosition1.Text = "正限位";
            this.label_AbsolutePosition1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_NegativeTargetPosition
            // 
            this.textBox_NegativeTargetPosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_NegativeTargetPosition.Location = new System.Drawing.Point(312, 97);
            this.textBox_NegativeTargetPosition.Name = "textBox_NegativeTargetPosition";
            this.textBox_NegativeTargetPosition.Size = new System.Drawing.Size(100, 23);
            this.textBox_NegativeTargetPosition.TabIndex = 145;
            this.textBox_NegativeTargetPosition.TextChanged += new System.EventHandler(this.textBox_NegativeTargetPosition_TextChanged);
            this.textBox_NegativeTargetPosition.MouseHover += new System.EventHandler(this.textBox_NegativeTargetPosition_MouseHover);
            // 
            // button_JogForward
            // 
            this.button_JogForward.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_JogForward.Location = new System.Drawing.Point(20, 22);
            this.button_JogForward.Name = "button_JogForward";
            this.button_JogForward.Size = new System.Drawing.Size(100, 27);
            this.button_JogForward.TabIndex = 142;
            this.button_JogForward.Text = "正向点动";
            this.button_JogForward.UseVisualStyleBackColor = true;
            this.button_JogForward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_JogForward_MouseDown);
            this.button_JogForward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_JogForward_MouseUp);
            // 
            // label_activePosition
            // 
            this.label_activePosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_activePosition.Location = new System.Drawing.Point(165, 69);
            this.label_activePosition.Name = "label_activePosition";
            this.label_activePosition.Size = new System.Drawing.Size(100, 17);
            this.label_activePosition.TabIndex = 144;
            this.label_activePosition.Text = "当前位置";
            this.label_activePosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_SetPositiveLimitPosition
            // 
            this.button_SetPositiveLimitPosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SetPositiveLimitPosition.Location = new System.Drawing.Point(20, 126);
            this.button_SetPositiveLimitPosition.Name = "button_SetPositiveLimitPosition";
            this.button_SetPositiveLimitPosition.Size = new System.Drawing.Size(100, 27);
            this.button_SetPositiveLimitPosition.TabIndex = 148;
            this.button_SetPositiveLimitPosition.Text = "设为正限位";
            this.button_SetPositiveLimitPosition.UseVisualStyleBackColor = true;
            this.button_SetPositiveLimitPosition.Click += new System.EventHandler(this.button_SetPositiveLimitPosition_Click);
            this.button_SetPositiveLimitPosition.MouseHover += new System.EventHandler(this.button_SetPositiveLimitPosition_MouseHover);
            // 
            // button_JogReverse
            // 
            this.button_JogReverse.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_JogReverse.Location = new System.Drawing.Point(312, 24);
            this.button_JogReverse.Name = "button_JogReverse";
            this.button_JogReverse.Size = new System.Drawing.Size(100, 27);
            this.button_JogReverse.TabIndex = 141;
            this.button_JogReverse.Text = "反向点动";
            this.button_JogReverse.UseVisualStyleBackColor = true;
            this.button_JogReverse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_JogReverse_MouseDown);
            this.button_JogReverse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_JogReverse_MouseUp);
            // 
            // textBox_ActivePosition
            // 
            this.textBox_ActivePosition.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_ActivePosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_ActivePosition.Location = new System.Drawing.Point(166, 97);
            this.textBox_ActivePosition.Name = "textBox_ActivePosition";
            this.textBox_ActivePosition.ReadOnly = true;
            this.textBox_ActivePosition.Size = new System.Drawing.Size(100, 23);
            this.textBox_ActivePosition.TabIndex = 143;
            // 
            // groupBox_Jog
            // 
            this.groupBox_Jog.Controls.Add(this.textBox_JogSpeed);
            this.groupBox_Jog.Controls.Add(this.label_JogAccDecTime);
            this.groupBox_Jog.Controls.Add(this.label_JogSpeed);
            this.groupBox_Jog.Controls.Add(this.label_VelocityUnit2);
            this.groupBox_Jog.Controls.Add(this.label_TimeUnit3);
            this.groupBox_Jog.Controls.Add(this.textBox_JogAccDecTime);
            this.groupBox_Jog.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_Jog.Location = new System.Drawing.Point(14, 68);
            this.groupBox_Jog.Name = "groupBox_Jog";
            this.groupBox_Jog.Size = new System.Drawing.Size(430, 83);
            this.groupBox_Jog.TabIndex = 159;
            this.groupBox_Jog.TabStop = false;
            this.groupBox_Jog.Text = "点动";
            // 
            // textBox_JogSpeed
            // 
            this.textBox_JogSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_JogSpeed.Location = new System.Drawing.Point(124, 18);
            this.textBox_JogSpeed.Name = "textBox_JogSpeed";
            this.textBox_JogSpeed.Size = new System.Drawing.Size(60, 23);
            this.textBox_JogSpeed.TabIndex = 164;
            this.textBox_JogSpeed.Text = "100";
            this.textBox_JogSpeed.TextChanged += new System.EventHandler(this.textBox_JogSpeed_TextChanged);
            this.textBox_JogSpeed.MouseHover += new System.EventHandler(this.textBox_JogSpeed_MouseHover);
            // 
            // label_JogAccDecTime
            // 
            this.label_JogAccDecTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_JogAccDecTime.Location = new System.Drawing.Point(17, 50);
            this.label_JogAccDecTime.Name = "label_JogAccDecTime";
            this.label_JogAccDecTime.Size = new System.Drawing.Size(105, 20);
            this.label_JogAccDecTime.TabIndex = 170;
            this.label_JogAccDecTime.Text = "点动加减速时间";
            this.label_JogAccDecTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_JogSpeed
            // 
            this.label_JogSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_JogSpeed.Location = new System.Drawing.Point(17, 21);
            this.label_JogSpeed.Name = "label_JogSpeed";
            this.label_JogSpeed.Size = new System.Drawing.Size(105, 20);
            this.label_JogSpeed.TabIndex = 165;
            this.label_JogSpeed.Text = "点动速度";
            this.label_JogSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_VelocityUnit2
            // 
            this.label_VelocityUnit2.AutoSize = true;
            this.label_VelocityUnit2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_VelocityUnit2.Location = new System.Drawing.Point(188, 23);
            this.label_VelocityUnit2.Name = "label_VelocityUnit2";
            this.label_VelocityUnit2.Size = new System.Drawing.Size(32, 17);
            this.label_VelocityUnit2.TabIndex = 166;
            this.label_VelocityUnit2.Text = "rpm";
            // 
            // label_TimeUnit3
            // 
            this.label_TimeUnit3.AutoSize = true;
            this.label_TimeUnit3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TimeUnit3.Location = new System.Drawing.Point(188, 52);
            this.label_TimeUnit3.Name = "label_TimeUnit3";
            this.label_TimeUnit3.Size = new System.Drawing.Size(25, 17);
            this.label_TimeUnit3.TabIndex = 171;
            this.label_TimeUnit3.Text = "ms";
            // 
            // textBox_JogAccDecTime
            // 
            this.textBox_JogAccDecTime.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_JogAccDecTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_JogAccDecTime.Location = new System.Drawing.Point(124, 47);
            this.textBox_JogAccDecTime.Name = "textBox_JogAccDecTime";
            this.textBox_JogAccDecTime.Size = new System.Drawing.Size(60, 23);
            this.textBox_JogAccDecTime.TabIndex = 169;
            this.textBox_JogAccDecTime.Text = "1000";
            this.textBox_JogAccDecTime.TextChanged += new System.EventHandler(this.textBox_JogAccDecTime_TextChanged);
            this.textBox_JogAccDecTime.MouseHover += new System.EventHandler(this.textBox_JogAccDecTime_MouseHover);
            // 
            // groupBox_Step2
            // 
            this.groupBox_Step2.Controls.Add(this.button_SingleRun);
            this.groupBox_Step2.Controls.Add(this.button_SingleStop);
            this.groupBox_Step2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_Step2.Location = new System.Drawing.Point(450, 406);
            this.groupBox_Step2.Name = "groupBox_Step2";
            this.groupBox_Step2.Size = new System.Drawing.Size(459, 57);
            this.groupBox_Step2.TabIndex = 149;
            this.groupBox_Step2.TabStop = false;
            this.groupBox_Step2.Text = "step2";
            // 
            // button_SingleRun
            // 
            this.button_SingleRun.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SingleRun.Location = new System.Drawing.Point(20, 19);
            this.button_SingleRun.Name = "button_SingleRun";
            this.button_SingleRun.Size = new System.Drawing.Size(110, 30);
            this.button_SingleRun.TabIndex = 154;
            this.button_SingleRun.Text = "运行";
            this.button_SingleRun.UseVisualStyleBackColor = true;
            this.button_SingleRun.Click += new System.EventHandler(this.button_SingleRun_Click);
            // 
            // button_SingleStop
            // 
            this.button_SingleStop.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SingleStop.Location = new System.Drawing.Point(302, 19);
            this.button_SingleStop.Name = "button_SingleStop";
            this.button_SingleStop.Size = new System.Drawing.Size(110, 30);
            this.button_SingleStop.TabIndex = 157;
            this.button_SingleStop.Text = "停止";
            this.button_SingleStop.UseVisualStyleBackColor = true;
            this.button_SingleStop.Click += new System.EventHandler(this.button_SingleStop_Click);
            // 
            // groupBox_Step1
            // 
            this.groupBox_Step1.Controls.Add(this.label_TargetPosition);
            this.groupBox_Step1.Controls.Add(this.label_MotionMode);
            this.groupBox_Step1.Controls.Add(this.comboBox_MotionMode);
            this.groupBox_Step1.Controls.Add(this.textBox_TargetPosition);
            this.groupBox_Step1.Controls.Add(this.textBox_TargetVelocity);
            this.groupBox_Step1.Controls.Add(this.label_VelocityUnit);
            this.groupBox_Step1.Controls.Add(this.label_RunSpeed);
            this.groupBox_Step1.Controls.Add(this.label_AccDecTime);
            this.groupBox_Step1.Controls.Add(this.label_TimeUnit2);
            this.groupBox_Step1.Controls.Add(this.label_RunNumber);
            this.groupBox_Step1.Controls.Add(this.label_ToggleTime);
            this.groupBox_Step1.Controls.Add(this.textBox_AccDecTime);
            this.groupBox_Step1.Controls.Add(this.label_TimeUnit);
            this.groupBox_Step1.Controls.Add(this.textBox_MotionToggleTime);
            this.groupBox_Step1.Controls.Add(this.textBox_RunNumber);
            this.groupBox_Step1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_Step1.Location = new System.Drawing.Point(450, 68);
            this.groupBox_Step1.Name = "groupBox_Step1";
            this.groupBox_Step1.Size = new System.Drawing.Size(459, 157);
            this.groupBox_Step1.TabIndex = 157;
            this.groupBox_Step1.TabStop = false;
            this.groupBox_Step1.Text = "step1";
            // 
            // label_TargetPosition
            // 
            this.label_TargetPosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TargetPosition.Location = new System.Drawing.Point(15, 128);
            this.label_TargetPosition.Name = "label_TargetPosition";
            this.label_TargetPosition.Size = new System.Drawing.Size(105, 20);
            this.label_TargetPosition.TabIndex = 171;
            this.label_TargetPosition.Text = "目标位置";
            this.label_TargetPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_TargetPosition
            // 
            this.textBox_TargetPosition.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_TargetPosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_TargetPosition.Location = new System.Drawing.Point(120, 125);
            this.textBox_TargetPosition.Name = "textBox_TargetPosition";
            this.textBox_TargetPosition.Size = new System.Drawing.Size(100, 23);
            this.textBox_TargetPosition.TabIndex = 170;
            this.textBox_TargetPosition.Text = "0";
            this.textBox_TargetPosition.TextChanged += new System.EventHandler(this.textBox_TargetPosition_TextChanged);
            this.textBox_TargetPosition.MouseHover += new System.EventHandler(this.textBox_TargetPosition_MouseHover);
            // 
            // label_VelocityUnit
            // 
            this.label_VelocityUnit.AutoSize = true;
            this.label_VelocityUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_VelocityUnit.Location = new System.Drawing.Point(188, 59);
            this.label_VelocityUnit.Name = "label_VelocityUnit";
            this.label_VelocityUnit.Size = new System.Drawing.Size(32, 17);
            this.label_VelocityUnit.TabIndex = 123;
            this.label_VelocityUnit.Text = "rpm";
            // 
            // label_AccDecTime
            // 
            this.label_AccDecTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AccDecTime.Location = new System.Drawing.Point(15, 92);
            this.label_AccDecTime.Name = "label_AccDecTime";
            this.label_AccDecTime.Size = new System.Drawing.Size(105, 20);
            this.label_AccDecTime.TabIndex = 117;
            this.label_AccDecTime.Text = "加减速时间";
            this.label_AccDecTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TimeUnit2
            // 
            this.label_TimeUnit2.AutoSize = true;
            this.label_TimeUnit2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TimeUnit2.Location = new System.Drawing.Point(420, 59);
            this.label_TimeUnit2.Name = "label_TimeUnit2";
            this.label_TimeUnit2.Size = new System.Drawing.Size(25, 17);
            this.label_TimeUnit2.TabIndex = 125;
            this.label_TimeUnit2.Text = "ms";
            // 
            // label_RunNumber
            // 
            this.label_RunNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RunNumber.Location = new System.Drawing.Point(248, 92);
            this.label_RunNumber.Name = "label_RunNumber";
            this.label_RunNumber.Size = new System.Drawing.Size(105, 20);
            this.label_RunNumber.TabIndex = 168;
            this.label_RunNumber.Text = "运行次数";
            this.label_RunNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_AccDecTime
            // 
            this.textBox_AccDecTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_AccDecTime.Location = new System.Drawing.Point(122, 89);
            this.textBox_AccDecTime.Name = "textBox_AccDecTime";
            this.textBox_AccDecTime.Size = new System.Drawing.Size(60, 23);
            this.textBox_AccDecTime.TabIndex = 4;
            this.textBox_AccDecTime.Text = "1000";
            this.textBox_AccDecTime.TextChanged += new System.EventHandler(this.textBox_AccDecTime_TextChanged);
            this.textBox_AccDecTime.MouseHover += new System.EventHandler(this.textBox_AccDecTime_MouseHover);
            // 
            // label_TimeUnit
            // 
            this.label_TimeUnit.AutoSize = true;
            this.label_TimeUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TimeUnit.Location = new System.Drawing.Point(187, 94);
            this.label_TimeUnit.Name = "label_TimeUnit";
            this.label_TimeUnit.Size = new System.Drawing.Size(25, 17);
            this.label_TimeUnit.TabIndex = 124;
            this.label_TimeUnit.Text = "ms";
            // 
            // textBox_RunNumber
            // 
            this.textBox_RunNumber.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_RunNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_RunNumber.Location = new System.Drawing.Point(355, 89);
            this.textBox_RunNumber.Name = "textBox_RunNumber";
            this.textBox_RunNumber.Size = new System.Drawing.Size(60, 23);
            this.textBox_RunNumber.TabIndex = 167;
            this.textBox_RunNumber.Text = "100";
            this.textBox_RunNumber.TextChanged += new System.EventHandler(this.textBox_RunNumber_TextChanged);
            this.textBox_RunNumber.MouseHover += new System.EventHandler(this.textBox_RunNumber_MouseHover);
            // 
            // theGraph
            // 
            this.theGraph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.theGraph.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.theGraph.Location = new System.Drawing.Point(450, 229);
            this.theGraph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.theGraph.Name = "theGraph";
            this.theGraph.Size = new System.Drawing.Size(458, 177);
            this.theGraph.TabIndex = 128;
            // 
            // PositionDebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 508);
            this.Controls.Add(this.panel_Client);
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "PositionDebugForm";
            this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.Text = "PositionDebugForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PositionDebugForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.PositionDebugForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).EndInit();
            this.panel_Client.ResumeLayout(false);
            this.groupBox_Checkpoint.ResumeLayout(false);
            this.groupBox_Checkpoint.PerformLayout();
            this.groupBox_Jog.ResumeLayout(false);
            this.groupBox_Jog.PerformLayout();
            this.groupBox_Step2.ResumeLayout(false);
            this.groupBox_Step1.ResumeLayout(false);
            this.groupBox_Step1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region 成员变量
        /// <summary>
		/// IDE控件变量
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// 位置调试图表窗口
        /// </summary>
        private PositionDebugGraph theGraph;

        /// <summary>
        /// 正向点动按钮
        /// </summary>
        private Button button_JogForward;

        /// <summary>
        /// 反向点动按钮
        /// </summary>
        private Button button_JogReverse;

		/// <summary>
		/// Run speed box, parsed as ushort into RunSpeed. Its designer default is 100, in the rpm
		/// shown by label_VelocityUnit.
		/// </summary>
		private TextBox textBox_TargetVelocity;
		private Label label_RunSpeed;
		private Label label_ToggleTime;
		/// <summary>
		/// Toggle time box, parsed as ushort into ToggleTime, with a designer default of 100 ms.
		/// </summary>
		private TextBox textBox_MotionToggleTime;
		/// <summary>
		/// The single status line shared by every message; its colour shows the severity.
		/// </summary>
		private Label label_Message;
		/// <summary>
		/// DropDownList style restricts selection to the five mode items. Only choices made by the
		/// user raise SelectionChangeCommitted.
		/// </summary>
		private ComboBox comboBox_MotionMode;
		private Label label_MotionMode;
		private Label label_Info;
		/// <summary>
		/// Shows Resource.Warning_48x48, assigned in Initialize beside the safety text.
		/// </summary>
		private PictureBox pictureBox_Warning;               
		private Label label_activePosition;
		/// <summary>
		/// Negative limit box. It is filled by LoadPositionDebugData, by the first OK limit read or
		/// by a negative set-limit job, and checked by CheckLimitGreater.
		/// </summary>
		private TextBox textBox_NegativeTargetPosition;
		/// <summary>
		/// Positive limit box, filled and checked the same way as the negative one.
		/// </summary>
		private TextBox textBox_PositiveTargetPosition;
        /// <summary>
        /// Read-only box that shows ActivePosition after each OK position-read task.
        /// </summary>
        private TextBox textBox_ActivePosition;
        private Panel panel_Client;
        private Label label_JogSpeed;
        /// <summary>
        /// Jog speed box, parsed as ushort into JogSpeed, with a designer default of 100.
        /// </summary>
        private TextBox textBox_JogSpeed;
        private Label label_VelocityUnit2;
        private Label label_JogAccDecTime;
        private Label label_TimeUnit2;
		private Label label_VelocityUnit;
        private GroupBox groupBox_Step1;
		private Label label_RunNumber;
		/// <summary>
		/// Run count box, parsed as ushort into RunNumber, with a designer default of 100.
		/// </summary>
		private TextBox textBox_RunNumber;
        private GroupBox groupBox_Jog;
		/// <summary>
		/// Jog acceleration time box, accepting 1 to 65535, with a designer default of 1000 ms.
		/// </summary>
		private TextBox textBox_JogAccDecTime;
		private Button button_SetPositiveLimitPosition;
		private Label label_TimeUnit3;
		private Label label_TimeUnit;
		private Button button_SetNegativeLimitPosition;
		private Label label_AccDecTime;
		/// <summary>
		/// Run acceleration time box, accepting 1 to 65535, with a designer default of 1000 ms.
		/// </summary>
		private TextBox textBox_AccDecTime;
        private GroupBox groupBox_Step2;
		private Label label_TargetPosition;
		/// <summary>
		/// Target position box, parsed as int, with a designer default of 0. It is disabled while
		/// mode index 4 is loaded or chosen.
		/// </summary>
		private TextBox textBox_TargetPosition;
        private Button button_SingleStop;
        private Button button_SingleRun;
		private Label label_AbsolutePosition2;
		private Label label_AbsolutePosition1;
		private GroupBox groupBox_Checkpoint;
        /// <summary>
        /// Slider bar fed by the polling worker with the negative limit, positive limit and active
        /// position. It stops at WorkEnd or after an exception.
        /// </summary>
        private BarPane barPane1;
        /// <summary>
        /// Turns orange when Pn1548 bit 0x0002 is reported without bit 0x0001, and returns to
        /// SystemColors.Control in the other limit states.
        /// </summary>
        private Label label_ReachNegative;
        /// <summary>
        /// Turns orange when Pn1548 bit 0x0001 is set, and returns to SystemColors.Control in the
        /// other limit states.
        /// </summary>
        private Label label_ReachPositive;
    }
}
