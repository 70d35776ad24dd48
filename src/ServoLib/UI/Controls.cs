/*
 * Shows eight digital output ports as rows in the left half of the control, each row holding a
 * lamp and a name with ON and OFF buttons beside it, and passes button presses to the host through
 * the ForcePort event. Construction runs the designer setup, gathers the sixteen buttons into
 * per-port arrays tagged with DoForceParams, and then computes the port rectangles and moves the
 * buttons next to them. SizeChanged repeats both layout steps in the same order. The host sets
 * names and states with DO_SetNames and DO_SetPortsState, then calls RefreshPorts to repaint.
 * Painting reads the rectangle, name and state arrays by one shared port index.
 */
namespace ServoLib.UI
{
    using DevComponents.DotNetBar;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 连续输出端口控制
    /// 通过触发事件来通知上位在线修改输出信号
    /// </summary>
    public class DoForcePane : UserControl
    {
        /// <summary>
        /// Slot background drawn under each port. The lamp is drawn over it using PortOnImage or
        /// PortOffImage.
        /// </summary>
        private System.Drawing.Image PortImage;
        private System.Drawing.Image PortOnImage;
        private System.Drawing.Image PortOffImage;
        private System.Drawing.Image PortNaImage;     

        /// <summary>
        /// Filled by DrawParams_Update and read by ForceButtons_Update and the paint handler, so it
        /// must be recomputed before either of them runs.
        /// </summary>
        private Rectangle[] DOPortsRect;
        private ButtonX[] DOONButtons;
        private ButtonX[] DOOFFButtons;
        private string[] DONames;

        /// <summary>
        /// A true entry draws the lit lamp for that port. Every entry starts false, so all lamps
        /// begin dark.
        /// </summary>
        private bool[] DOPortsValue;
        private ButtonX buttonON_DO7;
        private ButtonX buttonON_DO6;
        private ButtonX buttonON_DO4;
        private ButtonX buttonON_DO5;
        private ButtonX buttonON_DO0;
        private ButtonX buttonON_DO1;
        private ButtonX buttonON_DO2;
        private ButtonX buttonON_DO3;
        private ButtonX buttonOFF_DO0;
        private ButtonX buttonOFF_DO1;
        private ButtonX buttonOFF_DO2;
        private ButtonX buttonOFF_DO3;
        private ButtonX buttonOFF_DO4;
        private ButtonX buttonOFF_DO5;
        private ButtonX buttonOFF_DO6;
        private ButtonX buttonOFF_DO7;

        /// <summary>
        /// Pixel layout constants. With the defaults, one row is portWidth + portSpace + 2 *
        /// btnWidth = 167 wide and portHeight + portSpace = 23 tall.
        /// </summary>
        private int portWidth = 100;
        private int portHeight = 20;
        private int portSpace = 3;
        private int btnWidth = 32;
        /// <summary>
        /// Left half of the client area. It is recomputed on each layout pass and framed in
        /// LightSteelBlue during paint.
        /// </summary>
        private Rectangle DORect = new Rectangle();
        private Command cmdForce;
        private bool initialized = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters: InitializeComponent creates the buttons, Initialize gathers them into
        /// arrays, and only then can the layout pass place them.
        /// </summary>
        public DoForcePane()
        {
            this.InitializeComponent();
            Initialize();
            DrawParams_Update();
            ForceButtons_Update();
        }

        public void RefreshPorts()
        {
            // Only queues a repaint. Names and states copied in earlier become visible on the next
            // paint.
            Invalidate();
        }

        public void DO_Enable(bool enable)
        {
            // Disables or enables all sixteen force buttons together. The painted lamps and names
            // are not affected.
            foreach (ButtonX item in DOONButtons)
            {
                item.Enabled = enable;
            }

            foreach (ButtonX item in DOOFFButtons)
            {
                item.Enabled = enable;
            }
        }

        /// <summary>
        /// Index i names port i. More than eight names throws. Fewer names leave the remaining
        /// entries unchanged. Nothing repaints until RefreshPorts is called.
        /// </summary>
        public void DO_SetNames(string[] names)
        {
            Array.Copy(names, DONames, names.Length);
        }

