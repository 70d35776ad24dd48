/*
 * A WinForms user control that edits jog speed and jog acceleration/deceleration time for an
 * attached OscDebugData and turns jog button presses into start and stop events. Attach binds the
 * shared data object and copies its values into the text boxes. From then on, each valid edit is
 * written straight back into that object. Pressing a jog button re-validates both boxes, sets
 * DebugType from the auto-scope checkbox, stamps JogDirection, and raises the matching start
 * event. Releasing either button raises JogStop. Entries that are empty, non-numeric, zero or too
 * large for a ushort turn their box orange and are not written.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ServoLib.DataX;
using ServoLib.UI.LanguageX;

namespace ServoLib.UI.Scope
{
    public partial class JogDebugPane : UserControl
    {
        /// <summary>
        /// 点动调试数据
        /// </summary>
        OscDebugData theDebugData = null;

        /// <summary>
        /// 点动调试提示信息
        /// </summary>
        string theMessage = "";

        /// <summary>
        /// 点动调试启动
        /// </summary>
        public event EventHandler<System.EventArgs> JogForwardStart;      // 电机点动启动事件调用函数

        /// <summary>
        /// 点动调试反方向向启动
        /// </summary>
        public event EventHandler<System.EventArgs> JogReverseStart;      // 电机点动反向启动事件调用函数

        /// <summary>
        /// 点动调试停止
        /// </summary>
        public event EventHandler<System.EventArgs> JogStop;              // 电机点动停止事件调用函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public JogDebugPane()
        {
            // 加载界面控件
            InitializeComponent();

            // 初始化类
            Initialize();
        }

        /// <summary>
        /// Runs after InitializeComponent, so every control already exists. LoadUiText replaces the
        /// designer's fixed captions with localized strings. Parameters are not loaded here, so
        /// both text boxes keep the designer default of 100 until Attach is called.
        /// </summary>
        private void Initialize()
        {
            // 设置界面双缓存
            this.SetStyle(
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint,
                true);

            // 多语言响应
            LoadUiText();

            // 注册界面控件的回调函数
            InitialEvent();
        }

        /// <summary>
        /// 所有用户界面按钮均不允许点击操作
        /// </summary>
        public void UI_RejectResponse()
        {
            // Only the two jog buttons and the auto-scope checkbox are disabled; both parameter
            // text boxes stay editable.
            bool UI_Stauts = false;

            button_JogForward.Enabled = UI_Stauts;
            button_JogReverse.Enabled = UI_Stauts;

            checkBox_EnableAutoScope.Enabled = UI_Stauts;
        }

        /// <summary>
        /// 所有用户界面按钮允许点击操作
        /// </summary>
        public void UI_AcceptResponse()
        {
            bool UI_Stauts = true;

            button_JogForward.Enabled = UI_Stauts;
            button_JogReverse.Enabled = UI_Stauts;

            checkBox_EnableAutoScope.Enabled = UI_Stauts;
        }

        /// <summary>
        /// 装载电机软件数据
        /// </summary>
        /// <param name="data"></param>
        public void Attach(OscDebugData data)
        {
            // The object is kept by reference, so later edits and button presses write into the
            // caller's data. It must be assigned before LoadParameters runs, because
            // LoadParameters returns early while theDebugData is null.
            theDebugData = data;                                  // 绑定点动调试数据

            LoadParameters();                                     // 加载参数
        }

        /// <summary>
        /// 初始化界面控件注册事件
        /// </summary>
        private void InitialEvent()
        {
            // 注册点动调试相关回调函数
            this.button_JogForward.MouseDown += button_JogForward_MouseDown;   // 按钮按下时启动
            // Start and stop are wired to MouseDown and MouseUp rather than Click, so a jog lasts
            // only while the button is held down.
            this.button_JogForward.MouseUp += button_JogForward_MouseUp;      // 按钮弹起时停止

            this.button_JogReverse.MouseDown += button_JogReverse_MouseDown;   // 按钮按下时启动
            this.button_JogReverse.MouseUp += button_JogReverse_MouseUp;      // 按钮弹起时停止

            this.textBox_JogAccDecTime.MouseHover += textBox_JogAccDecTime_MouseHover;
            this.textBox_JogSpeed.MouseHover += textBox_JogSpeed_MouseHover;

            // These handlers validate on every keystroke and write valid values at once, without
            // waiting for a button press.
            this.textBox_JogAccDecTime.TextChanged += textBox_JogAccDecTime_TextChanged;
            this.textBox_JogSpeed.TextChanged += textBox_JogSpeed_TextChanged;
        }

        /// <summary>
        /// 响应界面控件多语言需求，加载多语言文本
        /// </summary>
        private void LoadUiText()
        {
            // Each caption is looked up by key through GetCommonString, overwriting the text set
            // in the designer file.
            this.groupBox_JogOpera.Text = GetCommonString("Osci_JogOpera");                 // 点动调试操作
            this.groupBox_JogParam.Text = GetCommonString("Osci_JogParam");                 // 点动调试参数

            this.button_JogForward.Text = GetCommonString("Osci_JogForward");               // 正向点动
            this.button_JogReverse.Text = GetCommonString("Osci_JogReverse");               // 反向点动

            this.label_JogSpeed.Text = GetCommonString("Osci_JogSpeed");                  // 点动速度
            this.label_JogAccDecTime.Text = GetCommonString("Osci_JogAccDecTime");           // 点动加减速时间
            this.label_TimeUnit.Text = GetCommonString("Osci_MS");                      // ms
            this.label_SpeedUnit.Text = GetCommonString("Osci_RPM");                     // rpm

            this.checkBox_EnableAutoScope.Text = GetCommonString("Osci_AutoControlScope");    // 自动控制示波器状态
        }

        /// <summary>
        /// 校验参数
        /// </summary>
        /// <returns></returns>
        private bool CheckParameters()
        {
            // With no attached data the check fails, so neither start event is raised before
            // Attach; the box colors are also left unchanged.
            if (theDebugData == null)
            {
                return false;
            }

            Color normalBackColor = SystemColors.Window;
            Color errorBackColor = Color.Orange;
            string stringValue;
            ushort temp = 0;
            bool verify = false;

            stringValue = textBox_JogSpeed.Text;
            // A value is accepted only if UInt16.TryParse succeeds and the result is nonzero,
            // which gives the range 1 to 65535. For example, "0" fails the zero test, "70000"
            // fails to parse, and "" fails the empty test. Each failure colors the box orange and
            // sets verify.
            if (!string.IsNullOrEmpty(stringValue) && UInt16.TryParse(stringValue, out temp) && temp != 0x00)
            {
                // A valid field is written even when the other field fails, so the data can be
                // partly updated after a failed check.
                theDebugData.JogSpeed = temp;
                textBox_JogSpeed.BackColor = normalBackColor;
            }
            else
            {
                textBox_JogSpeed.BackColor = errorBackColor;
                verify = true;
            }

            stringValue = textBox_JogAccDecTime.Text;
            if (!string.IsNullOrEmpty(stringValue) && UInt16.TryParse(stringValue, out temp) && temp != 0x00)
            {
                theDebugData.JogAccDecTime = temp;
                textBox_JogAccDecTime.BackColor = normalBackColor;
            }
            else
            {
                textBox_JogAccDecTime.BackColor = errorBackColor;
                verify = true;
            }

            if (verify)
            {
                string message = GetCommonString("Osci_ParamVerifyError");   // 校验点动速度和点动加减速时间出错
                theMessage = message;
            }

            // DebugType is assigned whether or not validation passed, so the checkbox state
            // reaches the data on every press.
            if (checkBox_EnableAutoScope.Checked)
            {
                // 如果启用自动示波器
                theDebugData.DebugType = (ushort)OscDebugType.JogDebug;
            }
            else
            {
                // 如果无启用自动示波器
                theDebugData.DebugType = (ushort)OscDebugType.NotDebug;
            }

            // verify marks an error, so the result is inverted: true means both fields passed.
            return !verify;
        }

        /// <summary>
        /// 读取点动调试软件参数
        /// </summary>
        public void LoadParameters()
        {
            if (theDebugData == null)
            {
                return;
            }

            // Setting Text fires the TextChanged handlers, which parse the same value again and
            // write it back into theDebugData.
            this.textBox_JogSpeed.Text = theDebugData.JogSpeed.ToString();
            this.textBox_JogAccDecTime.Text = theDebugData.JogAccDecTime.ToString();

            // 界面颜色处理
            Color normalBackColor = SystemColors.Window;

            // The colors are reset after the TextChanged handlers have run. For example, a stored
            // JogSpeed of 0 would be colored orange by its handler, and then shown here with the
            // normal background.
            this.textBox_JogSpeed.BackColor = normalBackColor;
            this.textBox_JogAccDecTime.BackColor = normalBackColor;
        }

        /// <summary>
        /// 在正方向点动按下时，如果自动控制示波器，启动示波器控制
        /// </summary>
        void button_JogForward_MouseDown(object sender, System.EventArgs e)
        {
            // JogDirection is set only when a subscriber exists, and it is set before the event is
            // raised so the handler can read it from the data.
            if (CheckParameters())
            {
                // 事件回调存在
                if (JogForwardStart != null)
                {
                    theDebugData.JogDirection = (ushort)ServoDirection.Forward;
                    // 启动点动操作
                    JogForwardStart(this, e);
                }
            }
        }

        /// <summary>
        /// 在正方向点动弹起时，如果自动控制示波器，停止示波器
        /// </summary>
        void button_JogForward_MouseUp(object sender, System.EventArgs e)
        {
            // 事件回调存在
            if (this.JogStop != null)
            {
                // JogStop is raised on every release, including one that follows a press where
                // validation failed and no start event was raised.
                JogStop(this, e);
            }
        }

        /// <summary>
        /// 在反方向点动按下时，如果自动控制示波器，启动示波器控制
        /// </summary>
        void button_JogReverse_MouseDown(object sender, System.EventArgs e)
        {
            // Same sequence as the forward press, except that Reverse is stamped and
            // JogReverseStart is raised.
            if (CheckParameters())
            {
                // 事件回调存在
                if (JogReverseStart != null)
                {
                    theDebugData.JogDirection = (ushort)ServoDirection.Reverse;
                    // 启动点动操作
                    JogReverseStart(this, e);
                }
            }
        }

        /// <summary>
        /// 在反向点动弹起时，如果自动控制示波器，停止示波器
        /// </summary>
        void button_JogReverse_MouseUp(object sender, System.EventArgs e)
        {
            // 事件回调存在
            if (this.JogStop != null)
            {
                // Both buttons share this one stop event, so subscribers cannot tell from it which
                // direction was released.
                JogStop(this, e);
            }
        }

        // 提示信息显示
        private void textBox_JogSpeed_MouseHover(object sender, EventArgs e)
        {
            // A new ToolTip is created on each hover and attached to the box. It appears 500 ms
            // after the pointer rests there and stays up for 5000 ms.
            ToolTip toolTip = new ToolTip();

            toolTip.AutoPopDelay = 5000;                                                  // 显示时间
            toolTip.InitialDelay = 500;                                                   // 停滞时间
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;                                                      // 是否显示在非活动窗体上
            toolTip.SetToolTip(this.textBox_JogSpeed, GetCommonString("Osci_NotZeroUInt16"));    // 在该操作的地方会出现提示，因为设置了前面四条属性，所以该提示会显示一定的时间，这样会很好。
        }

        // 提示信息显示
        private void textBox_JogAccDecTime_MouseHover(object sender, EventArgs e)
        {
            // Uses the same timing as the speed tooltip and the same "Osci_NotZeroUInt16" hint,
            // since both fields follow the nonzero ushort rule.
            ToolTip toolTip = new ToolTip();

            toolTip.AutoPopDelay = 5000;                                                          // 显示时间
            toolTip.InitialDelay = 500;                                                           // 停滞时间
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;                                                              // 是否显示在非活动窗体上
            toolTip.SetToolTip(this.textBox_JogAccDecTime, GetCommonString("Osci_NotZeroUInt16"));    // 在该操作的地方会出现提示，因为设置了前面四条属性，所以该提示会显示一定的时间，这样会很好。
        }

        // 输入文本改变事件
        void textBox_JogSpeed_TextChanged(object sender, System.EventArgs e)
        {
            // Same validation rule as CheckParameters. Without attached data, only the color
            // changes. For example, typing "12a" turns the box orange and leaves the stored
            // JogSpeed at its last valid value.
            Color normalBackColor = SystemColors.Window;
            Color errorBackColor = Color.Orange;
            string stringValue;
            ushort temp = 0;

            stringValue = textBox_JogSpeed.Text;
            if (!string.IsNullOrEmpty(stringValue)
                && UInt16.TryParse(stringValue, out temp)
                && temp != 0x00)
            {
                if (theDebugData != null)
                {
                    theDebugData.JogSpeed = temp;
                }
                textBox_JogSpeed.BackColor = normalBackColor;
            }
            else
            {
                textBox_JogSpeed.BackColor = errorBackColor;
            }
        }

        // 输入文本改变事件
        void textBox_JogAccDecTime_TextChanged(object sender, System.EventArgs e)
        {
            // Mirrors the speed handler for JogAccDecTime, updating only that field and its box
            // color.
            Color normalBackColor = SystemColors.Window;
            Color errorBackColor = Color.Orange;
            string stringValue;
            ushort temp = 0;

            stringValue = textBox_JogAccDecTime.Text;
            if (!string.IsNullOrEmpty(stringValue)
                && UInt16.TryParse(stringValue, out temp)
                && temp != 0x00)
            {
                if (theDebugData != null)
                {
                    theDebugData.JogAccDecTime = temp;
                }
                textBox_JogAccDecTime.BackColor = normalBackColor;
            }
            else
            {
                textBox_JogAccDecTime.BackColor = errorBackColor;
            }
        }

        /// <summary>
        /// 得到多语言字符窜
        /// </summary>
        /// <param name="stringName"></param>
        /// <returns></returns>
        private string GetCommonString(string stringName)
        {
            // All localized text in this control passes through this method to
            // LanguageManager.GetCommonString.
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
