using System;
using System.Drawing;

namespace ServoLib.UI
{
    /// <summary>
    /// 视口组件对象(Port是接口引脚的概念)
    /// </summary>
    public class IOConfigViewPort  
    {
        #region 字段

        /// <summary>
        /// 是否有焦点状态
        /// </summary>
        protected bool focuseChanged = false;
        /// <summary>
        /// 是否有选择状态改变
        /// </summary>
        private bool selectionChanged = false;
        /// <summary>
        /// 名称
        /// </summary>
        protected string name = "";
        /// <summary>
        /// 端口上的文字
        /// </summary>
        protected string portText = "";
        /// <summary>
        /// 对象矩形
        /// </summary>
        protected Rectangle backRect = new Rectangle();
        /// <summary>
        /// 描绘区域(矩形)
        /// </summary>
        protected Rectangle drawRect = new Rectangle();
        /// <summary>
        /// 内边区域矩形
        /// </summary>
        protected Rectangle innerDrawRect = new Rectangle();
        /// <summary>
        /// 外边区域矩形
        /// </summary>
        protected Rectangle outerDrawRect = new Rectangle();
        #endregion

        #region 方法

        /// <summary>
        /// 测试是否命中目标
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool HitTest(Point pt)
        {
            // Tests against the one-pixel-inset area, so the outer border of backRect is not a
            // hit. Until DrawParameters_Update runs, drawRect is empty and no point hits.
            return (drawRect.Contains(pt));
        }

        /// <summary>
        /// 是否有焦点状态
        /// </summary>
        public bool FocusChanged
        {
            get { return focuseChanged; }
            set { focuseChanged = value; }
        }

        /// <summary>
        /// 清理激活状态
        /// </summary>
        public virtual void ClearFocus()
        {
            focuseChanged = false;
        }

        /// <summary>
        /// 是否有选择状态改变
        /// </summary>
        public bool SelectionChanged
        {
            get { return selectionChanged; }
            set { selectionChanged = value; }
        }

        /// <summary>
        /// 清理选择状态
        /// </summary>
        public virtual void ClearSelection()
        {
            selectionChanged = false;
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 端口上的文字
        /// </summary>
        public string PortText
        {
            get { return portText; }
            set { portText = value; }
        }

        /// <summary>
        /// 绘制参数设置
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="innerRect"></param>
        /// <param name="outerRect"></param>
        public virtual void DrawParameters_Update(Rectangle rect, Rectangle innerRect, Rectangle outerRect)
        {
            backRect = rect;
            // Rectangle is a value type, so the inflate below changes only drawRect, and backRect
            // keeps the full size.
            drawRect = backRect;
            // Shrinks the copy by one pixel on every side, so a rect of (10,10,20,20) becomes
            // (11,11,18,18). A rect narrower than 2 pixels ends up with zero or negative size.
            drawRect.Inflate(-1, -1);

            innerDrawRect = innerRect;
            // The inner and outer areas get the same one-pixel inset as the draw area.
            innerDrawRect.Inflate(-1, -1);

            outerDrawRect = outerRect;
            outerDrawRect.Inflate(-1, -1);
        }

        /// <summary>
        /// 设备端口虚拟绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pen"></param>
        /// <param name="font"></param>
        public virtual void Draw(Graphics g, Pen pen, Font font)
        {

        }
        #endregion
    }
}
