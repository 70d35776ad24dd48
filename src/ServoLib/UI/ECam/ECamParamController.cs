/*
 * Lays out and paints a vertical flow diagram of electronic-cam parameter blocks joined by arrowed
 * paths, plus three text readouts of monitored values. DrawParams_Update must run before
 * DrawParameters. It divides the given area into a grid of 9 columns (12 while monitoring) by 42
 * rows, places every block and path point on that grid, and docks the readouts beside two blocks.
 * The setter methods only store names and readout texts until the next paint. GetParamBlock maps
 * the indexes set in Initialize back to blocks, and the layer does the hit-testing.
 */
using System;
using System.Drawing;

namespace ServoLib.UI.ECam
{
    public class ECamParamController
    {
        #region Params Value

        /// <summary>
        /// Three fixed slots created in Initialize. The setter pairs below write slots 0, 1 and 2
        /// directly, so the array's length and order must stay as created.
        /// </summary>
        private ECamMonitorParamBlock[] monitorParams;
        /// <summary>
        /// When true, the grid widens to 12 columns, the side blocks start at column 0, and the
        /// readouts are painted.
        /// </summary>
        private bool isMonitoring = false;
        #endregion

        #region Params Draw

        /// <summary>
        /// Holds every block and every path point array; the layout fills them in and the paint
        /// reads them.
        /// </summary>
        private ECamParamLayer layer = new ECamParamLayer();
        // Origin of the drawing area
        private int xOrg = 0, yOrg = 0;
        // Size of one x and y graduation unit
        private float xUnit = 0, yUnit = 0;
        // Param Block Font 
        private float fontHeight = 10;
        #endregion

        public ECamParamController()
        {
            Initialize();
        }

        #region Parameter Package Initialize

        /// <summary>
        /// Numbers nine of the layer's blocks 0 to 8, the same numbers GetParamBlock switches on.
        /// The closed-loop port, output-adjust, output-adjust differential and output blocks get no
        /// index here.
        /// </summary>
        private void Initialize()
        {
            this.monitorParams = new ECamMonitorParamBlock[] { new ECamMonitorParamBlock(),              // Driving Master Position
                                                               new ECamMonitorParamBlock(),              // Driving ECam Segment Phase
                                                               new ECamMonitorParamBlock()};             // Valid ECam Segment Index

            this.layer.ECamSwitch.Index = 0;
            this.layer.MasterParam.Index = 1;
            this.layer.MasterPhaseCompensation.Index = 2;
            this.layer.OptionalGear.Index = 3;
            this.layer.DifferentialGearSwitch.Index = 4;
            this.layer.ClutchParam.Index = 5;
            this.layer.StepAngleCompensation.Index = 6;
            this.layer.ECamTableParam.Index = 7;
            this.layer.PhaseCmpOut.Index = 8;
           }
        /// <summary>
        /// Only records the flag. The new column count and side-block positions take effect on the
        /// next DrawParams_Update call.
        /// </summary>
        public void MonitorState_Update(bool enable)
        {
            isMonitoring = enable;
        }

        /// <summary>
        /// Driving Master Position
        /// </summary>
        /// <param name="paramName"></param>
        /// <param name="paramUnit"></param>
        public void MasterPosition_SetName(string paramName, string paramUnit)
        {
            // Slot 0 is later docked beside the master parameter block.
            monitorParams[0].ParamName = paramName;
            monitorParams[0].ParamUnit = paramUnit;
        }

        public void MasterPosition_SetValue(string paramValue)
        {
            monitorParams[0].ParamValue = paramValue;
        }

        /// <summary>
        /// Driving ECam Segment Phase
        /// </summary>
        /// <param name="paramName"></param>
        /// <param name="paramUnit"></param>
        public void ECamPhase_SetName(string paramName, string paramUnit)
        {
            // Slots 1 and 2 are later stacked beside the cam table block.
            monitorParams[1].ParamName = paramName;
            monitorParams[1].ParamUnit = paramUnit;
        }

        public void ECamPhase_SetValue(string paramValue)
        {
            monitorParams[1].ParamValue = paramValue;
        }


