//**************************************************************************************************
// 模块名称: IOMonitorViewDIPort.cs
// 程序功能: 伺服驱动器监控,I/O口监控图形展示类
//           提供绘图所使用的变量，以及加载监控数据方法。用于绘图检视监控项目
//**************************************************************************************************

using System;
using System.Drawing;

using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI
{
    /// <summary>
    /// Displays one digital input row: a name box on the body side and a function box outside it,
    /// lime while the input is on and white while it is off. LoadMonitorData chooses the function
    /// text from the drive model, the PLC mapping and the drive mode, then records the on state.
    /// DrawParameters_Update places the two boxes within the inherited inner and outer rectangles,
    /// and Draw paints them.
    /// </summary>
    public class IOMonitorViewDIPort:IOMonitorViewPort
    {
        #region 函数定义

        /// <summary>
        /// 设置端口监控数据
        /// </summary>
        /// <param name="diPortData"></param>
        /// <param name="drvInfo"></param>
        public void LoadMonitorData(IOMonitorDataDIPort diPortData, DriveInfo drvInfo)
        {
            // For drives that pass either model check, the PLC mapping is not consulted. A
            // function code equal to DIFunc.NO is shown as a bus input, and other codes are named
            // per mode.
            if (drvInfo.IsGSD700_ECT() || drvInfo.IsGSD600_ECT())
            {
                if (diPortData.DriveMode == 0)
                {
                    if (diPortData.PFuncCode == (ushort)DIFunc.NO)
                    {
                        // Index is set by the owning view to the list position before this call,
                        // so the fourth input shows "BUS_IN3".
                        thePortFuncText = "BUS_IN" + Index.ToString();
                    }
                    else
                    {
                        thePortFuncText = IOConfigHelper.DI_PFuncName(diPortData.PFuncCode);
                    }
                    
                }
                else if (diPortData.DriveMode == 1)
                {
                    if (diPortData.SFuncCode == (ushort)DIFunc.NO)
                    {
                        thePortFuncText = "BUS_IN" + Index.ToString();
                    }
                    else
                    {
                        thePortFuncText = IOConfigHelper.DI_SFuncName(diPortData.SFuncCode);
                    }
                }
                else if (diPortData.DriveMode == 2)
                {
                    if (diPortData.TFuncCode == (ushort)DIFunc.NO)
                    {
                        thePortFuncText = "BUS_IN" + Index.ToString();
                    }
                    else
                    {
                        thePortFuncText = IOConfigHelper.DI_TFuncName(diPortData.TFuncCode);
                    }
                }
                else
                {
                    // A mode outside 0-2 shows "--" whatever the codes are.
                    thePortFuncText = "--";
                }
            }
            else
            {
                // On other models a PLC X mapping takes precedence over any mode function.
                if (diPortData.PlcXIsEnabled)
                {
                    // The PLC index is written in octal, so 8 gives "PLC_X10" and 15 gives
                    // "PLC_X17".
                    thePortFuncText = "PLC_X" + Convert.ToString(diPortData.PlcXIndex, 8);
                }
                else
                {
                    // Modes 0, 1 and 2 name PFuncCode, SFuncCode and TFuncCode. Any other mode
                    // shows "--".
                    if (diPortData.DriveMode == 0)
                    {
                        thePortFuncText = IOConfigHelper.DI_PFuncName(diPortData.PFuncCode);
                    }
                    else if (diPortData.DriveMode == 1)
                    {
                        thePortFuncText = IOConfigHelper.DI_SFuncName(diPortData.SFuncCode);
                    }
                    else if (diPortData.DriveMode == 2)
                    {
                        thePortFuncText = IOConfigHelper.DI_TFuncName(diPortData.TFuncCode);
                    }
                    else
                    {
                        thePortFuncText = "--";
                    }
                }
            }
            
            // The on state is taken in every branch, whichever label was chosen.
            isOn = diPortData.IsOn;
        }

        /// <summary>
        /// 设置端口功能名字
        /// </summary>
        /// <param name="rect"></param>
        public override void DrawParameters_Update(Rectangle rect, Rectangle innerRect, Rectangle outerRect)
        {
            base.DrawParameters_Update(rect, innerRect, outerRect);
            
            // The name box is the left half of the inner strip, adjoining the body's left edge: 47
            // wide at x=210 in the layout example.
            int boxWidth = (int)(innerDrawRect.Width / 2.0f);

            PortNameRect = innerDrawRect;
            PortNameRect.Width = boxWidth;
            
            // The function box is the right half of the outer strip, next to the body: 100 wide at
            // x=110, under the input mode label.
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

            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            // NoWrap with ellipsis trimming keeps a long function name on one line inside its box.
            format.FormatFlags = StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisCharacter;

            // The name and function boxes share the fill, so the on/off state reads across the
            // whole row.
            Brush hilight = isOn ? Brushes.Lime : Brushes.White;

            format.Alignment = StringAlignment.Center;
            g.FillRectangle(hilight, PortNameRect);
            g.DrawString(portText, font, Brushes.Black, PortNameRect, format);
            g.DrawRectangle(pen, PortNameRect);

            g.FillRectangle(hilight, PortFuncRect);
            g.DrawRectangle(pen, PortFuncRect);
            format.Alignment = StringAlignment.Center;
            g.DrawString(thePortFuncText, font, Brushes.Black, PortFuncRect, format);

            format.Dispose();
        }

        #endregion 函数定义

        #region 变量定义

        /// <summary>
        /// Off and "--" until the first sample is loaded.
        /// </summary>
        private bool isOn = false;

        private string thePortFuncText = "--";

        private Rectangle PortNameRect = new Rectangle();
        private Rectangle PortFuncRect = new Rectangle();

        #endregion 变量定义
    }
}