        /// <summary>
        /// Same length rule as DO_SetPortsState's names counterpart. The new lamp states show only
        /// after RefreshPorts.
        /// </summary>
        public void DO_SetPortsState(bool[] portsState)
        {
            // A null array or one with more than eight entries throws before anything is copied.
            Array.Copy(portsState, DOPortsValue, portsState.Length);
        }

        public event EventHandler ForcePort;

        /// <summary>
        /// Forwards sender and e unchanged. Each force button's Tag holds a DoForceParams with the
        /// port index and the ON/OFF value.
        /// </summary>
        private void cmdForce_Executed(object sender, EventArgs e)
        {
            // With no subscriber, a button press has no effect.
            if (ForcePort != null)
            {
                ForcePort(sender, e);
            }
        }

        private void Initialize()
        {
            // The control paints itself in a single double-buffered pass, and ResizeRedraw makes
            // the whole area repaint after any resize.
            this.SetStyle(ControlStyles.UserPaint |
                         ControlStyles.ResizeRedraw |
                         ControlStyles.AllPaintingInWmPaint |
                         ControlStyles.OptimizedDoubleBuffer, true);

            this.PortImage = Resource.IoPortA;
            this.PortOnImage = Resource.BlueLightHi_16x16;
            this.PortOffImage = Resource.BlueLight_16x16;
            this.PortNaImage = Resource.BlueLightNa_16x16;
          
            // Array position i must be the DOi button, because i becomes the port index in
            // DoForceParams.
            DOONButtons = new ButtonX[] { buttonON_DO0, buttonON_DO1, buttonON_DO2, buttonON_DO3, buttonON_DO4, buttonON_DO5, buttonON_DO6, buttonON_DO7 };
            int i,iMax;
            iMax = DOONButtons.Length;
            for (i = 0; i < iMax ; i++)
            {
                // Every button shares cmdForce, so each press goes through cmdForce_Executed. The
                // Tag is the only thing that identifies which port and value was pressed.
                DOONButtons[i].Command = cmdForce;
                DOONButtons[i].Tag = new DoForceParams("DO",i, true);
            }
            DOOFFButtons = new ButtonX[] { buttonOFF_DO0, buttonOFF_DO1, buttonOFF_DO2, buttonOFF_DO3, buttonOFF_DO4, buttonOFF_DO5, buttonOFF_DO6, buttonOFF_DO7 };
            iMax = DOOFFButtons.Length;            
            for (i = 0; i < iMax; i++)
            {
                DOOFFButtons[i].Command = cmdForce;
                DOOFFButtons[i].Tag = new DoForceParams("DO",i, false);
            }

            // Names, rectangles and states are all sized from the button count, so every per-port
            // array shares the same index.
            this.DONames = new string[this.DOONButtons.Length];
            // Until DO_SetNames runs, every name is null.
            this.DOPortsRect = new Rectangle[this.DONames.Length];
            this.DOPortsValue = new bool[this.DONames.Length];                 
         
            // Set last. Designer code sets Size, which can raise SizeChanged before these arrays
            // exist, so the layout and paint methods return early until this flag is true.
            initialized = true;
        }

        private void DoForcePane_SizeChanged(object sender, EventArgs e)
        {
          
            // Must run before ForceButtons_Update, which places the buttons from the rectangles
            // computed here.
            DrawParams_Update();
            ForceButtons_Update();
        }

        /// <summary>
        /// 更新当前计算好的矩形Rectangle
        ///每一个Port是一个Rect，控件的宽度必须能完整地显示一个rect
        /// </summary>
        private void DrawParams_Update()
        {
            // Ports fill the left half of the control. Row 0 is at the top.
            if (!initialized) return;

            Rectangle clientRect = this.ClientRectangle;
            //经验测试，减掉1可以防止Control在变动Size时边框的残影
            clientRect.Width -= 1;
            // DrawRectangle covers Width+1 by Height+1 pixels, so this keeps the frame's right and
            // bottom edges inside the client area.
            clientRect.Height -= 1;
            DORect = clientRect;
            // Integer division, so an odd width drops one pixel. For example, 571 becomes 285.
            DORect.Width /= 2;

            //塞得下整体的Port
            int rowWidth = portWidth + portSpace + btnWidth * 2;
            // Example: the default size 572x210 gives DORect 285x209. Each row is 100+3+64 = 167
            // wide, and all rows together are 8*23 = 184 high. The first port rect is at (59+67,
            // 14) = (126, 14). If the half-width is under 167 or the height is under about 186,
            // rows start off-screen.
            int rowHeight = DOPortsRect.Length * (portHeight + portSpace);
            // Vertical step between one port and the next.
            int rowUnitHeight = portHeight + portSpace;
            //使矩形垂直居中
            Rectangle rect = new Rectangle(DORect.Left + (DORect.Width - rowWidth) / 2, DORect.Top + (DORect.Height - rowHeight) / 2 + 2, portWidth, portHeight);
            //让开按钮位置
            rect.Offset(btnWidth * 2 + portSpace, 0);

            //依次请求每一个DO Port的Rect
            int count = DOPortsRect.Length;
            for (int i = 0; i < count; i++)
            {
                DOPortsRect[i] = rect;

                rect.Offset(0, rowUnitHeight);
            }

        }