        /// <summary>
        /// Valid ECam Segment Index
        /// </summary>
        /// <param name="paramName"></param>
        /// <param name="paramUnit"></param>
        public void ValidECamIndex_SetName(string paramName, string paramUnit)
        {
            monitorParams[2].ParamName = paramName;
            monitorParams[2].ParamUnit = paramUnit;
        }

        public void ValidECamIndex_SetValue(string paramValue)
        {
            monitorParams[2].ParamValue = paramValue;
        }

        /// <summary>
        /// One left-aligned, vertically centred format is shared by all three readouts and disposed
        /// after the loop.
        /// </summary>
        private void MonitorParams_Draw(Graphics g, Font font)
        {
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Near;
            foreach(ECamMonitorParamBlock monitorParam in this.monitorParams)
            {
                monitorParam.Draw(g, font, format);
            }
            format.Dispose();
        }

        /// <summary>
        /// Returns null for any index outside 0 to 8. Blocks without an index cannot be reached
        /// through this method.
        /// </summary>
        public ECamParamBlock GetParamBlock(int index)
        {
            ECamParamBlock block = null;
            switch (index)
            {
                case 0:
                    block = this.layer.ECamSwitch;
                    break;
                case 1:
                    block = this.layer.MasterParam;
                    break;
                case 2:
                    block = this.layer.MasterPhaseCompensation;
                    break;
                case 3:
                    block = this.layer.OptionalGear;
                    break;
                case 4:
                    block = this.layer.DifferentialGearSwitch;
                    break;
                case 5:
                    block = this.layer.ClutchParam;
                    break;
                case 6:
                    block = this.layer.StepAngleCompensation;
                    break;
                case 7:
                    block = this.layer.ECamTableParam;
                    break;
                case 8:
                    block = this.layer.PhaseCmpOut;
                    break;
            }
            return block;
        }

        /// <summary>
        /// Parameter Name Updating
        /// </summary>
        public void ECamSwitch_SetName(string name)
        {
            this.layer.ECamSwitch.Name = name;
        }

        public void MasterParam_SetName(string name)
        {
            this.layer.MasterParam.Name = name;
        }

        public void MasterPhaseCompensation_SetName(string name)
        {
            this.layer.MasterPhaseCompensation.Name = name;
        }

        public void OptionalGear_SetName(string name)
        {
            this.layer.OptionalGear.Name = name;
        }

        public void DifferentialGearSwitch_SetName(string name)
        {
            this.layer.DifferentialGearSwitch.Name = name;
        }

        public void EntirelyLoopPort_SetName(string name)
        {
            this.layer.EntirelyClosedLoopPort.Name = name;
        }

        public void Clutch_SetName(string name)
        {
            this.layer.ClutchParam.Name = name;
        }

        public void StepAngleCompensation_SetName(string name)
        {
            this.layer.StepAngleCompensation.Name = name;
        }

        public void ECamTable_SetName(string name)
        {
            this.layer.ECamTableParam.Name = name;
        }

        public void PhaseCmpOut_SetName(string name)
        {
            this.layer.PhaseCmpOut.Name = name;
        }

        public void OutPosAdjust_SetName(string name)
        {
            this.layer.OutPosAdjust.Name = name;
        }

