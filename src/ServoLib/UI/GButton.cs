using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ServoLib.UI
{
    /// <summary>
    /// UI类的按钮控件, 继承自GControl, 抽象按钮操作特性, 包括绘制和按键响应. 
    /// </summary>
    public class GButton : GControl
    {
        /// <summary>
        /// 底层的按钮控件对象
        /// </summary>
        private ButtonX btnControl;
        /// <summary>
        /// 按钮的点击响应事件
        /// </summary>
        public event EventHandler Click;
        /// <summary>
        /// 构造函数, 以底层按钮控件对象为参数
        /// </summary>
        /// <param name="btn">底层的按钮控件对象</param>
        public GButton(ButtonX btn)
        {
            // Subscribes to the wrapped button's Click once per wrapper, so two wrappers around
            // the same ButtonX would each raise Click for a single press.
            Initialize(btn);
        }

        /// <summary>
        /// 绘制函数, 负责绘制按钮控件
        /// </summary>
        /// <param name="graphics">图形系统</param>
        public override void Draw(Graphics graphics)
        {
            // Pushes this wrapper's state onto the real button on every draw, so changes made
            // directly on BtnControl are overwritten by the next Draw.
            btnControl.Location = this.Location;
            btnControl.Width = this.Width;
            btnControl.Height = this.Height;
            btnControl.Text = this.Text;
            btnControl.Enabled = this.Enabled;
        }
        /// <summary>
        /// 初始化函数, 负责初始类的变量, 设置点击响应回调函数等
        /// </summary>
        /// <param name="btn">底层的button对象</param>
        private void Initialize(ButtonX btn)
        {
            btnControl = btn;

            btnControl.Click += new EventHandler(btnControl_Click);
        }
        /// <summary>
        /// 按钮点击响应函数, 负责同UI类的Click事件关联
        /// </summary>
        /// <param name="sender">WinForm的button控件</param>
        /// <param name="e">点击事件的参数</param>
        private void btnControl_Click(object sender, EventArgs e)
        {
            // With no subscriber the press is dropped; the sender passed on is this wrapper, not
            // the ButtonX.
            if(Click != null)
            {
                Click(this, e);
            }
        }

        /// <summary>
        /// 获取UI类底层的button对象
        /// </summary>
        public ButtonX BtnControl
        {
            get { return btnControl; }
        }
    }
}