        /// <summary>
        /// 更新DO强制按钮位置
        /// Port矩形左侧靠内预留2个按钮的宽度
        /// </summary>
        private void ForceButtons_Update()
        {
            if (!initialized) return;

            int count = DOONButtons.Length;
            // Each row is placed on its own, so the loop direction has no effect on the result.
            for (int i = count - 1; i >= 0; i--)
            {
                Rectangle rect = DOPortsRect[i];

                // With the port at X=126, OFF goes to 91 and ON to 60. Both buttons are 32 wide,
                // so they overlap by 1 pixel and leave a 3-pixel gap to the port. These positions
                // replace the designer locations.
                rect.Offset(-(btnWidth + portSpace), 0);

                // The button's Y is the port's Y. Buttons are 21 high and ports are 20, so each
                // button reaches one pixel below its port.
                DOOFFButtons[i].Location = rect.Location;

                rect.Offset(-(btnWidth - 1), 0);


       
                DOONButtons[i].Location = rect.Location;
   
            }

        }

        private void DoForcePane_Paint(object sender, PaintEventArgs e)
        {
            if (!initialized) return;

            // Names are drawn left-aligned and centred vertically in their rectangle.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            SolidBrush brush = new SolidBrush(Color.SteelBlue);
            Graphics g = e.Graphics;
            //绘制DO列表区域背景
            g.DrawRectangle(Pens.LightSteelBlue, DORect);

            Rectangle rect, rectImage, rectText;
            //开始依次绘制DO列表
            int count = DOPortsRect.Length;
            // Port rectangles never overlap, so drawing order does not change the result.
            for (int i = count - 1; i >= 0; i--)
            {
                rect = DOPortsRect[i];
                //绘制Port卡槽
                g.DrawImage(this.PortImage, rect);
                //绘制卡槽边界处理
                g.DrawRectangle(Pens.DarkGray, rect);

                //依据端口当前状态绘制Port图标
                rectImage = rect;
                // A 20-pixel-high port gives a 12x12 lamp at (X+4, Y+4).
                rectImage.Width = rectImage.Height;  //取正方形图标外形，位置为矩形左部
                rectImage.Inflate(-4, -4);            //略做缩小，避免紧贴Port卡槽
                // The lamp image is chosen from DOPortsValue at the same index as the rectangle
                // and the name.
                g.DrawImage(DOPortsValue[i] ? PortOnImage : PortOffImage, rectImage);

                //绘制Port状态文本
                rectText = rect;
                // The text starts just right of the lamp square and keeps the port's full width.
                rectText.Offset(rectText.Height, 1);
                g.DrawString(DONames[i], this.Font, brush, rectText, format);
            }

            //释放资源
            format.Dispose();
            // The format and brush are created on every paint and released here at the end of each
            // paint.
            brush.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns cmdForce, so disposing it releases the command as
            // well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonON_DO7 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO6 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO4 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO5 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO0 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO0 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO4 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO5 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO6 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO7 = new DevComponents.DotNetBar.ButtonX();
            this.cmdForce = new DevComponents.DotNetBar.Command(this.components);
            this.SuspendLayout();
            // 
            // buttonON_DO7
            // 
            this.buttonON_DO7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO7.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonON_DO7.FocusCuesEnabled = false;
            this.buttonON_DO7.Location = new System.Drawing.Point(122, 13);
            this.buttonON_DO7.Name = "buttonON_DO7";
            this.buttonON_DO7.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO7.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO7.TabIndex = 0;
            this.buttonON_DO7.Text = "ON";
            // 
            // buttonON_DO6
            // 
            this.buttonON_DO6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO6.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonON_DO6.FocusCuesEnabled = false;
            this.buttonON_DO6.Location = new System.Drawing.Point(122, 36);
            this.buttonON_DO6.Name = "buttonON_DO6";
            this.buttonON_DO6.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO6.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO6.TabIndex = 1;
            this.buttonON_DO6.Text = "ON";
            // 
            // buttonON_DO4
            // 
            this.buttonON_DO4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO4.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonON_DO4.FocusCuesEnabled = false;
            this.buttonON_DO4.Location = new System.Drawing.Point(122, 82);
            this.buttonON_DO4.Name = "buttonON_DO4";
            this.buttonON_DO4.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO4.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO4.TabIndex = 3;
            this.buttonON_DO4.Text = "ON";
            // 
            // buttonON_DO5
            // 
            this.buttonON_DO5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO5.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonON_DO5.FocusCuesEnabled = false;
            this.buttonON_DO5.Location = new System.Drawing.Point(122, 59);
            this.buttonON_DO5.Name = "buttonON_DO5";
            this.buttonON_DO5.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO5.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO5.TabIndex = 2;
            this.buttonON_DO5.Text = "ON";
            // 
            // buttonON_DO0
            // 
            this.buttonON_DO0.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO0.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonON_DO0.FocusCuesEnabled = false;
            this.buttonON_DO0.Location = new System.Drawing.Point(122, 174);
            this.buttonON_DO0.Name = "buttonON_DO0";
            this.buttonON_DO0.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO0.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO0.TabIndex = 7;
            this.buttonON_DO0.Text = "ON";
            // 
            // buttonON_DO1
            // 
            this.buttonON_DO1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonON_DO1.FocusCuesEnabled = false;
            this.buttonON_DO1.Location = new System.Drawing.Point(122, 151);
            this.buttonON_DO1.Name = "buttonON_DO1";
            this.buttonON_DO1.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO1.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO1.TabIndex = 6;
            this.buttonON_DO1.Text = "ON";
            // 
            // buttonON_DO2
            // 
            this.buttonON_DO2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonON_DO2.FocusCuesEnabled = false;
            this.buttonON_DO2.Location = new System.Drawing.Point(122, 128);
            this.buttonON_DO2.Name = "buttonON_DO2";
            this.buttonON_DO2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO2.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO2.TabIndex = 5;
            this.buttonON_DO2.Text = "ON";
            // 
            // buttonON_DO3
            // 
            this.buttonON_DO3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO3.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonON_DO3.FocusCuesEnabled = false;
            this.buttonON_DO3.Location = new System.Drawing.Point(122, 105);
            this.buttonON_DO3.Name = "buttonON_DO3";
            this.buttonON_DO3.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO3.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO3.TabIndex = 4;
            this.buttonON_DO3.Text = "ON";
            // 
            // buttonOFF_DO0
            // 
            this.buttonOFF_DO0.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO0.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOFF_DO0.FocusCuesEnabled = false;
            this.buttonOFF_DO0.Location = new System.Drawing.Point(154, 174);
            this.buttonOFF_DO0.Name = "buttonOFF_DO0";
            this.buttonOFF_DO0.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO0.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO0.TabIndex = 15;
            this.buttonOFF_DO0.Text = "OFF";
            // 
            // buttonOFF_DO1
            // 
            this.buttonOFF_DO1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOFF_DO1.FocusCuesEnabled = false;
            this.buttonOFF_DO1.Location = new System.Drawing.Point(154, 151);
            this.buttonOFF_DO1.Name = "buttonOFF_DO1";
            this.buttonOFF_DO1.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO1.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO1.TabIndex = 14;
            this.buttonOFF_DO1.Text = "OFF";
            // 
            // buttonOFF_DO2
            // 
            this.buttonOFF_DO2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOFF_DO2.FocusCuesEnabled = false;
            this.buttonOFF_DO2.Location = new System.Drawing.Point(154, 128);
            this.buttonOFF_DO2.Name = "buttonOFF_DO2";
            this.buttonOFF_DO2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO2.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO2.TabIndex = 13;
            this.buttonOFF_DO2.Text = "OFF";
            // 
            // buttonOFF_DO3
            // 
            this.buttonOFF_DO3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO3.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOFF_DO3.FocusCuesEnabled = false;
            this.buttonOFF_DO3.Location = new System.Drawing.Point(154, 105);
            this.buttonOFF_DO3.Name = "buttonOFF_DO3";
            this.buttonOFF_DO3.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO3.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO3.TabIndex = 12;
            this.buttonOFF_DO3.Text = "OFF";
            // 
            // buttonOFF_DO4
            // 
            this.buttonOFF_DO4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO4.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOFF_DO4.FocusCuesEnabled = false;
            this.buttonOFF_DO4.Location = new System.Drawing.Point(154, 82);
            this.buttonOFF_DO4.Name = "buttonOFF_DO4";
            this.buttonOFF_DO4.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO4.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO4.TabIndex = 11;
            this.buttonOFF_DO4.Text = "OFF";
            // 
            // buttonOFF_DO5
            // 
            this.buttonOFF_DO5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO5.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOFF_DO5.FocusCuesEnabled = false;
            this.buttonOFF_DO5.Location = new System.Drawing.Point(154, 59);
            this.buttonOFF_DO5.Name = "buttonOFF_DO5";
            this.buttonOFF_DO5.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO5.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO5.TabIndex = 10;
            this.buttonOFF_DO5.Text = "OFF";
            // 
            // buttonOFF_DO6
            // 
            this.buttonOFF_DO6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO6.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOFF_DO6.FocusCuesEnabled = false;
            this.buttonOFF_DO6.Location = new System.Drawing.Point(154, 36);
            this.buttonOFF_DO6.Name = "buttonOFF_DO6";
            this.buttonOFF_DO6.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO6.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO6.TabIndex = 9;
            this.buttonOFF_DO6.Text = "OFF";
            // 
            // buttonOFF_DO7
            // 
            this.buttonOFF_DO7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO7.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOFF_DO7.FocusCuesEnabled = false;
            this.buttonOFF_DO7.Location = new System.Drawing.Point(154, 13);
            this.buttonOFF_DO7.Name = "buttonOFF_DO7";
            this.buttonOFF_DO7.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO7.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO7.TabIndex = 8;
            this.buttonOFF_DO7.Text = "OFF";
            // 
            // cmdForce
            // 
            this.cmdForce.Name = "cmdForce";
            this.cmdForce.Executed += new System.EventHandler(this.cmdForce_Executed);
            // 
            // DoForcePane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonOFF_DO0);
            this.Controls.Add(this.buttonOFF_DO1);
            this.Controls.Add(this.buttonOFF_DO2);
            this.Controls.Add(this.buttonOFF_DO3);
            this.Controls.Add(this.buttonOFF_DO4);
            this.Controls.Add(this.buttonOFF_DO5);
            this.Controls.Add(this.buttonOFF_DO6);
            this.Controls.Add(this.buttonOFF_DO7);
            this.Controls.Add(this.buttonON_DO0);
            this.Controls.Add(this.buttonON_DO1);
            this.Controls.Add(this.buttonON_DO2);
            this.Controls.Add(this.buttonON_DO3);
            this.Controls.Add(this.buttonON_DO4);
            this.Controls.Add(this.buttonON_DO5);
            this.Controls.Add(this.buttonON_DO6);
            this.Controls.Add(this.buttonON_DO7);
            this.Name = "DoForcePane";
            this.Size = new System.Drawing.Size(572, 210);
            this.SizeChanged += new System.EventHandler(this.DoForcePane_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DoForcePane_Paint);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Holds the port type, index and ON/OFF value for one force button. All three are set only by
    /// the constructor and are exposed read-only. Initialize always passes "DO" as the type and 0
    /// to 7 as the index.
    /// </summary>
    public class DoForceParams
    {
        private int index;
        private string portType;
        private bool on;

        /// <summary>
        /// The port index and the value are taken as given and are not range-checked.
        /// </summary>
        public DoForceParams(string type,int idx, bool val)
        {
            this.portType = type;
            this.index = idx;
            this.on = val;
        }

        public int Index
        {
            get { return this.index; }
        }
        public string PortType
        {
            get { return this.portType; }
        }
        public bool On
        {
            get { return this.on; }
        }
    }
}