        public void Output_SetName(string name)
        {
            this.layer.Output.Name = name;
        }
        #endregion        
        #region Parameters Graphic
        /// <summary>
        /// Positions are given in grid units and converted to pixels by the two helpers below. For
        /// example, a 900 x 840 px area without monitoring gives xUnit 100 and yUnit 20. ECamSwitch
        /// at (4,0) with size 4x2 then becomes a 400 x 40 rectangle at x+400, y.
        /// </summary>
        public void DrawParams_Update(int x, int y, int width, int height)
        {
            int unitX = 9;
            // The three extra columns leave space right of the main column, where the readouts are
            // docked.
            if (isMonitoring)
            {
                unitX = 12;
            }
            int unitY = 42;

            // Float division keeps the fractional unit; rounding happens only when each coordinate
            // is cast to int.
            this.xUnit = (float)width / (float)unitX;
            this.yUnit = (float)height / (float)unitY;

            // Overrides the field's initial 10; DrawParameters builds its font from this value.
            fontHeight = 12;

            this.xOrg = x;
            this.yOrg = y;
            ParamBlock_DrawParams_Update(this.layer.ECamSwitch, 4, 0, 4, 2);

            // Each path is a two-point vertical arrow at column 6, the centre of the 4-wide blocks
            // at column 4. It runs from one block's bottom row to the next block's top row.
            ParamBlockPath_DrawParams_Update(ref this.layer.Path1[0], 6, 2);
            ParamBlockPath_DrawParams_Update(ref this.layer.Path1[1], 6, 4);

            ParamBlock_DrawParams_Update(this.layer.MasterParam, 4, 4, 4, 2);

            ParamBlockPath_DrawParams_Update(ref this.layer.Path2[0], 6, 6);
            ParamBlockPath_DrawParams_Update(ref this.layer.Path2[1], 6, 8);

            ParamBlock_DrawParams_Update(this.layer.MasterPhaseCompensation, 4, 8, 4, 2);

            ParamBlockPath_DrawParams_Update(ref this.layer.Path3[0], 6, 10);
            ParamBlockPath_DrawParams_Update(ref this.layer.Path3[1], 6, 12);

            ParamBlock_DrawParams_Update(this.layer.OptionalGear, 4, 12, 4, 2);

            // Both variants end at column 4, one column left of the differential symbol at column
            // 5. Monitoring only widens the block leftwards into the new space.
            ParamBlock_DrawParams_Update(this.layer.EntirelyClosedLoopPort, isMonitoring ? 0 : 1, 16, isMonitoring ? 4 : 3, 2);

            ParamBlock_DrawParams_Update(this.layer.DifferentialGearSwitch, 5, 16, 2, 2);
            // Squares the 2x2-unit cell so the symbol is not stretched. For example, 200 x 40
            // becomes 40 x 40, shifted 80 px right.
            this.layer.DifferentialGearSwitch.BorderRect = AdjustDiffSymbolBorder(this.layer.DifferentialGearSwitch.BorderRect);

            ParamBlockPath_DrawParams_Update(ref this.layer.Path4[0], 6, 14);
            ParamBlockPath_DrawParams_Update(ref this.layer.Path4[1], 6, 16);
            // Squaring can move the top edge, so the incoming arrow ends 1 px above the symbol's
            // actual top instead of at the grid row.
            this.layer.Path4[1].Y = this.layer.DifferentialGearSwitch.BorderRect.Top - 1;

            ParamBlockPath_DrawParams_Update(ref this.layer.Path5[0], 4, 17);
            ParamBlockPath_DrawParams_Update(ref this.layer.Path5[1], 5, 17);
            // The horizontal arrow from the side block stops 1 px left of the symbol's actual left
            // edge.
            this.layer.Path5[1].X = this.layer.DifferentialGearSwitch.BorderRect.Left - 1;

            ParamBlockPath_DrawParams_Update(ref this.layer.Path6[0], 6, 18);
            // The outgoing arrow starts 1 px below the symbol's actual bottom.
            this.layer.Path6[0].Y = this.layer.DifferentialGearSwitch.BorderRect.Bottom + 1;
            ParamBlockPath_DrawParams_Update(ref this.layer.Path6[1], 6, 20);

            ParamBlock_DrawParams_Update(this.layer.ClutchParam, 4, 20, 4, 2);

            ParamBlockPath_DrawParams_Update(ref this.layer.Path7[0], 6, 22);
            ParamBlockPath_DrawParams_Update(ref this.layer.Path7[1], 6, 24);

            ParamBlock_DrawParams_Update(this.layer.StepAngleCompensation, 4, 24, 4, 2);

            ParamBlockPath_DrawParams_Update(ref this.layer.Path8[0], 6, 26);
            ParamBlockPath_DrawParams_Update(ref this.layer.Path8[1], 6, 28);

            ParamBlock_DrawParams_Update(this.layer.ECamTableParam, 4, 28, 4, 2);

            ParamBlockPath_DrawParams_Update(ref this.layer.Path9[0], 6, 30);
            ParamBlockPath_DrawParams_Update(ref this.layer.Path9[1], 6, 32);

            ParamBlock_DrawParams_Update(this.layer.PhaseCmpOut, 4, 32, 4, 2);

            // Follows the same side-block rule as the closed-loop port, twenty rows further down.
            ParamBlock_DrawParams_Update(this.layer.OutPosAdjust, isMonitoring ? 0 : 1, 36, isMonitoring ? 4 : 3, 2);

            ParamBlock_DrawParams_Update(this.layer.OutPosAdjustDiff, 5, 36, 2, 2);
            this.layer.OutPosAdjustDiff.BorderRect = AdjustDiffSymbolBorder(this.layer.OutPosAdjustDiff.BorderRect);

            ParamBlock_DrawParams_Update(this.layer.Output, 4, 40, 4, 2);

            // Links the phase-compensation block down to the output-adjust differential, mirroring
            // Path4 to Path6 for the upper differential.
            ParamBlockPath_DrawParams_Update(ref this.layer.Path10[0], 6, 34);
            ParamBlockPath_DrawParams_Update(ref this.layer.Path10[1], 6, 36);
            this.layer.Path10[1].Y = this.layer.OutPosAdjustDiff.BorderRect.Top - 1;

            ParamBlockPath_DrawParams_Update(ref this.layer.Path11[0], 4, 37);
            ParamBlockPath_DrawParams_Update(ref this.layer.Path11[1], 5, 37);
            this.layer.Path11[1].X = this.layer.OutPosAdjustDiff.BorderRect.Left - 1;

            ParamBlockPath_DrawParams_Update(ref this.layer.Path12[0], 6, 38);
            this.layer.Path12[0].Y = this.layer.OutPosAdjustDiff.BorderRect.Bottom + 1;

            ParamBlockPath_DrawParams_Update(ref this.layer.Path12[1], 6, 40);

            // Readout 0 sits 5 px right of the master block, with the same size and row.
            Rectangle nteRect = this.layer.MasterParam.BorderRect;
            nteRect.Offset(nteRect.Width + 5, 0);
            this.monitorParams[0].BorderRect = nteRect;

            nteRect = this.layer.ECamTableParam.BorderRect;
            // Readouts 1 and 2 are centred on the cam table block's row. The first is raised half
            // a block height; the second goes one height plus 1 px below it. For example, a 40 px
            // block at y 560 gives readouts at 540 and 581.
            nteRect.Offset(nteRect.Width + 5, -nteRect.Height/2);
            this.monitorParams[1].BorderRect = nteRect;
            nteRect.Offset(0, nteRect.Height + 1);
            this.monitorParams[2].BorderRect = nteRect;

        }

