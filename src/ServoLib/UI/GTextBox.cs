using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.Drawing;
namespace ServoLib.UI
{/// <summary>
    /// UI类的文本框控件, 继承自GControl, 抽象底层对象特性
    /// </summary>
    public class GTextBox : GControl
    {
        /// <summary>
        /// 文本改变事件
        /// </summary>
        public event EventHandler TextChanged;
        /// <summary>
        /// 底层的文本框对象
        /// </summary>
        private TextBoxX tbControl;
        /// <summary>
        /// 鼠标滚轮事件回调函数
        /// </summary>
        public event EventHandler MouseWheel;
        /// <summary>
        /// 上次的文本值
        /// </summary>
        private string oldText = "";

        /// <summary>
        /// 构造函数, 以底层的文本框对象为参数
        /// </summary>
        /// <param name="tb">底层的文本框对象</param>
        public GTextBox(TextBoxX tb)
        {
            Initialize(tb);
        }

        /// <summary>
        /// 绘制函数, 负责文本框的绘制
        /// </summary>
        /// <param name="graphics">图形系统</param>
        public override void Draw(Graphics graphics)
        {
            // Draw writes the committed text back into the box, so if it runs between a keystroke
            // and Enter or lost focus, the typed edit is lost.
            tbControl.Text = this.Text;
            tbControl.Location = this.Location;
            tbControl.Width = this.Width;
            tbControl.Enabled = this.Enabled;
        }
        /// <summary>
        /// 初始化函数, 主要是设置底层的事件响应函数
        /// </summary>
        /// <param name="tb">底层的文本框对象</param>
        private void Initialize(TextBoxX tb)
        {
            tbControl = tb;
            tbControl.KeyUp += new KeyEventHandler(tbControl_KeyUp);
            // Selecting everything on focus lets a new value replace the old one without clearing
            // it first.
            tbControl.GotFocus += new EventHandler(tbControl_GotFocus);
            tbControl.LostFocus += new EventHandler(tbControl_LostFocus);
            tbControl.MouseWheel += new MouseEventHandler(tbControl_MouseWheel);
        }
        /// <summary>
        /// 文本框获得键盘焦点的响应函数, 目的是全选中整个文本区域
        /// </summary>
        /// <param name="sender">WinForm通知的发送者</param>
        /// <param name="e">获得键盘焦点的消息参数</param>
        void tbControl_GotFocus(object sender, EventArgs e)
        {
            TextBoxX tbx = sender as TextBoxX;
            if(tbx!=null)
            {
                tbx.SelectAll();
            }
        }
        /// <summary>
        /// 回车按键响应函数, 实现对文本控件的编辑响应效果等
        /// </summary>
        /// <param name="sender">WinForm通知的发送者</param>
        /// <param name="e">键盘的消息响应参数</param>
        private void tbControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter commits the edit and reselects the text so the next value can be typed
            // straight over it.
            if (e.KeyCode == Keys.Enter)
            {
                TextBoxX tbx = sender as TextBoxX;
                if (tbx != null)
                {
                    tbx.SelectAll();
                }

                RiseTextChangedEvent();
            }
        }
        /// <summary>
        /// 键盘焦点丢失的响应函数, 实现对文本控件的编辑响应
        /// </summary>
        /// <param name="sender">WinForm通知的发送者</param>
        /// <param name="e">丢失键盘焦点的参数</param>
        void tbControl_LostFocus(object sender, EventArgs e)
        {
            // Leaving the box also commits, so a value changed without Enter is still reported.
            RiseTextChangedEvent();
        }
        /// <summary>
        /// 对文本内容改变的检测和响应函数
        /// </summary>
        private void RiseTextChangedEvent()
        {
            // The edit is only committed when someone listens; otherwise Text keeps its old value
            // and the next Draw restores it in the box.
            if (Text != tbControl.Text && TextChanged != null)
            {
                // OldText is kept so handlers can compare or roll back; for example, editing "10"
                // to "12" leaves OldText "10" and Text "12".
                oldText = this.text;
                this.text = tbControl.Text;
                TextChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 鼠标滚轮消息的响应函数, 负责将鼠标滚轮的消息传递给外界
        /// </summary>
        /// <param name="sender">WinForm通知的发送者</param>
        /// <param name="e">鼠标消息的参数</param>
        void tbControl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (MouseWheel != null)
            {
                // The wheel event is passed on with its MouseEventArgs, so handlers can cast it to
                // read Delta.
                MouseWheel(this, e);
            }
        }
        /// <summary>
        /// 获取上次属性值
        /// </summary>
        public string OldText
        {
            get { return oldText; }
        }
        /// <summary>
        /// 获取和设置底层的文本框控件
        /// </summary>
        public TextBoxX TbControl
        {
            get { return tbControl; }
        }
    }
}
