//**************************************************************************************************
// 模块名称: IOMonitorViewAIPort.cs
// 程序功能: 伺服驱动器监控,I/O AI口监控图形展示类
//           提供绘图所使用的变量，以及加载监控数据方法。用于绘图检视监控项目
//**************************************************************************************************

using System.Drawing;

namespace ServoLib.UI
{
    /// <summary>
    /// Displays one analog input row: a name box and a voltage box toward the drive body, and a
    /// function box outside it. All three boxes are filled lime while the port is active and white
    /// otherwise. LoadMonitorData turns a sample into the function and voltage texts,
    /// DrawParameters_Update splits the inherited inner and outer rectangles into boxes, and Draw
    /// paints them.
    /// </summary>
    public class IOMonitorViewAIPort : IOMonitorViewPort
    {
        #region 函数定义

        /// <summary>
        /// 设置端口监控数据
        /// </summary>
        /// <param name="aiPortData"></param>
        public void LoadMonitorData(IOMonitorDataAIPort aiPortData)
        {
            isActive = aiPortData.IsActive;

            // The mode picks which function code is named: 0 uses PFuncCode, 1 uses SFuncCode and
            // 2 uses TFuncCode. Any other mode shows "--".
            if (aiPortData.DriveMode == 0)
            {
                thePortFuncText = IOConfigHelper.AI_PFuncName(aiPortData.PFuncCode);
            }
            else if (aiPortData.DriveMode == 1)
            {
                thePortFuncText = IOConfigHelper.AI_SFuncName(aiPortData.SFuncCode);
            }
            else if (aiPortData.DriveMode == 2)
            {
                thePortFuncText = IOConfigHelper.AI_TFuncName(aiPortData.TFuncCode);
            }
            else
            {
                thePortFuncText = "--";
            }

            // The raw value is divided by 1000 and shown with three decimals, so 2500 becomes
            // "2.500 V".
            theInputVoltageText = (aiPortData.InputVoltage / 1000.0f).ToString("F3") + " V";
        }

        /// <summary>
        /// 设置端口功能名字
        /// </summary>
        /// <param name="rect"></param>
        public override void DrawParameters_Update(Rectangle rect, Rectangle innerRect, Rectangle outerRect)
        {
            base.DrawParameters_Update(rect, innerRect, outerRect);
            
            // In the layout example the inner strip is 95 wide, so the name box is 47 wide at the
            // strip's left edge. The voltage box is 94 wide right after it, so it extends 46
            // pixels beyond the inner strip into the body.
            int boxWidth = (int)(innerDrawRect.Width / 2.0f);

            PortNameRect = innerDrawRect;
            PortNameRect.Width = boxWidth;

            theInputVoltageRect = PortNameRect;
            theInputVoltageRect.Width = boxWidth * 2;
            theInputVoltageRect.Offset(PortNameRect.Width, 0);

            // The function box is the right half of the outer strip, the half next to the body:
            // 100 wide at x=110 in the example.
            boxWidth = (int)(outerDrawRect.Width / 2.0f);

            PortFuncRect = outerDrawRect;
            PortFuncRect.Width = boxWidth;
            PortFuncRect.Offset(boxWidth, 0);
        }

        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pen"></param>
        /// <param name="font"></param>
        public override void Draw(Graphics g, Pen pen, Font font)
        {
            base.Draw(g, pen, font);

            // NoWrap with ellipsis trimming keeps long texts on one line, cut off with an
            // ellipsis, so they do not spill over into the next row.
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisCharacter;

            // One brush is used for all three boxes, so the whole row lights up together.
            Brush hilight = isActive ? Brushes.Lime : Brushes.White;

            format.Alignment = StringAlignment.Center;
            g.FillRectangle(hilight, PortNameRect);
            g.DrawString(portText, font, Brushes.Black, PortNameRect, format);
            g.DrawRectangle(pen, PortNameRect);

            g.FillRectangle(hilight, PortFuncRect);
            g.DrawRectangle(pen, PortFuncRect);
            format.Alignment = StringAlignment.Center;
            g.DrawString(thePortFuncText, font, Brushes.Black, PortFuncRect, format);

            g.FillRectangle(hilight, theInputVoltageRect);
            g.DrawRectangle(pen, theInputVoltageRect);
            format.Alignment = StringAlignment.Center;
            g.DrawString(theInputVoltageText, font, Brushes.Black, theInputVoltageRect, format);

            format.Dispose();
        }

        #endregion 函数定义

        #region 变量定义

        /// <summary>
        /// Defaults shown before the first sample arrives.
        /// </summary>
        private bool isActive = false;
        private string thePortFuncText = "--";
        private string theInputVoltageText = "0.000 V";

        private Rectangle PortNameRect = new Rectangle();
        private Rectangle PortFuncRect = new Rectangle();
        private Rectangle theInputVoltageRect = new Rectangle();

        #endregion 变量定义
    }
}