        /// <summary>
        /// Centres a square inside the rectangle, with a side equal to the shorter edge. Integer
        /// halving drops an odd pixel: 201 x 40 shifts right by 80 and becomes 40 x 40. A square
        /// input comes back unchanged.
        /// </summary>
        public Rectangle AdjustDiffSymbolBorder(Rectangle srcRect)
        {
            Rectangle tempRect = srcRect;
            if (tempRect.Width > tempRect.Height)
            {
                tempRect.Offset((int)((tempRect.Width - tempRect.Height) / 2), 0);
                tempRect.Width = tempRect.Height;
            }
            else
                if (tempRect.Width < tempRect.Height)
                {
                    tempRect.Offset(0, (int)((tempRect.Height - tempRect.Width) / 2));
                    tempRect.Height = tempRect.Width;
                }
            return tempRect;
        }

        public void ParamBlock_DrawParams_Update(ECamParamBlock block, int xOffset, int yOffset, int width, int height)
        {
            // Position and size are truncated separately, so with a fractional unit a right edge
            // can miss the grid line by a pixel. For example, xUnit 33.3 with offset 1 and width 3
            // gives x 33 and width 99, ending at 132, while column 4 lies at 133.
            block.BorderRect = new Rectangle((int)(this.xOrg + xOffset * this.xUnit), (int)(this.yOrg + yOffset * this.yUnit),
                (int)(this.xUnit * width), (int)(this.yUnit * height));
        }
        /// <summary>
        /// Point is a struct, so it is passed by ref to write straight into the layer's array
        /// element.
        /// </summary>
        public void ParamBlockPath_DrawParams_Update(ref Point pt, int xOffset, int yOffset)
        {
            pt.X = (int)(this.xOrg + xOffset * this.xUnit);
            pt.Y = (int)(this.yOrg + yOffset * this.yUnit);
        }

