/*
 * Wraps a ComboBoxEx so this layer keeps its own item array and selected text, and paints the
 * items itself. Construction stores the control, turns off its internal drawing, hooks its
 * DrawItem and SelectionChangeCommitted events, then computes layout rectangles from the inherited
 * bounds and pushes location and width to the control. A user commit is mapped back through the
 * stored array, updates the selected text, and is re-raised as this class's
 * SelectionChangeCommitted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar.Controls;

namespace ServoLib.UI
{
    /// <summary>
    /// UI类的下拉列表控件, 继承自GControl, 抽象了列表框的绘制和属性等特性
    /// </summary>
    public class GComboBox : GControl
    {
        /// <summary>
        /// 底层的下拉列表控件对象
        /// </summary>
        private ComboBoxEx cbcontrol;
        /// <summary>
        /// 选中事件响应函数
        /// </summary>
        public event EventHandler SelectionChangeCommitted;
        /// <summary>
        /// 下拉框的矩形区域
        /// </summary>
        private Rectangle buttonRect = new Rectangle();
        /// <summary>
        /// 下拉框的文本区域
        /// </summary>
        private Rectangle textRect = new Rectangle();
        /// <summary>
        /// 下拉列表项
        /// </summary>
        private string[] dropdownItems;
        /// <summary>
        /// 当前选项
        /// </summary>
        private string selectedItem = "";

        /// <summary>
        /// 下拉框的构造函数, 以底层的下拉列表控件为参数
        /// </summary>
        /// <param name="control">底层的下拉列表控件</param>
        public GComboBox(ComboBoxEx control)
        {
            Initialize(control);
        }

        /// <summary>
        /// 绘制函数, 负责绘制下拉列表控件
        /// </summary>
        /// <param name="graphics">图形系统</param>
        public override void Draw(Graphics graphics)
        {
            // Only the enabled state is copied here; location and width are pushed in
            // UpdateDrawParams instead.
            cbcontrol.Enabled = this.enabled;
        }
        /// <summary>
        /// 初始化函数, 负责初始化底层控件等
        /// </summary>
        /// <param name="control">底层的下拉列表控件</param>
        private void Initialize(ComboBoxEx control)
        {
            // InitializeControl must run first, because UpdateDrawParams writes cbcontrol.Location
            // and Width and would hit a null field otherwise.
            InitializeControl(control);
            UpdateDrawParams();
        }
        /// <summary>
        /// 获取底层下拉列表控件对象
        /// </summary>
        public ComboBoxEx CbControl
        {
            get { return cbcontrol; }
        }
        /// <summary>
        /// 获取和设置选中项
        /// </summary>
        public string SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                selectedItem = value;
                text = selectedItem;
                // Setting the value from code does not raise this class's
                // SelectionChangeCommitted; only the user-commit handler below raises it.
                cbcontrol.SelectedItem = selectedItem;
            }
        }
        /// <summary>
        /// 获取和设置下拉控件中的选项列表
        /// </summary>
        public string[] DropdownItems
        {
            get
            {
                return dropdownItems;
            }
            set
            {
                // The array is both kept and copied into Items, and the commit handler indexes
                // dropdownItems by SelectedIndex, so the two must stay the same length and order.
                dropdownItems = value;
                cbcontrol.Items.Clear();
                cbcontrol.Items.AddRange(dropdownItems);
            }
        }
        /// <summary>
        /// 初始化底层的下拉列表控件, 设置其事件响应
        /// </summary>
        /// <param name="control">底层的下拉列表控件</param>
        private void InitializeControl(ComboBoxEx control)
        {
            cbcontrol = control;
            // With internal drawing disabled, item painting comes from cbcontrol_DrawItem.
            cbcontrol.DisableInternalDrawing = true;
            cbcontrol.DrawItem += new DrawItemEventHandler(cbcontrol_DrawItem);
            cbcontrol.SelectionChangeCommitted += new EventHandler(cbcontrol_SelectionChangeCommitted);
        }

        /// <summary>
        /// 更新绘制类, 更新后重绘控件
        /// </summary>
        protected override void UpdateDrawParams()
        {
            int buttonWidth = 18;
            // Example: bounds with X 10 and width 120 gives Right 130, so the button strip starts
            // at 112 and is 18 wide.
            buttonRect = new Rectangle(bounds.Right - buttonWidth, bounds.Top, buttonWidth, this.Height);
            textRect = bounds;
            // The text area is the bounds minus the button strip, 102 wide in the example above.
            textRect.Width -= buttonWidth;

            cbcontrol.Location = this.Location;
            cbcontrol.Width = this.Width;
        }

        private void cbcontrol_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to paint.
            if (e.Index == -1) return;

            e.DrawBackground();

            SolidBrush brush = new SolidBrush(e.ForeColor);

            if (!enabled)
            {
                brush.Color = System.Drawing.Color.DarkGray;
            }

            // A focused or selected item is painted black over the Focus image, even when the
            // control is disabled.
            if (((e.State & DrawItemState.Focus) != 0) ||((e.State & DrawItemState.Selected) != 0))
            {
                Rectangle rect = e.Bounds;
                e.Graphics.DrawImage(Resource.Focus, rect);
                brush.Color = System.Drawing.Color.Black;
            }

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Center;

            // This local shadows the inherited bounds field; it is shifted down one pixel before
            // the text is drawn.
            Rectangle bounds = e.Bounds;

            bounds.Offset(0,1);

            e.Graphics.DrawString(cbcontrol.Items[e.Index].ToString(), e.Font, brush, bounds, strFormat);

            brush.Dispose();
            strFormat.Dispose();
        }

        private void cbcontrol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Without a subscriber, nothing is updated, so selectedItem and text keep their old
            // values.
            if (SelectionChangeCommitted != null && cbcontrol.SelectedIndex != -1)
            {
                string item = dropdownItems[cbcontrol.SelectedIndex];

                // Re-picking the current item returns without raising the event.
                if (item == selectedItem)
                {
                    return;
                }
                
                selectedItem = item;
                this.text = selectedItem;
                
                SelectionChangeCommitted(this, e);
            }
        }
    }
}
