//**************************************************************************************************
// 模块名称: IOMonitorView.cs
// 程序功能: 伺服驱动器监控,I/O口监控图形展示类
//           提供绘图所用参数更新方法，提供绘图方法
//**************************************************************************************************

using System;
using System.Collections.Generic;
using System.Drawing;

using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI
{
    /// <summary>
    /// Draws a servo drive I/O monitor panel: a central drive body, digital and analog input rows
    /// on the left, and digital output rows on the right, where each row is a port item that paints
    /// itself. Attach builds one item per configured DI, DO and AI port from the drive's I/O
    /// configuration. DrawParameters_Update lays out the panel and hands each item its row
    /// rectangles. LoadMonitorData pushes a sample into the items and sets the mode labels, and
    /// Draw paints it all. Attach comes first, and DrawParameters_Update must run again after each
    /// Attach, since the new items start with no layout.
    /// </summary>
    public class IOMonitorView
    {
        #region 函数定义

        /// <summary>
        /// 加载驱动器数据
        /// </summary>
        /// <param name="drvInfo"></param>
        public void Attach(DriveInfo drvInfo)
        {
            // Stored even when null, and later passed to every DI and DO item for its drive-model
            // checks. On null the existing port items and counts are left as they were.
            theDrvInfo = drvInfo;
            if (theDrvInfo != null)
            {
                // Each loader clears and rebuilds its list and resets its count, so a repeated
                // Attach replaces the items instead of appending to them.
                LoadDIPortItems(theDrvInfo.DrvFeature.IoCfg);
                LoadDOPortItems(theDrvInfo.DrvFeature.IoCfg);
                LoadAIPortItems(theDrvInfo.DrvFeature.IoCfg);
            }
        }

        /// <summary>
        /// 加载监控数据到监控项，绘图时显示当前监控的状态
        /// </summary>
        /// <param name="data"></param>
        public void LoadMonitorData(IOMonitorData data)
        {
            ushort driveMode = data.DriveMode;

            // Modes 0, 1 and 2 give the position, speed and torque labels, and any other value
            // shows "[--]". The same label is put above both the input and the output columns.
            if (driveMode == 0)
            {
                iText = "[位置模式]";
                oText = "[位置模式]";
            }
            else if (driveMode == 1)
            {
                iText = "[速度模式]";
                oText = "[速度模式]";
            }
            else if (driveMode == 2)
            {
                iText = "[转矩模式]";
                oText = "[转矩模式]";
            }
            else
            {
                iText = "[--]";
                oText = "[--]";
            }

            // The three loaders touch separate lists, so their order does not matter.
            LoadDIPortItemsMonitorData(data);
            LoadDOPortItemsMonitorData(data);
            LoadAIPortItemsMonitorData(data);
        }

        /// <summary>
        /// 加载DI口检视项数据
        /// </summary>
        /// <param name="data"></param>
        private void LoadDIPortItemsMonitorData(IOMonitorData data)
        {
            // The sample may report more ports than Attach created, so the count is capped at
            // theDICount to keep theDIPortItems[i] in range. Example: the sample reports 10 DIs
            // and the configuration has 8, so only DI0..DI7 are updated. If the sample reports
            // fewer, the remaining items keep their previous text and state.
            int diCnt = data.DiCount;

            if (diCnt > theDICount)
            {
                diCnt = theDICount;
            }

            IOMonitorViewDIPort diPort = null;
            IOMonitorDataDIPort diPortStatus = null;

            for (int i = 0; i < diCnt; ++i)
            {
                diPort = theDIPortItems[i];
                // Index is set before loading because the DI item builds its "BUS_IN" label from
                // it, and it always equals the list position.
                diPort.Index = i;

                // A null entry leaves that item's previous text and on/off state on screen.
                diPortStatus = data.DIPort_GetData(i);

                if(diPortStatus != null)
                {
                    diPort.LoadMonitorData(diPortStatus, theDrvInfo);
                }
            }
        }

        /// <summary>
        /// 加载DO口检视项数据
        /// </summary>
        /// <param name="data"></param>
        private void LoadDOPortItemsMonitorData(IOMonitorData data)
        {
            // Same capping as for DI: at most theDOCount items are updated, and any extra reported
            // ports are ignored.
            int doCnt = data.DoCount;

            if(doCnt > theDOCount)
            {
                doCnt = theDOCount;
            }

            IOMonitorViewDOPort doPort = null;
            IOMonitorDataDOPort doPortStatus = null;

            for (int i = 0; i < doCnt; ++i)
            {
                doPort = theDOPortItems[i];
                // Needed before loading because the DO item builds its "BUS_OUT" label from Index.
                doPort.Index = i;

                doPortStatus = data.DOPort_GetData(i);

                if(doPortStatus != null)
                {
                    doPort.LoadMonitorData(doPortStatus, theDrvInfo);
                }
            }
        }

        /// <summary>
        /// 加载AI口检视项数据
        /// </summary>
        /// <param name="data"></param>
        private void LoadAIPortItemsMonitorData(IOMonitorData data)
        {
            // Capped at theAICount. AI items take no drive info and no index, because their texts
            // depend only on the sample.
            int aiCnt = data.AiCount;

            if (aiCnt > theAICount)
            {
                aiCnt = theAICount;
            }

            IOMonitorViewAIPort aiPort = null;
            IOMonitorDataAIPort aiPortStatus = null;

            for (int i = 0; i < aiCnt; ++i)
            {
                aiPort = theAIPortItems[i];

                aiPortStatus = data.AIPort_GetData(i);

                if (aiPortStatus != null)
                {
                    aiPort.LoadMonitorData(aiPortStatus);
                }
            }
        }

        /// <summary>
        /// 依据驱动器输入口的配置加载绘图所用检视项目
        /// </summary>
        /// <param name="ioCfg"></param>
        private void LoadDIPortItems(DriveIOConfig ioCfg)
        {
            DriveDIConfig diCfg = ioCfg.DiConfig;
            ushort[] drvPModeDIs = diCfg.GetPModePnAddrItems();
            ushort[] drvSModeDIs = diCfg.GetSModePnAddrItems();
            ushort[] drvTModeDIs = diCfg.GetTModePnAddrItems();
            ushort[] drvPlcXs = diCfg.GetPlcXPnAddrItems();

            // Clearing first keeps theDIPortItems.Count equal to theDICount, which the layout loop
            // relies on when it indexes the list by the count.
            theDIPortItems.Clear();

            IOMonitorViewDIPort diPort = null;
            theDICount = diCfg.DiCount;

            for (int i = 0; i < theDICount; ++i)
            {
                diPort = new IOMonitorViewDIPort();
                theDIPortItems.Add(diPort);

                // Names follow list order, for example the third item is "DI2", and PortText gets
                // the same string.
                diPort.Name = ("DI" + i);
                diPort.PortText = diPort.Name;
            }
        }

        /// <summary>
        /// 依据驱动器输出口的配置加载绘图所用检视项目
        /// </summary>
        /// <param name="ioCfg"></param>
        private void LoadDOPortItems(DriveIOConfig ioCfg)
        {
            DriveDOConfig doCfg = ioCfg.DoConfig;
            ushort[] drvPModeDOs = doCfg.GetPModePnAddrItems();
            ushort[] drvSModeDOs = doCfg.GetSModePnAddrItems();
            ushort[] drvTModeDOs = doCfg.GetTModePnAddrItems();
            ushort[] drvPlcYs = doCfg.GetPlcYPnAddrItems();

            theDOPortItems.Clear();

            IOMonitorViewDOPort doPort = null;
            // A DoCount of 0 leaves the list empty, so the output side shows only its mode label.
            theDOCount = doCfg.DoCount;

            for (int i = 0; i < theDOCount; ++i)
            {
                doPort = new IOMonitorViewDOPort();
                theDOPortItems.Add(doPort);

                doPort.Name = ("DO" + i);
                doPort.PortText = doPort.Name;
            }
        }

        /// <summary>
        /// 依据驱动器模拟量输入的配置加载绘图所用检视项目
        /// </summary>
        /// <param name="ioCfg"></param>
        private void LoadAIPortItems(DriveIOConfig ioCfg)
        {
            DriveAIConfig aiCfg = ioCfg.AiConfig;

            theAIPortItems.Clear();

            IOMonitorViewAIPort aiPort = null;
            // Same rebuild as for DI and DO, so the AI count and list stay equal in size.
            theAICount = aiCfg.AiCount;

            for (int i = 0; i < theAICount; ++i)
            {
                aiPort = new IOMonitorViewAIPort();
                theAIPortItems.Add(aiPort);

                aiPort.Name = ("AI" + i);
                aiPort.PortText = aiPort.Name;
            }
        }

        /// <summary>
        /// 更新绘图参数
        /// </summary>
        /// <param name="rect"></param>
        public void DrawParameters_Update(Rectangle rect)
        {
            // Every rectangle is recomputed from rect, so calling this again after a resize fully
            // relays the panel. Worked example for rect (0,0,620,520): the 10-pixel inset gives
            // drawRect (10,10,600,500), and the caption is its top 24 pixels.
            backRect = rect;

            drawRect = backRect;
            drawRect.Inflate(-10, -10);

            captionDrawRect = drawRect;
            captionDrawRect.Height = 24;

            bodyDrawRect = drawRect;
            bodyDrawRect.Height -= captionDrawRect.Height;
            // The body is the middle third of the panel, centred below the caption: width 200,
            // moved right by (600-200)/2 = 200 and down by 24, giving (210,34,200,476).
            bodyDrawRect.Width = (int)(drawRect.Width / 3.0f);
            bodyDrawRect.Offset((int)((drawRect.Width - bodyDrawRect.Width) / 2.0f),
                                 captionDrawRect.Height);

            // The input title spans from drawRect's left edge to the body, two rows down:
            // (10,58,200,24). Its right half, (110,58,100,24), becomes iTextRect for the mode
            // label, which lines it up above the DI function boxes.
            iTitleRect = drawRect;
            iTitleRect.Height = 24;
            iTitleRect.Width = bodyDrawRect.Left - drawRect.Left;
            iTitleRect.Offset(0, iTitleRect.Height * 2);

            int textWidth = (int)(iTitleRect.Width / 2.0f);

            iTextRect = iTitleRect;
            iTextRect.Width = textWidth;
            iTextRect.Offset(textWidth, 0);

            // The left half of the panel below the caption: (10,34,300,476).
            iDrawRect = drawRect;
            iDrawRect.Width = drawRect.Width / 2;
            iDrawRect.Height -= captionDrawRect.Height;
            iDrawRect.Offset(0, captionDrawRect.Height);

            // The first port row starts two 24-pixel rows below the area's top, at y=82, which
            // leaves the title row free.
            iPortDrawRect = iDrawRect;
            iPortDrawRect.Height = 24;
            iPortDrawRect.Offset(0, iPortDrawRect.Height * 2);

            // Outer is the strip left of the body (200 wide from x=10). Inner starts at the body's
            // left edge and is a little under half the body: 200/2-5 = 95, giving (210,82,95,24).
            iPortDrawRectOuter = iPortDrawRect;
            iPortDrawRectOuter.Width = bodyDrawRect.Left - iPortDrawRect.Left;

            iPortDrawRectInner = iPortDrawRect;
            iPortDrawRectInner.Width = bodyDrawRect.Width / 2 - 5;
            iPortDrawRectInner.Offset(iPortDrawRectOuter.Width, 0);

            // Rows stack downward by one row height each. All three rectangles move together, so
            // each item's inner and outer parts stay on its row. With 8 DIs the last DI row is at
            // y=82+7*24=250.
            for (int i = 0; i < theDICount; ++i)
            {
                theDIPortItems[i].DrawParameters_Update(iPortDrawRect, iPortDrawRectInner, iPortDrawRectOuter);

                iPortDrawRect.Offset(0, iPortDrawRect.Height);
                iPortDrawRectInner.Offset(0, iPortDrawRect.Height);
                iPortDrawRectOuter.Offset(0, iPortDrawRect.Height);
            }

            // Three blank row heights separate the DI block from the AI block. With 8 DIs the
            // first AI row is at y=82+8*24+72=346.
            iPortDrawRect.Offset(0, iPortDrawRect.Height * 3);

            iPortDrawRectInner.Width = bodyDrawRect.Width / 2 - 5;
            iPortDrawRectInner.Offset(0, iPortDrawRect.Height * 3);

            iPortDrawRectOuter.Offset(0, iPortDrawRect.Height * 3);

            // AI rows span exactly the outer and inner strips, 200+95=295 in the example, instead
            // of the whole left half.
            iPortDrawRect.Width = iPortDrawRectInner.Width + iPortDrawRectOuter.Width;

            for (int i = 0; i < theAICount; ++i)
            {
                theAIPortItems[i].DrawParameters_Update(iPortDrawRect, iPortDrawRectInner, iPortDrawRectOuter);

                iPortDrawRect.Offset(0, iPortDrawRect.Height);
                iPortDrawRectInner.Offset(0, iPortDrawRect.Height);
                iPortDrawRectOuter.Offset(0, iPortDrawRect.Height);
            }

            // The right half below the caption: width 600-300=300, shifted right by 300, giving
            // (310,34,300,476).
            oDrawRect = drawRect;
            oDrawRect.Width -= iDrawRect.Width;
            oDrawRect.Height -= captionDrawRect.Height;
            oDrawRect.Offset(iDrawRect.Width, captionDrawRect.Height);

            oTitleRect = drawRect;
            oTitleRect.Height = 24;
            oTitleRect.Width = drawRect.Right - bodyDrawRect.Right;
            // The output title spans from the body's right edge to drawRect's right edge: width
            // 610-410=200, shifted right by 400 and down by 48, giving (410,58,200,24).
            oTitleRect.Offset(bodyDrawRect.Right - drawRect.Left, oTitleRect.Height * 2);

            textWidth = (int)(oTitleRect.Width / 2.0f);

            // Unlike the input side, the mode label takes the left half of the title, the half
            // next to the body.
            oTextRect = oTitleRect;
            oTextRect.Width = textWidth;

            oPortDrawRect = oDrawRect;
            oPortDrawRect.Height = 24;
            // DO rows also start at y=82, level with the first DI row.
            oPortDrawRect.Offset(0, oPortDrawRect.Height * 2);

            oPortDrawRectInner = oPortDrawRect;
            oPortDrawRectInner.Width = bodyDrawRect.Width / 2 - 5;
            // Inner sits just inside the body's right half, 6 pixels past the output area's left
            // edge: (316,82,95,24).
            oPortDrawRectInner.Offset(6, 0);

            oPortDrawRectOuter = oPortDrawRect;
            oPortDrawRectOuter.Width = oPortDrawRect.Width - oPortDrawRectInner.Width;
            // Outer takes the rest of the row, 300-95=205 wide, starting 7 pixels after inner's
            // left edge plus its width: (412,82,205,24).
            oPortDrawRectOuter.Offset(oPortDrawRectInner.Width + 7, 0);

            // DO rows stack the same way as DI rows, and nothing is placed below them.
            for (int i = 0; i < theDOCount; ++i)
            {
                theDOPortItems[i].DrawParameters_Update(oPortDrawRect, oPortDrawRectInner, oPortDrawRectOuter);

                oPortDrawRect.Offset(0, oPortDrawRect.Height);
                oPortDrawRectInner.Offset(0, oPortDrawRect.Height);
                oPortDrawRectOuter.Offset(0, oPortDrawRect.Height);
            }
        }

        /// <summary>
        /// 绘图函数
        /// </summary>
        /// <param name="g"></param>
        public void Draw(Graphics g)
        {
            // One StringFormat serves all header text and is disposed at the end, while the port
            // items use their own.
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;

            // The body is filled and outlined first, so the port boxes that reach into it are
            // painted over it.
            using (Pen p = new Pen(Brushes.SteelBlue))
            {
                g.FillRectangle(Brushes.LightSteelBlue, bodyDrawRect);
                g.DrawRectangle(p, bodyDrawRect);
            }

            // The caption uses a 13-pixel bold font, and the mode labels and port rows use the
            // 12-pixel regular font below.
            using (Font font = new Font("Arial", 13, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                sf.Alignment = StringAlignment.Center;
                g.DrawString("驱动器", font, Brushes.Black, captionDrawRect, sf);
            }

            // One pen and one font are lent to every port item for this call and disposed
            // afterwards, so the items must not keep them.
            using (Pen pen = new Pen(Brushes.SteelBlue))
            {
                using (Font font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    sf.Alignment = StringAlignment.Center;
                    g.DrawString(iText, font, Brushes.Black, iTextRect, sf);

                    foreach (var diPort in theDIPortItems)
                    {
                        diPort.Draw(g, pen, font);
                    }

                    foreach (var aiPort in theAIPortItems)
                    {
                        aiPort.Draw(g, pen, font);
                    }

                    sf.Alignment = StringAlignment.Center;
                    g.DrawString(oText, font, Brushes.Black, oTextRect, sf);

                    foreach (var doPort in theDOPortItems)
                    {
                        doPort.Draw(g, pen, font);
                    }
                }
            }

            // The light grey 3-pixel frame is drawn last around backRect, the full rectangle given
            // to DrawParameters_Update, outside the 10-pixel inset.
            using (Pen backPen = new Pen(Brushes.LightGray, 3.0f))
            {
                g.DrawRectangle(backPen, backRect);
            }

            sf.Dispose();
        }

        #endregion 函数定义

        #region 变量定义

        /// <summary>
        /// Set by Attach and forwarded to the DI and DO items on each LoadMonitorData.
        /// </summary>
        private DriveInfo theDrvInfo = null;

        private Rectangle backRect = new Rectangle();
        private Rectangle drawRect = new Rectangle();
        private Rectangle captionDrawRect = new Rectangle();
        private Rectangle bodyDrawRect = new Rectangle();

        private Rectangle iDrawRect = new Rectangle();
        private Rectangle iPortDrawRect = new Rectangle();
        private Rectangle iPortDrawRectInner = new Rectangle();
        private Rectangle iPortDrawRectOuter = new Rectangle();

        private Rectangle oDrawRect = new Rectangle();
        private Rectangle oPortDrawRect = new Rectangle();
        private Rectangle oPortDrawRectInner = new Rectangle();
        private Rectangle oPortDrawRectOuter = new Rectangle();

        /// <summary>
        /// Shown until the first LoadMonitorData replaces both with the mode label.
        /// </summary>
        private string iText = "输入";
        private string oText = "输出";

        private Rectangle iTitleRect = new Rectangle();
        private Rectangle iTextRect = new Rectangle();
        private Rectangle oTitleRect = new Rectangle();
        private Rectangle oTextRect = new Rectangle();

        /// <summary>
        /// Each count matches its list's Count after Attach. The layout loops and the monitor-data
        /// caps read the count, not the list.
        /// </summary>
        private int theDICount = 0;
        private List<IOMonitorViewDIPort> theDIPortItems = new List<IOMonitorViewDIPort>();

        private int theDOCount = 0;
        private List<IOMonitorViewDOPort> theDOPortItems = new List<IOMonitorViewDOPort>();

        private int theAICount = 0;
        private List<IOMonitorViewAIPort> theAIPortItems = new List<IOMonitorViewAIPort>();

        #endregion 变量定义
    }
}