        /// <summary>
        /// Relies on DrawParams_Update having placed everything. Pens and font are created per call
        /// and disposed before the readouts are drawn. Each block is painted before the arrow that
        /// leaves it.
        /// </summary>
        public void DrawParameters(Graphics g)
        {
            Pen bdrPenSharp = new Pen(Color.LightSteelBlue, 1f);
            Pen pathPen = new Pen(Color.Teal, 2f);
            // The 4 x 4 arrow cap goes on the line end, so each path array must run from its
            // source point to its target point.
            System.Drawing.Drawing2D.AdjustableArrowCap arrowCap = new System.Drawing.Drawing2D.AdjustableArrowCap(4f, 4f);
            pathPen.CustomEndCap = arrowCap;

            // Pixel units tie the text height to fontHeight regardless of screen DPI.
            Font font = new Font("Arial", this.fontHeight, FontStyle.Regular, GraphicsUnit.Pixel);
            
            //ECamSwitch
            this.layer.ECamSwitch.Draw(g, bdrPenSharp, font);
            //Master Param
            this.layer.MasterParam.Draw(g, bdrPenSharp, font);
            g.DrawLines(pathPen, this.layer.Path2);
            //Master Phase Compensation
            this.layer.MasterPhaseCompensation.Draw(g, bdrPenSharp, font);
            g.DrawLines(pathPen, this.layer.Path3);
            //Optional Gear
            this.layer.OptionalGear.Draw(g, bdrPenSharp, font);
            g.DrawLines(pathPen, this.layer.Path4);
            //Entirely Closed Loop Port
            this.layer.EntirelyClosedLoopPort.Draw(g, bdrPenSharp, font);
            g.DrawLines(pathPen, this.layer.Path5);
            //Diff Gear
            this.layer.DifferentialGearSwitch.Draw(g, bdrPenSharp, font);
            g.DrawLines(pathPen, this.layer.Path6);
            //Clutch
            this.layer.ClutchParam.Draw(g, bdrPenSharp, font);
            g.DrawLines(pathPen, this.layer.Path7);
            //Step Angle Compensation
            this.layer.StepAngleCompensation.Draw(g, bdrPenSharp, font);
            g.DrawLines(pathPen, this.layer.Path8);
            //ECam Table
            this.layer.ECamTableParam.Draw(g, bdrPenSharp, font);
            g.DrawLines(pathPen, this.layer.Path9);
            //Phase Compensation Out
            this.layer.PhaseCmpOut.Draw(g, bdrPenSharp, font);
            g.DrawLines(pathPen, this.layer.Path10);
            //Out Position Adjust
            this.layer.OutPosAdjust.Draw(g, bdrPenSharp, font);
            g.DrawLines(pathPen, this.layer.Path11);
            //Diff Gear for Out Position Adjustment
            this.layer.OutPosAdjustDiff.Draw(g, bdrPenSharp, font);            
            g.DrawLines(pathPen, this.layer.Path12);
            //Final Output Position
            this.layer.Output.Draw(g, bdrPenSharp, font);

            bdrPenSharp.Dispose();
            pathPen.Dispose();
            font.Dispose();


            // Readouts are painted last, on top, with a fixed 11 px font that does not follow
            // fontHeight.
            if (isMonitoring == true)
            {
                Font myFont = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);
                MonitorParams_Draw(g, myFont);
                myFont.Dispose();
            }
        }

        /// <summary>
        /// The layer decides which blocks a mouse location can find.
        /// </summary>
        public ECamParamBlock SearchFocusedParamBlock(Point mouseLocation)
        {
            return this.layer.SearchFocusedParamBlock(mouseLocation);
        }
        #endregion
    }
}
