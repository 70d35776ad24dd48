/*
 * A user control that shows a parameter's name and its description. Callers put text into a
 * two-slot buffer with SetParamName and SetParamNote, then call RefreshView to invalidate the
 * control; setting text alone does not repaint. The size-change handler computes the background
 * and text rectangles. The constructor calls that handler once, after the events are wired, so the
 * rectangles exist before the first paint. Painting fills and outlines the background, then draws
 * the name in bold blue in a 16-pixel strip at the top of the text area, and the note in black
 * below it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServoLib.UI.ECam
{
    public partial class ECamParamInfoPane : UserControl
    {
        public ECamParamInfoPane()
        {
            InitializeComponent();
            // Must run before SetParamName or SetParamNote, because both index into contentBuffer.
            InitializeData();
            InitializeStyle();
            InitializeEventHandlers();
            // InitializeComponent sets the size before this handler is attached, so this call
            // computes the rectangles for that first size.
            ECamParamInfoPane_SizeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Slot 0 holds the name and slot 1 holds the note; each slot starts as an empty string.
        /// </summary>
        private string[] contentBuffer;          // 参数名、参数说明

        private Color backColor = Color.WhiteSmoke;

        private Image backImage = Resource.CustomPaneBackA;         // 背景图

        private Rectangle backRect = new Rectangle();            // 背景框

        private Rectangle textRect = new Rectangle();             // 文本框

        /// <summary>
        /// 设置参数名
        /// </summary>
        /// <param name="name"></param>
        public void SetParamName(string name)
        {
            contentBuffer[0] = name;
        }

        /// <summary>
        /// 设置参数说明
        /// </summary>
        /// <param name="note"></param>
        public void SetParamNote(string note)
        {
            contentBuffer[1] = note;
        }

        public void RefreshView()
        {
            this.Invalidate();
        }

        #region 初始化

        private void InitializeData()
        {
            contentBuffer = new string[2] { "",""};
        }

        private void InitializeStyle()
        {
            // Double buffering with all painting in WM_PAINT avoids flicker. ResizeRedraw repaints
            // on every resize, so the new rectangles are used.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private void InitializeEventHandlers()
        {
            SizeChanged += new EventHandler(ECamParamInfoPane_SizeChanged);
            // 绘制
            Paint += new PaintEventHandler(ECamParamInfoPane_Paint);
        }
        #endregion

        #region 事件处理
        private void ECamParamInfoPane_SizeChanged(object sender, EventArgs e)
        {
            // The rectangles are only computed here, on construction and on a size change.
            backRect = this.ClientRectangle;
            // DrawRectangle covers Width+1 by Height+1 pixels. A 300x150 client area therefore
            // gives backRect (0,0,299,149), whose outline stays inside the control.
            backRect.Width--;
            backRect.Height--;
            textRect = backRect;
            // Leaves a 10-pixel margin on each side: (0,0,299,149) becomes (10,10,279,129).
            textRect.Inflate(-10, -10);
        }

        private void ECamParamInfoPane_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // 绘制背景色
            DrawBackground(g);
            // 绘制参数信息说明
            DrawParamHelpInfo(g);
            
        }
        #endregion

        #region 绘制

        private void DrawBackground(Graphics g)
        {
            SolidBrush sb = new SolidBrush(backColor);
            g.FillRectangle(sb, backRect);
            sb.Dispose();

            // 边框
            g.DrawRectangle(Pens.Gray, backRect);
        }

        private void DrawParamHelpInfo(Graphics g)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;

            Rectangle rect = textRect;
            // The name gets a single 16-pixel strip and is vertically centred in it.
            rect.Height = 16;
            float fontSize = 13.0f;
            using (Font nameFont = new Font("Arial", fontSize, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                g.DrawString(contentBuffer[0], nameFont, Brushes.Blue, rect, format);
            }
            
            // The note area starts just below the name strip and takes the rest of the text
            // height, for example 129 - 16 = 113 pixels.
            rect.Offset(0, rect.Height);
            rect.Height = textRect.Height - rect.Height;
            // Top alignment makes wrapped note lines run downward from just under the name.
            format.LineAlignment = StringAlignment.Near;
            fontSize = 12.0f;
            using (Font noteFont = new Font("Arial", fontSize, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                g.DrawString(contentBuffer[1], noteFont, Brushes.Black, rect, format);
            }
            format.Dispose();
        }
        #endregion
    }
}
